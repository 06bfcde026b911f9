/*
 * On start, plays the default webcam's live feed as this object's material texture.
 */
using UnityEngine;

public class cam : MonoBehaviour {
    void Start () {
        WebCamTexture webcamTexture = new WebCamTexture();
        transform.renderer.material.mainTexture = webcamTexture;
        webcamTexture.Play();
    }
}
