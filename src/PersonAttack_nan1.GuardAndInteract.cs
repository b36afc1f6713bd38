/*
 * Per-frame handlers for the guard, guard-release, guard-deflect, failed-interaction and first
 * spear-attack states of a character's attack state machine. Each handler runs while its state is
 * current. It crossfades a legacy Animation clip and reads that clip's time to drive movement
 * through PersonAnimation_nan1.movey and movez. It also toggles weapon models and the wuqi hit
 * BoxCollider, and moves this.state on once the clip nears its end. attackLock and attackLockjn
 * are held true while a clip plays and are released at clip-time thresholds that can come before
 * the state change, and every end threshold is pulled earlier by fps.ccyanchi. The guard path runs
 * fangyu_fan, then fangyu2, then fangyu3, then attack0.
 */
using UnityEngine;
using ralretix;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Guard hold loop. For a character not named fj_wanjia, the branch comes from the static
	/// zhuangtai.fjwuqi, and the state leaves to fangyu3 when the left bumper is up. For fj_wanjia
	/// characters, the branch comes from their own Person_lianwang_wanjia.wanjiawuqi, and nothing
	/// here moves them out of fangyu2. Weapon values other than 1, 2 and 5 make the frame do
	/// nothing.
	/// </summary>
	private void fangyu2()
	{
		if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia")
		{
			if (zhuangtai.fjwuqi == 1)
			{
				this.attackLock = true;
				this.attackLockjn = true;
				base.gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
				base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * zhuangtai.shijianzanting_shadan;
				this.huanyuanjiaodu();
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				// A missing JoyStickMapping instance counts as not pressed, so without a pad the
				// guard switches to fangyu3 on its first frame.
				if (!((JoyStickMapping.Instance == null) ? false : JoyStickMapping.Instance.LeftBumper_IsPressed))
				{
					this.state = PersonAttack_nan1.Hero_Attack.fangyu3;
				}
				// The clip is wrapped by hand: once its time passes the length it is rewound to 0,
				// so the hold pose keeps looping while the guard lasts.
				if (base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length)
				{
					base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time = 0f;
				}
				// fangyupdbug accumulates the seconds of frame time spent in this guard branch.
				this.fangyupdbug += Time.deltaTime;
				this.wuqi_model.SetActive(false);
				this.wuqijianqiao_model.SetActive(true);
				// The hitbox is kept off and set back to a unit cube while guarding, overriding
				// any size an attack state left on it.
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
			else if (zhuangtai.fjwuqi == 2)
			{
				this.attackLock = true;
				this.attackLockjn = true;
				base.gameObject.GetComponent<Animation>().CrossFade("qiangfangyu_xunhuan", 0.1f);
				base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].speed = 1f * zhuangtai.shijianzanting_shadan;
				this.huanyuanjiaodu();
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				if (!((JoyStickMapping.Instance == null) ? false : JoyStickMapping.Instance.LeftBumper_IsPressed))
				{
					this.state = PersonAttack_nan1.Hero_Attack.fangyu3;
					// Places the over clip half a second in before fangyu3 crossfades to it, so
					// the spear release skips that clip's first 0.5 s.
					base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time = 0.5f;
				}
				if (base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].length)
				{
					base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time = 0f;
				}
				this.fangyupdbug += Time.deltaTime;
				this.wuqiqiang_model.SetActive(true);
				this.wuqiqianghb_model.SetActive(false);
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}else if (zhuangtai.fjwuqi == 5)
			{
				// The dual-blade branch keeps shuangchiqiehuan at 2 for every frame of the guard
				// and shows only the heavy blade model.
				zhuangtai.shuangchiqiehuan = 2;
				this.attackLock = true;
				this.attackLockjn = true;
				base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_fangyu_xunhuan", 0.1f);
				// A speed of 0.01 all but freezes the clip on one pose; its wrap below uses length
				// minus 0.1 rather than the full length.
				base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].speed = 0.01f * zhuangtai.shijianzanting_shadan;
				this.huanyuanjiaodu();
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				if (!((JoyStickMapping.Instance == null) ? false : JoyStickMapping.Instance.LeftBumper_IsPressed))
				{
					this.state = PersonAttack_nan1.Hero_Attack.fangyu3;
					base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time = 0.5f;
				}
				if (base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].length - 0.1f)
				{
					base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].time = 0f;
				}
				this.fangyupdbug += Time.deltaTime;
				this.wuqi.GetComponent<BoxCollider>().enabled = false;
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
				this.wuqishuangchizhong_model.SetActive(true);
				this.wuqishuangchizhonghb_model.SetActive(false);
				this.wuqishuangchiqing_model1.SetActive(false);
				this.wuqishuangchiqing_model2.SetActive(false);
				this.wuqishuangchiqinghb_model.SetActive(false);
			}
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 1)
		{
			this.attackLock = true;
			this.attackLockjn = true;
			base.gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
			base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * zhuangtai.shijianzanting_shadan;
			this.huanyuanjiaodu();
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			if (base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length)
			{
				base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time = 0f;
			}
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 2)
		{
			this.attackLock = true;
			this.attackLockjn = true;
			base.gameObject.GetComponent<Animation>().CrossFade("qiangfangyu_xunhuan", 0.1f);
			base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].speed = 1f * zhuangtai.shijianzanting_shadan;
			this.huanyuanjiaodu();
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].length)
			{
				base.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time = 0f;
			}
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		else if (base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 5)
		{
			// Writes the dual-blade switch value onto this character's own component, where the
			// other path writes the static zhuangtai.shuangchiqiehuan.
			base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
			this.attackLock = true;
			this.attackLockjn = true;
			base.gameObject.GetComponent<Animation>().CrossFade("shuangchi_fangyu_xunhuan", 0.1f);
			base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].speed = 0.01f * zhuangtai.shijianzanting_shadan;
			this.huanyuanjiaodu();
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			if (base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].length - 0.1f)
			{
				base.gameObject.GetComponent<Animation>()["shuangchi_fangyu_xunhuan"].time = 0f;
			}
			this.fangyupdbug += Time.deltaTime;
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.wuqishuangchizhong_model.SetActive(true);
			this.wuqishuangchizhonghb_model.SetActive(false);
			this.wuqishuangchiqing_model1.SetActive(false);
			this.wuqishuangchiqing_model2.SetActive(false);
			this.wuqishuangchiqinghb_model.SetActive(false);
		}
	}

	
	
	/// <summary>
	/// Guard release, chosen only by the static zhuangtai.fjwuqi whatever the character's name.
	/// Each branch plays an over clip, returns to attack0 with the animation state set to idle near
	/// the clip end, and frees the two locks at its own threshold.
	/// </summary>
	private void fangyu3()
	{
		if (zhuangtai.fjwuqi == 1)
		{
			this.attackLock = true;
			this.attackLockjn = true;
			base.gameObject.GetComponent<Animation>().CrossFade("fangyu_over", 0.2f);
			base.gameObject.GetComponent<Animation>()["fangyu_over"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
			this.huanyuanjiaodu();
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			// With a 1.0 s clip and ccyanchi 0, both locks drop after 0.65 s and the state returns
			// at 0.7 s, so the locks are off 0.05 s before the switch.
			if (base.gameObject.GetComponent<Animation>()["fangyu_over"].time > base.gameObject.GetComponent<Animation>()["fangyu_over"].length - 0.3f - fps.ccyanchi)
			{
				this.state = PersonAttack_nan1.Hero_Attack.attack0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
			if (base.gameObject.GetComponent<Animation>()["fangyu_over"].time > base.gameObject.GetComponent<Animation>()["fangyu_over"].length - 0.35f - fps.ccyanchi)
			{
				this.attackLock = false;
			}
			if (base.gameObject.GetComponent<Animation>()["fangyu_over"].time > base.gameObject.GetComponent<Animation>()["fangyu_over"].length - 0.35f - fps.ccyanchi)
			{
				this.attackLockjn = false;
			}
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.attackLock = true;
			this.attackLockjn = true;
			base.gameObject.GetComponent<Animation>().CrossFade("qiangfangyu_over", 0.2f);
			base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].speed = 1f * zhuangtai.shijianzanting_shadan;
			this.huanyuanjiaodu();
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			// Steps forward by deltaTime times 2 each frame until clip time 0.68. When entered
			// from fangyu2's release, which starts the clip at 0.5, that is about 0.18 s of clip
			// time.
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time < 0.68f)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].length - 0.3f - fps.ccyanchi)
			{
				this.state = PersonAttack_nan1.Hero_Attack.attack0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
			// The locks free 1.15 s before the clip end, well ahead of the return at length minus
			// 0.3, so both are off for the last 0.85 s of clip time.
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].length - 1.15f - fps.ccyanchi)
			{
				this.attackLock = false;
			}
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].length - 1.15f - fps.ccyanchi)
			{
				this.attackLockjn = false;
			}
			// The spear model is shown until clip time 0.8, then swapped for the hb model.
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time < 0.8f)
			{
				this.wuqiqiang_model.SetActive(true);
				this.wuqiqianghb_model.SetActive(false);
			}
			else
			{
				this.wuqiqiang_model.SetActive(false);
				this.wuqiqianghb_model.SetActive(true);
			}
		}else if (zhuangtai.fjwuqi == 5)
		{
			// The dual-blade release reuses the spear's qiangfangyu_over clip but with its own
			// movement, end threshold and models.
			zhuangtai.shuangchiqiehuan = 2;
			this.attackLock = true;
			this.attackLockjn = true;
			base.gameObject.GetComponent<Animation>().CrossFade("qiangfangyu_over", 0.2f);
			base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].speed = 1f * zhuangtai.shijianzanting_shadan;
			this.huanyuanjiaodu();
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			// Steps backward rather than forward, by deltaTime times 1 per frame, until clip time
			// 0.6.
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time < 0.6f)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 1f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			// Returns at length minus 0.258, slightly later in the clip than the spear's 0.3.
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].length - 0.258f - fps.ccyanchi)
			{
				this.state = PersonAttack_nan1.Hero_Attack.attack0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].length - 1.15f - fps.ccyanchi)
			{
				this.attackLock = false;
			}
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time > base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].length - 1.15f - fps.ccyanchi)
			{
				this.attackLockjn = false;
			}
			if (base.gameObject.GetComponent<Animation>()["qiangfangyu_over"].time < 0.8f)
			{
				this.wuqishuangchizhong_model.SetActive(true);
				this.wuqishuangchizhonghb_model.SetActive(false);
			}
			else
			{
				this.wuqishuangchizhong_model.SetActive(false);
				this.wuqishuangchizhonghb_model.SetActive(true);
			}

			this.wuqishuangchiqing_model1.SetActive(false);
			this.wuqishuangchiqing_model2.SetActive(false);
			this.wuqishuangchiqinghb_model.SetActive(false);
		}
	}

	/// <summary>
	/// Plays the jianfangyuduoshan clip and then hands back to the guard loop fangyu2 rather than
	/// to attack0, so the character is still guarding afterwards.
	/// </summary>
	private void fangyu_fan()
	{

		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("jianfangyuduoshan", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["jianfangyuduoshan"].time < 0.35f)
		{
			base.gameObject.GetComponent<Animation>()["jianfangyuduoshan"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["jianfangyuduoshan"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// Neither lock is released here; both stay true into fangyu2, which sets them true again.
		if (base.gameObject.GetComponent<Animation>()["jianfangyuduoshan"].time > base.gameObject.GetComponent<Animation>()["jianfangyuduoshan"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.fangyu2;
		}
		// state_yushe is overwritten with attack0 on every frame of this state, so any value
		// queued in it does not survive.
		this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
	}

	/// <summary>
	/// Plays cikejiaohu_shibai at a fixed speed of 1. Unlike the guard handlers, this speed is not
	/// scaled by shijianzanting_shadan. The handler then returns to attack0 and idle.
	/// </summary>
	private void jiaohuti()
	{
		this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("cikejiaohu_shibai", 0.2f);
		base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].speed = 1f;
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// With a 1.5 s clip and ccyanchi 0, attackLockjn frees at 1.15 s, attackLock at 1.2 s and
		// the state returns at 1.4 s.
		if (base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time > base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time > base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].length - 0.3f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time > base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].length - 0.35f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The sheathed sword model is shown only when the static weapon value is 1; other weapons
		// keep whatever models they had.
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		// The hitbox is live only between clip times 0.47 and 0.65 and grows to a 3.8 cube then;
		// on every other frame it is off and set back to a unit cube.
		if (base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time > 0.47f && base.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time < 0.65f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.8f, 3.8f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
	}

	/// <summary>
	/// First spear basic attack. It combines a hit-stop freeze, a three-step speed curve, two
	/// forward lunges, lock release and a timed hitbox window.
	/// </summary>
	private void qiang_attack1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji1", 0.2f);
		// Hit-stop applies only to the object named fj whose caozuo_nan1 is enabled; the static
		// dazhong flag starts it.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
		{
			// This check runs before the freeze, so on the frame after dazhongtime passes 0.1 it
			// clears dazhong and the normal path runs.
			if (this.dazhongtime > 0.1f)
			{
				PersonAttack_nan1.dazhong = false;
				this.dazhongtime = 0f;
			}
			if (PersonAttack_nan1.dazhong)
			{
				
                base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed = 0.01f;
                // With ysbs and dundao at 1 the timer gains 8.4 per second. At 60 fps one frame
                // adds about 0.14, so a single frozen frame passes 0.1; larger ysbs or dundao
                // shorten the stop.
                this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
                base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                this.wuqi.GetComponent<BoxCollider>().enabled = false;
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                // dazhong_pz records that a freeze happened in this swing and keeps the hitbox
                // from switching back on below. The early return skips all timing and hitbox code
                // for this frame.
                this.dazhong_pz = true;
                return;
			}
		}
		// Clip speed steps up by phase: 0.85 before 0.4, 1.0 between 0.4 and 0.5, and 1.1
		// afterwards. A time of exactly 0.4 falls into the last branch.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
		}else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0.4f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.5f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		}
		// Facing is adjusted toward a target only during the first 0.2 s of clip time, and not at
		// all while qiang_attack1suole is set.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.2f && !this.qiang_attack1suole)
		{
			this.lookat();
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// The forward step scales with the current clip speed, so distance follows clip time. At
		// 60 fps and speed 0.85 it is about 0.074 per frame for the first 0.3 s, with a smaller
		// push between 1.118 and 1.318.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.2f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed;
		}
		else if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 1.118f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 1.318f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.58f * base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// attackLockjn frees at length minus 1.99 and attackLock at length minus 1.5. With a 2.5 s
		// clip and ccyanchi 0, that is 0.51 s and 1.0 s, against a return at 2.4 s. A clip shorter
		// than 1.99 s leaves the skill lock free from the first frame.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].length - 1.5f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].length - 1.99f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The spear model is shown until clip time 1.72, then swapped for the hb model.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 1.72f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		// The hitbox window is clip time 0.25 to 0.4. The box is stretched to 3.58 along z, except
		// when PKboss is set, where it stays a unit cube.
		if (base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0.25f && base.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.4f)
		{
			// After a hit-stop inside this window, dazhong_pz keeps the collider off for the rest
			// of the window.
			if (!this.dazhong_pz)
			{
				this.wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if (!this.PKboss)
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.58f, 1.58f, 3.58f);
			}
			else
			{
				this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			}
		}
		else
		{
			// Leaving the window clears dazhong_pz, so a later swing can enable the hitbox again.
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			this.dazhong_pz = false;
		}
	}

}
