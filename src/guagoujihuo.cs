/*
 * Shows a prompt and a particle effect as a tracked character nears this object, and spawns an
 * effect prefab when that character attacks close by. Start resolves two character objects from
 * PersonAttack_nan1's fangli_model or fangjin_model. Update picks fl_obj when zhuangtai.fjwuqi is
 * 4 and fj_obj otherwise, then compares squared distances with three radii: fjjuli to show,
 * fjjuli+2 to hide, and 2.6 for close range. Several branches depend on
 * RenderSettings.fogStartDistance being exactly 0, 1 or 4.
 */
using UnityEngine;

public 
class guagoujihuo : MonoBehaviour
{
  public GameObject fj;
  private GameObject fj_obj;
  private GameObject fl_obj;
  private GameObject target;
  public GameObject texiao1;
  public GameObject uitishi;
  public GameObject texiao2;
  public GameObject texiao3;
  public float fjjuli = 9f;
  private bool chufa;
  private bool chufa1;
  private Quaternion cc = new Quaternion();

  private void Start()
  {
    // With no fj assigned, the scene object named fj is used. If it has neither model reference
    // set, Start ends without setting fj_obj or fl_obj.
    if (fj == null)
      this.fj = GameObject.Find("fj");
    if ((bool) fj.GetComponent<PersonAttack_nan1>().fangli_model)
    {
      this.fj_obj = this.fj;
      this.fl_obj = this.fj.GetComponent<PersonAttack_nan1>().fangli_model;
    }
    else
    {
      if (!(bool) fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        return;
      this.fl_obj = this.fj;
      this.fj_obj = this.fj.GetComponent<PersonAttack_nan1>().fangjin_model;
    }
  }

  private void Update()
  {
    if (zhuangtai.fjwuqi == 4)
    {
      if (fj != fl_obj)
        this.fj = this.fl_obj;
    }
    else if (fj != fj_obj)
      this.fj = this.fj_obj;
    this.target = this.fj;
    // Squared distance avoids a square root, so every radius below is squared; for example, fjjuli
    // 9 gives 81.
    double num = (double) Vector3.SqrMagnitude(this.target.transform.position - this.gameObject.transform.position);
    if ((double) RenderSettings.fogStartDistance == 1.0)
      this.texiao1.transform.localScale = new Vector3(1.4f, 1.4f, 1.2f);
    if ((double) RenderSettings.fogStartDistance == 4.0)
      this.texiao1.transform.localScale = new Vector3(1.1f, 1.05f, 1.05f);
    // The show fires inside fjjuli but beyond 3.3 (3.3² ≈ 10.89), once per chufa latch. It also
    // clears chufa1 and stores this object's rotation in cc for spawning.
    if (num < fjjuli * (double) this.fjjuli && !this.chufa && (double) Vector3.SqrMagnitude(this.target.transform.position - this.gameObject.transform.position) > 10.88999938964844)
    {
      this.texiao1.SetActive(true);
      this.texiao1.GetComponent<ParticleSystem>().Play();
      if ((bool) uitishi)
        this.uitishi.SetActive(true);
      this.chufa = true;
      this.chufa1 = false;
      Vector3 eulerAngles = this.transform.rotation.eulerAngles;
      this.cc.eulerAngles = eulerAngles;
    }
    // Hiding needs distance beyond fjjuli+2 (121 squared for the default 9), so standing near the
    // show edge does not toggle the effect on and off.
    if (num > (fjjuli + 2.0) * (fjjuli + 2.0))
    {
      this.chufa = false;
      if ((double) RenderSettings.fogStartDistance == 1.0)
        this.texiao1.GetComponent<ParticleSystem>().Stop();
      if ((bool) uitishi)
        this.uitishi.SetActive(false);
    }
    // Within 2.6 (2.6² = 6.76), the prompt and effect hide and chufa clears. With fogStartDistance
    // 1, this object's mesh is also hidden, and it is shown again when farther away.
    if (num <= 6.759999275207515)
    {
      this.chufa = false;
      this.texiao1.SetActive(false);
      if ((bool) uitishi)
        this.uitishi.SetActive(false);
      if ((double) RenderSettings.fogStartDistance == 1.0)
        this.gameObject.GetComponent<MeshRenderer>().enabled = false;
    }
    else if ((double) RenderSettings.fogStartDistance == 1.0)
      this.gameObject.GetComponent<MeshRenderer>().enabled = true;
    // The close-range spawn runs at most once until a new show clears chufa1.
    if (!(num <= 6.759999275207515) || this.chufa1)
      return;
    // An attack in state zhongjie1 or zhongjie1_fangli latches chufa1. It spawns texiao3 just
    // below this object only when fogStartDistance is 1.
    if (this.target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 || this.target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
    {
      this.chufa1 = true;
      Vector3 eulerAngles = this.transform.rotation.eulerAngles;
      this.cc.eulerAngles = eulerAngles;
      if ((double) RenderSettings.fogStartDistance != 1.0)
        return;
      Object.Instantiate((Object) this.texiao3, this.transform.position + new Vector3(0.0f, -0.02f, 0.0f) + this.transform.forward * 0.0f, this.cc);
    }
    else
    {
      if ((double) RenderSettings.fogStartDistance == 0.0 || this.target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack || this.target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1)
        return;
      this.chufa1 = true;
      Vector3 eulerAngles = this.transform.rotation.eulerAngles;
      this.cc.eulerAngles = eulerAngles;
      Object.Instantiate((Object) this.texiao2, this.transform.position, this.cc);
    }
  }
}
