/*
 * Per-frame steps for the quan attacks and the xiahua slide, each driving one legacy Animation
 * clip. A quan step sets attackLock and attackLockjn, cross-fades to its clip and scales its speed
 * by zhuangtai.shijianzanting_shadan. It then reads the clip time: attackLockjn clears first,
 * attackLock later, and near the end state returns to attack0 while PersonAnimation_wanjia1 goes
 * back to idle or jumpdaiji. Both locks are set again on every call, so they reflect only the
 * latest call.
 */
using UnityEngine;

public partial class PersonAttack_wanjia1 : MonoBehaviour
{
	/// <summary>
	/// Thresholds count back from the clip end and are pulled earlier by fps.ccyanchi. With a 1.5 s
	/// clip and ccyanchi 0, attackLockjn clears after 0.67 s, attackLock after 0.92 s, and the
	/// attack ends after 1.49 s.
	/// </summary>
	private void quan_attackzhong1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_zhonggongji1", 0.1f);
		base.gameObject.GetComponent<Animation>()["quan_zhonggongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji1"].length - 0.01f - fps.ccyanchi)
		{
			// The later checks use larger offsets, so they also pass on this call and both locks
			// are released together with the reset.
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji1"].length - 0.58f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji1"].length - 0.83f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// Same pattern with the clip at 0.9 speed; attackLockjn clears 0.88 s and attackLock 0.7 s
	/// before the end.
	/// </summary>
	private void quan_attackzhong2()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_zhonggongji2", 0.1f);
		// Thresholds compare clip time, so slower speed stretches them in real time: with a
		// multiplier of 1, 0.9 s of clip time takes 1 s.
		base.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].length - 0.01f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].length - 0.7f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].length - 0.88f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// The latest release points of the three: attackLockjn clears 0.6 s and attackLock 0.5 s
	/// before the end.
	/// </summary>
	private void quan_attackzhong3()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_zhonggongji3", 0.1f);
		base.gameObject.GetComponent<Animation>()["quan_zhonggongji3"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji3"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji3"].length - 0.01f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji3"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji3"].length - 0.5f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_zhonggongji3"].time > base.gameObject.GetComponent<Animation>()["quan_zhonggongji3"].length - 0.6f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// This air attack uses fixed clip times for its locks: 0.7 s for attackLockjn and 0.8 s for
	/// attackLock, not shifted by ccyanchi. It ends 0.15 s before the clip end and returns to
	/// jumpdaiji rather than idle.
	/// </summary>
	private void quan_kongattack1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_kongputonggongji1", 0.2f);
		base.gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].time > base.gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].length - 0.15f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.8f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.7f)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// The clip plays at 0.8 of the multiplier for its first 0.35 s and at full rate after that. It
	/// ends 0.05 s before the clip end, and its lock times match quan_kongattack1.
	/// </summary>
	private void quan_kongattackzhong1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("quan_kongzhonggongji1", 0.1f);
		if (base.gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.35f)
		{
			base.gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].time > base.gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].length - 0.05f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.8f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.7f)
		{
			this.attackLockjn = false;
		}
	}

	/// <summary>
	/// Sets both locks and never releases them here. It plays xiahua at a fixed 0.1 speed, not
	/// scaled by zhuangtai.shijianzanting_shadan.
	/// </summary>
	private void xiahua()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("xiahua", 0.2f);
		base.gameObject.GetComponent<Animation>()["xiahua"].speed = 0.1f;
		// Overwritten each call rather than added to; at 60 fps it is about -0.417.
		base.GetComponent<PersonAnimation_wanjia1>().movey = -Time.deltaTime * 25f;
		// xiahuasudu grows by 0.25 per second up to 1.9, so from 1.0 it takes 3.6 s. One step can
		// push it slightly past 1.9, and the next call sets it back to 1.9.
		if (this.xiahuasudu < 1.9f)
		{
			this.xiahuasudu += Time.deltaTime * 0.25f;
		}
		else
		{
			this.xiahuasudu = 1.9f;
		}
	}

	/// <summary>
	/// Static, so one value is shared by every PersonAttack_wanjia1 instance.
	/// </summary>
	public static bool dazhong = false;

	/// <summary>
	/// Members take implicit values from 0 in declaration order. Inserting or reordering a member
	/// renumbers every later one.
	/// </summary>
	public enum Hero_Attack
	{
		attack0,
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		attackzhong1,
		attackzhong2,
		attackzhong3,
		zuhe2_1,
		zuhe2_2,
		zuhe2_3,
		zuhe3_1,
		zuhe3_2,
		zuhe4_1,
		zuhe4_2,
		zuhe4_3,
		miss,
		kongmiss,
		daodimiss,
		shiqu,
		kaixiangzi,
		shangtizi,
		xiatizi,
		shangtizi_over,
		xiatizi_over,
		shangtizi_loop,
		shangtizi_loop2,
		xiatizi_loop,
		xiatizi_loop2,
		tizidaiji1,
		tizidaiji2,
		zhuanshen,
		kongattack1,
		kongattack2,
		kongattack3,
		dmhuali2,
		dmhuali1,
		konghuali1,
		konghuali1_2,
		konghuali2,
		konghuali3,
		kongshangtiao,
		kongxiapi,
		kongxiapi_2,
		kongzhongji,
		kongzuhe1,
		qishou1_2,
		qishoufeibiao,
		dmzhongji1,
		dmzhongji2,
		dmzhongji3,
		luanwuxuli,
		luanwu1,
		luanwu2,
		dmzhongji,
		dmyuancheng_yuandi,
		dmyuancheng_feibiao,
		dmyuancheng_feibiao1,
		dmyuancheng_feibiao2,
		kongyuancheng1,
		kongyuancheng_feibiao,
		dazhao1_1,
		dazhao1_2,
		fangyu1,
		fangyu2,
		fangyu3,
		fangyu_fan,
		zhengtuo,
		zhengtuo_fuhuo,
		zhongjie1,
		jiaohuti,
		touji1,
		bossgongji1,
		bossgongji2,
		bossgongji3,
		bosszhongongji,
		bossyuancheng,
		qiang_attack1,
		qiang_attack2,
		qiang_attack3,
		qiang_attack4,
		qiang_kongattack1,
		qiang_kongattack1_1,
		qiang_kongattack2,
		qiang_attackzhong1,
		qiang_kongzhongji,
		qiang_tingdungongji1_1,
		qiang_tingdungongji1_2,
		qiang_tingdungongji1_3,
		qiang_tingdungongji2_1,
		qiang_tingdungongji2_2,
		qiang_tingdungongji3_1,
		qiang_xuli,
		qiang_xuligongji,
		qiang_qishou,
		qiang_fangfanchenggong,
		qiang_fangfan,
		huanqiang,
		huanjian,
		dajian_attack1,
		dajian_attack2,
		dajian_attack3,
		dajian_kongattack1,
		dajian_xuligongji1,
		dajian_xuligongji2,
		dajian_attackzhong1,
		dajian_attackzhong2,
		dajian_attackzhong3,
		dajian_kongattackzhong1,
		luodi_big,
		jiting,
		miss_jiting,
		dajian_qishou,
		dajian_zhongduangongji1,
		dajian_zhongduangongji2,
		zhouyin_baozou,
		zhouyin_zhongji,
		zhouyin_pomu,
		zhouyin_jiguang,
		zhouyin_yunshi,
		zhouyin_xishou,
		zhouyin_fanghu,
		zhouyin_nuhou,
		zhouyin_zanting,
		qidao,
		zhouyin_fenshen,
		dajian_fangfanchenggong,
		dajian_fangfan,
		xiahua,
		quan_attack1,
		quan_attack2,
		quan_attack3,
		quan_attack4,
		quan_attackzhong1,
		quan_attackzhong2,
		quan_attackzhong3,
		quan_kongattack1,
		quan_kongattackzhong1
	}
}
