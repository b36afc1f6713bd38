/*
 * Drives one action of a character per call by playing a named Animation clip and then reading
 * that clip's current time to decide what the character does at that point. The two great-sword
 * heavy attacks shape movement through PersonAnimation_nan1.movez and movey, open the wuqi
 * BoxCollider only inside a hit window and may enter a charged variant while a joystick button is
 * held. They also freeze for a few frames when dazhong is set on the object named "fj". The
 * remaining methods only play a clip, hold the character still and handle the locks. In every case
 * attackLock and attackLockjn are raised at entry and dropped near the clip's end. Past length -
 * 0.1 - fps.ccyanchi, state returns to attack0 and the animator returns to idle.
 */
using UnityEngine;
using ralretix;
using System.Timers;
using System.Linq.Expressions;
using DG.Tweening;
using Facepunch.Steamworks;
using UnityEngine.UI;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Great-sword third heavy attack; all its movement and hit values are scaled by
	/// Time.deltaTime, so each call advances the move by one frame's worth.
	/// </summary>
	void dajian_attackzhong3()
	{
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade("dajian_zhonggongji3", 0.2f);
		// Hit-stop: the check that expires dazhongtime runs before the freeze, so the frame that
		// crosses 0.1 resets it and the attack resumes on the following call. With ysbs and dundao
		// both 1 at 60 fps, each frozen call adds about 0.0373, giving 0.037, 0.075 and 0.112, so
		// the clip stays frozen for three calls.
		if (gameObject.GetComponent<caozuo_nan1>().enabled == true && gameObject.name == "fj")
		{
			if (dazhongtime > 0.1f)
			{
				dazhong = false;
				dazhongtime = 0;
			}
			if (dazhong == true)
			{
				gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed = 0.01f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.8f;
				GetComponent<PersonAnimation_nan1>().movez = 0;
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.1f;
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				// Keeps the collider off for the rest of the current hit window even after the
				// freeze ends; the flag is only cleared once the clip time leaves 1.1-1.3.
				dazhong_pz = true;
				return;
			}
		}
		//dajian_zhonggongjixuli  ==0 是续力模式不存在
		if (gameObject.name != "fj_wanjia(Clone)" && gameObject.name != "fj_wanjia")
		{
			// Charging only happens while Y is held and the setting equals 1; releasing Y at any
			// point snaps the speed back to 1.1 × shijianzanting_shadan × dajian_speed.
			if ((JoyStickMapping.Instance != null && JoyStickMapping.Instance.Y_IsPressed) && zhuangtai.dajian_zhonggongjixuli == 1)
			{
				// alt_antime grows by a tenth of the frame time while charging in the 0.6-1.15
				// range.
				if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.6f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.15f)
				{
					alt_antime += Time.deltaTime * 0.1f;
				}
				// Inside 0.691-0.891 the speed eases toward 0.35 by one sixth of the gap per frame
				// at 60 fps, for example 1.1 becomes about 0.975. The result is multiplied by
				// shijianzanting_shadan on every call.
				if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.691f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.891f)
				{
					gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed =
					   Mathf.Lerp(gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed, 0.35f, Time.deltaTime * 10f) * zhuangtai.shijianzanting_shadan;
				}
				else
				{
					gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed = 1.1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
				}
				// A charge counts only if the speed has already sunk below 0.4 by the last slice
				// of the slow window, so the button must be held through most of it.
				if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.861f
					&& gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.891f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed < 0.4f)
				{
					dajianxulipd3 = true;
				}
			}
			else
			{
				gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed = 1.1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
			}
		}
		else
		{
			// For these object names nothing here changes the clip speed; the same charged test
			// runs against whatever speed the clip already has.
			if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.861f
					&& gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.891f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed < 0.4f)
			{
				dajianxulipd3 = true;
			}
		}
		// Clears the charged flag at the start of each play so that a previous charge does not
		// carry into the next swing.
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.6f)
		{
			dajianxulipd3 = false;
		}
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.7f)
		{
			gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
		}
		huanyuanjiaodu();
		// Vertical motion has four phases: rise while time is 0.4-0.76, hold at 0.76-1.06, slam
		// down at 30× at 1.05-1.76, then a steady -5 fall. The ranges overlap at their edges and
		// the first matching branch wins, so 0.755 still rises.
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.4f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.76f)
		{
			// The rise and slam are multiplied by the clip speed, so slowing the clip to charge
			// also slows the lift.
			GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 3f * gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed
				* zhuangtai.dajian_speed;
		}
		else if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.75f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.06f)
		{
			GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0f * gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed
				* zhuangtai.dajian_speed;
		}
		else if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.05f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.76f)
		{
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 30f * gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed
				* zhuangtai.dajian_speed;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		}
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.33f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1f)
		{
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].speed
				* zhuangtai.dajian_speed;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movez = 0;
		}
		// Ending and lock release are measured back from the clip length. For a 3.0 s clip with
		// ccyanchi 0, attackLockjn frees at 1.15, attackLock at 1.3 and the state resets at 2.9.
		// attackLockjn always frees first because 1.85 exceeds 1.7.
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time >
			(gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].length - 0.1f - fps.ccyanchi))
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time >
			(gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].length - 1.7f - fps.ccyanchi))
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time >
			(gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].length - 1.85f - fps.ccyanchi))
		{
			attackLockjn = false;
		}
		// The drawn-sword model is shown only while time is strictly above 0; at time 0 and after
		// 2.85 the hb model is shown instead.
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 0.0f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 2.85f)
		{
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else
		{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}

		// Hit window 1.1-1.3: the collider grows from its 1×1×1 rest size to the attack volume,
		// and the shake calls repeat on every frame of the window.
		if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.1f && gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.3f)
		{
			if (dazhong_pz == false)
			{
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (dajianxulipd3 == false)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 7.8f);
				Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.5f, 4f);
				shoubing_shake.Shake(gameObject, 1.8f, 0.7f);
			}
			else
			{
				// The charged hit uses a larger box of 4.8×4.8×9.2, stronger shakes and sets
				// MouseLookcc.mohu with mohufx 0.03.
				wuqi.GetComponent<BoxCollider>().size = new Vector3(4.8f, 4.8f, 9.2f);
				Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 2.1f, 7f);
				MouseLookcc.mohu = true;
				MouseLookcc.mohufx = 0.03f;
				shoubing_shake.Shake(gameObject, 2.2f, 0.9f);
			}
		}
		else
		{
			// Outside the window the collider is disabled and shrunk back to 1×1×1, and dazhong_pz
			// is cleared for the next hit.
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			dazhong_pz = false;
		}
	}

	/// <summary>
	/// Aerial variant of the great-sword heavy attack. It follows the same pattern with its own
	/// timings, and huanyuanjiaodu runs both before and after the hit-stop check.
	/// </summary>
	void dajian_kongattackzhong1()
	{
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu();
		GetComponent<Animation>().CrossFade("dajian_kongzhonggongji2", 0.2f);
		if (gameObject.GetComponent<caozuo_nan1>().enabled == true && gameObject.name == "fj")
		{
			if (dazhongtime > 0.1f)
			{
				dazhong = false;
				dazhongtime = 0;
			}
			if (dazhong == true)
			{
				gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].speed = 0.01f;
				// Uses factor 1.3 instead of 0.8, so at 60 fps with unit multipliers each step is
				// about 0.061: 0.061, then 0.121, and the freeze lasts only two calls.
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.3f;
				GetComponent<PersonAnimation_nan1>().movez = 0;
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.1f;
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				dazhong_pz = true;
				return;
			}
		}
		// tiaoyuedh is set on every call that gets past the hit-stop, and is not set on frozen
		// calls.
		gameObject.GetComponent<PersonAnimation_nan1>().tiaoyuedh = 2;
		//dajian_zhonggongjixuli  ==0 是续力模式不存在
		if (gameObject.name != "fj_wanjia(Clone)" && gameObject.name != "fj_wanjia")
		{
			if ((JoyStickMapping.Instance != null && JoyStickMapping.Instance.Y_IsPressed) && zhuangtai.dajian_kongzhonggongjixuli == 1)
			{
				if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.2f && gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.85f)
				{
					alt_antime += Time.deltaTime * 0.1f;
				}
				// The charge window is earlier here, 0.25-0.5, and outside it the speed is 1 ×
				// shijianzanting_shadan with no dajian_speed factor.
				if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.25f && gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.5f)
				{
					gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].speed =
					   Mathf.Lerp(gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].speed, 0.35f, Time.deltaTime * 10f) * zhuangtai.shijianzanting_shadan;
				}
				else
				{
					gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].speed = 1f * zhuangtai.shijianzanting_shadan;
				}
				// The charged test needs the speed below 0.36, just above the 0.35 lerp target,
				// within the last 0.05 of the slow window.
				if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.45f
					&& gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.5f && gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].speed < 0.36f)
				{
					dajianxulipd_kong = true;
				}
			}
			else
			{
				gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].speed = 1f * zhuangtai.shijianzanting_shadan;
			}
		}
		else
		{
			if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.45f
					&& gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.5f && gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].speed < 0.36f)
			{
				dajianxulipd_kong = true;
			}
		}
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.45f)
		{
			dajianxulipd_kong = false;
		}
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.7f)
		{
			gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
		}
		huanyuanjiaodu();
		// Motion phases: hover still below 0.6, plunge at 45× during 0.7-1.29, plunge again with
		// slight forward drift during 1.66-1.9. The gaps 0.6-0.7 and 1.29-1.66 and everything
		// after fall to the -5 default.
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0
			&& gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.6f)
		{
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
			GetComponent<PersonAnimation_nan1>().movez = 0;
		}
		else if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.7f
			&& gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 1.29f)
		{
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 45f;
			GetComponent<PersonAnimation_nan1>().movez = 0;
		}
		else if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 1.66f
			&& gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 1.9f)
		{
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 45f;
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.15f;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movez = 0;
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		}
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time >
			(gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 0.1f - fps.ccyanchi))
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time >
			(gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 1.5f - fps.ccyanchi))
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time >
			(gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 1.75f - fps.ccyanchi))
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.1f && gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 2.58f)
		{
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else
		{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
		// Hit window 0.76-0.99 sits inside the first plunge; the uncharged box here is 4×4×6.5.
		if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.76f && gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.99f)
		{
			if (dazhong_pz == false)
			{
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (dajianxulipd_kong == false)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 6.5f);
				Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.5f, 4f);
				shoubing_shake.Shake(gameObject, 1.8f, 0.7f);
			}
			else
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(4.8f, 4.8f, 9.2f);
				Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 2.1f, 7f);
				MouseLookcc.mohu = true;
				MouseLookcc.mohufx = 0.03f;
				shoubing_shake.Shake(gameObject, 2.2f, 0.9f);
			}
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			dazhong_pz = false;
		}
	}
	/// <summary>
	/// Heavy landing: Play is only issued when the clip is not already playing, so repeated calls
	/// do not restart it. It has no hit window or charge and plays at a fixed 1.58 ×
	/// shijianzanting_shadan.
	/// </summary>
	void luodi_big()
	{
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu();

		if (!gameObject.GetComponent<Animation>().IsPlaying("tiaoyue_zhongluodi"))
		{
			gameObject.GetComponent<Animation>().Play("tiaoyue_zhongluodi");
		}
		gameObject.GetComponent<Animation>()["tiaoyue_zhongluodi"].speed = 1.58f * zhuangtai.shijianzanting_shadan;
		GetComponent<PersonAnimation_nan1>().movez = 0;
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["tiaoyue_zhongluodi"].time >
			(gameObject.GetComponent<Animation>()["tiaoyue_zhongluodi"].length - 0.1f - fps.ccyanchi))
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["tiaoyue_zhongluodi"].time >
			(gameObject.GetComponent<Animation>()["tiaoyue_zhongluodi"].length - 1.15f - fps.ccyanchi))
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["tiaoyue_zhongluodi"].time >
			(gameObject.GetComponent<Animation>()["tiaoyue_zhongluodi"].length - 1.25f - fps.ccyanchi))
		{
			attackLockjn = false;
		}
	}
	/// <summary>
	/// Picks the clip by caozuo_nan1.zhonglei: 1 plays "shiqu" and 2 plays "shiqu_fl". For any
	/// other value no clip plays, and the locks raised above stay raised with state left unchanged
	/// by this method.
	/// </summary>
	void shiqu()
	{
		state_yushe = Hero_Attack_yushe.attack0;
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu();
		if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
		{
			GetComponent<Animation>().CrossFade("shiqu", 0.2f);
			gameObject.GetComponent<Animation>()["shiqu"].speed = 1 * zhuangtai.shijianzanting_shadan;
			GetComponent<PersonAnimation_nan1>().movez = 0;
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			if (gameObject.GetComponent<Animation>()["shiqu"].time >
				(gameObject.GetComponent<Animation>()["shiqu"].length - 0.1f - fps.ccyanchi))
			{
				state = Hero_Attack.attack0;
				gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
			// Both locks free at the same point, 0.25 s before the end minus ccyanchi, unlike the
			// staggered release in the attacks.
			if (gameObject.GetComponent<Animation>()["shiqu"].time >
				(gameObject.GetComponent<Animation>()["shiqu"].length - 0.25f - fps.ccyanchi))
			{
				attackLock = false;
			}
			if (gameObject.GetComponent<Animation>()["shiqu"].time >
				(gameObject.GetComponent<Animation>()["shiqu"].length - 0.25f - fps.ccyanchi))
			{
				attackLockjn = false;
			}
		}
		else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
		{
			GetComponent<Animation>().CrossFade("shiqu_fl", 0.2f);
			gameObject.GetComponent<Animation>()["shiqu_fl"].speed = 1 * zhuangtai.shijianzanting_shadan;
			GetComponent<PersonAnimation_nan1>().movez = 0;
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			if (gameObject.GetComponent<Animation>()["shiqu_fl"].time >
				(gameObject.GetComponent<Animation>()["shiqu_fl"].length - 0.1f - fps.ccyanchi))
			{
				state = Hero_Attack.attack0;
				gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
			if (gameObject.GetComponent<Animation>()["shiqu_fl"].time >
				(gameObject.GetComponent<Animation>()["shiqu_fl"].length - 0.25f - fps.ccyanchi))
			{
				attackLock = false;
			}
			if (gameObject.GetComponent<Animation>()["shiqu_fl"].time >
				(gameObject.GetComponent<Animation>()["shiqu_fl"].length - 0.25f - fps.ccyanchi))
			{
				attackLockjn = false;
			}
		}
	}
	/// <summary>
	/// Three-stage speed on "zhouyin_zhanting": 0.75 up to 0.88, a slow 0.28 until 1.25, then 1. A
	/// time of exactly 0 or 0.88 falls to the else branch and plays at full speed.
	/// </summary>
	void jiuren()
	{
		state_yushe = Hero_Attack_yushe.attack0;
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu();
		GetComponent<Animation>().CrossFade("zhouyin_zhanting", 0.1f);
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 0 && gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time < 0.88f)
		{
			gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 0.75f * zhuangtai.shijianzanting_shadan;
		}
		else if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 0.88f && gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time < 1.25f)
		{
			gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 0.28f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		GetComponent<PersonAnimation_nan1>().movez = 0;
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time >
			(gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.1f - fps.ccyanchi))
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time >
			(gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.25f - fps.ccyanchi))
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time >
			(gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.25f - fps.ccyanchi))
		{
			attackLockjn = false;
		}
		// The weapon collider is forced off on every call, so a hit box left open by an
		// interrupted attack cannot stay active during this action.
		wuqi.GetComponent<BoxCollider>().enabled = false;
	}
	/// <summary>
	/// Plays "kaixiangzi" at normal speed while holding position. It clears state_yushe and returns
	/// to idle near the end like the other single-clip actions.
	/// </summary>
	void kaixiangzi()
	{
		state_yushe = Hero_Attack_yushe.attack0;
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu();
		GetComponent<Animation>().CrossFade("kaixiangzi", 0.1f);
		gameObject.GetComponent<Animation>()["kaixiangzi"].speed = 1 * zhuangtai.shijianzanting_shadan;
		GetComponent<PersonAnimation_nan1>().movez = 0;
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["kaixiangzi"].time >
			(gameObject.GetComponent<Animation>()["kaixiangzi"].length - 0.1f - fps.ccyanchi))
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["kaixiangzi"].time >
			(gameObject.GetComponent<Animation>()["kaixiangzi"].length - 0.25f - fps.ccyanchi))
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["kaixiangzi"].time >
			(gameObject.GetComponent<Animation>()["kaixiangzi"].length - 0.25f - fps.ccyanchi))
		{
			attackLockjn = false;
		}
	}
	/// <summary>
	/// Here attackLock frees 0.15 s before the end and attackLockjn 0.2 s before, so attackLockjn
	/// frees first, as in the attacks.
	/// </summary>
	void hejiu()
	{
		state_yushe = Hero_Attack_yushe.attack0;
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu();
		GetComponent<Animation>().CrossFade("hejiu", 0.1f);
		gameObject.GetComponent<Animation>()["hejiu"].speed = 1 * zhuangtai.shijianzanting_shadan;
		GetComponent<PersonAnimation_nan1>().movez = 0;
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["hejiu"].time >
			(gameObject.GetComponent<Animation>()["hejiu"].length - 0.1f - fps.ccyanchi))
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["hejiu"].time >
			(gameObject.GetComponent<Animation>()["hejiu"].length - 0.15f - fps.ccyanchi))
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["hejiu"].time >
			(gameObject.GetComponent<Animation>()["hejiu"].length - 0.2f - fps.ccyanchi))
		{
			attackLockjn = false;
		}
		// Every call hides wuqi_model, the qiang model and the dajian model and shows
		// wuqijianqiao_model and the two hb models, whatever was visible before.
		wuqi_model.SetActive(false);
		wuqijianqiao_model.SetActive(true);
		wuqiqiang_model.SetActive(false);
		wuqiqianghb_model.SetActive(true);
		wuqidajian_model.SetActive(false);
		wuqidajianhb_model.SetActive(true);


	}
	/// <summary>
	/// Reuses the "zhouyin_zhanting" clip at a constant speed of 1 × shijianzanting_shadan, without
	/// the staged slowdown or the collider shutdown.
	/// </summary>
	void kaixiangzinb()
	{
		state_yushe = Hero_Attack_yushe.attack0;
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu();
		GetComponent<Animation>().CrossFade("zhouyin_zhanting", 0.1f);
		gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1 * zhuangtai.shijianzanting_shadan;
		GetComponent<PersonAnimation_nan1>().movez = 0;
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time >
			(gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.1f - fps.ccyanchi))
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time >
			(gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.25f - fps.ccyanchi))
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time >
			(gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.25f - fps.ccyanchi))
		{
			attackLockjn = false;
		}
	}
}
