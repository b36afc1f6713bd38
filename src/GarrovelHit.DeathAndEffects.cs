/*
 * Handles this character's death and its hit effects. OnTriggerEnter passes each contact to
 * guaishouji.shouji, with life and the hit timers passed by ref and the reaction methods passed as
 * delegates, so the shared routine updates them in place. dajitexiao spawns a hit effect after
 * filtering by camera distance, frame rate and zhuangtai.red, and it may add blood decals. It also
 * overwrites the shared rotation field cc, so later callers reset it. siwangfangfa runs the death
 * sequence, and huoshao costs one life point and plays a random reaction.
 */
using UnityEngine;

public partial class GarrovelHit : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance.
	/// </summary>
	public static int jiannum = 0;
    /// <summary>
    /// The declaration order fixes each member's underlying int value.
    /// </summary>
    public enum Hero_Hit {
		hit0,
		hit1,
		hit2,
		hit3,
		hit10,
		hitfukong,//浮空1
		hit6,
		hit7,
		hitxiapi,
		hitdazhao,
		fangyushouji,
		fangyuzhongshouji,
	}
	
	public void siwangfangfa(string dhname) {
		wupin.GetComponent<wupin>().open(gameObject.transform,0.05f);
		// The death effect appears only when zhuangtai.red is on. siwangkong is used in the air or
		// when xuejino is set, with a 195-degree yaw offset and posy 0.5.
		if(zhuangtai.red){
			if(GetComponent<CharacterController>().isGrounded){
				if(!xuejino){
					dajitexiao(siwang,0,195,0,0.5f);
				}else{
					dajitexiao(siwangkong,0,195,0,0.5f);
				}
			}else{
				dajitexiao(siwangkong,0,195,0,0.5f);
			}
		}
			
			// dajitexiao leaves cc holding its offsets, and possibly random decal angles. So cc is
			// reset to the plain facing before buwawa is spawned with it.
			var cc=this.transform.rotation.eulerAngles;
			cc=cc+new Vector3(0,0,0);
			this.cc.eulerAngles=cc;
		if(buwawa){
            if (gameObject.name != "m_LX_DJS_boss_skin")
            {
                // Achievement 20009 counts for the object named m_LX_DJS_boss_skin, and 20007
                // counts for any other.
                ralretix.Achievement.IncreaseCurrent(20007, 1, true);
            }
            else
            {
                ralretix.Achievement.IncreaseCurrent(20009, 1, true);
            }
            GameObject	buwawade=Instantiate(buwawa,gameObject.transform.position+new Vector3(0,0f,0),this.cc);
                buwawade.GetComponent<buwawanew>().dhname=dhname;
                // The new buwawa gets the animation name and the GarrovelCaozuo target, which must
                // be set at this point.
                buwawade.GetComponent<buwawanew>().fj=GetComponent<GarrovelCaozuo>().target.gameObject;
        }
					this.jingyuan.GetComponent<jinghua_open>().target=GetComponent<GarrovelCaozuo>().target.gameObject;
				this.jingyuan.GetComponent<jinghua_open>().open();

            guai.chouhen=0;

            // Destroy takes effect only after the current frame's updates. The object is first
            // moved far outside the play area so triggers and distance checks cannot reach it in
            // the meantime.
            gameObject.transform.position=new Vector3(10000, -10000, 100000);

            if(shuaguai){
				shuaguai.SetActive(true);
			}

            // Guarded because daoguang may be unassigned or lack daoguang_garrovel. Both trails
            // are hidden after dg(false).
            if(daoguang != null&& daoguang.GetComponent<daoguang_garrovel>()!= null)
			{
                daoguang.GetComponent<daoguang_garrovel>().dg(false);//道光False的方法
                daoguang.GetComponent<daoguang_garrovel>().daoguang1.SetActive(false);
                daoguang.GetComponent<daoguang_garrovel>().daoguang2.SetActive(false);
            }
			Destroy(gameObject);

	}
	
	public void huoshao(){
		// Restarts the third timer set, with mintime3 at 0.05.
		tmpd3=false;
		tm3=0;
		PersonAttack_nv1.dazhong=true;
		mintime3=0.05f;
		life=life-1;
		// Increases the combo count and restarts its countdown at 1.
		lianjicc.lianji =lianjicc.lianji+1;//增加连击数
		lianjicc.lianjidjs =1;//增加连击数消失的计算器
		z=0;
		// Random.Range with ints excludes the maximum. Values 0 to 4 give Houzihit1 and 5 to 9
		// give Houzihit2, an even split.
		if(Random.Range(0,10)<5){
			Houzihit1();
		}else{
			Houzihit2();
		}
	}

	/// <summary>
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
	/// (fangyu) it takes the blow but only flinches on its guard. At no life its reactions end it
	/// (siwangfangfa).
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// Guarding requires both the attack animation state and the fangyu attack state. Only then
		// is Houzifangyushouji passed as the guard reaction. Otherwise null is passed.
		bool fangyu = GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack && GetComponent<GarrovelAttack>().state == GarrovelAttack.Hero_Attack.fangyu;
		// The ref arguments let shouji change life, y, z and the four timer sets in place.
		if (!GetComponent<GarrovelCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
	}
	
	void dajitexiao(GameObject texiao,float x,float y,float z,float posy){
		// In network games and the listed scenes, effects more than 20 units from the main camera
		// are dropped. Comparing squared distance with 400 avoids a square root.
		if(ralretix.NetMgr.isNetGame || zhuangtai.cjname=="_GameClient_Game"||zhuangtai.cjname=="_GameClient_Game_pestilence"||zhuangtai.cjname=="_GameClient_Game_pk"||zhuangtai.cjname=="sence_zhulindaroubo"){
			float distsq = Vector3.SqrMagnitude(transform.position - Camera.main.transform.position);
            if (distsq > 20f * 20f)
            {
                return;
			}
		}
		// xueji2 is never spawned.
		if(texiao==xueji2){
			return;
		}
		// When fps.fpscc is below 28, all five blood-type effects are skipped by name.
		if(fps.fpscc<28){
		if(texiao.name=="xueji"||texiao.name=="xuejiboss"||texiao.name=="Blood_Splash_Cone"||texiao.name=="Blood_Splash_Cone_Boss"||texiao.name=="shujingxue"){
			return;
		}
		}
		// With red off, only three of those names are skipped. xuejiboss and shujingxue still
		// spawn.
		if(zhuangtai.red==false){
			if(texiao.name=="xueji"||texiao.name=="Blood_Splash_Cone"||texiao.name=="Blood_Splash_Cone_Boss"){
				return;
			}
		}
		
		if(zhuangtai.fjwuqi==4&&texiao.name=="gongjianshouji_qy"){
			texiao=bingtexiao;
		}
			
		// During the first 2.35 seconds of beiji10, the caller's posy is replaced by 0.6.
		if(GetComponent<Animation>().IsPlaying("beiji10")&&GetComponent<Animation>()["beiji10"].time<2.35f){//如果是x 仰地
			posy=0.6f;
		}
		
		
		// The effect rotation is this object's euler angles plus the x, y and z offsets, stored in
		// the shared field cc.
		var cc=this.transform.rotation.eulerAngles;
			cc=cc+new Vector3(x,y,z);
			this.cc.eulerAngles=cc;
		if(zhuangtai.fjwuqi==2&&texiao.name=="dajitexiao"){
			texiao=texiao2;
		}
		// This check runs before the red check below. An effect that becomes texiao2 only because
		// red is off is therefore not raised by 0.388.
		if(zhuangtai.fjwuqi==3&&texiao==texiao2){
			posy=posy+0.388f;
		}
		if(zhuangtai.red==false&&texiao.name=="dajitexiao"){
			texiao=texiao2;
		}
        // The spawn point lies 0.18 units from this object toward nan1, and MoveTowards never
        // passes nan1. Its height is nan1's height plus posy plus 0.05, so posy 0.5 gives 0.55
        // above nan1.
        var targetPos = Vector3.MoveTowards(transform.position, nan1.transform.position, 0.18f);
        Instantiate (texiao,new Vector3(targetPos.x, nan1.transform.position.y + posy + 0.05f, targetPos.z),this.cc);

        gameObject.GetComponent<Obj_shake>().Shake(8f, 1.18f);
        shoujibiansetime=0.8f;
		// Decals appear only when the guai target is the object named fj and its target_guai is
		// this transform, at quality level 4 or 5, and only for texiao1 or texiao2.
		if(wupin.GetComponent<guai>().target&&wupin.GetComponent<guai>().target.name=="fj"){
			if(wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai&&gameObject.transform==wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai){
				if(QualitySettings.GetQualityLevel()==4||QualitySettings.GetQualityLevel()==5){
					if(texiao==texiao1||texiao==texiao2){
						// The chance is xueji_xueliang in 8, so a value of 2 gives 25%. Decals
						// also require this object to be on the ground.
						if(Random.Range(0,8)< zhuangtai.xueji_xueliang&&GetComponent<CharacterController>().isGrounded){
							int ccnum=Random.Range(1,6);
							// Decals lie flat with pitch 90 and a random yaw. Each offset is one
							// 0–1.7 value minus another, so x and z each shift by −1.7 to 1.7 in
							// steps of 0.1.
							this.cc.eulerAngles=new Vector3(90,Random.Range(0,360),0);
							if(ccnum==1){		
								Instantiate(zhuangtai.xuejitexiao_new1,gameObject.transform.position+new Vector3(0,0.18f,0)+new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f)-new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f),this.cc);
							}else if(ccnum==2){
								Instantiate(zhuangtai.xuejitexiao_new2,gameObject.transform.position+new Vector3(0,0.18f,0)+new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f)-new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f),this.cc);
							}else if(ccnum==3){
								Instantiate(zhuangtai.xuejitexiao_new3,gameObject.transform.position+new Vector3(0,0.18f,0)+new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f)-new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f),this.cc);
							}else if(ccnum==4){
								Instantiate(zhuangtai.xuejitexiao_new4,gameObject.transform.position+new Vector3(0,0.8f,0)+new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f)-new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f),this.cc);
							}else if(ccnum==5){
								Instantiate(zhuangtai.xuejitexiao_new5,gameObject.transform.position+new Vector3(0,0.8f,0)+new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f)-new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f),this.cc);
							}else if(ccnum==6){
								Instantiate(zhuangtai.xuejitexiao_new6,gameObject.transform.position+new Vector3(0,0.8f,0)+new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f)-new Vector3(Random.Range(0,18)*0.1f, 0, Random.Range(0,18)*0.1f),this.cc);
							}
						}
						// Random.Range(0,1) always returns 0, so at quality 5 this fires whenever
						// xueji_xueliang is above 0.
						if(Random.Range(0,1+0)< zhuangtai.xueji_xueliang&&QualitySettings.GetQualityLevel()==5){
							int cc1num=Random.Range(1,4);
							if(cc1num==1){
								// Pitch 180 turns the effect upside down, with the yaw at a right
								// angle and a random roll.
								this.cc.eulerAngles=new Vector3(180,0,Random.Range(0,360));
							}else if(cc1num==2){
							this.cc.eulerAngles=new Vector3(180,90,Random.Range(0,360));
							}else if(cc1num==3){
							this.cc.eulerAngles=new Vector3(180,180,Random.Range(0,360));
							}else if(cc1num==4){
							this.cc.eulerAngles=new Vector3(180,270,Random.Range(0,360));
							}
								// These sit higher, 1.28 to 2.38 above this object's position,
								// with smaller offsets of −0.7 to 0.7.
								int cc2num=Random.Range(1,3);
								if(cc2num==1){
									Instantiate(zhuangtai.xuejitexiao_new4,gameObject.transform.position+new Vector3(0,0.08f+1.2f,0)+new Vector3(Random.Range(0,8)*0.1f, 0, Random.Range(0,8)*0.1f)-new Vector3(Random.Range(0,8)*0.1f, 0, Random.Range(0,8)*0.1f),this.cc);
								}else if(cc2num==2){
									Instantiate(zhuangtai.xuejitexiao_new5,gameObject.transform.position+new Vector3(0,0.18f+1.9f,0)+new Vector3(Random.Range(0,8)*0.1f, 0, Random.Range(0,8)*0.1f)-new Vector3(Random.Range(0,8)*0.1f, 0, Random.Range(0,8)*0.1f),this.cc);
								}else if(cc2num==3){
									Instantiate(zhuangtai.xuejitexiao_new6,gameObject.transform.position+new Vector3(0,0.48f+1.9f,0)+new Vector3(Random.Range(0,8)*0.1f, 0, Random.Range(0,8)*0.1f)-new Vector3(Random.Range(0,8)*0.1f, 0, Random.Range(0,8)*0.1f),this.cc);
								}
						}
					}
				}
			}
		}
	}
}
