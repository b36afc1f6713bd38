/*
 * Runs a character's attack moves frame by frame on Unity's legacy Animation component. While the
 * sibling XlxAnimation component reports the attack state, the current Hero_Attack value picks one
 * move routine each FixedUpdate. Each routine cross-fades its clip, sets the clip's playback speed
 * by clip time, writes per-step motion into XlxAnimation.movez and movey, and switches or resizes
 * the BoxCollider on wuqi inside fixed time windows. Near the clip's end, a routine either sets
 * XlxAnimation back to idle or changes state so another routine takes over the next step. Callers
 * start a move by setting state and setting XlxAnimation.state to attack.
 */
using UnityEngine;

public class XlxAttack : MonoBehaviour
{

    /// <summary>
    /// AttackUpdate sends each value to the method of the same name. Values count up from 0, so
    /// inserting a member shifts the integer of every member after it.
    /// </summary>
    public enum Hero_Attack
    {
        attack1 = 0,
        attack2,
        attack3,
        attack4,
        attack5,
        attack6,
        attack7,
        jiaohu,
        attack9,
        attack10,
        attack11,
        fangfan,
        fangyu,
        paqiang1,
        paqiang2,
        tiaoyue,
        enter001
    }
 
    /// <summary>
    /// Set from outside to pick a move. It is also changed here by chains: attack5 to attack7,
    /// fangfan to attack11, and paqiang1 to paqiang2. XlxAnimation.state must also be attack for
    /// the chosen routine to run.
    /// </summary>
    public Hero_Attack state;//玩家状态
    /// <summary>
    /// Must carry a BoxCollider. Every frame outside the attack state, FixedUpdate disables that
    /// collider and resizes it to 1 x 1.5 x 1.
    /// </summary>
    public GameObject wuqi;

    /// <summary>
    /// Seconds spent in the current attack state, zeroed on any frame where XlxAnimation is not
    /// attacking. Inside FixedUpdate, Time.deltaTime is the fixed step. With a 0.02 s step, ten
    /// attack frames give 0.2.
    /// </summary>
    public float gongjitime;
    /// <summary>
    /// Counts completed plays of the "paqiang" clip. It is never reset in this class, so the climb
    /// loop in paqiang1 reaches its limit only once per component lifetime.
    /// </summary>
    public float paqiangnum;

 
    // Use this for initialization
    void Start()
    {
        state = Hero_Attack.attack1;
        // ClampForever holds each clip on its last frame instead of stopping or looping. The
        // end-of-clip checks in each routine rely on this, and paqiang1 rewinds its clip by hand
        // to repeat it.
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    /// <summary>
    /// The collider reset and the timer run before the hit and freeze early returns, so they apply
    /// on every fixed step.
    /// </summary>
    void FixedUpdate()
    {
        //主角的攻击状态改变，手上的武器攻击时间重置
        if (gameObject.GetComponent<XlxAnimation>().state != XlxAnimation.Hero_State.attack)
        {
            // This rest size differs from the 1.8 x 1 x 1 that the move routines use when they
            // switch the collider off between hit windows.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1,1.5f,1);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gongjitime = 0.0f;
        }
        else
        {
            gongjitime += Time.deltaTime;
        }
        //被击
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit)
        {
            // A hit state is never the attack state, so the block above has already turned the
            // collider off before this return.
            return;
        }

        //如果冰冻程度为0.1，停止
        if (gameObject.GetComponent<XlxAnimation>().bingdongtime == 0.1f)
        {
            // When bingdongtime equals 0.1f exactly, no move routine runs. Clip speeds and
            // movez/movey then keep the values written on the last step.
            return;
        }

        AttackUpdate();

    }

    //普通攻击
    private void AttackUpdate()
    {
        //主角状态改变为攻击
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack)
        {
            switch (state)
            {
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
                case Hero_Attack.attack6:
                    attack6();
                    break;
                case Hero_Attack.attack7:
                    attack7();
                    break;
                case Hero_Attack.jiaohu:
                    jiaohu();
                    break;
                case Hero_Attack.attack9:
                    attack9();
                    break;
                case Hero_Attack.attack10:
                    attack10();
                    break;
                case Hero_Attack.attack11:
                    attack11();
                    break;
                case Hero_Attack.fangfan:
                    fangfan();
                    break;
                case Hero_Attack.fangyu:
                    fangyu();
                    break;
                case Hero_Attack.paqiang1:
                    paqiang1();
                    break;
                case Hero_Attack.paqiang2:
                    paqiang2();
                    break;
                case Hero_Attack.tiaoyue:
                    tiaoyue();
                    break;
                case Hero_Attack.enter001:
                    enter001();
                    break;

                // Reached only by an integer cast to Hero_Attack that is not one of the declared
                // members.
                default:

                    break;

            }
        }
    }


    //攻击1
    private void attack1()
    {
        // Every routine calls CrossFade on every step. Once the clip is already fading in or
        // playing, repeated calls keep it as the target clip, and its time keeps advancing.
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // All routines compare AnimationState.time, which is in clip seconds. While the clip is
        // before 0.3, zhuan is called each step.
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.3f)
        {
            GetComponent<XlxAnimation>().zhuan();
            // Speed is the base rate times XlxAnimation.bingdongtime times
            // zhuangtai.shijianzanting. With both factors at 1, the clip plays at 0.7. If either
            // factor is 0, clip time stops, and every window below stays frozen where it is.
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.7f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.65f)
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.5f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // Forward lunge between 0.33 and 0.55. The step is Time.deltaTime * 13 * shijianzanting;
        // at a 0.02 step and factor 1 that is 0.26 per frame.
        if ((gameObject.GetComponent<Animation>()["gongji01"].time > 0.33f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 0.55f))
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 13f * zhuangtai.shijianzanting; }
        else
        { GetComponent<XlxAnimation>().movez = 0.0f; }

        // The steady downward movey is not scaled by shijianzanting, unlike movez.
        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;


        // End test shared by most routines: time > length - 0.1 - fps.ccyanchi. For a 1.5 s clip
        // with ccyanchi 0.05, idle is set once time passes 1.35.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }

        // This window block runs after the end check and decides the collider's final state for
        // this step. It overrides the disable just above whenever the time falls inside 0.4 to
        // 0.6.
        if ((gameObject.GetComponent<Animation>()["gongji01"].time > 0.4f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 0.6f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.88f, 1.2f, 2.2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }


    }

    //攻击2
    private void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);



        // Full speed until 1.75 clip seconds, then 0.6 for the tail.
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 1.75f)
        {
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1.0f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02"].speed = 0.6f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // zhuan runs in two separate spans, before 0.7 and again from 1.2 to 1.4, so the second
        // swing can re-aim.
        if (gameObject.GetComponent<Animation>()["gongji02"].time <0.7f || (gameObject.GetComponent<Animation>()["gongji02"].time >1.2f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.4f))
        {

            GetComponent<XlxAnimation>().zhuan();
        }
        

        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;



        // Two lunges, each scaled by 0.70. The first is 14 * 0.7 = 9.8 per second and the second
        // is 18 * 0.7 = 12.6, each times deltaTime and shijianzanting.
        if ((gameObject.GetComponent<Animation>()["gongji02"].time > 0.55f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.85f))
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 14f*zhuangtai.shijianzanting*0.70f; }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.55f)
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 18f * zhuangtai.shijianzanting*0.70f; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }



        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;            
        }

        // Two hit windows, one for each lunge, each slightly later than its lunge start.
        if ((gameObject.GetComponent<Animation>()["gongji02"].time > 0.7f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.9f)
            || (gameObject.GetComponent<Animation>()["gongji02"].time > 1.45f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.65f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.2f, 1.2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //攻击3
    private void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);

        // Slows to 0.7 inside two spans and plays at 1 elsewhere. This is the reverse of attack1's
        // pattern, where the speed depends on early, middle or late time.
        if ((gameObject.GetComponent<Animation>()["gongji03"].time >0.55f && gameObject.GetComponent<Animation>()["gongji03"].time < 0.75f)
            || (gameObject.GetComponent<Animation>()["gongji03"].time > 0.95f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.75f))
        {
            gameObject.GetComponent<Animation>()["gongji03"].speed = 0.7f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }




        if (gameObject.GetComponent<Animation>()["gongji03"].time < 0.7f)
        {

            GetComponent<XlxAnimation>().zhuan();

        }

        // movey gets stronger downward in 0.75 to 1.05 (-25 per second against the usual -5),
        // lining up with the tall collider window at 0.76 to 0.92.
        if ((gameObject.GetComponent<Animation>()["gongji03"].time > 0.25f && gameObject.GetComponent<Animation>()["gongji03"].time < 0.75f))
        { GetComponent<XlxAnimation>().movey = -Time.deltaTime * 3f; }
        else if ((gameObject.GetComponent<Animation>()["gongji03"].time > 0.75f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.05f))
        { GetComponent<XlxAnimation>().movey = -Time.deltaTime * 25f; }
        else { GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f; }



        if ((gameObject.GetComponent<Animation>()["gongji03"].time > 0.25f && gameObject.GetComponent<Animation>()["gongji03"].time < 0.85f))
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 12f * zhuangtai.shijianzanting* 0.80f; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }



        if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["gongji03"].time > 0.76f && gameObject.GetComponent<Animation>()["gongji03"].time < 0.92f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // Height 2.5 makes this the tallest hit box of the routines.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.6f, 2.5f, 1.2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //攻击4
    private void attack4()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);

        // Turns and plays at 0.9 until 1.15, then plays at 1.
        if (gameObject.GetComponent<Animation>()["gongji04"].time < 1.15f)
        {
            GetComponent<XlxAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji04"].speed = 0.9f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // No lunge and no collider window in this routine. The collider is only switched off when
        // the clip ends.
        GetComponent<XlxAnimation>().movez = 0.0f;
        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;




         if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }     
    }

    //攻击5
    private void attack5()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);



        // Turning happens only before 0.5, where the speed is also reduced to 0.7.
        if (gameObject.GetComponent<Animation>()["gongji05"].time <0.5f )
        {
            GetComponent<XlxAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji05"].speed = 0.7f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji05"].speed = 0.9f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }


        // Two lunges: 14 per second in 0.45 to 0.65 and a smaller 6 per second in 1.0 to 1.2.
        if ((gameObject.GetComponent<Animation>()["gongji05"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.65f))
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 14f * zhuangtai.shijianzanting; }
        else if (gameObject.GetComponent<Animation>()["gongji05"].time >1f && gameObject.GetComponent<Animation>()["gongji05"].time < 1.2f)
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 6f * zhuangtai.shijianzanting; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }

        


        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;



        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {           
            wuqi.GetComponent<BoxCollider>().enabled = false;
            
            // Random.Range with int arguments returns 0 to 9, so values 0, 1 and 2 (3 in 10)
            // return to idle. Idle is also forced when zhuangtai.biangou or zhuangtai.biandagou is
            // true, or when the XlxCaozuo target's GameObject is named "fj_yadianna". The || tests
            // run left to right and stop at the first true one, so the name is only read when the
            // earlier tests are false.
            if (Random.Range(0, 10) < 3||zhuangtai.biangou||zhuangtai.biandagou || gameObject.GetComponent<XlxCaozuo>().target.gameObject.name == "fj_yadianna")
            {
                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
            }
            else
            {
                // XlxAnimation.state stays attack, so the next step runs attack7. Its clip time is
                // set to 0.23 first, so it starts just before its 0.25 movement span.
                state = Hero_Attack.attack7;
                gameObject.GetComponent<Animation>()["gongji07"].time =0.23f;
            }
        }

        if ((gameObject.GetComponent<Animation>()["gongji05"].time > 0.52f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.65f)
            || (gameObject.GetComponent<Animation>()["gongji05"].time > 0.78f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.9f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //攻击6
    private void attack6()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);

        // Short turning phase at 0.65 speed, then full speed.
        if (gameObject.GetComponent<Animation>()["gongji06"].time < 0.3f)
        {
            GetComponent<XlxAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji06"].speed = 0.65f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }



        // Fastest lunge of the routines: 52 per second for the 0.34 to 0.5 span. The hit window
        // below covers exactly the same span.
        if ((gameObject.GetComponent<Animation>()["gongji06"].time > 0.34f && gameObject.GetComponent<Animation>()["gongji06"].time < 0.5f))
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 52f * zhuangtai.shijianzanting; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }



        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;



        if (gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;        
        }

        if ((gameObject.GetComponent<Animation>()["gongji06"].time > 0.34f && gameObject.GetComponent<Animation>()["gongji06"].time < 0.5f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1f);
            // The hit box center is pushed 0.6 along the collider's local z, unlike every other
            // window, which centers at the origin.
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.6f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //攻击7
    private void attack7()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji07", 0.2f);

        // Same time spans as attack3, but the speeds are 1 inside and 1.1 outside.
        if ((gameObject.GetComponent<Animation>()["gongji07"].time > 0.55f && gameObject.GetComponent<Animation>()["gongji07"].time < 0.75f)
            || (gameObject.GetComponent<Animation>()["gongji07"].time > 0.95f && gameObject.GetComponent<Animation>()["gongji07"].time < 1.75f))
        {
            gameObject.GetComponent<Animation>()["gongji07"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji07"].speed = 1.1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }


        if (gameObject.GetComponent<Animation>()["gongji07"].time < 0.7f)
        {

            GetComponent<XlxAnimation>().zhuan();

        }

        // movey is positive in 0.25 to 0.75, lifting the character, where attack3 sinks in the
        // same span.
        if ((gameObject.GetComponent<Animation>()["gongji07"].time > 0.25f && gameObject.GetComponent<Animation>()["gongji07"].time < 0.75f))
        { GetComponent<XlxAnimation>().movey = Time.deltaTime * 3f; }
        else if ((gameObject.GetComponent<Animation>()["gongji07"].time > 0.75f && gameObject.GetComponent<Animation>()["gongji07"].time < 1.05f))
        { GetComponent<XlxAnimation>().movey = -Time.deltaTime * 25f; }
        else { GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f; }



       if ((gameObject.GetComponent<Animation>()["gongji07"].time > 0.25f && gameObject.GetComponent<Animation>()["gongji07"].time < 0.85f))
       {
            // Squared distance to XlxAnimation.target, so 4 means 2 units. A target 3 units away
            // gives 9, which is over 4, so the lunge uses 21 per second. At 1.5 units it gives
            // 2.25 and a 1 per second creep.
            float distance = Vector3.SqrMagnitude(gameObject.transform.position- gameObject.GetComponent<XlxAnimation>().target.position);
            if (distance > 4f)
            {
                GetComponent<XlxAnimation>().movez = Time.deltaTime * 21f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<XlxAnimation>().movez = Time.deltaTime * 1f * zhuangtai.shijianzanting;
            }
        }
        else
        { GetComponent<XlxAnimation>().movez = 0.0f; }

        



        if (gameObject.GetComponent<Animation>()["gongji07"].time > gameObject.GetComponent<Animation>()["gongji07"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }

        if (gameObject.GetComponent<Animation>()["gongji07"].time > 0.82f && gameObject.GetComponent<Animation>()["gongji07"].time < 0.92f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.9f, 1f, 1.2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //交互
    private void jiaohu()
    {
        gameObject.GetComponent<Animation>().CrossFade("jiaohu_chenggong", 0.2f);


        // Plays at 1.5 for the first 3.2 clip seconds, then at 1.
        if (gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time < 3.2f)
        {
            gameObject.GetComponent<Animation>()["jiaohu_chenggong"].speed = 1.5f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["jiaohu_chenggong"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // The expression always yields 0, so this move has no vertical motion.
        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 0.0f;



        // Negative movez between 4.2 and 5.1 moves the character the opposite way from the attack
        // lunges.
        if (gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time > 4.2f && gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time < 5.1f)
        { GetComponent<XlxAnimation>().movez = -Time.deltaTime * 5f * zhuangtai.shijianzanting; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }



        if (gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time > gameObject.GetComponent<Animation>()["jiaohu_chenggong"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }

        // The target must have a PersonAnimation_nan1 component. As soon as that component's state
        // is neither attack nor hit, the move is dropped to idle, whatever the clip time is.
        if (gameObject.GetComponent<XlxAnimation>().target.gameObject.GetComponent<PersonAnimation_nan1>().state!= PersonAnimation_nan1.Hero_State.attack &&
            gameObject.GetComponent<XlxAnimation>().target.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
        {
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }

        // A single short hit window from 3.33 to 3.5.
        if (gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time > 3.33f && gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time < 3.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.9f, 1f, 1.2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

    }

    //攻击9
    private void attack9()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji09", 0.2f);

        // Four speed tiers: 0.58 while turning before 0.3, 0.9 up to 0.5, 0.3 from 0.5 to 0.55,
        // and 0.6 after that.
        if (gameObject.GetComponent<Animation>()["gongji09"].time < 0.3f)
        {
            GetComponent<XlxAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji09"].speed = 0.58f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (gameObject.GetComponent<Animation>()["gongji09"].time < 0.5f)
        {
            gameObject.GetComponent<Animation>()["gongji09"].speed = 0.9f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if ((gameObject.GetComponent<Animation>()["gongji09"].time >= 0.5f && gameObject.GetComponent<Animation>()["gongji09"].time < 0.55f))
        {
            gameObject.GetComponent<Animation>()["gongji09"].speed = 0.3f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji09"].speed = 0.6f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        if ((gameObject.GetComponent<Animation>()["gongji09"].time > 0.35f && gameObject.GetComponent<Animation>()["gongji09"].time < 0.5f))
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 20f * zhuangtai.shijianzanting; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }

        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;

        if (gameObject.GetComponent<Animation>()["gongji09"].time > gameObject.GetComponent<Animation>()["gongji09"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;

        }

        // The hit window runs to 0.51, just past the lunge's 0.5 end.
        if ((gameObject.GetComponent<Animation>()["gongji09"].time > 0.35f && gameObject.GetComponent<Animation>()["gongji09"].time < 0.51f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //攻击10
    private void attack10()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji10", 0.2f);

        // Turns before 0.5, then commits to the facing. The speed below is the same throughout.
        if (gameObject.GetComponent<Animation>()["gongji10"].time < 0.5f)
        {
            GetComponent<XlxAnimation>().zhuan();
        }

        gameObject.GetComponent<Animation>()["gongji10"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;

        



       // Lunge from 0.5 to 0.7. The hit window starts a little later, at 0.55.
       if (gameObject.GetComponent<Animation>()["gongji10"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji10"].time < 0.7f)
       { GetComponent<XlxAnimation>().movez = Time.deltaTime * 15f * zhuangtai.shijianzanting; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }



        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;



        if (gameObject.GetComponent<Animation>()["gongji10"].time > gameObject.GetComponent<Animation>()["gongji10"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;

        }

        if (gameObject.GetComponent<Animation>()["gongji10"].time > 0.55f && gameObject.GetComponent<Animation>()["gongji10"].time < 0.7f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

    }

    //攻击11
    private void attack11()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji11", 0.2f);

        if (gameObject.GetComponent<Animation>()["gongji11"].time < 0.5f)
        {
            GetComponent<XlxAnimation>().zhuan();
        }

        gameObject.GetComponent<Animation>()["gongji11"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;





        // The lunge in 0.3 to 0.5 comes before the first hit window.
        if (gameObject.GetComponent<Animation>()["gongji11"].time >0.3f&& gameObject.GetComponent<Animation>()["gongji11"].time < 0.5f)
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 15f * zhuangtai.shijianzanting; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }



        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;



        if (gameObject.GetComponent<Animation>()["gongji11"].time > gameObject.GetComponent<Animation>()["gongji11"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;

        }

        // Five hit windows, each 0.15 s long with 0.05 s gaps, starting at 0.5 and ending at 1.45.
        // The collider turns off between them, so one hit box can register several separate hits.
        // fangfan jumps here at 0.4, just before the first window.
        if ((gameObject.GetComponent<Animation>()["gongji11"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji11"].time < 0.65f)
             || (gameObject.GetComponent<Animation>()["gongji11"].time > 0.7f && gameObject.GetComponent<Animation>()["gongji11"].time < 0.85f)
             || (gameObject.GetComponent<Animation>()["gongji11"].time > 0.9f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.05f)
             || (gameObject.GetComponent<Animation>()["gongji11"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.25f)
            || (gameObject.GetComponent<Animation>()["gongji11"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.45f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

    }

    //反反
    private void fangfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangfan", 0.2f);

        // Faces the target with Lookat_Target instead of zhuan, and only before 0.5.
        if (gameObject.GetComponent<Animation>()["fangfan"].time < 0.5f)
        {
            Lookat_Target();
        }

        



        gameObject.GetComponent<Animation>()["fangfan"].speed = 1.1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;




        if (gameObject.GetComponent<Animation>()["fangfan"].time >0.5f&& gameObject.GetComponent<Animation>()["fangfan"].time < 0.66f)
        { GetComponent<XlxAnimation>().movez = Time.deltaTime * 10f * zhuangtai.shijianzanting; }
        else { GetComponent<XlxAnimation>().movez = 0.0f; }



        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;



        // Ends 0.3 before the clip length instead of the usual 0.1.
        if (gameObject.GetComponent<Animation>()["fangfan"].time > gameObject.GetComponent<Animation>()["fangfan"].length - 0.3f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;

            // Random values 4 to 9 (6 in 10) continue into attack11. The change of state stops
            // this branch from running again, so the roll happens once per fangfan.
            if (Random.Range(0, 10) > 3)
            {
                state = Hero_Attack.attack11;
                gameObject.GetComponent<Animation>()["gongji11"].time = 0.4f;
            }

            else 
            {

                gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle; 
            }
        }

        if (gameObject.GetComponent<Animation>()["fangfan"].time > 0.55f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.7f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 0.7f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0.0f, 0.0f, 0.0f);

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //防御
    private void fangyu()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);

        // Plays the guard clip at 0.7 with no movement, and returns to idle once the clip ends.
        gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 0.7f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;

        GetComponent<XlxAnimation>().movez = 0.0f;
        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;

 

        if (gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;

        }

        // Forces the collider off on every step, so this move never has a hit window.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
    }

    //爬墙1
    private void paqiang1()
    {
        // Neither the speed nor zhuan is set here, so the clip keeps whatever speed its
        // AnimationState already holds.
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);



        // Constant upward motion while the clip plays, not scaled by shijianzanting.
        GetComponent<XlxAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<XlxAnimation>().movez = 0.0f;


        if (gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            // Each finished play adds 1. Counts 1 to 4 rewind the clip. The fifth end gives 5, so
            // the clip plays five times in total before paqiang2 begins, as long as paqiangnum
            // started at 0.
            paqiangnum += 1;
            if (paqiangnum < 5)
            {
                gameObject.GetComponent<Animation>()["paqiang"].time = 0.0f;
            }
            else
            {
                gameObject.GetComponent<XlxCaozuo>().kaichangover = true;
                // XlxAnimation.state stays attack, so the next step runs paqiang2.
                state = Hero_Attack.paqiang2;
            }
        }
    }

    //爬墙2
    private void paqiang2()
    {


        gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);

        // A fixed speed of 1, not scaled by bingdongtime or shijianzanting, and the motion below
        // is not scaled either.
        gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;



        // Strict > tests mean time 0 and the boundary values 0.5, 0.7 and 0.8 fall through to the
        // grounded test below.
        if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.0f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            GetComponent<XlxAnimation>().movez = 0.0f;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 1f;
        }

        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 10f;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 15f;
        }
        else if(gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 5f;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * 15f;
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 3f;
        }

        else
        {
            GetComponent<XlxAnimation>().movey = 0.0f;
            GetComponent<XlxAnimation>().movez = 0.0f;
        }



         if (gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
         {
            // kaichangover is set true again here, matching paqiang1, before returning to idle.
            gameObject.GetComponent<XlxCaozuo>().kaichangover = true;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
         }        
    }

    //跳跃
    private void tiaoyue()
    {
        gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);

        // Speed 0.1 for the first 0.1 clip seconds makes a wind-up of about 1 real second. The
        // speed is not scaled by bingdongtime or shijianzanting.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1.0f;
        }


        // The jump arc in 0.1-second steps: rise rates 8, 6, 3 and 2, then fall rates 6 and 12,
        // while forward speed drops from 12 to 4.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.0f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<XlxAnimation>().movez = 0.0f;
            GetComponent<XlxAnimation>().movey = 0.0f;
        }

        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 12f;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 8f;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 6f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 6f;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 3f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 2f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * 6f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * 12f;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * 32f;
            GetComponent<XlxAnimation>().movez = Time.deltaTime * 2f;
        }

        else
        {
            GetComponent<XlxAnimation>().movey = 0.0f;
            GetComponent<XlxAnimation>().movez = 0.0f;
        }



        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<XlxCaozuo>().kaichangover = true;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }
    }

    //进入001
    private void enter001()
    {
        gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);



        // Turns and plays at 0.2 for the first 0.1 clip seconds, about 0.5 real seconds when both
        // factors are 1, then plays at full speed.
        if (gameObject.GetComponent<Animation>()["enter001"].time <0.1f )
        {
            GetComponent<XlxAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["enter001"].speed = 0.2f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["enter001"].speed = 1f * gameObject.GetComponent<XlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        // No forward motion and no hit window. The collider is only switched off at the end.
        GetComponent<XlxAnimation>().movez = 0.0f;
        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5f;



        if (gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }         
    }



    /// <summary>
    /// Points at XlxAnimation.target, then clears the x and z Euler angles. Only the yaw is kept,
    /// so the character stays upright when the target sits higher or lower.
    /// </summary>
    void Lookat_Target()
    {

        gameObject.transform.LookAt(gameObject.GetComponent<XlxAnimation>().target);

        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

    }
}
