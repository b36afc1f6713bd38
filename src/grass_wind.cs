/*
 * On start, scales this object uniformly by a random percentage between min and max; the defaults
 * give 0.55–0.65. It also gives a random yaw to each transform, including its own, whose name does
 * not begin with Grass.
 */
using UnityEngine;

public 
class grass_wind : MonoBehaviour
{
  public float min = 55f;
  public float max = 65f;

  private void Start()
  {
    float num = Random.Range(this.min, this.max) * 0.01f;
    this.gameObject.transform.localScale = new Vector3(num, num, num);
    foreach (Transform componentsInChild in this.gameObject.GetComponentsInChildren<Transform>())
    {
      if (componentsInChild.name.Length < 5 || componentsInChild.name.Substring(0, 5) != "Grass")
        componentsInChild.eulerAngles = new Vector3(componentsInChild.eulerAngles.x, Random.Range(0, 360), componentsInChild.eulerAngles.z);
    }
  }
}
