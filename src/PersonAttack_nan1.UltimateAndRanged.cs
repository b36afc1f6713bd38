/*
 * Runs one attack move per call, meant to be called every frame while the class's `state` field
 * selects that move. Each handler keeps attackLock and attackLockjn set, plays its legacy
 * Animation clip, and reads the clip's playback time to decide several things: how the character
 * moves through PersonAnimation_nan1.movey/movez, when the weapon BoxCollider `wuqi` is on and how
 * large it is, which weapon model is shown, and what camera effects run. A handler ends by writing
 * a new `state`, usually attack0 with PersonAnimation_nan1 set to idle, with every end time pulled
 * earlier by fps.ccyanchi. Some moves chain instead: dazhao1_0 goes to dazhao1_1, kongxiapi goes
 * to kongxiapi_2, and dmyuancheng_yuandi can jump to zhongjie1 through the shared static flag
 * `dazhong`.
 */
using DG.Tweening;
using UnityEngine;

// 人物 攻击类
public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Handles the luanwu_02 slash. It has a short freeze on hit, three timed hit windows and a
	/// separate slower speed used while luanwu2bianzhao is set.
	/// </summary>
	private void luanwu2()
	{
		if (!this.luanwu2bianzhao)
		{
			// alt_antime grows by a tenth of frame time before 0.7s of clip time, for example
			// about 0.0017 per frame at 60 fps. It is reset to zero later in the clip and in the
			// luanwu2bianzhao variant.
			if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 0.7f)
			{
				this.alt_antime += Time.deltaTime * 0.1f;
			}
			else
			{
				this.alt_antime = 0f;
			}
		}
		else
		{
			this.alt_antime = 0f;
		}
		this.attackLock = true;
		this.attackLockjn = true;
		// 播放动画
		base.gameObject.GetComponent<Animation>().CrossFade("luanwu_02", 0.2f);
		// The hit freeze only applies to the object named "fj" while its caozuo_nan1 component is
		// enabled. The reset check runs before the increment, so a set `dazhong` freezes at least
		// one frame. With ysbs and dundao at 1 and a 1/60 s frame, the increment is about 0.07,
		// which exceeds 0.01 on the next frame and clears `dazhong`.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			if (this.dazhongtime > 0.01f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				// A speed of 0.01 nearly stops the clip. The early return skips every later step,
				// so no timing window advances during the freeze.
				base.gameObject.GetComponent<Animation>()["luanwu_02"].speed = 0.01f;
				this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.5f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				// The collider is switched off and shrunk to 1×1×1 for the frozen frame.
				// dazhong_pz then keeps it from being re-enabled in the current hit window until a
				// non-window frame clears the flag.
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.dazhong_pz = true;
				return;
			}
		}
		// The luanwu2bianzhao variant plays at 0.6 instead of 0.85. Both speeds are scaled by
		// zhuangtai.shijianzanting_shadan, so that factor can slow or stop the move.
		if (!this.luanwu2bianzhao)
		{
			base.gameObject.GetComponent<Animation>()["luanwu_02"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["luanwu_02"].speed = 0.6f * zhuangtai.shijianzanting_shadan;
		}
		// Facing toward the target is only updated during the first 0.35s, which locks the swing
		// direction for the rest of the clip.
		if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 0.35f)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
		// luanwu2canying is set to 1 once on entering the 0.2–0.4s window and goes back to 0
		// outside it, so the inner branch runs once per pass through the window.
		if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > 0.2f && base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 0.4f)
		{
			if (this.luanwu2canying == 0)
			{
				this.luanwu2canying = 1;
				if (base.gameObject.name == "fj" && !this.luanwu2bianzhao)
				{
				}
			}
		}
		else
		{
			this.luanwu2canying = 0;
		}
		// Forward drift comes in two bursts. It runs at 3.6 units per second between 0.2 and 0.6s
		// and at 1.18 between 1.38 and 1.8s, and is zero elsewhere.
		if (	base.gameObject.GetComponent<Animation>()["luanwu_02"].time > 0.2f && base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 0.6f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4f * 0.9f;
		}
		else if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > 1.38f && base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 1.8f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.18f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The three end checks count back from the clip length, so they release at different
		// times. For a hypothetical 3s clip with ccyanchi 0, attackLockjn and the variant flag
		// clear at 0.9s, attackLock at 1.2s, and the move returns to idle at 2.9s.
		if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > base.gameObject.GetComponent<Animation>()["luanwu_02"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > base.gameObject.GetComponent<Animation>()["luanwu_02"].length - 1.8f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > base.gameObject.GetComponent<Animation>()["luanwu_02"].length - 2.1f - fps.ccyanchi)
		{
			this.attackLockjn = false;
			this.luanwu2bianzhao = false;
		}
		else
		{
			// Until attackLockjn is released, any buffered follow-up in state_yushe is overwritten
			// with attack0, so input pressed too early is dropped.
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		// The collider is active in three windows: 0.23–0.35, 0.4–0.5 and 0.6–0.75s. The third
		// window uses a slightly different box. Each active frame also sets the MouseLookcc blur
		// flag with strength 0.03.
		if ((base.gameObject.GetComponent<Animation>()["luanwu_02"].time > 0.23f && base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 0.35f) || (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > 0.4f && base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 0.5f))
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.3f, 2.3f, 3.6f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
		}
		else if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > 0.6f && base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 0.75f)
		{
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 3.58f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
		}
		else
		{
			// Outside the hit windows the collider is disabled and reset to 1×1×1, and dazhong_pz
			// is cleared so the next window can enable it again.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
		// The drawn weapon model is shown from 0.1 to 2.4s of clip time, and the sheathed model is
		// shown otherwise.
		if (base.gameObject.GetComponent<Animation>()["luanwu_02"].time > 0.1f && base.gameObject.GetComponent<Animation>()["luanwu_02"].time < 2.4f)
		{
			this.wuqi_model.SetActive(true);
			this.wuqijianqiao_model.SetActive(false);
		}
		else
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
	}

	/// <summary>
	/// Holds the dazhaopose clip at full speed and keeps facing the target each frame. Near the
	/// clip's end it hands over to dazhao1_1.
	/// </summary>
	private void dazhao1_0()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dazhaopose", 0.2f);
		base.gameObject.GetComponent<Animation>()["dazhaopose"].speed = 1f;
		this.lookat();
		// lianjicc.lianjidjs is pinned to 1 on every frame of the pose.
		lianjicc.lianjidjs = 1f;
		this.huanyuanjiaodu();
		// This pose writes movement to the PersonAnimation component, while the other handlers
		// here write to PersonAnimation_nan1.
		base.GetComponent<PersonAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["dazhaopose"].time > base.gameObject.GetComponent<Animation>()["dazhaopose"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.dazhao1_1;
		}
	}

	/// <summary>
	/// Handles the main dazhao clip. It adds camera shake in two phases, skips the clip over
	/// 1.8–2.0s, opens five large hit windows and drains zhuangtai.rumo while it runs.
	/// </summary>
	private void dazhao1_2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		// Play is used instead of CrossFade, so the clip takes over at once without blending.
		base.gameObject.GetComponent<Animation>().Play("dazhao");
		base.gameObject.GetComponent<Animation>()["dazhao"].speed = 0.95f;
		// Turning toward the target only happens in the first 0.6s. zhuantimepd is set to 1 on the
		// same frames.
		if (base.gameObject.GetComponent<Animation>()["dazhao"].time < 0.6f)
		{
			this.zhuantimepd = 1f;
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["dazhao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 0.69f)
		{
		}
		//震屏
		if (base.gameObject.GetComponent<Animation>()["dazhao"].time > 1.4f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 1.7f)
		{
			// Shake is called on every frame inside each window, not once per window. The first
			// phase uses stronger arguments (2.2, 7) than the second (1, 4).
			Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2.2f, 7f);
		}
		//第二阶段震屏
		if (base.gameObject.GetComponent<Animation>()["dazhao"].time > 3f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 4.5f)
		{
			Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1f, 4f);
		}
		//动作播放完
		if (base.gameObject.GetComponent<Animation>()["dazhao"].time > base.gameObject.GetComponent<Animation>()["dazhao"].length - 0.15f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Any frame that lands between 1.8 and 2.0s jumps the clip to 2.1s. This cuts out that
		// stretch right after the first hit window (1.6–1.8s) closes.
		if (base.gameObject.GetComponent<Animation>()["dazhao"].time > 1.8f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 2f)
		{
			base.gameObject.GetComponent<Animation>()["dazhao"].time = 2.1f;
		}
		// The global time scale is forced back to 1 on every frame of this move.
		Time.timeScale = 1f;
		//产生伤害判定碰撞范围
		if ((base.gameObject.GetComponent<Animation>()["dazhao"].time > 1.6f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 1.8f) || (base.gameObject.GetComponent<Animation>()["dazhao"].time > 3f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 3.2f) || (base.gameObject.GetComponent<Animation>()["dazhao"].time > 3.4f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 3.6f) || (base.gameObject.GetComponent<Animation>()["dazhao"].time > 3.8f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 4f) || (base.gameObject.GetComponent<Animation>()["dazhao"].time > 4.2f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 4.4f))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(20f, 20f, 20f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
			shoubing_shake.Shake(base.gameObject, 2f, 0.6f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		// rumo falls by 0.4 per second of game time for as long as this handler runs. No lower
		// limit is applied here.
		zhuangtai.rumo -= Time.deltaTime * 0.4f;
		// 镜头有一阵时间使用鱼眼感（整个攻击过程）
		if (base.gameObject.GetComponent<Animation>()["dazhao"].time > 1.45f)
		{
			MouseLookcc.layuan = true;
			MouseLookcc.layuanfx = 2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["dazhao"].time > 0.5f && base.gameObject.GetComponent<Animation>()["dazhao"].time < 1f)
		{
			MouseLookcc.layuan = true;
			MouseLookcc.layuanfx = -2f;
		}
		else
		{
			MouseLookcc.layuan = false;
			MouseLookcc.layuanfx = 0f;
		}
	}

	/// <summary>
	/// Throws from the ground with the feibiao_dimian clip. The weapon collider stays off and the
	/// sheathed model is shown for the equipped weapon type. Near the end the move can switch into
	/// zhongjie1.
	/// </summary>
	private void dmyuancheng_yuandi()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		// state_yushe is cleared on every frame, so nothing can be queued during this throw.
		this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		// 播放动画
		base.gameObject.GetComponent<Animation>().CrossFade("feibiao_dimian", 0.1f);
		base.gameObject.GetComponent<Animation>()["feibiao_dimian"].speed = 1f * zhuangtai.shijianzanting_shadan;
		// Aiming and attackzhuan turning only run in the first 0.3s of the clip.
		if (base.gameObject.GetComponent<Animation>()["feibiao_dimian"].time < 0.3f)
		{
			this.lookat();
			base.GetComponent<PersonAnimation_nan1>().attackzhuan();
		}
		//脚本转身
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["feibiao_dimian"].time > base.gameObject.GetComponent<Animation>()["feibiao_dimian"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// 如果玩家在地面时,面前有怪物 , 会触发仲杰技能
		if (base.gameObject.GetComponent<Animation>()["feibiao_dimian"].time > base.gameObject.GetComponent<Animation>()["feibiao_dimian"].length - 0.2f - fps.ccyanchi && base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null && Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position) < 289f)
		{
			if (PersonAttack_nan1.dazhong)
			{
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
				this.state = PersonAttack_nan1.Hero_Attack.zhongjie1;
				base.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time = 0.2f;
				PersonAttack_nan1.dazhong = false;
			}
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		// zhuangtai.fjwuqi chooses which pair of models to swap. The values handled are 1, 2, 3
		// and 5, and for 5 the sub-choice comes from shuangchiqiehuan 1 or 2. Any other value
		// leaves the models as they are.
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 5)
		{
			if (zhuangtai.shuangchiqiehuan == 1)
			{
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(true);
			}
			else if (zhuangtai.shuangchiqiehuan == 2)
			{
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Throws with the dmyuancheng_feibiao clip, which has a slow windup. The input locks are
	/// released shortly before the clip ends.
	/// </summary>
	private void dmyuancheng_feibiao()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dmyuancheng_feibiao", 0.1f);
		// Queued input is discarded for the first 1.1s of clip time.
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 1.1f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		// The first 0.7s play at 0.358 speed and the rest at 0.8. With shijianzanting_shadan at 1,
		// the windup lasts about 0.7 / 0.358 ≈ 1.96 s of game time.
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.7f)
		{
			base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].speed = 0.358f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		// Aim is only corrected during the first 0.15s.
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.15f)
		{
			this.lookat();
			base.GetComponent<PersonAnimation_nan1>().attackzhuan();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// Counted back from the clip length, attackLockjn clears at length − 0.58, attackLock at
		// length − 0.55, and the move returns to idle at length − 0.2.
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].length - 0.2f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].length - 0.55f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].length - 0.58f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The sheathed weapon model is shown for the whole throw, using the same
		// fjwuqi/shuangchiqiehuan choice as the ground throw.
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 5)
		{
			if (zhuangtai.shuangchiqiehuan == 1)
			{
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(true);
			}
			else if (zhuangtai.shuangchiqiehuan == 2)
			{
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(true);
			}
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// Follow-up throw using the dmyuancheng_feibiao1 clip. Its structure matches the previous
	/// throw, but its timings are shorter.
	/// </summary>
	private void dmyuancheng_feibiao1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dmyuancheng_feibiao1", 0.1f);
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].time < 0.15f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		// For the first 0.15s the clip plays at 0.66 and the character aims and turns. After that
		// it plays at 0.8.
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].time < 0.15f)
		{
			this.lookat();
			base.GetComponent<PersonAnimation_nan1>().attackzhuan();
			base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].speed = 0.66f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Counted back from the clip length, attackLockjn clears at length − 0.36, attackLock at
		// length − 0.26, and the move returns to idle at length − 0.1.
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].length - 0.26f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao1"].length - 0.36f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 5)
		{
			if (zhuangtai.shuangchiqiehuan == 1)
			{
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(true);
			}
			else if (zhuangtai.shuangchiqiehuan == 2)
			{
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(true);
			}
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// Third throw using dmyuancheng_feibiao2. It plays at a constant 0.8 speed, and aim, turning
	/// and clearing of queued input are limited to the first 0.15s.
	/// </summary>
	private void dmyuancheng_feibiao2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dmyuancheng_feibiao2", 0.1f);
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].time < 0.15f)
		{
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		}
		base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].time < 0.15f)
		{
			this.lookat();
			base.GetComponent<PersonAnimation_nan1>().attackzhuan();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// Counted back from the clip length, attackLockjn clears at length − 0.38, attackLock at
		// length − 0.3, and the move returns to idle at length − 0.1.
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].length - 0.3f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].time > base.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao2"].length - 0.38f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 5)
		{
			if (zhuangtai.shuangchiqiehuan == 1)
			{
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(true);
			}
			else if (zhuangtai.shuangchiqiehuan == 2)
			{
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(true);
			}
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>
	/// First half of the air downward strike. The character rises, then drops, and hands over to
	/// kongxiapi_2 once the kongzhongxiapi_1 clip has fully played.
	/// </summary>
	private void kongxiapi()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongxiapi_1", 0.2f);
		base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time < 0.1f)
		{
			// In the first 0.1s, holding any of W/A/S/D turns the character toward the input
			// direction through zhuan(). With no key held, it faces the target through lookat().
			if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
			{
				base.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
			}
			else
			{
				this.lookat();
			}
			// pdxiapi is true only during the first 0.1s of the clip and false afterwards.
			if (!this.pdxiapi)
			{
				this.pdxiapi = true;
			}
		}
		else
		{
			this.pdxiapi = false;
		}
		// For the first 0.4s the character climbs at 4 units per second and drifts forward at 1.
		// After that it falls at 8 per second until 0.1s before the end, then stands still.
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time < 0.4f)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 4f;
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.4f && base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time < base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].length - 0.1f - fps.ccyanchi)
		{
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 8f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movey = 0f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// The switch to kongxiapi_2 waits for the full clip length, minus only ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].length - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.kongxiapi_2;
		}
		// attackLockjn clears at 0.6s, before attackLock clears at 0.8s, so the skill lock opens
		// first.
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.8f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.6f)
		{
			this.attackLockjn = false;
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		// xiapicanying is held at 0 during this phase, so kongxiapi2 starts with it at 0 and sets
		// it to 1 on its first frame.
		this.xiapicanying = 0;
		// 控制武器模型的显示
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_1"].time > 0.15f)
		{
			this.wuqi_model.SetActive(true);
			this.wuqijianqiao_model.SetActive(false);
		}
		else
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
	}

	/// <summary>
	/// Falling phase of the air strike. The character drops fast until the CharacterController
	/// reports it is grounded, then lands with a hit and goes to the xiapiluodi state.
	/// </summary>
	private void kongxiapi2()
	{
		// Clearing `dazhong` on each frame of the fall means no pending hit freeze carries into
		// the landing.
		PersonAttack_nan1.dazhong = false;
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongxiapi_2", 0.5f);
		base.gameObject.GetComponent<Animation>()["kongzhongxiapi_2"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (this.xiapicanying == 0)
		{
			this.xiapicanying = 1;
		}
		// The fall rate is 32 units per second, four times the 8 per second used in the first
		// phase.
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 32f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// Camera shake on landing only happens while caozuo_nan1 is enabled. Shoubing_shake is
		// called on every landing.
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2f, 4f);
			}
			//没浮空了
			base.GetComponent<PersonAnimation_nan1>().movey = 0f;
			this.attackLock = false;
			this.attackLockjn = false;
			// 动作变化
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.xiapiluodi;
			// The collider is only switched on in the landing branch, and this handler does not
			// switch it off again. The 6×5.8×8.5 box below is applied on every frame, including
			// the landing frame.
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			shoubing_shake.Shake(base.gameObject, 2f, 0.7f);
		}
		this.wuqi.GetComponent<BoxCollider>().size = new Vector3(6f, 5.8f, 8.5f);
		// 切换为武器模型
		this.wuqi_model.SetActive(true);
		this.wuqijianqiao_model.SetActive(false);
	}
}
