/*
 * Drives one character's moves while its GouAnimation component is in the attack state, once per
 * physics step. FixedUpdate first parks the weapon collider whenever that state is not attack,
 * then sends each step to the method chosen by the state field. Each move method plays a named
 * clip, sets its speed, and reads the clip's own time to decide three things: the per-step forward
 * (movez) and vertical (movey) offsets it writes into GouAnimation, when the BoxCollider on wuqi
 * is on and how large it is, and when to end. A move ends by setting GouAnimation.state back to
 * idle, or by handing over to the next move (attack4 to attack5, paqiang1 to paqiang2).
 */
using UnityEngine;

public class GouAttack : MonoBehaviour {
    /// <summary>
    /// Each value picks exactly one method in AttackUpdate's switch. Adding a value needs a
    /// matching case there, or the default case runs and nothing plays.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        attack6,
        fangyu,
        paqiang1,
        paqiang2,
        tiaoyue
    }
    /// <summary>
    /// Set to attack1 in Start. attack4 changes it to attack5 and paqiang1 changes it to paqiang2,
    /// so a sequence goes on as long as GouAnimation.state stays attack.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Only this object's BoxCollider is used. Its enabled flag and size are rewritten on every
    /// step by the move methods and by FixedUpdate.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Only attack3 adds to this, one Time.deltaTime per step it runs. Nothing in this class resets
    /// it.
    /// </summary>
    public float zibaotime;
    /// <summary>
    /// Counts how many times the paqiang clip has reached its end. paqiang1 switches moves when the
    /// count reaches 5.
    /// </summary>
    public float paqiangnum;
    // Use this for initialization
    void Start()
    {
        state = Hero_Attack.attack1;
        // ClampForever keeps a clip at its last pose once it reaches its end instead of stopping
        // it. That keeps the "time > length - ..." end checks in the move methods reachable on
        // later steps.
        this.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    void FixedUpdate()
    {
        // Outside the attack state the weapon is disabled and reset to 1, 1.5, 1 on every step, so
        // a move that is cut off midway by another state cannot leave a live hitbox behind.
        if(this.gameObject.GetComponent<GouAnimation>().state!= GouAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        // The hit state returns before dispatch. Only the attack state gets past AttackUpdate's
        // own check, so any other state also plays no move.
        if (this.gameObject.GetComponent < GouAnimation >().state == GouAnimation.Hero_State.hit) {
			return;
		}
        AttackUpdate();
    }
    void AttackUpdate()
    {
        // The switch runs once per physics step for as long as the attack state lasts. Each move
        // method must therefore be safe to call repeatedly: CrossFade on a clip that is already
        // playing keeps it going, and every value it writes is recomputed from the clip time.
        if (this.gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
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
                default:
                    break;
            }
            
        }
    }
    void attack1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // While kongzhi is false, zhuan() is called on every step during the first 0.35 s of clip
        // time, before the forward lunge starts at 0.33–0.53.
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.35f   && !this.gameObject.GetComponent<GouAnimation>().kongzhi)
        
            {
            GetComponent<GouAnimation>().zhuan();
        }
        // Speed is the product of bingdongtime and zhuangtai.shijianzanting. If either is 0, clip
        // time stops advancing, and every time-window branch below keeps repeating the same choice
        // until it changes.
        this.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f* this.gameObject.GetComponent<GouAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 0.33f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.53f)
        {
            // This is a per-step offset, not a speed. Inside FixedUpdate Unity's Time.deltaTime
            // returns the fixed step, so at 0.02 s this writes 0.24 per step, and GouAnimation
            // applies it.
            GetComponent<GouAnimation>().movez =  Time.deltaTime * 12f ;
        }
        else
        {
            GetComponent<GouAnimation>().movez =0f ;
        }
        // A constant downward offset on every step of the move. It keeps the character pressed
        // down while attacking.
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5f;
        if (!this.gameObject.GetComponent<GouAnimation>().kongzhi)
            {
            // The exit comes 0.1 s plus fps.ccyanchi before the clip's length. For a 1.0 s clip
            // with ccyanchi 0, the move ends once time passes 0.9.
            if (this.gameObject.GetComponent<Animation>()["gongji01"].time > this.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f-fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                
                }
        }
        else
        {
            // With kongzhi true the exit margin grows to 0.96 s. The same 1.0 s clip would end
            // once time passes 0.04, well before the 0.35–0.6 hit window.
            if (this.gameObject.GetComponent<Animation>()["gongji01"].time > this.gameObject.GetComponent<Animation>()["gongji01"].length - 0.96f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
            }
        }


        // This block runs after the end check, so it has the final say on the collider for this
        // step. Its larger 1.6, 1.5, 1.6 box is used when zhuangtai.biangou or zhuangtai.biandagou
        // is set.
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 0.35f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if(!zhuangtai.biangou&& !zhuangtai.biandagou)
            {
                 wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
			else
			{
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.6f, 1.5f, 1.6f);
            }
           
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Outside the window the collider is disabled but given the 1.8, 1, 1 size, which
            // matches what the later moves use.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    void attack2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        this.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * this.gameObject.GetComponent<GouAnimation>().bingdongtime * zhuangtai.shijianzanting;
        // zhuan() runs only in the first 0.2 s of clip time, and only when kongzhi is false, just
        // as in attack1 but with a shorter window.
        if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 0.2f && !this.gameObject.GetComponent<GouAnimation>().kongzhi)
        {
            GetComponent<GouAnimation>().zhuan();
        }
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 0f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 0.45f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 12f;
        }
        else
        {
            GetComponent<GouAnimation>().movez = 0f;
        }
        // Unlike attack1, neither exit branch touches the collider. The window block at the end
        // alone decides whether it is enabled on the final step.
        if (!this.gameObject.GetComponent<GouAnimation>().kongzhi)
            {
            if (this.gameObject.GetComponent<Animation>()["gongji02"].time > this.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
            {
                this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                
            }
        }
        else
        {
            // With kongzhi true the exit margin is 0.35 s instead of 0.1 s.
            if (this.gameObject.GetComponent<Animation>()["gongji02"].time > this.gameObject.GetComponent<Animation>()["gongji02"].length - 0.35f - fps.ccyanchi)
            {
                
                this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
            }
        }
        
        
                // The hit window is 0.25–0.53. It overlaps the 0–0.45 lunge, so the box is live
                // while the character is still moving forward.
                if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 0.25f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 0.53f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!zhuangtai.biangou && !zhuangtai.biandagou)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.6f, 1.5f, 1.6f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    void attack3()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 1.75f)
        {
            this.gameObject.GetComponent<Animation>()["gongji03"].time = 1.4f;
        }
        zibaotime = zibaotime + Time.deltaTime;
        // Unlike the other moves, zhuan() is called on every step with no time limit.
        GetComponent<GouAnimation>().zhuan() ;
        // The speed ignores zhuangtai.shijianzanting. With bingdongtime at 1, the clip runs at
        // 1.35 times its normal rate.
        this.gameObject.GetComponent<Animation>()["gongji03"].speed = 1.35f* this.gameObject.GetComponent<GouAnimation>().bingdongtime;
        if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 1.35f)
        {
            GetComponent<GouAnimation>().movez =  Time.deltaTime * 7.5f;
        }
        else
        {
            GetComponent<GouAnimation>().movez = 0f;
        }
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5f;
        // This check runs after the rewind, so the time seen here never goes above 1.75. The move
        // ends only if length - 0.1 - fps.ccyanchi falls below that. No hit window is set in this
        // method: the collider keeps whatever state earlier steps left it in until this exit turns
        // it off.
        if (this.gameObject.GetComponent<Animation>()["gongji03"].time > this.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
           
            this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
        }
    }
    void attack4()
    { 
        this.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        // The first 0.4 s plays at 0.7 speed with zhuan() active. After that the clip speeds up to
        // 0.9.
        if (this.gameObject.GetComponent<Animation>()["gongji04"].time < 0.4f)
        {
            GetComponent<GouAnimation>().zhuan();
            this.gameObject.GetComponent<Animation>()["gongji04"].speed = 0.7f * this.gameObject.GetComponent<GouAnimation>().bingdongtime;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji04"].speed = 0.9f * this.gameObject.GetComponent<GouAnimation>().bingdongtime;
        }
        // There are two forward pushes: 12 per second during 0.45–0.65 and 3 per second during
        // 0.75–0.95. Strict bounds mean a time of exactly 0.65 through 0.75 gives 0.
        if (this.gameObject.GetComponent<Animation>()["gongji04"].time > 0.45f && this.gameObject.GetComponent<Animation>()["gongji04"].time < 0.65f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 12 ;
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji04"].time > 0.75f && this.gameObject.GetComponent<Animation>()["gongji04"].time < 0.95f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 3f;
        }
        else
        {
            GetComponent<GouAnimation>().movez = 0f;
        }
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5f;
        // Instead of going idle, this switches to attack5 while GouAnimation.state stays attack.
        // The next step therefore plays gongji05 straight away.
        if (this.gameObject.GetComponent<Animation>()["gongji04"].time > this.gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack5;
        }
        // There are two hit windows. The second starts at 0.79, slightly later than the second
        // push at 0.75, so the first few hundredths of a second of that push have no live box.
        if ((this.gameObject.GetComponent<Animation>()["gongji04"].time > 0.45f && this.gameObject.GetComponent<Animation>()["gongji04"].time < 0.65f) || (this.gameObject.GetComponent<Animation>()["gongji04"].time > 0.79f && this.gameObject.GetComponent<Animation>()["gongji04"].time < 0.95f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
       
    }
    void attack5()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        // zhuan() is limited to the first 0.3 s of clip time. It is not gated by kongzhi here.
        if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 0.3f)
        {
            GetComponent<GouAnimation>().zhuan(); ;
        }
        this.gameObject.GetComponent<Animation>()["gongji05"].speed = 1f* this.gameObject.GetComponent<GouAnimation>().bingdongtime;
        if (this.gameObject.GetComponent<Animation>()["gongji05"].time > 0.35f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 0.6f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 14f;
        }
        else
        {
            GetComponent<GouAnimation>().movez = 0f;
        }
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5f;
        // After the exit sets idle, FixedUpdate's non-attack branch disables and resizes the
        // collider again on the next step.
        if (this.gameObject.GetComponent<Animation>()["gongji05"].time > this.gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
            
        }
        
        // The hit window 0.45–0.65 starts 0.1 s after the 0.35–0.6 push begins, and it ends 0.05 s
        // after the push ends.
        if (this.gameObject.GetComponent<Animation>()["gongji05"].time > 0.45f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 0.65f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Both branches set the same 1.8, 1, 1 size, so only the enabled flag changes with
            // time.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    
    }
    void attack6()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji06"].time < 0.3f)
        {
            GetComponent<GouAnimation>().zhuan();
            // The first 0.3 s plays at 0.7 speed while zhuan() runs. After that the clip runs at
            // full speed.
            this.gameObject.GetComponent<Animation>()["gongji06"].speed = 0.7f * this.gameObject.GetComponent<GouAnimation>().bingdongtime;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * this.gameObject.GetComponent<GouAnimation>().bingdongtime;
        }
        if (this.gameObject.GetComponent<Animation>()["gongji06"].time > 0.3f && this.gameObject.GetComponent<Animation>()["gongji06"].time < 0.45f)
        {
            // A short, strong dash: 54 per second for 0.15 s of clip time. At a 0.02 s step that
            // is 1.08 per step, about 8 steps at full speed.
            GetComponent<GouAnimation>().movez = Time.deltaTime * 54f;
        }
        else
        {
            GetComponent<GouAnimation>().movez = 0f;
        }
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5f;
        if (this.gameObject.GetComponent<Animation>()["gongji06"].time > this.gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
        }
        // The hit window matches the dash window exactly, so the box is live only while the
        // character moves forward.
        if (this.gameObject.GetComponent<Animation>()["gongji06"].time > 0.3f && this.gameObject.GetComponent<Animation>()["gongji06"].time < 0.45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    void fangyu()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
        this.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f* this.gameObject.GetComponent<GouAnimation>().bingdongtime  ;
        
         GetComponent<GouAnimation>().movez = 0f;
        GetComponent<GouAnimation>().movey = -Time.deltaTime * 5f;
        // The clip plays once and then returns to idle, using the same 0.1 s plus fps.ccyanchi
        // margin as the other moves.
        if (this.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > this.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
        }
        // This runs after the exit check, so the collider is disabled on every step of this move,
        // not just on the last one.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);

    }
    void paqiang1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f)
        {
        }
        // A steady upward offset of 2.5 per second with no forward motion. Speed is never set
        // here, so the clip plays at whatever speed its state already has.
        GetComponent<GouAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<GouAnimation>().movez = 0f;
        // Each time the clip nears its end, paqiangnum goes up by one. Starting from 0, the first
        // four ends rewind the clip to 0, and the fifth (count 5) moves on. So the clip plays five
        // times.
        if (this.gameObject.GetComponent<Animation>()["paqiang"].time > this.gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {  
		paqiangnum++;
        if (paqiangnum < 5f)
            {
                this.gameObject.GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
        {
                // kaichangover is set on the GouCaozuo component before moving to paqiang2.
                // paqiang2 sets it again when it finishes.
                this.gameObject.GetComponent<GouCaozuo>().kaichangover = true;
                // GouAnimation.state is left as attack, so the next step runs paqiang2 and blends
                // into pajinqu.
                state = Hero_Attack.paqiang2;
                
            }
              }
    }
    void paqiang2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);

        // A fixed speed of 1, not scaled by bingdongtime. Freezing effects do not slow this clip.
        this.gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {
        }
        // Movement phases: a slow rise for 0.5 s, a steep climb forward from 0.5 to 0.7, then a
        // gentler one to 0.8. After that the character falls until the CharacterController reports
        // grounded. Because every bound is strict, a time of exactly 0, 0.5, 0.7 or 0.8 falls
        // through to the ground check.
        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0 && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            GetComponent<GouAnimation>().movez = 0f;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 1f;
        }
        else if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 10f;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 15f;
        }

        else if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 5f;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 8f;
        }
        else
        {
            // isGrounded reflects the controller's last Move call. While airborne, the character
            // falls 15 per second and drifts forward 3 per second. Once grounded, both offsets are
            // zeroed.
            if (!this.gameObject.GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<GouAnimation>().movey = -Time.deltaTime * 15f;
                GetComponent<GouAnimation>().movez = Time.deltaTime * 3f;
            }
            else
            {
                GetComponent<GouAnimation>().movey =0;
                GetComponent<GouAnimation>().movez =0;
            }
        }
        // Finishing the clip marks kaichangover and returns to idle. This move never changes the
        // state field, so it stays paqiang2 until other code sets it.
        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > this.gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            
            this.gameObject.GetComponent<GouCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
           

        }


    }
    void tiaoyue()
    {
        
        this.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        // For the first 0.1 s of clip time the speed is 0.1, so that segment lasts about 1 s of
        // real time. The character stands still during it, because the branch below zeroes both
        // offsets.
        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }

        // The arc is built from fixed rates per 0.1 s band of clip time. The climb falls from 8 to
        // 6, 3 and 2, then the character descends at 6 and 12, and finally falls at 32 until
        // grounded. Forward speed shrinks from 12 to 4 over the same bands. Because the first band
        // needs time > 0, the very first step at time 0 uses the ground check instead.
        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0 && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<GouAnimation>().movez = 0;
            GetComponent<GouAnimation>().movey = 0;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 12f;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 8f;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 6f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 6f;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 3f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<GouAnimation>().movey = Time.deltaTime * 2f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<GouAnimation>().movey = -Time.deltaTime * 6f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<GouAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<GouAnimation>().movey = -Time.deltaTime * 12f;
        }
        else
        {
            // After 0.7 s of clip time, or on an exact band boundary, the character falls quickly
            // while it is still airborne and stops once the CharacterController is grounded.
            if (!this.gameObject.GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<GouAnimation>().movey = -Time.deltaTime * 32f;
                GetComponent<GouAnimation>().movez = Time.deltaTime * 2f;
            }
            else
            {
                GetComponent<GouAnimation>().movey = 0;
                GetComponent<GouAnimation>().movez = 0;
            }
        }


        // Landing sets kaichangover and returns to idle, as paqiang2 does. The state field stays
        // at tiaoyue.
        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > this.gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<GouCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
        }
    }
   
        
         void Lookat_Target()
     {
    }
    
    }
