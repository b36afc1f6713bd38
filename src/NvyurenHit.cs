/*
 * Drives hit reactions and health for one enemy. OnTriggerEnter matches the name of each colliding
 * object against the attacks of the characters in nan1, nan2, nv1 and nv2, subtracts life, spawns
 * effects, bumps the shared combo, rage and rating counters, and picks a reaction by calling one
 * of the Houzihit methods. Each Houzihit method sets the state field, and FixedUpdate then calls
 * AttackUpdate, which runs the matching hit method every physics step until its clip ends. The y
 * and z fields carry knock-back strength from the trigger branch to the hit method, so they must
 * be set before the Houzihit call.
 */
using UnityEngine;
public class NvyurenHit : MonoBehaviour {
 /// <summary>
 /// Knock-back scale for movez, read by every hit method except hitdazhao. A trigger branch writes
 /// it just before its Houzihit call, and the value persists until the next write. A negative value
 /// flips the sign of the movez the hit methods produce.
 /// </summary>
 float z;
 /// <summary>
 /// Vertical scale read by hitfukong, hit6 and hit7 when they compute movey. It starts at 1 and,
 /// like z, keeps whatever the last trigger or grab branch wrote.
 /// </summary>
 float y=1;
 Transform target_ren;
 /// <summary>
 /// Activated in the death block when assigned; a null value is checked and skipped.
 /// </summary>
 public GameObject shuaguai;
 /// <summary>
 /// Holds the MouseLookcc whose person field decides, in Update, which character's target check
 /// switches this enemy's xuetiao_nvyuren on or off.
 /// </summary>
 public GameObject xiangjitarget;
 /// <summary>
 /// One-shot latch for the nv2 grab combos in FixedUpdate. It is set when a damage window fires and
 /// cleared only after the clip passes the window's end, so a window that spans several physics
 /// steps deals its damage once.
 /// </summary>
 bool chufa;
 bool laguai;
 /// <summary>
 /// Scratch rotation reused by dajitexiao for each effect it spawns.
 /// </summary>
 Quaternion cc;
 /// <summary>
 /// Point that nv2 is lerped toward while holding this enemy during the grab moves in FixedUpdate.
 /// </summary>
 public Transform nv2zhua_target;
 /// <summary>
 /// Reaction being played. AttackUpdate maps each value to a hit method, and hit0 means none. hit1,
 /// hit2, hit3, hit10, hit6 and hit7 play beiji01, beiji02, beiji03, beiji10, beiji06 and beiji07;
 /// hitfukong plays beiji_tiao; hitxiapi holds beijidaiji until landing and then becomes hitfukong;
 /// hitdazhao reuses beiji01.
 /// </summary>
 public enum Hero_Hit
 { 
  hit0,
  hit1,
  hit2,
  hit3,
  hit10,
  hitfukong,
  hit6,
  hit7,
  hitxiapi,
  hitdazhao,
 };
 /// <summary>
 /// Clip speed that hitdazhao applies to beiji01; in this file it is only set by its initializer.
 /// </summary>
 float dazhaosudu=1;
 public Hero_Hit state;
 /// <summary>
 /// Object whose shouji_muisc plays the hit sound on full-damage hits.
 /// </summary>
 public GameObject shoujiyinxiao;
 /// <summary>
 /// Cool-down gate for nan1's weapon and jianqi1. FixedUpdate adds fixed-step time to tm until it
 /// exceeds mintime, then opens tmpd; a landed hit closes tmpd, zeroes tm and writes a new mintime.
 /// Example: mintime 0.3 with a 0.02 s step opens after roughly 16 steps.
 /// </summary>
 float mintime=0.3f;
 float tm;
 bool tmpd;
 /// <summary>
 /// Same gate for nan2's weapon, wuqi_nan2.
 /// </summary>
 float mintime2=0.3f;
 float tm2;
 bool tmpd2;
 /// <summary>
 /// Same gate for nv1's projectiles and skills and for qishou1cc(Clone); huoshao also closes it.
 /// </summary>
 float mintime3=0.3f;
 float tm3;
 bool tmpd3;
 /// <summary>
 /// Same gate for nv2's arrows, rope, skill arrows and kicks; the grab damage windows in
 /// FixedUpdate write mintime4 too.
 /// </summary>
 float mintime4=0.3f;
 float tm4;
 bool tmpd4;
 /// <summary>
 /// Next slot in the jian ring. It is static, so every instance of this class shares one cursor. It
 /// wraps from 11 back to 0, so jian needs at least 12 entries.
 /// </summary>
 public static int jiannum=0;
 /// <summary>
 /// Separate gate for jian_dingshen hits, so those ticks run apart from the tmpd4 sources.
 /// </summary>
 float mintime_nv2dingshen=0.3f;
 float tm_nv2dingshen;
 bool tmpd_nv2dingshen;
 public bool qianhoupd;
 /// <summary>
 /// Window, in seconds of beijiluodi, during which a grounded enemy still in jumpluodi state counts
 /// as airborne and gets an air reaction (hit6 or hit7) instead of a ground one.
 /// </summary>
 float luodilianzhao=0.35f;
 /// <summary>
 /// Impact effects spawned through dajitexiao. texiao3 falls back to a Resources load in Start when
 /// left unassigned.
 /// </summary>
 public GameObject texiao1;
 public GameObject texiao2;
 public GameObject texiao3;
 public GameObject gongtexiao;
 public GameObject huotexiao;
 public GameObject bingtexiao;
 /// <summary>
 /// xueji1 and xueji2 are spawned as effects; xueji3 carries an xueji1 component whose chuxue is
 /// called with this enemy.
 /// </summary>
 public GameObject xueji1;
 public GameObject xueji2;
 public GameObject xueji3;
 /// <summary>
 /// Death effects: siwang when grounded, siwangkong when airborne.
 /// </summary>
 public GameObject siwang;
 public GameObject siwangkong;
 /// <summary>
 /// Health. It is 100 unless Start raises it by difficulty. Once it reaches zero or below inside
 /// OnTriggerEnter, the death block at the end of that method runs.
 /// </summary>
 public float life=100;
 /// <summary>
 /// Object carrying both lianjicc (rating through its addpingjia methods) and wupin (the drop
 /// opened on death).
 /// </summary>
 public GameObject wupin;
 /// <summary>
 /// The four characters whose attacks are matched. Each must carry its own caozuo, PersonAttack and
 /// PersonAnimation components, which the trigger branches fetch through GetComponent.
 /// </summary>
 public Transform nan1;
 public Transform nan2;
 public Transform nv1;
 public Transform nv2;
 /// <summary>
 /// Ring of arrow objects shown on nv2 arrow hits, indexed by jiannum.
 /// </summary>
 public GameObject[] jian;
 /// <summary>
 /// Enabled with all its children when jian_huali2(Clone) hits; OnTriggerEnter has a separate
 /// branch for objects named jian_dingshen.
 /// </summary>
 public GameObject jian_dingshen;
 /// <summary>
 /// Object whose jinghua_open is aimed at this enemy's NvyurenCaozuo target and opened on death.
 /// </summary>
 public GameObject jingyuan;
 void Start()
 {
   // Starts with no reaction pending.
   state=Hero_Hit.hit0;
   // hard picks the starting health: 1 gives 210, 2 gives 369 and 3 gives 410; any other value
   // keeps the field's initial 100.
   if(zhuangtai.hard==1)
   {
    life=210;
   }
   else if(zhuangtai.hard==2)
   {
    life=369;
   }
   else if(zhuangtai.hard==3)
   {
    life=410;
   }
   // Fallback effect for the nan1 zhongjie1 branch. If the resource path is missing, the as-cast
   // leaves texiao3 null.
   if(texiao3==null){texiao3=Resources.Load("texiao/fj_zhongjie_baodian")as GameObject;}
 }
 void Update()
 {
   // Enemies falling below y -250 are destroyed directly, so no drop, death effect or jinghua_open
   // runs for them.
   if(transform.position.y<-250){Destroy(gameObject);}
   // Shows xuetiao_nvyuren only while this enemy is the target_guai of whichever character the
   // camera's person is. The four branches differ only in the character and its PersonAnimation
   // type. If person matches none of them, the component keeps its last enabled state.
   if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nv2)
   {
    if(this.transform==nv2.GetComponent<PersonAnimation_nv2>().target_guai)
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=true;
    }
    else
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=false;
    }
   }
   else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nan2)
   {
    if(this.transform==nan2.GetComponent<PersonAnimation_nan2>().target_guai)
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=true;
    }
    else
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=false;
    }
   }
   else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nan1)
   {
    if(this.transform==nan1.GetComponent<PersonAnimation_nan1>().target_guai)
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=true;
    }
    else
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=false;
    }
   }
   else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform==nv1)
   {
    if(this.transform==nv1.GetComponent<PersonAnimation_nv1>().target_guai)
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=true;
    }
    else
    {
     gameObject.GetComponent<xuetiao_nvyuren>().enabled=false;
    }
   }
 }
 void FixedUpdate()
 {
     // The reaction step runs before the timers and the grab logic, so a reaction that the grab
     // branches below start is first played on the next physics step.
     AttackUpdate();
  // Each timer stops growing once it passes its mintime, and its flag stays true until a hit
  // branch closes it. In FixedUpdate, Time.deltaTime is the fixed step, so all these waits are in
  // physics time.
  if(tm>mintime){tmpd=true;}else{tm+=Time.deltaTime;}
  if(tm2>mintime2){tmpd2=true;}else{tm2+=Time.deltaTime;}
  if(tm3>mintime3){tmpd3=true;}else{tm3+=Time.deltaTime;}
  if(tm4>mintime4){tmpd4=true;}else{tm4+=Time.deltaTime;}
  if(tm_nv2dingshen>mintime_nv2dingshen){tmpd_nv2dingshen=true;}else{tm_nv2dingshen+=Time.deltaTime;}
   // Grab combos run only while this enemy's NvyurenCaozuo target is nv2 and nv2 is aiming at this
   // enemy. Each sub-branch reads the clip time of nv2's current move and pins, pulls or damages
   // this enemy accordingly.
   if(gameObject.GetComponent<NvyurenCaozuo>().target==nv2&&nv2.GetComponent<PersonAnimation_nv2>().target_guai==gameObject.transform)
   {
    // Rope follow: once nv2's laguai clip passes 0.02 s, this enemy is held near the start of a
    // hit pose with no movement.
    if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.shengzi_genjin)
    {
     // This runs every step while the condition holds, so the pose is re-applied on each step.
     if(nv2.gameObject.GetComponent<Animation>()["laguai"].time>0.02f){
      if(GetComponent<CharacterController>().isGrounded)
      {
       // With y and z at 0, hit1's movez push comes out as zero.
       z=0;
       y=0;
       // Houzihit1 jumps beiji01 to 0.15 s; the next two lines overwrite that with 0.02 s at speed
       // 0.1. Swapping the order would leave the clip at 0.15 s.
       Houzihit1();
       gameObject.GetComponent<Animation>()["beiji01"].time=0.02f;
       gameObject.GetComponent<Animation>()["beiji01"].speed=0.1f;
      }
      else
      {
       // In the air, the same hold uses hit6 and beiji06.
       z=0;
       y=0;
       Houzihit6();
       gameObject.GetComponent<Animation>()["beiji06"].time=0.02f;
       gameObject.GetComponent<Animation>()["beiji06"].speed=0.1f;
      }
     }
    }
    else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao1)
    {
     // dmshangtiao1 has four phases by kongzhongcaita time: before 0.2 s pull nv2 in, 0.2 to 0.6 s
     // hold, 0.6 to 0.8 s one damage hit, after 0.8 s re-arm chufa. The comparisons are strict, so
     // exactly 0.2, 0.6 or 0.8 matches no phase for that step.
     if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.2f)
     {
      // Lerp with t = deltaTime*10 moves nv2 a fixed fraction of the remaining distance each step.
      // With a 0.02 s step that is 20 percent, so the gap shrinks geometrically rather than
      // closing exactly.
      nv2.position = Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);
     }
     else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.2f&&nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.6f){
      // Hold phase: the hit pose is frozen near its start with z 1 and no vertical push.
      y=0;
      if(GetComponent<CharacterController>().isGrounded)
      {
       z=1;
       Houzihit1();
       gameObject.GetComponent<Animation>()["beiji01"].time=0.02f;
       gameObject.GetComponent<Animation>()["beiji01"].speed=0.1f;
      }
      else
      {
       z=1;
       Houzihit6();
       gameObject.GetComponent<Animation>()["beiji06"].time=0.02f;
       gameObject.GetComponent<Animation>()["beiji06"].speed=0.1f;
      }
     }
     else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.6f&&nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.8f&&chufa==false){
      // The latch is set first so later steps inside the 0.6 to 0.8 s window skip this block.
      chufa=true;
      mintime4=0.3f;
      // A negative z flips the sign of hit6's movez, and y 2.3 scales its movey.
      y=2.3f;
      z=-3.5f;
      // Damage is the base plus a pingjia bonus (3 gives 2.5, 4 gives 5, 5 gives 10, 6 gives 17.5,
      // 7 gives 25; other values add nothing), plus half of gongjiadd_nv2, plus buff_gongjiadd
      // while either nv2 buff timer runs. Example: pingjia 5, gongjiadd_nv2 8 and no buff give
      // 20+10+4 = 34.
      life-=20;
      if(zhuangtai.pingjia==3)
      {
       life-=2.5f;
      }
      else if(zhuangtai.pingjia==4)
      {
       life-=5;
      }
      else if(zhuangtai.pingjia==5)
      {
       life-=10;
      }
      else if(zhuangtai.pingjia==6)
      {
       life-=17.5f;
      }
      else if(zhuangtai.pingjia==7)
      {
       life-=25;
      }
      life-=zhuangtai.gongjiadd_nv2*0.5f;
      if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd;}
      // nv2's rage rises by 5 for this hit.
      zhuangtai.nuqi_nv2+=5;
      Houzihit6();
      // The effect gets this enemy's rotation plus (0,0,88) and is raised 2.5 units; see
      // dajitexiao.
      dajitexiao(texiao2,0,0,88,2.5f);
      MouseLookcc.layuan=true;
      MouseLookcc.layuanfx=2;
      // lianji counts the combo and lianjidjs is reset to 1 on each landed hit, the same pair most
      // branches in this file write.
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      dajitexiao(xueji1,0+86,90+45,55,2.5f);
      dajitexiao(xueji2,178,90+45,55,2.5f);
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,6);
      // Rating credit of 2, tagged xiapi_nv2.
      wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"xiapi_nv2");
      // Runs the death block at the end of OnTriggerEnter; the own collider matches no hit name.
      if(life<=0){OnTriggerEnter(GetComponent<CharacterController>());}
     }
     else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.8f)
     {
      // Re-arms the latch once the clip is past the window, so the next use of this move can hit
      // again.
      chufa=false;
     }
    }
    else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao2)
    {
     // dmshangtiao2: before 0.2 s of dimianshangti, nv2 is pulled in and this enemy is held; 0.2
     // to 0.4 s deals one launch hit; after 0.4 s the latch re-arms.
     if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.2f)
     {
      nv2.position = Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);
      y=0;
      if(GetComponent<CharacterController>().isGrounded)
      {
       z=1;
       Houzihit1();
       gameObject.GetComponent<Animation>()["beiji01"].time=0.02f;
       gameObject.GetComponent<Animation>()["beiji01"].speed=0.1f;
      }
      else
      {
       z=1;
       Houzihit6();
       gameObject.GetComponent<Animation>()["beiji06"].time=0.02f;
       gameObject.GetComponent<Animation>()["beiji06"].speed=0.1f;
      }
     }
     else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.2f&&nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.4f&&chufa==false){
      chufa=true;
      mintime4=0.3f;
      // Launch strength: y 1 and z 3.5 feed hitfukong's movey and movez.
      y=1;
      z=3.5f;
      // Same damage formula as the dmshangtiao1 hit: base 20 with nv2's bonuses.
      life-=20;
      if(zhuangtai.pingjia==3)
      {
       life-=2.5f;
      }
      else if(zhuangtai.pingjia==4)
      {
       life-=5;
      }
      else if(zhuangtai.pingjia==5)
      {
       life-=10;
      }
      else if(zhuangtai.pingjia==6)
      {
       life-=17.5f;
      }
      else if(zhuangtai.pingjia==7)
      {
       life-=25;
      }
      life-=zhuangtai.gongjiadd_nv2*0.5f;
      if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd;}
      zhuangtai.nuqi_nv2+=5;
      // Unlike the hit6 reaction in dmshangtiao1, this hit launches through hitfukong.
      Houzihitfukong();
      dajitexiao(texiao2,0,0,88,2.5f);
      MouseLookcc.layuan=true;
      MouseLookcc.layuanfx=2;
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      dajitexiao(xueji1,0+86,90+45,55,2.5f);
      dajitexiao(xueji2,178,90+45,55,2.5f);
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,6);
      wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"shangtiao_nv2");
      if(life<=0){OnTriggerEnter(GetComponent<CharacterController>());}
     }
     else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.4f)
     {
      chufa=false;
     }
    }
    else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.zhongjie)
    {
     // zhongjie only pulls nv2 toward nv2zhua_target during the first 0.9 s of
     // kongzhong_zhongjieji; its damage comes from the foot-bone triggers in OnTriggerEnter.
     if(nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time<0.9f)
     {
      nv2.position = Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);
     }
    }
   }
   
   
 }
 void AttackUpdate ()
    {
      // Hit methods run only while NvyurenAnimation is in hit state. Once a method hands that
      // state back to idle or jumpdaiji, the dispatch stops even though state may still name a
      // reaction. hit0 has no case and does nothing.
      if(gameObject.GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.hit)
      {
       switch(state){
        case Hero_Hit.hit1:
        hit1();
        break;
        case Hero_Hit.hit2:
        hit2();
        break;
        case Hero_Hit.hit3:
        hit3();
        break;
        case Hero_Hit.hit10:
        hit10();
        break;
        case Hero_Hit.hitfukong:
        hitfukong();
        break;
        case Hero_Hit.hit6:
        hit6();
        break;
        case Hero_Hit.hit7:
        hit7();
        break;
        case Hero_Hit.hitxiapi:
        hitxiapi();
        break;
        case Hero_Hit.hitdazhao:
        hitdazhao();
        break;
       }
      }
      // The cursor highlight follows nv2's target only; a null target_guai leaves CursorHit as it
      // was.
      if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai!=null)
      {
       if(nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai==gameObject.transform)
       {
              gameObject.GetComponent<CursorHit>().enabled = true;
        }
       else
       {
               gameObject.GetComponent<CursorHit>().enabled = false;
       }
      }
    }
 /// <summary>
 /// hit1 is a light flinch. Each step replays beiji01 at speed 1, turns through zhuan during the
 /// first 0.2 s, pushes down at 5 units per second and, during the first 0.3 s, sets movez to
 /// -deltaTime*z*3.6. Example: z 1.5 at a 0.02 s step gives -0.108 per step.
 /// </summary>
 void hit1()
 {
   // Calling Play on a clip that is already playing keeps its time, so replaying every step does
   // not restart it.
   gameObject.GetComponent<Animation>().Play("beiji01");
   gameObject.GetComponent<Animation>()["beiji01"].speed=1;
   if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
   }
   GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*5;
   if(gameObject.GetComponent<Animation>()["beiji01"].time>0&&gameObject.GetComponent<Animation>()["beiji01"].time<0.3f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*z*1.2f*3;
   }
   else
   {
    GetComponent<NvyurenAnimation>().movez=0;
   }
   // The reaction ends 0.1 s plus fps.ccyanchi before the clip's length, so a larger ccyanchi ends
   // it earlier. Both state fields then return to rest.
   if(gameObject.GetComponent<Animation>()["beiji01"].time>gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){
    state=Hero_Hit.hit0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.idle;
   }
 }
 /// <summary>
 /// hitdazhao works like hit1 but with no vertical push and a fixed small movez of -deltaTime*0.3,
 /// whatever z holds.
 /// </summary>
 void hitdazhao()
 {
   gameObject.GetComponent<Animation>().Play("beiji01");
   gameObject.GetComponent<Animation>()["beiji01"].speed=dazhaosudu;
   if(gameObject.GetComponent<Animation>()["beiji01"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
   }
   GetComponent<NvyurenAnimation>().movey=0;
   GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*0.1f*3;
   if(gameObject.GetComponent<Animation>()["beiji01"].time>gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi){
    state=Hero_Hit.hit0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.idle;
   }
 }
 /// <summary>
 /// hit2 repeats hit1's steps on beiji02.
 /// </summary>
 void hit2()
 {
   gameObject.GetComponent<Animation>().Play("beiji02");
   gameObject.GetComponent<Animation>()["beiji02"].speed=1;
   if(gameObject.GetComponent<Animation>()["beiji02"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
   }
   GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*5;
   if(gameObject.GetComponent<Animation>()["beiji02"].time>0&&gameObject.GetComponent<Animation>()["beiji02"].time<0.3f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*z*1.2f*3;
   }
   else
   {
    GetComponent<NvyurenAnimation>().movez=0;
   }
   if(gameObject.GetComponent<Animation>()["beiji02"].time>gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi){
    state=Hero_Hit.hit0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.idle;
   }
 }
 /// <summary>
 /// hit3 repeats the same steps on beiji03, with a longer 0.35 s push window and a factor of 3
 /// instead of 3.6.
 /// </summary>
 void hit3()
 {
   gameObject.GetComponent<Animation>().Play("beiji03");
   gameObject.GetComponent<Animation>()["beiji03"].speed=1;
   if(gameObject.GetComponent<Animation>()["beiji03"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
   }
   GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*5;
   if(gameObject.GetComponent<Animation>()["beiji03"].time>0&&gameObject.GetComponent<Animation>()["beiji03"].time<0.35f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*z*1*3;
   }
   else
   {
    GetComponent<NvyurenAnimation>().movez=0;
   }
   if(gameObject.GetComponent<Animation>()["beiji03"].time>gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi){
    state=Hero_Hit.hit0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.idle;
   }
 }
 /// <summary>
 /// hit10 is a knock-down on beiji10. Clip speed is 1 for the first 0.2 s and
 /// NvyurenAnimation.suijiqishen afterwards; movez runs for 0.55 s at -deltaTime*z*3.
 /// </summary>
 void hit10()
 {
   gameObject.GetComponent<Animation>().Play("beiji10");
   if(gameObject.GetComponent<Animation>()["beiji10"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
    gameObject.GetComponent<Animation>()["beiji10"].speed=1;
   }
   else{
    gameObject.GetComponent<Animation>()["beiji10"].speed=gameObject.GetComponent<NvyurenAnimation>().suijiqishen;
   }
   GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*5;
   if(gameObject.GetComponent<Animation>()["beiji10"].time>0&&gameObject.GetComponent<Animation>()["beiji10"].time<0.55f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*z*3;
   }
   else
   {
    GetComponent<NvyurenAnimation>().movez=0;
   }
   if(gameObject.GetComponent<Animation>()["beiji10"].time>gameObject.GetComponent<Animation>()["beiji10"].length-0.1f-fps.ccyanchi){
    state=Hero_Hit.hit0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.idle;
   }
 }
 /// <summary>
 /// hitfukong is a launch arc on beiji_tiao. Bands of clip time lower the upward push and slow the
 /// clip so the rise stretches out. Per band, movey is 74, 40.5, 21, 11, 4, 0 and then -2 times
 /// deltaTime*y. movez is -4.5*deltaTime*z, dropping to -3*deltaTime*z after 0.22 s. Example: y 1
 /// at a 0.02 s step gives movey 1.48 in the first band.
 /// </summary>
 void hitfukong()
 {
   gameObject.GetComponent<Animation>().Play("beiji_tiao");
   if(gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
   }
   // Default downward push; the bands below overwrite it while they match.
   GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*5;
   if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.05f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*1.5f*z*3;
    GetComponent<NvyurenAnimation>().movey=Time.deltaTime*18.5f*y*4;
    gameObject.GetComponent<Animation>()["beiji_tiao"].speed=1;
   }
   else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.05f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.1f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*1.5f*z*3;
    GetComponent<NvyurenAnimation>().movey=Time.deltaTime*13.5f*y*3;
    gameObject.GetComponent<Animation>()["beiji_tiao"].speed=1;
   }
   else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.1f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.15f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*1.5f*z*3;
    GetComponent<NvyurenAnimation>().movey=Time.deltaTime*10.5f*y*2;
    gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.8f;
   }
   else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.15f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.18f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*1.5f*z*3;
    GetComponent<NvyurenAnimation>().movey=Time.deltaTime*5.5f*y*2;
    gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.5f;
   }
   else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.18f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.22f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*1.5f*z*3;
    GetComponent<NvyurenAnimation>().movey=Time.deltaTime*2*y*2;
    gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.4f;
   }
   else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.22f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.28f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*1.5f*z*2;
    GetComponent<NvyurenAnimation>().movey=0;
    gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.3f;
   }
   else if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>0.28f&&gameObject.GetComponent<Animation>()["beiji_tiao"].time<0.35f)
   {
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*1.5f*z*2;
    GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*1*y*2;
    gameObject.GetComponent<Animation>()["beiji_tiao"].speed=0.2f;
   }
   else
   {
    // Outside every band (clip time exactly 0, exactly on a band edge, or past 0.35 s) both moves
    // are zeroed, and the clip speed keeps the last band's value.
    GetComponent<NvyurenAnimation>().movez=0;
    GetComponent<NvyurenAnimation>().movey=0;
   }
   // Ending hands NvyurenAnimation to jumpdaiji but leaves state as hitfukong, so a later
   // Houzihitfukong rewinds beiji_tiao to 0.
   if(gameObject.GetComponent<Animation>()["beiji_tiao"].time>gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f-fps.ccyanchi){
    GetComponent<NvyurenAnimation>().movez=0;
    GetComponent<NvyurenAnimation>().movey=0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.jumpdaiji;
   }
 }
 /// <summary>
 /// hit6 is an air hit. Movement is applied only in the first 0.1 s: movey -deltaTime*y*3 and movez
 /// -deltaTime*z*3.6. At the end, state goes to hit0 and NvyurenAnimation to jumpdaiji.
 /// </summary>
 void hit6()
 {
   gameObject.GetComponent<Animation>().Play("beiji06");
   gameObject.GetComponent<Animation>()["beiji06"].speed=1;
   if(gameObject.GetComponent<Animation>()["beiji06"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
   }
   if(gameObject.GetComponent<Animation>()["beiji06"].time>0&&gameObject.GetComponent<Animation>()["beiji06"].time<0.1f)
   {
    GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*y*3;
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*z*1.2f*3;
   }
   else
   {
    GetComponent<NvyurenAnimation>().movey=0;
    GetComponent<NvyurenAnimation>().movez=0;
   }
   if(gameObject.GetComponent<Animation>()["beiji06"].time>gameObject.GetComponent<Animation>()["beiji06"].length-0.1f-fps.ccyanchi){
    state=Hero_Hit.hit0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.jumpdaiji;
   }
 }
 /// <summary>
 /// hit7 repeats hit6's steps on beiji07.
 /// </summary>
 void hit7()
 {
   gameObject.GetComponent<Animation>().Play("beiji07");
   gameObject.GetComponent<Animation>()["beiji07"].speed=1;
   if(gameObject.GetComponent<Animation>()["beiji07"].time<0.2f){
    GetComponent<NvyurenAnimation>().zhuan();
   }
   if(gameObject.GetComponent<Animation>()["beiji07"].time>0&&gameObject.GetComponent<Animation>()["beiji07"].time<0.1f)
   {
    GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*y*3;
    GetComponent<NvyurenAnimation>().movez=-Time.deltaTime*z*1.2f*3;
   }
   else
   {
    GetComponent<NvyurenAnimation>().movey=0;
    GetComponent<NvyurenAnimation>().movez=0;
   }
   if(gameObject.GetComponent<Animation>()["beiji07"].time>gameObject.GetComponent<Animation>()["beiji07"].length-0.1f-fps.ccyanchi){
    state=Hero_Hit.hit0;
    gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.jumpdaiji;
   }
 }
 /// <summary>
 /// hitxiapi is a slam-down. While airborne it pulls down at 58 units per second with beijidaiji
 /// crossfaded in at speed 0.1. On the first grounded step it sets y 0.5 and z 1, shakes the
 /// camera, spawns effects and switches state to hitfukong, so the next step bounces the enemy.
 /// </summary>
 void hitxiapi()
 {
  gameObject.GetComponent<Animation>()["beijidaiji"].speed=0.1f;
  gameObject.GetComponent<Animation>().CrossFade("beijidaiji",0.2f);
  if(gameObject.GetComponent<Animation>()["beijidaiji"].time<0.2f){
   GetComponent<NvyurenAnimation>().zhuan();
  }
  if(GetComponent<CharacterController>().isGrounded){
   y=0.5f;
   z=1f;
   GetComponent<NvyurenAnimation>().movey=0;
   GetComponent<NvyurenAnimation>().movez=0;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,7);
   dajitexiao(texiao2,0,0,-5,1.5f);
   dajitexiao(xueji1,0+86,90+45,55,3.5f);
   dajitexiao(xueji2,178,90+45,55,3.5f);
   // Switching state directly skips Houzihitfukong, so beiji_tiao is not rewound at this point.
   state=Hero_Hit.hitfukong;
  }
  else{
    GetComponent<NvyurenAnimation>().movey=-Time.deltaTime*58;
  }
 }
 /// <summary>
 /// Entry points for reactions. Each sets NvyurenAnimation to hit and sets the state field, which
 /// AttackUpdate then plays. Houzihit1 and Houzihit2 always jump their clip to 0.15 s.
 /// </summary>
 public void Houzihit1()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  gameObject.GetComponent<Animation>()["beiji01"].time=0.15f;
  state=Hero_Hit.hit1;
 }
 public void Houzihit2()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  gameObject.GetComponent<Animation>()["beiji02"].time=0.15f;
  state=Hero_Hit.hit2;
 }
 /// <summary>
 /// Houzihit3 and the entry points after it rewind their clip to 0 only when the same reaction is
 /// already set. A repeated hit therefore restarts the clip, while a different one starts wherever
 /// Play leaves it.
 /// </summary>
 public void Houzihit3()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  if(state==Hero_Hit.hit3)
  {
   gameObject.GetComponent<Animation>()["beiji03"].time=0;
  }
  state=Hero_Hit.hit3;
 }
 public void Houzihit10()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  if(state==Hero_Hit.hit10)
  {
   gameObject.GetComponent<Animation>()["beiji10"].time=0;
  }
  state=Hero_Hit.hit10;
 }
 public void Houzihitfukong()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  if(state==Hero_Hit.hitfukong)
  {
   gameObject.GetComponent<Animation>()["beiji_tiao"].time=0;
  }
  state=Hero_Hit.hitfukong;
 }
 public void Houzihit6()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  if(state==Hero_Hit.hit6)
  {
   gameObject.GetComponent<Animation>()["beiji06"].time=0;
  }
  state=Hero_Hit.hit6;
 }
 public void Houzihit7()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  if(state==Hero_Hit.hit7)
  {
   gameObject.GetComponent<Animation>()["beiji07"].time=0;
  }
  state=Hero_Hit.hit7;
 }
 /// <summary>
 /// When a slam repeats, this rewinds beiji_tiao, the clip hitfukong plays after hitxiapi lands.
 /// </summary>
 public void Houzihitxiapi()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  if(state==Hero_Hit.hitxiapi)
  {
   gameObject.GetComponent<Animation>()["beiji_tiao"].time=0;
  }
  state=Hero_Hit.hitxiapi;
 }
 /// <summary>
 /// No clip time is touched here; hitdazhao replays beiji01 from wherever it stands.
 /// </summary>
 public void Houzihitdazhao()
 {
  gameObject.GetComponent<NvyurenAnimation>().state=NvyurenAnimation.Hero_State.hit;
  state=Hero_Hit.hitdazhao;
 }
 /// <summary>
 /// Hit resolution. The colliding object's name picks the attacker and skill, and a cool-down flag
 /// gates it. Most branches subtract life (full damage when that character's caozuo component is
 /// enabled, otherwise a token 1, 0.5 or 0.1), close the gate, set y and z, pick a reaction, then
 /// add effects, combo and rating. Every path falls through to the death check at the end,
 /// including calls from FixedUpdate.
 /// </summary>
 void OnTriggerEnter(Collider other)    {
  // While NvyurenCaozuo.chuchang is true, every trigger is ignored, including the fall triggers
  // and the death check.
  if(gameObject.GetComponent<NvyurenCaozuo>().chuchang==true)
  {
   return;
  }
  // Fall triggers set life to 0 and carry on, so the death block at the end removes the enemy.
  if(other.gameObject.name=="diaoluo_hei"||other.gameObject.name=="diaoluo_hei_nan1"||other.gameObject.name=="diao_bug")
  {life=0;}
  // nan1's weapon: damage is applied first, then the reaction is chosen from nan1's current attack
  // state.
  if(other.gameObject.name=="wuqi_nan1"&&tmpd)
  {
   if(nan1.GetComponent<caozuo_nan1>().enabled)
   {
   // Blood overlay: while BloodAmount is below 0.2, a 4-in-10 roll adds 0.5. Random.Range(0,10)
   // returns 0 to 9, and only 6 to 9 pass.
   if(BleedBehavior.BloodAmount<0.2f)
   {
   if(Random.Range(0,10)>5)
   {
   BleedBehavior.BloodAmount+=0.5f;
   }
   }
   BleedBehavior.minBloodAmount=0;
    // Base 15 plus the pingjia bonus table, half of gongjiadd_nan1 and the buff bonus. Example:
    // pingjia 7, gongjiadd_nan1 10, and a running buff with buff_gongjiadd 6 give 15+25+5+6 = 51.
    life-=15;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nan1*0.5f;
   if(zhuangtai.buff_gongjitime_nan1>0||zhuangtai.buff_wuditime_nan1>0){life-=zhuangtai.buff_gongjiadd;}
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
   }
   else
   {
    // When nan1 is not under caozuo_nan1 control, the hit costs only 1.
    life-=1;
   }
    // Closes the gate. mintime 0.2 is the default here, and most attack branches below raise or
    // lower it.
    tmpd=false;
    tm=0;
    // dazhong is a static flag on PersonAttack_nan1, set here only when nan1 is aiming at this
    // enemy.
    if(this.transform==nan1.GetComponent<PersonAnimation_nan1>().target_guai){PersonAttack_nan1.dazhong=true;}
    mintime=0.2f;
    zhuangtai.nuqi_nan1+=1;
    // Reaction rules repeated in most branches: below hard 3 the enemy always reacts; at hard 3 or
    // above it reacts only to a controlled nan1. Grounded enemies still within luodilianzhao of a
    // landing get the air reaction, and airborne enemies get hit6 or hit7.
    if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack1)
    {
      mintime=0.3f;
      // z 1.5 gives hit1 a push of -deltaTime*1.5*3.6 per step.
      z=1.5f;
      if(zhuangtai.hard<3)
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         Houzihit6();
        }
        else
        {
         z=1.5f;
         Houzihit1();
        }
       }
       else
       {
        Houzihit6();
       }
      }
      else
      {
       if(nan1.GetComponent<caozuo_nan1>().enabled)
       {
        if(GetComponent<CharacterController>().isGrounded)
        {
         if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
         {
          Houzihit6();
         }
         else
         {
          z=1.5f;
         Houzihit1();
         }
        }
        else
        {
         Houzihit6();
        }
       }
      }
      // The impact effect spawns whether or not nan1 is controlled; combo, blood and rating are
      // added only when it is.
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       // Blood effects on a half chance: 0 to 4 out of 0 to 9.
       if(Random.Range(0,10)<5)
       {
        dajitexiao(xueji1,0,90+105,-5,1.5f);
        dajitexiao(xueji2,0,90+95,0,1.5f);
        xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack2)
    {
      // attack2 uses z 2.5: hit2 on the ground, hit7 in the air or just after landing.
      mintime=0.3f;
      z=2.5f;
        if(zhuangtai.hard<3)
        {
           if(GetComponent<CharacterController>().isGrounded)
           {
            if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
            {
             Houzihit7();
            }
            else
            {
             Houzihit2();
            }
           }
           else
           {
            Houzihit7();
           }
        }
        else
        {
         if(nan1.GetComponent<caozuo_nan1>().enabled)
         {
          if(GetComponent<CharacterController>().isGrounded)
          {
           if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
           {
            Houzihit7();
           }
           else
           {
            Houzihit2();
           }
          }
          else
          {
           Houzihit7();
          }
         }
        }
      dajitexiao(texiao1,0,0,-10,1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       if(Random.Range(0,10)<5)
       {
        dajitexiao(xueji1,0,90+0,-5,1.5f);
        dajitexiao(xueji2,0,90+10,0,1.5f);
       }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack3)
    {
      // attack3 sets z 6 for the air reactions and lowers it to 2 before the grounded hit3.
      mintime=0.3f;
      z=6;
      if(zhuangtai.hard<3)
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         Houzihit6();
        }
        else
        {
         z=2;
         Houzihit3();
        }
       }
       else
       {
        Houzihit6();
       }
      }
      else
      {
       if(nan1.GetComponent<caozuo_nan1>().enabled)
       {
        if(GetComponent<CharacterController>().isGrounded)
        {
         if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
         {
          Houzihit6();
         }
         else
         {
          z=2;
         Houzihit3();
         }
        }
        else
        {
         Houzihit6();
        }
       }
      }
      dajitexiao(texiao1,0,0,55,1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      // Camera pull flags on MouseLookcc; layuanfx carries the value it uses.
      MouseLookcc.layuan=true;
      MouseLookcc.layuanfx=1;
      
      if(Random.Range(0,10)<5)
      {
         dajitexiao(xueji1,0+86,90+45,55,1.5f);
         dajitexiao(xueji2,178,90+45,55,1.5f);
       xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
       wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack4)
    {
        // attack4 is multi-hit. Only four windows of nan1's putonggongji4 clip react: 0.2 to 0.4,
        // 0.5 to 0.7, 0.8 to 1.0 and 1.6 to 1.9 s. A trigger outside them still takes the damage
        // above and closes the gate, but gets no reaction, effects or combo.
        mintime=0.2f;
     if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.2f&&nan1.GetComponent<Animation>()["putonggongji4"].time<0.4f)
     {
        // z 0.01 keeps the light hits almost in place.
        z=0.01f;
        if(zhuangtai.hard<3)
        {
         if(GetComponent<CharacterController>().isGrounded)
         {
          if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
          {
           Houzihit7();
          }
          else
          {
           Houzihit1();
          }
         }
         else
         {
          Houzihit7();
         }
        }
        else
        {
         if(nan1.GetComponent<caozuo_nan1>().enabled)
         {
          if(GetComponent<CharacterController>().isGrounded)
          {
           if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
           {
            Houzihit7();
           }
           else
           {
            Houzihit1();
           }
          }
          else
          {
           Houzihit7();
          }
         }
        }
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
         lianjicc.lianji++;
         lianjicc.lianjidjs=1;
         MouseLookcc.layuan=true;
         // The pull value is the negated putonggongji4 time read from NvyurenAnimation's target,
         // so it grows through the combo. Example: at 0.3 s it is -0.3.
         MouseLookcc.layuanfx=-this.gameObject.GetComponent<NvyurenAnimation>().target.gameObject.GetComponent<Animation>()["putonggongji4"].time;
         dajitexiao(texiao1,0,0,25,1.5f);
         dajitexiao(xueji1,0,90+105,-5,1.5f);
         dajitexiao(xueji2,0,90+95,0,1.5f);
         wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
        }
     }
     else if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.5f&&nan1.GetComponent<Animation>()["putonggongji4"].time<0.7f)
     {
        z=0.01f;
        if(zhuangtai.hard<3)
        {
         if(GetComponent<CharacterController>().isGrounded)
         {
          if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
          {
           Houzihit6();
          }
          else
          {
           Houzihit2();
          }
         }
         else
         {
          Houzihit6();
         }
        }
        else
        {
         if(nan1.GetComponent<caozuo_nan1>().enabled)
         {
          if(GetComponent<CharacterController>().isGrounded)
          {
           if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
           {
            Houzihit6();
           }
           else
           {
            Houzihit2();
           }
          }
          else
          {
           Houzihit6();
          }
         }
        }
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
         lianjicc.lianji++;
         lianjicc.lianjidjs=1;
         MouseLookcc.layuan=true;
         MouseLookcc.layuanfx=-this.gameObject.GetComponent<NvyurenAnimation>().target.gameObject.GetComponent<Animation>()["putonggongji4"].time;
         dajitexiao(texiao1,0,0,-15,1.5f);
         if(Random.Range(0,10)<5)
         {
            dajitexiao(xueji1,0,90+0,-5,1.5f);
            dajitexiao(xueji2,0,90+10,0,1.5f);
          xueji3.GetComponent<xueji1>().chuxue(gameObject);
         }
         wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
        }
     }
     else if(nan1.GetComponent<Animation>()["putonggongji4"].time>0.8f&&nan1.GetComponent<Animation>()["putonggongji4"].time<1.0f)
     {
        z=0.01f;
        if(zhuangtai.hard<3)
        {
         if(GetComponent<CharacterController>().isGrounded)
         {
          if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
          {
           Houzihit7();
          }
          else
          {
           Houzihit1();
          }
         }
         else
         {
          Houzihit7();
         }
        }
        else
        {
         if(nan1.GetComponent<caozuo_nan1>().enabled)
         {
          if(GetComponent<CharacterController>().isGrounded)
          {
           if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
           {
            Houzihit7();
           }
           else
           {
            Houzihit1();
           }
          }
          else
          {
           Houzihit7();
          }
         }
        }
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
         lianjicc.lianji++;
         lianjicc.lianjidjs=1;
         MouseLookcc.layuan=true;
         // Twice the clip time here: at 0.9 s this gives -1.8.
         MouseLookcc.layuanfx=-this.gameObject.GetComponent<NvyurenAnimation>().target.gameObject.GetComponent<Animation>()["putonggongji4"].time*2;
         dajitexiao(texiao1,0,0,25,1.5f);
         dajitexiao(xueji1,0,90+105,-5,1.5f);
         dajitexiao(xueji2,0,90+95,0,1.5f);
         wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
        }
     }
     else if(nan1.GetComponent<Animation>()["putonggongji4"].time>1.6f&&nan1.GetComponent<Animation>()["putonggongji4"].time<1.9f)
     {
      // Final hit of attack4: a longer 0.35 gate and z 18 for a strong push.
      mintime=0.35f;
      z=18;
      if(zhuangtai.hard<3)
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         Houzihit6();
        }
        else
        {
         Houzihit7();
        }
       }
       else
       {
        Houzihit6();
       }
      }
      else
      {
       if(nan1.GetComponent<caozuo_nan1>().enabled)
       {
        if(GetComponent<CharacterController>().isGrounded)
        {
         if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
         {
          Houzihit6();
         }
         else
         {
          Houzihit7();
         }
        }
        else
        {
         Houzihit6();
        }
       }
      }
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
         lianjicc.lianji++;
         lianjicc.lianjidjs=1;
         MouseLookcc.layuan=true;
         MouseLookcc.layuanfx=-this.gameObject.GetComponent<NvyurenAnimation>().target.gameObject.GetComponent<Animation>()["putonggongji4"].time*2;
         Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,6);
         dajitexiao(texiao1,0,0,-35,1.5f);
         if(Random.Range(0,10)<5)
         {
            dajitexiao(xueji1,0,90+0,-5,1.5f);
            dajitexiao(xueji2,0,90+10,0,1.5f);
          xueji3.GetComponent<xueji1>().chuxue(gameObject);
          // Time slows to 0.8 only when the blood roll passes.
          Time.timeScale=0.8f;
         }
         wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
        }
     }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack5)
    {
      // attack5 always uses hit10 at z 6, subject to the hard rule. When nan1 is controlled it
      // also deals an extra 35 damage on top of the base above, adds 8 rage and sets slow motion
      // at 0.4.
      mintime=0.3f;
      z=6;
      if(zhuangtai.hard<3)
      {
       Houzihit10();
      }
      else
       {
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
         Houzihit10();
        }
       }
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-2;
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
       Time.timeScale=0.4f;
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,7);
       zhuangtai.nuqi_nan1+=8;
       wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"putonggongji5_nan1");
       life-=35;
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmhuali2)
    {
      z=3.5f;
      y=0.5f;
      // num is 0, 1 or 2 because the upper bound is excluded. In the air tables, 0 and 2 both give
      // hit7, so hit7 has a two-in-three chance.
      int num = Random.Range(0,3);
      mintime=0.1f;
      // The dmhuali2 finisher window, 1.55 to 1.8 s of dimianhuali2, launches straight up with y
      // 0.1 and z 0.
      if(nan1.GetComponent<Animation>()["dimianhuali2"].time>1.55f&&nan1.GetComponent<Animation>()["dimianhuali2"].time<1.8f)
      {
       z=0;
       y=0.1f;
       // Shrinks the CharacterController radius to 0.00011 for the launch.
       GetComponent<CharacterController>().radius=0.00011f;
       if(nan1.GetComponent<caozuo_nan1>().enabled)
       {
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);        
       Time.timeScale=0.3f;
       }
       Houzihitfukong();
      }
      else
      {
       // Outside the finisher, grounded enemies pick hit1, hit2 or hit3 with z 3; landing or
       // airborne ones pick hit7 or hit6 with z 8.5.
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         z=8.5f;
         if(num==0)
         {
          Houzihit7();
         }
         else if(num==1)
         {
          Houzihit6();
         }
         else if(num==2)
         {
          Houzihit7();
         }
        }
        else
        {
         z=3;
         if(num==0)
         {
          Houzihit1();
         }
         else if(num==1)
         {
          Houzihit2();
         }
         else if(num==2)
         {
          Houzihit3();
         }
        }
       }
       else
       {
         z=8.5f;
         if(num==0)
         {
          Houzihit7();
         }
         else if(num==1)
         {
          Houzihit6();
         }
         else if(num==2)
         {
          Houzihit7();
         }
       }
      }
      // Camera pull, combo and blood are added only when nan1 is controlled; the reaction above
      // happens either way.
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       MouseLookcc.layuan=true;
       // The pull grows with dimianhuali2 time: at 1.0 s it is 2.
       MouseLookcc.layuanfx=nan1.GetComponent<Animation>()["dimianhuali2"].time*2;
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,5,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+75,-5,1.5f);
       dajitexiao(xueji2,0,90+85,0,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.zhongjie1)
    {
      // zhongjie1 launches only inside 0.25 to 0.5 s of zhongjieji_KongZhong_1. Outside that
      // window no reaction starts, but effects, combo and the extra 10 damage still apply when
      // nan1 is controlled.
      z=3.5f;
      y=0.5f;
      int num = Random.Range(0,3);
      mintime=0.1f;
      if(nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time>0.25f&&nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time<0.5f)
      {
       z=0;
       y=0.2f;
       GetComponent<CharacterController>().radius=0.00011f;
       if(nan1.GetComponent<caozuo_nan1>().enabled)
       {
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);        
       }
       Houzihitfukong();
      }
       if(nan1.GetComponent<caozuo_nan1>().enabled)
       {
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time*2;
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao3,0,0,5,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+75,-5,1.5f);
       dajitexiao(xueji2,0,90+85,0,1.5f);
       xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
       life-=10;
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmhuali1)
    {
      // dmhuali1: z -0.1 gives a slight push of the opposite sign. A grounded enemy that has not
      // just landed gets hit1 or hit2 at even odds.
      z=-0.1f;
      mintime=0.1f;
      if(GetComponent<CharacterController>().isGrounded)
      {
       if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
       {
        Houzihit7();
       }
       else if(Random.Range(0,10)<5)
       {
        Houzihit1();
       }
       else
       {
        Houzihit2();
       }
      }
      else
      {
       Houzihit6();
      }
      dajitexiao(texiao1,0,0,-55,2.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0+86,90+45,55,2.5f);
       dajitexiao(xueji2,178,90+45,55,2.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.qishou1_2)
    {
      y=0;
      z=3.5f;
      mintime=0.3f;
      // qishou1_2: the 1.4 to 1.6 s window of dimianqishou1_2 knocks down with hit10 at z 5.5 and
      // always spawns blood; other times pick a light reaction.
      if(nan1.GetComponent<Animation>()["dimianqishou1_2"].time>1.4f&&nan1.GetComponent<Animation>()["dimianqishou1_2"].time<1.6f)
      {
       z=5.5f;
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
       Houzihit10();
       mintime=0.3f;
      }
      else
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         Houzihit7();
        }
        else if(Random.Range(0,10)<5)
        {
         Houzihit1();
        }
        else
        {
         Houzihit2();
        }
       }
       else
       {
        Houzihit6();
       }
      }
      // Random roll angle from 1 to 349 degrees for the spark.
      dajitexiao(texiao1,0,0,Random.Range(1,350),1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
       Time.timeScale=0.8f;
       wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"qishou_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmzhongji)
    {
      // dmzhongji always launches with y 1 and z 0.5, whatever the hard setting.
      mintime=0.3f;
      y=1;
      z=0.5f;
      Houzihitfukong();
      dajitexiao(texiao1,0,0,-95,1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=2;
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
       xueji3.GetComponent<xueji1>().chuxue(gameObject);
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmzhongji3)
    {
      // dmzhongji3 uses a long 0.6 gate and a z 8 knock-down, plus 35 extra damage and 9 rage when
      // nan1 is controlled.
      mintime=0.6f;
      z=8;
      Houzihit10();
      dajitexiao(texiao1,0,0,5,1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=1.5f;
       if(Random.Range(0,10)<5)
       {
         dajitexiao(xueji1,0+86,90+45,55,1.5f);
         dajitexiao(xueji2,178,90+45,55,1.5f);
       xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
       zhuangtai.nuqi_nan1+=9;
       wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"zhongji_nan1");
       life-=35;
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongshangtiao)
    {
      // kongshangtiao is an air launch with y 1.5, z 1.5 and a short 0.1 gate, so repeated hits
      // can keep the enemy up.
      y=1.5f;
      z=1.5f;
      mintime=0.1f;
      Houzihitfukong();
      dajitexiao(texiao1,0,0,88,5.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(xueji1,0+86,90+45,55,5.5f);
       dajitexiao(xueji2,178,90+45,55,5.5f);
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=2;
       Time.timeScale=0.8f;
       zhuangtai.nuqi_nan1+=2;
       wupin.GetComponent<lianjicc>().addpingjia_nan1(2,"shangtiaokong_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack1)
    {
      // The three air attacks differ in y and reaction: kongattack1 gives hit6 with y -2,
      // kongattack2 hitfukong with y 0, kongattack3 hit6 with y 0.5, all at z 0.3.
      mintime=0.3f;
      z=0.3f;
      y=-2;
      if(zhuangtai.hard<3)
      {
       Houzihit6();
      }
      else
       {
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
       Houzihit6();
        }
       }
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,-25,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack2)
    {
      mintime=0.3f;
      z=0.3f;
      y=0;
      if(zhuangtai.hard<3)
      {
       Houzihitfukong();
      }
      else
       {
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
       Houzihitfukong();
        }
       }
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,-20,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+0,-5,1.5f);
       dajitexiao(xueji2,0,90+10,0,1.5f);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack3)
    {
      mintime=0.3f;
      z=0.3f;
      y=0.5f;
      if(zhuangtai.hard<3)
      {
       Houzihit6();
      }
      else
       {
        if(nan1.GetComponent<caozuo_nan1>().enabled)
        {
       Houzihit6();
        }
       }
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,15,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+0,-5,1.5f);
       dajitexiao(xueji2,0,90+10,0,1.5f);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali2)
    {
      // konghuali2 follows dmhuali2's shape on kongzhonghuali2, with its finisher window at 1.65
      // to 1.85 s and y 0.6.
      z=3;
      y=0.5f;
      int num = Random.Range(0,3);
      mintime=0.1f;
      if(nan1.GetComponent<Animation>()["kongzhonghuali2"].time>1.65f&&nan1.GetComponent<Animation>()["kongzhonghuali2"].time<1.85f)
      {
       y=0.6f;
       z=0;
       GetComponent<CharacterController>().radius=0.00011f;
       if(nan1.GetComponent<caozuo_nan1>().enabled)
       {
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);        
       Time.timeScale=0.3f;
       }
       Houzihitfukong();
      }
      else
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         if(num==0)
         {
          Houzihit7();
         }
         else if(num==1)
         {
          Houzihit6();
         }
         else if(num==2)
         {
          Houzihit7();
         }
        }
        else
        {
         z=3;
         if(num==0)
         {
          Houzihit1();
         }
         else if(num==1)
         {
          Houzihit2();
         }
         else if(num==2)
         {
          Houzihit3();
         }
        }
       }
       else
       {
         if(num==0)
         {
          Houzihit7();
         }
         else if(num==1)
         {
          Houzihit6();
         }
         else if(num==2)
         {
          Houzihit7();
         }
       }
      }
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=nan1.GetComponent<Animation>()["kongzhonghuali2"].time*2;
       dajitexiao(texiao1,0,0,5,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+75,-5,1.5f);
       dajitexiao(xueji2,0,90+85,0,1.5f);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2kong_nan1");
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali1)
    {
      // konghuali1 draws a random spark angle jdr from 0 to 349, shared by the effects. During 0.2
      // to 0.6 s of kongzhonghuali_1 it drives the enemy down with y -8 and z 3, but only when
      // nan1 is controlled.
      z=0;
      y=0;
      int num = Random.Range(0,3);
      int jdr = Random.Range(0,350);
      GetComponent<CharacterController>().radius=0.00001f;
     if(nan1.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f&&nan1.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f)
     {
      mintime=0.1f;
      y=-8;
      z=3;
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       Houzihit6();
       dajitexiao(texiao1,0,0,-5,1.5f);
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      }
     }
     else{
      mintime=0.1f;
      y=2;
      z=0;
      if(GetComponent<CharacterController>().isGrounded)
      {
       if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
       {
        if(num==0)
        {
         Houzihit7();
        }
        else if(num==1)
        {
         Houzihit6();
        }
        else if(num==2)
        {
         Houzihit7();
        }
       }
       else
       {
        z=0;
        if(num==0)
        {
         Houzihit1();
        }
        else if(num==1)
        {
         Houzihit2();
        }
        else if(num==2)
        {
         Houzihit3();
        }
       }
      }
      else
      {
        if(num==0)
        {
         Houzihit7();
        }
        else if(num==1)
        {
         Houzihit6();
        }
        else if(num==2)
        {
         Houzihit7();
        }
      }
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
       dajitexiao(texiao1,0,0,jdr,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,jdr,-5,1.5f);
       dajitexiao(xueji2,0,jdr,0,1.5f);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,5);   
       wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"hualikong_nan1");
      }
     }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali1_2)
    {
      // konghuali1_2 always gives a small launch with y 0.3 and z 0.
      y=0.3f;
      z=0;
      mintime=0.3f;
      Houzihitfukong();
      GetComponent<CharacterController>().radius=0.00001f;
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       Time.timeScale=0.4f;
       dajitexiao(texiao1,0,0,-5,1.5f);
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongxiapi_2)
    {
      // kongxiapi_2 closes the gate itself and sets dazhong whatever nan1 is aiming at.
      tmpd=false;
      tm=0;
      PersonAttack_nan1.dazhong=true;
      mintime=0.3f;
      if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongxiapi_2||nan1.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.xiapiluodi)
      {
       // Houzihitxiapi starts the slam, and hitxiapi turns it into a bounce on landing.
       Houzihitxiapi();
      }
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-1;
       Time.timeScale=0.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
       life-=35f;
      }
    }
    else if(nan1.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.xiapiluodi)
    {
      tmpd=false;
      tm=0;
      PersonAttack_nan1.dazhong=true;
      mintime=0.3f;
      if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongxiapi_2||nan1.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.xiapiluodi)
      {
       Houzihitxiapi();
      }
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-1;
       wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
       life-=35;
      }
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dazhao1_1)
    {
      // dazhao1_1 empties nan1's rage on every hit and stages the reaction by dazhao3 time: under
      // 1 s hit1; 1.25 to 1.5 s a launch; 1.6 to 6 s hit6 with slow motion in 3.3 to 3.8 and 4.9
      // to 5.2 s; 6.5 to 6.7 s a slam. Times in the gaps start no reaction but still deal the 2
      // damage below.
      zhuangtai.nuqi_nan1=0;
      mintime=0.15f;
        z=0;
      if(nan1.GetComponent<Animation>()["dazhao3"].time<1)
      {
       z=1;
       Houzihit1();
      }
      else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.25f&&nan1.GetComponent<Animation>()["dazhao3"].time<1.5f)
      {
       z=1.5f;
       y=1;
       Houzihitfukong();
       Time.timeScale=0.4f;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=2;
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,5);
      }
      else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.6f&&nan1.GetComponent<Animation>()["dazhao3"].time<6)
      {
       z=0.8f;
       y=-0.1f;
       Houzihit6();
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-nan1.GetComponent<Animation>()["dazhao3"].time*0.1f;
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,5);
       if((nan1.GetComponent<Animation>()["dazhao3"].time>3.3f&&nan1.GetComponent<Animation>()["dazhao3"].time<3.8f)||(nan1.GetComponent<Animation>()["dazhao3"].time>4.9f&&nan1.GetComponent<Animation>()["dazhao3"].time<5.2f))
       {
        Time.timeScale=0.3f;
       }
      }
      else if(nan1.GetComponent<Animation>()["dazhao3"].time>6.5f&&nan1.GetComponent<Animation>()["dazhao3"].time<6.7f)
      {
       Houzihitxiapi();
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,8);
       Time.timeScale=0.3f;
      }
      // Random spark roll from 0 to 179 degrees.
      dajitexiao(texiao1,0,0,Random.Range(0,180),1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"dazhao_nan1");
      }
      // Applied even when nan1 is not controlled, on top of the base damage above.
      life-=2;
    }
    else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
    {
      mintime=0.1f;
      // z is minus the distance to nan1, so hit1's movez becomes +deltaTime*distance*3.6. Example:
      // 5 units away at a 0.02 s step gives 0.36 per step for 0.3 s.
      z=-Vector3.Distance(nan1.transform.position,gameObject.transform.position)*1;
         Houzihit1();
      dajitexiao(texiao1,0,0,-5,1.5f);
      if(nan1.GetComponent<caozuo_nan1>().enabled)
      {
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-1.5f;
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
      }
    }
   }
  // nan1's ranged wave shares nan1's gate with the weapon. It deals base 10 plus bonuses, then
  // always launches with y 0.5 and z 1.
  if(other.gameObject.name=="jianqi1"&&tmpd)
  {
   if(nan1.GetComponent<caozuo_nan1>().enabled)
   {
   MouseLookcc.layuan=true;
   MouseLookcc.layuanfx=1.5f;
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,8);
    dajitexiao(texiao1,0,0,-55,3.5f);
      // Blood on a half chance: 5 to 9 out of 0 to 9.
      if(Random.Range(0,10)>4)
      {
   dajitexiao(xueji1,0+86,90+45,55,3.5f);
   dajitexiao(xueji2,178,90+45,55,3.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
    life-=10;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nan1*0.5f;
   if(zhuangtai.buff_gongjitime_nan1>0||zhuangtai.buff_wuditime_nan1>0){life-=zhuangtai.buff_gongjiadd;}
    zhuangtai.nuqi_nan1+=1;
    wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"yuancheng_nan1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
     life-=1;
    }
    tmpd=false;
    tm=0;
    PersonAttack_nan1.dazhong=true;
        mintime=0.3f;
      y=0.5f;
      z=1;
      Houzihitfukong();
  }
  // nan2's weapon has the same shape as nan1's, with gate tmpd2, base 20 and 1.5 rage per hit.
  if(other.gameObject.name=="wuqi_nan2"&&tmpd2)
  {
   if(nan2.GetComponent<caozuo_nan2>().enabled)
   {
   if(BleedBehavior.BloodAmount<0.2f)
   {
   if(Random.Range(0,10)>5)
   {
   BleedBehavior.BloodAmount+=0.5f;
   }
   }
   BleedBehavior.minBloodAmount=0;
    life-=20;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nan2*0.5f;
   if(zhuangtai.buff_gongjitime_nan2>0||zhuangtai.buff_wuditime_nan2>0){life-=zhuangtai.buff_gongjiadd;}
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
   }
   else
   {
    life-=1;
   }
    tmpd2=false;
    tm2=0;
    if(this.transform==nan2.GetComponent<PersonAnimation_nan2>().target_guai){PersonAttack_nan2.dazhong=true;}
    mintime2=0.2f;
    zhuangtai.nuqi_nan2+=1.5f;
    // attack1 uses z 5.5 for air reactions and 2.5 for the grounded hit1.
    if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack1)
    {
      mintime2=0.3f;
      z=5.5f;
      if(zhuangtai.hard<3)
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         Houzihit6();
        }
        else
        {
         z=2.5f;
         Houzihit1();
        }
       }
       else
       {
        Houzihit6();
       }
      }
      else
      {
       if(nan2.GetComponent<caozuo_nan2>().enabled)
       {
        if(GetComponent<CharacterController>().isGrounded)
        {
         if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
         {
          Houzihit6();
         }
         else
         {
          z=2.5f;
          Houzihit1();
         }
        }
        else
        {
         Houzihit6();
        }
       }
      }
      dajitexiao(texiao1,0,0,90-50,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji1_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack2)
    {
      // attack2: grounded hits use hit6 here, while landing and airborne ones use hit7.
      mintime2=0.3f;
      z=5.5f;
      if(zhuangtai.hard<3)
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         Houzihit7();
        }
        else
        {
         Houzihit6();
        }
       }
       else
       {
        Houzihit7();
       }
      }
      else
       {
        if(nan2.GetComponent<caozuo_nan2>().enabled)
        {
         if(GetComponent<CharacterController>().isGrounded)
         {
          if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
          {
           Houzihit7();
          }
          else
          {
           Houzihit6();
          }
         }
         else
         {
          Houzihit7();
         }
        }
       }
      dajitexiao(texiao1,0,0,15,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+0,-5,1.5f);
       dajitexiao(xueji2,0,90+10,0,1.5f);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji2_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack3)
    {
      // attack3 knocks down with hit10 and, when nan2 is controlled, adds 30 damage, 6.5 rage and
      // 0.7 slow motion.
      mintime2=0.3f;
      z=6;
      if(zhuangtai.hard<3)
      {
       Houzihit10();
      }
      else
       {
        if(nan2.GetComponent<caozuo_nan2>().enabled)
        {
       Houzihit10();
        }
       }
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-2;
      if(Random.Range(0,10)<5)
      {
         dajitexiao(xueji1,0+86,90+45,55,1.5f);
         dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,8);
       Time.timeScale=0.7f;
       zhuangtai.nuqi_nan2+=6.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
       life-=30;
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.zhongjie)
    {
      // zhongjie always knocks down, whatever the hard setting, and adds 55 damage when nan2 is
      // controlled.
      mintime2=0.3f;
      z=6;
      Houzihit10();
      dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=2;
      if(Random.Range(0,10)<5)
      {
         dajitexiao(xueji1,0+86,90+45,55,1.5f);
         dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,8);
       Time.timeScale=0.7f;
       zhuangtai.nuqi_nan2+=2.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
       shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
       life-=55;
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack5)
    {
      mintime2=0.3f;
      z=2;
      Houzihit3();
      dajitexiao(texiao2,0,0,-55,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      dajitexiao(xueji1,0+86,90+45,55,1.5f);
      dajitexiao(xueji2,178,90+45,55,1.5f);
       // Random.Range(1,10) returns 1 to 9, and only 1 to 4 pass: a four-in-nine chance.
       if(Random.Range(1,10)<5)
       {
    xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       Time.timeScale=0.4f;
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,8);
       zhuangtai.nuqi_nan2+=2.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4&&nan2.GetComponent<Animation>()["dazhao2new"].time>3)
    {
      mintime2=0.3f;
      z=2;
      // After 4 s it knocks down; from 3 to 4 s it picks a random air reaction at even odds.
      if(nan2.GetComponent<Animation>()["dazhao2new"].time>4)
      {
      z=8;
      Houzihit10();
      Time.timeScale=0.3f;
      }
      else if(Random.Range(0,10)<5)
      {
         Houzihit6();
      }
      else
      {
         Houzihit7();
      }
      dajitexiao(texiao2,0,0,-55,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      dajitexiao(xueji1,0+86,90+45,55,1.5f);
      dajitexiao(xueji2,178,90+45,55,1.5f);
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.3f,5);
       zhuangtai.nuqi_nan2+=2.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
      }
      // 35 damage whether or not nan2 is controlled.
      life-=35;
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmshangtiao1)
    {
      // dmshangtiao1 always launches with y 1 and z 1.
      mintime2=0.3f;
      y=1;
      z=1;
      Houzihitfukong();
      dajitexiao(texiao1,0,0,88,2.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      dajitexiao(xueji1,0+86,90+45,55,2.5f);
      dajitexiao(xueji2,178,90+45,55,2.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmshangtiao2)
    {
      mintime2=0.1f;
      // dmshangtiao2: a tiny y of 0.008 keeps the launch low, with a 0.1 gate.
      y=0.008f;
      z=1;
      Houzihitfukong();
      dajitexiao(texiao1,0,0,55,6.0f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      // Blood on an eight-in-ten chance.
      if(Random.Range(0,10)<8)
       {
      dajitexiao(xueji1,0+86,90+45,55,7.0f);
      dajitexiao(xueji2,178,90+45,55,7.0f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"shangtiaozhuijia_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmhuali2)
    {
      // z 0 means the reactions in this branch carry no horizontal push.
      z=0;
      int num = Random.Range(0,3);
      mintime2=0.1f;
      // Before 1.65 s of dimianhuali2, random air reactions with y 1 (hit7 two in three); from
      // 1.65 s a launch with y 0.4, plus slow motion when nan2 is controlled.
      if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time<1.65f)
      {
       y=1;
       if(num==0)
       {
        Houzihit7();
       }
       else if(num==1)
       {
        Houzihit6();
       }
       else if(num==2)
       {
        Houzihit7();
       }
      }
      else
      {
       y=0.4f;
       Houzihitfukong();
      }
      // Spark angle from 0 to 349 degrees.
      dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       if(Random.Range(0,10)<5)
       {
        dajitexiao(xueji1,0,90+75,-5,1.5f);
        dajitexiao(xueji2,0,90+85,0,1.5f);
        xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.8f,6);
       if(nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time>1.65f)
       {
        Time.timeScale=0.5f;
       }
       wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"huali_nan2");
       life-=10;
      }
      // The radius shrink applies on every dmhuali2 hit, not only on the launch.
      GetComponent<CharacterController>().radius=0.00011f;
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmhuali1)
    {
      z=-0.1f;
      mintime2=0.1f;
      if(GetComponent<CharacterController>().isGrounded)
      {
       if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
       {
        Houzihit7();
       }
       else if(Random.Range(0,10)<5)
       {
        Houzihit1();
       }
       else
       {
        Houzihit2();
       }
      }
      else
      {
       Houzihit6();
      }
      dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       // Blood on a four-in-ten chance: 0 to 3.
       if(Random.Range(0,10)<4)
       {
        dajitexiao(xueji1,0+86,90+45,55,1.5f);
        dajitexiao(xueji2,178,90+45,55,1.5f);
        xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,0.5f,1);
       wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"putonggongjibianzhao_nan2");
       life-=10;
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.qishou1_2)
    {
      // qishou1_2 gives a light reaction at z 3.5 with a 0.1 gate and no rating credit.
      y=0;
      z=3.5f;
      mintime2=0.1f;
      if(GetComponent<CharacterController>().isGrounded)
      {
       if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
       {
        Houzihit7();
       }
       else if(Random.Range(0,10)<5)
       {
        Houzihit1();
       }
       else
       {
        Houzihit2();
       }
      }
      else
      {
       Houzihit6();
      }
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.qishou2)
    {
      y=0.5f;
      z=1;
      // qishou2 uses a long 0.8 gate, allowing one launch per 0.8 s.
      mintime2=0.8f;
      Houzihitfukong();
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,4);
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"qishou_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmzhongji)
    {
      mintime2=0.3f;
      y=1;
      z=0.5f;
      Houzihitfukong();
      dajitexiao(texiao1,0,0,-95,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=2;
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
       xueji3.GetComponent<xueji1>().chuxue(gameObject);
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
       Time.timeScale=0.8f;
       zhuangtai.nuqi_nan2+=1.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4&&nan2.GetComponent<Animation>()["dazhao2new"].time<2)
    {
      mintime2=0.3f;
      y=1;
      z=0.5f;
      Houzihitfukong();
      dajitexiao(texiao2,0,0,-95,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=2;
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
       if(Random.Range(0,10)<3)
       {
    xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
       Time.timeScale=0.8f;
       zhuangtai.nuqi_nan2+=1.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmzhongji3)
    {
      // dmzhongji3 uses a 0.6 gate and a z 8 knock-down, like nan1's version.
      mintime2=0.6f;
      z=8;
      Houzihit10();
      dajitexiao(texiao1,0,0,5,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=1.5f;
       if(Random.Range(0,10)<5)
       {
         dajitexiao(xueji1,0+86,90+45,55,1.5f);
         dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
       }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
       Time.timeScale=0.8f;
       // Damage depends on zhuangtai.rumo: above 0.1 it is 40, otherwise 70.
       if(zhuangtai.rumo>0.1f)
       {
        life-=40;
       }
       else
       {
        life-=70;
       }
       zhuangtai.nuqi_nan2+=2.5f;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"zhongji_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongshangtiao)
    {
      // Air launch with y 1.5 and z 3.5.
      y=1.5f;
      z=3.5f;
      mintime2=0.3f;
      Houzihitfukong();
      dajitexiao(texiao1,0,0,88,5.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(xueji1,0+86,90+45,55,5.5f);
       dajitexiao(xueji2,178,90+45,55,5.5f);
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack1)
    {
      mintime2=0.3f;
      z=1;
      y=0.5f;
      if(zhuangtai.hard<3)
      {
       Houzihit6();
      }
      else
       {
        if(nan2.GetComponent<caozuo_nan2>().enabled)
        {
       Houzihit6();
        }
       }
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,-5,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack2)
    {
      mintime2=0.3f;
      z=0.5f;
      y=0.5f;
      if(zhuangtai.hard<3)
      {
       Houzihit7();
      }
      else
       {
        if(nan2.GetComponent<caozuo_nan2>().enabled)
        {
       Houzihit7();
        }
       }
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,-20,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+0,-5,1.5f);
       dajitexiao(xueji2,0,90+10,0,1.5f);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack3)
    {
      // kongattack3 has the shortest gate among nan2's air attacks (0.15) and a small launch of y
      // 0.1.
      mintime2=0.15f;
      z=0.5f;
      y=0.1f;
      if(zhuangtai.hard<3)
      {
       Houzihitfukong();
      }
      else
       {
        if(nan2.GetComponent<caozuo_nan2>().enabled)
        {
       Houzihitfukong();
        }
       }
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,35,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+0,-5,1.5f);
       dajitexiao(xueji2,0,90+10,0,1.5f);
      }
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali2)
    {
      z=3;
      y=0.5f;
      int num = Random.Range(0,3);
      mintime2=0.1f;
      // nan2's konghuali2 finisher window is 1.65 to 1.85 s of kongzhonghualijineng_2 with y 0.8.
      // Its shake and slow motion apply whether or not nan2 is controlled.
      if(nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.65f&&nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.85f)
      {
       y=0.8f;
       z=0;
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);        
       Time.timeScale=0.3f;
       Houzihitfukong();
      }
      else
      {
       if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         if(num==0)
         {
          Houzihit7();
         }
         else if(num==1)
         {
          Houzihit6();
         }
         else if(num==2)
         {
          Houzihit7();
         }
        }
        else
        {
         z=3;
         if(num==0)
         {
          Houzihit1();
         }
         else if(num==1)
         {
          Houzihit2();
         }
         else if(num==2)
         {
          Houzihit3();
         }
        }
       }
       else
       {
         if(num==0)
         {
          Houzihit7();
         }
         else if(num==1)
         {
          Houzihit6();
         }
         else if(num==2)
         {
          Houzihit7();
         }
       }
      }
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       dajitexiao(texiao1,0,0,5,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+75,-5,1.5f);
       dajitexiao(xueji2,0,90+85,0,1.5f);
      }
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali1)
    {
      z=0;
      y=0;
      int num = Random.Range(0,3);
      int jdr = Random.Range(0,350);
     // From 0.2 to 0.6 s the enemy is slammed down with y -8 when nan2 is controlled. At other
     // times there is a shake and a random reaction, with combo and effects counted whether or not
     // nan2 is controlled.
     if(nan2.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f&&nan2.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f)
     {
      mintime2=0.3f;
      y=-8;
      z=3;
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       Houzihit6();
       dajitexiao(texiao1,0,0,-5,1.5f);
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      }
     }
     else{
      mintime2=0.1f;
      y=2;
      z=0;
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
      if(GetComponent<CharacterController>().isGrounded)
      {
       if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
       {
        if(num==0)
        {
         Houzihit7();
        }
        else if(num==1)
        {
         Houzihit6();
        }
        else if(num==2)
        {
         Houzihit7();
        }
       }
       else
       {
        z=0;
        if(num==0)
        {
         Houzihit1();
        }
        else if(num==1)
        {
         Houzihit2();
        }
        else if(num==2)
        {
         Houzihit3();
        }
       }
      }
      else
      {
        if(num==0)
        {
         Houzihit7();
        }
        else if(num==1)
        {
         Houzihit6();
        }
        else if(num==2)
        {
         Houzihit7();
        }
      }
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      dajitexiao(texiao1,0,0,jdr,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,jdr,-5,1.5f);
       dajitexiao(xueji2,0,jdr,0,1.5f);
      }
     }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali1_2)
    {
      // konghuali1_2 gives a small launch and 0.4 slow motion whether or not nan2 is controlled.
      y=0.3f;
      z=0;
      mintime2=0.3f;
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      Houzihitfukong();
      Time.timeScale=0.4f;
      dajitexiao(texiao1,0,0,-5,1.5f);
      dajitexiao(xueji1,0,90+105,-5,1.5f);
      dajitexiao(xueji2,0,90+95,0,1.5f);
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongqishou_1)
    {
      // kongqishou_1: grounded hits pick hit7, hit1 or hit2; airborne hits pick hit6 or hit7 at
      // even odds. Combo and effects count whether or not nan2 is controlled.
      y=2;
      z=3.5f;
      mintime2=0.1f;
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
      if(GetComponent<CharacterController>().isGrounded)
       {
        if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
        {
         Houzihit7();
        }
        else if(Random.Range(0,10)<5)
        {
         Houzihit1();
        }
        else
        {
         Houzihit2();
        }
       }
       else
       {
        if(Random.Range(0,10)<5)
        {
         Houzihit6();
        }
        else
        {
         Houzihit7();
        }
       }
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongxiapi_2)
    {
      // The dazhong flag set here and in the next branch belongs to PersonAttack. The 50 damage
      // applies whether or not nan2 is controlled.
      tmpd2=false;
      tm2=0;
      PersonAttack.dazhong=true;
      mintime2=0.3f;
      if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongxiapi_2||nan2.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.xiapiluodi)
      {
       Houzihitxiapi();
      }
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      life-=50f;
      wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
    }
    else if(nan2.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.xiapiluodi)
    {
      tmpd2=false;
      tm2=0;
      PersonAttack.dazhong=true;
      mintime2=0.3f;
      MouseLookcc.layuan=true;
      MouseLookcc.layuanfx=-1;
      if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongxiapi_2||nan2.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.xiapiluodi)
      {
       Houzihitxiapi();
      }
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      life-=50f;
      zhuangtai.nuqi_nan2+=3.5f;
      wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_1)
    {
      // dazhao1_1 through dazhao1_3 each drain 1.5 of nan2's rage per hit.
      zhuangtai.nuqi_nan2-=1.5f;
      mintime2=0.2f;
      z=5.5f;
      if(GetComponent<CharacterController>().isGrounded)
      {
       if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
       {
        Houzihit6();
       }
       else
       {
        z=2.5f;
        Houzihit1();
       }
      }
      else
      {
       Houzihit6();
      }
      dajitexiao(texiao1,0,0,-5,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       life-=10;
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_2)
    {
      // dazhao1_2: a grounded enemy that has not just landed gets hit3 at z 2.5, any other gets
      // hit6 at 6.5; 15 damage when nan2 is controlled.
      zhuangtai.nuqi_nan2-=1.5f;
      mintime2=0.2f;
      z=6.5f;
      if(GetComponent<CharacterController>().isGrounded)
      {
       if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
       {
        Houzihit6();
       }
       else
       {
        z=2.5f;
        Houzihit3();
       }
      }
      else
      {
       Houzihit6();
      }
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
       life-=15;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f,"dazhao_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_3)
    {
      zhuangtai.nuqi_nan2-=1.5f;
      mintime2=0.4f;
      // dazhao1_3: after 0.4 s of nan2's dazhao3 it knocks down, with camera pull, shake and 0.3
      // slow motion; before that, hit6 at z 5.
      if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
      {
       z=6;
       Houzihit10();
      }
      else
      {
       z=5;
       Houzihit6();
      }
      dajitexiao(texiao1,0,0,-55,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
       if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
       {
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-2;
       Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
       }
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
      if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
      {
       Time.timeScale=0.3f;
      }
       life-=30;
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"dazhao_nan2");
      }
    }
    else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4)
    {
      // Catch-all dazhao1_4 for the dazhao2new times the two earlier dazhao1_4 branches did not
      // take.
      mintime2=0.1f;
      z=0;
      y=-3;
      Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
      Houzihit7();
      lianjicc.lianji++;
      lianjicc.lianjidjs=1;
      dajitexiao(texiao1,0,0,-55,1.5f);
      Time.timeScale=0.3f;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0+86,90+45,55,1.5f);
       dajitexiao(xueji2,178,90+45,55,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
    }
    // This check is a separate if, so it runs after whichever branch above handled the hit. z is
    // minus the distance to nan2, the same pull-in as nan1's version.
    if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
    {
      mintime2=0.1f;
      z=-Vector3.Distance(nan2.transform.position,gameObject.transform.position)*1;
         Houzihit1();
      dajitexiao(texiao1,0,0,-5,1.5f);
      if(nan2.GetComponent<caozuo_nan2>().enabled)
      {
       MouseLookcc.layuan=true;
       MouseLookcc.layuanfx=-1.5f;
       lianjicc.lianji++;
       lianjicc.lianjidjs=1;
      if(Random.Range(0,10)<5)
      {
       dajitexiao(xueji1,0,90+105,-5,1.5f);
       dajitexiao(xueji2,0,90+95,0,1.5f);
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
      }
       wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"gouzi_nan2");
      }
    }
   }
  // nv1's projectiles and skills form one else-if chain gated by tmpd3. && binds tighter than ||,
  // so each name is paired with the gate. qigong_dazhao is always destroyed on contact; plain
  // qigong is destroyed only when nv1 is not controlled.
  if(other.gameObject.name=="qigong(Clone)"&&tmpd3 || other.gameObject.name=="qigong_dazhao(Clone)"&&tmpd3)
  {
    zhuangtai.nuqi_nv1+=1;
    if(other.gameObject.name=="qigong_dazhao(Clone)")
    {
     Destroy(other.gameObject);
    }
   if(nv1.GetComponent<caozuo_nv1>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,2);
    dajitexiao(texiao2,0,0,-55,1);
      if(Random.Range(0,10)>6)
      {
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
      }
    // Light projectile damage: base 6, bonus table 1, 2, 4, 7, 10 for pingjia 3 to 7, 0.2 of
    // gongjiadd_nv1 and 0.4 of buff_gongjiadd. Example: pingjia 4, gongjiadd_nv1 10 and no buff
    // give 6+2+2 = 10.
    life-=6;
    if(zhuangtai.pingjia==3)
    {
     life-=1;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=2;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=4;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=7;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=10;
    }
    life-=zhuangtai.gongjiadd_nv1*0.2f;
   if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd*0.4f;}
    Time.timeScale=0.9f;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qigong_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
      Destroy(other.gameObject);
      dajitexiao(texiao2,0,0,-55,1);
      life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    mintime3=0.3f;
    y=0;
    z=0.3f;
    // Reaction follows the hard rule. Grounded hits get y 2; airborne ones get y -2.5 and z 2.3,
    // with hit6 on four in ten and hit7 otherwise.
    if(zhuangtai.hard<3)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else
      {
       y=2;
       if(Random.Range(0,10)>5)
       {
        Houzihit1();
       }
       else
       {
        Houzihit2();
       }
      }
     }
     else
     {
      y=-2.5f;
      z=2.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
    else
    {
     // At hard 3 or above, only a controlled nv1 staggers the enemy; the damage above is applied
     // either way.
     if(nv1.GetComponent<caozuo_nv1>().enabled)
     {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else
      {
       y=2;
       if(Random.Range(0,10)>5)
       {
        Houzihit1();
       }
       else
       {
        Houzihit2();
       }
      }
     }
     else
     {
      y=-2.5f;
      z=2.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
     }
    }
  }
  else if(other.gameObject.name=="qishou1(Clone)"&&tmpd3)
  {
    // qishou1 is a fire hit with base 10. It sets huoshaotime 0.6 and resets bingdongtime to 1 and
    // bingdongpd to 0 on NvyurenAnimation; the ice branches mirror this on the other pair of
    // fields.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(huotexiao,0,0,-55,1);
    if(Random.Range(0,10)>5)
    {
     dajitexiao(xueji1,0+86,90+45,55,1);
     dajitexiao(xueji2,178,90+45,55,1);
    xueji3.GetComponent<xueji1>().chuxue(gameObject);
    }
    life-=10;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=0.6f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=1;
    gameObject.GetComponent<NvyurenAnimation>().bingdongpd=0;
    Time.timeScale=0.8f;
    zhuangtai.nuqi_nv1+=1;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou1_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(huotexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.5f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else
      {
       // Grounded and not just landed: hit3 with y 2 and z 5.3.
       y=2;
       z=5.3f;
       Houzihit3();
      }
     }
     else
     {
      y=-1.5f;
      z=5.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="qishou2"&&tmpd3)
  {
    // qishou2 is an ice hit with base 10. Its camera pull is nv1's bingwu time times 10, so 0.2 s
    // gives 2.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=10;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=0.6f;
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=1;
    gameObject.GetComponent<NvyurenAnimation>().huoshaopd=0;
    MouseLookcc.layuan=true;
    MouseLookcc.layuanfx=nv1.GetComponent<Animation>()["bingwu"].time*10;
    zhuangtai.nuqi_nv1+=1;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou2_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    // The gate is 0.5 while bingwu is playing, otherwise 0.15.
    if(nv1.GetComponent<Animation>().IsPlaying("bingwu"))
    {
    mintime3=0.5f;
    }
    else
    {
    mintime3=0.15f;
    }
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else
      {
       y=2;
       // A slightly negative z reverses the push sign for hit3 and the air reactions.
       z=-0.05f;
       Houzihit3();
      }
     }
     else
     {
      y=-1.5f;
      z=-0.05f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="bing1(Clone)"&&tmpd3)
  {
    // bing1: base 20. On the ground it always launches with y 1.2; in the air it picks hit6 or
    // hit7 with y -3.5 and z 5.3.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=20;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    Time.timeScale=0.9f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=0.6f;
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=1;
    gameObject.GetComponent<NvyurenAnimation>().huoshaopd=0;
    MouseLookcc.layuan=true;
    MouseLookcc.layuanfx=2;
    zhuangtai.nuqi_nv1+=2;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"bing1_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.5f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      y=+1.2f;
      Houzihitfukong();
     }
     else
     {
      y=-3.5f;
      z=5.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="bing2(Clone)"&&tmpd3)
  {
    // bing2: base 30 with a 0.6 gate.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=30;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    Time.timeScale=0.9f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=0.5f;
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=1;
    gameObject.GetComponent<NvyurenAnimation>().huoshaopd=0;
    zhuangtai.nuqi_nv1+=0.5f;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"bing2_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.6f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      z=1;
      if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      y=-3.5f;
      z=1;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="bing2jiansu"&&tmpd3)
  {
    // bing2jiansu deals no damage and has no control check. It only counts the combo, refreshes
    // the ice timers and closes tmpd3 for 0.7.
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(bingtexiao,0,0,-55,1);
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=0.1f;
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=1;
    gameObject.GetComponent<NvyurenAnimation>().huoshaopd=0;
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.7f;
    y=0;
    z=0;
  }
  else if(other.gameObject.name=="bing3(Clone)"&&tmpd3)
  {
    // bing3: base 100, with a hit10 knock-down at z 8 whether grounded or airborne.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=100;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    Time.timeScale=0.8f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=0.4f;
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=1;
    gameObject.GetComponent<NvyurenAnimation>().huoshaopd=0;
    Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,8);
    zhuangtai.nuqi_nv1+=5;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(4,"bing3_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.3f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      z=8;
      Houzihit10();
     }
     else
     {
      z=8;
      Houzihit10();
     }
    }
  }
  else if(other.gameObject.name=="huo1(Clone)"&&tmpd3)
  {
    // huo1: base 20, always hit6 or hit7 with y 3.5 and z 1.3, grounded or not.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(huotexiao,0,0,-55,1);
    life-=20;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    Time.timeScale=0.9f;
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=0.6f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=1;
    gameObject.GetComponent<NvyurenAnimation>().bingdongpd=0;
    MouseLookcc.layuan=true;
    MouseLookcc.layuanfx=-2;
    zhuangtai.nuqi_nv1+=1;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"huo1_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(huotexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.5f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
      y=3.5f;
      z=1.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
    }
  }
  else if(other.gameObject.name=="huo2(Clone)"&&tmpd3)
  {
    // huo2: base 60. Grounded it gives hit3 or hit10 at z 5; airborne, hit6 or hit7.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(huotexiao,0,0,-55,1);
    life-=60;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=0.3f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=1;
    gameObject.GetComponent<NvyurenAnimation>().bingdongpd=0;
    zhuangtai.nuqi_nv1+=1;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"huo2_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(huotexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.5f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      z=5;
      if(Random.Range(0,10)>5)
      {
       Houzihit3();
      }
      else
      {
       Houzihit10();
      }
     }
     else
     {
      y=-3.5f;
      z=7;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="huo3"&&tmpd3)
  {
    // huo3: base 20 with huoshaotime 0.1, a shake and slow motion.
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(huotexiao,0,0,-55,1);
    life-=20;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=0.1f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=1;
    gameObject.GetComponent<NvyurenAnimation>().bingdongpd=0;
    Camera.main.GetComponent<CameraShake>().Shake(gameObject,2f,5);
    MouseLookcc.layuan=true;
    MouseLookcc.layuanfx=2;
    Time.timeScale=0.7f;
    zhuangtai.nuqi_nv1+=0.5f;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f,"huo3_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(huotexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.3f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      z=5;
      if(Random.Range(0,10)>5)
      {
       Houzihit3();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      y=-3.5f;
      z=7;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="dazhao1(Clone)"&&tmpd3)
  {
    // dazhao1 clears nv1's rage on each hit. Shake and camera pull track nv1's binghuodazhao time:
    // at 1 s the last Shake argument is 2 and the pull is -0.5.
    zhuangtai.nuqi_nv1=0;
    if(nv1.GetComponent<caozuo_nv1>().enabled)
    {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=30;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    Time.timeScale=0.9f;
    gameObject.GetComponent<NvyurenAnimation>().bingdongtime=0.9f;
    gameObject.GetComponent<NvyurenAnimation>().huoshaotime=1;
    gameObject.GetComponent<NvyurenAnimation>().huoshaopd=0;
    Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,nv1.GetComponent<Animation>()["binghuodazhao"].time+1);
    MouseLookcc.layuan=true;
    MouseLookcc.layuanfx=nv1.GetComponent<Animation>()["binghuodazhao"].time-1.5f;
    wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"dazhao_nv1");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(bingtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.5f;
    y=0;
    z=0.05f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      z=0;
      if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      y=-3.5f;
      z=1;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  // nv2's chain is gated by tmpd4, except jian_dingshen (own gate) and qishou1cc (tmpd3). An arrow
  // is always destroyed on contact; it deals base 8 with the light bonus table, 0.2 of
  // gongjiadd_nv2 and 0.4 of the buff.
  if(other.gameObject.name=="jian(Clone)"&&tmpd4)
  {
   zhuangtai.nuqi_nv2+=1;
    Destroy(other.gameObject);
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,2);
    dajitexiao(gongtexiao,0,0,-55,1);
      if(Random.Range(0,10)>6)
      {
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
      }
    life-=8;
    if(zhuangtai.pingjia==3)
    {
     life-=1;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=2;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=4;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=7;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=10;
    }
    life-=zhuangtai.gongjiadd_nv2*0.2f;
   if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd*0.4f;}
    // Shows the next arrow in the ring and restarts its jianxiaoshi timer. Example: with jiannum
    // 11, jian[11] is shown and the cursor resets to 0.
    jian[jiannum].active=true;
    jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
    if(jiannum==11){jiannum=0;}else{jiannum++;}
    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(gongtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    // A very short 0.05 gate lets rapid arrows each land.
    mintime4=0.05f;
    y=0;
    z=0.3f;
    // Hard rule again: at hard 3 or above, only a controlled nv2 staggers the enemy.
    if(zhuangtai.hard<3)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      z=1;
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      y=1;
      z=2.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
    else
    {
     if(nv2.GetComponent<caozuo_nv2>().enabled)
     {
     if(GetComponent<CharacterController>().isGrounded)
     {
      z=1;
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      y=1;
      z=2.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
     }
    }
  }
  else if(other.gameObject.name=="shengsuocc"&&tmpd4&&this.transform==nv2.GetComponent<PersonAnimation_nv2>().target_guai)
  {
    if(Vector3.Distance(nv2.transform.position,gameObject.transform.position)<22)
    {
    // Stops the rope on nv2's side and destroys the rope object.
    PersonAttack_nv2.shengzistop=true;
     Destroy(other.gameObject);
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
    dajitexiao(gongtexiao,0,0,-55,1);
      if(Random.Range(0,10)>6)
      {
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
      }
    // Base 4 plus the pingjia table, with no gongjiadd or buff term.
    life-=4;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    zhuangtai.nuqi_nv2+=3;
    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(gongtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    mintime4=0.05f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else
      {
       y=2;
       if(Random.Range(0,10)>5)
       {
        Houzihit1();
       }
       else
       {
        Houzihit2();
       }
      }
     }
     else
     {
      y=-1;
      z=2.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
    }
  }
  else if(other.gameObject.name=="jian_huali1(Clone)"&&tmpd4||other.gameObject.name=="jian_konghuali1(Clone)"&&tmpd4 )
  {
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,1f,2);
      if(Random.Range(0,10)>6)
      {
       dajitexiao(gongtexiao,0,0,-55,1);
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
      }
    life-=8;
    if(zhuangtai.pingjia==3)
    {
     life-=2;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=4;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=8;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=14;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=20;
    }
    // 0.5*0.8 gives 0.4 of gongjiadd_nv2; for example 10 gives 4.
    life-=zhuangtai.gongjiadd_nv2*0.5f*0.8f;
   if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd;}
    jian[jiannum].active=true;
    jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
    if(jiannum==11){jiannum=0;}else{jiannum++;}
    zhuangtai.nuqi_nv2+=0.2f;
    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f,"huali_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
      if(Random.Range(0,10)>6)
      {
       dajitexiao(gongtexiao,0,0,-55,1);
      }
    life-=0.5f;
    }
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    mintime4=0.1f;
    y=0;
    z=1;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      z=4;
      y=-2;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="jian_zhongji(Clone)"&&tmpd4||other.gameObject.name=="jian_zhongji1(Clone)"&&tmpd4)
  {
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   MouseLookcc.layuan=true;
   MouseLookcc.layuanfx=2;
    dajitexiao(gongtexiao,0,0,-55,1);
      if(Random.Range(0,10)>5)
      {
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
    if(GetComponent<CharacterController>().isGrounded)
    {
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
    }
      }
    life-=35;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv2*0.5f;
   if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd;}
   if(BleedBehavior.BloodAmount<0.2f)
   {
   if(Random.Range(0,10)>5)
   {
   BleedBehavior.BloodAmount+=0.5f;
   }
   }
   BleedBehavior.minBloodAmount=0;
    zhuangtai.nuqi_nv2+=5;
    wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(gongtexiao,0,0,-55,1);
    life-=0.5f;
    }
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    mintime4=0.3f;
    y=0;
    z=6;
    // The reaction depends on which of the two heavy arrows hit.
    if(other.gameObject.name=="jian_zhongji(Clone)")
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      z=9;
      y=-2;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
    else if(other.gameObject.name=="jian_zhongji1(Clone)")
    {
      z=0.2f;
      y=1;
      Houzihitfukong();
    }
  }
  else if(other.gameObject.name=="jian_huali2(Clone)"&&tmpd4)
  {
      Destroy(other.gameObject);
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    mintime4=0.1f;
    jian_dingshen.SetActiveRecursively(true);
  }
  else if(other.gameObject.name=="jian_dingshen"&&tmpd_nv2dingshen&&life>0)
  {
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,1f,1);
      dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
      if(Random.Range(0,10)>6)
      {
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
      }
    life-=4;
    zhuangtai.nuqi_nv2+=0.1f;
    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"suoming_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
    dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
    life-=0.1f;
    }
    tmpd_nv2dingshen=false;
    tm_nv2dingshen=0;
    PersonAttack_nv2.dazhong=true;
    mintime_nv2dingshen=0.15f;
    y=0;
    z=0;
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
  }
  else if(other.gameObject.name=="dazhao1_qy(Clone)"&&tmpd4)
  {
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.6f,5);
      if(Random.Range(0,10)>6)
      {
    dajitexiao(gongtexiao,0,0,-55,1);
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
      }
    life-=10;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv2*0.5f;
   if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd;}
    jian[jiannum].active=true;
    jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
    if(jiannum==11){jiannum=0;}else{jiannum++;}
    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"dazhao_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
      if(Random.Range(0,10)>6)
      {
       dajitexiao(gongtexiao,0,0,-55,1);
      }
    life-=0.5f;
    }
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    mintime4=0.2f;
    y=0;
    z=1;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else if(Random.Range(0,10)>5)
      {
       Houzihit1();
      }
      else
      {
       Houzihit2();
      }
     }
     else
     {
      z=4;
      y=-2;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="dazhao2(Clone)"&&tmpd4)
  {
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   MouseLookcc.layuan=true;
   MouseLookcc.layuanfx=2;
   Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,7);
      if(Random.Range(0,10)>3)
      {
    dajitexiao(gongtexiao,0,0,-55,1);
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
      }
    life-=160;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv2*0.5f;
   if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd;}
    jian[jiannum].active=true;
    jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
    if(jiannum==11){jiannum=0;}else{jiannum++;}
    wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"dazhao_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    else
    {
      if(Random.Range(0,10)>6)
      {
       dajitexiao(gongtexiao,0,0,-55,1);
      }
    life-=0.5f;
    }
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    mintime4=0.5f;
    y=0;
    z=5;
    if(Random.Range(0,10)>=0)
    {
     Houzihit10();
    }
  }
  else if(other.gameObject.name=="qishou1cc(Clone)"&&tmpd3)
  {
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    dajitexiao(huotexiao,0,0,-55,1);
    if(Random.Range(0,10)>5)
    {
     dajitexiao(xueji1,0+86,90+45,55,1);
     dajitexiao(xueji2,178,90+45,55,1);
    xueji3.GetComponent<xueji1>().chuxue(gameObject);
    }
    life-=20;
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv1*0.5f;
    if(zhuangtai.buff_gongjitime_nv1>0||zhuangtai.buff_wuditime_nv1>0){life-=zhuangtai.buff_gongjiadd;}
    Time.timeScale=0.8f;
    zhuangtai.nuqi_nv1+=1;
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    tmpd3=false;
    tm3=0;
    mintime3=0.5f;
    y=0;
    z=0.3f;
    if(Random.Range(0,10)>=0)
    {
     if(GetComponent<CharacterController>().isGrounded)
     {
      if(GetComponent<Animation>()["beijiluodi"].time<luodilianzhao&&GetComponent<NvyurenAnimation>().state==NvyurenAnimation.Hero_State.jumpluodi)
      {
       Houzihit1();
      }
      else
      {
       y=2;
       z=5.3f;
       Houzihit3();
      }
     }
     else
     {
      y=-1.5f;
      z=5.3f;
      if(Random.Range(0,10)>5)
      {
       Houzihit6();
      }
      else
      {
       Houzihit7();
      }
     }
    }
  }
  else if(other.gameObject.name=="Bip01 L Toe0Nub"&&tmpd4||other.gameObject.name=="Bip01 R Toe0Nub"&&tmpd4)
  {
    if(nv2.GetComponent<caozuo_nv2>().enabled)
    {
   lianjicc.lianji++;
   lianjicc.lianjidjs=1;
   MouseLookcc.layuan=true;
   MouseLookcc.layuanfx=2;
    dajitexiao(texiao2,0,0,-55,1);
      if(Random.Range(0,10)>5)
      {
    dajitexiao(xueji1,0+86,90+45,55,1);
    dajitexiao(xueji2,178,90+45,55,1);
    if(GetComponent<CharacterController>().isGrounded)
    {
      xueji3.GetComponent<xueji1>().chuxue(gameObject);
    }
      }
    if(zhuangtai.pingjia==3)
    {
     life-=2.5f;
    }
    else if(zhuangtai.pingjia==4)
    {
     life-=5;
    }
    else if(zhuangtai.pingjia==5)
    {
     life-=10;
    }
    else if(zhuangtai.pingjia==6)
    {
     life-=17.5f;
    }
    else if(zhuangtai.pingjia==7)
    {
     life-=25;
    }
    life-=zhuangtai.gongjiadd_nv2*0.5f;
   if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0){life-=zhuangtai.buff_gongjiadd;}
   if(BleedBehavior.BloodAmount<0.2f)
   {
   if(Random.Range(0,10)>5)
   {
   BleedBehavior.BloodAmount+=0.5f;
   }
   }
   BleedBehavior.minBloodAmount=0;
    wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
    }
    tmpd4=false;
    tm4=0;
    PersonAttack_nv2.dazhong=true;
    if(nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time<2.2f)
    {
    mintime4=0.25f;
    z=0.2f;
    y=0.22f;
    Houzihitfukong();
    life-=15;
    }
    else
    {
    mintime4=0.1f;
    z=1;
    y=0.32f;
    Houzihitfukong();
    life-=25;
    }
  }
  // Death: drop, effect (posy 0.5 when zhuangtai.red, else 1.5), open jingyuan toward this enemy's
  // NvyurenCaozuo target, clear guai.chouhen, move far away, possibly slow time, activate
  // shuaguai, then destroy. Destroy completes at the end of the frame, while the move takes effect
  // at once.
  if(life<=0)
  {
   wupin.GetComponent<wupin>().open(gameObject.transform,0.066f);
   if(zhuangtai.red)
   {
   if(GetComponent<CharacterController>().isGrounded)
   {
   dajitexiao(siwang,0,0+90+105,-5,0.5f);
   }
   else
   {
   dajitexiao(siwangkong,0,0+90+105,-5,0.5f);
   }
   }
   else
   {
   if(GetComponent<CharacterController>().isGrounded)
   {
   dajitexiao(siwang,0,0+90+105,-5,1.5f);
   }
   else
   {
   dajitexiao(siwangkong,0,0+90+105,-5,1.5f);
   }
   }
   jingyuan.GetComponent<jinghua_open>().target=gameObject.GetComponent<NvyurenCaozuo>().target.gameObject;
   jingyuan.GetComponent<jinghua_open>().open();
   guai.chouhen=0;
   gameObject.transform.position=new Vector3(10000,-10000,100000);
   // Four deaths in ten slow time to 0.3, and only when the targeted character is the controlled
   // one.
   if(Random.Range(0,10)<4)
   {
   if(gameObject.GetComponent<NvyurenCaozuo>().target==nv2)
   {
   if(nv2.GetComponent<caozuo_nv2>().enabled)
   {
    Time.timeScale=0.3f;
   }
   }
   else if(gameObject.GetComponent<NvyurenCaozuo>().target==nan1)
   {
   if(nan1.GetComponent<caozuo_nan1>().enabled)
   {
    Time.timeScale=0.3f;
   }
   }
   else if(gameObject.GetComponent<NvyurenCaozuo>().target==nan2)
   {
   if(nan2.GetComponent<caozuo_nan2>().enabled)
   {
    Time.timeScale=0.3f;
   }
   }
   else if(gameObject.GetComponent<NvyurenCaozuo>().target==nv1)
   {
   if(nv1.GetComponent<caozuo_nv1>().enabled)
   {
    Time.timeScale=0.3f;
   }
   }
   }
   if(shuaguai!=null)
   {
    shuaguai.SetActive(true);
   }
    Destroy(gameObject);
  }
 }
  /// <summary>
  /// Public tick, called from outside this file, that applies 1 damage, adds 1 to the combo, starts
  /// hit1 or hit2 with z 0 and closes tmpd3 for 0.05. It does not run the death check itself.
  /// </summary>
  public void huoshao()
  {
    tmpd3=false;
    tm3=0;
    PersonAttack_nv1.dazhong=true;
    mintime3=0.05f;
    life-=1;
    lianjicc.lianji++;
    lianjicc.lianjidjs=1;
    z=0;
    if(Random.Range(0,10)<5)
    {
     Houzihit1();
    }
    else
    {
     Houzihit2();
    }
  }
 /// <summary>
 /// Spawns an effect at this enemy's position raised by posy, rotated by this enemy's Euler angles
 /// plus (x, y, z). Here y and z are the parameters, which hide the fields of the same name.
 /// Example: facing (0,30,0) with (86,135,55) gives (86,165,55).
 /// </summary>
 void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
  {
    // When zhuangtai.red is false, blood prefabs are skipped by name, so renaming one of them
    // changes whether it shows.
    if(!zhuangtai.red)
    {
     if(texiao.name=="xueji"||texiao.name=="xuejiboss"||texiao.name=="Blood_Splash_Cone"||texiao.name=="Blood_Splash_Cone_Boss"||texiao.name=="shujingxue")
     {
      return;
     }
    }
    Vector3 am=this.transform.rotation.eulerAngles;
    am += new Vector3(x, y, z);
    cc.eulerAngles = am;
    Instantiate(texiao, this.transform.position + new Vector3(0, posy, 0), cc);
 }
}
