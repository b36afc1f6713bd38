/*
 * Turns off the camera's GlobalFog once at start, then switches off its AmplifyOcclusionEffect on
 * any frame it is found enabled.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public 
class Glogfogstop : MonoBehaviour
{
  public GameObject camera;

  private void Start()
  {
    this.camera.GetComponent<GlobalFog>().enabled = false;
  }

  private void Update()
  {
    if (!this.camera.GetComponent<AmplifyOcclusionEffect>().enabled)
      return;
    this.camera.GetComponent<AmplifyOcclusionEffect>().enabled = false;
  }
}
