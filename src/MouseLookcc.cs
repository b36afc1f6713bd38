using UnityEngine;
using ralretix;

/// <summary>
/// Main camera rig that follows person (the hero being played), like MouseLook_gou does for the
/// dog. It moves the rig and turns its yaw; the pitch of the same object is MouseLookcc1's.
/// lookcc (static) is the mode: 1 follows person, turned by the mouse ("mouse x") or the right
/// stick, and with zhuanxiang set swings back behind the hero after the player stops turning;
/// 2 sits near the anchor xiangjipos1 (at most xiangjibili from the head) looking at
/// xiangjirot1; 3 locks onto bossrot (falls back to 1 when there is none). lookboss turns the
/// view to bossrot in mode 1 (boss entrances). layuan starts a short pull-back of the field of
/// view (47 + 10 × layuanfx) that lasts until layuantime passes 3; mohu a short radial blur of
/// strength mohufx × 0.6.
/// </summary>
public class MouseLookcc : MonoBehaviour
{
	public static int lookcc = 1;//镜头模式
	public static bool zhuanxiang;//自动转到人物身后
	public static bool lookboss;//看向boss
	public static bool layuan;//镜头拉远
	public static float layuanfx = 1.0f;//拉远的方向和幅度
	public static float layuantime;
	public static bool mohu;//径向模糊
	public static float mohufx = 0.03f;//模糊强度

	public GameObject person;//跟随的人物
	public GameObject bossrot;//锁定的boss
	public GameObject xiangjipos1;//镜头位置点
	public GameObject xiangjirot1;//镜头朝向点
	public float moveguodu = 8f;//移动过渡
	public float movespeed = 10f;//过渡增长速度
	public float roteguodu = 1.5f;//旋转过渡
	public float xiangjibili = 2f;//相机跟随比例
	public bool looknpcpd;//看NPC的镜头
	public float sensitivityX = 15f;

	private float mohutime;
	private float gdcc;
	private float youyaoganlefttime;
	private float zhuanxiangtime;

	/// <summary>
	/// The four hero animation components are tried in this order and the first one present
	/// decides. With none present the hero counts as not attacking.
	/// </summary>
	bool Gongji()
	{
		if (person.GetComponent<PersonAnimation_nan1>())
			return person.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack;
		if (person.GetComponent<PersonAnimation_nan2>())
			return person.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack;
		if (person.GetComponent<PersonAnimation_nv1>())
			return person.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack;
		if (person.GetComponent<PersonAnimation_nv2>())
			return person.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack;
		return false;
	}

	/// <summary>
	/// Only the yaw of rot is used. The local pitch is kept and roll is zeroed, so the pitch set
	/// elsewhere survives each call.
	/// </summary>
	void SetYaw(Quaternion rot)
	{
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, rot.eulerAngles.y, 0f);
	}

	void TurnTo(Vector3 pos, float speed)
	{
		// The target is flattened to the rig's height so the turn is pure yaw. A near-zero vector
		// is skipped rather than passed to LookRotation.
		Vector3 fx = new Vector3(pos.x, transform.position.y, pos.z) - transform.position;
		if (fx.sqrMagnitude < 0.0001f)
		{
			return;
		}
		SetYaw(Quaternion.Slerp(Quaternion.Euler(0f, transform.eulerAngles.y, 0f), Quaternion.LookRotation(fx), speed));
	}

	void Follow(Vector3 pos)
	{
		if (!zhuangtai.QTEpd)
		{
			// The QTE branch sets 33.3, so the first frame after a QTE restarts the blend from 0.
			// At movespeed 10 it climbs back to 3.3 in 0.33 seconds.
			if (moveguodu > 33f)
			{
				moveguodu = 0f;
			}
			if (moveguodu < 3.3f)
			{
				moveguodu += Time.deltaTime * movespeed;
			}
			else
			{
				moveguodu = 3.3f;
			}
			if (!DataMgr.LastInputIsJoystickOrKeyboard)
			{
				moveguodu = 8.8f;
			}
		}
		else
		{
			moveguodu = 33.3f;
		}
		Vector3 p = transform.position;
		// The lerp factor is deltaTime × moveguodu × 3. At 60 fps and 3.3 that is about 0.17 per
		// frame. Mathf.Lerp clamps it to 1, so the 33.3 used during a QTE (about 1.67 per frame)
		// snaps the rig onto the target.
		transform.position = new Vector3(
			Mathf.Lerp(p.x, pos.x, Time.deltaTime * moveguodu * 3f),
			Mathf.Lerp(p.y, pos.y, Time.deltaTime * moveguodu * 3f),
			Mathf.Lerp(p.z, pos.z, Time.deltaTime * moveguodu * 3f));
	}

	void Effects()
	{
		if (layuan)
		{
			// layuantime grows at twice scaled time, so a pull lasts 1.5 scaled seconds. Setting
			// layuan again while a pull runs does not restart the timer.
			layuantime += Time.deltaTime * 2f;
			if (layuantime > 3f)
			{
				layuan = false;
				layuantime = 0f;
			}
			// The field of view is only steered while it is between 37.58 and 75. Example:
			// layuanfx 1 aims at 57, while layuanfx -3.5 aims at 12, so the zoom stops once it
			// drops under 37.58.
			if (Camera.main && Camera.main.fieldOfView < 75f && Camera.main.fieldOfView > 37.58f)
			{
				Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 47f + 10f * layuanfx, Time.deltaTime * 8f);
			}
		}
		else if (Camera.main && (Camera.main.fieldOfView > 50.58f || Camera.main.fieldOfView < 48.58f))
		{
			// After a pull the view eases back to 49.58 and stops once it is within 1 of it.
			Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 49.58f, Time.deltaTime * 2.5f);
		}
		if (mohu)
		{
			mohutime += Time.deltaTime * 2f;
			if (mohutime > 2.2f)
			{
				mohu = false;
				mohutime = 0f;
			}
		}
		// enabled is rewritten from mohu every frame, so the blur is off whenever mohu is false. A
		// blur lasts 1.1 scaled seconds.
		if (Camera.main && Camera.main.GetComponent<CC_RadialBlur>())
		{
			Camera.main.GetComponent<CC_RadialBlur>().enabled = mohu;
			Camera.main.GetComponent<CC_RadialBlur>().amount = mohu ? mohufx * 0.6f : 0f;
		}
	}

	void LateUpdate()
	{
		if (Time.timeScale == 0 || person == null)
		{
			return;
		}
		Effects();
		// Effects run before this return, so zoom and blur still finish during a QTE while the rig
		// stays where it is.
		if (zhuangtai.QTEpd)
		{
			return;
		}
		if (lookcc == 2 && xiangjipos1 != null && xiangjirot1 != null)
		{
			// The anchor starts at the hero's head (1.9 up, 0.07 back) and moves at most
			// xiangjibili units toward xiangjipos1.
			Vector3 pos = Vector3.MoveTowards(person.transform.position + new Vector3(0f, 1.9f, -0.07f), xiangjipos1.transform.position, xiangjibili);
			if (!looknpcpd)
			{
				if (moveguodu > 33f)
				{
					moveguodu = 0f;
				}
				if (moveguodu < 6f)
				{
					moveguodu += Time.deltaTime * movespeed;
				}
				// After an NPC view has set it to 3, the rotation blend moves back toward 1.5 at
				// 0.06 per second.
				roteguodu = Mathf.Min(1.5f, roteguodu + Time.deltaTime * 0.06f);
			}
			else
			{
				moveguodu = 8f;
				roteguodu = 3f;
			}
			transform.position = Vector3.Lerp(transform.position, pos, Time.deltaTime * moveguodu);
			Vector3 fx = xiangjirot1.transform.position - transform.position;
			if (fx.sqrMagnitude > 0.0001f)
			{
				transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(fx), Time.deltaTime * roteguodu);
			}
			return;
		}
		if (lookcc == 3)
		{
			if (bossrot == null)
			{
				lookcc = 1;
				return;
			}
			PersonAnimation_nan1 nan1 = person.GetComponent<PersonAnimation_nan1>();
			if (nan1 && nan1.target_guai && bossrot.name != "shujing2" && bossrot != nan1.target_guai.gameObject)
			{
				nan1.target_guai = bossrot.transform;
			}
			Follow(Vector3.MoveTowards(person.transform.position, bossrot.transform.position + new Vector3(0f, -0.35f, 0f), 0.18f));
			// The 0.0001 z offset keeps LookRotation off a zero vector when rig and boss share a
			// spot. Turning starts only beyond 4 degrees and speeds up with the error: 40 degrees
			// gives a slerp step of deltaTime × 2.5.
			float cha = Mathf.DeltaAngle(transform.eulerAngles.y, Quaternion.LookRotation(new Vector3(bossrot.transform.position.x, transform.position.y, bossrot.transform.position.z) - transform.position + new Vector3(0f, 0f, 0.0001f)).eulerAngles.y);
			if (Mathf.Abs(cha) > 4f)
			{
				TurnTo(bossrot.transform.position, Time.deltaTime * (Mathf.Abs(cha) * 0.05f + 0.5f));
			}
			return;
		}

		Follow(person.transform.position - new Vector3(0f, 0.58f, 0f));
		if (zhuangtai.ui)
		{
			return;
		}
		if (lookboss && bossrot != null)
		{
			TurnTo(bossrot.transform.position, Time.deltaTime * 3f);
			return;
		}
		float youyaogan = JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0f;
		float shubiao = Input.GetAxis("mouse x");
		if (Mathf.Abs(youyaogan) > 0.1f || Mathf.Abs(shubiao) > 0.001f)
		{
			// The stick wins when both stick and mouse move. gdcc is added once per frame at the
			// end, so it is degrees per frame, not per second.
			if (Mathf.Abs(youyaogan) > 0.1f)
			{
				float fx = UI_SettingDetail.ReverseRightStickX ? -youyaogan : youyaogan;
				gdcc = Mathf.Lerp(gdcc, fx * sensitivityX * 0.2f * UI_SettingDetail.MouseSensitivity, Time.deltaTime * 8f);
			}
			else
			{
				gdcc = Mathf.Lerp(gdcc, shubiao * sensitivityX * 1.18f * UI_SettingDetail.MouseSensitivity, Time.deltaTime * 12f);
			}
			// After the last input this drains at 0.88 per second, so auto-turn waits about 1.36
			// seconds.
			youyaoganlefttime = 1.2f;
		}
		else
		{
			youyaoganlefttime -= Time.deltaTime * 0.88f;
			gdcc = Mathf.Lerp(gdcc, 0f, Time.deltaTime * 18f);
			if (zhuanxiang && youyaoganlefttime <= 0)
			{
				// An attacking hero pushes the timer past 0.025 at once, so the swing-back starts
				// without the short wait.
				zhuanxiangtime = Gongji() ? 0.21f : zhuanxiangtime + Time.deltaTime;
				if (zhuanxiangtime > 0.025f)
				{
					TurnTo(person.transform.position + person.transform.forward * 10f, Time.deltaTime * roteguodu * 1.88f);
				}
			}
			else
			{
				zhuanxiangtime = 0f;
			}
		}
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + gdcc, 0f);
	}
}
