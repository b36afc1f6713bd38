/*
 * Resolves each trigger contact against this enemy. The other collider's name decides which
 * attacker landed, and a one-shot gate for that source lets one contact count before it is closed:
 * tmpd for nan1 and jianqi1, tmpd2 for nan2, tmpd3 for the nv1 objects, tmpd4 for nv2 and
 * tmpd_nv2dingshen for jian_dingshen. For weapon contacts, the attacker's attack state or
 * animation clip time then picks the life loss, the z and y values, a Houzihit reaction,
 * dajitexiao calls, the nuqi and lianji counters and an addpingjia_* call. Much of this runs only
 * while the attacker's caozuo_* component is enabled, and bonus life loss is drawn from
 * zhuangtai's pingjia, gongjiadd and buff timers. A fangyu case returns early. Otherwise the
 * method ends in a life check that spawns the siwang effect, opens jingyuan on the killer, moves
 * the object away and destroys it.
 */
using UnityEngine;

public partial class JiankeHit : MonoBehaviour {
	
	/// <summary>
	/// Unity calls this once for each collider that enters this object's trigger. Several name
	/// tests are separate if statements rather than one chain, so one call can pass through more
	/// than one source block before the life check at the bottom.
	/// </summary>
	void OnTriggerEnter(Collider other){
// A dead enemy ignores every further contact, so no damage, combo, rage or score is added after
// death. Its own collider, passed by the nv2 grab in FixedUpdate, still reaches the death check.
if(life <= 0f && other != GetComponent<CharacterController>()){
return;
}
// tmpd must be true for a nan1 weapon contact to count, and it is cleared a few steps down. A
// weapon that stays inside the trigger, or touches again, is therefore ignored until tmpd is set
// true again.
if(other.gameObject.name =="wuqi_nan1" && tmpd == true){
	// The pingjia, gongjiadd and buff life loss in this block is only added while caozuo_nan1 is
	// enabled. Each move's own base life loss is added further down, under the same test.
	if(nan1.GetComponent<caozuo_nan1>().enabled){
		// Random.Range(0, 10) returns an integer from 0 to 9, so "> 5" passes on 6 to 9, a 40%
		// chance. BloodAmount only grows while it is below 0.2, so a value of 0.1 becomes 0.6 and
		// further hits add nothing until it falls under 0.2 again.
		if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
			BleedBehavior.BloodAmount += 0.5f;
		BleedBehavior.minBloodAmount = 0.0f;
		// The bonus is added in two cases: when the enemy is in the attack state with a
		// JiankeAttack state other than fangyu, and in the else branch unless the fangyu test
		// holds. The only contact that skips the bonus is the fangyu case: the attack state with
		// JiankeAttack fangyu, or this component's own state equal to fangyushouji.
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		// The pingjia table adds 2.5, 5, 10, 17.5 or 25 for pingjia 3 to 7, and nothing for any
		// other value. Example: pingjia 5, gongjiadd_nan1 8 and both buff timers at 0 give 10 + 8
		// × 0.5 = 14 life, before the move's own base life loss.
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nan1*0.5f;
		// An attack buff or a wudi buff on nan1 adds the flat buff_gongjiadd. Having both at once
		// still adds it only one time.
		if(zhuangtai.buff_gongjitime_nan1>0 || zhuangtai.buff_wuditime_nan1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if(!((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji)){
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nan1*0.5f;
		if(zhuangtai.buff_gongjitime_nan1>0 || zhuangtai.buff_wuditime_nan1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}}
	}
	
	// These steps run for every counted nan1 weapon contact, whether or not caozuo_nan1 is
	// enabled, and before the move is known. The gate closes, tm restarts at 0, the static
	// PersonAttack_nan1.dazhong is raised and nuqi_nan1 grows by 1.
	tmpd = false;
	tm = 0;
	PersonAttack_nan1.dazhong = true;
	// 0.2 is only the default. Almost every move branch below writes its own mintime, so this
	// value is only left for moves that do not set one.
	mintime = 0.2f;
	zhuangtai.nuqi_nan1 += 1.0f;
	// The move comes from nan1's PersonAttack_nan1 state. The last link of the chain tests nan1's
	// PersonAnimation_nan1 state for xiapiluodi instead. A state matching no link gets only the
	// common steps above and the bonus block.
	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1){
		mintime = 0.3f;
		z = 1.5f;
		// When the enemy is in the attack state and not in fangyu, only the texiao1 dajitexiao
		// call runs and no Houzihit method is called, so its own attack animation is not replaced.
		// Life is still lowered in the block after this if.
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-55,1.5f);
		}else{
		// The fangyu case calls Houzifangyu and the fangyu dajitexiao call, shakes the camera only
		// while caozuo_nan1 is enabled, and returns. The return skips the base life loss and the
		// life check at the end. The gate, dazhong, mintime and nuqi_nan1 changes above have
		// already been made and stay.
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		// The reaction only runs while caozuo_nan1 is enabled. On the ground, a contact while the
		// enemy is in jumpluodi and its own beijiluodi clip time is still below luodilianzhao
		// takes Houzihit6. Any other grounded contact sets z to 1.5 and takes Houzihit1. In the
		// air, Houzihit6 is used.
		if(nan1.GetComponent<caozuo_nan1>().enabled){
				if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit6();
	}else{
		z = 1.5f;
	Houzihit1();
	}}else{
		Houzihit6();
	}}
		dajitexiao(texiao1,0,0,-55,1.5f);}
		// lianjicc.lianji grows by one and lianjidjs is refilled to 1 for every counted contact
		// while caozuo_nan1 is enabled. The xueji dajitexiao calls and xueji3's chuxue share a 50%
		// roll, since "< 5" passes on 0 to 4.
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if (Random.Range (0, 10) < 5) {
			dajitexiao (xueji1, 0, 195, -5, 1.5f);
			dajitexiao (xueji2, 0, 185, 0, 1.5f);
			xueji3.GetComponent<xueji1> ().chuxue (gameObject);
		}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
		// This base life loss comes on top of the bonus block. With the 14 from the earlier
		// example, one attack1 contact removes 29 life.
		life -= 15;}
	}
	
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2){
		mintime = 0.3f;
		z = 2.5f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-10,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	Houzihit2();
	}}else{
		Houzihit7();
	}}
		dajitexiao(texiao1,0,0,-10,1.5f);}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
		life -= 15;}
	}
	
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3){
		mintime = 0.3f;
		// z starts at 10 for attack3, but a plain grounded contact lowers it to 3 before
		// Houzihit3. Only the jumpluodi and airborne Houzihit6 paths keep z at 10.
		z = 10f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,55,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
				if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit6();
	}else{
		z = 3f;
	Houzihit3();
	}}else{
		Houzihit6();
	}}
		dajitexiao(texiao1,0,0,55,1.5f);}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		// The static MouseLookcc.layuan flag is raised with a fixed layuanfx of 1. Later moves
		// derive layuanfx from an animation clip time instead.
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 1;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		// attack3 is the only plain nan1 attack that also shakes the camera on a counted contact,
		// with Shake arguments 2 and 7.
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7);
		wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
		life -= 15;}
	}
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4){
		mintime = 0.2f;
		// attack4 is split by the time of nan1's putonggongji4 clip into four windows: 0.2 to 0.4,
		// 0.5 to 0.7, 0.8 to 1.0 and 1.6 to 1.9 seconds. A contact at 0.45 or 1.2 seconds matches
		// none of them. It gets no dajitexiao call, no reaction and no base life loss, only the
		// common steps and the bonus block.
		if(nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f){
		// Every attack4 window but the last uses z 0.01 and mintime 0.2, so the gate values stay
		// short across the rapid hits of this clip.
		z = 0.01f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
				if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	Houzihit1();
	}}else{
		Houzihit7();
	}}}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		// layuanfx takes the putonggongji4 clip time from the Animation on JiankeAnimation's
		// target, not from nan1 directly, and negates it. A contact at 0.3 seconds gives -0.3.
		MouseLookcc.layuanfx = -gameObject.GetComponent<JiankeAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
		dajitexiao(texiao1,0,0,25,1.5f);
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
		life -= 15;}}
		else	if(nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f&& nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f){
		z = 0.01f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
				if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit6();
	}else{
	Houzihit2();
	}}else{
		Houzihit6();
	}}}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -gameObject.GetComponent<JiankeAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
		dajitexiao(texiao1,0,0,-15,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
		life -= 15;}}
		else	if(nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f&& nan1.GetComponent<Animation>()["putonggongji4"].time < 1f){
		z = 0.01f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	Houzihit1();
	}}else{
		Houzihit7();
	}}}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		// Here the clip time is doubled before it is negated, so a contact at 0.9 seconds gives
		// -1.8.
		MouseLookcc.layuanfx = - gameObject.GetComponent<JiankeAnimation>().target.GetComponent<Animation>()["putonggongji4"].time *2;
		dajitexiao(texiao1,0,0,25,1.5f);
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
		life -= 15;}}
		else	if(nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f){
		// The last attack4 window uses mintime 0.35 and z 18. On the xueji roll it also sets
		// Time.timeScale to 0.8. Time.timeScale is a global value and stays there until other code
		// changes it.
		mintime = 0.35f;
		z = 18;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
				if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit6();
	}else{
	Houzihit7();
	}}else{
		Houzihit6();
	}}}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = - gameObject.GetComponent<JiankeAnimation>().target.GetComponent<Animation>()["putonggongji4"].time *2;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
		dajitexiao(texiao1,0,0,-35,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		Time.timeScale = 0.8f;
		}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
		life -= 15;}}
		
	
	}
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5){
		mintime = 0.3f;
		z = 6.0f;
		
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Houzihit10();
		}

		dajitexiao(texiao2,0,0,-55,1.5f);
		
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -2;
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		Time.timeScale = 0.4f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7);
		zhuangtai.nuqi_nan1 += 8;
		wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"putonggongji5_nan1");
		life -= 35;}
	}
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2){
		z = 3.5f;
		y = 0.5f;
		// ss is drawn once per contact from Random.Range(0, 3), giving 0, 1 or 2. In the jumpluodi
		// and airborne cases both 0 and 2 pick Houzihit7, so that reaction comes up two times in
		// three and Houzihit6 one time in three.
		int ss = Random.Range(0, 3);
		mintime = 0.1f;
		// Between 1.55 and 1.8 seconds of nan1's dimianhuali2 clip, z becomes 0 and y 0.1. The
		// CharacterController radius is cut to 0.00011 and Houzihitfukong plays. This method does
		// not set the radius back.
		if(nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f){
		z = 0;
		y = 0.1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		GetComponent<CharacterController>().radius = 0.00011f;
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
		// The 0.3 time scale in this window is only applied while caozuo_nan1 is enabled, together
		// with the camera shake.
		Time.timeScale = 0.3f;}
		Houzihitfukong();
		}}
		else{
		// Outside the window, jumpluodi and airborne contacts use z 8.5, and a plain grounded
		// contact uses z 3 with Houzihit1, 2 or 3 picked by ss. Unlike most moves, this reaction
		// does not test caozuo_nan1.
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		z = 8.5f;
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}
		
		}else{
		z = 3;
		if(ss ==0){
		Houzihit1();
		}else if(ss ==1){
		Houzihit2();
		}else if(ss ==2){
		Houzihit3();
		}
		}}else{
		z = 8.5f;
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}}}}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		MouseLookcc.layuan = true;
		// layuanfx is positive here and grows with the dimianhuali2 clip time. A contact at 1.6
		// seconds gives 3.2.
		MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(texiao1,0,0,5,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,75,-5,1.5f);
		dajitexiao(xueji2,0,85,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
		life -= 15;}
		}
	
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1){
		z = 3.5f;
		y = 0.5f;
		int ss = Random.Range(0, 3);
		mintime = 0.1f;
		// Only the 0.25 to 0.5 second window of zhongjieji_KongZhong_1 produces a reaction, with y
		// 0.01 and the radius cut. Outside it the enemy only gets the texiao3 calls, the lianji
		// counters and the base life loss, which is 10 here rather than 15.
		if(nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f){
		z = 0;
		y = 0.01f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao3,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		GetComponent<CharacterController>().radius = 0.00011f;
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
}
		Houzihitfukong();
		}}

		if(nan1.GetComponent<caozuo_nan1>().enabled){
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(texiao3,0,0,5,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,75,-5,1.5f);
		dajitexiao(xueji2,0,85,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
		life -= 10;}
		}
	
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1){
		// dmhuali1 uses z -0.1 and makes no addpingjia_nan1 call. A plain grounded contact picks
		// Houzihit1 or Houzihit2 on a 50% roll.
		z = -0.1f;
		mintime = 0.1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	if(Random.Range(0,10)<5){
			Houzihit1();
	}else{
	Houzihit2();
	}
	}
	}else{
		Houzihit6();
	}
		// This dajitexiao call uses scale 2.5, and the xueji calls below use 2.5 too, larger than
		// the 1.5 of the other plain nan1 moves.
		dajitexiao(texiao1,0,0,-55,2.5f);
		}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		// layuanfx takes the negated dimianhualijineng1 clip time of nan1.
		MouseLookcc.layuanfx = - nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,2.5f);
		dajitexiao(xueji2,178,135,55,2.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		life -= 15;}
	}
	
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2){
		y = 0;
		z = 3.5f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		// Between 1.4 and 1.6 seconds of dimianqishou1_2, both xueji dajitexiao calls and chuxue
		// always run and Houzihit3 is used. Elsewhere the reaction follows the grounded, jumpluodi
		// and airborne choice with a random Houzihit1 or Houzihit2. Both paths set mintime 0.3.
		if(nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f){
		z = 3.5f;
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		Houzihit3();
		mintime = 0.3f;
		}else{
		mintime = 0.3f;
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	if(Random.Range(0,10)<5){
			Houzihit1();
	}else{
	Houzihit2();
	}
	}
	}else{
		Houzihit6();
	}
		}
		// Random.Range with integer bounds excludes the upper bound, so this angle argument is an
		// integer from 1 to 349.
		dajitexiao(texiao1,0,0,Random.Range(1,350),1.5f);}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
		// Every counted qishou1_2 contact while caozuo_nan1 is enabled sets Time.timeScale to 0.8.
		Time.timeScale = 0.8f;
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"qishou_nan1");
		life -= 15;}
	}
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji){
		// dmzhongji runs no fangyu or attack-state test. Houzihitfukong with y 1 and z 0.5 and the
		// texiao1 call always run, whatever the state of caozuo_nan1. The 35 base life loss only
		// applies while it is enabled.
		mintime = 0.3f;
		y = 1;
		z = 0.5f;
		Houzihitfukong();
		dajitexiao(texiao1,0,0,-95,1.5f);
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
		life -= 35;}
		}
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3){
		// mintime 0.6 is among the largest values in the nan1 block. Houzihit10 with z 8 plays
		// unconditionally, and the 9 extra nuqi_nan1 and 3 pingjia points only apply while
		// caozuo_nan1 is enabled.
		mintime = 0.6f;
		z = 8;
		Houzihit10();
		dajitexiao(texiao1,0,0,5,1.5f);
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 1.5f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
		zhuangtai.nuqi_nan1 += 9;
		wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"zhongji_nan1");
		life -= 35;
		}
	}
		
			else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao){
		// kongshangtiao calls Houzihitfukong with y 1.5 and no fangyu test. Its dajitexiao and
		// xueji calls use scale 5.5, and a counted contact removes 22 life.
		y = 1.5f;
		z = 0.2f;
		mintime = 0.1f;
		Houzihitfukong();
		dajitexiao(texiao1,0,0,88,5.5f);
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,86,135,55,5.5f);
		dajitexiao(xueji2,178,135,55,5.5f);
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		Time.timeScale = 0.8f;
		zhuangtai.nuqi_nan1 += 2;
		wupin.GetComponent<lianjicc>().addpingjia_nan1(2,"shangtiaokong_nan1");
		life -= 22;}
	}
			else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1){
		mintime = 0.3f;
		z = 1;
		// The kongattack moves use y -2, except kongattack3 with y 0.5. Their Houzihit reaction
		// only runs while caozuo_nan1 is enabled.
		y = -2;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-25,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
		}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Houzihit6();}
		dajitexiao(texiao1,0,0,-25,1.5f);}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
		life -= 15;}
	}
	else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2){
		mintime = 0.3f;
		z = 1;
		y = -2;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-20,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Houzihit7();}
		dajitexiao(texiao1,0,0,-20,1.5f);}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
		life -= 15;}
	}
	else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3){
		mintime = 0.3f;
		z = 0.5f;
		y = 0.5f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,15,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Houzihit6();}
		dajitexiao(texiao1,0,0,15,1.5f);}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
		// kongattack3 removes 25 base life, against 15 for kongattack1 and kongattack2.
		life -= 25;}
	}
	else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2){
		z = 3;
		y = 0.5f;
		int ss = Random.Range(0, 3);
		mintime = 0.1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		// The Houzihitfukong window of konghuali2 is 1.65 to 1.85 seconds of kongzhonghuali2,
		// using y 0.2, z 0 and the radius cut. Outside it the ss choice runs as in dmhuali2, with
		// z kept at 3.
		if(nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f){
		y = 0.2f;
		z = 0;
		GetComponent<CharacterController>().radius = 0.00011f;
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
		Time.timeScale = 0.3f;}
		Houzihitfukong();
		}else{
				if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}
		}else{
		z = 3;
		if(ss ==0){
		Houzihit1();
		}else if(ss ==1){
		Houzihit2();
		}else if(ss ==2){
		Houzihit3();
		}}
		}else{
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}}}
		dajitexiao(texiao1,0,0,5,1.5f);}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,75,-5,1.5f);
		dajitexiao(xueji2,0,85,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2kong_nan1");
		life -= 15;}
		}
		
			else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1){
		z = 0;
		y = 0;
		int ss = Random.Range(0, 3);
		// yy is one random integer from 0 to 349, shared by the texiao1 call and both xueji calls
		// so the three use the same angle.
		int yy = Random.Range(0, 350);
		// The radius is cut to 0.00001 on every konghuali1 contact, before the clip-time test, and
		// also when caozuo_nan1 is disabled.
		GetComponent<CharacterController>().radius = 0.00001f;
		
		// In the 0.2 to 0.6 second window of kongzhonghuali_1, only an enabled caozuo_nan1 leads
		// to anything further: y -8, z 3, Houzihit6, the xueji calls and 15 life. Outside the
		// window y is 2 and the reaction runs whatever the caozuo_nan1 state.
		if(nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f){
		mintime = 0.3f;
		y = -8;
		z = 3;
		
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Houzihit6();dajitexiao(texiao1,0,0,-5,1.5f);
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		life -= 15;}}
		else{
		mintime = 0.1f;
		y = 2;
		z = 0;
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}
		}else{
		z = 0;
		if(ss ==0){
		Houzihit1();
		}else if(ss ==1){
		Houzihit2();
		}else if(ss ==2){
		Houzihit3();
		}}
		}else{
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = - nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
		dajitexiao(texiao1,0,0,yy,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,yy,-5,1.5f);
		dajitexiao(xueji2,0,yy,0,1.5f);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"hualikong_nan1");
		life -= 15;}}
		}
		
		else	if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2){
		y = 0.3f;
		z = 0;
		mintime = 0.3f;
		// konghuali1_2 always calls Houzihitfukong with y 0.3 and cuts the radius to 0.00001. The
		// 0.4 time scale and 15 life only apply while caozuo_nan1 is enabled.
		Houzihitfukong();
		GetComponent<CharacterController>().radius = 0.00001f;
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Time.timeScale = 0.4f;
		dajitexiao(texiao1,0,0,-5,1.5f);
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		life -= 15;}
	}
	else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2){
		// tmpd, tm and dazhong get the same values the common steps already gave them.
		// Houzihitxiapi runs whatever the caozuo_nan1 state. An enabled caozuo_nan1 adds 35 life
		// loss, a 0.5 time scale and 3 pingjia points.
		tmpd = false;
		tm = 0;
		PersonAttack_nan1.dazhong = true;
		mintime = 0.3f;
		if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi){
		Houzihitxiapi();}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -1;
		Time.timeScale = 0.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
		life -= 35;}
	}
	else if(nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi){
		tmpd = false;
		tm = 0;
		PersonAttack_nan1.dazhong = true;
		mintime = 0.3f;
		if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi){
		Houzihitxiapi();}
		if(nan1.GetComponent<caozuo_nan1>().enabled){
			lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -1;
		wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
		life -= 35;}
	}
	else if(nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1){
		// nuqi_nan1 is set to 0 on every dazhao1_1 contact, after the common step added 1. The
		// dazhao3 clip time picks the phase: under 1 second Houzihit1, 1.25 to 1.5 Houzihitfukong,
		// 1.6 to 6 Houzihit6 with a 0.3 time scale at 3.3 to 3.8 and 4.9 to 5.2, and 6.5 to 6.7
		// Houzihitxiapi.
		zhuangtai.nuqi_nan1 = 0;
		mintime = 0.15f;
		z = 0;
		// A clip time in a gap, such as 1.1, 1.55, 6.2 or 7, gets no reaction. The texiao1 call
		// and the lianji and life steps below still run.
		if(nan1.GetComponent<Animation>()["dazhao3"].time < 1){
		z = 0.7f;
		Houzihit1();
		}else	if(nan1.GetComponent<Animation>()["dazhao3"].time > 1.25 && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f){
		z = 1f;
		y = 1.3f;
		Houzihitfukong();
		Time.timeScale = 0.4f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
		}else	if(nan1.GetComponent<Animation>()["dazhao3"].time > 1.6 && nan1.GetComponent<Animation>()["dazhao3"].time < 6){
		z = 0.8f;
		y = -0.2f;
		Houzihit6();
		MouseLookcc.layuan = true;
		// At 4 seconds of dazhao3 this gives -0.4, so layuanfx grows more negative the later the
		// contact comes in the clip.
		MouseLookcc.layuanfx = - nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 5);
		if(nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f ||nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time <5.2f){
		Time.timeScale = 0.3f;
		}}else	if(nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f){
		Houzihitxiapi();
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 8);
		Time.timeScale = 0.3f;
		}
		dajitexiao(texiao1,0,0,Random.Range(0,180),1.5f);
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"dazhao_nan1");
		// With integer bounds Random.Range(15, 20) returns 15 to 19, so each dazhao1_1 contact
		// removes between 15 and 19 base life.
		life -= Random.Range(15,20);}}
	}
	
	// jianqi1 shares tmpd with the nan1 weapon, so while either has closed the gate the other is
	// ignored too. The common values come first. With caozuo_nan1 disabled only 1 life is removed,
	// and none of the lianji, nuqi_nan1 or pingjia steps run.
	if(other.gameObject.name == "jianqi1" && tmpd == true){

		tmpd = false;
		tm = 0;
		PersonAttack_nan1.dazhong = true;
		mintime = 0.3f;
			y = 0.5f;
		z = 1;
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 1.5f;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		// An enemy in the attack state and not in fangyu only gets the dajitexiao calls and life
		// loss: 10 plus the pingjia, gongjiadd and buff bonus. "> 4" passes on 5 to 9, a 50% roll
		// for the xueji calls.
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		if(Random.Range(0,10) > 4){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nan1*0.5f;
		if(zhuangtai.buff_gongjitime_nan1>0 || zhuangtai.buff_wuditime_nan1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		
		// Any other enemy outside the fangyu case gets Houzihitfukong and the camera shake. Its
		// texiao1 and xueji calls use scale 3.5, and the same 10 plus bonus life loss follows.
		Houzihitfukong();
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8);
		
		dajitexiao(texiao1,0,0,-55,3.5f);
		if(Random.Range(0,10) > 4){
		dajitexiao(xueji1,86,135,55,3.5f);
		dajitexiao(xueji2,178,135,55,3.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nan1*0.5f;
		if(zhuangtai.buff_gongjitime_nan1>0 || zhuangtai.buff_wuditime_nan1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}
		// nuqi_nan1 and the addpingjia_nan1 call run for both non-fangyu cases while caozuo_nan1
		// is enabled. The fangyu case returned before reaching them.
		zhuangtai.nuqi_nan1 ++;
		wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"yuancheng_nan1");
		}else{
		life -=1;
		}

	}
	
		//男战士
	if(other.gameObject.name =="wuqi_nan2" && tmpd2 == true){
		if(nan2.GetComponent<caozuo_nan2>().enabled){
			if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
			BleedBehavior.BloodAmount += 0.5f;
		BleedBehavior.minBloodAmount = 0.0f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
			if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nan2*0.5f;
		if(zhuangtai.buff_gongjitime_nan2>0 || zhuangtai.buff_wuditime_nan2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if(!((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji)){
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}	
		life -= zhuangtai.gongjiadd_nan2*0.5f;
		if(zhuangtai.buff_gongjitime_nan2>0 || zhuangtai.buff_wuditime_nan2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}

		}}
	}
	
	tmpd2 = false;
	tm2 = 0;
	PersonAttack_nan2.dazhong = true;
	mintime2 = 0.2f;
	// nuqi_nan2 grows by 1.5 on every counted contact, before the move is known. This is the
	// figure the dazhao branches below subtract again.
	zhuangtai.nuqi_nan2 += 1.5f;

	// Most nan2 moves remove 20 base life instead of nan1's 15. For a plain grounded attack1
	// contact, z drops from 5.5 to 2.5 before Houzihit1.
	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1){
		mintime2 = 0.3f;
		z = 5.5f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,40,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
	if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit6();
	}else{
		z = 2.5f;
	Houzihit1();
	}}else{
		Houzihit6();
	}
		}
		dajitexiao(texiao1,0,0,40,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
	if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji1_nan2");
		life -= 20;
		}
	}
	
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2){
		mintime2 = 0.3f;
		z = 5.5f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,15,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
	if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
			// attack2 reverses attack1's choice: jumpluodi and airborne contacts take Houzihit7,
			// and a plain grounded contact takes Houzihit6.
			Houzihit7();
	}else{
	Houzihit6();
	}}else{
		Houzihit7();
	}}
		dajitexiao(texiao1,0,0,15,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);}
		// attack2 also shakes the camera, with Shake arguments 1.5 and 3, on each counted contact
		// while caozuo_nan2 is enabled.
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji2_nan2");
		
		life -= 20;
	}}
	
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3){
		mintime2 = 0.3f;
		// attack3 has no fangyu test. Houzihit10 only runs while caozuo_nan2 is enabled, so with
		// it disabled the enemy gets only the texiao1 call: no reaction and no base life loss.
		z = 6;
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Houzihit10();}
		dajitexiao(texiao1,0,0,-55,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -2;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 8);
		Time.timeScale = 0.7f;
		zhuangtai.nuqi_nan2 += 6.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
		life -= 20;
		}
	}
	
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie){
		// zhongjie calls Houzihit10 and a texiao1 call at a random angle from 0 to 349 whatever
		// the caozuo_nan2 state. Its base life loss of 35 is the largest of the plain nan2 moves.
		mintime2 = 0.3f;
		z = 6;
		Houzihit10();
		dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 8);
		Time.timeScale = 0.7f;
		zhuangtai.nuqi_nan2 += 2.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
		life -= 35;
		}
	}
	
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5){
		mintime2 = 0.3f;
		z = 2;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao2,0,0,-55,1.5f);}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		// Non-attacking, non-fangyu enemies hit by attack5 take Houzihit3. The chuxue roll uses
		// Random.Range(1, 10) < 5, which passes on 1 to 4 of the nine values 1 to 9, about 44%.
		Houzihit3();
		dajitexiao(texiao2,0,0,-55,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		if(Random.Range(1,10) <5){
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Time.timeScale = 0.4f;
	Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8);
		zhuangtai.nuqi_nan2 += 8.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
		life -= 20;}
	}
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3){
		mintime2 = 0.3f;
		z = 2;
		if(nan2.GetComponent<Animation>()["dazhao2new"].time > 4){
		z = 8;
		Houzihit10();
		Time.timeScale = 0.3f;
		}else{
		if(Random.Range(0,10) < 5){
		Houzihit6();}else{
		Houzihit7();}
		
		}
		dajitexiao(texiao2,0,0,-55,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
	Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.3f, 5);
		zhuangtai.nuqi_nan2 += 8.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");}
		// The 35 life loss sits outside the caozuo_nan2 test, so this phase lowers life whatever
		// the state of caozuo_nan2.
		life -= 35;}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1){
		mintime2 = 0.3f;
		y = 1;
		z = 1;
		// dmshangtiao1 calls Houzihitfukong with y 1 and z 1, and makes no addpingjia_nan2 call.
		// Its xueji calls and chuxue always run while caozuo_nan2 is enabled.
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,88,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		Houzihitfukong();
		dajitexiao(texiao1,0,0,88,2.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,86,135,55,2.5f);
		dajitexiao(xueji2,178,135,55,2.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
		life -= 20;}
	}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2){
		mintime2 = 0.1f;
		// dmshangtiao2 uses a tiny y of 0.008. Its xueji roll uses "< 8", which passes on 0 to 7,
		// an 80% chance, with scale 7 for both xueji calls.
		y = 0.008f;
		z = 1;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,55,1.5f);
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		Houzihitfukong();
		dajitexiao(texiao1,0,0,55,6);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 8){
		dajitexiao(xueji1,86,135,55,7);
		dajitexiao(xueji2,178,135,55,7);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"shangtiaozhuijia_nan2");
		life -= 20;}
	}
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2){
		z = 0;
		int ss = Random.Range(0, 3);
		mintime2 = 0.1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
		}else{
				if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		// Before 1.65 seconds of nan2's dimianhuali2 clip, y is 1 and ss picks Houzihit7 or
		// Houzihit6. From 1.65 on, y is 0.4 and Houzihitfukong runs. The 0.5 time scale below
		// needs a time strictly above 1.65.
		if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f){
		y = 1;
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}
		}else{
		y = 0.4f;
		Houzihitfukong();
		}
		dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,75,-5,1.5f);
		dajitexiao(xueji2,0,85,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6);
		if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f){
		Time.timeScale = 0.5f;}
		wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"huali_nan2");
		life -= 10;}
		// The radius cut runs after the caozuo_nan2 test, for attacking and reacting enemies
		// alike, but the fangyu return skips it.
		GetComponent<CharacterController>().radius = 0.00011f;
	}
	
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1){
		z= -0.1f;
		mintime2 = 0.1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
		}else{
				if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	if(Random.Range(0,10)<5){
			Houzihit1();
	}else{
	Houzihit2();
	}
	}
	}else{
		Houzihit6();
	}
		dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 4){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		}
		// dmhuali1 uses the smallest nan2 camera shake, Shake arguments 0.5 and 1. Its xueji roll
		// uses "< 4", which passes on 0 to 3, a 40% chance.
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 1);
		wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"putonggongjibianzhao_nan2");
		life -= 10;}
	}
		else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2){
		y = 0;
		z = 3.5f;
		mintime2 = 0.1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-55,1.5f);
		}else{
				if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	if(Random.Range(0,10)<5){
			Houzihit1();
	}else{
	Houzihit2();
	}
	}
	}else{
		Houzihit6();
	}
		dajitexiao(texiao1,0,0,-55,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
		// qishou1_2 for nan2 removes 20 base life and makes no addpingjia_nan2 call.
		life -= 20;}
	}
	
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2){
		y = 0.5f;
		z = 1;
		// mintime2 0.8 is the largest gate value in the nan2 block. qishou2 always calls
		// Houzihitfukong with y 0.5, with no fangyu test.
		mintime2 = 0.8f;
		Houzihitfukong();
		dajitexiao(texiao1,0,0,-55,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 4);
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"qishou_nan2");
		life -= 20;}
	}
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji){
		mintime2 = 0.3f;
		y = 1;
		z = 0.5f;
		Houzihitfukong();
		dajitexiao(texiao1,0,0,-95,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
		// dmzhongji sets Time.timeScale to 0.8 and gives another 1.5 nuqi_nan2, so one counted
		// contact raises nuqi_nan2 by 3 in total.
		Time.timeScale = 0.8f;
		zhuangtai.nuqi_nan2 += 1.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");
		life -= 20;}
		}
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2){
		mintime2 = 0.3f;
		y = 1;
		z = 0.5f;
		Houzihitfukong();
		dajitexiao(texiao2 ,0,0,-95,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		// chuxue runs on "< 3", which passes on 0 to 2, a 30% chance, though the two xueji
		// dajitexiao calls always run.
		if(Random.Range(0,10) < 3){
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
		Time.timeScale = 0.8f;
		zhuangtai.nuqi_nan2 += 1.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");}
	}
	
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3){
		mintime2 = 0.6f;
		z = 8;
		Houzihit10();
		dajitexiao(texiao1,0,0,5,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 1.5f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
		Time.timeScale = 0.8f;
		// rumo above 0.1 takes 40 life, otherwise 70, and the 20 further down is also removed. A
		// dmzhongji3 contact while caozuo_nan2 is enabled therefore removes 60 or 90 base life.
		if(zhuangtai.rumo > 0.1)
		life -= 40;
		else
		life -= 70;
		zhuangtai.nuqi_nan2 += 10.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"zhongji_nan2");
		life -= 20;
		}
	}
	
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao){
		// kongshangtiao for nan2 calls Houzihitfukong with y 1.5 and z 3.5. It has no base life
		// loss and no addpingjia_nan2 call.
		y = 1.5f;
		z = 3.5f;
		mintime2 = 0.3f;
		Houzihitfukong();
		dajitexiao(texiao1,0,0,88,5.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(xueji1,86,135,55,5.5f);
		dajitexiao(xueji2,178,135,55,5.5f);
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
		}
	}
	
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1){
		mintime2 = 0.3f;
		z = 1;
		y = 0.5f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
				if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Houzihit6();}
		dajitexiao(texiao1,0,0,-5,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
		life -= 20;}
	}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2){
		mintime2 = 0.3f;
		z = 0.5f;
		y = 0.5f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-20,1.5f);
		}else{
				if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Houzihit7();}
		dajitexiao(texiao1,0,0,-20,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
		life -= 20;}
	}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3){
		mintime2 = 0.3f;
		z = 0.5f;
		y = 0.1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-20,1.5f);
		}else{
				if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Houzihitfukong();}
		dajitexiao(texiao1,0,0,-20,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,85,-5,1.5f);
		dajitexiao(xueji2,0,95,0,1.5f);}
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
		life -= 20;}
	}
	else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2){
		z=3;
		y = 0.5f;
		int ss = Random.Range(0, 3);
		mintime2 = 0.1f;
		// The Houzihitfukong window of konghuali2 is 1.65 to 1.85 seconds of
		// kongzhonghualijineng_2. Its shake and 0.3 time scale are applied whatever the
		// caozuo_nan2 state. Neither path has a base life loss.
		if(nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f){
		y = 0.8f;
		z = 0;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
		Time.timeScale = 0.3f;
		Houzihitfukong();
		}else{
				if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}
		}else{
		z = 3;
		if(ss ==0){
		Houzihit1();
		}else if(ss ==1){
		Houzihit2();
		}else if(ss ==2){
		Houzihit3();
		}}
		}else{
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}}}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(texiao1,0,0,5,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,75,-5,1.5f);
		dajitexiao(xueji2,0,85,0,1.5f);}
		}
		}
		
			else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1){
		z = 0;
		y = 0;
		int ss = Random.Range(0, 3);
		int yy = Random.Range(0, 350);
		// nan2's konghuali1 makes no radius change and has no base life loss. Outside the 0.2 to
		// 0.6 window, lianjicc.lianji still grows without a caozuo_nan2 test.
		if(nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f){
		mintime2 = 0.3f;
		y = -8;
		z = 3;
		
		if(nan2.GetComponent<caozuo_nan2>().enabled){
			lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Houzihit6();dajitexiao(texiao1,0,0,-5,1.5f);
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);}
		}
		else{
		mintime2 = 0.1f;
		y = 2;
		z = 0;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}
		}else{
		z = 0;
		if(ss ==0){
		Houzihit1();
		}else if(ss ==1){
		Houzihit2();
		}else if(ss ==2){
		Houzihit3();
		}}
		}else{
		if(ss ==0){
		Houzihit7();
		}else if(ss ==1){
		Houzihit6();
		}else if(ss ==2){
		Houzihit7();
		}}
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(texiao1,0,0,yy,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,yy,-5,1.5f);
		dajitexiao(xueji2,0,yy,0,1.5f);}
		}
		}
		
		else	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2){
		// konghuali1_2 has no caozuo_nan2 test. Houzihitfukong, the 0.4 time scale and the lianji
		// counters always run, and life does not change here.
		y = 0.3f;
		z = 0;
		mintime2 = 0.3f;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Houzihitfukong();
		Time.timeScale = 0.4f;
		dajitexiao(texiao1,0,0,-5,1.5f);
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
	}
	
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1){
		// kongqishou_1 picks Houzihit6 or Houzihit7 on a 50% roll in the air, and a random
		// Houzihit1 or Houzihit2 on plain ground. It has no caozuo_nan2 test and no base life
		// loss.
		y = 2;
		z = 3.5f;
		mintime2 = 0.1f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit7();
	}else{
	if(Random.Range(0,10)<5){
			Houzihit1();
	}else{
	Houzihit2();
	}
	}
	}else{
	if(Random.Range(0,10)<5){
	Houzihit6();
	}else{
		Houzihit7();
	}
	}
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(texiao1,0,0,-55,1.5f);
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2){
		tmpd2 = false;
		tm2 = 0;
		PersonAttack.dazhong = true;
		mintime2 = 0.3f;
		if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi){
		Houzihitxiapi();
		}
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		// The 30 and 20 make 50 life per kongxiapi_2 contact. Neither this nor the 4 pingjia
		// points below is gated by caozuo_nan2.
		life -= 30;
		life -= 20;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
	}
	else if(nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi){
		tmpd2 = false;
		tm2 = 0;
		PersonAttack.dazhong = true;
		mintime2 = 0.3f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -1;
		if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi){
		Houzihitxiapi();
		}
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		life -= 30;
		life -= 20;
		zhuangtai.nuqi_nan2 += 8.5f;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
	}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1){
		// Subtracting 1.5 cancels the 1.5 the common step added, so a dazhao1_1 contact leaves
		// nuqi_nan2 where it was. While caozuo_nan2 is enabled, 10 and then 20 life are removed,
		// 30 in all.
		zhuangtai.nuqi_nan2 -= 1.5f;
		mintime2 = 0.2f;
		z = 5.5f;
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit6();
	}else{
		z = 2.5f;
	Houzihit1();
	}}else{
		Houzihit6();
	}
		dajitexiao(texiao1,0,0,-5,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		life -= 10;
		life -= 20;
		}
	}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2){
		// dazhao1_2 uses z 6.5 for jumpluodi and airborne Houzihit6, and z 2.5 with Houzihit3 on
		// plain ground. Its 15 and 20 make 35 life per contact while caozuo_nan2 is enabled.
		zhuangtai.nuqi_nan2 -= 1.5f;
		mintime2 = 0.2f;
		z = 6.5f;
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit6();
	}else{
		z = 2.5f;
	Houzihit3();
	}}else{
		Houzihit6();
	}
		dajitexiao(texiao1,0,0,-55,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
		life -= 15;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f,"dazhao_nan2");
		life -= 20;}
	}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3){
		zhuangtai.nuqi_nan2 -= 1.5f;
		mintime2 = 0.4f;
		// After 0.4 seconds of nan2's dazhao3 clip, the contact becomes Houzihit10 with z 6, plus
		// the layuan request, a strong shake and a 0.3 time scale. Before that it is Houzihit6
		// with z 5. Life drops by 30 and 20.
		if(nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f){
		z = 6;
		Houzihit10();}else{
		z = 5;
		Houzihit6();
		}
		
		dajitexiao(texiao1,0,0,-55,1.5f);
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f){
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -2;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
		}
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		if(nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f){
		Time.timeScale = 0.3f;}
		life -= 30;
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"dazhao_nan2");
		life -= 20;}
	}
	else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4){
		// This link catches dazhao1_4 at dazhao2new times from 2 to 3 seconds, including exactly 2
		// and 3. It uses y -3 and Houzihit7 with a 0.3 time scale, runs no caozuo_nan2 test and
		// has no life loss.
		mintime2 = 0.1f;
		z = 0;
		y = -3;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
		Houzihit7();
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(texiao1,0,0,-55,1.5f);
		Time.timeScale = 0.3f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,86,135,55,1.5f);
		dajitexiao(xueji2,178,135,55,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
	}
	// This is a separate if after the chain, not another else-if, so it is tested whichever chain
	// link ran. z is the negated distance from nan2 to this enemy: 6 units apart gives z -6.
	if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi){
		mintime2 = 0.1f;
		z = -Vector3.Distance(nan2.transform.position , gameObject.transform.position) * 1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao1,0,0,-5,1.5f);
		}else{
				if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		Houzihit1();
		dajitexiao(texiao1,0,0,-5,1.5f);}
		if(nan2.GetComponent<caozuo_nan2>().enabled){
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -1.5f;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		if(Random.Range(0,10) < 5){
		dajitexiao(xueji1,0,195,-5,1.5f);
		dajitexiao(xueji2,0,185,0,1.5f);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"gouzi_nan2");
	life -= 20;}
	}
	}
	//女战士1
	if(other.gameObject.name == "qigong(Clone)"&& tmpd3 == true||other.gameObject.name == "qigong_dazhao(Clone)"&& tmpd3 == true
	){
			zhuangtai.nuqi_nv1 += 1;
	

	// Only the qigong_dazhao object is destroyed here. The plain qigong object is destroyed only
	// in the caozuo_nv1-disabled path below.
	if(other.gameObject.name == "qigong_dazhao(Clone)" ){
		Destroy(other.gameObject);
	}
		tmpd3 = false;
		tm3 = 0;
		mintime3 = 0.3f;
		y = 0f;
		z = 0.3f;
		// An enemy in the attack state and not in fangyu takes qigong life loss whatever the
		// caozuo_nv1 state. The loss is 6, plus the smaller pingjia table of 1, 2, 4, 7 or 10,
		// plus gongjiadd_nv1 × 0.2, plus the buff at 0.4. Example: pingjia 5, gongjiadd_nv1 10 and
		// no buff give 6 + 4 + 2 = 12.
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(texiao2,0,0,-20,1.5f);
		life -= 6;
		if(zhuangtai.pingjia == 3){
			life -= 1;
		}else if(zhuangtai.pingjia == 4){
			life -= 2.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 4.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 7.0f;
		}else if(zhuangtai.pingjia == 7){
			life -= 10.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.2f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd*0.4f;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv1.GetComponent<caozuo_nv1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1, 2.5f);}
		return;
}
		if(nv1.GetComponent<caozuo_nv1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1, 2.5f);
		dajitexiao(texiao2,0,0,-55,1);
		if(Random.Range(0,10) > 6){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);}
		life -= 6;
		if(zhuangtai.pingjia == 3){
			life -= 1;
		}else if(zhuangtai.pingjia == 4){
			life -= 2.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 4.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 7.0f;
		}else if(zhuangtai.pingjia == 7){
			life -= 10.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.2f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd*0.4f;
	 		}
		Time.timeScale = 0.9f;
		// With caozuo_nv1 disabled, a non-attacking enemy outside the fangyu case only loses 0.5
		// life and gets the texiao2 call.
		wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qigong_nv1");}else{
		Destroy(other.gameObject);
		dajitexiao(texiao2,0,0,-55,1);
		life -= 0.5f;
		}
		// The reaction only runs while caozuo_nv1 is enabled. A plain grounded contact uses y 2
		// with a 40/60 pick between Houzihit1 and Houzihit2, and an airborne one uses y -2.5 and z
		// 2.3.
		if(nv1.GetComponent<caozuo_nv1>().enabled){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit1();
	}else{
	y = 2;
	if(Random.Range(0,10)>5){
		Houzihit1();
	}else{
		Houzihit2();
	}
	}
	}else{
		y = -2.5f;
		z = 2.3f;
	if(Random.Range(0,10)>5){
		Houzihit6();
	}else{
		Houzihit7();
	}}}
		}
	}
	else if(other.gameObject.name == "qishou1(Clone)" && tmpd3 == true){
	
		// qishou1 removes 10 base life plus the full pingjia table. It sets huoshaotime 0.6,
		// bingdongtime 1 and bingdongpd 0. The bing contacts below write the mirror set: a low
		// bingdongtime with huoshaotime 1 and huoshaopd 0.
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.5f;
		y = 0f;
		z = 0.3f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(huotexiao,0,0,-20,1.5f);
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv1.GetComponent<caozuo_nv1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv1.GetComponent<caozuo_nv1>().enabled){
		 	lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(huotexiao,0,0,-55,1);
		if(Random.Range(0,10) > 5){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 0.6f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 1.0f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongpd =0.0f;
	 	Time.timeScale = 0.8f;
	 	zhuangtai.nuqi_nv1 += 1;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou1_nv1");}else{
	 	dajitexiao(huotexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		// Random.Range(0, 10) returns 0 to 9, so this test always passes. The reaction always runs
		// for a non-attacking enemy outside the fangyu case, whatever the caozuo_nv1 state.
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else{
		y = 2;
		z = 5.3f;
		Houzihit3();}
		}else{
		y = -1.5f;
		z = 5.3f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}
		}}}

	}
	else if(other.gameObject.name == "qishou2" && tmpd3 == true){

		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		// mintime3 depends on whether nv1 is still playing bingwu: 0.5 while it is, 0.15
		// otherwise.
		if(nv1.GetComponent<Animation>().IsPlaying("bingwu")){
		mintime3 = 0.5f;
		}else{
		mintime3 = 0.15f;
		}
		y = 0f;
		z = 0.3f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(bingtexiao,0,0,-20,1.5f);
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv1.GetComponent<caozuo_nv1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv1.GetComponent<caozuo_nv1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(bingtexiao,0,0,-55,1);
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 0.6f;
	 	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 1f;
	 	gameObject.GetComponent<JiankeAnimation>().huoshaopd =0.0f;
	 	MouseLookcc.layuan = true;
	 	// layuanfx is the bingwu clip time times 10, so at 0.2 seconds it is 2.
	 	MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10;
	 	zhuangtai.nuqi_nv1 += 1;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou2_nv1");}else{
	 	dajitexiao(bingtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
	 	if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else{
		y = 2;
		// For qishou2, a plain grounded contact uses y 2 and z -0.05 with Houzihit3, and an
		// airborne one uses y -1.5 and z -0.05.
		z = -0.05f;
		Houzihit3();}
		}else{
		y = -1.5f;
		z = -0.05f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}
		}}}
	}
	else if(other.gameObject.name == "bing1(Clone)" && tmpd3 == true){
	// bing1 has no fangyu or attack-state test. Its life loss of 20 plus bonus only applies while
	// caozuo_nv1 is enabled, but the gate closes afterwards in both cases.
	if(nv1.GetComponent<caozuo_nv1>().enabled){
	lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
	dajitexiao(bingtexiao,0,0,-55,1);
	life -= 20;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 		
	 	Time.timeScale = 0.9f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 0.6f;
	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 1f;
	gameObject.GetComponent<JiankeAnimation>().huoshaopd =0.0f;
	MouseLookcc.layuan = true;
	MouseLookcc.layuanfx =2;
	zhuangtai.nuqi_nv1 += 2;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"bing1_nv1");}else{
	 	dajitexiao(bingtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.5f;
		y = 0f;
		z = 0.3f;
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		// A grounded enemy gets Houzihitfukong with y 1.2. An airborne one gets y -3.5, z 5.3 and
		// a 40/60 pick between Houzihit6 and Houzihit7.
		y = 1.2f;
		Houzihitfukong();
		}else{
		y = -3.5f;
		z = 5.3f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}
		}}

	}
	else if(other.gameObject.name == "bing2(Clone)" && tmpd3 == true){

		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		// bing2 removes 30 base life. Its plain grounded reaction uses z 1 and picks Houzihit1 or
		// Houzihit2.
		mintime3 = 0.6f;
		y = 0f;
		z = 0.3f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(bingtexiao,0,0,-20,1.5f);
		life -= 30;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv1.GetComponent<caozuo_nv1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv1.GetComponent<caozuo_nv1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(bingtexiao,0,0,-55,1);
		life -= 30;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		Time.timeScale = 0.9f;
		 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 0.5f;
	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 1f;
	gameObject.GetComponent<JiankeAnimation>().huoshaopd =0.0f;
	 	zhuangtai.nuqi_nv1 += 0.5f;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"bing2_nv1");}else{
	 	dajitexiao(bingtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		z = 1f;
		if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();
		}
		}else{
		y = -3.5f;
		z = 1;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}
		}}}
	}
else if(other.gameObject.name == "bing2jiansu" && tmpd3 == true){
	// bing2jiansu has no life loss and no caozuo_nv1 test. lianjicc.lianji grows, bingdongtime is
	// set to 0.1, and mintime3 is set to 0.7, the largest nv1 gate value.
	lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(bingtexiao,0,0,-55,1);
		gameObject.GetComponent<JiankeAnimation>().bingdongtime = 0.1f;
	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 1f;
	gameObject.GetComponent<JiankeAnimation>().huoshaopd =0.0f;
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.7f;
		y = 0f;
		z = 0f;
	}
	else if(other.gameObject.name == "bing3(Clone)" && tmpd3 == true){
	if(nv1.GetComponent<caozuo_nv1>().enabled){
	lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
	dajitexiao(bingtexiao,0,0,-55,1);
	// bing3 removes 100 base life plus the bonus while caozuo_nv1 is enabled, with a 0.8 time
	// scale and 5 more nuqi_nv1.
	life -= 100;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		
	 		}
	 	Time.timeScale = 0.8f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 0.4f;
	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 1f;
	gameObject.GetComponent<JiankeAnimation>().huoshaopd =0.0f;
	Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8);
	zhuangtai.nuqi_nv1 += 5;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(4,"bing3_nv1");}else{
	 	dajitexiao(bingtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.3f;
		y = 0f;
		z = 0.3f;
		if(Random.Range(0,10) >= 0){
			// Grounded or not, the bing3 reaction is Houzihit10 with z 8.
			if(GetComponent<CharacterController>().isGrounded){
		z = 8f;
		Houzihit10();
		}else{
		z = 8f;
		Houzihit10();
		}
		}
	}
	
	else if(other.gameObject.name == "huo1(Clone)" && tmpd3 == true ){
	// huo1 has no fangyu test. Its reaction always uses y 3.5 and z 1.3, with a 40/60 pick between
	// Houzihit6 and Houzihit7, even on the ground.
	if(nv1.GetComponent<caozuo_nv1>().enabled){
	lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
	dajitexiao(huotexiao,0,0,-55,1);
	life -= 20;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 	
	 	Time.timeScale = 0.9f;
	 	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 0.6f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 1.0f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongpd =0.0f;
	 	MouseLookcc.layuan = true;
	 	MouseLookcc.layuanfx =-2;
		zhuangtai.nuqi_nv1 += 1;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"huo1_nv1");}else{
	 	dajitexiao(huotexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.5f;
		y = 0f;
		z = 0.3f;
		if(Random.Range(0,10) >= 0){
		y = 3.5f;
		z = 1.3f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}}
	}
	
	else if(other.gameObject.name == "huo2(Clone)" && tmpd3 == true){
	
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.5f;
		y = 0f;
		z = 0.3f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(huotexiao,0,0,-20,1.5f);
		// huo2 removes 60 base life, and an enabled caozuo_nv1 sets huoshaotime to 0.3.
		life -= 60;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv1.GetComponent<caozuo_nv1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv1.GetComponent<caozuo_nv1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(huotexiao,0,0,-55,1);
		life -= 60;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 0.3f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 1.0f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongpd =0.0f;
	 	zhuangtai.nuqi_nv1 += 1;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"huo2_nv1");}else{
	 	dajitexiao(huotexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		// A grounded huo2 contact uses z 5 and picks Houzihit3 on 6 to 9 and Houzihit10 otherwise.
		// An airborne one uses y -3.5 and z 7.
		z = 5f;
		if(Random.Range(0,10) > 5){
		Houzihit3();
		}else{
		Houzihit10();
		}
		}else{y = -3.5f;
		z = 7f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}
		}}}
	}
	
	else if(other.gameObject.name == "huo3" && tmpd3 == true){
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.3f;
		y = 0f;
		z = 0.3f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(huotexiao,0,0,-20,1.5f);
		life -= 20;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv1.GetComponent<caozuo_nv1>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv1.GetComponent<caozuo_nv1>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(huotexiao,0,0,-55,1);
		life -= 20;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 	// huo3 sets the smallest huoshaotime in this method, 0.1, and adds a 0.7 time scale and a
	 	// layuan request with layuanfx 2.
	 	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 0.1f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 1.0f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongpd =0.0f;
	 	Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
	 	MouseLookcc.layuan = true;
	 	MouseLookcc.layuanfx = 2;
	 	Time.timeScale = 0.7f;
	 	zhuangtai.nuqi_nv1 += 0.5f;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f,"huo3_nv1");}else{
	 	dajitexiao(huotexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		z = 5f;
		if(Random.Range(0,10) > 5){
		Houzihit3();
		}else{
		Houzihit2();
		}
		}else{y = -3.5f;
		z = 7f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}
		}}}
	}
	
	else if(other.gameObject.name == "dazhao1(Clone)" && tmpd3 == true){
	// nuqi_nv1 is zeroed on every dazhao1 contact, before the caozuo_nv1 test.
	zhuangtai.nuqi_nv1 = 0;
	if(nv1.GetComponent<caozuo_nv1>().enabled){
	lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
	dajitexiao(bingtexiao,0,0,-55,1);
	life -= 30;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 	Time.timeScale = 0.9f;
	 	gameObject.GetComponent<JiankeAnimation>().bingdongtime = 0.9f;
	gameObject.GetComponent<JiankeAnimation>().huoshaotime = 1f;
	gameObject.GetComponent<JiankeAnimation>().huoshaopd =0.0f;
	// The shake length follows the binghuodazhao clip. At 2 seconds, Shake gets 3 as its last
	// argument and layuanfx becomes 0.5.
	Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1);
	MouseLookcc.layuan = true;
	MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
	 	wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"dazhao_nv1");}else{
	 	dajitexiao(bingtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.5f;
		y = 0f;
		z = 0.05f;
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		// A grounded dazhao1 contact uses z 0 with Houzihit1 or Houzihit2. An airborne one uses y
		// -3.5 and z 1.
		z = 0;
		if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();
		}
		}else{y = -3.5f;
		z = 1;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}
		}}
	}




	//nv2
		if(other.gameObject.name == "jian(Clone)" && tmpd4 == true){
		zhuangtai.nuqi_nv2 += 1;
		Destroy(other.gameObject);
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		mintime4 = 0.05f;
		y = 0f;
		z = 0.3f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		// An enemy in the attack state and not in fangyu loses 8 plus the smaller pingjia table,
		// gongjiadd_nv2 × 0.2 and the buff at 0.4, the same scaling as nv1's qigong.
		dajitexiao(gongtexiao,0,0,-20,1.5f);
		life -= 8;
		if(zhuangtai.pingjia == 3){
			life -= 1;
		}else if(zhuangtai.pingjia == 4){
			life -= 2.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 4.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 7.0f;
		}else if(zhuangtai.pingjia == 7){
			life -= 10.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.2f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd*0.4f;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv2.GetComponent<caozuo_nv2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2);
		dajitexiao(gongtexiao,0,0,-55,1);
		if(Random.Range(0,10) > 6){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);}
		life -= 8;
		if(zhuangtai.pingjia == 3){
			life -= 1;
		}else if(zhuangtai.pingjia == 4){
			life -= 2.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 4.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 7.0f;
		}else if(zhuangtai.pingjia == 7){
			life -= 10.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.2f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd*0.4f;
	 		}
		// jian is used as a ring of 12 slots: jiannum runs from 0 to 11 and wraps to 0, so the
		// thirteenth counted contact reuses slot 0. Each use activates the slot and zeroes its
		// jianxiaoshi showtime.
		jian[jiannum].active = true;
		jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
		if(jiannum == 11){
			jiannum = 0;
		}else{
			jiannum++;
		}
		wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");}else{
		dajitexiao(gongtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		if(GetComponent<CharacterController>().isGrounded){
			z = 1;
			// The reaction only runs while caozuo_nv2 is enabled. On the ground z is 1. In the
			// air, y 1 and z 2.3 are used with a 40/60 pick between Houzihit6 and Houzihit7.
			if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else	if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();}}else{y = 1;
		z = 2.3f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}}}}
		}
		else if(other.gameObject.name == "shengsuocc" && tmpd4 == true && gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai){
		// shengsuocc only counts when this enemy is nv2's PersonAnimation_nv2 target_guai and lies
		// under 22 units from nv2. At 22 or more nothing happens: the object is not destroyed and
		// tmpd4 stays open. A counted contact raises PersonAttack_nv2.shengzistop.
		if(Vector3.Distance(nv2.transform.position , gameObject.transform.position) < 22){
		PersonAttack_nv2.shengzistop = true;
		Destroy(other.gameObject);
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		mintime4 = 0.05f;
		y = 0f;
		z = 0.3f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(gongtexiao,0,0,-20,1.5f);
		life -= 4;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv2.GetComponent<caozuo_nv2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
		dajitexiao(gongtexiao,0,0,-55,1);
		if(Random.Range(0,10) > 6){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);}
		life -= 4;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		// A counted shengsuocc contact while caozuo_nv2 is enabled adds 3 nuqi_nv2, on top of the
		// 4 base life and the full pingjia table.
		zhuangtai.nuqi_nv2 += 3;
		wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
		}else{
		dajitexiao(gongtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		
		// This test always passes, and the reaction is nested in the non-attacking, non-fangyu
		// branch. An enemy in the attack state and not in fangyu gets no Houzihit call from
		// shengsuocc.
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else{
		y = 2;
		if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();}}}else{
		y = -1f;
		z = 2.3f;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}}}}}
		}
		else if(other.gameObject.name == "jian_huali1(Clone)" && tmpd4 == true||other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4 == true){
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		mintime4 = 0.1f;
		y = 0f;
		z = 1f;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(gongtexiao,0,0,-20,1.5f);
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv2.GetComponent<caozuo_nv2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2);}
		return;
}
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2);
		if(Random.Range(0,10) > 6){
		dajitexiao(gongtexiao,0,0,-55,1);
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);}
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		jian[jiannum].active = true;
		jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
		if(jiannum == 11){
			jiannum = 0;
		}else{
			jiannum++;
		}
		zhuangtai.nuqi_nv2 += 1;
		wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f,"huali_nv2");}else{
		// With caozuo_nv2 disabled, the gongtexiao call is made only on a 30% roll, and life drops
		// by 0.5.
		if(Random.Range(0,10) > 6){
		dajitexiao(gongtexiao,0,0,-55,1);
		}
		life -= 0.5f;
	 	}
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();}}else{z = 4;
		y = -2;
		if(Random.Range(0,10) > 5){
		Houzihit6();}else{
		Houzihit7();
		}}}}
		}
		else if(other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 == true||other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4 == true){
		// jian_zhongji and jian_zhongji1 have no fangyu test. While caozuo_nv2 is enabled they
		// remove 35 base life plus the bonus, raise BloodAmount on the same roll as the weapons,
		// and add 5 nuqi_nv2.
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		dajitexiao(gongtexiao,0,0,-55,1);
		if(Random.Range(0,10) > 5){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);
		// chuxue runs here only when the enemy is grounded, and only on the same 40% roll as the
		// xueji calls.
		if(GetComponent<CharacterController>().isGrounded){
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}}
		life -= 35;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
			BleedBehavior.BloodAmount += 0.5f;
		BleedBehavior.minBloodAmount = 0.0f;
		zhuangtai.nuqi_nv2 += 5;
		wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");}else{
		dajitexiao(gongtexiao,0,0,-55,1);
	 	life -= 0.5f;
	 	}
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		mintime4 = 0.3f;
		y = 0f;
		z = 6;
		// jian_zhongji uses z 6 on the ground or z 9 with y -2 in the air. jian_zhongji1 instead
		// calls Houzihitfukong with z 0.2 and y 1.
		if(other.gameObject.name == "jian_zhongji(Clone)"){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();}}else{z = 9;
		y = -2;
		if(Random.Range(0,10) > 5){
		Houzihit6();}else{
		Houzihit7();
		}}}else if(other.gameObject.name == "jian_zhongji1(Clone)"){
		z = 0.2f;
		y = 1;
		Houzihitfukong();
		}
		}
		else if(other.gameObject.name == "jian_huali2(Clone)" && tmpd4 == true){
		// jian_huali2 has no life loss of its own. It destroys the object, closes tmpd4 and
		// activates jian_dingshen and its children through SetActiveRecursively.
		Destroy(other.gameObject);
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		mintime4 = 0.1f;
		jian_dingshen.SetActiveRecursively(true);
		}
		else if(other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen == true && life > 0 ){
		tmpd_nv2dingshen = false;
		tm_nv2dingshen = 0;
		PersonAttack_nv2.dazhong = true;
		mintime_nv2dingshen = 0.15f;
		y = 0f;
		z = 0;
		if(gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state != JiankeAttack.Hero_Attack.fangyu){
		dajitexiao(gongtexiao,0,0,-20,1.5f);
		life -= 4;
		}else{
		if((gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && gameObject.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.fangyu)|| state ==JiankeHit.Hero_Hit.fangyushouji){
	 		Houzifangyu();
	 		dajitexiao(fangyu,0,0,-5,2);
	 		if(nv2.GetComponent<caozuo_nv2>().enabled){
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);}
		return;
}
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1, 1);
		// The gongtexiao angle here is a random integer from 0 to 359.
		dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
		if(Random.Range(0,10) > 6){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);}
		life -= 4;
		zhuangtai.nuqi_nv2 += 0.1f;
		wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"suoming_nv2");}else{
		dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
		life -= 0.1f;
		}
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else	if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();}}else	if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();}}
		}
		else if(other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4 == true){
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		// dazhao1_qy removes 10 base life plus the bonus and fills a jian slot. The gongtexiao and
		// xueji calls share one 30% roll.
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5);
		if(Random.Range(0,10) > 6){
		dajitexiao(gongtexiao,0,0,-55,1);
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);}
		life -= 10;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		jian[jiannum].active = true;
		jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
		if(jiannum == 11){
			jiannum = 0;
		}else{
			jiannum++;
		}
		wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"dazhao_nv2");}else{
		if(Random.Range(0,10) > 6){
		dajitexiao(gongtexiao,0,0,-55,1);}
		life -= 0.5f;
	 	}
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		mintime4 = 0.2f;
		y = 0f;
		z =1;
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
		Houzihit1();
		}else if(Random.Range(0,10) > 5){
		Houzihit1();
		}else{
		Houzihit2();}}else{z = 4;
		y = -2;
		if(Random.Range(0,10) > 5){
		Houzihit6();
		}else{
		Houzihit7();
		}}}}
		else if(other.gameObject.name == "dazhao2(Clone)" && tmpd4 == true){
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 7);
		if(Random.Range(0,10) > 3){
		dajitexiao(gongtexiao,0,0,-55,1);
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);}
		// dazhao2 removes 160 base life. With pingjia 7, gongjiadd_nv2 20 and no buff, one contact
		// removes 160 + 25 + 10 = 195 life.
		life -= 160;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
		jian[jiannum].active = true;
		jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
		if(jiannum == 11){
			jiannum = 0;
		}else{
			jiannum++;
		}
		wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"dazhao_nv2");}else{
		if(Random.Range(0,10) > 6){
		dajitexiao(gongtexiao,0,0,-55,1);}
		life -= 0.5f;
	 	}
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		mintime4 = 0.5f;
		y = 0f;
		z = 5;
		// The test always passes, so every counted dazhao2 contact ends in Houzihit10 with z 5 and
		// mintime4 0.5.
		if(Random.Range(0,10) >= 0){
		Houzihit10();}
		}
		else if(other.gameObject.name == "qishou1cc(Clone)" && tmpd3 == true){
		tmpd3 = false;
		tm3 = 0;
		mintime3 = 0.5f;
		y = 0f;
		z = 0.3f;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		dajitexiao(huotexiao,0,0,-55,1);
		if(Random.Range(0,10) > 5){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		life -= 20;
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv1*0.5f;
		if(zhuangtai.buff_gongjitime_nv1>0 || zhuangtai.buff_wuditime_nv1>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
	 		Time.timeScale = 0.8f;
		zhuangtai.nuqi_nv1 ++;
		if(Random.Range(0,10) >= 0){
		if(GetComponent<CharacterController>().isGrounded){
		if(GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && gameObject.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.jumpluodi){
	Houzihit1();
	}else{
	y = 2;
	z = 5.3f;
	Houzihit3();}
	}else{
	y = -1.5f;
	z = 5.3f;
	if(Random.Range(0,10) > 5){
		Houzihit6();
	}else{
		Houzihit7();
	}}}
		}
		else if(other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 == true||other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4 == true){
		if(nv2.GetComponent<caozuo_nv2>().enabled){
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1.0f;
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = 2;
		dajitexiao(texiao2,0,0,-55,1);
		if(Random.Range(0,10) > 5){
		dajitexiao(xueji1,86,135,55,1);
		dajitexiao(xueji2,178,135,55,1);
		if(GetComponent<CharacterController>().isGrounded){
		xueji3.GetComponent<xueji1>().chuxue(gameObject);}
		}
		if(zhuangtai.pingjia == 3){
			life -= 2.5f;
		}else if(zhuangtai.pingjia == 4){
			life -= 5.0f;
		}else if(zhuangtai.pingjia == 5){
			life -= 10.0f;
		}else if(zhuangtai.pingjia == 6){
			life -= 17.5f;
		}else if(zhuangtai.pingjia == 7){
			life -= 25.0f;
		}
		life -= zhuangtai.gongjiadd_nv2*0.5f;
		if(zhuangtai.buff_gongjitime_nv2>0 || zhuangtai.buff_wuditime_nv2>0){
	 		life -= zhuangtai.buff_gongjiadd;
	 		}
if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
			BleedBehavior.BloodAmount += 0.5f;
		BleedBehavior.minBloodAmount = 0.0f;
		wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
		// shoujiyinxiao's shouji_muisc component is called only on this path of the method.
		shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();}
		tmpd4 = false;
		tm4 = 0;
		PersonAttack_nv2.dazhong = true;
		// Both clip-time paths call Houzihitfukong. The earlier path uses mintime4 0.25, z 0.2 and
		// y 0.1, and the later one uses mintime4 0.1, z 1 and y 0.22.
		if(nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f){
		mintime4 = 0.25f;
		z = 0.2f;
		y = 0.1f;
		Houzihitfukong();
		life -= 15;
		}else{
		mintime4 = 0.1f;
		z = 1;
		y = 0.22f;
		Houzihitfukong();
		life -= 25;
		}
		}
	// The life check runs after every source block, for any contact that did not return early, so
	// it also catches life lowered by an earlier contact. xuegongpd must be true as well.
	if(life <= 0 && xuegongpd == true){
		//死亡
		if(zhuangtai.red == true){
			if(GetComponent<CharacterController>().isGrounded){
		dajitexiao(siwang,0,195,-5,0.5f);
		}else{
		dajitexiao(siwangkong,0,195,-5,0.5f);
		}
		}else{
		if(GetComponent<CharacterController>().isGrounded){
		dajitexiao(siwang,0,195,-5,1.5f);
		}else{
		dajitexiao(siwangkong,0,195,-5,1.5f);
		}
		}
		// jingyuan's jinghua_open is aimed at the GameObject of this enemy's JiankeCaozuo target
		// before open() is called, and guai.chouhen is reset to 0.
		jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<JiankeCaozuo>().target.gameObject;
		jingyuan.GetComponent<jinghua_open>().open();
		guai.chouhen = 0;
		// Unity's Destroy takes effect after the current update, so the object is first moved far
		// out of the scene.
		gameObject.transform.position = new Vector3(10000 ,-10000 ,100000);
		// The 0.3 time scale on death is set only when the JiankeCaozuo target is one of nv2,
		// nan1, nan2 or nv1 and that hero's caozuo component is enabled.
		if(gameObject.GetComponent<JiankeCaozuo>().target == nv2){
			if(nv2.GetComponent<caozuo_nv2>().enabled){
			Time.timeScale = 0.3f;
		}}
		else if(gameObject.GetComponent<JiankeCaozuo>().target == nan1){
		if(nan1.GetComponent<caozuo_nan1>().enabled){
		Time.timeScale = 0.3f;
		}}else if(gameObject.GetComponent<JiankeCaozuo>().target == nan2){
	 		if(nan2.GetComponent<caozuo_nan2>().enabled){
		Time.timeScale = 0.3f;}
	 		}else if(gameObject.GetComponent<JiankeCaozuo>().target == nv1 && nv1.GetComponent<caozuo_nv1>().enabled){
		Time.timeScale = 0.3f;
	 		}
	 	
	// Destroy removes this whole GameObject, so no further trigger calls reach this component
	// afterwards.
	Destroy(gameObject);
	}
	}
}
