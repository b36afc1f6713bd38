/*
 * Runs an object near fj. Within 2 units, the right trigger makes fj do its qidao or qidaofl
 * attack. When the clip for the current weapon is between 1 and 1.25 seconds, a light-and-particle
 * burst plays, life_nan1 is refilled and GameMgr's shop opens with bianhaonum. After that burst,
 * later presses within 3 units open the shop directly. Opening sets zhuangtai.ui and duihuapd_net,
 * plus Zantingpd outside network games; guanbi, passed as the shop callback, clears all three.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using ralretix;

public class wumian_shibei : MonoBehaviour
{
  /// <summary>
  /// Number passed to shop.Open at both places that open the shop.
  /// </summary>
  public int bianhaonum;

  /// <summary>
  /// Found by name in Start if unassigned, then switched every frame between fj_obj and fl_obj.
  /// </summary>
  public GameObject fj;

  private GameObject fj_obj;

  private GameObject fl_obj;

  public GameObject target;

  private GameObject tck;

  /// <summary>
  /// Set by a right-trigger press within 2 units and consumed within 3 units.
  /// </summary>
  private bool qidongpd;

  /// <summary>
  /// Raised on the burst frame and consumed later in that frame by the shop-opening step.
  /// </summary>
  private bool kaiqicaidan;

  public GameObject baofatexiao;

  private float texiaotime;

  public Texture moxingteitu2;

  public GameObject[] destory_obj;

  public GameObject[] add_obj;

  private float timecc;

  private bool pdcc;

  /// <summary>
  /// Nothing in this script resets it, so the burst plays once and later presses go straight to the
  /// shop.
  /// </summary>
  private bool kaishibiaoyan;

  public GameObject texiao;

  public GameObject texiao1;

  public GameObject texiao2;

  public GameObject texiao3;

  public GameObject texiao4;

  public string cjnamecc = string.Empty;

  private void Start()
  {
    this.kaiqicaidan = false;
    if (this.fj == null)
    {
      this.fj = GameObject.Find("fj");
    }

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

    this.tck = GameObject.Find("tck");
    this.pdcc = true;
    // The loaded prefab is parented to this object, and its gensui_new.ren points back here.
    GameObject obj = UnityEngine.Object.Instantiate(Resources.Load("ditunew/ditu_sd")) as GameObject;
    obj.transform.parent = base.gameObject.transform;
    obj.GetComponent<gensui_new>().ren = base.gameObject;
  }

  private void Update()
  {
    // fl_obj is used when fjwuqi is 4, fj_obj otherwise.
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
      this.texiaotime += Time.deltaTime;
      if (this.texiaotime < 0.5f)
      {
        if (!this.texiao.GetComponent<AudioSource>().isPlaying)
        {
          this.texiao.GetComponent<AudioSource>().Play();
          this.texiao.GetComponent<AudioSource>().volume = 0.5f;
          this.texiao.GetComponent<AudioSource>().pitch = 1.5f;
        }

        // At 60 fps, t = 0.5 for range and 0.05 for intensity, so range reaches 8 quickly while
        // intensity creeps toward 3.
        this.texiao.GetComponent<Light>().range = Mathf.Lerp(this.texiao.GetComponent<Light>().range, 8f, Time.deltaTime * 30f);
        this.texiao.GetComponent<Light>().intensity = Mathf.Lerp(this.texiao.GetComponent<Light>().intensity, 3f, Time.deltaTime * 3f);
        // Turning loop off doubles as a guard, so each system is switched into its burst only
        // once.
        if (this.texiao1.GetComponent<ParticleSystem>().loop)
        {
          this.texiao1.GetComponent<ParticleSystem>().loop = false;
          this.texiao1.GetComponent<ParticleSystem>().time = 0f;
          this.texiao1.GetComponent<ParticleSystem>().startLifetime = 3.5f;
          this.texiao1.GetComponent<ParticleSystem>().maxParticles = 2000;
          this.texiao1.GetComponent<ParticleSystem>().startSize = 0.058f;
          this.texiao1.GetComponent<ParticleSystem>().Play();
        }

        if (this.texiao2.GetComponent<ParticleSystem>().loop)
        {
          this.texiao2.GetComponent<ParticleSystem>().loop = false;
          this.texiao2.GetComponent<ParticleSystem>().time = 0f;
          this.texiao1.GetComponent<ParticleSystem>().startLifetime = 3.2f;
          this.texiao2.GetComponent<ParticleSystem>().maxParticles = 2000;
          this.texiao2.GetComponent<ParticleSystem>().startSize = 0.058f;
          this.texiao2.GetComponent<ParticleSystem>().Play();
        }

        if (this.texiao3.GetComponent<ParticleSystem>().loop)
        {
          this.texiao3.GetComponent<ParticleSystem>().loop = false;
          this.texiao3.GetComponent<ParticleSystem>().time = 0f;
          this.texiao1.GetComponent<ParticleSystem>().startLifetime = 3f;
          this.texiao3.GetComponent<ParticleSystem>().maxParticles = 2000;
          this.texiao3.GetComponent<ParticleSystem>().startSize = 0.058f;
          this.texiao3.GetComponent<ParticleSystem>().Play();
        }
      }
      else if (this.texiaotime >= 0.5f && this.texiaotime < 3f)
      {
        this.texiao.GetComponent<Light>().range = Mathf.Lerp(this.texiao.GetComponent<Light>().range, 0f, Time.deltaTime * 6f);
        this.texiao.GetComponent<Light>().intensity = Mathf.Lerp(this.texiao.GetComponent<Light>().intensity, 0f, Time.deltaTime * 3f);
        // The isPlaying check means Stop runs once.
        if (this.texiao4.GetComponent<ParticleSystem>().isPlaying)
        {
          this.texiao4.GetComponent<ParticleSystem>().Stop();
          this.texiao4.GetComponent<ParticleSystem>().loop = false;
        }

        // During the fade, every frame sets the renderer material's emission to black.
        base.gameObject.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(0f, 0f, 0f, 0f));
      }
    }

    // This is a squared distance: 4, 9, 25 and 400 mean 2, 3, 5 and 20 units.
    var magnitude = Vector3.SqrMagnitude(base.gameObject.transform.position - this.fj.transform.position);
    // While a shop is open, zhuangtai.ui is true, so no new presses are read here.
    if (magnitude < 4f && !zhuangtai.ui)
    {
      if (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightTrigger_WasPressed : false)
      {
        this.qidongpd = true;
      }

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

      // Only the clip matching the current weapon is checked: cundang when fjwuqi is not 4,
      // zhouyin_xueyong when it is.
      if (zhuangtai.fjwuqi != 4)
      {
        if (this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao && this.fj.GetComponent<Animation>()["cundang"].time > 1f && this.fj.GetComponent<Animation>()["cundang"].time < 1.25f && !this.kaishibiaoyan)
        {
          this.kaishibiaoyan = true;
          shoubing_shake.Shake(base.gameObject, 2f, 0.5f);
          this.kaiqicaidan = true;
        }
      }
      else if (this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidaofl && this.fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 1f && this.fj.GetComponent<Animation>()["zhouyin_xueyong"].time < 1.25f && !this.kaishibiaoyan)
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

    // A burst raised within 2 units above is handled in this block in the same frame.
    if (magnitude < 9f)
    {
      if (this.qidongpd && !this.kaiqicaidan)
      {
        this.qidongpd = false;
        // Once the burst has run (texiaotime above zero), a press opens the shop at once; before
        // that, it starts the attack that leads to the burst.
        if (this.kaishibiaoyan && this.texiaotime != 0f)
        {
          GameMgr.Instance.shop.Open(this.bianhaonum, new Action(this.guanbi));
          zhuangtai.ui = true;
          zhuangtai.duihuapd_net = true;
          if (!NetMgr.isNetGame)
          {
            zhuangtai.Zantingpd = true;
          }
        }
        else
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
        }

        // In both branches fj turns to face this object, keeping only its yaw.
        this.fj.transform.LookAt(base.gameObject.transform.position);
        this.fj.transform.eulerAngles = new Vector3(0f, this.fj.transform.eulerAngles.y, 0f);
      }

      // First activation: the burst frame refills life and opens the shop; unlike a save, no
      // position is stored.
      if (this.kaiqicaidan)
      {
        this.kaiqicaidan = false;
        zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        GameMgr.Instance.shop.Open(this.bianhaonum, new Action(this.guanbi));
        zhuangtai.ui = true;
        zhuangtai.duihuapd_net = true;
        if (!NetMgr.isNetGame)
        {
          zhuangtai.Zantingpd = true;
        }
      }
    }
  }

  /// <summary>
  /// Passed to shop.Open as its callback; clears the UI, dialogue and pause flags that opening the
  /// shop set.
  /// </summary>
  private void guanbi()
  {
    zhuangtai.ui = false;
    zhuangtai.duihuapd_net = false;
    zhuangtai.Zantingpd = false;
  }
}
