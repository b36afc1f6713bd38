/*
 * Each call to AttackUpdate runs the attack logic for the current state. It first checks that the
 * sibling PersonAnimation_nan1 component is in its attack animation state. If so, it dispatches on
 * this.state, a Hero_Attack value, to the matching handler, and for a subset of states it then
 * clears the static dazhong flag. Outside the attack animation state it instead clears attackLock,
 * attackLockjn and the static quan_zhongjiepd, so those flags keep whatever the handlers set for
 * as long as the animation stays in attack. dazhao separately sets the main camera to draw only
 * the "ren" layer over a solid color fill.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// The GameObject must carry a PersonAnimation_nan1, because GetComponent runs on every call
	/// and a null result makes the state read throw. The switch has no default, so a Hero_Attack
	/// value with no case here does nothing. In that case the locks are not cleared either, since
	/// that happens only in the else branch.
	/// </summary>
	private void AttackUpdate()
	{
		// Two separate state values are involved: the animation component's Hero_State decides
		// whether any handler runs, and this class's own Hero_Attack state picks which one. For
		// example, state set to attack1 while the animation state is anything other than attack
		// runs no handler and takes the else branch.
		if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
		{
			// Each case calls its handler first and only afterwards, where present, sets dazhong
			// to false. So the handler reads the value dazhong had on entry, and in those cases
			// any true it writes is overwritten with false before AttackUpdate returns. Because
			// dazhong is static, that reset is seen by every PersonAttack_nan1 instance, not only
			// this one.
			switch (this.state)
			{
			// Every case from here through dagougongji3 (the boss, gou and dagou states) clears
			// dazhong after its handler.
			case PersonAttack_nan1.Hero_Attack.bossgongji1:
				this.bossgongji1();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.bossgongji2:
				this.bossgongji2();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.bossgongji3:
				this.bossgongji3();
				PersonAttack_nan1.dazhong = false;
				break;
			// The enum member is spelled bosszhongongji but the handler is bosszhonggongji, so
			// only this case ties them together; renaming either one means updating this line by
			// hand.
			case PersonAttack_nan1.Hero_Attack.bosszhongongji:
				this.bosszhonggongji();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.bossyuancheng:
				this.bossyuancheng();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.gougongji1:
				this.gougongji1();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.gougongji2:
				this.gougongji2();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.dagougongji1:
				this.dagougongji1();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.dagougongji2:
				this.dagougongji2();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.dagougongji3:
				this.dagougongji3();
				PersonAttack_nan1.dazhong = false;
				break;
			// The cases from attack1 through zuhe4_3 (attack1 to attack5, attackzhong1 to
			// attackzhong3 and the zuhe2, zuhe3 and zuhe4 steps) never touch dazhong, so any value
			// their handlers set outlasts this call.
			case PersonAttack_nan1.Hero_Attack.attack1:
				this.attack1();
				break;
			case PersonAttack_nan1.Hero_Attack.attack2:
				this.attack2();
				break;
			case PersonAttack_nan1.Hero_Attack.attack3:
				this.attack3();
				break;
			case PersonAttack_nan1.Hero_Attack.attack4:
				this.attack4();
				break;
			case PersonAttack_nan1.Hero_Attack.attack5:
				this.attack5();
				break;
			case PersonAttack_nan1.Hero_Attack.attackzhong1:
				this.attackzhong1();
				break;
			case PersonAttack_nan1.Hero_Attack.attackzhong2:
				this.attackzhong2();
				break;
			case PersonAttack_nan1.Hero_Attack.attackzhong3:
				this.attackzhong3();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe2_1:
				this.zuhe2_1();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe2_2:
				this.zuhe2_2();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe2_3:
				this.zuhe2_3();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe3_1:
				this.zuhe3_1();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe3_2:
				this.zuhe3_2();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe4_1:
				this.zuhe4_1();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe4_2:
				this.zuhe4_2();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe4_3:
				this.zuhe4_3();
				break;
			// kongzhongji, kongzuhe1 and miss clear dazhong, unlike the attack and zuhe cases
			// above them.
			case PersonAttack_nan1.Hero_Attack.kongzhongji:
				this.kongzhongji();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.kongzuhe1:
				this.kongzuhe1();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.miss:
				this.miss();
				PersonAttack_nan1.dazhong = false;
				break;
			// kongmiss does not clear dazhong, while miss above and daodimiss below do;
			// kongmiss_fangli further down follows the same rule as kongmiss.
			case PersonAttack_nan1.Hero_Attack.kongmiss:
				this.kongmiss();
				break;
			case PersonAttack_nan1.Hero_Attack.daodimiss:
				this.daodimiss();
				PersonAttack_nan1.dazhong = false;
				break;
			// kongattack1 through qishou1_2 leave dazhong unchanged.
			case PersonAttack_nan1.Hero_Attack.kongattack1:
				this.kongattack1();
				break;
			case PersonAttack_nan1.Hero_Attack.kongattack2:
				this.kongattack2();
				break;
			case PersonAttack_nan1.Hero_Attack.kongattack3:
				this.kongattack3();
				break;
			case PersonAttack_nan1.Hero_Attack.zhongjie1:
				this.zhongjie1();
				break;
			case PersonAttack_nan1.Hero_Attack.dmhuali1:
				this.dmhuali1();
				break;
			case PersonAttack_nan1.Hero_Attack.kongxiapi:
				this.kongxiapi();
				break;
			// The enum member kongxiapi_2 maps to the handler kongxiapi2, spelled without the
			// underscore; only this case links the two names.
			case PersonAttack_nan1.Hero_Attack.kongxiapi_2:
				this.kongxiapi2();
				break;
			case PersonAttack_nan1.Hero_Attack.qishou1_2:
				this.qishou1_2();
				break;
			// Every case whose name contains feibiao clears dazhong, here and in the dmyuancheng,
			// kongyuancheng and _fangli groups. The neighbouring dmyuancheng_yuandi and
			// kongyuancheng1 cases and their _fangli forms do not.
			case PersonAttack_nan1.Hero_Attack.qishoufeibiao:
				this.qishoufeibiao();
				PersonAttack_nan1.dazhong = false;
				break;
			// dmzhongji1 to dmzhongji3, luanwuxuli, luanwu1 and luanwu2 all leave dazhong as their
			// handlers set it.
			case PersonAttack_nan1.Hero_Attack.dmzhongji1:
				this.dmzhongji1();
				break;
			case PersonAttack_nan1.Hero_Attack.dmzhongji2:
				this.dmzhongji2();
				break;
			case PersonAttack_nan1.Hero_Attack.dmzhongji3:
				this.dmzhongji3();
				break;
			case PersonAttack_nan1.Hero_Attack.luanwuxuli:
				this.luanwuxuli();
				break;
			case PersonAttack_nan1.Hero_Attack.luanwu1:
				this.luanwu1();
				break;
			case PersonAttack_nan1.Hero_Attack.luanwu2:
				this.luanwu2();
				break;
			case PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi:
				this.dmyuancheng_yuandi();
				break;
			case PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao:
				this.dmyuancheng_feibiao();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1:
				this.dmyuancheng_feibiao1();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2:
				this.dmyuancheng_feibiao2();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.kongyuancheng1:
				this.kongyuancheng1();
				break;
			case PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao:
				this.kongyuancheng_feibiao();
				PersonAttack_nan1.dazhong = false;
				break;
			// dazhao1_0 leaves dazhong alone, while dazhao1_2 and, further down, dazhao1_2_fangli
			// both clear it.
			case PersonAttack_nan1.Hero_Attack.dazhao1_0:
				this.dazhao1_0();
				break;
			case PersonAttack_nan1.Hero_Attack.dazhao1_2:
				this.dazhao1_2();
				PersonAttack_nan1.dazhong = false;
				break;
			// Of the fangyu cases only fangyu1 clears dazhong; fangyu2, fangyu_fan and fangyu3
			// leave it unchanged.
			case PersonAttack_nan1.Hero_Attack.fangyu1:
				this.fangyu1();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.fangyu2:
				this.fangyu2();
				break;
			case PersonAttack_nan1.Hero_Attack.fangyu_fan:
				this.fangyu_fan();
				break;
			case PersonAttack_nan1.Hero_Attack.fangyu3:
				this.fangyu3();
				break;
			// zhengtuo and zhengtuo_fuhuo both clear dazhong, as does jiaohuti; touji1 between
			// them does not.
			case PersonAttack_nan1.Hero_Attack.zhengtuo:
				this.zhengtuo();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo:
				this.zhengtuo_fuhuo();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.touji1:
				this.touji1();
				break;
			case PersonAttack_nan1.Hero_Attack.jiaohuti:
				this.jiaohuti();
				PersonAttack_nan1.dazhong = false;
				break;
			// The qiang_ cases from here through qiang_qishou never touch dazhong.
			case PersonAttack_nan1.Hero_Attack.qiang_attack1:
				this.qiang_attack1();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_attack2:
				this.qiang_attack2();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_attack3:
				this.qiang_attack3();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_attack4:
				this.qiang_attack4();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_kongattack1:
				this.qiang_kongattack1();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_kongattack1_1:
				this.qiang_kongattack1_1();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_kongattack2:
				this.qiang_kongattack2();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_attackzhong1:
				this.qiang_attackzhong1();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_kongzhongji:
				this.qiang_kongzhongji();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_1:
				this.qiang_tingdungongji1_1();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_2:
				this.qiang_tingdungongji1_2();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_3:
				this.qiang_tingdungongji1_3();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji2_1:
				this.qiang_tingdungongji2_1();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji2_2:
				this.qiang_tingdungongji2_2();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji3_1:
				this.qiang_tingdungongji3_1();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_xuli:
				this.qiang_xuli();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_xuligongji:
				this.qiang_xuligongji();
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_qishou:
				this.qiang_qishou();
				break;
			// These four fangfan cases, for qiang and for dajian, are the only qiang_ and dajian_
			// states in this switch that clear dazhong.
			case PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong:
				this.qiang_fangfanchenggong();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.qiang_fangfan:
				this.qiang_fangfan();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_fangfan:
				this.dajian_fangfan();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_fangfanchenggong:
				this.dajian_fangfanchenggong();
				PersonAttack_nan1.dazhong = false;
				break;
			// huanqiang, huanjian and every dajian_ attack, xuligongji and attackzhong case below
			// leave dazhong unchanged.
			case PersonAttack_nan1.Hero_Attack.huanqiang:
				this.huanqiang();
				break;
			case PersonAttack_nan1.Hero_Attack.huanjian:
				this.huanjian();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_attack1:
				this.dajian_attack1();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_attack2:
				this.dajian_attack2();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_attack3:
				this.dajian_attack3();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_kongattack1:
				this.dajian_kongattack1();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_xuligongji1:
				this.dajian_xuligongji1();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_xuligongji2:
				this.dajian_xuligongji2();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_attackzhong1:
				this.dajian_attackzhong1();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_attackzhong2:
				this.dajian_attackzhong2();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_attackzhong3:
				this.dajian_attackzhong3();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1:
				this.dajian_kongattackzhong1();
				break;

			// Hero_Attack.X and PersonAttack_nan1.Hero_Attack.X name the same nested enum, since
			// the short form resolves to it inside the class, so the two spellings are
			// interchangeable in these case labels.
			case Hero_Attack.luodi_big:
				this.luodi_big();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.shiqu:
				this.shiqu();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.jiuren:
				this.jiuren();
				PersonAttack_nan1.dazhong = false;
				break;

			// Every case from kaixiangzi through zhuanshen clears dazhong after its handler,
			// including all the shangtizi, xiatizi and tizidaiji variants.
			case PersonAttack_nan1.Hero_Attack.kaixiangzi:
				this.kaixiangzi();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.hejiu:
				this.hejiu();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.kaixiangzinb:
				this.kaixiangzinb();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.kaixiangzifl:
				this.kaixiangzifl();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_bianshen:
				this.zhouyin_bianshen();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.shangtizi:
				this.shangtizi();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.xiatizi:
				this.xiatizi();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.shangtizi_over:
				this.shangtizi_over();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.xiatizi_over:
				this.xiatizi_over();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.shangtizi_loop:
				this.shangtizi_loop();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.shangtizi_loop2:
				this.shangtizi_loop2();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.xiatizi_loop:
				this.xiatizi_loop();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.xiatizi_loop2:
				this.xiatizi_loop2();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.tizidaiji1:
				this.tizidaiji1();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.tizidaiji2:
				this.tizidaiji2();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhuanshen:
				this.zhuanshen();
				PersonAttack_nan1.dazhong = false;
				break;
			// jiting, miss_jiting, dajian_qishou and the two dajian_zhongduangongji cases leave
			// dazhong unchanged. Plain jiting does not clear it, but jiting_fangli further down
			// does.
			case PersonAttack_nan1.Hero_Attack.jiting:
				this.jiting();
				break;
			case PersonAttack_nan1.Hero_Attack.miss_jiting:
				this.miss_jiting();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_qishou:
				this.dajian_qishou();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji1:
				this.dajian_zhongduangongji1();
				break;
			case PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji2:
				this.dajian_zhongduangongji2();
				break;
			// Every zhouyin_ case in this switch clears dazhong. That covers zhouyin_bianshen
			// above, these cases, zhouyin_fenshen below and the zhouyin_ _fangli variants.
			case PersonAttack_nan1.Hero_Attack.zhouyin_baozou:
				this.zhouyin_baozou();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_zhongji:
				this.zhouyin_zhongji();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_pomu:
				this.zhouyin_pomu();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_jiguang:
				this.zhouyin_jiguang();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan:
				this.zhouyin_yanshizhadan();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong:
				this.zhouyin_yanshizhadankong();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_yunshi:
				this.zhouyin_yunshi();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_xishou:
				this.zhouyin_xishou();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_fanghu:
				this.zhouyin_fanghu();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_nuhou:
				this.zhouyin_nuhou();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_zanting:
				this.zhouyin_zanting();
				PersonAttack_nan1.dazhong = false;
				break;
			// qidao, qidaofl, chushoufangyuta and the three zhaohuanfangyuta and zhaohuanbushoujia
			// pairs never touch dazhong.
			case PersonAttack_nan1.Hero_Attack.qidao:
				this.qidao();
				break;
			case PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1:
				this.zhaohuanfangyuta1();
				break;
			case PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia1:
				this.zhaohuanbushoujia1();
				break;
			case PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2:
				this.zhaohuanfangyuta2();
				break;
			case PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia2:
				this.zhaohuanbushoujia2();
				break;
			case PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3:
				this.zhaohuanfangyuta3();
				break;
			case PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia3:
				this.zhaohuanbushoujia3();
				break;
			case PersonAttack_nan1.Hero_Attack.chushoufangyuta:
				this.chushoufangyuta();
				break;
			case PersonAttack_nan1.Hero_Attack.qidaofl:
				this.qidaofl();
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_fenshen:
				this.zhouyin_fenshen();
				PersonAttack_nan1.dazhong = false;
				break;

			// Most _fangli cases match their plain counterparts on the dazhong reset. The miss,
			// feibiao, zhouyin and dazhao1_2 variants clear it, while the kongmiss, yuandi,
			// kongyuancheng1, zhongjie1, attack, xuli and zuhe variants do not. tizi_fangli and
			// jiting_fangli also clear it.
			case Hero_Attack.miss_fangli:
				this.miss_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.tizi_fangli:
				this.tizi_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.jiting_fangli:
				this.jiting_fangli();
				PersonAttack_nan1.dazhong = false;
				break;

			case Hero_Attack.kongmiss_fangli:
				this.kongmiss_fangli();
				break;
			case Hero_Attack.dmyuancheng_yuandi_fangli:
				this.dmyuancheng_yuandi_fangli();
				break;
			case Hero_Attack.dmyuancheng_feibiao_fangli:
				this.dmyuancheng_feibiao_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.dmyuancheng_feibiao1_fangli:
				this.dmyuancheng_feibiao1_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.dmyuancheng_feibiao2_fangli:
				this.dmyuancheng_feibiao2_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.kongyuancheng1_fangli:
				this.kongyuancheng1_fangli();
				break;
			case Hero_Attack.kongyuancheng_feibiao_fangli:
				this.kongyuancheng_feibiao_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.zhongjie1_fangli:
				this.zhongjie1_fangli();
				break;

			// The attack, kongattack, attackzhong, xuli, kongattackzhong and zuhe _fangli cases
			// from here to zuhe4_fangli never touch dazhong.
			case PersonAttack_nan1.Hero_Attack.attack1_fangli:
				this.attack1_fangli();
				break;
			case PersonAttack_nan1.Hero_Attack.attack2_fangli:
				this.attack2_fangli();
				break;
			case PersonAttack_nan1.Hero_Attack.attack3_fangli:
				this.attack3_fangli();
				break;
			case PersonAttack_nan1.Hero_Attack.attack4_fangli:
				this.attack4_fangli();
				break;
			case PersonAttack_nan1.Hero_Attack.attack5_fangli:
				this.attack5_fangli();
				break;
			case Hero_Attack.kongattack1_fangli:
				this.kongattack1_fangli();
				break;
			case Hero_Attack.attackzhong1_fangli:
				this.attackzhong1_fangli();
				break;

			case Hero_Attack.xuli_fangli:
				this.xuli_fangli();
				break;
			case Hero_Attack.xuligongji_fangli:
				this.xuligongji_fangli();
				break;
			// xuligongji_fangli_run is a separate enum member with its own handler, not an alias
			// of xuligongji_fangli above.
			case Hero_Attack.xuligongji_fangli_run:
				this.xuligongji_fangli_run();
				break;

			case PersonAttack_nan1.Hero_Attack.kongattackzhong1_fangli:
				this.kongattackzhong1_fangli();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe1_fangli:
				this.zuhe1_fangli();
				break;

			case PersonAttack_nan1.Hero_Attack.zuhe2_fangli:
				this.zuhe2_fangli();
				break;

			case PersonAttack_nan1.Hero_Attack.zuhe3_fangli:
				this.zuhe3_fangli();
				break;
			case PersonAttack_nan1.Hero_Attack.zuhe4_fangli:
				this.zuhe4_fangli();
				break;

			case PersonAttack_nan1.Hero_Attack.zhouyin_baozou_fangli:
				this.zhouyin_baozou_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_zanting_fangli:
				this.zhouyin_zanting_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case PersonAttack_nan1.Hero_Attack.zhouyin_fenshen_fangli:
				this.zhouyin_fenshen_fangli();
				PersonAttack_nan1.dazhong = false;
				break;
			case Hero_Attack.dazhao1_2_fangli:
				this.dazhao1_2_fangli();
				// The bare dazhong here is the same static field written as
				// PersonAttack_nan1.dazhong in the other cases.
				dazhong = false;
				break;
			// From xiahua to the end of the switch, none of the cases touch dazhong: xiahua, every
			// quan_ case, fangli_shanbi and every shuangchi_ case.
			case PersonAttack_nan1.Hero_Attack.xiahua:
				this.xiahua();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_attack1:
				this.quan_attack1();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_attack2:
				this.quan_attack2();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_attack3:
				this.quan_attack3();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_attack4:
				this.quan_attack4();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_attackzhong1:
				this.quan_attackzhong1();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_attackzhong2:
				this.quan_attackzhong2();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_attackzhong3:
				this.quan_attackzhong3();
				break;

			case PersonAttack_nan1.Hero_Attack.quan_kongattack1:
				this.quan_kongattack1();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1:
				this.quan_kongattackzhong1();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe1:
				this.quan_zuhe1();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe2_1:
				this.quan_zuhe2_1();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe2_2:
				this.quan_zuhe2_2();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe2_3:
				this.quan_zuhe2_3();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe3:
				this.quan_zuhe3();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe4:
				this.quan_zuhe4();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe5_1:
				this.quan_zuhe5_1();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe5_2:
				this.quan_zuhe5_2();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zuhe5_3:
				this.quan_zuhe5_3();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_shanbi:
				this.quan_shanbi();
				break;
			// fangli_shanbi sits among the quan_ cases but is its own enum member, dispatched to
			// its own handler like the rest.
			case PersonAttack_nan1.Hero_Attack.fangli_shanbi:
				this.fangli_shanbi();
				break;
			case PersonAttack_nan1.Hero_Attack.quan_zhua:
				this.quan_zhua();
				break;
			// The shuangchi_ cases only call their handlers. Any change to dazhong, the locks or
			// other shared state comes from the handler itself, not from this switch.
			case PersonAttack_nan1.Hero_Attack.shuangchi_attack1:
				this.shuangchi_attack1();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_attack2:
				this.shuangchi_attack2();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_attack3:
				this.shuangchi_attack3();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_attack4:
				this.shuangchi_attack4();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_attackzhong1:
				this.shuangchi_attackzhong1();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_attackzhong2:
				this.shuangchi_attackzhong2();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing:
				this.shuangchi_attackzhongbianxing();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_attackqingbianxing:
				this.shuangchi_attackqingbianxing();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongattack1:
				this.shuangchi_kongattack1();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongattack2:
				this.shuangchi_kongattack2();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongattack3:
				this.shuangchi_kongattack3();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhong1:
				this.shuangchi_kongattackzhong1();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhong2:
				this.shuangchi_kongattackzhong2();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongattackqingbianxing:
				this.shuangchi_kongattackqingbianxing();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhongbianxing:
				this.shuangchi_kongattackzhongbianxing();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe1_1:
				this.shuangchi_zuhe1_1();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe1_2:
				this.shuangchi_zuhe1_2();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe1_3:
				this.shuangchi_zuhe1_3();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe2_1:
				this.shuangchi_zuhe2_1();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe2_2:
				this.shuangchi_zuhe2_2();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe3:
				this.shuangchi_zuhe3();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe4:
				this.shuangchi_zuhe4();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongzuhe1:
				this.shuangchi_kongzuhe1();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongzuhe2:
				this.shuangchi_kongzuhe2();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_kongzuhe3:
				this.shuangchi_kongzuhe3();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_shanbi:
				this.shuangchi_shanbi();
				break;
			case PersonAttack_nan1.Hero_Attack.shuangchi_zhongjie:
				this.shuangchi_zhongjie();
				break;
			}
		}
		else
		{
			// Runs whenever the animation state is not attack, whatever this.state holds. This is
			// the only place in the method where the two locks are cleared, so while the animation
			// stays in attack they keep the values the handlers gave them.
			this.attackLock = false;
			this.attackLockjn = false;
			// quan_zhongjiepd is static, so any instance leaving the attack animation state clears
			// it for every instance.
			PersonAttack_nan1.quan_zhongjiepd = false;
		}
	}

	/// <summary>
	/// Has no link to AttackUpdate and changes only Camera.main. It does not save or restore the
	/// previous culling mask, background color or clear flags, so they stay changed after it
	/// returns.
	/// </summary>
	public void dazhao()
	{
		// Camera.main is the camera tagged MainCamera and is null if there is none, so the scene
		// needs one before this runs. NameToLayer returns a layer index; an index of 8, for
		// example, gives a mask of 1 << 8 = 256, which selects that one layer only. If no layer is
		// named "ren" it returns -1, and because C# uses only the low five bits of an int shift
		// count, 1 << -1 becomes 1 << 31, the mask for layer 31.
		Camera.main.cullingMask = 1 << LayerMask.NameToLayer("ren");
		// Red, green and blue are zero, so the fill is black. The alpha argument is 5f, and the
		// Color constructor stores components as given without clamping them to 0 to 1.
		Camera.main.backgroundColor = new Color(0f, 0f, 0f, 5f);
		// SolidColor makes the camera clear to backgroundColor before drawing, so together with
		// the mask above only objects on the "ren" layer appear, over black.
		Camera.main.clearFlags = CameraClearFlags.SolidColor;
	}
}
