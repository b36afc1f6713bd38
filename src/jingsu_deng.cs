/*
 * Runs a point near the player object fj. Within 2 units, the right trigger makes fj play its
 * qidao or qidaofl attack. When the animation for the current weapon is between 1 and 1.25
 * seconds, a light-and-particle burst starts. In the same frame the point refills life_nan1 and
 * nuqi_nan1, stores the pose of fj and target in jingsu_shibai_ui's fuhuo fields, and locks itself
 * through diyicipd. The lock lifts only when life_nan1 drops to zero, which also puts the effects
 * back to their idle looping values.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class jingsu_deng : MonoBehaviour
{
  /// <summary>
  /// Distance and animation checks read this object; Update replaces it every frame with fl_obj or
  /// fj_obj.
  /// </summary>
  private GameObject fj;

  /// <summary>
  /// Model used while zhuangtai.fjwuqi is not 4; fl_obj is used when it is 4.
  /// </summary>
  private GameObject fj_obj;

  private GameObject fl_obj;

  private GameObject target;

  /// <summary>
  /// Set by a right-trigger press within 2 units and consumed within 3 units, where it starts fj's
  /// attack.
  /// </summary>
  private bool qidongpd;

  /// <summary>
  /// Raised on the frame the burst starts; the save step later in that same frame clears it.
  /// </summary>
  private bool kaiqicaidan;

  /// <summary>
  /// Seconds since the burst started: the effects ramp up from 0 to 0.5 and fade from 0.5 to 3.
  /// </summary>
  private float texiaotime;

  /// <summary>
  /// True after a save; Update then stops after the effect step until life_nan1 reaches zero.
  /// </summary>
  private bool diyicipd;

  private float timecc;

  /// <summary>
  /// True from the burst until the death reset; it keeps the burst from being triggered twice.
  /// </summary>
  private bool kaishibiaoyan;

  public GameObject texiao;

  public GameObject texiao1;

  public GameObject texiao2;

  public GameObject texiao3;

  private void Start()
  {
    this.kaiqicaidan = false;
    if (this.fj == null)
    {
      this.fj = GameObject.Find("fj");
    }

    // If fj carries fangli_model, fj fills fj_obj and the model fills fl_obj. If it carries
    // fangjin_model instead, the roles swap.
    if ((bool)this.fj.GetComponent<PersonAttack_nan1>().fangli_model)
    {
      this.fj_obj = this.fj;
      this.fl_obj = this.fj.GetComponent<PersonAttack_nan1>().fangli_model;
    }
    else if ((bool)this.fj.GetComponent<PersonAttack_nan1>().fangjin_model)
    {
      this.fl_obj = this.fj;
      this.fj_obj = this.fj.GetComponent<PersonAttack_nan1>().fangjin_model;
    }

    if (this.target == null)
    {
      this.target = GameObject.Find("target");
    }
  }

  private void Update()
  {
    // Dying after a save re-arms the point: the lock and timer clear, and the lights and particle
    // systems return to small looping values, so the next activation can replay the burst.
    if (zhuangtai.life_nan1 <= 0f && this.diyicipd)
    {
      this.diyicipd = false;
      this.texiaotime = 0f;
      this.kaishibiaoyan = false;
      this.texiao.GetComponent<Light>().range = 6f;
      this.texiao.GetComponent<Light>().intensity = 1.5f;
      this.texiao1.GetComponent<ParticleSystem>().loop = true;
      this.texiao1.GetComponent<ParticleSystem>().startLifetime = 1f;
      this.texiao1.GetComponent<ParticleSystem>().maxParticles = 400;
      this.texiao1.GetComponent<ParticleSystem>().startSize = 0.05f;
      this.texiao1.GetComponent<ParticleSystem>().Play();
      this.texiao2.GetComponent<ParticleSystem>().loop = true;
      this.texiao2.GetComponent<ParticleSystem>().startLifetime = 1f;
      this.texiao2.GetComponent<ParticleSystem>().maxParticles = 300;
      this.texiao2.GetComponent<ParticleSystem>().startSize = 0.03f;
      this.texiao2.GetComponent<ParticleSystem>().Play();
      this.texiao3.GetComponent<Light>().range = 0.5f;
      this.texiao3.GetComponent<Light>().intensity = 2f;
    }

    // The checks below read whichever model is current, picked by whether fjwuqi is 4.
    if (zhuangtai.fjwuqi == 4)
    {
      if (this.fj != this.fl_obj)
      {
        this.fj = this.fl_obj;
      }
    }
    else if (this.fj != this.fj_obj)
    {
      this.fj = this.fj_obj;
    }

    if (this.kaishibiaoyan)
    {
      // The burst keeps animating after a save, because the diyicipd early return comes after this
      // block.
      this.texiaotime += Time.deltaTime;
      if (this.texiaotime < 0.5f)
      {
        if (!this.texiao.GetComponent<AudioSource>().isPlaying)
        {
          this.texiao.GetComponent<AudioSource>().Play();
          this.texiao.GetComponent<AudioSource>().volume = 0.5f;
          this.texiao.GetComponent<AudioSource>().pitch = 1.5f;
        }

        // At 60 fps, t is 30 × 0.0167 = 0.5, so range closes half its gap to 18 each frame;
        // intensity uses t = 0.05 and moves more slowly toward 8.
        this.texiao.GetComponent<Light>().range = Mathf.Lerp(this.texiao.GetComponent<Light>().range, 18f, Time.deltaTime * 30f);
        this.texiao.GetComponent<Light>().intensity = Mathf.Lerp(this.texiao.GetComponent<Light>().intensity, 8f, Time.deltaTime * 3f);
        // The loop flag acts as a run-once guard. The first frame turns each looping system into
        // one larger burst, and later frames skip this until the death reset sets loop back to
        // true.
        if (this.texiao1.GetComponent<ParticleSystem>().loop)
        {
          this.texiao1.GetComponent<ParticleSystem>().loop = false;
          this.texiao1.GetComponent<ParticleSystem>().time = 0f;
          this.texiao1.GetComponent<ParticleSystem>().startLifetime = 3.5f;
          this.texiao1.GetComponent<ParticleSystem>().maxParticles = 5000;
          this.texiao1.GetComponent<ParticleSystem>().startSize = 0.158f;
          this.texiao1.GetComponent<ParticleSystem>().Play();
        }

        if (this.texiao2.GetComponent<ParticleSystem>().loop)
        {
          this.texiao2.GetComponent<ParticleSystem>().loop = false;
          this.texiao2.GetComponent<ParticleSystem>().time = 0f;
          this.texiao1.GetComponent<ParticleSystem>().startLifetime = 3.2f;
          this.texiao2.GetComponent<ParticleSystem>().maxParticles = 5000;
          this.texiao2.GetComponent<ParticleSystem>().startSize = 0.158f;
          this.texiao2.GetComponent<ParticleSystem>().Play();
        }

        this.texiao3.GetComponent<Light>().range = Mathf.Lerp(this.texiao3.GetComponent<Light>().range, 18f, Time.deltaTime * 30f);
      }
      else if (this.texiaotime >= 0.5f && this.texiaotime < 3f)
      {
        // From 0.5 to 3 seconds the lights fade toward zero; after 3 seconds nothing here changes
        // them.
        this.texiao.GetComponent<Light>().range = Mathf.Lerp(this.texiao.GetComponent<Light>().range, 0f, Time.deltaTime * 6f);
        this.texiao.GetComponent<Light>().intensity = Mathf.Lerp(this.texiao.GetComponent<Light>().intensity, 0f, Time.deltaTime * 3f);
        this.texiao3.GetComponent<Light>().intensity = Mathf.Lerp(this.texiao3.GetComponent<Light>().intensity, 0f, Time.deltaTime * 3f);
      }
    }

    // Once saved, distance, input and saving are all skipped.
    if (this.diyicipd)
    {
      return;
    }

    // This is a squared distance, so the limits 4, 9, 25 and 400 below mean 2, 3, 5 and 20 units.
    var magnitude = Vector3.SqrMagnitude(base.gameObject.transform.position - this.fj.transform.position);
    // Input is ignored while zhuangtai.ui is set.
    if (magnitude < 4f && !zhuangtai.ui)
    {
      if (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed : false)
      {
        this.qidongpd = true;
      }

      // shibeiui is raised only when fj is within 2 units, no press is pending, and fj is in
      // neither qidao attack.
      if (!this.qidongpd)
      {
        if (this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao || this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidaofl)
        {
          xuetiao_zhujue.shibeiui = false;
        }
        else
        {
          xuetiao_zhujue.shibeiui = true;
        }
      }
      else
      {
        xuetiao_zhujue.shibeiui = false;
      }

      // The burst fires while fj's attack clip is between 1 and 1.25 seconds: cundang for qidao,
      // zhouyin_xueyong for qidaofl. !kaishibiaoyan stops it from firing again on later frames
      // inside that window.
      if (this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao && this.fj.GetComponent<Animation>()["cundang"].time > 1f && this.fj.GetComponent<Animation>()["cundang"].time < 1.25f && !this.kaishibiaoyan || this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidaofl && this.fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 1f && this.fj.GetComponent<Animation>()["zhouyin_xueyong"].time < 1.25f && !this.kaishibiaoyan)
      {
        this.kaishibiaoyan = true;
        shoubing_shake.Shake(base.gameObject, 2f, 0.5f);
        this.kaiqicaidan = true;
      }
    }
    else if (magnitude > 4f && magnitude < 25f)
    {
      xuetiao_zhujue.shibeiui = false;
    }

    // texiao is active only within 20 units.
    if (magnitude < 400f)
    {
      if (this.texiao)
      {
        this.texiao.SetActive(true);
      }
    }
    else if (this.texiao)
    {
      this.texiao.SetActive(false);
    }

    // 2 units lies inside 3, so a save raised above is handled later in this same frame.
    if (magnitude < 9f)
    {
      // A press is taken only when no save is pending. If the burst has already begun (texiaotime
      // above zero), the press is used up without restarting the attack.
      if (this.qidongpd && !this.kaiqicaidan)
      {
        this.qidongpd = false;
        if (!(this.kaishibiaoyan && this.texiaotime != 0f))
        {
          this.fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
          if (zhuangtai.fjwuqi != 4)
          {
            this.fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.qidao;
          }
          else
          {
            this.fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.qidaofl;
          }

          // Turn fj toward this object, then keep only the yaw so it stays upright.
          this.fj.transform.LookAt(base.gameObject.transform.position);
          this.fj.transform.eulerAngles = new Vector3(0f, this.fj.transform.eulerAngles.y, 0f);
        }
      }

      // The save refills life and nuqi, stores the poses, sets the diyicipd lock and shows a
      // message with no buttons.
      if (this.kaiqicaidan)
      {
        this.kaiqicaidan = false;
        this.diyicipd = true;
        zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
        jingsu_shibai_ui.fuhuopos = this.fj.transform.position;
        jingsu_shibai_ui.fuhuorot = this.fj.transform.eulerAngles;
        jingsu_shibai_ui.fuhuoxjpos = this.target.transform.position;
        jingsu_shibai_ui.fuhuoxjrot = this.target.transform.eulerAngles;
        ralretix.MsgBoxMgr.ShowMsg_0Btn("地点保存成功");
      }
    }
  }
}
