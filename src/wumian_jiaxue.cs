/*
 * While enabled, adds 25 life_nan1 per second and keeps pingjia_siwang at zero.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class wumian_jiaxue : MonoBehaviour
{
  private void Start()
  {
  }

  private void Update()
  {
    zhuangtai.life_nan1 += Time.deltaTime * 25f;
    zhuangtai.pingjia_siwang = 0;
  }
}
