/*
 * Per-frame handlers for a player character's air attacks, break-free move, guard moves and
 * facing, each driven by the playback time of one legacy Animation clip. A handler plays its clip
 * and then reads the clip time. Time windows decide when the character turns to face, how
 * PersonAnimation_nv1.movey and movez move it, when the wuqi BoxCollider can hit, and when
 * attackLock and attackLockjn are released. Near the end of the clip, minus fps.ccyanchi, the
 * handler sets state back to attack0 and gives PersonAnimation_nv1 its next state. The static
 * dazhong flag, with dazhongtime, briefly slows the current air attack clip as a hit-stop.
 */
using System.Runtime.CompilerServices;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class PersonAttack_nv1 : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag is shared by every PersonAttack_nv1 instance. The air attacks below slow
    /// their clip while it is true and clear it themselves once dazhongtime runs past their limit.
    /// </summary>
    public static bool dazhong = false;

    public enum Hero_Attack
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        miss,
        kongmiss,
        daodimiss,
        bing1,
        bing2,
        kongattack1,
        kongattack2,
        kongattack3,
        bing3,
        huo1,
        konghuali1,
        konghuali1_2,
        konghuali2,
        konghuali3,
        kongshangtiao,
        kongxiapi,
        kongxiapi_2,
        kongqishou_1,
        qishou1,
        qishou2,
        huoxiyinchang1,
        huoxiyinchang2,
        huoxiyinchang3,
        bingxiyinchang1,
        bingxiyinchang2,
        bingxiyinchang3,
        dmzhongji,
        huo2,
        huo3_1,
        huo3_2,
        dmyuancheng_qian,
        dmyuancheng_hou,
        dmyuancheng_zuo,
        dmyuancheng_you,
        kongyuancheng1,
        dazhao1_0,
        dazhao1_1,
        dazhao1_2,
        dazhao1_3,
        dazhao1_4,
        dazhao1_5,
        fangyu1,
        fangyu2,
        fangyu3,
        zhengtuo,
        zhongjie
    }

    /// <summary>
    /// Same members as Hero_Attack except zhengtuo. Numeric values match through fangyu3, but
    /// zhongjie is 50 here and 51 in Hero_Attack, so converting between the two by number is off
    /// for that member.
    /// </summary>
    public enum Hero_Attack_yushe
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        miss,
        kongmiss,
        daodimiss,
        bing1,
        bing2,
        kongattack1,
        kongattack2,
        kongattack3,
        bing3,
        huo1,
        konghuali1,
        konghuali1_2,
        konghuali2,
        konghuali3,
        kongshangtiao,
        kongxiapi,
        kongxiapi_2,
        kongqishou_1,
        qishou1,
        qishou2,
        huoxiyinchang1,
        huoxiyinchang2,
        huoxiyinchang3,
        bingxiyinchang1,
        bingxiyinchang2,
        bingxiyinchang3,
        dmzhongji,
        huo2,
        huo3_1,
        huo3_2,
        dmyuancheng_qian,
        dmyuancheng_hou,
        dmyuancheng_zuo,
        dmyuancheng_you,
        kongyuancheng1,
        dazhao1_0,
        dazhao1_1,
        dazhao1_2,
        dazhao1_3,
        dazhao1_4,
        dazhao1_5,
        fangyu1,
        fangyu2,
        fangyu3,
        zhongjie
    }

   void kongattack2()
   {
       attackLock = true;
       attackLockjn = true; //技能锁定
       GetComponent<Animation>().CrossFade("kongzhongputonggongji2", 0.2f);
       // Speed is reset to 1 every frame, and the dazhong block at the end of the method sets it
       // back to 0.2 afterwards. The slowdown therefore only holds because that block runs after
       // this line.
       GetComponent<Animation>()["kongzhongputonggongji2"].speed = 1f;

       if (GetComponent<Animation>()["kongzhongputonggongji2"].time<0.2f)
       {
           lookat();
       }

       // Phases of the clip: from 0.05 to 0.65 s the character sinks slowly, from 0.65 to 0.95 s
       // it drops faster, and otherwise there is no vertical move. At 60 fps, deltaTime of about
       // 0.0167 gives a movey of about -0.067 per frame in the fast phase.
       if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.05f && GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.65f)
       {
           GetComponent<PersonAnimation_nv1>().movez = 0;
           GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 0.5f;
       }
       else if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.65f && GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.95f)
       {
           GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 4;
       }
       else
       {
           GetComponent<PersonAnimation_nv1>().movey = 0;
       }


       // The end threshold moves earlier as fps.ccyanchi grows. For example, with a 1.2 s clip and
       // ccyanchi 0, the attack hands back to jumpdaiji once time passes 1.1 s.
       if (GetComponent<Animation>()["kongzhongputonggongji2"].time > GetComponent<Animation>()["kongzhongputonggongji2"].length-0.1f-fps.ccyanchi)
       {
           state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
       }


       // attackLock is released at 0.6 s, later than attackLockjn at 0.4 s, so a skill can
       // interrupt this attack before a normal attack can.
       if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.6f)
       {
           attackLock = false;
       }
       if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.4f)
       {
           attackLockjn = false; //技能锁定
       }
       // This check runs after the end-of-clip check, so landing overrides it: touching ground
       // always ends the attack with jumpluodi, even mid-clip.
       if (GetComponent<CharacterController>().isGrounded)
       {
           state = Hero_Attack.attack0;
           GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpluodi;
       }

       // Hit window from 0.22 to 0.42 s. The collider grows to 3x3x3 only when PKboss is false.
       // Outside the window it is disabled and set back to 2 x 0.5 x 0.5 each frame.
       if (GetComponent<Animation>()["kongzhongputonggongji2"].time > 0.22f&& GetComponent<Animation>()["kongzhongputonggongji2"].time < 0.42f)
       {
               wuqi.GetComponent<BoxCollider>().enabled = true;
            if(PKboss==false)
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3f,3,3);
           }
           else
           {
               wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
        }


        if (dazhong == true)
        {
            GetComponent<Animation>()["kongzhongputonggongji2"].speed = 0.2f;
            // The timer grows at 1.8x real time. Passing 0.16 takes about 0.089 s, since each 60
            // fps frame adds about 0.03, so the clip runs at 0.2 speed for roughly six frames.
            dazhongtime += Time.deltaTime * 1.8f;
        }
        if (dazhongtime > 0.16f)
        {
            dazhong = false; 
               GetComponent<Animation>()["kongzhongputonggongji2"].speed = 1f;
            dazhongtime = 0f;
        }
   }


   /// <summary>
   /// Third air attack. It has the same structure as kongattack2, but with a longer facing window
   /// (0.3 s), later lock releases, and a hit window from 0.36 to 0.55 s.
   /// </summary>
   void kongattack3()
   {
       attackLock = true;
       attackLockjn = true;
       GetComponent<Animation>().CrossFade("kongzhongputonggongji3", 0.2f);
       GetComponent<Animation>()["kongzhongputonggongji3"].speed = 1f;
       if (GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.3f)
       {
           lookat();
       }
       if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.05f && GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.65f)
       {
           GetComponent<PersonAnimation_nv1>().movez = 0;
           GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 1.2f;
       }
       else if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.85f && GetComponent<Animation>()["kongzhongputonggongji3"].time < 1.5f)
       {
           GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 4;
       }
       else
       {
           GetComponent<PersonAnimation_nv1>().movey = 0;
       }



       // The end threshold here is length - 0.8 - ccyanchi, so control returns well before the
       // clip finishes. The grounded check below can still end the attack earlier.
       if (GetComponent<Animation>()["kongzhongputonggongji3"].time > GetComponent<Animation>()["kongzhongputonggongji3"].length-0.8f-fps.ccyanchi)
       {
           state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
        }


       if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.8f)
       {
           attackLock = false;
       }
       if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.6f)
       {
           attackLockjn = false;
       }
       if (GetComponent<CharacterController>().isGrounded)
       {
           state = Hero_Attack.attack0;
           GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpluodi;
       }


       if (GetComponent<Animation>()["kongzhongputonggongji3"].time > 0.36f && GetComponent<Animation>()["kongzhongputonggongji3"].time < 0.55f)
       

        {
               wuqi.GetComponent<BoxCollider>().enabled = true;
            if (PKboss == false)
                wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 4f);
        }
       else
       {
               wuqi.GetComponent<BoxCollider>().enabled = false;
            // When not hitting, the collider is reset to a long thin 1 x 1 x 15 box rather than
            // the 2 x 0.5 x 0.5 used by kongattack2.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 15f);
        }

         

        if (dazhong == true)
        {
               GetComponent<Animation>()["kongzhongputonggongji3"].speed = 0.2f;
            dazhongtime += Time.deltaTime * 1.8f;
        }
        // This limit is 0.15, slightly lower than the 0.16 in kongattack2, so the hit-stop here
        // ends a frame sooner at most frame rates.
        if (dazhongtime > 0.15f)
        {
            dazhong = false;
               GetComponent<Animation>()["kongzhongputonggongji3"].speed = 1f;
            dazhongtime = 0f;

        }
   }

    /// <summary>
    /// Break-free move at 1.05x speed. Unlike the air attacks, it has no facing step, no hit
    /// window, no hit-stop and no landing check. It ends only by clip time, returning to jumpdaiji.
    /// </summary>
    void zhengtuo()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);
        GetComponent<Animation>()["zhengtuo"].speed = 1.05f;

        if (GetComponent<Animation>()["zhengtuo"].time > 0.05f && GetComponent<Animation>()["zhengtuo"].time < 0.65f)
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 1.2f;
        }
        else if (GetComponent<Animation>()["zhengtuo"].time > 0.85f && GetComponent<Animation>()["zhengtuo"].time < 1.5f)
        {
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 4;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movey = 0;
        }

        if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length-0.15f- fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
        }

        if (GetComponent<Animation>()["zhengtuo"].time > 0.8f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["zhengtuo"].time > 0.7f)
        {
            attackLockjn = false;
        }


    }


    void fangyu1()
    {
        // Clearing state_yushe on every frame of the guard drops any queued follow-up attack.
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        // Play rather than CrossFade, so the guard pose starts without a blend.
        GetComponent<Animation>().Play("bingdunfangyu");

        // Between 0.6 and 1.0 s the clip runs at 0.05 speed, which holds the guard pose. Those 0.4
        // s of clip last about 8 s of real time.
        if (GetComponent<Animation>()["bingdunfangyu"].time < 0.6f|| GetComponent<Animation>()["bingdunfangyu"].time > 1f)
        {
            GetComponent<Animation>()["bingdunfangyu"].speed = 1f;
        }
        else
        {
            GetComponent<Animation>()["bingdunfangyu"].speed = 0.05f;
        }

        // pddmzhongji makes the 20-point deduction from zhuangtai.nuqi_nv1 happen once per pass
        // through the first 0.55 s instead of every frame. Clearing it after 0.55 s lets the next
        // guard deduct again.
        if (GetComponent<Animation>()["bingdunfangyu"].time < 0.55f)
        {
            if (!pddmzhongji)
            {
                pddmzhongji = true;
                zhuangtai.nuqi_nv1 -=20;
            }
        }
        else
        {
            pddmzhongji = false;
        }

        huanyuanjiaodu();

        // A constant downward push keeps the character pressed to the ground while guarding.
        // Forward motion is zeroed.
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;


        // Restore block: it swaps back from bingdongbody to the normal body parts, sets toushi's
        // alpha back to 1, returns to idle and frees both locks. The return skips the hiding code
        // below, which would otherwise undo the restore in the same frame.
        if (GetComponent<Animation>()["bingdunfangyu"].time > GetComponent<Animation>()["bingdunfangyu"].length - 0.1f-fps.ccyanchi)
        {

            bingdongbody.SetActive(false);
            for (int i = 0; i < body.Length; i++)
            {
                body[i].SetActive(true);
            }

            toushi.GetComponent<Renderer>().material.color = new Color(toushi.GetComponent<Renderer>().material.color.r, toushi.GetComponent<Renderer>().material.color.g, toushi.GetComponent<Renderer>().material.color.b, 1);

            GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
            state = Hero_Attack.attack0;
            attackLock = false;
            attackLockjn = false;
            return;
        }


        if (GetComponent<Animation>()["bingdunfangyu"].time > GetComponent<Animation>()["bingdunfangyu"].length - 0.1f-fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["bingdunfangyu"].time > GetComponent<Animation>()["bingdunfangyu"].length - 0.15f- fps.ccyanchi)
        {
            attackLockjn = false;//技能锁定
        }

        // This runs every frame until the restore block above returns, keeping the ice body
        // shown while guarding.
        for (int i = 0; i < body.Length; i++)
        {
            body[i].SetActive(false);
        }

        toushi.GetComponent<Renderer>().material.color = new Color(toushi.GetComponent<Renderer>().material.color.r, toushi.GetComponent<Renderer>().material.color.g, toushi.GetComponent<Renderer>().material.color.b, 0);

        bingdongbody.SetActive(true);
    }

    /// <summary>
    /// Held guard. It has no clip-time exit; it stays in this state for as long as LeftAlt is held,
    /// and releasing the key moves to fangyu3.
    /// </summary>
    void fangyu2()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("fangyu2", 0.2f);
        GetComponent<Animation>()["fangyu2"].speed = 1.2f;
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        if (!Input.GetKey(KeyCode.LeftAlt))
        {
            state = Hero_Attack.fangyu3;
        }
    }

    /// <summary>
    /// Guard release. It plays at 1.4x speed and returns to idle near the clip end. attackLockjn is
    /// freed at 0.4 s and attackLock at 0.6 s, so actions can interrupt the tail of the clip.
    /// </summary>
    void fangyu3()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().Play("fangyu3");
        GetComponent<Animation>()["fangyu3"].speed = 1.4f;
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;

        if (GetComponent<Animation>()["fangyu3"].time > GetComponent<Animation>()["fangyu3"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }

        if (GetComponent<Animation>()["fangyu3"].time > 0.6f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["fangyu3"].time > 0.4f)
        {
            attackLockjn = false;
        }
    }


    void Lookat_Target()
   {
   }


    /// <summary>
    /// Eases roll (z) and pitch (x) back toward zero at 35 degrees per second. eulerAngles are in 0
    /// to 360, so values in (0.1, 90) are positive tilts and are reduced, and values in (270,
    /// 359.9) are negative tilts and are increased. Angles within 0.1 of zero, and those in [90,
    /// 270], are left unchanged. For example, z = 10 with deltaTime 0.02 becomes 9.3.
    /// </summary>
    void huanyuanjiaodu()
    {
        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles -= new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles += new Vector3(0, 0, Time.deltaTime * 35);
        }
        if (transform.eulerAngles.x > 0.1f && transform.eulerAngles.x < 90)
        {
            transform.eulerAngles -= new Vector3(Time.deltaTime * 35, 0, 0);
        }
        else if (transform.eulerAngles.x < 359.9f && transform.eulerAngles.x > 270)
        {
            transform.eulerAngles += new Vector3(Time.deltaTime * 35, 0, 0);
        }
    }

   /// <summary>
   /// Chooses how the character faces during an attack, and only when PKboss is false. With
   /// guai.suoding set, directional input from the keyboard or the shoubing flags turns the
   /// character by input through zhuan and resets guai.chouhen, but only while caozuo_nv1 is
   /// enabled. With no input, attackzhuan is used.
   /// </summary>
   void lookat()
   {
       if (PKboss == false)
       {
           if (guai.suoding == true)
           {
               // If a direction key is held but caozuo_nv1 is disabled, this branch does nothing
               // and attackzhuan is not called either.
               if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
               {
                   if (gameObject.GetComponent<caozuo_nv1>().enabled == true)
                   {
                       guai.chouhen = 0;
                       GetComponent<PersonAnimation_nv1>().zhuan();
                   }
               }
               else if (
                   shoubing_xia == true || shoubing_shang == true || shoubing_zuo == true || shoubing_you == true)
               {
                   if (gameObject.GetComponent<caozuo_nv1>().enabled == true)
                   {
                       guai.chouhen = 0;
                       GetComponent<PersonAnimation_nv1>().zhuan();
                   }
               }
               else
               {
                   GetComponent<PersonAnimation_nv1>().attackzhuan();
               }
           }
           else
           {
               // Without suoding, the character turns only when there is input. The keyboard and
               // stick checks are separate ifs, so zhuan can run twice in one frame.
               if (gameObject.GetComponent<caozuo_nv1>().enabled == true)
               {
                   if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                   {
                       GetComponent<PersonAnimation_nv1>().zhuan();
                   }

                   if (shoubing_xia == true || shoubing_shang == true || shoubing_zuo == true || shoubing_you == true)
                   {
                       GetComponent<PersonAnimation_nv1>().zhuan();
                   }
               }
           }

           // This runs after the branches above, so while the caozuo_nv1ai component is enabled,
           // attackzhuan is applied last in the frame.
           if (gameObject.GetComponent<caozuo_nv1ai>().enabled == true)
           {
               GetComponent<PersonAnimation_nv1>().attackzhuan();
           }
       }
       else
       {
       }
   }
}
