/*
 * Plays a dodge while state is duoshan: it crossfades the duoshan clip, then hides every body
 * renderer and pins the object to duoshanpos between 0.3 and 0.7 seconds of the clip. Near the
 * clip's end it returns to attack0 and re-enables the renderers, paoku_fangli and the
 * NavMeshAgent, which paoku_shanxian switched off when it started the dodge.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class paoku_fanglijineng : MonoBehaviour
{
  public GameObject[] body;

  public GameObject duoshanpos;

  /// <summary>
  /// Set to duoshan by paoku_shanxian; attack0 does nothing here.
  /// </summary>
  public Hero_Attack state;

  private void Start()
  {
  }

  private void AttackUpdate()
  {
    Hero_Attack hero_Attack = this.state;
    if (hero_Attack != paoku_fanglijineng.Hero_Attack.duoshan)
    {
      return;
    }

    this.duoshan();
  }

  private void Update()
  {
    this.AttackUpdate();
  }

  private void duoshan()
  {
    base.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);
    // The dodge ends once time passes length − 0.1 − fps.ccyanchi; with a 1-second clip and
    // ccyanchi of 0, that is after 0.9 seconds.
    if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.1f - fps.ccyanchi)
    {
      this.state = paoku_fanglijineng.Hero_Attack.attack0;
      for (int i = 0; i < this.body.Length; i++)
      {
        // Each body entry has its SkinnedMeshRenderer toggled if it has one, otherwise its
        // MeshRenderer; entries with neither are skipped.
        if ((bool)this.body[i].GetComponent<SkinnedMeshRenderer>())
        {
          this.body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
        }
        else if ((bool)this.body[i].GetComponent<MeshRenderer>())
        {
          this.body[i].GetComponent<MeshRenderer>().enabled = true;
        }
      }

      base.gameObject.GetComponent<paoku_fangli>().enabled = true;
      base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
    }

    if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f)
    {
      for (int j = 0; j < this.body.Length; j++)
      {
        if ((bool)this.body[j].GetComponent<SkinnedMeshRenderer>())
        {
          this.body[j].GetComponent<SkinnedMeshRenderer>().enabled = false;
        }
        else if ((bool)this.body[j].GetComponent<MeshRenderer>())
        {
          this.body[j].GetComponent<MeshRenderer>().enabled = false;
        }
      }

      // The position is set on every frame of the hidden window, so the object reappears at
      // duoshanpos.
      base.gameObject.transform.position = this.duoshanpos.transform.position;
    }
    else
    {
      for (int k = 0; k < this.body.Length; k++)
      {
        if ((bool)this.body[k].GetComponent<SkinnedMeshRenderer>())
        {
          this.body[k].GetComponent<SkinnedMeshRenderer>().enabled = true;
        }
        else if ((bool)this.body[k].GetComponent<MeshRenderer>())
        {
          this.body[k].GetComponent<MeshRenderer>().enabled = true;
        }
      }
    }
  }

  public enum Hero_Attack
  {
    attack0,
    duoshan
  }
}
