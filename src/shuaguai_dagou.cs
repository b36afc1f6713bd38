/*
 * Activates shuaguai once zhuangtai.biandagou or qiboss is true; nothing here deactivates it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class shuaguai_dagou : MonoBehaviour
{
  public GameObject shuaguai;

  private void Start()
  {
  }

  private void Update()
  {
    if ((zhuangtai.biandagou || zhuangtai.qiboss) && this.shuaguai)
    {
      this.shuaguai.SetActive(true);
    }
  }
}
