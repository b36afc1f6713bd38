/*
 * Drives one character's charged skill, ultimate and aerial skill as chains of per-frame steps.
 * Each step plays a legacy Animation clip and reads its time to do four things: pick per-frame
 * vertical and forward movement for PersonAnimation_nv1, open windows on the wuqi BoxCollider,
 * release attackLock and attackLockjn, and move `state` to the next step. The chains are
 * bingxiyinchang1 to 2 to 3; dazhao1_0 to 1; dazhao1_2 looping, then 3; dazhao1_4 to 5; and
 * konghuali1 alone. Each chain ends by setting `state` to attack0 and handing PersonAnimation_nv1
 * an idle or jump state. Every end time is pulled earlier by fps.ccyanchi.
 */
using UnityEngine;
//这个脚本是控制人物攻击，动画状态，动画速度，攻击判定，攻击方式等等
public partial class PersonAttack_nv1 : MonoBehaviour
{
    //冰息音唱
    private void bingxiyinchang1()
    {
        // Both locks are set true at the top of every frame and cleared only once the clip time
        // passes the thresholds further down, so they stay held for the early part of the step and
        // are re-set whenever the step runs again.
        attackLock = true;
        attackLockjn = true;
        // For the first 0.2 seconds of clip time the clip is blended in with CrossFade; after that
        // it is driven with Play.
        if (gameObject.GetComponent<Animation>()["daijiyinchang"].time < 0.2f)
        {
            gameObject.GetComponent<Animation>().CrossFade("daijiyinchang", 0.2f);
        }
        else
        {
            gameObject.GetComponent<Animation>().Play("daijiyinchang");
        }
        lookat();

        gameObject.GetComponent<Animation>()["daijiyinchang"].speed = 1f;
        // zhuan is called only during the first 0.3 seconds of the clip.
        if (gameObject.GetComponent<Animation>()["daijiyinchang"].time < 0.3f)
        {
           
            GetComponent<PersonAnimation_nv1>().zhuan();
        }
        // Releasing Q while the LTRT axis is not negative cancels the wind-up at any point,
        // returning to attack0 and idle before the clip reaches its end.
        if (!Input.GetKey(KeyCode.Q) && Input.GetAxis("LTRT") >= 0)
        {          
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        // The next step starts slightly before the clip ends. For example, with a 2.0 s clip and
        // fps.ccyanchi of 0.05, the switch to bingxiyinchang2 happens once time exceeds 2.0 - 0.1
        // - 0.05 = 1.85.
        if (GetComponent<Animation>()["daijiyinchang"].time > GetComponent<Animation>()["daijiyinchang"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.bingxiyinchang2;
        }
        // attackLock is released at 1.9 s, later than attackLockjn at 1.0 s, so for the span
        // between them only attackLockjn is already false.
        if (gameObject.GetComponent<Animation>()["daijiyinchang"].time > 1.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["daijiyinchang"].time > 1)
        {
            attackLockjn = false;
        }
        // dazhong is forced false on every frame of this step and of bingxiyinchang2.
        dazhong = false;
    }

    private void bingxiyinchang2()
    {
        attackLock = true;
        attackLockjn = true;
        lookat();
        // The CrossFade is issued unconditionally each frame, unlike the time-gated choice in the
        // first and third steps.
        gameObject.GetComponent<Animation>().CrossFade("bingxiyinchang", 0.2f);
        gameObject.GetComponent<Animation>()["bingxiyinchang"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["bingxiyinchang"].time < 0.3f)
        {
           
           GetComponent<PersonAnimation_nv1>().zhuan();
        }

        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        // && binds tighter than ||, so this reads as (Q released, and clip past 0.1 s, and LTRT
        // not negative) or nuqi_nv1 at or below zero. An empty nuqi_nv1 ends the hold even while Q
        // is still pressed.
        if (!Input.GetKey(KeyCode.Q) &&
            GetComponent<Animation>()["bingxiyinchang"].time > 0.1f &&
            Input.GetAxis("LTRT") >= 0 || zhuangtai.nuqi_nv1 <= 0)
        {
            
        state = Hero_Attack.bingxiyinchang3;
        }
        // nuqi_nv1 drains at 2 per second while the hold lasts; for example, 6 units sustain it
        // for about 3 seconds. Nothing here clamps the value at zero.
        zhuangtai.nuqi_nv1 -= Time.deltaTime*2;
        // These releases need more than 10 s of clip time, so the locks stay true for as long as
        // the hold continues below that.
        if (gameObject.GetComponent<Animation>()["bingxiyinchang"].time > 10.9f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["bingxiyinchang"].time > 10f)
        {
            attackLockjn = false;
        }
        // These three MouseLookcc fields are written again on every frame of the hold.
        MouseLookcc.layuan = true;
        MouseLookcc.layuanfx = -1;
        MouseLookcc.layuantime = 0;
        dazhong = false;
    }
    private void bingxiyinchang3()
    {
        attackLock = true;
        attackLockjn = true;
        // Same CrossFade-then-Play pattern as the first step, but the CrossFade window here is
        // only 0.1 s.
        if (gameObject.GetComponent<Animation>()["yinchangdaiji"].time < 0.1f)
        {
            gameObject.GetComponent<Animation>().CrossFade("yinchangdaiji", 0.2f);
        }
        else
        {
            gameObject.GetComponent<Animation>().Play("yinchangdaiji");
        }

        gameObject.GetComponent<Animation>()["yinchangdaiji"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["yinchangdaiji"].time < 0.3f)
        {
            lookat();
        }
        huanyuanjiaodu();
         GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        // This closing clip hands back 0.3 s early (plus fps.ccyanchi) instead of the 0.1 s used
        // elsewhere.
        if (gameObject.GetComponent<Animation>()["yinchangdaiji"].time > gameObject.GetComponent<Animation>()["yinchangdaiji"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        // attackLockjn frees at 0.3 s and attackLock at 0.5 s, so both come off early in the
        // closing clip.
        if (gameObject.GetComponent<Animation>()["yinchangdaiji"].time > 0.5f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["yinchangdaiji"].time > 0.3f)
        {
            attackLockjn = false;
        }
    }
    private void dazhao1_0()
    {
        attackLock = true;
        attackLockjn = true;
        // No lock release appears in this step, so both locks stay true until a later step clears
        // them.
        gameObject.GetComponent<Animation>().CrossFade("dazhaopose", 0.2f);
        gameObject.GetComponent<Animation>()["dazhaopose"].speed = 1f;
        lookat();
        // lianjicc.lianjidjs is written as 1 on every frame of this pose.
        lianjicc.lianjidjs = 1;

        huanyuanjiaodu();
        // This step and dazhao1_4/dazhao1_5 write movement to PersonAnimation_nv1, like the other
        // steps.
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nv1>().movez = 0;
        // Hands over to dazhao1_1 0.1 s (plus fps.ccyanchi) before dazhaopose ends.
        if (gameObject.GetComponent<Animation>()["dazhaopose"].time > gameObject.GetComponent<Animation>()["dazhaopose"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.dazhao1_1;
        }
    }
    private void dazhao1_1()
    {
        attackLock = true;
        attackLockjn = true;
        // lookat and huanyuanjiaodu are called every frame here, with no early-time gate.
        gameObject.GetComponent<Animation>().CrossFade("binghuodazhao", 0.2f);
        gameObject.GetComponent<Animation>()["binghuodazhao"].speed = 1f;
       
       
        lookat();
        huanyuanjiaodu();
        // movey follows a timeline. It rises at 4 units/s from 4.2 to 5.2 s and holds at 0 until
        // 8.8 s. It then falls faster in 0.1 s bands (5, 10, 18, 25 per second) and settles at 5
        // after 9.2 s.
        if (GetComponent<Animation>()["binghuodazhao"].time > 4.2f && GetComponent<Animation>()["binghuodazhao"].time < 5.2f)
        {
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 4;
        }
        else if (GetComponent<Animation>()["binghuodazhao"].time > 5.2f && GetComponent<Animation>()["binghuodazhao"].time < 8.8f)
        {
            GetComponent<PersonAnimation_nv1>().movey = 0;
        }
        else if (GetComponent<Animation>()["binghuodazhao"].time > 8.8f && GetComponent<Animation>()["binghuodazhao"].time < 8.9f)
        {
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        }
        else if (GetComponent<Animation>()["binghuodazhao"].time > 8.9f && GetComponent<Animation>()["binghuodazhao"].time < 9.0f)
        {
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 10;
        }
        else if (GetComponent<Animation>()["binghuodazhao"].time > 9.0f && GetComponent<Animation>()["binghuodazhao"].time < 9.1f)
        {
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 18;
        }
        else if (GetComponent<Animation>()["binghuodazhao"].time > 9.1f && GetComponent<Animation>()["binghuodazhao"].time < 9.2f)
        {
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 25;
        }
        else if (GetComponent<Animation>()["binghuodazhao"].time > 9.2f)
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        }
        else
        {
            // Before 4.2 s, and at exact band edges such as 5.2, only movez is zeroed here, so
            // movey keeps whatever value was last written.
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        // Any frame below 3 s of clip time sets dazhao_huo to true; this step never sets it back
        // to false.
        if (GetComponent<Animation>()["binghuodazhao"].time < 3)
        {
            dazhao_huo = true;
        }
        // The end point depends on dazhao_huo. When it is false, the step exits at 3.73 s to idle.
        // When it is true, the step runs to 9 s and hands over to jumpdaiji.
        if(dazhao_huo==false){
        if (gameObject.GetComponent<Animation>()["binghuodazhao"].time > 3.73f-fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle; 
        
        }
        
        }
            else {
                if (gameObject.GetComponent<Animation>()["binghuodazhao"].time > 9 - fps.ccyanchi)
                {
                    state = Hero_Attack.attack0;
                    gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;

                }
            }
        // attackLockjn frees at 8.8 s and attackLock at 8.9 s, both pulled earlier by
        // fps.ccyanchi.
        if (gameObject.GetComponent<Animation>()["binghuodazhao"].time > 8.9f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["binghuodazhao"].time > 8.8f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // fazhu is shown only during the first 0.1 s of binghuodazhao and hidden for the rest of
        // the step.
        if (gameObject.GetComponent<Animation>()["binghuodazhao"].time > 0.1f)
        {
            fazhu.SetActive(false);
        }
        else
        {
            fazhu.SetActive(true);
        }
    }
    private void dazhao1_2()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dazhao2", 0.2f);
        gameObject.GetComponent<Animation>()["dazhao2"].speed = 1f;
        lookat();

        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        // Besides the downward step, this loop drifts forward at 2.2 units per second.
        GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 2.2f;
        // Near its end the clip is rewound to 0 and dazhao1num is counted up, so dazhao2 repeats
        // for as long as this step stays current.
        if (gameObject.GetComponent<Animation>()["dazhao2"].time > gameObject.GetComponent<Animation>()["dazhao2"].length - 0.1f - fps.ccyanchi)
        {
            dazhao1num++;
            gameObject.GetComponent<Animation>()["dazhao2"].time = 0;//归零         
        }
        // The exit check uses length - 0.15 while the rewind fires at length - 0.1. The exit can
        // therefore only match in the 0.05 s band just before each rewind, and only once R is
        // released and dazhao1num exceeds 1.
        if (!Input.GetKey(KeyCode.R) && dazhao1num > 1 && gameObject.GetComponent<Animation>()["dazhao2"].time > gameObject.GetComponent<Animation>()["dazhao2"].length - 0.15f - fps.ccyanchi)//按R攻击出去后松开不然无限转圈圈
        {
            state = Hero_Attack.dazhao1_3;
        }
        // The hitbox is open from 0.1 to 0.35 s of each loop, so every pass through dazhao2 opens
        // it again. PKboss selects the smaller 1x1x1 box.
        if (GetComponent<Animation>()["dazhao2"].time > 0.1f&&GetComponent<Animation>()["dazhao2"].time<0.35f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2.5f);
            }
            else {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // While the hitbox is closed, its size is put back to 2x1x1.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 1f, 1f);
        }
    }
    private void dazhao1_3()
    {
        attackLock = true;
        attackLockjn = true;
        // Play is used instead of CrossFade, so binghuodazhao starts without a blend. lookat is
        // applied only in its first 0.1 s.
        gameObject.GetComponent<Animation>().Play("binghuodazhao");
        gameObject.GetComponent<Animation>()["binghuodazhao"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["binghuodazhao"].time < 0.1f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;
        // The forward push comes in two bursts: 3.2 units/s up to 0.4 s, then 7.2 units/s up to
        // 0.7 s. It is zero after that and at the exact 0.4 s boundary.
        if (GetComponent<Animation>()["binghuodazhao"].time > 0 && GetComponent<Animation>()["binghuodazhao"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 3.2f;
        }
        else if (GetComponent<Animation>()["binghuodazhao"].time > 0.4f && GetComponent<Animation>()["binghuodazhao"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 7.2f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }

        // No lock is released here, so attackLock and attackLockjn stay true until this step hands
        // back to attack0.
        if (gameObject.GetComponent<Animation>()["binghuodazhao"].time > gameObject.GetComponent<Animation>()["binghuodazhao"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        // Precedence groups this as two separate windows, 0.78 to 1.0 s and 0.1 to 0.4 s. The
        // 3x3x3 box applies outside PKboss.
        if (GetComponent<Animation>()["binghuodazhao"].time > 0.78f && GetComponent<Animation>()["binghuodazhao"].time < 1f || GetComponent<Animation>()["binghuodazhao"].time > 0.1f && GetComponent<Animation>()["binghuodazhao"].time < 0.4f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
	}
    private void dazhao1_4()
    {
        attackLock = true;
        attackLockjn = true;
        // Speed 1.3 shortens real time. For example, the 0.7 to 0.95 s lunge window lasts 0.25 /
        // 1.3 ≈ 0.19 seconds on screen.
        gameObject.GetComponent<Animation>().CrossFade("putonggongji5", 0.1f);
        gameObject.GetComponent<Animation>()["putonggongji5"].speed = 1.3f;
        // lookat keeps steering through the first 0.6 s of clip time, covering the wind-up before
        // the lunge.
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.6f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.1f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nv1>().movez = -Time.deltaTime * 1.2f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.95f)
        {
            // The lunge speed is 36.2 × 1.2 = 43.44 units per second. It spans the same 0.7 to
            // 0.95 s window as the hitbox below.
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 36.2f * 1.2f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 1.85f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 2.2f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 2.2f * 1.2f;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        // dazhao1_5 takes over 1.4 s (plus fps.ccyanchi) before putonggongji5 ends, cutting the
        // clip's tail.
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > gameObject.GetComponent<Animation>()["putonggongji5"].length - 1.4f - fps.ccyanchi)
        {
            state = Hero_Attack.dazhao1_5;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 1.8f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 1.6f)
        {
            attackLockjn = false;
        }
        // The blade box is 2x0.5x0.5 normally and 1x0.1x0.1 against a boss. It is restored to the
        // normal size whenever it is closed.
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.95f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 0.1f, 0.1f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
    }
    private void dazhao1_5()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dimianyuancheng", 0.1f);
        // Played at speed 1.4; lookat is applied only in the first 0.5 s.
        gameObject.GetComponent<Animation>()["dimianyuancheng"].speed = 1.4f;
        if (gameObject.GetComponent<Animation>()["dimianyuancheng"].time < 0.5f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 5;

        // Forward movement is 4 units/s from 0.1 to 0.6 s and 3 units/s from 1.1 to 1.4 s, with
        // zero outside those bands.
        if (gameObject.GetComponent<Animation>()["dimianyuancheng"].time > 0.1f && gameObject.GetComponent<Animation>()["dimianyuancheng"].time < 0.6f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 4;
        }
        else if (gameObject.GetComponent<Animation>()["dimianyuancheng"].time >= 1.1f && gameObject.GetComponent<Animation>()["dimianyuancheng"].time < 1.4f)
        {
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 3;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["dimianyuancheng"].time > gameObject.GetComponent<Animation>()["dimianyuancheng"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            // This hands back through PersonAnimation_nv1's idle state.
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
        // attackLockjn frees at 1.0 s and attackLock at 1.4 s, so follow-up input can unlock
        // before the clip ends.
        if (gameObject.GetComponent<Animation>()["dimianyuancheng"].time > 1.4f)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dimianyuancheng"].time > 1.0f)
        {
            attackLockjn = false;
        }
    }
    //二技能空中法阵落地杀
    private void konghuali1()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("kongzhonghuali_1", 0.2f);
        // lookat steers during the first 0.3 s of this clip, which plays at speed 1.1.
        gameObject.GetComponent<Animation>()["kongzhonghuali_1"].speed = 1.1f;

        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.3f)
        {
            lookat();
        }
        // The character rises at 2 units/s and drifts forward at 1 unit/s from 0.2 to 0.7 s, then
        // sinks at 1 unit/s until 3 s.
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nv1>().movey = Time.deltaTime * 2;
            GetComponent<PersonAnimation_nv1>().movez = Time.deltaTime * 1;

        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 3f)
        {
            GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 1;
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }
        else
        {
            GetComponent<PersonAnimation_nv1>().movey = 0; ;
            GetComponent<PersonAnimation_nv1>().movez = 0;
        }

        // Finishing the clip in the air hands PersonAnimation_nv1 the jumpdaiji state.
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > gameObject.GetComponent<Animation>()["kongzhonghuali_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 2)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.8f)
        {
            attackLockjn = false;
        }

        // The ground check runs after the end-of-clip check. Touching ground on that same frame
        // therefore overrides jumpdaiji with jumpluodi and ends the skill at any point.
        if (GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpluodi;
        }
        // The first sweep opens a 4x2x2 box from 0.2 to 0.6 s. From 0.9 to 2.4 s the collider then
        // pulses on for 0.1 s every 0.2 s: 0.9, 1.1, 1.3 and so on up to 2.3, eight pulses in all.
        if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 2f, 2f);


        }
        else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.9f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2.4f)
        {
            if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.8f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.9f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.0f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.1f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.2f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.3f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.4f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.5f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.6f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.7f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 1.8f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 1.9f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2.0f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 2.1f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2.2f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else if (gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time > 2.3f && gameObject.GetComponent<Animation>()["kongzhonghuali_1"].time < 2.4f)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
            }
            // During the pulses the box is resized to 3x3x3 only outside PKboss. Against a boss it
            // keeps the size it was last given.
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
            }
        }
        else
        {
            // Outside both windows the box is closed and put back to 1x1x1.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }

    }
}
