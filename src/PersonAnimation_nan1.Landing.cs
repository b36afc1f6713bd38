/*
 * Per-frame movement handlers for one character: finishing a jump landing (jump3), landing out of
 * an aerial downward attack (xiapiluodi), steering in the air from WASD keys (jumpfx), and turning
 * toward a locked enemy during attacks (attackzhuan). They share the partial class's fields movez,
 * moveDirection, state and qingxiez, and read static values in zhuangtai and fps to scale clip
 * speeds, turn rates and end-of-clip margins. The two landing handlers play their clip on every
 * call and set state to Hero_State.idle once clip time comes within a margin of the clip length.
 * Steps are scaled by Time.deltaTime, so each handler expects to be called repeatedly, one call
 * per frame, while its state lasts. They rely on Animation, caozuo_nan1 and PersonAttack_nan1
 * components on the same GameObject.
 */
using UnityEngine;

public partial class PersonAnimation_nan1 : MonoBehaviour
{
	private void jump3()
	{
		// Landing clears erduantiaonum and the forward drive movez, so no horizontal push carries
		// over from the jump.
		erduantiaonum = 0;
		movez = 0f;
		// zhonglei picks the landing clip: 1 plays luodi at base speed 1 and 2 plays jumpluodi at
		// base speed 0.58. Any other value plays neither clip and never reaches idle from here.
		if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
		{
			base.gameObject.GetComponent<Animation>().CrossFade("luodi", 0.05f);
			// Speed is multiplied by zhuangtai.shijianzanting_shadan, so a value of 0.5 runs luodi
			// at 0.5 and jumpluodi at 0.29.
			base.GetComponent<Animation>()["luodi"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
		{
			base.gameObject.GetComponent<Animation>().CrossFade("jumpluodi", 0.05f);
			base.GetComponent<Animation>()["jumpluodi"].speed = 0.58f * zhuangtai.shijianzanting_shadan;
		}
		// Keeps yaw but zeroes pitch and roll, dropping any tilt the airborne steering left on the
		// body.
		base.transform.eulerAngles = new Vector3(0f, base.transform.eulerAngles.y, 0f);
		if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
		{
			// With paoku above zero the clip is cut 1.55 s plus ccyanchi before its end: for a 2.0
			// s clip and ccyanchi of 0.1, idle starts once time passes 0.35.
			if (zhuangtai.paoku > 0f)
			{
				if (base.GetComponent<Animation>()["luodi"].time > base.GetComponent<Animation>()["luodi"].length - 1.55f - fps.ccyanchi)
				{
					state = Hero_State.idle;
				}
			}
			else if (base.GetComponent<Animation>()["luodi"].time > base.GetComponent<Animation>()["luodi"].length - fps.ccyanchi - zhuangtai.meimeijian)
			{
				// Without paoku the early cut is ccyanchi plus zhuangtai.meimeijian, so a larger
				// meimeijian ends the landing sooner.
				state = Hero_State.idle;
			}
		}
		else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2 && base.GetComponent<Animation>()["jumpluodi"].time > base.GetComponent<Animation>()["jumpluodi"].length - 0.1f - fps.ccyanchi)
		{
			// jumpluodi ends a fixed 0.1 s plus ccyanchi before its length; clip time here is
			// affected by the 0.58 speed.
			state = Hero_State.idle;
		}
		// xialuotime restarts from zero for every frame spent landing.
		xialuotime = 0f;
	}

	private void xiapiluodi()
	{
		// dazhong is a static on PersonAttack_nan1, so clearing it affects every instance that
		// reads it.
		PersonAttack_nan1.dazhong = false;
		// All motion is zeroed on each call; only the vertical component may be set again below,
		// so the character cannot slide while this clip runs.
		movez = 0f;
		moveDirection.z = 0f;
		moveDirection.y = 0f;
		moveDirection.x = 0f;
		// Speed is set before Play and again every frame, so changes to shijianzanting_shadan take
		// effect mid-clip.
		base.GetComponent<Animation>()["kongzhongxiapi_3"].speed = 1f * zhuangtai.shijianzanting_shadan;
		luodipd = 0f;
		// Play is called every frame; the time checks below rely on the clip advancing between
		// calls.
		base.GetComponent<Animation>().Play("kongzhongxiapi_3");
		// Eases pitch toward zero at a rate of 10 × deltaTime per frame, keeping yaw and roll.
		base.transform.eulerAngles = Vector3.Lerp(base.transform.eulerAngles, new Vector3(0f, base.transform.eulerAngles.y, base.transform.eulerAngles.z), Time.deltaTime * 10f);
		// The first 0.15 s of the clip pushes the character down; after that the weapon's
		// BoxCollider is reset to a 1×1×1 size and disabled, ending its hits.
		if (base.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.15f)
		{
			base.GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			base.GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().enabled = false;
			movez = 0f;
		}
		else
		{
			// Downward step per frame: at deltaTime 0.02 this is −0.4 units.
			moveDirection.y = -20f * Time.deltaTime * 1f;
		}
		// Roll is unwound toward zero at 35 degrees per second from whichever side it leans: z
		// between 0.1 and 90 decreases, z between 270 and 359.9 increases toward 360. At deltaTime
		// 0.02, a roll of 10 becomes 9.3.
		if (base.transform.eulerAngles.z > 0.1f && base.transform.eulerAngles.z < 90f)
		{
			base.transform.eulerAngles -= new Vector3(0f, 0f, Time.deltaTime * 35f);
		}
		else if (base.transform.eulerAngles.z < 359.9f && base.transform.eulerAngles.z > 270f)
		{
			base.transform.eulerAngles += new Vector3(0f, 0f, Time.deltaTime * 35f);
		}
		// Forces pitch to exactly zero after the Lerp, keeping the adjusted roll.
		base.transform.eulerAngles = new Vector3(0f, base.transform.eulerAngles.y, base.transform.eulerAngles.z);
		// Returns to idle once the clip is within ccyanchi of its end.
		if (base.GetComponent<Animation>()["kongzhongxiapi_3"].time > base.GetComponent<Animation>()["kongzhongxiapi_3"].length - fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
		// Before 1.05 s into the clip the weapon model is shown and wuqijianqiao_model hidden;
		// from then on the two are swapped.
		if (base.gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time < 1.05f)
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqi_model.SetActive(true);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqijianqiao_model.SetActive(false);
		}
		else
		{
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqi_model.SetActive(false);
			base.gameObject.GetComponent<PersonAttack_nan1>().wuqijianqiao_model.SetActive(true);
		}
	}

	private void jumpfx(float num)
	{
		// Objects named fj_wanjia or fj_wanjia(Clone) return at once, leaving moveDirection,
		// rotation and qingxiez untouched.
		if (base.gameObject.name == "fj_wanjia" || base.gameObject.name == "fj_wanjia(Clone)")
		{
			return;
		}
		// The target point is flattened to the character's height, so every LookRotation below is
		// level. Each one faces from the target toward the character, and the per-key yaw offset
		// is added to that heading.
		Vector3 vector = new Vector3(target.position.x, base.transform.position.y, target.position.z);
		Quaternion rotation = default(Quaternion);
		// Key pairs are tested before single keys, so W+A wins over W. The order is W+A, W+D, S+A,
		// S+D, W, S, A, D, and W+S behaves as W.
		if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))
		{
			// Drive is built in local space, mostly forward with a 0.01 sideways share, then
			// turned to world space by the current facing. With jumpSpeed 10, deltaTime 0.02 and
			// num 1, this gives z = 0.24 and x = 0.002 before the transform.
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			// Yaw offsets are −45 for W+A, +45 for W+D, −135 for S+A, +135 for S+D, 0 for W, −180
			// for S, −90 for A and +90 for D.
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 45f, 0f);
		}
		else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 45f, 0f);
		}
		else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 135f, 0f);
		}
		else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 135f, 0f);
		}
		else if (Input.GetKey(KeyCode.W))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 0f, 0f);
		}
		else if (Input.GetKey(KeyCode.S))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 180f, 0f);
		}
		else if (Input.GetKey(KeyCode.A))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			// A and D skip qingxieshenti, but it only recomputes the same LookRotation, so the
			// heading is identical.
			rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 90f, 0f);
		}
		else if (Input.GetKey(KeyCode.D))
		{
			moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
			moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
			moveDirection = base.transform.TransformDirection(moveDirection);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 90f, 0f);
		}
		else
		{
			// With no movement key, motion depends on angularVelocity.
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			// If angularVelocity is zero, horizontal drive stops and the target rotation is the
			// current one, so the body holds its heading.
			if (angularVelocity == Vector3.zero)
			{
				moveDirection.z = 0f;
				moveDirection.x = 0f;
				rotation.eulerAngles = base.transform.rotation.eulerAngles;
			}
			else
			{
				moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
				moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
				moveDirection = base.transform.TransformDirection(moveDirection);
				// Otherwise the target euler angles are angularVelocity × 10/3: a value of (0, 27,
				// 0) gives a yaw of 90.
				rotation.eulerAngles = angularVelocity * (10f / 3f);
			}
		}
		// Turn speed toward the target rotation: shijianzanting_shadan below 0.8 gives 1.2 ×
		// deltaTime, paoku at or below zero gives 10 × deltaTime, otherwise 8 × deltaTime. At
		// deltaTime 0.02 these are 0.024, 0.2 and 0.16 of the remaining angle per frame.
		if (zhuangtai.shijianzanting_shadan < 0.8f)
		{
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 1.2f);
		}
		else if (zhuangtai.paoku <= 0f)
		{
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 10f);
		}
		else
		{
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 8f);
		}
		// qingxiez is zeroed on every completed call.
		qingxiez = 0f;
	}

	/// <summary>
	/// Returns a rotation facing from cc toward this transform's position. The incoming rotation is
	/// overwritten, so the result depends only on the position and cc.
	/// </summary>
	private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
	{
		rotation = Quaternion.LookRotation(base.transform.position - cc);
		return rotation;
	}

	public void attackzhuan()
	{
		// Unity's bool test on target_guai is false for both a null and a destroyed target.
		if (!target_guai)
		{
			return;
		}
		// For enemies with TaldenixCaozuo, BTaldenixCaozuo, XlxCaozuo, ZlxCaozuo, GarrovelCaozuo,
		// FjCaozuo or TufuCaozuo, turning is skipped only when that component's xunluo is true and
		// lookcc is not 3 and PersonAttack_nan1's state is one of the same ten ranged or bomb
		// attack states.
		if ((bool)target_guai.GetComponent<TaldenixCaozuo>() && target_guai.GetComponent<TaldenixCaozuo>().xunluo && MouseLookcc.lookcc != 3 && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		if ((bool)target_guai.GetComponent<BTaldenixCaozuo>() && target_guai.GetComponent<BTaldenixCaozuo>().xunluo && MouseLookcc.lookcc != 3 && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		if ((bool)target_guai.GetComponent<XlxCaozuo>() && target_guai.GetComponent<XlxCaozuo>().xunluo && MouseLookcc.lookcc != 3 && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		if ((bool)target_guai.GetComponent<ZlxCaozuo>() && target_guai.GetComponent<ZlxCaozuo>().xunluo && MouseLookcc.lookcc != 3 && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		if ((bool)target_guai.GetComponent<GarrovelCaozuo>() && target_guai.GetComponent<GarrovelCaozuo>().xunluo && MouseLookcc.lookcc != 3 && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		if ((bool)target_guai.GetComponent<FjCaozuo>() && target_guai.GetComponent<FjCaozuo>().xunluo && MouseLookcc.lookcc != 3 && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		if ((bool)target_guai.GetComponent<TufuCaozuo>() && target_guai.GetComponent<TufuCaozuo>().xunluo && MouseLookcc.lookcc != 3 && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		// A ShixueCaozuo target blocks turning whenever its xunluo is true and lookcc is not 3,
		// for any attack state.
		if ((bool)target_guai.GetComponent<ShixueCaozuo>() && target_guai.GetComponent<ShixueCaozuo>().xunluo && MouseLookcc.lookcc != 3)
		{
			return;
		}
		// A YaoluCaozuo target blocks turning in the same ten attack states, whatever its xunluo
		// or lookcc.
		if ((bool)target_guai.GetComponent<YaoluCaozuo>() && (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1 || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng1_fangli || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan || base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong))
		{
			return;
		}
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
		{
			// The flattened target and the +180 yaw make the character face toward the enemy,
			// since LookRotation here points away from it.
			Vector3 vector = new Vector3(target_guai.position.x, base.transform.position.y, target_guai.position.z);
			Quaternion rotation = default(Quaternion);
			rotation = Quaternion.LookRotation(base.transform.position - vector);
			rotation = qingxieshenti(rotation, vector);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 180f, 0f);
			// The Slerp factor is 50 × deltaTime, clamped to 1 by Slerp: at 0.02 s or more per
			// frame the turn completes in one call, and at 60 fps it covers about 83 percent.
			base.transform.rotation = Quaternion.Slerp(base.transform.rotation, rotation, Time.deltaTime * 50f);
		}
		else if (base.gameObject.GetComponent<caozuo_nan1ai>().enabled)
		{
			// When caozuo_nan1 is disabled and caozuo_nan1ai is enabled, the character snaps to
			// face the target, and the next line removes pitch and roll. If neither is enabled
			// there is no turn, but qingxiez is still reset.
			base.transform.LookAt(target_guai);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		}
		qingxiez = 0f;
	}

	private void die()
	{
		// Dying only stops the forward drive movez; other motion fields keep their values.
		movez = 0f;
	}
}
