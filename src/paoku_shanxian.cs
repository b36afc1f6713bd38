/*
 * A one-shot trigger: when a collider named fangli_taopao enters, it sends ren into the duoshan
 * dodge toward pos. It also stops ren's paoku_fangli and NavMeshAgent and deactivates itself so it
 * cannot fire again.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class paoku_shanxian : MonoBehaviour
{
  public GameObject ren;

  public GameObject pos;

  private void Start()
  {
  }

  private void Update()
  {
  }

  private void OnTriggerEnter(Collider other)
  {
    if (other.gameObject.name == "fangli_taopao")
    {
      this.ren.GetComponent<paoku_fanglijineng>().state = paoku_fanglijineng.Hero_Attack.duoshan;
      this.ren.GetComponent<paoku_fanglijineng>().duoshanpos = this.pos;
      this.ren.GetComponent<paoku_fangli>().enabled = false;
      this.ren.GetComponent<NavMeshAgent>().enabled = false;
      base.gameObject.SetActive(false);
    }
  }
}
