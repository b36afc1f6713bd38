/*
 * Runs an enemy's hit reactions and health each frame. Start sets life from zhuangtai.hard, loads
 * texiao3 and rolls qtesuiji. Update shows or hides qteanniu, destroys the object in two cases,
 * and enables xuetiao_js_gong only when this object is the target_guai of the character
 * MouseLookcc follows. FixedUpdate first runs AttackUpdate, which picks a reaction method by
 * state; that method plays a beiji clip and writes movey/movez into JsgongAnimation. It then
 * advances five latch timers and, while nv2 targets this object, pulls nv2, pins or launches this
 * object and takes damage by nv2's attack state and clip time. The z and y fields are written by
 * FixedUpdate and read by the reaction methods.
 */
using UnityEngine;
using InControl;
using Facepunch.Steamworks;
public partial class JsgongHit : MonoBehaviour
{
    /// <summary>
    /// Scales the horizontal push (movez) every reaction method except hitdazhao applies.
    /// FixedUpdate sets it per nv2 attack phase: 0 pins in place, and a negative value flips the
    /// sign of movez. For example, hit6 with z = -3.5 and a 0.02 s step gives movez = -0.02 * -3.5
    /// * 0.8 * 3 = +0.168.
    /// </summary>
    private float z = 0.0f;


    /// <summary>
    /// Scales the vertical move that hitfukong, hit6 and hit7 apply; FixedUpdate sets it to 0, 1 or
    /// 2.3 depending on the nv2 attack phase.
    /// </summary>
    private float y = 1.0f;



    /// <summary>
    /// Point that nv2 is lerped toward during the dmshangtiao1, dmshangtiao2 and zhongjie attack
    /// phases in FixedUpdate.
    /// </summary>
    public Transform nv2zhua_target;
    /// <summary>
    /// Reaction kinds that AttackUpdate dispatches on; hit0 has no case there, so it means no
    /// reaction runs.
    /// </summary>
    public enum Hero_Hit
    {
        hit0 = 0,
        hit1,
        hit2,
        hit3,
        hit6,
        hit7,
        hit10,
        hitxiapi,
        hitdazhao,
        hitfukong
    }

    /// <summary>
    /// Ground reactions reset this to hit0 near their clip end; hitfukong leaves it unchanged when
    /// it hands JsgongAnimation to jumpdaiji.
    /// </summary>
    public Hero_Hit state = Hero_Hit.hit0;
    private Transform target_ren;
    /// <summary>
    /// Random.Range with int bounds gives 0 to 9, and Update needs a value above 3, so 6 of the 10
    /// rolls allow the QTE button.
    /// </summary>
    public int qtesuiji=0;
    Quaternion cc;
    [System.Serializable] public class GeneralEffects { public GameObject WalkClothes_Attack_Dust_Particle, WalkClothes_Attack_Dust_Particle_L; }
    public GeneralEffects generalEffects = new GeneralEffects();
    // Use this for initialization
    void Start()
    {
        
        state = Hero_Hit.hit0;
        // GameObject.Find returns null when no object has this name, and reading .transform on
        // that throws at Start.
        target_ren = GameObject.Find("gongjimubiao").transform;
        // Difficulty 1, 2 and 3 give 1500, 287 and 328 life; any other value keeps the field's
        // starting 100.
        if (zhuangtai.hard == 1)
        {
            life = 1500f;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 287f;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 328f;
        }
        // Loads the effect only when no prefab was assigned in the inspector; a failed load leaves
        // texiao3 null, because `as` yields null.
        if (texiao3 == null)
        {

          
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        // Rolled once per spawn, so each enemy either can or cannot offer the QTE for its whole
        // life.
        qtesuiji = Random.Range(0, 10);
        
    }
    

    public GameObject xiangjitarget;
    public GameObject qteanniu;
    // Update is called once per frame
    void Update()
    {
        // The button appears only with life at or below 100, a roll of 4 or more, and nan1's
        // qibosspd false. When the first two hold but qibosspd is true, neither branch touches the
        // button and it keeps its last state.
        if (life <= 100 && qtesuiji>3)
        {if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                qteanniu.SetActive(true);
            }
            
        }
        else
        {
            qteanniu.SetActive(false);
        }

        // Bounds are strict: MhxhqHit.life of 30 destroys this object, while exactly 1 or 50 does
        // not.
        if(MhxhqHit.life>1 && MhxhqHit.life < 50)
        {
            Destroy(gameObject);
        }
        // An enemy that has fallen below world height 0 is removed.
        if (gameObject.transform.position.y < 0)
        {
            Destroy(gameObject);
        }


        // Compares the camera's followed character with each of the four heroes. The health bar is
        // enabled only when that hero's target_guai is this transform. If the followed character
        // is none of the four, the bar keeps its current state.
        if (xiangjitarget.GetComponent<MouseLookcc>().person.transform== nv2) {
            if (gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = false;
            }

        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
        {
            if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = false;
            }

        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
        {
            if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = false;
            }

        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
        {
            if (gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_js_gong>().enabled = false;
            }

        }


    }

    /// <summary>
    /// Order matters: AttackUpdate reads z and y before the nv2 block below rewrites them, so
    /// values set in one step drive movement from the next step on. Inside FixedUpdate,
    /// Time.deltaTime returns the fixed step.
    /// </summary>
    void FixedUpdate()
    {
        AttackUpdate();

        // Each timer adds time until it passes its mintime, then latches its flag true; nothing
        // here resets either. With mintime 0.3 and a 0.02 s step, the flag latches after about 16
        // steps.
        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {

            tm += Time.deltaTime;
        }
        if (tm2 > mintime2)
        {
            tmpd2 = true;
        }
        else
        {

            tm2 += Time.deltaTime;
        }
        // mintime3 is also written to 0.3 by both nv2 launch branches below.
        if (tm3 > mintime3)
        {
            tmpd3 = true;
        }
        else
        {

            tm3 += Time.deltaTime;
        }
        if (tm4 > mintime4)
        {
            tmpd4 = true;
        }
        else
        {

            tm4 += Time.deltaTime;
        }
        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen += Time.deltaTime;
        }
        // The nv2 handling runs only when both sides agree: JsgongCaozuo's target is nv2 and nv2's
        // target_guai is this object.
        if (gameObject.GetComponent<JsgongCaozuo>().target == nv2)
        {
            if (nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
            {


                // During shengzi_genjin, once nv2's laguai clip is past 0.02 s, z and y are zeroed
                // so the reaction adds no push. Houzihit1 is used on the ground and Houzihit6 in
                // the air. The beiji clip is then rewound to 0.02 s, so it stays near its start
                // for as long as the attack lasts.
                if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 0.0f;
                        y = 0.0f;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 0.0f;
                        y = 0.0f;
                        Houzihit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }


                }//生子
                // dmshangtiao1 is phased by nv2's kongzhongcaita clip: pull nv2 before 0.2 s, pin
                // this enemy from 0.2 to 0.6 s, launch once from 0.6 to 0.8 s, and rearm after 0.8
                // s. A time of exactly 0.2, 0.6 or 0.8 falls into no branch for that step.
                if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
                {
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                    {

                        // A lerp factor of 10 * deltaTime closes a fixed share of the gap each
                        // step. At 0.02 s that is 0.2, so nv2 covers 20% of the remaining distance
                        // per step.
                        nv2.position = Vector3.Lerp(nv2.position,nv2zhua_target.position, 1 * Time.deltaTime * 10);
                    }//移动
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                    {
                        // y = 0 and z = 1 hold this enemy at ground level with a small backward
                        // push while nv2 follows through.
                        y = 0.0f;
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1.0f;
                            Houzihit1();
                            gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                        }
                        else
                        {
                            z = 1.0f;
                            Houzihit6();
                            gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                            gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                        }

                    }//平砍
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        mintime3 = 0.3f;
                        // y = 2.3 lifts hard and z = -3.5 turns the push toward the opposite
                        // direction, because the reaction methods negate z.
                        y = 2.3f;
                        z = -3.5f;
                        // Damage adds up as 20, plus a bonus of 2.5, 5, 10, 17.5 or 25 for pingjia
                        // 3 to 7, plus half of gongjiadd_nv2, plus buff_gongjiadd while either nv2
                        // buff timer is above 0. Example: pingjia 5, gongjiadd_nv2 10 and no buff
                        // give 20 + 10 + 5 = 35, so 287 life drops to 252.
                        life -= 20f;
                        //pingjia
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25f;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life = life - zhuangtai.buff_gongjiadd;
                        }
                        // Each landed launch adds 5 to nv2's nuqi.
                        zhuangtai.nuqi_nv2 += 5f;
                        Houzihit6();
                        dajitexiao(texiao2, 0, 0, 88, 2.5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2f;

                        // Adds to the shared combo count and sets lianjidjs to 1.
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1f;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 6);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
                        // When life reaches 0 or below, OnTriggerEnter is called with this
                        // object's own CharacterController as the collider.
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }//飞空

                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                    {
                        // Rearms the launch once the clip has moved past its window. chufa is
                        // shared with dmshangtiao2, so a reset in either attack rearms both.
                        chufa = false;
                    }
                }
                else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
                {
                    // dmshangtiao2 is phased by nv2's dimianshangti clip: before 0.2 s it both
                    // pulls nv2 and pins this enemy, from 0.2 to 0.4 s it launches once, and after
                    // 0.4 s it rearms.
                    if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                    {

                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, 1 * Time.deltaTime * 10);

                        y = 0.0f;
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1.0f;
                            Houzihit1();
                            gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                        }
                        else
                        {
                            z = 1.0f;
                            Houzihit6();
                            gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                            gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                        }
                    }//移动
                    else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !chufa)
                    {
                        chufa = true;
                        mintime3 = 0.3f;
                        // y = 1 and z = 3.5 feed hitfukong. With a 0.02 s step, its first window
                        // gives movey = 0.02 * 18.5 * 1 * 3 = 1.11 and movez = -0.02 * 1.5 * 3.5 *
                        // 3 = -0.315.
                        y = 1f;
                        z = 3.5f;
                        life -= 20f;
                        //pingjia
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25f;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life = life - zhuangtai.buff_gongjiadd;
                        }
                        zhuangtai.nuqi_nv2 += 5f;
                        Houzihitfukong();
                        dajitexiao(texiao2, 0, 0, 88, 2.5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2f;

                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1f;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }//飞空

                    else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                    {
                        chufa = false;
                    }
                }
                // Checked with a plain if, apart from the chain above. zhongjie only pulls nv2
                // while kongzhong_zhongjieji is under 0.9 s; it deals no damage and moves this
                // enemy in no way.
                if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
                {
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                    {
                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, 1 * Time.deltaTime * 10);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Once-per-window guard for the two launch branches in FixedUpdate.
    /// </summary>
    private bool chufa = false;

    /// <summary>
    /// Reactions advance only while JsgongAnimation is in its hit state. When state is hit0, or the
    /// animation is in any other state, nothing moves here.
    /// </summary>
    void AttackUpdate()
    {
        if (gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit)
        {
            switch (state)
            {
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
    }
    private bool laguai = false;

    /// <summary>
    /// Playback speed hitdazhao applies to beiji01.
    /// </summary>
    private float dazhaosudu = 1.0f;

    public GameObject shoujiyinxiao;
    /// <summary>
    /// Threshold for the tm/tmpd latch in FixedUpdate; mintime2 to mintime4 and mintime_nv2dingshen
    /// serve the matching timers.
    /// </summary>
    private float mintime = 0.3f;


    

    private float tm = 0;
    private bool tmpd = false;
    private float mintime2 = 0.3f;
    private float tm2 = 0;
    private bool tmpd2 = false;

    private float mintime3 = 0.3f;
    private float tm3 = 0;
    private bool tmpd3 = false;
    private float mintime4 = 0.3f;
    private float tm4 = 0;
    private bool tmpd4 = false;
    private float mintime_nv2dingshen = 0.3f;
    private float tm_nv2dingshen = 0;
    private bool tmpd_nv2dingshen = false;
    public bool qianhoupd = false;

    private float luodilianzhao = 0.35f;
   

    public GameObject fangyu;

    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public GameObject siwang;
    public GameObject siwangkong;
    /// <summary>
    /// Starting health; Start overwrites it for difficulties 1 to 3. The QTE check in Update fires
    /// at 100 or below.
    /// </summary>
    public float life=100;

    public GameObject wupin;

    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;

    /// <summary>
    /// Static, so one value is shared by every instance of this class.
    /// </summary>
    public static int jiannum;
    public GameObject jian_dingshen;
    private float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;


    //攻击状态执行一次，当动画播放完

    void hit1()
    {
        // A ground reaction. It calls zhuan and plays at full speed for the first 0.2 s, then
        // slows to 0.7. It sinks by 5 * deltaTime each step and pushes by z only during the first
        // 0.3 s of the clip.
        gameObject.GetComponent<Animation>().Play("beiji01");
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f;
        }
        GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0f && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            // With z = 1 and a 0.02 s step, movez = -0.02 * 1 * 1.2 * 3 = -0.072 per step.
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (z) * 1 * 1.2f * 3;
        }
        else
        {
            GetComponent<JsgongAnimation>().movez = 0;
        }
        // Ends 0.1 s plus fps.ccyanchi before the clip's length. For a 1.0 s clip with ccyanchi 0,
        // it ends after 0.9 s, putting this enemy back to hit0 and JsgongAnimation back to idle.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Plays beiji01 at dazhaosudu with no vertical move and a fixed small push that ignores z: at
    /// a 0.02 s step, movez = -0.02 * 0.1 * 3 = -0.006.
    /// </summary>
    void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
            
        }
       
            
        
        GetComponent<JsgongAnimation>().movey = 0;
        GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (0.1f) * 3;
    
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same shape as hit1, on beiji02.
    /// </summary>
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        }
        else
        {
          
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f;
        }
        GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0f && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (z) * 1 * 1.2f * 3;
        }
        else
        {
            GetComponent<JsgongAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Like hit1 on beiji03, but the push window is 0.35 s and has no 1.2 factor. With z = 1 at
    /// 0.02 s, movez = -0.06.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        }
        else
        {
          
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f;
        }
        GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (z) * 1f * 3;
        }
        else
        {
            GetComponent<JsgongAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
        }
    }
 
  
    /// <summary>
    /// After the first 0.2 s, playback speed comes from JsgongAnimation.suijiqishen, so recovery
    /// pace varies with that value. The push lasts 0.55 s, the longest window of the ground
    /// reactions.
    /// </summary>
    void hit10()//受击进攻
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
        }
        else
        {

            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<JsgongAnimation>().suijiqishen;
        }
        GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0f && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (z) * 3;
        }
        else
        {
            GetComponent<JsgongAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// An air launch. Upward speed steps down over the clip, with multipliers 18.5, 13.5, 10.5,
    /// 5.5, 2, 0, -1 and then -3, each times y. Playback slows from 1 to 0.2, which stretches the
    /// top of the arc. The push stays at -1.5 * z * 3 * deltaTime throughout.
    /// </summary>
    void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
            
        }
        
        
        GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 5;
        // Window bounds are strict, so a clip time of exactly 0.05, 0.1, 0.15, 0.18, 0.22, 0.28 or
        // 0.35 drops to the final falling branch for that step.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * z * 3;
            // Example: y = 2.3 at a 0.02 s step gives movey = 0.02 * 18.5 * 2.3 * 3 = 2.553 in
            // this first window.
            GetComponent<JsgongAnimation>().movey = Time.deltaTime * 18.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;


        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * (z) * 3;
            GetComponent<JsgongAnimation>().movey = Time.deltaTime * 13.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * (z) * 3;
            GetComponent<JsgongAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * (z) * 3;
            GetComponent<JsgongAnimation>().movey = Time.deltaTime * 5.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * (z) * 3;
            GetComponent<JsgongAnimation>().movey = Time.deltaTime * 2f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * (z) * 3;
            GetComponent<JsgongAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * (z) * 3;
            GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 1 * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (1.5f) * (z) * 3;
            GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 3f * (y) * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        // Near the clip end, motion is zeroed and JsgongAnimation moves to jumpdaiji. state is not
        // reset here, so it stays hitfukong.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<JsgongAnimation>().movez = 0;
            GetComponent<JsgongAnimation>().movey = 0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// A reaction after an air hit. It moves only during the first 0.1 s, falling by y and pushing
    /// by z, then holds still. When FixedUpdate has zeroed z and y, it moves not at all.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
           
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 1 * y * 3;
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (z) * 0.8f * 3;
        }
        else
        {
            GetComponent<JsgongAnimation>().movey = 0f;
            GetComponent<JsgongAnimation>().movez = 0f;
        }
        // Resets to hit0 but hands JsgongAnimation to jumpdaiji rather than idle.
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Identical in timing and movement to hit6, on the beiji07 clip.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<JsgongAnimation>().zhuan();
           
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<JsgongAnimation>().movey = -Time.deltaTime * 1 * (y) * 3;
            GetComponent<JsgongAnimation>().movez = -Time.deltaTime * (z) * 0.8f * 3;
        }
        else
        {
            GetComponent<JsgongAnimation>().movey = 0f;
            GetComponent<JsgongAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.jumpdaiji;
        }
    }
}
