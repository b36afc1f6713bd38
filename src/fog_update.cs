/*
 * After a collider named fj enters the trigger, eases RenderSettings.fogDensity toward
 * fogDensity_update each frame. Once within 0.005 of it, activates shengcheng if set and
 * deactivates this object.
 */
using UnityEngine;

public 
class fog_update : MonoBehaviour
{
  public float fogDensity_update = 0.1f;
  public float speed = 0.5f;
  public GameObject shengcheng;
  private bool pd;

  private void Start()
  {
  }

  private void Update()
  {
    if (!this.pd)
      return;
    // Lerp closes only a fraction of the gap each frame, so the density never lands exactly on the
    // target. The 0.005 tolerance below is what ends the blend.
    RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, this.fogDensity_update, Time.deltaTime * this.speed);
    if ((double) Mathf.Abs(RenderSettings.fogDensity - this.fogDensity_update) >= 0.004999999888241291)
      return;
    this.pd = false;
    if (shengcheng != null)
      this.shengcheng.SetActive(true);
    this.gameObject.SetActive(false);
  }

  private void OnTriggerEnter(Collider other)
  {
    if (!(other.gameObject.name == "fj"))
      return;
    this.pd = true;
  }
}
