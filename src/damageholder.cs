/*
 * While the static countdown sure is above zero, shows isaret, pulses a full-screen overlay and
 * plays _pain once per pulse. Otherwise it hides isaret and fades the overlay. Every frame it also
 * rolls this object about Z toward the static target.
 */
using UnityEngine;

public class damageholder : MonoBehaviour {

    public AudioClip _pain;

    [HideInInspector]
    public static Vector3 target;
    /// <summary>
    /// Seconds of effect left; nothing here raises it, Update only counts it down.
    /// </summary>
    public static float sure=0;
	private float rotationOffset = 0f;
    public GameObject isaret;
    public Texture2D _painText;

    private float _alpha = 0f;
    private bool _doPain = true;

	
	void Start () {
    }
	
	void Update () {
        if (sure <= 0f)
        {
            isaret.SetActive(false);
            if (_alpha < 0f)
            {
                _alpha = 0f;
            }
            _alpha -= Time.deltaTime;
        }
        else
        {
            isaret.SetActive(true);
            sure -= Time.deltaTime;
            _alpha = Mathf.PingPong(Time.time * 2, 1f);
            _alpha = Mathf.Clamp(_alpha, 0.5f, 1f);

            if (_alpha > 0.5f)
            {
                _doPain = true;
            }
            // The clamp holds _alpha at exactly 0.5 through the ping-pong's lower half, so the
            // clip plays once per visit to that floor.
            if (_alpha == 0.5f && _doPain == true)
            {
                audio.PlayOneShot(_pain);
                _doPain = false;
            }
        }
        Vector3 _direction = target - transform.position;
        _direction.y = 0f;
        _direction.Normalize();

        Vector3 _pDir = Camera.main.transform.forward;
        float dot = Vector3.Dot(_pDir, _direction);
        Vector3 crossProduct = Vector3.Cross(_pDir, _direction);

        // (1 - dot) maps the offset to 0 to 180 degrees, with ahead 0, side 90 and behind 180. The
        // cross product's sign picks the side.
        if (crossProduct.y > 0)
        {
            rotationOffset = (1f - dot) * -90f;
        }
        else
        {
            rotationOffset = (1f - dot) * 90f;
        }
        transform.localRotation = Quaternion.Euler(0f, 0f, rotationOffset);
    }

    void OnGUI()
    {
        GUI.color = new Color(1f, 1f, 1f, _alpha);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), _painText);
    }
}
