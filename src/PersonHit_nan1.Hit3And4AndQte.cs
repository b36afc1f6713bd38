/*
 * Per-frame hit-reaction handlers for one character: each method plays a knockdown, air-hit or
 * grab clip and reads that clip's current time to set movement, playback speed and the next
 * Hero_Hit state. Calling Play on a clip that is already playing does not rewind it, so each
 * method relies on being called repeatedly while its state is active, with the clip time advancing
 * between calls. They share the same steps: early in the clip, the lianjicc combo counters are
 * zeroed for a player-driven object (caozuo_nan1 enabled). Movement goes into
 * PersonAnimation_nan1.movey/movez. Near the clip's end, moved earlier by fps.ccyanchi, control
 * passes on.
 */
using UnityEngine;
using ralretix;

public partial class PersonHit_nan1 : MonoBehaviour
{

// 用于播放人物动作，玩家动作
	void hit3()
	{
		// 动画播放
		if (zhuangtai.life_nan1 <= 0 && gameObject.name != "fj_yadianna") {
			// This branch runs when life is zero or below on any object not named "fj_yadianna";
			// otherwise the else branch plays a zhonglei-dependent clip instead.
			GetComponent<Animation> ().Play ("dimianshouzhongji");
				// Speed is scaled by zhuangtai.shijianzanting_shadan, so a value of 0 there holds
				// the clip still and its time stops advancing.
				GetComponent<Animation> () ["dimianshouzhongji"].speed = 1 * zhuangtai.shijianzanting_shadan;
			// Combo counters are cleared only during the first 0.25s; because of the else-if, the
			// trigger escape below is checked only once the clip has passed that point.
			if (GetComponent<Animation> () ["dimianshouzhongji"].time < 0.25f && gameObject.GetComponent<caozuo_nan1> ().enabled) {
				lianjicc.lianji = 0;
				lianjicc.lianjidjs = 0;
				lianjicc.pingfen = 0;
				lianjicc.pingjiatime = 0;
			} else if (gameObject.GetComponent<caozuo_nan1> ().enabled && !zhuangtai.biangou && !zhuangtai.biandagou) {
				// Holding the left trigger breaks out of the reaction; the Instance null check
				// keeps this from throwing when no joystick mapping exists.
				if ((ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed) 
					&& zhuangtai.life_nan1 > 0) {

					// In the pk scene an escape costs 18 nuqi; with less, the method returns
					// before any movement or state change for this call.
					if (zhuangtai.cjname == "_GameClient_Game_pk" && zhuangtai.nuqi_nan1 < 18) {
						return;
					}
					// The charge is skipped when the attack state is already daodimiss, so a call
					// that finds that state set is not charged again; e.g. nuqi 30 becomes 12,
					// which is mirrored into waiguajiance.nuqipd.
					if (zhuangtai.cjname == "_GameClient_Game_pk"
                        && gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss) {
						zhuangtai.nuqi_nan1 -= 18;
						waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
					}

					// hit0 leaves this reaction; zhonglei 1 picks daodimiss, 2 picks miss_fangli,
					// and any other value leaves the attack state as it was.
					state = Hero_Hit.hit0;
					gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;
					if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 1)
					{
						gameObject.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.daodimiss;
					} else if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 2) {
						gameObject.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
					}
					return;
				}
			}

			// Backward slide for zhonglei 1: movez is -deltaTime*z times 0.9 before 0.15s, 0.42 up
			// to 0.3s, then 0.15. E.g. z=18 at deltaTime 0.02 gives -0.324 in the first band; at
			// exactly 0, 0.15 or 0.3 both offsets are zeroed.
			if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 1)
			{
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
				if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > 0 && gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time < 0.15f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 1.5f * 0.6f;
				} else if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > 0.15f && gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time < 0.3f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 0.7f * 0.6f;
				} else if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > 0.3f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 0.25f * 0.6f;
				} else {
					GetComponent<PersonAnimation_nan1> ().movey = 0;
					GetComponent<PersonAnimation_nan1> ().movez = 0;
				}
			} else if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 2
				&& gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > 0.018f) {
				// For zhonglei 2 the reaction switches to zhanbai1 once the clip passes 0.018s.
				state = PersonHit_nan1.Hero_Hit.zhanbai1;
			}


			// End threshold is length minus 0.1 minus fps.ccyanchi; e.g. a 1.5s clip with ccyanchi
			// 0.05 ends at 1.35s. The next state is die1 unless fjwuqi is 4, in which case it is
			// hit2_1.
			if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > gameObject.GetComponent<Animation> () ["dimianshouzhongji"].length - 0.1f -fps.ccyanchi) {
                    if (zhuangtai.life_nan1 <= 0f && zhuangtai.fjwuqi != 4) {
                        state = Hero_Hit.die1;
                    }else {
                        state = Hero_Hit.hit2_1;
                    }
				
			}
			
		} else {
			// Alive path (or the "fj_yadianna" object): zhonglei 1 uses beiji10new, played at
			// triple speed when biandagoupd is set; zhonglei 2 uses dimianshouzhongji.
			if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 1)
			{
				GetComponent<Animation> ().Play ("beiji10new");
				if (!gameObject.GetComponent<PersonAnimation_nan1>().biandagoupd){
					GetComponent<Animation> () ["beiji10new"].speed = 1 * zhuangtai.shijianzanting_shadan;
				} else {
					GetComponent<Animation>()["beiji10new"].speed = 3 * zhuangtai.shijianzanting_shadan;
				}
			} else if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 2) {
				GetComponent<Animation> ().Play ("dimianshouzhongji");
				GetComponent<Animation> () ["dimianshouzhongji"].speed = 1 * zhuangtai.shijianzanting_shadan;
			}

			// The combo reset window is the first 0.16s of either clip; the two conditions are
			// joined by OR.
			if (GetComponent<Animation> () ["beiji10new"].time < 0.16f && gameObject.GetComponent<caozuo_nan1> ().enabled
				|| GetComponent<Animation> () ["dimianshouzhongji"].time < 0.16f && gameObject.GetComponent<caozuo_nan1> ().enabled) {
				lianjicc.lianji = 0;
				lianjicc.lianjidjs = 0;
				lianjicc.pingfen = 0;
				lianjicc.pingjiatime = 0;
			}
						
			// Escape window for the beiji10new path opens after 0.058s; only zhonglei 1 gets
			// daodimiss as its attack state here.
			if (gameObject.GetComponent<Animation> () ["beiji10new"].time > 0.058f && gameObject.GetComponent<caozuo_nan1> ().enabled && gameObject.GetComponent<caozuo_nan1> ().enabled
				&& !zhuangtai.biangou
				&& !zhuangtai.biandagou) {
				if ((ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed) && zhuangtai.life_nan1 > 0) {

					// Same pk-scene cost as above: fewer than 18 nuqi returns without escaping.
					if (zhuangtai.cjname == "_GameClient_Game_pk" && zhuangtai.nuqi_nan1 < 18) {
						return;
					}
					if (zhuangtai.cjname == "_GameClient_Game_pk"
						&& gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss) {
						zhuangtai.nuqi_nan1 -= 18;
						waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
					}

				
					state = Hero_Hit.hit0;
					gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;
					if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 1)
					{
						gameObject.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.daodimiss;
					}
					return;
				}
			}
						
			// Escape window for the dimianshouzhongji path opens after 0.16s; here the charge is
			// skipped when the attack state is already miss_fangli, and only zhonglei 2 gets that
			// state.
			if (GetComponent<Animation> () ["dimianshouzhongji"].time > 0.16f && gameObject.GetComponent<caozuo_nan1> ().enabled && gameObject.GetComponent<caozuo_nan1> ().enabled
				&& !zhuangtai.biangou
				&& !zhuangtai.biandagou) {
				if ((ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed) && zhuangtai.life_nan1 > 0) {
					if (zhuangtai.cjname == "_GameClient_Game_pk" && zhuangtai.nuqi_nan1 < 18) {
						return;
					}
					if (zhuangtai.cjname == "_GameClient_Game_pk"
						&& gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli) {
						zhuangtai.nuqi_nan1 -= 18;
						waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
					}
					state = Hero_Hit.hit0;
					gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;
					if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 2)
					{
						gameObject.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
					}
					return;
				}
			}

			// zhonglei 1 slide factors: 1.5*0.4*0.8 = 0.48 before 0.4s, 0.6*0.32*0.8 = 0.1536 up
			// to 0.7s, 0.32*0.8 = 0.256 up to 1s, then no movement.
			if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 1)
			{
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
				if (gameObject.GetComponent<Animation> () ["beiji10new"].time > 0 && gameObject.GetComponent<Animation> () ["beiji10new"].time < 0.4f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 1.5f * 0.4f * 0.8f;
				} else if (gameObject.GetComponent<Animation> () ["beiji10new"].time > 0.4f && gameObject.GetComponent<Animation> () ["beiji10new"].time < 0.7f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 0.6f * 0.32f * 0.8f;
				} else if (gameObject.GetComponent<Animation> () ["beiji10new"].time > 0.7f && gameObject.GetComponent<Animation> () ["beiji10new"].time < 1f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 1 * 0.32f * 0.8f;
				} else {
					GetComponent<PersonAnimation_nan1> ().movey = 0;
					GetComponent<PersonAnimation_nan1> ().movez = 0;
				}

				// This path ends 0.38s (plus ccyanchi) before the clip's end and returns to idle
				// instead of going on to hit2_1.
				if (gameObject.GetComponent<Animation> () ["beiji10new"].time > gameObject.GetComponent<Animation> () ["beiji10new"].length - 0.38f -fps.ccyanchi) {
					state = Hero_Hit.hit0;
					gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
				}
			} else if (gameObject.GetComponent<caozuo_nan1> ().zhonglei == 2) {
				// zhonglei 2 slide factors are 1.2, 0.56 and 0.2 for the bands ending at 0.15s,
				// 0.3s and 0.7s; after 0.7s movement stops.
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
				if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > 0 && gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time < 0.15f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 1.5f * 0.8f;
				} else if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > 0.15f && gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time < 0.3f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 0.7f * 0.8f;
				} else if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > 0.3f && gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time < 0.7f) {
					GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 0.25f * 0.8f;
				} else {
					GetComponent<PersonAnimation_nan1> ().movey = 0;
					GetComponent<PersonAnimation_nan1> ().movez = 0;
				}
				// Hands over to hit2_1 0.3s (plus ccyanchi) before the clip ends.
				if (gameObject.GetComponent<Animation> () ["dimianshouzhongji"].time > gameObject.GetComponent<Animation> () ["dimianshouzhongji"].length - 0.3f -fps.ccyanchi) {
					state = PersonHit_nan1.Hero_Hit.hit2_1;
				}
			}

		}
	}

// 用于播放人物动作，玩家动作
	void hit4()
	{
		// cc2 multiplies every speed set below; it is 0.8 when beiwanjiada is set and 1 otherwise.
		float cc2 = 1;
		if(beiwanjiada)
		{
			cc2 = 0.8f;
		}
		GetComponent<Animation> ().Play ("kongzhongshouji");
			// Combo counters are cleared during the first 0.2s of the air-hit clip.
			if (GetComponent<Animation> () ["kongzhongshouji"].time < 0.2f && gameObject.GetComponent<caozuo_nan1> ().enabled) {
				lianjicc.lianji = 0;
				lianjicc.lianjidjs = 0;
				lianjicc.pingfen = 0;
				lianjicc.pingjiatime = 0;
			}

			// Without beiwanjiada the fall is a steady 2 per second; with it, the field y sets the
			// fall rate for the first 0.3s.
			if (!beiwanjiada) {
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 2;
			} else {
				if (GetComponent<Animation> () ["kongzhongshouji"].time < 0.3f) {
					
					GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * y;
				} else {
					
					GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 2;
				}
			}
	
			// Time bands: before 0.1s movez uses z*0.6, from 0.1s to 0.3s it uses z*3, and after
			// that it is zero. The base speed is 0.6, 0.8 or 1 per band; daqipaopd replaces it
			// with 0.3, and zhuarenpd, assigned last, overrides both with 0.1.
			if (GetComponent<Animation> () ["kongzhongshouji"].time > 0 && GetComponent<Animation> () ["kongzhongshouji"].time < 0.1f) {
				GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 0.6f;
				if (!daqipaopd) {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.6f * zhuangtai.shijianzanting_shadan * cc2;
				} else {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.3f * zhuangtai.shijianzanting_shadan * cc2;
				}

				if (zhuarenpd) {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.1f * zhuangtai.shijianzanting_shadan * cc2;
				}
			} else if (GetComponent<Animation> () ["kongzhongshouji"].time > 0.1f && GetComponent<Animation> () ["kongzhongshouji"].time < 0.3f) {
				// E.g. in this band with daqipaopd and zhuarenpd false, shijianzanting_shadan 1
				// and beiwanjiada set, speed is 0.8*1*0.8 = 0.64.
				GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * z * 3f;
				if (!daqipaopd) {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.8f * zhuangtai.shijianzanting_shadan * cc2;
				} else {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.3f * zhuangtai.shijianzanting_shadan * cc2;
				}
				if (zhuarenpd) {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.1f * zhuangtai.shijianzanting_shadan * cc2;
				}
			} else {
				GetComponent<PersonAnimation_nan1> ().movez = 0;
				if (!daqipaopd) {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 1 * zhuangtai.shijianzanting_shadan * cc2;
				} else {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.3f * zhuangtai.shijianzanting_shadan * cc2;
				}
				if (zhuarenpd) {
					GetComponent<Animation> () ["kongzhongshouji"].speed = 0.1f * zhuangtai.shijianzanting_shadan * cc2;
				}
			}

				// Both outcomes return to jumpdaiji; only the early-end margin differs, 0.18s
				// normally and 0.08s with beiwanjiada.
				if (!beiwanjiada) {
					if (GetComponent<Animation> () ["kongzhongshouji"].time > GetComponent<Animation> () ["kongzhongshouji"].length - 0.18f - fps.ccyanchi) {
						state = Hero_Hit.hit0;
						GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
					}
				} else {
					if (GetComponent<Animation> () ["kongzhongshouji"].time > GetComponent<Animation> () ["kongzhongshouji"].length - 0.08f - fps.ccyanchi) {
						state = Hero_Hit.hit0;
						GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
					}
				
		}
	}

// 用于播放人物动作
	void cikejiaohu ()
	{
		
		// Grab-interaction clip for cikejiaohu_chenggong.
		GetComponent<Animation> ().Play ("cikejiaohu_chenggong");

		if (GetComponent<Animation> () ["cikejiaohu_chenggong"].time < 0.2f && gameObject.GetComponent<caozuo_nan1> ().enabled) {
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0;
			lianjicc.pingfen = 0;
			lianjicc.pingjiatime = 0;
		}
		// For the object named "fj", the first 2.6s pin it to jiaohutarget's position, 0.11 units
		// higher.
		if (GetComponent<Animation> () ["cikejiaohu_chenggong"].time < 2.6f && gameObject.name == "fj") {
			gameObject.transform.position = jiaohutarget.transform.position + new Vector3 (0, 0.11f, 0);
		}
		// The only movement comes in the short 5.3–5.5s window; outside it both offsets are
		// zeroed.
		if (GetComponent<Animation> () ["cikejiaohu_chenggong"].time > 5.3f
			&& GetComponent<Animation> () ["cikejiaohu_chenggong"].time < 5.5f) {
			GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
			GetComponent<PersonAnimation_nan1> ().movez = -Time.deltaTime * 3;
		} else {
			GetComponent<PersonAnimation_nan1> ().movey = 0;
			GetComponent<PersonAnimation_nan1> ().movez = 0;
		}

		if (GetComponent<Animation> () ["cikejiaohu_chenggong"].time > GetComponent<Animation> () ["cikejiaohu_chenggong"].length - 0.1f -fps.ccyanchi) {
			state = Hero_Hit.hit0;
			GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}

		// Camera flags are set on every call while this reaction runs.
		MouseLookcc.layuan = true;
		MouseLookcc.layuanfx = -1;  

		// Controller shake applies only to "fj" and only during the first 3.2s.
		if (GetComponent<Animation> () ["cikejiaohu_chenggong"].time < 3.2f && gameObject.name == "fj") {
			shoubing_shake.Shake (gameObject, 2.5f, 0.35f, true);
		}
		if (GetComponent<Animation> () ["cikejiaohu_chenggong"].time < 3.2f) {

			// When jiaohunum exceeds 3 within the first 3.2s, the character leaves for the
			// jiaohuti attack and the cikejiaohu_shibai clip is moved to 0.15s; this method does
			// not reset jiaohunum.
			if (jiaohunum > 3) {
				
				GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;
				GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.jiaohuti;
				GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
				GetComponent<Animation> () ["cikejiaohu_shibai"].time = 0.15f;
			}
			// These speeds, 1.55 before 3.2s and 1.05 after, are not scaled by
			// shijianzanting_shadan, unlike the clips above.
			GetComponent<Animation> () ["cikejiaohu_chenggong"].speed = 1.55f;
			 
		} else {
			GetComponent<Animation> () ["cikejiaohu_chenggong"].speed = 1.05f;
		}
		// state_yushe is forced to attack0 on every call.
		GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
		

		// Within the last 1.8s, a character with no life goes to die1, unless fjwuqi is 4, in
		// which case the clip is frozen at speed 0.
		if (GetComponent<Animation> () ["cikejiaohu_chenggong"].time > GetComponent<Animation> () ["cikejiaohu_chenggong"].length - 1.8f -fps.ccyanchi) {
				if(zhuangtai.life_nan1 <= 0f && zhuangtai.fjwuqi != 4){
                    state = Hero_Hit.die1; 
                } else if(zhuangtai.life_nan1 <= 0f && zhuangtai.fjwuqi == 4){
                    GetComponent<Animation> () ["cikejiaohu_chenggong"].speed = 0f;
                }
           			
		}
	}

// 嗜雪QTE动作
	void shixuejiaohu ()
	{
		// Grab clip used for the shixue QTE.
		GetComponent<Animation> ().Play ("SXKM_QTE_shibai01");

		if (GetComponent<Animation> () ["SXKM_QTE_shibai01"].time < 0.2f && gameObject.GetComponent<caozuo_nan1> ().enabled) {
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0;
			lianjicc.pingfen = 0;
			lianjicc.pingjiatime = 0;
		}

		// The grab also ends early once target_guai has a ShixueAttack whose state is no longer
		// touji.
		if (GetComponent<Animation> () ["SXKM_QTE_shibai01"].time > GetComponent<Animation> () ["SXKM_QTE_shibai01"].length - 0.1f - fps.ccyanchi
			|| GetComponent<PersonAnimation_nan1> ().target_guai != null && GetComponent<PersonAnimation_nan1> ().target_guai.GetComponent<ShixueAttack> () != null && GetComponent<PersonAnimation_nan1> ().target_guai.GetComponent<ShixueAttack> ().state != ShixueAttack.Hero_Attack.touji) {
			state = Hero_Hit.hit0;
			GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}

		// Between 1.2s and 2.3s the clip slows to 0.4. Outside that window shixuenum is zeroed on
		// each call, so only a count built up inside the window can trigger the break-out.
		if (GetComponent<Animation> () ["SXKM_QTE_shibai01"].time > 1.2f && GetComponent<Animation> () ["SXKM_QTE_shibai01"].time < 2.3f) {

			GetComponent<Animation> () ["SXKM_QTE_shibai01"].speed = 0.4f;

			// Breaking out needs shixuenum above 4; it switches to zhengtuo, moves that clip to
			// 0.35s and resets the counter.
			if (shixuenum > 4) {
				
				GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;
				GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.zhengtuo;
				GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
				GetComponent<Animation> () ["zhengtuo"].time = 0.35f;
				shixuenum = 0;
			}
			if (gameObject.name == "fj") {
				shoubing_shake.Shake (gameObject, 2.5f, 0.35f, true);
			}
		} else {
			shixuenum = 0;
			GetComponent<Animation> () ["SXKM_QTE_shibai01"].speed = 1;
		}

		// After 3.85s, unless the state is hit3, z is set to 18 before Personhit2_di and 95 life
		// is removed when xu is false; this happens on each call that meets the condition.
		if (GetComponent<Animation> () ["SXKM_QTE_shibai01"].time > 3.85f && state != Hero_Hit.hit3) {
			z = 18;
			Personhit2_di ();
			if (!xu) {
				zhuangtai.life_nan1 -= 95;
			}
		}

		GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
	}
// 土蜘蛛QTE动作
    void tufujiaohu(){
        // Movement is zeroed and speed is fixed at 1 for the whole clip, and there is no
        // counter-based break-out in this QTE.
        MouseLookcc.lookcc = 1;
        GetComponent<Animation> ().Play ("tufutouji");
        GetComponent<PersonAnimation_nan1> ().movey = 0;
        GetComponent<PersonAnimation_nan1> ().movez = 0;

        GetComponent<Animation> () ["tufutouji"].speed = 1;
        if (GetComponent<Animation> () ["tufutouji"].time < 0.2f && gameObject.GetComponent<caozuo_nan1> ().enabled) {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0;
            lianjicc.pingfen = 0;
            lianjicc.pingjiatime = 0;
        }

        // Near the end, damage depends on zhuangtai.hard: 25 for 1–2, 50 for 3–4, 150 for 5–6; any
        // other value deals none.
        if (GetComponent<Animation> () ["tufutouji"].time > GetComponent<Animation> () ["tufutouji"].length - 0.158f - fps.ccyanchi ) {
            z = 18;
            Personhit2_di ();
            if (zhuangtai.hard == 1 || zhuangtai.hard == 2) {
                zhuangtai.life_nan1 -= 25;
            }else if(zhuangtai.hard == 3 || zhuangtai.hard == 4){
                zhuangtai.life_nan1 -= 50;
            }else if(zhuangtai.hard == 5 || zhuangtai.hard == 6){
                zhuangtai.life_nan1 -= 150;
            }
        }

        GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
    }
// 白狗王QTE动作
    void bgoujiaohu(){
        GetComponent<PersonAnimation_nan1> ().movey = 0;
        GetComponent<PersonAnimation_nan1> ().movez = 0;
        GetComponent<Animation> ().Play ("sizu_touji");
        if (GetComponent<Animation> () ["sizu_touji"].time < 0.2f && gameObject.GetComponent<caozuo_nan1> ().enabled) {
            lianjicc.lianji = 0;
            lianjicc.lianjidjs = 0;
            lianjicc.pingfen = 0;
            lianjicc.pingjiatime = 0;
        }

        // Returns to idle 0.1s (plus ccyanchi) before the clip ends.
        if (GetComponent<Animation> () ["sizu_touji"].time > GetComponent<Animation> () ["sizu_touji"].length - 0.1f -fps.ccyanchi) {
            state = Hero_Hit.hit0;
            GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
        }

        // Break-out window runs from 2.3s to 5s and needs bgounum above 7. The shake here is
        // weaker than in the other QTEs, and outside the window bgounum is zeroed on each call.
        if (GetComponent<Animation> () ["sizu_touji"].time > 2.3f && GetComponent<Animation> () ["sizu_touji"].time < 5f) {
            if (bgounum > 7) {
                GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;
                GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.zhengtuo;
                GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
                GetComponent<Animation> () ["zhengtuo"].time = 0.35f;
                bgounum = 0;
            }
            if (gameObject.name == "fj") {
                        shoubing_shake.Shake (gameObject, 0.2f, 0.3f, true);
            }
        } else {
            bgounum = 0;
        }

        GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
    }
}
