/*
 * Plays _shiti_juqing once, on the first frame that kandizi's xjupdate object is active; if
 * xjupdate is unassigned, the script disables itself.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class nandizi_juqing1 : MonoBehaviour
{
  private float timecc;

  /// <summary>
  /// Guard so the animation starts only once.
  /// </summary>
  private bool pd;

  private void Start()
  {
  }

  private void Update()
  {
    if ((bool)base.gameObject.GetComponent<kandizi>().xjupdate)
    {
      if (base.gameObject.GetComponent<kandizi>().xjupdate.activeSelf && !this.pd)
      {
        this.pd = true;
        base.gameObject.GetComponent<Animation>().Play("_shiti_juqing");
      }
    }
    else
    {
      base.enabled = false;
    }
  }
}
