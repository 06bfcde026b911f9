/*
 * Writes saat into the skybox's _Blend each frame, sets the static gece flag, and eases ambient
 * and gunes light.
 */
using UnityEngine;

public class geceGunduz : MonoBehaviour {


    public Color dayMin, dayMax;
    public Light gunes;
    public static bool gece;
    public Material sky;

	private float saat=0.5f;
	
	void Start () {
        gece = false;
	}
	
	void Update () {

        // The blend is read before being rewritten below, so gece tracks the previous frame. With
        // saat at 0.5, gece stays false.
        if (RenderSettings.skybox.GetFloat("_Blend") >= 0.4f)
        {
            gece = false;
        }
        else
        {
            gece = true;
        }

        RenderSettings.skybox.SetFloat("_Blend", saat);

        if (RenderSettings.skybox.GetFloat("_Blend") > 0.5f)
        {
            // Time.time / 50 reaches 1 after 50 seconds.
            RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, dayMin, Time.time / 50f);
        }
        else
        {
            RenderSettings.ambientLight = Color.Lerp(RenderSettings.ambientLight, dayMax, Time.time / 50f);
        }
        gunes.intensity = saat/2f;
	}
}
