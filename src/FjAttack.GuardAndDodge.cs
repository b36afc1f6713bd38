/*
 * Per-frame handlers for guard, dodge, roll and break-free states, as part of FjAttack. Each call
 * cross-fades one named clip and scales its speed by FjAnimation.bingdongtime and
 * zhuangtai.shijianzanting. It then writes movez and movey on FjAnimation and polls the clip's
 * time to decide when the state ends. On ending, a handler either sets FjAnimation.state to idle
 * or moves this.state to a follow-up attack chosen from FjCaozuo.zhonglei and FjCaozuo.dis,
 * sometimes pre-advancing that attack's clip. The shared missfx field picks the turn direction and
 * is set back to "qian" on exit.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{
	/// <summary>
	/// Guard-hold phase. The clip is chosen by wuqinum; only 1, 2 and 5 are handled, and any other
	/// value does nothing. Once the clip is within 0.1 s plus fps.ccyanchi of its end, state moves
	/// to fangyu3 for the release clip. Worked: a 1.0 s clip with ccyanchi 0 hands over once time
	/// passes 0.9.
	/// </summary>
	private void fangyu2()
	{
		if (this.wuqinum == 1)
		{
			base.gameObject.GetComponent<Animation> ().CrossFade ("fangyu_xunhuan", 0.2f);
			// Speed is the product of the freeze and pause factors. If either is 0 the clip halts,
			// and because the exit test reads clip time, the state then stays here until playback
			// resumes.
			base.gameObject.GetComponent<Animation> () ["fangyu_xunhuan"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
			base.GetComponent<FjAnimation> ().movez = 0f;
			// Forward motion is zeroed and movey gets a small downward value proportional to frame
			// time: -5 × deltaTime, about -0.083 at 60 fps.
			base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation> () ["fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation> () ["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
			{
				this.wuqi.GetComponent<BoxCollider> ().enabled = false;
				this.state = FjAttack.Hero_Attack.fangyu3;
			}
			// The collider is disabled and resized on every call, not only on exit. This brings a
			// hitbox left enlarged by zhengtuo (3×3×3.8) back to 1.8×1×1 while guarding.
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
			// In sword mode the blade model is hidden and the sheathed model is shown.
			this.wuqi_model.SetActive (false);
			this.wuqijianqiao_model.SetActive (true);
		}
		else if (this.wuqinum == 2)
		{
			base.gameObject.GetComponent<Animation> ().CrossFade ("qiangfangyu_xunhuan", 0.2f);
			base.gameObject.GetComponent<Animation> () ["qiangfangyu_xunhuan"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
			base.GetComponent<FjAnimation> ().movez = 0f;
			base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation> () ["qiangfangyu_xunhuan"].time > base.gameObject.GetComponent<Animation> () ["qiangfangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
			{
				this.wuqi.GetComponent<BoxCollider> ().enabled = false;
				this.state = FjAttack.Hero_Attack.fangyu3;
			}
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
			// In spear mode the held spear model is shown and its hb model is hidden.
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqiqiang_model.SetActive (true);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqiqianghb_model.SetActive (false);
		}
		else if (this.wuqinum == 5)
		{
			// Setting shuangchiqiehuan to 2 here matters later, because miss reads this value when
			// choosing a twin-blade follow-up.
			this.shuangchiqiehuan = 2;
			base.gameObject.GetComponent<Animation> ().CrossFade ("shuangchi_fangyu_xunhuan", 0.2f);
			base.gameObject.GetComponent<Animation> () ["shuangchi_fangyu_xunhuan"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
			base.GetComponent<FjAnimation> ().movez = 0f;
			base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation> () ["shuangchi_fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
			{
				this.wuqi.GetComponent<BoxCollider> ().enabled = false;
				this.state = FjAttack.Hero_Attack.fangyu3;
				// The release phase for wuqinum 5 reuses the qiangfangyu_over clip. Starting it at
				// 0.5 skips its first half second.
				base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].time = 0.5f;
			}
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
			// Only the twin-blade zhong model stays visible; the hb model and both qing models are
			// hidden.
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (true);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);
		}
	}

	/// <summary>
	/// Guard-release phase. It follows the same pattern as fangyu2, but the end margin is 0.2 s and
	/// completion sets FjAnimation.state to idle instead of moving to another attack state.
	/// </summary>
	private void fangyu3()
	{
		if (this.wuqinum == 1)
		{
			base.gameObject.GetComponent<Animation> ().CrossFade ("fangyu_over", 0.2f);
			base.gameObject.GetComponent<Animation> () ["fangyu_over"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
			base.GetComponent<FjAnimation> ().movez = 0f;
			base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation> () ["fangyu_over"].time > base.gameObject.GetComponent<Animation> () ["fangyu_over"].length - 0.2f - fps.ccyanchi)
			{
				this.wuqi.GetComponent<BoxCollider> ().enabled = false;
				base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			}
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
			this.wuqi_model.SetActive (false);
			this.wuqijianqiao_model.SetActive (true);
		}
		else if (this.wuqinum == 2)
		{
			base.gameObject.GetComponent<Animation> ().CrossFade ("qiangfangyu_over", 0.2f);
			base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
			base.GetComponent<FjAnimation> ().movez = 0f;
			base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].length - 0.2f - fps.ccyanchi)
			{
				this.wuqi.GetComponent<BoxCollider> ().enabled = false;
				base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			}
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqiqiang_model.SetActive (true);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqiqianghb_model.SetActive (false);
		}
		else if (this.wuqinum == 5)
		{
			this.shuangchiqiehuan = 2;
			// wuqinum 5 has no release clip of its own and plays qiangfangyu_over, which fangyu2
			// has already advanced to 0.5 s.
			base.gameObject.GetComponent<Animation> ().CrossFade ("qiangfangyu_over", 0.2f);
			base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
			base.GetComponent<FjAnimation> ().movez = 0f;
			base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].length - 0.2f - fps.ccyanchi)
			{
				this.wuqi.GetComponent<BoxCollider> ().enabled = false;
				base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			}
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
			// The twin-blade models swap at 0.8 s into the clip: the zhong model shows before that
			// point and the hb model after it.
			if (base.gameObject.GetComponent<Animation> () ["qiangfangyu_over"].time < 0.8f)
			{
				base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (true);
				base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
			}
			else
			{
				base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
				base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (true);
			}
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);
		}
	}

	/// <summary>
	/// Sidestep dodge on the duoshan clip. During its first 0.35 s the body turns toward missfx,
	/// and movement then follows a fast-then-slow forward profile. Near the end a follow-up is
	/// picked, and weapon models are set at the end of every call for wuqinum 1–3.
	/// </summary>
	private void miss()
	{
		base.gameObject.GetComponent<Animation> ().CrossFade ("duoshan", 0.2f);
		// missfx picks one of four FjAnimation turns. Any other string leaves facing unchanged.
		if (base.gameObject.GetComponent<Animation> () ["duoshan"].time < 0.35f)
		{
			if (this.missfx == "qian")
			{
				base.GetComponent<FjAnimation> ().zhuan ();
			}
			else if (this.missfx == "hou")
			{
				base.GetComponent<FjAnimation> ().zhuan_hou ();
			}
			else if (this.missfx == "zuo")
			{
				base.GetComponent<FjAnimation> ().zhuan_zuo ();
			}
			else if (this.missfx == "you")
			{
				base.GetComponent<FjAnimation> ().zhuan_you ();
			}
		}
		// The 1.08 factor plays the dodge slightly faster than normal. The movez lines below
		// multiply by this speed, so the distance covered tracks playback and stops when it is
		// frozen.
		base.gameObject.GetComponent<Animation> () ["duoshan"].speed = 1.08f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
		// Worked at 60 fps with both factors at 1 (speed 1.08): movez is 9 × 1.5 × 1.08 / 60 ≈
		// 0.243 per frame from 0.1 s to 0.52 s, then 3 × 1.08 / 60 = 0.054 until 0.78 s, then 0.
		// The bounds are strict, so a time of exactly 0.52 gives 0 for that frame.
		if (base.gameObject.GetComponent<Animation> () ["duoshan"].time > 0.1f && base.gameObject.GetComponent<Animation> () ["duoshan"].time < 0.52f)
		{
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 9f * 1f * base.gameObject.GetComponent<Animation> () ["duoshan"].speed * 1.5f;
		}
		else if (base.gameObject.GetComponent<Animation> () ["duoshan"].time > 0.52f && base.gameObject.GetComponent<Animation> () ["duoshan"].time < 0.78f)
		{
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 3f * base.gameObject.GetComponent<Animation> () ["duoshan"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// The dodge exits when it is within 0.3 s plus fps.ccyanchi of the clip end. missfx is
		// reset first, and the choice below reads only zhonglei, dis and shuangchiqiehuan.
		if (base.gameObject.GetComponent<Animation> () ["duoshan"].time > base.gameObject.GetComponent<Animation> () ["duoshan"].length - 0.3f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.missfx = "qian";
			// The first match wins. zhonglei 0 needs dis < 3, zhonglei 5 splits on
			// shuangchiqiehuan (1 or 2) and on dis against 6 or 5, and zhonglei 30 needs dis < 6.
			// Everything else goes idle, including a dis exactly on a threshold, since every
			// comparison is strict.
			if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 0 && base.gameObject.GetComponent<FjCaozuo> ().dis < 3f)
			{
				this.state = FjAttack.Hero_Attack.quan_attackzhong1;
			}
			else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 5 && this.shuangchiqiehuan == 1 && base.gameObject.GetComponent<FjCaozuo> ().dis > 6f)
			{
				this.state = FjAttack.Hero_Attack.shuangchi_attackzhongbianxing;
				// The follow-up clip is pre-advanced to 0.18 s so the attack begins part-way in. A
				// clip already past that point is left alone.
				if (base.gameObject.GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.18f)
				{
					base.gameObject.GetComponent<Animation> () ["shuangchi_zhonggongji2"].time = 0.18f;
				}
			}
			else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 5 && this.shuangchiqiehuan == 1 && base.gameObject.GetComponent<FjCaozuo> ().dis < 6f)
			{
				this.state = FjAttack.Hero_Attack.shuangchi_attack1;
				this.shuangchi_zuhe3pd = true;
			}
			else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 5 && this.shuangchiqiehuan == 2 && base.gameObject.GetComponent<FjCaozuo> ().dis > 5f)
			{
				this.state = FjAttack.Hero_Attack.shuangchi_zuhe1_1;
			}
			else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 5 && this.shuangchiqiehuan == 2 && base.gameObject.GetComponent<FjCaozuo> ().dis < 5f)
			{
				this.state = FjAttack.Hero_Attack.shuangchi_attackzhong1;
				this.shuangchi_fangfanpd = false;
				this.shuangchi_zuhe4pd = true;
			}
			else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 30 && base.gameObject.GetComponent<FjCaozuo> ().dis < 6f)
			{
				this.state = FjAttack.Hero_Attack.fuzi_attack1;
				// When fuzi_attack1 is chosen, the dajian_putonggongji1 clip is advanced to at
				// least 0.38 s in the same way.
				if (base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time < 0.38f)
				{
					base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time = 0.38f;
				}
			}
			else
			{
				base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			}
		}
		// This runs on every call, whether or not the dodge exited. Sword mode shows the sheath,
		// wuqinum 2 and 3 show their hb models, and 0 changes nothing.
		if (this.wuqinum == 1)
		{
			this.wuqi_model.SetActive (false);
			this.wuqijianqiao_model.SetActive (true);
		}
		else if (this.wuqinum == 2)
		{
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqiqiang_model.SetActive (false);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqiqianghb_model.SetActive (true);
		}
		else if (this.wuqinum == 3)
		{
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqidajian_model.SetActive (false);
			base.gameObject.GetComponent<PersonAttack_nan1> ().wuqidajianhb_model.SetActive (true);
		}
		else if (this.wuqinum == 0)
		{
		}
	}

	/// <summary>
	/// Roll dodge on the fangun clip at speed factor 1. It turns toward missfx for the first 0.43 s
	/// and moves forward in two phases. It has two separate exits: the normal end of the clip, and
	/// an early cancel into an attack from 0.42 s while the target is within 5.
	/// </summary>
	private void daodimiss()
	{
		base.gameObject.GetComponent<Animation> ().CrossFade ("fangun", 0.2f);
		if (base.gameObject.GetComponent<Animation> () ["fangun"].time < 0.43f)
		{
			if (this.missfx == "qian")
			{
				base.GetComponent<FjAnimation> ().zhuan ();
			}
			else if (this.missfx == "hou")
			{
				base.GetComponent<FjAnimation> ().zhuan_hou ();
			}
			else if (this.missfx == "zuo")
			{
				base.GetComponent<FjAnimation> ().zhuan_zuo ();
			}
			else if (this.missfx == "you")
			{
				base.GetComponent<FjAnimation> ().zhuan_you ();
			}
		}
		base.gameObject.GetComponent<Animation> () ["fangun"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
		// Worked at 60 fps with speed 1: movez is 10 × 0.98 × 1.5 / 60 = 0.245 per frame for
		// 0.01–0.5 s, then 2 × 0.98 / 60 ≈ 0.033 until 0.7 s, then 0.
		if (base.gameObject.GetComponent<Animation> () ["fangun"].time > 0.01f && base.gameObject.GetComponent<Animation> () ["fangun"].time < 0.5f)
		{
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 10f * 0.98f * base.gameObject.GetComponent<Animation> () ["fangun"].speed * 1.5f;
		}
		else if (base.gameObject.GetComponent<Animation> () ["fangun"].time > 0.5f && base.gameObject.GetComponent<Animation> () ["fangun"].time < 0.7f)
		{
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 2f * 0.98f * base.gameObject.GetComponent<Animation> () ["fangun"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		// The normal exit comes 0.38 s plus ccyanchi before the clip end. Only zhonglei 0 with dis
		// under 3 goes to quan_attack1; everything else goes idle.
		if (base.gameObject.GetComponent<Animation> () ["fangun"].time > base.gameObject.GetComponent<Animation> () ["fangun"].length - 0.38f - fps.ccyanchi)
		{
			this.missfx = "qian";
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 0 && base.gameObject.GetComponent<FjCaozuo> ().dis < 3f)
			{
				this.state = FjAttack.Hero_Attack.quan_attack1;
			}
			else
			{
				base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			}
		}
		// The early-cancel check runs after the exit check in the same call, so when both fire it
		// can overwrite this.state. It is polled every frame once time passes 0.42 s while dis <
		// 5.
		if (base.gameObject.GetComponent<Animation> () ["fangun"].time > 0.42f && base.gameObject.GetComponent<FjCaozuo> ().dis < 5f)
		{
			this.missfx = "qian";
			// Because && binds tighter than ||, the condition reads as follows. Either hard is 6
			// and Random.Range(0, 10) < 6, a 60% chance re-rolled each frame. Or one of three
			// tests holds: the target is not named xiaohuaiqing_ai, its PersonAnimation_nan1 is in
			// the attack state, and its PersonAttack_nan1 is in dmyuancheng_feibiao, feibiao1 or
			// feibiao2. Short-circuiting confirms PersonAnimation_nan1 exists before its state is
			// read.
			if (zhuangtai.hard == 6 && Random.Range (0, 10) < 6 || (base.gameObject.GetComponent<FjCaozuo> ().target.gameObject.name != "xiaohuaiqing_ai" && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> () && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || (base.gameObject.GetComponent<FjCaozuo> ().target.gameObject.name != "xiaohuaiqing_ai" && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> () && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<FjCaozuo> ().target.gameObject.name != "xiaohuaiqing_ai" && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> () && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<FjCaozuo> ().target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2)))
			{
				// The attack is chosen by zhonglei 0–3. Other values change nothing here.
				if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 0)
				{
					this.state = FjAttack.Hero_Attack.quan_attack1;
				}
				else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 1)
				{
					this.state = FjAttack.Hero_Attack.attack1_1;
					this.zuhe4_2pd = true;
				}
				else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 2)
				{
					this.state = FjAttack.Hero_Attack.qiang_attackzhong1;
					// qiang_zhonggongji is advanced so it starts at least 0.15 s in.
					if (base.gameObject.GetComponent<Animation> () ["qiang_zhonggongji"].time < 0.15f)
					{
						base.gameObject.GetComponent<Animation> () ["qiang_zhonggongji"].time = 0.15f;
					}
				}
				else if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 3)
				{
					this.state = FjAttack.Hero_Attack.dajian_attack1;
					// dajian_putonggongji1 starts at least 0.35 s in, and dajian_xuligongji1pd is
					// set along with the state change.
					if (base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time < 0.35f)
					{
						base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time = 0.35f;
					}
					this.dajian_xuligongji1pd = true;
				}
			}
		}
	}

	/// <summary>
	/// Ground dodge on the daodiduoshan clip, played at 1.28× with three slowing forward phases. At
	/// the end, zhonglei 30 picks its next move from the dodge direction in missfx, dis, FjHit.life
	/// and a random roll, while other kinds go idle. missfx is reset only after that choice,
	/// because the choice reads it.
	/// </summary>
	private void daodimiss_fuzi()
	{
		base.gameObject.GetComponent<Animation> ().CrossFade ("daodiduoshan", 0.2f);
		if (base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time < 0.43f)
		{
			if (this.missfx == "qian")
			{
				base.GetComponent<FjAnimation> ().zhuan ();
			}
			else if (this.missfx == "hou")
			{
				base.GetComponent<FjAnimation> ().zhuan_hou ();
			}
			else if (this.missfx == "zuo")
			{
				base.GetComponent<FjAnimation> ().zhuan_zuo ();
			}
			else if (this.missfx == "you")
			{
				base.GetComponent<FjAnimation> ().zhuan_you ();
			}
		}
		base.gameObject.GetComponent<Animation> () ["daodiduoshan"].speed = 1.28f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
		// Worked at 60 fps with both factors at 1 (speed 1.28): movez is 12 × 0.98 × 1.28 / 60 ≈
		// 0.251 per frame until 0.7 s, then 5 × 0.98 × 1.28 / 60 ≈ 0.105 until 0.9 s, then 2 ×
		// 0.98 × 1.28 / 60 ≈ 0.042 until 1.1 s, then 0.
		if (base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time > 0.01f && base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time < 0.7f)
		{
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 12f * 0.98f * base.gameObject.GetComponent<Animation> () ["daodiduoshan"].speed * 1f;
		}
		else if (base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time > 0.7f && base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time < 0.9f)
		{
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 5f * 0.98f * base.gameObject.GetComponent<Animation> () ["daodiduoshan"].speed;
		}
		else if (base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time > 0.9f && base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time < 1.1f)
		{
			base.GetComponent<FjAnimation> ().movez = Time.deltaTime * 2f * 0.98f * base.gameObject.GetComponent<Animation> () ["daodiduoshan"].speed;
		}
		else
		{
			base.GetComponent<FjAnimation> ().movez = 0f;
		}
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation> () ["daodiduoshan"].time > base.gameObject.GetComponent<Animation> () ["daodiduoshan"].length - 0.18f - fps.ccyanchi)
		{
			if (base.gameObject.GetComponent<FjCaozuo> ().zhonglei == 30)
			{
				// On a forward dodge, a target within 8 gets fuzi_attack1 with its clip advanced
				// to 0.38 s; otherwise the choice is fuzi_tiaopi.
				if (this.missfx == "qian")
				{
					if (base.gameObject.GetComponent<FjCaozuo> ().dis < 8f)
					{
						this.state = FjAttack.Hero_Attack.fuzi_attack1;
						if (base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time < 0.38f)
						{
							base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time = 0.38f;
						}
					}
					else
					{
						this.state = FjAttack.Hero_Attack.fuzi_tiaopi;
					}
				}
				else if (this.missfx == "zuo")
				{
					if (base.gameObject.GetComponent<FjCaozuo> ().dis < 6f)
					{
						// Random.Range(0, 10) returns 0–9, so < 5 is a 50% chance of
						// fuzi_zhongattack, with dajian_xuligongji1 advanced to 0.38 s. Otherwise
						// fuzi_attack1 is chosen.
						if (Random.Range (0, 10) < 5)
						{
							this.state = FjAttack.Hero_Attack.fuzi_zhongattack;
							if (base.gameObject.GetComponent<Animation> () ["dajian_xuligongji1"].time < 0.38f)
							{
								base.gameObject.GetComponent<Animation> () ["dajian_xuligongji1"].time = 0.38f;
							}
						}
						else
						{
							this.state = FjAttack.Hero_Attack.fuzi_attack1;
							if (base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time < 0.38f)
							{
								base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time = 0.38f;
							}
						}
					}
					else
					{
						this.state = FjAttack.Hero_Attack.fuzi_tiaopi;
					}
				}
				else if (this.missfx == "you" && base.gameObject.GetComponent<FjCaozuo> ().dis < 12f)
				{
					// This branch is reached only for a right dodge with dis < 12; at 12 or more
					// the chain falls through to idle. Life under 800 picks fuzi_tiaopi before
					// distance is considered.
					if (base.gameObject.GetComponent<FjHit> ().life < 800f)
					{
						this.state = FjAttack.Hero_Attack.fuzi_tiaopi;
					}
					else if (base.gameObject.GetComponent<FjCaozuo> ().dis < 8f)
					{
						// When dis < 8, a roll of 0–5 out of 0–9 (60%) picks fuzi_zhongattack and
						// the rest pick fuzi_attack1. A dis from 8 up to 12 picks fuzi_tiaopi.
						if (Random.Range (0, 10) < 6)
						{
							this.state = FjAttack.Hero_Attack.fuzi_zhongattack;
							if (base.gameObject.GetComponent<Animation> () ["dajian_xuligongji1"].time < 0.38f)
							{
								base.gameObject.GetComponent<Animation> () ["dajian_xuligongji1"].time = 0.38f;
							}
						}
						else
						{
							this.state = FjAttack.Hero_Attack.fuzi_attack1;
							if (base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time < 0.38f)
							{
								base.gameObject.GetComponent<Animation> () ["dajian_putonggongji1"].time = 0.38f;
							}
						}
					}
					else
					{
						this.state = FjAttack.Hero_Attack.fuzi_tiaopi;
					}
				}
				else if (this.missfx == "hou")
				{
					// A backward dodge ignores dis: life under 800 picks fuzi_tiaopi, and
					// otherwise fuzi_penhuo is chosen.
					if (base.gameObject.GetComponent<FjHit> ().life < 800f)
					{
						this.state = FjAttack.Hero_Attack.fuzi_tiaopi;
					}
					else
					{
						this.state = FjAttack.Hero_Attack.fuzi_penhuo;
					}
				}
				else
				{
					base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
				}
			}
			else
			{
				base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			}
			// Resetting missfx here, after the direction-based choice, keeps "qian" as the
			// direction for the next dodge unless something sets it again.
			this.missfx = "qian";
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
		}
	}

	/// <summary>
	/// Break-free move on the zhengtuo clip. The clip is forced to at least 0.25 s before the
	/// cross-fade, so its opening is skipped. The weapon collider is enlarged to 3×3×3.8 and
	/// enabled only from 0.558 s to 0.7 s. The move ends 0.5 s plus ccyanchi before the clip end,
	/// going idle and setting FjCaozuo.attack1time to 3.
	/// </summary>
	private void zhengtuo()
	{
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time < 0.25f)
		{
			base.gameObject.GetComponent<Animation> () ["zhengtuo"].time = 0.25f;
		}
		base.gameObject.GetComponent<Animation> ().CrossFade ("zhengtuo", 0.2f);
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time < 0.15f)
		{
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["zhengtuo"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
		base.GetComponent<FjAnimation> ().movez = 0f;
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time > base.gameObject.GetComponent<Animation> () ["zhengtuo"].length - 0.5f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			base.gameObject.GetComponent<FjCaozuo> ().attack1time = 3f;
		}
		// This block runs after the exit check and sets the collider independently on every call.
		// Outside the window the hitbox is disabled and back at 1.8×1×1.
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time > 0.558f && base.gameObject.GetComponent<Animation> () ["zhengtuo"].time < 0.7f)
		{
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3f, 3f, 3.8f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
		}
	}

	/// <summary>
	/// Same as zhengtuo except the exit margin is 0.18 s instead of 0.5, so 0.32 s more of the clip
	/// plays before going idle. Worked: with a 2.0 s clip and ccyanchi 0, this ends once time
	/// passes 1.82, against 1.5 in zhengtuo.
	/// </summary>
	private void zhengtuo_fuhuo()
	{
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time < 0.25f)
		{
			base.gameObject.GetComponent<Animation> () ["zhengtuo"].time = 0.25f;
		}
		base.gameObject.GetComponent<Animation> ().CrossFade ("zhengtuo", 0.2f);
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time < 0.15f)
		{
			base.GetComponent<FjAnimation> ().zhuan ();
		}
		base.gameObject.GetComponent<Animation> () ["zhengtuo"].speed = 1f * base.gameObject.GetComponent<FjAnimation> ().bingdongtime * zhuangtai.shijianzanting;
		base.GetComponent<FjAnimation> ().movez = 0f;
		base.GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time > base.gameObject.GetComponent<Animation> () ["zhengtuo"].length - 0.18f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			base.gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
			base.gameObject.GetComponent<FjCaozuo> ().attack1time = 3f;
		}
		// The hit window is the same as in zhengtuo: the collider is enabled and enlarged from
		// 0.558 s to 0.7 s, and reset to disabled at 1.8×1×1 on every other call.
		if (base.gameObject.GetComponent<Animation> () ["zhengtuo"].time > 0.558f && base.gameObject.GetComponent<Animation> () ["zhengtuo"].time < 0.7f)
		{
			this.wuqi.GetComponent<BoxCollider> ().enabled = true;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3f, 3f, 3.8f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider> ().enabled = false;
			this.wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 1f, 1f);
		}
	}
}
