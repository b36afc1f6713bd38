/*
 * While paoku_fanglijineng's state is duoshan, spawns the shunyi prefab 1.8 units above this
 * object, tilted −90 degrees about x from its current rotation. It spawns once while the duoshan
 * clip is between 0.28 and 0.45 seconds and once between 0.7 and 0.9. chufa lets each window spawn
 * a single copy and is cleared in the gaps between the windows.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class paoku_fanglitexiao : MonoBehaviour
{
  private bool chufa;

  public GameObject shunyi;

  /// <summary>
  /// Rotation buffer rebuilt from Euler angles before each spawn.
  /// </summary>
  private Quaternion cc;

  private void Start()
  {
  }

  private void Update()
  {
    paoku_fanglijineng.Hero_Attack state = base.gameObject.GetComponent<paoku_fanglijineng>().state;
    if (state != paoku_fanglijineng.Hero_Attack.duoshan)
    {
      return;
    }

    if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.28f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.45f && !this.chufa)
    {
      this.chufa = true;
      Vector3 eulerAngles = base.transform.rotation.eulerAngles;
      eulerAngles = eulerAngles + new Vector3(-90f, 0f, 0f);
      this.cc.eulerAngles = eulerAngles;
      UnityEngine.Object.Instantiate(this.shunyi, base.transform.position + new Vector3(0f, 1.8f, 0f), this.cc);
    }
    else if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.7f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.9f && !this.chufa)
    {
      this.chufa = true;
      Vector3 vector3 = base.transform.rotation.eulerAngles;
      vector3 = vector3 + new Vector3(-90f, 0f, 0f);
      this.cc.eulerAngles = vector3;
      UnityEngine.Object.Instantiate(this.shunyi, base.transform.position + new Vector3(0f, 1.8f, 0f), this.cc);
    }
    else if (base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.28f || base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.45f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f || base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.9f)
    {
      this.chufa = false;
    }
  }
}
