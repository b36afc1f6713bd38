/*
 * Runs the player character's attacks and weapon visuals once per frame. AttackUpdate runs only
 * while the PersonAnimation_wanjia1 component is in its attack state. It calls the one handler
 * that matches the current Hero_Attack value, and after many of those handlers it clears dazhong.
 * Update renames the weapon object and toggles its grass effect around the miss states. On the
 * object named "fj" it also runs a short timed hundun effect and hides the weapon models that do
 * not match zhuangtai.fjwuqi. Both boss handlers shown play one clip on two animated objects and
 * use the playback time of qiboss's clip to set speed, release the locks and return to idle.
 */
using UnityEngine;

public partial class PersonAttack_wanjia1 : MonoBehaviour
{
	private void AttackUpdate()
	{
		// Gate: when the animation component is not in its attack state, both locks are cleared
		// and no handler runs. Handlers that end a move by switching that state to idle therefore
		// have their locks released on the next frame even if they did not clear them.
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().state != PersonAnimation_wanjia1.Hero_State.attack)
		{
			attackLock = false;
			attackLockjn = false;
			return;
		}
		// Values not listed here, such as attack0 which the boss handlers set when they finish,
		// match no case, so nothing runs for them.
		switch (state)
		{
		case Hero_Attack.bossgongji1:
			bossgongji1();
			// Clearing dazhong after the handler returns overrides anything the handler set it to
			// this frame. Cases without this line leave dazhong as their handler left it.
			dazhong = false;
			break;
		case Hero_Attack.bossgongji2:
			bossgongji2();
			dazhong = false;
			break;
		case Hero_Attack.bossgongji3:
			bossgongji3();
			dazhong = false;
			break;
		case Hero_Attack.bosszhongongji:
			bosszhonggongji();
			dazhong = false;
			break;
		case Hero_Attack.bossyuancheng:
			bossyuancheng();
			dazhong = false;
			break;
		case Hero_Attack.attack1:
			attack1();
			break;
		case Hero_Attack.attack2:
			attack2();
			break;
		case Hero_Attack.attack3:
			attack3();
			break;
		case Hero_Attack.attack4:
			attack4();
			break;
		case Hero_Attack.attack5:
			attack5();
			break;
		case Hero_Attack.attackzhong1:
			attackzhong1();
			break;
		case Hero_Attack.attackzhong2:
			attackzhong2();
			break;
		case Hero_Attack.attackzhong3:
			attackzhong3();
			break;
		case Hero_Attack.zuhe2_1:
			zuhe2_1();
			break;
		case Hero_Attack.zuhe2_2:
			zuhe2_2();
			break;
		case Hero_Attack.zuhe2_3:
			zuhe2_3();
			break;
		case Hero_Attack.zuhe3_1:
			zuhe3_1();
			break;
		case Hero_Attack.zuhe3_2:
			zuhe3_2();
			break;
		case Hero_Attack.zuhe4_1:
			zuhe4_1();
			break;
		case Hero_Attack.zuhe4_2:
			zuhe4_2();
			break;
		case Hero_Attack.zuhe4_3:
			zuhe4_3();
			break;
		case Hero_Attack.kongzhongji:
			kongzhongji();
			dazhong = false;
			break;
		case Hero_Attack.kongzuhe1:
			kongzuhe1();
			dazhong = false;
			break;
		case Hero_Attack.miss:
			miss();
			dazhong = false;
			break;
		case Hero_Attack.kongmiss:
			kongmiss();
			break;
		case Hero_Attack.daodimiss:
			daodimiss();
			dazhong = false;
			break;
		case Hero_Attack.kongattack1:
			kongattack1();
			break;
		case Hero_Attack.kongattack2:
			kongattack2();
			break;
		case Hero_Attack.kongattack3:
			kongattack3();
			break;
		case Hero_Attack.zhongjie1:
			zhongjie1();
			break;
		case Hero_Attack.dmhuali1:
			dmhuali1();
			break;
		case Hero_Attack.kongxiapi:
			kongxiapi();
			break;
		case Hero_Attack.kongxiapi_2:
			kongxiapi2();
			break;
		case Hero_Attack.qishou1_2:
			qishou1_2();
			break;
		case Hero_Attack.qishoufeibiao:
			qishoufeibiao();
			dazhong = false;
			break;
		case Hero_Attack.dmzhongji1:
			dmzhongji1();
			break;
		case Hero_Attack.dmzhongji2:
			dmzhongji2();
			break;
		case Hero_Attack.dmzhongji3:
			dmzhongji3();
			break;
		case Hero_Attack.luanwuxuli:
			luanwuxuli();
			break;
		case Hero_Attack.luanwu1:
			luanwu1();
			break;
		case Hero_Attack.luanwu2:
			luanwu2();
			break;
		case Hero_Attack.dmyuancheng_yuandi:
			dmyuancheng_yuandi();
			break;
		case Hero_Attack.dmyuancheng_feibiao:
			dmyuancheng_feibiao();
			dazhong = false;
			break;
		case Hero_Attack.dmyuancheng_feibiao1:
			dmyuancheng_feibiao1();
			dazhong = false;
			break;
		case Hero_Attack.dmyuancheng_feibiao2:
			dmyuancheng_feibiao2();
			dazhong = false;
			break;
		case Hero_Attack.kongyuancheng1:
			kongyuancheng1();
			break;
		case Hero_Attack.kongyuancheng_feibiao:
			kongyuancheng_feibiao();
			dazhong = false;
			break;
		case Hero_Attack.dazhao1_2:
			dazhao1_2();
			dazhong = false;
			break;
		case Hero_Attack.fangyu1:
			fangyu1();
			dazhong = false;
			break;
		case Hero_Attack.fangyu2:
			fangyu2();
			break;
		case Hero_Attack.fangyu_fan:
			fangyu_fan();
			break;
		case Hero_Attack.fangyu3:
			fangyu3();
			break;
		case Hero_Attack.zhengtuo:
			zhengtuo();
			dazhong = false;
			break;
		case Hero_Attack.zhengtuo_fuhuo:
			zhengtuo_fuhuo();
			dazhong = false;
			break;
		case Hero_Attack.jiaohuti:
			jiaohuti();
			dazhong = false;
			break;
		case Hero_Attack.qiang_attack1:
			qiang_attack1();
			break;
		case Hero_Attack.qiang_attack2:
			qiang_attack2();
			break;
		case Hero_Attack.qiang_attack3:
			qiang_attack3();
			break;
		case Hero_Attack.qiang_attack4:
			qiang_attack4();
			break;
		case Hero_Attack.qiang_kongattack1:
			qiang_kongattack1();
			break;
		case Hero_Attack.qiang_kongattack1_1:
			qiang_kongattack1_1();
			break;
		case Hero_Attack.qiang_kongattack2:
			qiang_kongattack2();
			break;
		case Hero_Attack.qiang_attackzhong1:
			qiang_attackzhong1();
			break;
		case Hero_Attack.qiang_kongzhongji:
			qiang_kongzhongji();
			break;
		case Hero_Attack.qiang_tingdungongji1_1:
			qiang_tingdungongji1_1();
			break;
		case Hero_Attack.qiang_tingdungongji1_2:
			qiang_tingdungongji1_2();
			break;
		case Hero_Attack.qiang_tingdungongji1_3:
			qiang_tingdungongji1_3();
			break;
		case Hero_Attack.qiang_tingdungongji2_1:
			qiang_tingdungongji2_1();
			break;
		case Hero_Attack.qiang_tingdungongji2_2:
			qiang_tingdungongji2_2();
			break;
		case Hero_Attack.qiang_tingdungongji3_1:
			qiang_tingdungongji3_1();
			break;
		case Hero_Attack.qiang_xuli:
			qiang_xuli();
			break;
		case Hero_Attack.qiang_xuligongji:
			qiang_xuligongji();
			break;
		case Hero_Attack.qiang_qishou:
			qiang_qishou();
			break;
		case Hero_Attack.qiang_fangfanchenggong:
			qiang_fangfanchenggong();
			dazhong = false;
			break;
		case Hero_Attack.qiang_fangfan:
			qiang_fangfan();
			dazhong = false;
			break;
		case Hero_Attack.dajian_fangfan:
			dajian_fangfan();
			dazhong = false;
			break;
		case Hero_Attack.dajian_fangfanchenggong:
			dajian_fangfanchenggong();
			dazhong = false;
			break;
		case Hero_Attack.dajian_attack1:
			dajian_attack1();
			break;
		case Hero_Attack.dajian_attack2:
			dajian_attack2();
			break;
		case Hero_Attack.dajian_attack3:
			dajian_attack3();
			break;
		case Hero_Attack.dajian_kongattack1:
			dajian_kongattack1();
			break;
		case Hero_Attack.dajian_xuligongji1:
			dajian_xuligongji1();
			break;
		case Hero_Attack.dajian_xuligongji2:
			dajian_xuligongji2();
			break;
		case Hero_Attack.dajian_attackzhong1:
			dajian_attackzhong1();
			break;
		case Hero_Attack.dajian_attackzhong2:
			dajian_attackzhong2();
			break;
		case Hero_Attack.dajian_attackzhong3:
			dajian_attackzhong3();
			break;
		case Hero_Attack.dajian_kongattackzhong1:
			dajian_kongattackzhong1();
			break;
		case Hero_Attack.luodi_big:
			luodi_big();
			dazhong = false;
			break;
		case Hero_Attack.shiqu:
			shiqu();
			dazhong = false;
			break;
		case Hero_Attack.kaixiangzi:
			kaixiangzi();
			dazhong = false;
			break;
		case Hero_Attack.shangtizi:
			shangtizi();
			dazhong = false;
			break;
		case Hero_Attack.xiatizi:
			xiatizi();
			dazhong = false;
			break;
		case Hero_Attack.shangtizi_over:
			shangtizi_over();
			dazhong = false;
			break;
		case Hero_Attack.xiatizi_over:
			xiatizi_over();
			dazhong = false;
			break;
		case Hero_Attack.shangtizi_loop:
			shangtizi_loop();
			dazhong = false;
			break;
		case Hero_Attack.shangtizi_loop2:
			shangtizi_loop2();
			dazhong = false;
			break;
		case Hero_Attack.xiatizi_loop:
			xiatizi_loop();
			dazhong = false;
			break;
		case Hero_Attack.xiatizi_loop2:
			xiatizi_loop2();
			dazhong = false;
			break;
		case Hero_Attack.tizidaiji1:
			tizidaiji1();
			dazhong = false;
			break;
		case Hero_Attack.tizidaiji2:
			tizidaiji2();
			dazhong = false;
			break;
		case Hero_Attack.zhuanshen:
			zhuanshen();
			dazhong = false;
			break;
		case Hero_Attack.jiting:
			jiting();
			break;
		case Hero_Attack.miss_jiting:
			miss_jiting();
			break;
		case Hero_Attack.dajian_qishou:
			dajian_qishou();
			break;
		case Hero_Attack.dajian_zhongduangongji1:
			dajian_zhongduangongji1();
			break;
		case Hero_Attack.dajian_zhongduangongji2:
			dajian_zhongduangongji2();
			break;
		case Hero_Attack.zhouyin_baozou:
			zhouyin_baozou();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_zhongji:
			zhouyin_zhongji();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_pomu:
			zhouyin_pomu();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_jiguang:
			zhouyin_jiguang();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_yunshi:
			zhouyin_yunshi();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_xishou:
			zhouyin_xishou();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_fanghu:
			zhouyin_fanghu();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_nuhou:
			zhouyin_nuhou();
			dazhong = false;
			break;
		case Hero_Attack.zhouyin_zanting:
			zhouyin_zanting();
			dazhong = false;
			break;
		case Hero_Attack.qidao:
			qidao();
			break;
		case Hero_Attack.zhouyin_fenshen:
			zhouyin_fenshen();
			dazhong = false;
			break;
		case Hero_Attack.xiahua:
			xiahua();
			break;
		case Hero_Attack.quan_attack1:
			quan_attack1();
			break;
		case Hero_Attack.quan_attack2:
			quan_attack2();
			break;
		case Hero_Attack.quan_attack3:
			quan_attack3();
			break;
		case Hero_Attack.quan_attack4:
			quan_attack4();
			break;
		case Hero_Attack.quan_attackzhong1:
			quan_attackzhong1();
			break;
		case Hero_Attack.quan_attackzhong2:
			quan_attackzhong2();
			break;
		case Hero_Attack.quan_attackzhong3:
			quan_attackzhong3();
			break;
		case Hero_Attack.quan_kongattack1:
			quan_kongattack1();
			break;
		case Hero_Attack.quan_kongattackzhong1:
			quan_kongattackzhong1();
			break;
		}
	}

	private void Update()
	{
		// The weapon object's name is rewritten every frame, so it reads "wuqi_duoshan" only while
		// state is miss or daodimiss, and "wuqi_nan1" at every other time.
		if (state == Hero_Attack.miss || state == Hero_Attack.daodimiss)
		{
			wuqi.gameObject.name = "wuqi_duoshan";
			// The bool cast is Unity's existence check, so the grass effect is skipped when it is
			// unassigned or destroyed.
			if ((bool)wuqi_grass)
			{
				wuqi_grass.SetActive(false);
			}
		}
		else
		{
			wuqi.gameObject.name = "wuqi_nan1";
			if ((bool)wuqi_grass)
			{
				// Outside the two miss states the grass effect follows the weapon BoxCollider
				// exactly: it is shown while the collider is enabled and hidden otherwise.
				if (wuqi.GetComponent<BoxCollider>().enabled)
				{
					wuqi_grass.SetActive(true);
				}
				else
				{
					wuqi_grass.SetActive(false);
				}
			}
		}
		// Only the object named "fj" runs the hundun effect. Other characters go straight to the
		// weapon-model checks.
		if (base.gameObject.name == "fj")
		{
			// Only baozou counts down here, by the frame time; paoku keeps the effect on but is
			// not changed in this method.
			if (zhuangtai.baozou > 0f || zhuangtai.paoku > 0f)
			{
				zhuangtai.baozou -= Time.deltaTime;
				if (!hunduntexiao1.GetComponent<ParticleSystem>().isPlaying)
				{
					hunduntexiao1.GetComponent<ParticleSystem>().Play();
				}
				if (!hunduntexiao2.GetComponent<ParticleSystem>().isPlaying)
				{
					hunduntexiao2.GetComponent<ParticleSystem>().Play();
				}
				// The light is set to 2 here, and the hundunpd branch below may then move it again
				// this frame. For example, with hundunpd at 0 and a 1/60 s frame, the Lerp at the
				// end pulls it by 10/60 toward 0, leaving about 1.67.
				hundunlight.GetComponent<Light>().intensity = 2f;
			}
			else
			{
				if (hunduntexiao1.GetComponent<ParticleSystem>().isPlaying)
				{
					hunduntexiao1.GetComponent<ParticleSystem>().Stop();
				}
				if (hunduntexiao2.GetComponent<ParticleSystem>().isPlaying)
				{
					hunduntexiao2.GetComponent<ParticleSystem>().Stop();
				}
				hundunlight.GetComponent<Light>().intensity = 0f;
			}
			// Timeline of one run: hundunstarttime rises 8 units per second from -0.1. The fade-in
			// window is 0 to 1, the fade-out window is 1.2 to 2.2, and the run ends past 2.2. That
			// is about 2.3 / 8 ≈ 0.29 s in total, with each window lasting about 0.125 s. Between
			// 1 and 1.2 nothing changes.
			if (hundunpd == 1)
			{
				hundunstarttime += Time.deltaTime * 8f;
				if (hundunstarttime > 0f && hundunstarttime < 1f)
				{
					// The two fade values each climb 6 per second and stop climbing once they
					// reach about 0.62 and 0.6. At 60 fps each step adds 0.1, so they settle near
					// 0.7.
					if (hunduntouming < 0.62f)
					{
						hunduntouming += Time.deltaTime * 6f;
					}
					if (hunduntouming1 < 0.6f)
					{
						hunduntouming1 += Time.deltaTime * 6f;
					}
					hundunlight.GetComponent<Light>().intensity = Mathf.Lerp(hundunlight.GetComponent<Light>().intensity, 2f, Time.deltaTime * 20f);
				}
				else if (hundunstarttime > 1.2f && hundunstarttime < 2.2f)
				{
					if (hunduntouming > 0f)
					{
						hunduntouming -= Time.deltaTime * 6f;
					}
					if (hunduntouming1 > 0f)
					{
						hunduntouming1 -= Time.deltaTime * 6f;
					}
				}
				else if (hundunstarttime > 2.2f)
				{
					hundunpd = 0;
					hunduntouming = 0f;
					hunduntouming1 = 0f;
					hunduntexiao1.GetComponent<ParticleSystem>().Stop();
					hunduntexiao2.GetComponent<ParticleSystem>().Stop();
				}
				// For zhonglei 1 the fade values are pushed into both meshes every frame, as
				// colour alpha and the shader's _GlowStrength. For zhonglei 2 the meshes are only
				// switched on, and the fade values are not applied.
				if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
				{
					hundunmesh.GetComponent<Renderer>().material.color = new Color(hundunmesh.GetComponent<Renderer>().material.color.r, hundunmesh.GetComponent<Renderer>().material.color.g, hundunmesh.GetComponent<Renderer>().material.color.b, hunduntouming);
					hundunmesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", hunduntouming1);
					hundunmesh1.GetComponent<Renderer>().material.color = new Color(hundunmesh1.GetComponent<Renderer>().material.color.r, hundunmesh1.GetComponent<Renderer>().material.color.g, hundunmesh1.GetComponent<Renderer>().material.color.b, hunduntouming);
					hundunmesh1.GetComponent<Renderer>().material.SetFloat("_GlowStrength", hunduntouming1);
				}
				else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
				{
					hundunmesh.SetActive(value: true);
					hundunmesh1.SetActive(value: true);
				}
			}
			else
			{
				// While no run is active, the timer and fade values are held at 0 every frame. The
				// light eases toward 0 by 10 × frame time of its remaining value per frame.
				hundunstarttime = 0f;
				hunduntouming = 0f;
				hunduntouming1 = 0f;
				if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
				{
					hundunmesh.GetComponent<Renderer>().material.color = new Color(hundunmesh.GetComponent<Renderer>().material.color.r, hundunmesh.GetComponent<Renderer>().material.color.g, hundunmesh.GetComponent<Renderer>().material.color.b, hunduntouming);
					hundunmesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", hunduntouming1);
					hundunmesh1.GetComponent<Renderer>().material.color = new Color(hundunmesh1.GetComponent<Renderer>().material.color.r, hundunmesh1.GetComponent<Renderer>().material.color.g, hundunmesh1.GetComponent<Renderer>().material.color.b, hunduntouming);
					hundunmesh1.GetComponent<Renderer>().material.SetFloat("_GlowStrength", hunduntouming1);
				}
				else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
				{
					hundunmesh.SetActive(value: false);
					hundunmesh1.SetActive(value: false);
				}
				hundunlight.GetComponent<Light>().intensity = Mathf.Lerp(hundunlight.GetComponent<Light>().intensity, 0f, Time.deltaTime * 10f);
			}
			// A run starts when the weapon collider is enabled while baozou is still positive,
			// unless state is qidao or one of the listed zhouyin states.
			if (wuqi.GetComponent<BoxCollider>().enabled && zhuangtai.baozou > 0f && state != Hero_Attack.zhouyin_baozou && state != Hero_Attack.zhouyin_zanting && state != Hero_Attack.zhouyin_fenshen && state != Hero_Attack.qidao && state != Hero_Attack.zhouyin_zhongji && state != Hero_Attack.zhouyin_pomu && state != Hero_Attack.zhouyin_jiguang && state != Hero_Attack.zhouyin_yunshi && state != Hero_Attack.zhouyin_xishou && state != Hero_Attack.zhouyin_fanghu && state != Hero_Attack.zhouyin_nuhou)
			{
				// The hundunpd check keeps a run already in progress from restarting. The hundun
				// object, however, is re-enabled every frame the trigger holds.
				if (hundunpd == 0)
				{
					hundunpd = 1;
					// Starting at -0.1 delays the fade-in by 0.1 / 8 = 0.0125 s after the
					// particles and light are turned on.
					hundunstarttime = -0.1f;
					hunduntouming = 0f;
					hunduntouming1 = 0f;
					hunduntexiao1.GetComponent<ParticleSystem>().Play();
					hunduntexiao2.GetComponent<ParticleSystem>().Play();
					hundunlight.SetActive(value: true);
				}
				hundun.SetActive(value: true);
			}
		}
		// The hundun object is hidden whenever no run is active. It is also hidden once the timer
		// passes 2.15, a little before the run's own end at 2.2.
		if (hundunpd == 0 && base.gameObject.name == "fj")
		{
			hundun.SetActive(value: false);
		}
		if (hundunstarttime > 2.15f && base.gameObject.name == "fj")
		{
			hundun.SetActive(value: false);
		}
		// Weapon models are only ever hidden here, never shown. With fjwuqi 0 all seven are
		// hidden. Values other than 0 to 3 hide nothing. Each return only skips the remaining
		// fjwuqi checks.
		if (zhuangtai.fjwuqi == 0)
		{
			wuqi_model.SetActive(value: false);
			wuqijianqiao_model.SetActive(value: false);
			wuqijianqiao_model1.SetActive(value: false);
			wuqiqiang_model.SetActive(value: false);
			wuqiqianghb_model.SetActive(value: false);
			wuqidajian_model.SetActive(value: false);
			wuqidajianhb_model.SetActive(value: false);
			return;
		}
		// With fjwuqi 1, the qiang and dajian models and their hb models are hidden, and
		// wuqi_model and both jianqiao models are left as they are.
		if (zhuangtai.fjwuqi == 1)
		{
			wuqiqiang_model.SetActive(value: false);
			wuqiqianghb_model.SetActive(value: false);
			wuqidajian_model.SetActive(value: false);
			wuqidajianhb_model.SetActive(value: false);
			return;
		}
		// With fjwuqi 2, everything except the qiang pair is hidden. With fjwuqi 3 below,
		// everything except the dajian pair is hidden.
		if (zhuangtai.fjwuqi == 2)
		{
			wuqi_model.SetActive(value: false);
			wuqijianqiao_model.SetActive(value: false);
			wuqijianqiao_model1.SetActive(value: false);
			wuqidajian_model.SetActive(value: false);
			wuqidajianhb_model.SetActive(value: false);
			return;
		}
		if (zhuangtai.fjwuqi == 3)
		{
			wuqi_model.SetActive(value: false);
			wuqijianqiao_model.SetActive(value: false);
			wuqijianqiao_model1.SetActive(value: false);
			wuqiqiang_model.SetActive(value: false);
			wuqiqianghb_model.SetActive(value: false);
		}
	}

	/// <summary>
	/// Both locks are set at the start of every frame this move runs and released later in the same
	/// call once the clip time passes each threshold. Both qiboss and qifj cross-fade "attack01_1"
	/// with the same speeds, but every time check reads qiboss's clip only. Playback runs at 0.8
	/// until 0.75 s into the clip and then drops to 0.5. For example, with a 2 s clip and ccyanchi
	/// 0: attackLockjn frees after 1.0 s, attackLock after 1.55 s, and the move ends after 1.68 s.
	/// </summary>
	private void bossgongji1()
	{
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>().CrossFade("attack01_1", 0.2f);
		base.gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>().CrossFade("attack01_1", 0.2f);
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].time < 0.75f)
		{
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].speed = 0.8f;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack01_1"].speed = 0.8f;
		}
		else
		{
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].speed = 0.5f;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack01_1"].speed = 0.5f;
		}
		// Ending the move sets state to attack0, which matches no case in AttackUpdate. It also
		// puts the animation component back to idle, so the gate there clears both locks on the
		// following frame. Because the release checks below use earlier thresholds, they are
		// already true on this frame too.
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].time > base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].length - 0.32f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].time > base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].length - 0.45f - fps.ccyanchi)
		{
			attackLock = false;
		}
		// fps.ccyanchi moves all three thresholds earlier by the same amount, so a larger value
		// ends the move and frees both locks sooner.
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].time > base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_1"].length - 1f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
	}

	/// <summary>
	/// Same pattern as bossgongji1, on clip "attack01_2". Speed drops from 0.8 to 0.5 after 0.8 s
	/// into the clip. The move ends at length − 0.25, attackLock frees at length − 0.3 and
	/// attackLockjn at length − 0.65, each also less ccyanchi. For example, with a 1.5 s clip and
	/// ccyanchi 0, these fall at 1.25, 1.2 and 0.85 s.
	/// </summary>
	private void bossgongji2()
	{
		attackLock = true;
		attackLockjn = true;
		base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>().CrossFade("attack01_2", 0.2f);
		base.gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>().CrossFade("attack01_2", 0.2f);
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].time < 0.8f)
		{
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].speed = 0.8f;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack01_2"].speed = 0.8f;
		}
		else
		{
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].speed = 0.5f;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack01_2"].speed = 0.5f;
		}
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].time > base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].length - 0.25f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].time > base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].length - 0.3f - fps.ccyanchi)
		{
			attackLock = false;
		}
		// attackLockjn is freed earliest, before attackLock. Another move gated only on
		// attackLockjn can therefore begin while attackLock is still set.
		if (base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].time > base.gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_2"].length - 0.65f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
	}
}
