/*
 * Per-frame handlers for a melee character's combo and throw attacks, each driving one animation
 * clip ("zuhe3_1", "zuhe3_2", "zuhe4_1", "zuhe4_2", "zuhe4_3", "touji"). Every call re-reads the
 * clip's current time and, for that moment, sets facing, the movement steps in
 * PersonAnimation_nan1.movez/movey, which weapon model is visible, and the weapon BoxCollider's
 * enabled flag and size that form the hit windows. Because movement is scaled by Time.deltaTime
 * and every window is re-tested on each call, a handler is meant to run once per frame while its
 * state is active. Near the clip's end most handlers return state to attack0, set the
 * PersonAnimation_nan1 state, and release attackLock and attackLockjn, with attackLockjn usually
 * released slightly earlier. The static dazhong flag and the dazhongtime counter are shared across
 * handlers to produce a brief hit pause, either by nearly freezing the clip or by lowering
 * Time.timeScale.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
  /// <summary>
  /// Repeating combo opener. Whenever its clip time passes 0.7 it either hands over to attackzhong3
  /// or rewinds to 0 and counts a repeat. For objects named "fj_wanjia" or "fj_wanjia(Clone)" the
  /// handover check is skipped, so those objects rewind every time. For all other objects, one
  /// repeat happens only if Y was pressed during the first pass.
  /// </summary>
  private void zuhe3_1()
  {
    // Nothing in this method clears these locks. It leaves only through the attackzhong3 state.
    this.attackLock = true;
    this.attackLockjn = true;
    // CrossFade is called on every frame. When the clip is already playing, this keeps it running
    // rather than rewinding it.
    this.gameObject.GetComponent<Animation>().CrossFade("zuhe3_1", 0.2f);
    // The hit pause applies only when caozuo_nan1 is enabled on an object named exactly "fj".
    if (this.gameObject.GetComponent<caozuo_nan1>().enabled && this.gameObject.name == "fj")
    {
      // The counter is checked before it is increased, so the pause ends on the frame after it
      // passes 0.06. With deltaTime 1/60 and ysbs, dundao both 1, one frame adds about 0.14, so
      // the pause lasts roughly one frame.
      if (dazhongtime > 0.0599999986588955)
      {
        PersonAttack_nan1.dazhong = false;
        this.dazhongtime = 0.0f;
      }
      if (PersonAttack_nan1.dazhong)
      {
        // A speed of 0.01 all but freezes the clip while the pause lasts. Normal speed is set
        // again once the pause ends.
        this.gameObject.GetComponent<Animation>()["zuhe3_1"].speed = 0.01f;
        this.dazhongtime += (float) ((double) Time.deltaTime * 2.8000000715255737 * zhuangtai.ysbs * zhuangtai.dundao * 3.0);
        this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
        this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 5.0);
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        // This flag keeps the collider from being re-enabled for the rest of the current hit
        // window. It is cleared only when the clip time falls outside all windows.
        this.dazhong_pz = true;
        return;
      }
    }
    this.gameObject.GetComponent<Animation>()["zuhe3_1"].speed = (float) (0.8799999952316284 * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed);
    // The character turns toward its target only during 0–0.15 and 0.4–0.55 of the clip. At other
    // times it keeps its heading.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.15000000596046448 || (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.40000000596046448 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.550000011920929)
      this.lookat();
    this.huanyuanjiaodu();
    // A small downward step is applied each frame so the character stays grounded.
    this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 5.0);
    // Forward drift applies while the time is in (0, 0.65) and stops just before the 0.7 decision
    // point.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.649999976158142)
      this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3f * zhuangtai.jian_speed * 0.3f;
    else
      this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
    // The Y press is latched into anle only if the joystick mapping instance exists. A missing
    // instance counts as not pressed.
    if (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_WasPressed : false)
      this.anle = true;
    if (this.gameObject.name != "fj_wanjia(Clone)" && this.gameObject.name != "fj_wanjia" && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.699999988079071)
    {
      // A repeat has already happened, so the combo always moves on after the second pass.
      if (this.zuhe3_1num > 0)
      {
        this.state = PersonAttack_nan1.Hero_Attack.attackzhong3;
        // The next clip is started at about 0.1 s, which skips its first frames.
        this.gameObject.GetComponent<Animation>()["zhonggongji_4"].time = 0.099999994f;
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        this.anle = false;
        return;
      }
      // No Y press during this pass, so no repeat.
      if (!this.anle)
      {
        this.state = PersonAttack_nan1.Hero_Attack.attackzhong3;
        this.gameObject.GetComponent<Animation>()["zhonggongji_4"].time = 0.099999994f;
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        this.anle = false;
        return;
      }
    }
    // This is reached past 0.7 only by "fj_wanjia" objects, or by others that pressed Y on their
    // first pass. It rewinds the clip and clears the latch, so another press is needed for the
    // next decision.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.699999988079071)
    {
      this.gameObject.GetComponent<Animation>()["zuhe3_1"].time = 0.0f;
      ++this.zuhe3_1num;
      this.anle = false;
    }
    // Since the clip rewinds at 0.7, the drawn weapon shows for nearly the whole move. At time
    // exactly 0, as on the frame right after a rewind, the sheathed model shows instead.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 1.6499999761581421)
    {
      this.wuqi_model.SetActive(true);
      this.wuqijianqiao_model.SetActive(false);
    }
    else
    {
      this.wuqi_model.SetActive(false);
      this.wuqijianqiao_model.SetActive(true);
    }
    // There are four short hit windows per pass: 0.05–0.15, 0.25–0.35, 0.40–0.50 and 0.58–0.68.
    // Between windows the box shrinks to 1×1×1.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.0500000007450581 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.150000005960464 || (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.25 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.349999994039536 || ((double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.400000005960464 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.5 || (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.579999983310699 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.680000007152557))
    {
      // The box is resized even while a hit pause blocks enabling, so its size always matches the
      // window.
      if (!this.dazhong_pz)
        this.wuqi.GetComponent<BoxCollider>().enabled = true;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.42f, 2.42f, 4.18f);
    }
    else
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = false;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
      this.dazhong_pz = false;
    }
  }

  /// <summary>
  /// Leaping finisher. It rises, glides forward, then returns to attack0 with the
  /// PersonAnimation_nan1 state set to jumpdaiji.
  /// </summary>
  private void zuhe3_2()
  {
    this.attackLock = true;
    this.attackLockjn = true;
    this.gameObject.GetComponent<Animation>().CrossFade("zuhe3_2", 0.2f);
    this.gameObject.GetComponent<Animation>()["zuhe3_2"].speed = (float) (0.899999976158142 * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed);
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time < 0.150000005960464)
      this.lookat();
    this.huanyuanjiaodu();
    // During the first 0.75 s any queued follow-up in state_yushe is reset to attack0.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time < 0.75)
      this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time > 0.349999994039536 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time < 0.550000011920929)
    {
      // From 0.35 to 0.55 the character moves up and forward. From 0.55 to 0.85 it glides forward
      // with no vertical step.
      this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.5f;
      this.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 7f;
    }
    else if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time > 0.550000011920929 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time < 0.850000023841858)
    {
      this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.5f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 0.0);
    }
    else
    {
      this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 0.0);
    }
    // The end is tested relative to the clip length. For example, with length 1.0 and ccyanchi 0,
    // the state switches once time exceeds 0.9.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].length - 0.100000001490116 - fps.ccyanchi)
    {
      this.state = PersonAttack_nan1.Hero_Attack.attack0;
      this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
    }
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].length - 0.100000001490116 - fps.ccyanchi)
      this.attackLock = false;
    // The skill lock opens 0.05 s before the attack lock does.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].length - 0.150000005960464 - fps.ccyanchi)
      this.attackLockjn = false;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time < 2.04999995231628)
    {
      this.wuqi_model.SetActive(true);
      this.wuqijianqiao_model.SetActive(false);
    }
    else
    {
      this.wuqi_model.SetActive(false);
      this.wuqijianqiao_model.SetActive(true);
    }
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time > 0.200000002980232 && (double) this.gameObject.GetComponent<Animation>()["zuhe3_2"].time < 0.400000005960464)
    {
      // Shake is requested on every frame from 0.2 to 0.4, during the same span the 3×3×5 hit box
      // is active.
      Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 1f, 4f);
      this.wuqi.GetComponent<BoxCollider>().enabled = true;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 5f);
    }
    else
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = false;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
    }
  }

  /// <summary>
  /// Single heavy strike on the spot. Its clip speed is not scaled by jian_speed, and it ends in
  /// idle.
  /// </summary>
  private void zuhe4_1()
  {
    this.attackLock = true;
    this.attackLockjn = true;
    this.gameObject.GetComponent<Animation>().CrossFade("zuhe4_1", 0.2f);
    this.gameObject.GetComponent<Animation>()["zuhe4_1"].speed = (float) (0.699999988079071 * zhuangtai.shijianzanting_shadan);
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.150000005960464)
      this.lookat();
    this.huanyuanjiaodu();
    // The character only sinks slightly. Forward movement is held at zero for the whole clip.
    this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 5.0);
    this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.100000001490116 - fps.ccyanchi)
    {
      this.state = PersonAttack_nan1.Hero_Attack.attack0;
      this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
    }
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.100000001490116 - fps.ccyanchi)
      this.attackLock = false;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.150000005960464 - fps.ccyanchi)
      this.attackLockjn = false;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.980000019073486)
    {
      this.wuqi_model.SetActive(true);
      this.wuqijianqiao_model.SetActive(false);
    }
    else
    {
      this.wuqi_model.SetActive(false);
      this.wuqijianqiao_model.SetActive(true);
    }
    // There is one hit window, from 0.2 to 0.4, with a 4×4×5.1 box.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0.200000002980232 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.400000005960464)
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = true;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 5.1f);
    }
    else
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = false;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
    }
    // The time-scale hit pause below runs only when caozuo_nan1 is enabled. Unlike zuhe3_1, the
    // object name is not checked.
    if (!this.gameObject.GetComponent<caozuo_nan1>().enabled)
      return;
    if (PersonAttack_nan1.dazhong)
    {
      // Time.deltaTime is already scaled by Time.timeScale, so the counter grows slowly during the
      // pause. At 60 fps with timeScale 0.1 and ysbs 1, each frame adds about 0.007, so passing
      // 0.08 takes about 12 frames, roughly 0.2 s of real time.
      this.dazhongtime += (float) ((double) Time.deltaTime * 2.8000000715255737 * zhuangtai.ysbs * 1.5);
      // With no target set, the counter still grows but Time.timeScale is left unchanged.
      if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
      {
        // Targets named "ls", "nvdaoshi" or "xiashi" get a milder slowdown of 0.15 instead of 0.1.
        if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "ls" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "nvdaoshi" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "xiashi")
          Time.timeScale = 0.1f;
        else
          Time.timeScale = 0.15f;
      }
    }
    // This test runs even when dazhong is false. A leftover count above 0.08 is then cleared, and
    // Time.timeScale is forced back to 1.
    if (dazhongtime <= 0.0799999982118607)
      return;
    PersonAttack_nan1.dazhong = false;
    Time.timeScale = 1f;
    this.dazhongtime = 0.0f;
  }

  /// <summary>
  /// Two-hit leaping combo. Its hit pause freezes the clip as in zuhe3_1, but the threshold is 0.1,
  /// and the character drifts slightly upward during the pause.
  /// </summary>
  private void zuhe4_2()
  {
    this.attackLock = true;
    this.attackLockjn = true;
    this.gameObject.GetComponent<Animation>().CrossFade("zuhe4_2", 0.2f);
    if (this.gameObject.GetComponent<caozuo_nan1>().enabled && this.gameObject.name == "fj")
    {
      // As in zuhe3_1, the counter is compared before it is increased, so the pause ends on the
      // frame after it exceeds 0.1.
      if (dazhongtime > 0.100000001490116)
      {
        PersonAttack_nan1.dazhong = false;
        this.dazhongtime = 0.0f;
      }
      if (PersonAttack_nan1.dazhong)
      {
        this.gameObject.GetComponent<Animation>()["zuhe4_2"].speed = 0.01f;
        this.dazhongtime += (float) ((double) Time.deltaTime * 2.8000000715255737 * zhuangtai.ysbs * zhuangtai.dundao * 3.0);
        this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
        this.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 1f;
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        this.dazhong_pz = true;
        return;
      }
    }
    this.gameObject.GetComponent<Animation>()["zuhe4_2"].speed = (float) (0.959999978542328 * zhuangtai.shijianzanting_shadan);
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.150000005960464)
      this.lookat();
    this.huanyuanjiaodu();
    // From 0.15 to 0.3 the character rises fast, and from 0.3 to 0.7 more slowly. After that it
    // keeps drifting forward with no vertical step, right up to the end of the clip.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.150000005960464 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.300000011920929)
    {
      this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.5f * 1.2f;
      this.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 5f;
    }
    else if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.300000011920929 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.699999988079071)
    {
      this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * 1.2f;
      this.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 1.5f;
    }
    else
    {
      this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 0.0);
    }
    // The state switches only at the clip's full length minus ccyanchi, with no extra margin. This
    // is later than the lock releases below.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].length - fps.ccyanchi)
    {
      this.state = PersonAttack_nan1.Hero_Attack.attack0;
      this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
    }
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].length - 0.0500000007450581 - fps.ccyanchi)
      this.attackLock = false;
    // The skill lock opens 0.3 s before the end, well before the attack lock, which opens 0.05 s
    // before the end.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].length - 0.300000011920929 - fps.ccyanchi)
      this.attackLockjn = false;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 1.04999995231628)
    {
      this.wuqi_model.SetActive(true);
      this.wuqijianqiao_model.SetActive(false);
    }
    else
    {
      this.wuqi_model.SetActive(false);
      this.wuqijianqiao_model.SetActive(true);
    }
    // There are two hit windows, 0.2–0.35 and 0.52–0.65. As in zuhe3_1, dazhong_pz blocks enabling
    // until the window ends.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.200000002980232 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.349999994039536 || (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.519999980926514 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.649999976158142)
    {
      if (!this.dazhong_pz)
        this.wuqi.GetComponent<BoxCollider>().enabled = true;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 3f, 5.5f);
    }
    else
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = false;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
      this.dazhong_pz = false;
    }
  }

  /// <summary>
  /// Downward slam. It stays in place, falls fast, and ends in idle.
  /// </summary>
  private void zuhe4_3()
  {
    this.attackLock = true;
    this.attackLockjn = true;
    this.gameObject.GetComponent<Animation>().CrossFade("zuhe4_3", 0.2f);
    this.gameObject.GetComponent<Animation>()["zuhe4_3"].speed = (float) (0.899999976158142 * zhuangtai.shijianzanting_shadan);
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 0.150000005960464)
      this.lookat();
    this.huanyuanjiaodu();
    // During the first 0.75 s any queued follow-up in state_yushe is reset to attack0.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 0.75)
      this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
    // Both time ranges from 0.1 to 0.9 apply the same strong downward step. Outside them, and
    // during the first 0.1 s, there is no vertical step.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > 0.100000001490116 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 0.300000011920929)
    {
      this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 15.0);
    }
    else if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > 0.300000011920929 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 0.899999976158142)
    {
      this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 15.0);
    }
    else
    {
      this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 0.0);
    }
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].length - 0.100000001490116 - fps.ccyanchi)
    {
      this.state = PersonAttack_nan1.Hero_Attack.attack0;
      this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
    }
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].length - 0.100000001490116 - fps.ccyanchi)
      this.attackLock = false;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].length - 0.150000005960464 - fps.ccyanchi)
      this.attackLockjn = false;
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 1.70000004768372)
    {
      this.wuqi_model.SetActive(true);
      this.wuqijianqiao_model.SetActive(false);
    }
    else
    {
      this.wuqi_model.SetActive(false);
      this.wuqijianqiao_model.SetActive(true);
    }
    // There are two hit windows, 0.2–0.35 and 0.45–0.6. Here a hit pause does not suppress the
    // collider.
    if ((double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > 0.200000002980232 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 0.349999994039536 || (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time > 0.449999988079071 && (double) this.gameObject.GetComponent<Animation>()["zuhe4_3"].time < 0.600000023841858)
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = true;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 5f);
    }
    else
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = false;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
    }
    // The rest uses the same time-scale hit pause as zuhe4_1, but it ends once the counter exceeds
    // 0.1 instead of 0.08.
    if (!this.gameObject.GetComponent<caozuo_nan1>().enabled)
      return;
    if (PersonAttack_nan1.dazhong)
    {
      this.dazhongtime += (float) ((double) Time.deltaTime * 2.8000000715255737 * zhuangtai.ysbs * 1.5);
      if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
      {
        if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "ls" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "nvdaoshi" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "xiashi")
          Time.timeScale = 0.1f;
        else
          Time.timeScale = 0.15f;
      }
    }
    if (dazhongtime <= 0.100000001490116)
      return;
    PersonAttack_nan1.dazhong = false;
    Time.timeScale = 1f;
    this.dazhongtime = 0.0f;
  }

  /// <summary>
  /// Throw attack. It has a slowed wind-up, an approach that holds a set distance from target_guai,
  /// a leap with a time-scale dip, and a final strike. It ends in idle.
  /// </summary>
  private void touji1()
  {
    // Any queued follow-up is cleared at once on every frame of this move.
    this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
    this.attackLock = true;
    this.attackLockjn = true;
    // Play is used here, not CrossFade, so the clip starts without blending.
    this.gameObject.GetComponent<Animation>().Play("touji");
    // During the first 0.03 s of clip time the clip runs at speed 0.15, which takes about 0.2 s of
    // real time. Time.timeScale is held at 1 during this part.
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time < 0.0299999993294477)
    {
      this.gameObject.GetComponent<Animation>()["touji"].speed = 0.15f;
      Time.timeScale = 1f;
    }
    else
    {
      this.gameObject.GetComponent<Animation>()["touji"].speed = 0.9f;
      if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.850000023841858 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 0.980000019073486)
      {
        // From 0.85 to 0.98, Time.timeScale drops by 0.15 each frame. Starting from 1 it goes
        // about 0.85, 0.7, 0.55, 0.4, 0.25, 0.1, then is raised to 0.15 and held there. Outside
        // this window it is reset to 1.
        if ((double) Time.timeScale > 0.150000005960464)
          Time.timeScale -= 0.15f;
        else
          Time.timeScale = 0.15f;
      }
      else if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.980000019073486 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 1.14999997615814)
        Time.timeScale = 1f;
      else
        Time.timeScale = 1f;
    }
    // For the first three frames below 0.3 s, the xjtouji object is enabled, its timegaga is set
    // to 3.5, and the character faces the target. The counter resets once time passes 0.3, ready
    // for the next throw.
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time < 0.300000011920929 && this.toujilookone < 3)
    {
      ++this.toujilookone;
      this.xjtouji.SetActive(true);
      this.xjtouji.GetComponent<xjupdate_touji>().timegaga = 3.5f;
      this.lookat();
    }
    else if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.300000011920929)
      this.toujilookone = 0;
    this.huanyuanjiaodu();
    // From 0.8 to 1.12 the character leaps: it rises until 1.0 and then drops at twice that rate.
    // Forward movement starts only after 0.9.
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.800000011920929 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 1.12000000476837)
    {
      if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.800000011920929 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 1.0)
        this.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 13f;
      else
        this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 26.0);
      if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.800000011920929 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 0.899999976158142)
        this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
      else
        this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 8.2f;
    }
    else if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.0299999993294477 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 0.300000011920929)
    {
      // target_guai must be set during this 0.03–0.3 window, because its position is read without
      // a check. The character closes in when farther than 2.0, backs off when closer than 1.7,
      // and holds still in between.
      float num = Vector3.Distance(this.gameObject.transform.position, this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position);
      if ((double) num > 2.0)
        this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4.5f;
      else if ((double) num < 1.70000004768372)
        this.GetComponent<PersonAnimation_nan1>().movez = (float) (-(double) Time.deltaTime * 2.5);
      else
        this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 25.0);
    }
    else
    {
      this.GetComponent<PersonAnimation_nan1>().movez = 0.0f;
      this.GetComponent<PersonAnimation_nan1>().movey = (float) (-(double) Time.deltaTime * 25.0);
    }
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > (double) this.gameObject.GetComponent<Animation>()["touji"].length - 0.100000001490116 - fps.ccyanchi)
    {
      this.state = PersonAttack_nan1.Hero_Attack.attack0;
      this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
    }
    // The attack lock opens 0.15 s before the end and the skill lock 0.2 s before it. Both open
    // after the state check at 0.1 s is already close.
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > (double) this.gameObject.GetComponent<Animation>()["touji"].length - 0.150000005960464 - fps.ccyanchi)
      this.attackLock = false;
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > (double) this.gameObject.GetComponent<Animation>()["touji"].length - 0.200000002980232 - fps.ccyanchi)
      this.attackLockjn = false;
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.0 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 2.04999995231628)
    {
      this.wuqi_model.SetActive(true);
      this.wuqijianqiao_model.SetActive(false);
    }
    else
    {
      this.wuqi_model.SetActive(false);
      this.wuqijianqiao_model.SetActive(true);
    }
    // Two early hit windows, 0.05–0.18 and 0.25–0.4, use a 2.8×2.8×5.8 box. A later strike from
    // 1.15 to 1.25 uses a larger 3.8×3.8×7.8 box.
    if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.0500000007450581 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 0.180000007152557 || (double) this.gameObject.GetComponent<Animation>()["touji"].time > 0.25 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 0.400000005960464)
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = true;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 5.8f);
    }
    else if ((double) this.gameObject.GetComponent<Animation>()["touji"].time > 1.14999997615814 && (double) this.gameObject.GetComponent<Animation>()["touji"].time < 1.25)
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = true;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 7.8f);
    }
    else
    {
      this.wuqi.GetComponent<BoxCollider>().enabled = false;
      this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
    }
  }
}
