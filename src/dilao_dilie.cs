/*
 * When a collider whose object is named fj or fj_wanjia(Clone) enters the trigger, hides every
 * destory_object entry and shows shengcheng_broke. It then deactivates itself, so it does not fire
 * again while inactive.
 */
using UnityEngine;

public 
class dilao_dilie : MonoBehaviour
{
  public GameObject[] destory_object;
  public GameObject shengcheng_broke;

  private void Start()
  {
  }

  private void Update()
  {
  }

  private void OnTriggerEnter(Collider other)
  {
    if (!(other.gameObject.name == "fj") && !(other.gameObject.name == "fj_wanjia(Clone)"))
      return;
    for (int index = 0; index < this.destory_object.Length; ++index)
      this.destory_object[index].SetActive(false);
    this.shengcheng_broke.SetActive(true);
    this.gameObject.SetActive(false);
  }
}
