/*
 * Each frame flickers this object's light between intensity 1 and 1.5 using a clamped ping-pong.
 */
using UnityEngine;

public class isikkontrol : MonoBehaviour {
    float sure;
	
	void Start () {
	
	}
	
	void Update () {
        sure += Time.deltaTime;
        sure = Mathf.Sin(sure);
		light.intensity = Mathf.PingPong(Time.time*5,1.5f);
		light.intensity = Mathf.Clamp(light.intensity,1f,1.5f);
	}
}
