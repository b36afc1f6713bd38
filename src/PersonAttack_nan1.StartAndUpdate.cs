/*
 * Sets up and drives the hero's attacks. Start registers many animation clips, loaded from
 * Resources, on the Animation component under fixed names, and records the weapon model's starting
 * local pose. Update turns at most one controller press per frame into a queued move in
 * state_yushe, chosen through yushe from per-weapon-set tables. FixedUpdate runs down two
 * cooldowns, moves the queued move into state once attackLockjn is clear, and then calls
 * AttackUpdate, so a press is stored in Update and acted on in a later fixed step. texiaokai eases
 * and fades a set of UI values over repeated calls, then puts them back to their starting values.
 */
using InControl;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Facepunch.Steamworks;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Runs once before the first Update; every clip name registered here is the key later Play or
	/// CrossFade calls must use, so renaming one here breaks every caller of that name.
	/// </summary>
	private void Start()
	{
		this.shangtizino = false;
		// ClampForever keeps a finished clip sampling its last frame instead of stopping, so clips
		// played on this object hold their end pose until something else is played.
		base.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
		this.state = PersonAttack_nan1.Hero_Attack.attack0;
		// Seeds the animation component's movey with a negative value scaled by the frame time; a
		// 0.02 frame time gives -0.1.
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// Adds a Person_shixueyin only when none is attached, so a second one is never added.
		if (base.gameObject.GetComponent<Person_shixueyin>() == null)
		{
			base.gameObject.AddComponent<Person_shixueyin>();
		}
        // Each pair below loads a prefab, takes the default clip of its Animation component and
        // registers it under a name. If a path is missing, Resources.Load returns null and the
        // GetComponent call throws, which ends Start and leaves every later clip unregistered.
        zhongjie1_dh = Resources.Load<GameObject>("xinjineng/fj@zhongjieji_KongZhong_1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "zhongjieji_KongZhong_1");
        shiqu_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@shiqu").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shiqu_dh, "shiqu");
        shiqufl_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangli@shiqu").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shiqufl_dh, "shiqu_fl");
        kaixiangzi_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@kaixiangzi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(kaixiangzi_dh, "kaixiangzi");
        zhuanshen_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@zhuanshen").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(zhuanshen_dh, "zhuanshen");
        zhuanshenpao_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@paozhuanshen").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(zhuanshenpao_dh, "paozhuanshen");
        fangyuduoshan_dh = Resources.Load<GameObject>("xinjineng/fangjin@jianfangyuduoshan").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(fangyuduoshan_dh, "jianfangyuduoshan");
        qiangfangyuxunhuan_dh = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyu_xunhuan").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(qiangfangyuxunhuan_dh, "qiangfangyu_xunhuan");
        qiangfangyufanji_dh = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyufanji").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(qiangfangyufanji_dh, "qiangfangyufanji");
        qiangfangyuover_dh = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyu_over").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(qiangfangyuover_dh, "qiangfangyu_over");
        fangun_dh = Resources.Load<GameObject>("xinjineng/fangjin@fangun").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(fangun_dh, "fangun");
        dajianfangyufanji_dh = Resources.Load<GameObject>("xinjineng/fangjin@dajianfangyufanji").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(dajianfangyufanji_dh, "dajianfangyufanji");
        paoting_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@paoting").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(paoting_dh, "paoting");
        cundang_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@cundang").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(cundang_dh, "cundang");
        nuhou_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@nuhou").GetComponent<Animation>().clip;
        // The registered name differs from the resource name here, so callers must use
        // "zhouyin_nuhou", not "nuhou".
        base.gameObject.GetComponent<Animation>().AddClip(nuhou_dh, "zhouyin_nuhou");
        // Unity's bool test on wuqi_model is false when it is unassigned or destroyed; then the
        // pose fields keep their defaults.
        if (this.wuqi_model)
        {
            this.wuqi_modelpos = this.wuqi_model.transform.localPosition;
            this.wuqi_modelrot = this.wuqi_model.transform.localEulerAngles;
        }
        // Clips from the tizi folder. Several registered names differ from their file names
        // (shangtizi becomes "shangtizi_loop", shangtizi_daiji becomes "shangtizi_over"), so go by
        // the second argument.
        shangtizi_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@daiji_shangtizi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shangtizi_dh, "daiji_shangtizi");
        tizidaiji1_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@tizidaiji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(tizidaiji1_dh, "tizidaiji1");
        tizidaiji2_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@tizidaiji2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(tizidaiji2_dh, "tizidaiji2");
        shangtiziloop_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@shangtizi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shangtiziloop_dh, "shangtizi_loop");
        shangtiziloop2_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@shangtizi2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shangtiziloop2_dh, "shangtizi_loop2");
        shangtiziover_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@shangtizi_daiji").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shangtiziover_dh, "shangtizi_over");
        xiatiziloop_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@xiatizi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(xiatiziloop_dh, "xiatizi_loop");
        xiatiziloop2_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@xiatizi2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(xiatiziloop2_dh, "xiatizi_loop2");
        xiatiziover_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@xiatizi_daiji").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(xiatiziover_dh, "xiatizi_over");
        xiatizi_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@daiji_xiatizi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(xiatizi_dh, "daiji_xiatizi");
        // Clips from the quanfa folder, registered under the same names as their files.
        quan_putonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji1_dh, "quan_putonggongji1");
        quan_putonggongji2_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji2_dh, "quan_putonggongji2");
        quan_putonggongji3_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji3_dh, "quan_putonggongji3");
        quan_putonggongji4_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji4").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji4_dh, "quan_putonggongji4");
        quan_zhonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zhonggongji1_dh, "quan_zhonggongji1");
        quan_zhonggongji2_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zhonggongji2_dh, "quan_zhonggongji2");
        quan_zhonggongji3_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zhonggongji3_dh, "quan_zhonggongji3");
        quan_kongputonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_kongputonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_kongputonggongji1_dh, "quan_kongputonggongji1");
        quan_kongzhonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_kongzhonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_kongzhonggongji1_dh, "quan_kongzhonggongji1");
        quan_zuhe1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe1_dh, "quan_zuhe1");
        quan_zuhe2_1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe2_1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe2_1_dh, "quan_zuhe2_1");
        quan_zuhe2_2_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe2_2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe2_2_dh, "quan_zuhe2_2");
        quan_zuhe2_3_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe2_3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe2_3_dh, "quan_zuhe2_3");
        quan_zuhe3_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe3_dh, "quan_zuhe3");
        quan_zuhe4_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe4").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe4_dh, "quan_zuhe4");
        quan_zuhe5_1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe5_1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe5_1_dh, "quan_zuhe5_1");
        quan_zuhe5_2_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe5_2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe5_2_dh, "quan_zuhe5_2");
        quan_zuhe5_3_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zuhe5_3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zuhe5_3_dh, "quan_zuhe5_3");
        quan_shanbi_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_shanbi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_shanbi_dh, "quan_shanbi");
        quan_zhua_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhua").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(quan_zhua_dh, "quan_zhua");
        // This clip is kept only in a local variable and is reachable afterwards solely by the
        // name "hejiu".
        AnimationClip animationClip = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@hejiu").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(animationClip, "hejiu");
        // Clips from the shuangchi folder. Some files carry a "_new" suffix that the registered
        // name drops.
        shuangchi_putonggongji1_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_putonggongji1_dh, "shuangchi_putonggongji1");
        shuangchi_putonggongji2_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_putonggongji2_dh, "shuangchi_putonggongji2");
        shuangchi_putonggongji3_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_putonggongji3_dh, "shuangchi_putonggongji3");
        shuangchi_putonggongji4_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_putonggongji4").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_putonggongji4_dh, "shuangchi_putonggongji4");
        shuangchi_zhonggongji1_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zhonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zhonggongji1_dh, "shuangchi_zhonggongji1");
        shuangchi_zhonggongji2_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zhonggongji2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zhonggongji2_dh, "shuangchi_zhonggongji2");
        shuangchi_qingbianxing_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_qingbianxing").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_qingbianxing_dh, "shuangchi_qingbianxing");
        shuangchi_kongputonggongji1_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongputonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongputonggongji1_dh, "shuangchi_kongputonggongji1");
        shuangchi_kongputonggongji2_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongputonggongji2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongputonggongji2_dh, "shuangchi_kongputonggongji2");
        shuangchi_kongputonggongji3_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongputonggongji3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongputonggongji3_dh, "shuangchi_kongputonggongji3");
        shuangchi_kongzhonggongji1_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongzhonggongji1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongzhonggongji1_dh, "shuangchi_kongzhonggongji1");
        shuangchi_kongzhonggongji2_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongzhonggongji2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongzhonggongji2_dh, "shuangchi_kongzhonggongji2");
        shuangchi_kongqingbianxing_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongqingbianxing_new").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongqingbianxing_dh, "shuangchi_kongqingbianxing");
        shuangchi_kongzhongbianxing_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongzhongbianxing").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongzhongbianxing_dh, "shuangchi_kongzhongbianxing");
        shuangchi_zuhe1_1_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe1_1_new").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zuhe1_1_dh, "shuangchi_zuhe1_1");
        shuangchi_zuhe1_2_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe1_2_new").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zuhe1_2_dh, "shuangchi_zuhe1_2");
        shuangchi_zuhe1_3_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe1_3_new").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zuhe1_3_dh, "shuangchi_zuhe1_3");
        shuangchi_zuhe2_1_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe2_1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zuhe2_1_dh, "shuangchi_zuhe2_1");
        shuangchi_zuhe2_2_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe2_2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zuhe2_2_dh, "shuangchi_zuhe2_2");
        shuangchi_zuhe3_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zuhe3_dh, "shuangchi_zuhe3");
        shuangchi_zuhe4_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_zuhe4").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_zuhe4_dh, "shuangchi_zuhe4");
        shuangchi_kongzuhe1_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongzuhe1").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongzuhe1_dh, "shuangchi_kongzuhe1");
        shuangchi_kongzuhe2_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongzuhe2").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongzuhe2_dh, "shuangchi_kongzuhe2");
        shuangchi_kongzuhe3_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_kongzuhe3").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_kongzuhe3_dh, "shuangchi_kongzuhe3");
        shuangchi_fangyustart_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyu_start").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_fangyustart_dh, "shuangchi_fangyu_start");
        shuangchi_fangyuxunhuan_dh = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyu_xunhuan").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(shuangchi_fangyuxunhuan_dh, "shuangchi_fangyu_xunhuan");
    }

    /// <summary>
    /// Each call advances one step of a timed UI effect and raises zhuangtai.dazhaoui while it
    /// runs. It eases coordinates toward targets, fades in, holds, fades out, then resets itself
    /// and clears texiaopd and dazhaoui.
    /// </summary>
    private void texiaokai()
	{
		zhuangtai.dazhaoui = true;
		// Mathf.Lerp clamps t to 0..1, so each call closes a fixed share of the remaining gap.
		// With time_ui 0.02, t is 0.24 here, 0.2 for the youxia2 pair and 0.14 for the rest; a
		// bigger time_ui moves faster, and at 1/12 or more the value jumps straight to its target.
		this.zuoshang2x = Mathf.Lerp(this.zuoshang2x, -170f, zhuangtai.time_ui * 12f);
		this.zuoshang2y = Mathf.Lerp(this.zuoshang2y, -170f, zhuangtai.time_ui * 12f);
		this.youxia2x = Mathf.Lerp(this.youxia2x, 1124f, zhuangtai.time_ui * 10f);
		this.youxia2y = Mathf.Lerp(this.youxia2y, 184f, zhuangtai.time_ui * 10f);
		this.jinengx = Mathf.Lerp(this.jinengx, 64f, zhuangtai.time_ui * 7f);
		this.jinengy = Mathf.Lerp(this.jinengy, 39f, zhuangtai.time_ui * 7f);
		this.juesex = Mathf.Lerp(this.juesex, 831f, zhuangtai.time_ui * 7f);
		this.juesey = Mathf.Lerp(this.juesey, 277f, zhuangtai.time_ui * 7f);
		// timexiaoshi is the effect's clock. It passes 4 once time_ui has summed to 2.5, about 125
		// calls at 0.02.
		this.timexiaoshi += zhuangtai.time_ui * 1.6f;
		// dazhao is called on every step of the effect, including the step that resets it.
		this.dazhao();
		// Before the clock passes 4, toumingzuoshang1 rises toward 1; after that, both fade values
		// fall at 2 per unit of time_ui until xiaoshi_a reaches zero.
		if (this.timexiaoshi > 4f)
		{
			// From 1, xiaoshi_a needs 0.5 of summed time_ui to reach zero, which is 25 calls at
			// 0.02.
			if (this.xiaoshi_a > 0f)
			{
				this.xiaoshi_a -= zhuangtai.time_ui * 2f;
				this.toumingzuoshang1 -= zhuangtai.time_ui * 2f;
			}
			else
			{
				this.xiaoshi_a = 0f;
				this.toumingzuoshang1 = 0f;
				this.toumingzuoshang1 = 0f;
				// Puts every coordinate back at its starting value, so the next run eases in from
				// the same place.
				this.zuoshang2x = 390f;
				this.zuoshang2y = -550f;
				this.youxia2x = 234f;
				this.youxia2y = 2143f;
				this.jinengx = -1088f;
				this.jinengy = 67f;
				this.juesex = 3243f;
				this.juesey = 269f;
				// xiaoshi_a is set back to 1 for the next run after being zeroed above, so a new
				// run starts fully visible.
				this.xiaoshi_a = 1f;
				this.timexiaoshi = 0f;
				this.texiaopd = false;
				zhuangtai.dazhaoui = false;
			}
		}
		else if (this.toumingzuoshang1 < 1f)
		{
			// This step can overshoot 1 slightly, since the check comes before the add and nothing
			// clamps the result.
			this.toumingzuoshang1 += zhuangtai.time_ui * 3f;
		}
	}

	/// <summary>
	/// In FixedUpdate, Unity's Time.deltaTime returns the fixed step, so the rates below are per
	/// second of game time.
	/// </summary>
	private void FixedUpdate()
	{
		// zhengtuo_cd runs down only while the hero is not in the zhengtuo move, at 0.58 per
		// second; a value of 1 clears in about 1.7 seconds.
		if (this.state != PersonAttack_nan1.Hero_Attack.zhengtuo)
		{
			zhengtuo_cd -= Time.deltaTime * 0.58f;
		}
		// bianxingzhan_cd is frozen during any of the four bianxing moves, on the ground or in the
		// air, and otherwise falls at 0.8 per second.
		if (this.state != PersonAttack_nan1.Hero_Attack.shuangchi_attackqingbianxing && this.state != PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && this.state != PersonAttack_nan1.Hero_Attack.shuangchi_kongattackqingbianxing && this.state != PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhongbianxing)
		{
			bianxingzhan_cd -= Time.deltaTime * 0.8f;
		}
		// In the scene named "sence_xu", this cooldown is forced to zero on every fixed step, so
		// it never holds back a move there.
		if (zhuangtai.cjname == "sence_xu")
		{
			bianxingzhan_cd = 0f;
		}
		// A move the presses queued (state_yushe, named as the move) starts once the running move
		// frees attackLockjn; the queue is emptied as it starts.
		if (!this.attackLockjn && this.state_yushe != PersonAttack_nan1.Hero_Attack_yushe.attack0)
		{
			// Enum.Parse converts by member name and throws ArgumentException when Hero_Attack has
			// no member named like the queued value, so each Hero_Attack_yushe value that can be
			// queued needs a same-named Hero_Attack member.
			this.state = (PersonAttack_nan1.Hero_Attack)System.Enum.Parse(typeof(PersonAttack_nan1.Hero_Attack), this.state_yushe.ToString());
			this.state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
			// Switching the animation state to attack is what lets yushe see a move in progress
			// and queue the next one in its row.
			base.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
		}
		// AttackUpdate runs after the queue is taken, so a move that starts in this step is
		// already processed in this step.
		this.AttackUpdate();
	}

	// The opening moves of each weapon set, by zhuangtai.fjwuqi (0 fist, 1 sword, 2 spear, 3 great
	// sword, 4 the fangli form, 5 dual blades), and how many moves in a row of Hero_Attack_yushe
	// make the chain each one opens.
	private static readonly PersonAttack_nan1.Hero_Attack_yushe[] qinggongji = { Hero_Attack_yushe.quan_attack1, Hero_Attack_yushe.attack1, Hero_Attack_yushe.qiang_attack1, Hero_Attack_yushe.dajian_attack1, Hero_Attack_yushe.attack1_fangli, Hero_Attack_yushe.shuangchi_attack1 };
	/// <summary>
	/// Row lengths for the light ground moves. For the sword (index 1) the row is attack1 and the
	/// four members after it in Hero_Attack_yushe, so those members must stay in that order.
	/// </summary>
	private static readonly int[] qinggongji_duan = { 4, 5, 4, 3, 5, 4 };
	private static readonly PersonAttack_nan1.Hero_Attack_yushe[] kongqinggongji = { Hero_Attack_yushe.quan_kongattack1, Hero_Attack_yushe.kongattack1, Hero_Attack_yushe.qiang_kongattack1, Hero_Attack_yushe.dajian_kongattack1, Hero_Attack_yushe.kongattack1_fangli, Hero_Attack_yushe.shuangchi_kongattack1 };
	/// <summary>
	/// Air rows are mostly a single move. With a length of 1, yushe never chains; it only restarts
	/// the move when another move is playing.
	/// </summary>
	private static readonly int[] kongqinggongji_duan = { 1, 3, 1, 1, 1, 3 };
	private static readonly PersonAttack_nan1.Hero_Attack_yushe[] zhonggongji = { Hero_Attack_yushe.quan_attackzhong1, Hero_Attack_yushe.dmzhongji1, Hero_Attack_yushe.qiang_xuli, Hero_Attack_yushe.dajian_attackzhong1, Hero_Attack_yushe.attackzhong1_fangli, Hero_Attack_yushe.shuangchi_attackzhong1 };
	private static readonly int[] zhonggongji_duan = { 3, 1, 1, 3, 1, 2 };
	private static readonly PersonAttack_nan1.Hero_Attack_yushe[] kongzhonggongji = { Hero_Attack_yushe.quan_kongattackzhong1, Hero_Attack_yushe.kongzhongji, Hero_Attack_yushe.qiang_kongzhongji, Hero_Attack_yushe.dajian_kongattackzhong1, Hero_Attack_yushe.kongattackzhong1_fangli, Hero_Attack_yushe.shuangchi_kongattackzhong1 };
	private static readonly int[] kongzhonggongji_duan = { 1, 1, 1, 1, 1, 2 };
	/// <summary>
	/// Ground dodges only; sets 1 to 3 share miss, while the air dodge is picked directly in
	/// Update.
	/// </summary>
	private static readonly PersonAttack_nan1.Hero_Attack_yushe[] shanbi = { Hero_Attack_yushe.quan_shanbi, Hero_Attack_yushe.miss, Hero_Attack_yushe.miss, Hero_Attack_yushe.miss, Hero_Attack_yushe.miss_fangli, Hero_Attack_yushe.shuangchi_shanbi };

	/// <summary>
	/// The player's presses, through the bindings (JoyStickMapping), queue a move in state_yushe:
	/// light (X) and heavy (Y) and B (throw; the fangli form charges it), each on the ground or in
	/// the air, the guard (LB; the sets fangyu1 holds) and the dodge (LT). The moves carry on from
	/// there with the buttons held. Only the player's hero reads them, and not
	/// online, in a chase (paoku), dead, hit, stunned or frozen.
	/// </summary>
	private void Update()
	{
		// caozuo.enabled gates all input. Online games, a nonzero paoku and a dead hero also stop
		// presses from being read.
		if (!this.caozuo.enabled || ralretix.NetMgr.isNetGame || zhuangtai.paoku > 0f || zhuangtai.life_nan1 <= 0f)
		{
			return;
		}
		PersonAnimation_nan1.Hero_State dongzuo = base.GetComponent<PersonAnimation_nan1>().state;
		// Presses made during hit, xuanyun or dingshen are dropped, not held for later.
		if (dongzuo == PersonAnimation_nan1.Hero_State.hit || dongzuo == PersonAnimation_nan1.Hero_State.xuanyun || dongzuo == PersonAnimation_nan1.Hero_State.dingshen)
		{
			return;
		}
		ralretix.JoyStickMapping shoubing = ralretix.JoyStickMapping.Instance;
		// zu indexes the six-entry tables above, so it must be 0 to 5; any other fjwuqi throws
		// IndexOutOfRangeException. A zhonglei of 2 uses the fangli row whatever the weapon is.
		int zu = this.caozuo.zhonglei == 2 ? 4 : zhuangtai.fjwuqi;
		// isGrounded reflects the last CharacterController.Move, so it picks the ground or air
		// table for this frame's press.
		bool di = base.GetComponent<CharacterController>().isGrounded;
		// The else-if chain handles one press per frame in the order X, Y, B, LB, LT; if X and LT
		// are pressed in the same frame, only X queues a move.
		if (shoubing != null && shoubing.X_WasPressed)
		{
			this.yushe(di ? qinggongji[zu] : kongqinggongji[zu], di ? qinggongji_duan[zu] : kongqinggongji_duan[zu]);
		}
		else if (shoubing != null && shoubing.Y_WasPressed)
		{
			this.yushe(di ? zhonggongji[zu] : kongzhonggongji[zu], di ? zhonggongji_duan[zu] : kongzhonggongji_duan[zu]);
		}
		else if (shoubing != null && shoubing.B_WasPressed)
		{
			// B queues one move. For the fangli row it is xuli_fangli on the ground or
			// kongyuancheng1_fangli in the air; for other rows it is dmyuancheng_yuandi or
			// kongyuancheng1.
			this.yushe(zu == 4 ? (di ? Hero_Attack_yushe.xuli_fangli : Hero_Attack_yushe.kongyuancheng1_fangli) : (di ? Hero_Attack_yushe.dmyuancheng_yuandi : Hero_Attack_yushe.kongyuancheng1), 1);
		}
		else if (di && (zu == 1 || zu == 2 || zu == 5) && shoubing != null && shoubing.LeftBumper_WasPressed)
		{
			this.yushe(Hero_Attack_yushe.fangyu1, 1);
		}
		else if (shoubing != null && shoubing.LeftTrigger_WasPressed)
		{
			// In the air the dodge ignores the shanbi table: kongmiss_fangli for the fangli row,
			// kongmiss for all others.
			this.yushe(di ? shanbi[zu] : (zu == 4 ? Hero_Attack_yushe.kongmiss_fangli : Hero_Attack_yushe.kongmiss), 1);
		}
	}

	/// <summary>
	/// Queues the first of <paramref name="duan"/> moves in a row, or the next one while a move of
	/// that row plays; a move playing is not queued again.
	/// </summary>
	private void yushe(PersonAttack_nan1.Hero_Attack_yushe kaishi, int duan)
	{
		// Works on names and enum order. The current Hero_Attack is converted by name to
		// Hero_Attack_yushe, and its place in the row is found by comparing underlying values. A
		// new queue overwrites any earlier queued move, so the last press before FixedUpdate takes
		// it wins.
		bool gongji = base.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack;
		PersonAttack_nan1.Hero_Attack_yushe dangqian;
		// The middle test is true for every move of the row except the last. With kaishi attack1
		// and duan 5, a playing attack1+2 queues attack1+3, while a playing attack1+4 falls to the
		// next branch. TryParse fails when the current move has no same-named Hero_Attack_yushe
		// member.
		if (gongji && System.Enum.TryParse(this.state.ToString(), out dangqian) && dangqian >= kaishi && dangqian < kaishi + duan - 1)
		{
			this.state_yushe = dangqian + 1;
		}
		else if (!gongji || this.state.ToString() != kaishi.ToString())
		{
			// Reached when no move is playing, when the current move is outside the row, or when
			// it is the row's last. It restarts the row unless the opening move itself is playing,
			// so a one-move row pressed again during its own move queues nothing.
			this.state_yushe = kaishi;
		}
	}
}
