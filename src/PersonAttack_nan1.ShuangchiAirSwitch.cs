/*
 * Three airborne or combo attacks for the dual-blade weapon, each one driven by the playback time
 * of its own animation clip. On every call, a method cross-fades to its clip and sets the clip
 * speed. It then derives the forward (movez) and vertical (movey) motion that PersonAnimation_nan1
 * consumes, and toggles which of the five weapon models is visible. It also opens the wuqi
 * BoxCollider only during a short hit window. Finally it clears attackLockjn, attackLock and the
 * attack state at fixed offsets from the clip's end, so shared lock and state fields decide when
 * other actions may resume.
 */
using UnityEngine;
using DG.Tweening;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Airborne switch attack that sets shuangchiqiehuan to 1; the other two methods here set it to
	/// 2.
	/// </summary>
	void shuangchi_kongattackqingbianxing ()
	{
		// The cooldown is reset only while the clip is in its first 0.1 seconds, so it is not
		// reapplied on every later call of the same swing.
		if (this.gameObject.name=="fj"&&base.gameObject.GetComponent<Animation>()["shuangchi_kongqingbianxing"].time < 0.1f) {//每次技能开始冷却计时
			bianxingzhan_cd = 2f;
		}
		// Only an object named "fj" writes the shared zhuangtai field; any other object writes the
		// value to its own Person_lianwang_wanjia component, if it has one.
		if (this.gameObject.name=="fj")
			zhuangtai.shuangchiqiehuan = 1;
		else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ())
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjia_shuangchiqiehuan = 1;
		// attackLockjn is released earlier than attackLock near the end of the clip (0.58 versus
		// 0.18 seconds before length), so the two locks gate different follow-ups.
		attackLock=true;	
		attackLockjn = true;
		this.gameObject.GetComponent<Animation> ().CrossFade ("shuangchi_kongqingbianxing", 0.158f);
		//打重逻辑 如果是玩家 并且开打重逻辑 动画将减速 伤害碰撞取消生效
		if (this.gameObject.GetComponent<caozuo_nan1> ().enabled && this.gameObject.name == "fj") {
			// Hit-stop check for the controlled "fj" object: once dazhongtime passes 0.1, the
			// pause ends and both fields reset before the normal frame logic runs.
			if (dazhongtime > 0.1f) {
				dazhong = false;
				dazhongtime = 0f;
			}//计算回退哪有消失准确
			// While paused, the clip nearly freezes at speed 0.01, motion stops and the collider
			// is shrunk and disabled. dazhong_pz then keeps the collider off for the rest of the
			// hit window, and the early return skips everything below.
			if (dazhong) {
				base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].speed = 0.01f;
				// For example, with ysbs and dundao at 1 and deltaTime 0.02, one call adds
				// 0.02*2.8*3 = 0.168. That already exceeds 0.1, so the next call ends the pause.
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*3;
				base.GetComponent<PersonAnimation_nan1> ().movez = 0;
				base.GetComponent<PersonAnimation_nan1> ().movey = 0;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,1f,1f);//为了让攻击范围消失
				dazhong_pz = true;
				return;
			}
		}
		// Both speeds are multiplied by shijianzanting_shadan, so that factor scales the whole
		// swing, while the first 0.15 seconds play at about half the later rate.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.15f) {
			base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].speed = 0.46f*zhuangtai.shijianzanting_shadan;
		} else {
			base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].speed = 0.9f*zhuangtai.shijianzanting_shadan;
		}
		// The character only turns toward its target during the wind-up, so the facing is fixed
		// once the dash starts.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.15f) {	
			lookat();
		}
		huanyuanjiaodu ();
		// Descent speeds up in stages: 0.58, then 2, then 5 units per second once time passes 0.6.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > 0.5f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.6f) {
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 2;
		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > 0.6f) {
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
		}else {
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 0.58f;
		}
		// Forward motion is multiplied by the clip speed just set above, so a slowed or paused
		// clip also slows the dash. The largest burst, 18.8, falls between 0.15 and 0.23, which
		// matches the hit window opening at 0.15.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > 0 && base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.15f) {
			base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].speed;

		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > 0.15f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.23f) {
			base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 18.8f * base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].speed;


		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > 0.35f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.65f) {
			base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 2.2f * base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].speed;
		}else {
			base.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}
		// For example, with a clip length of 1.0 and fps.ccyanchi at 0, the attack state ends once
		// time passes 0.82; a larger ccyanchi makes it end earlier.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].length - 0.18f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpdaiji;//防止地面被弹起来
		}
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].length - 0.18f-fps.ccyanchi) {
			attackLock=false;
		}
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].length - 0.58f-fps.ccyanchi) {
			attackLockjn = false;
		}
		//武器模型显示和隐藏
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.7f) {
			// Before 0.1 only the zhonghb model is shown, between 0.1 and 0.23 only zhong, and
			// from 0.23 both qing models. From 0.7 the qing models are hidden and qinghb is shown,
			// while the zhong models keep their last state.
			if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.1f) {
				wuqishuangchiqing_model1.SetActive (false);
				wuqishuangchiqing_model2.SetActive (false);
				wuqishuangchiqinghb_model.SetActive (false);
				wuqishuangchizhong_model.SetActive (false);
				wuqishuangchizhonghb_model.SetActive (true);
			} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.23f) {
				wuqishuangchiqing_model1.SetActive (false);
				wuqishuangchiqing_model2.SetActive (false);
				wuqishuangchiqinghb_model.SetActive (false);
				wuqishuangchizhong_model.SetActive (true);
				wuqishuangchizhonghb_model.SetActive (false);
			}else {
				wuqishuangchizhong_model.SetActive (false);
				wuqishuangchizhonghb_model.SetActive (false);
				wuqishuangchiqing_model1.SetActive (true);
				wuqishuangchiqing_model2.SetActive (true);
				wuqishuangchiqinghb_model.SetActive (false);
			}
		} else {
			wuqishuangchiqing_model1.SetActive (false);
			wuqishuangchiqing_model2.SetActive (false);
			wuqishuangchiqinghb_model.SetActive (true);
		}
		// Hit window from 0.15 to 0.3 seconds. Outside it, the collider is disabled and reset to
		// 1x1x1, and dazhong_pz is cleared so the next window can enable it again.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > 0.15f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time < 0.3f) {
			if (!dazhong_pz) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			// When PKboss is set, the collider may still be enabled, but its size is held at 1x1x1
			// instead of the full attack box.
			if (!PKboss) {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.5f, 2.8f, 4.58f);
			} else {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,1f,1f);//为了让攻击范围消失
			dazhong_pz = false;
		}
		// Landing after 0.5 seconds ends the attack early, using the jumpluodi state instead of
		// the jumpdaiji state set at the clip end.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongqingbianxing"].time > 0.5f && base.gameObject.GetComponent<CharacterController> ().isGrounded) {
			state = Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpluodi;//防止地面被弹起来
		}
	}

	/// <summary>
	/// Airborne switch attack that sets shuangchiqiehuan to 2. Unlike the other two methods, it has
	/// no hit-stop branch, because dazhong is cleared on every call.
	/// </summary>
	void shuangchi_kongattackzhongbianxing()
	{
		// The cooldown is set to 2 on every call here, not only at the clip start.
		if (this.gameObject.name=="fj") {
			bianxingzhan_cd = 2f;
		}
		if (this.gameObject.name=="fj")
			zhuangtai.shuangchiqiehuan = 2;
		else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ())
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjia_shuangchiqiehuan = 2;
		attackLock=true;	
		attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("shuangchi_kongzhongbianxing", 0.218f);
		dazhong = false;
		// Before 0.4 the speed eases toward 0.18 times shijianzanting_shadan instead of jumping to
		// it. For example, with speed 1, a target of 0.18 and deltaTime 0.02, one call gives 1 +
		// (0.18 - 1) * 0.1 = 0.918. At exactly 0.4 the final else branch applies.
		if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].time < 0.4f) {
			base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].speed,0.18f*zhuangtai.shijianzanting_shadan,Time.deltaTime*5);
		} else if (base.gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].time > 0.4f && base.gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].time < 0.75f) {
			base.gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].speed = 0.8f*zhuangtai.shijianzanting_shadan;
		} else {
			base.gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].speed = 0.9f*zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.25f) {	
			lookat();
		}
		huanyuanjiaodu ();
		// This zero is overwritten by the chain below, so movey always ends as one of those staged
		// values.
		base.GetComponent<PersonAnimation_nan1> ().movey = 0;
		// The character sinks slowly, hovers from 0.55 to 0.7, and then falls at 2 and then 5
		// units per second.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.1f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.3f) {
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 1;	
		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.3f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.55f) {
			base.GetComponent<PersonAnimation_nan1> ().movey = Time.deltaTime * -0.5f;	
		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.55f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.7f) {
			base.GetComponent<PersonAnimation_nan1> ().movey = Time.deltaTime * 0f;		
		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.7f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.88f) {
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 2;
		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.88f) {
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
		}else {
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 0.58f;
		}
		// Forward motion starts at 0.25, just after the facing lock, and tapers from 5.2 to 2.2 to
		// 1.2 before stopping after 0.9.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.25f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.55f) {
			base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 5.2f * base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].speed;
		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.55f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.75f) {
			base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 2.2f * base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].speed;
		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.75f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.9f) {
			base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].speed;
		}else {
			base.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}
		// The attack state ends at length minus 0.18 and attackLock at length minus 0.188, so the
		// lock opens slightly before the state change. attackLockjn opens much earlier, at length
		// minus 0.8.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].length - 0.18f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpdaiji;//防止地面被弹起来
		}
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].length - 0.188f-fps.ccyanchi) {
			attackLock=false;
		}
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].length - 0.8f-fps.ccyanchi) {
			attackLockjn = false;
		}

		//武器模型显示和隐藏
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.92f) {
			// This visibility order is the reverse of the other switch attack: qinghb first, then
			// both qing models from 0.25, then zhong from 0.5. From 0.92 zhonghb is shown.
			if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.25f) {
				wuqishuangchiqing_model1.SetActive (false);
				wuqishuangchiqing_model2.SetActive (false);
				wuqishuangchiqinghb_model.SetActive (true);
				wuqishuangchizhong_model.SetActive (false);
				wuqishuangchizhonghb_model.SetActive (false);
			} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.5f) {
				wuqishuangchiqing_model1.SetActive (true);
				wuqishuangchiqing_model2.SetActive (true);
				wuqishuangchiqinghb_model.SetActive (false);
				wuqishuangchizhong_model.SetActive (false);
				wuqishuangchizhonghb_model.SetActive (false);
			}else {
				wuqishuangchizhong_model.SetActive (true);
				wuqishuangchizhonghb_model.SetActive (false);
				wuqishuangchiqing_model1.SetActive (false);
				wuqishuangchiqing_model2.SetActive (false);
				wuqishuangchiqinghb_model.SetActive (false);
			}
		} else {
			wuqishuangchizhong_model.SetActive (false);
			wuqishuangchizhonghb_model.SetActive (true);
		}
		// This hit window, from 0.45 to 0.65, uses the largest box in this class, 3.58 by 5.88 by
		// 9.8. dazhong_pz can only block enabling here if it was left set from elsewhere, since
		// this method clears dazhong.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.45f && base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time < 0.65f) {//常规的发生攻击碰撞
			if (!dazhong_pz) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			if (!PKboss) {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3.58f, 5.88f, 9.8f);
			} else {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,1f,1f);//为了让攻击范围消失
			dazhong_pz = false;
		}
		// Landing after 0.58 ends the attack early with the jumpluodi state.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_kongzhongbianxing"].time > 0.58f && base.gameObject.GetComponent<CharacterController> ().isGrounded) {
			state = Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpluodi;//防止地面被弹起来
		}
	}

	/// <summary>
	/// Combo attack that sets shuangchiqiehuan to 2. At its end it sets the idle state rather than
	/// one of the jump states, and it pulls the character down at a constant rate.
	/// </summary>
	private void shuangchi_zuhe1_1()
	{
		// The queued input in state_yushe is cleared at the start of the clip, so a press made
		// during this swing can queue the next one.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.1f) {
			state_yushe = Hero_Attack_yushe.attack0;
		}
		if (this.gameObject.name=="fj")
			zhuangtai.shuangchiqiehuan = 2;
		else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ())
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjia_shuangchiqiehuan = 2;
		attackLock=true;	
		attackLockjn = true;
		base.gameObject.GetComponent<Animation> ().CrossFade ("shuangchi_zuhe1_1", 0.158f);
		//打重逻辑 如果是玩家 并且开打重逻辑 动画将减速 伤害碰撞取消生效
		if (this.gameObject.GetComponent<caozuo_nan1> ().enabled && this.gameObject.name == "fj") {
			// The hit-stop threshold here is 0.18, not 0.1, so the pause lasts longer. While
			// paused, movey keeps pulling the character downward instead of being zeroed.
			if (dazhongtime > 0.18f) {
				dazhong = false;
				dazhongtime = 0f;
			}//计算回退哪有消失准确
			if (dazhong) {
				base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed = 0.01f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*3;
				base.GetComponent<PersonAnimation_nan1> ().movez = 0;
				base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime*5;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,1f,1f);//为了让攻击范围消失
				dazhong_pz = true;
				return;
			}
		}
		// The speed is set to a constant here, with no staged phases as in the switch attacks.
		base.gameObject.GetComponent<Animation> ()["shuangchi_zuhe1_1"].speed = 0.8f*zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.18f) {//解决第一下
			lookat();
		}
		huanyuanjiaodu ();
			// movey is fixed at a downward 5 units per second for the whole clip.
			base.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;	
		// During the 0.2 to 0.3 lunge, the dash is 51.8 when a target is at mid range and 25.8
		// otherwise, including when there is no target.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > 0.2f && base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.3f) {
			if (base.gameObject.GetComponent<PersonAnimation_nan1> ().target_guai) {//当攻击目标对象存在
				float distance = Vector3.SqrMagnitude (base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nan1> ().target_guai.position);
				// SqrMagnitude avoids a square root: 3.24 and 116.64 are 1.8 squared and 10.8
				// squared. The fast lunge therefore applies only between 1.8 and 10.8 units, so a
				// close target is not overshot.
				if (distance > 3.24f && distance < 116.64f) {
					base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 51.8f * base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed;
				} else {
					base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 25.8f * base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed;
				}
			} else {
				base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 25.8f * base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed;
			}

		} else if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > 0.58f && base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.66f) {
			base.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.2f * base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed;
		}else {
			base.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}
		// The release order is attackLockjn at length minus 1.18, then attackLock at minus 0.958,
		// then the state at minus 0.38. For a 2.0-second clip, these fall at 0.82, 1.042 and 1.62.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].length - 0.38f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;//防止地面被弹起来
		}
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].length - 0.958f-fps.ccyanchi) {
			attackLock=false;
		}
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].length - 1.18f-fps.ccyanchi) {
			attackLockjn = false;
		}
		//武器模型显示和隐藏
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.86f) {
			// Both qing models show only in the first 0.15 seconds. After that only zhong is shown
			// until 0.86, when zhonghb replaces it.
			if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.15f) {
				wuqishuangchiqing_model1.SetActive (true);
				wuqishuangchiqing_model2.SetActive (true);
				wuqishuangchiqinghb_model.SetActive (false);
				wuqishuangchizhong_model.SetActive (false);
				wuqishuangchizhonghb_model.SetActive (false);
			} else {
				wuqishuangchizhong_model.SetActive (true);
				wuqishuangchizhonghb_model.SetActive (false);
				wuqishuangchiqing_model1.SetActive (false);
				wuqishuangchiqing_model2.SetActive (false);
				wuqishuangchiqinghb_model.SetActive (false);
			}
		} else {
			wuqishuangchizhong_model.SetActive (false);
			wuqishuangchizhonghb_model.SetActive (true);
		}
		// The hit window from 0.18 to 0.35 begins just before the lunge at 0.2, so the box is
		// active during the dash. Leaving the window clears dazhong_pz.
		if (base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > 0.18f && base.gameObject.GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.35f) {
			if (!dazhong_pz) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			if (!PKboss) {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 2.8f, 5.8f);
			} else {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,1f,1f);//为了让攻击范围消失
			dazhong_pz = false;
		}
	}
}
