/*
 * Drives a CharacterController character that turns to face target, holds a vertical band around
 * it, and walks by state. Each Update first chooses a collider radius from the state. It then
 * builds a local step from the idle or run handler, or from movey and movez, which NiaorenAttack
 * writes during attacks. That step is scaled to world space by speed, the jump states may override
 * it, and the controller moves; nothing moves during the first half second of accumulated frame
 * time. Update also runs two timed effects keyed on bingdongtime and huoshaotime, which swap
 * body's material and call NiaorenHit.huoshao at intervals.
 */
using UnityEngine;

public partial class NiaorenAnimation : MonoBehaviour {

    public Transform target;
    public Hero_State state;
    public float speed = 600.0F;
    public float gravity = 2000F;
    /// <summary>
    /// Multiplies every step and clip speed in the handlers below, with 1 meaning unchanged. Any
    /// other value starts the bingdongpd countdown in Update, which sets it back to 1 when the
    /// countdown runs out.
    /// </summary>
    public float bingdongtime = 1f;
    /// <summary>
    /// A value below 1 starts the huoshao effect. Update raises it by 0.15 per second until it
    /// reaches 1, so a value of 0.7 lasts 2 s.
    /// </summary>
    public float huoshaotime = 1f;
    public float movez;
    public float movey;
    public CharacterController controller;
    private float xialuotime;
    public float height;
    public Material bingdongcaizhi;
    public Material huoshaocaizhi;
    private Material zhengchangcaizhi;
    public GameObject body;
    bool huijia;
    /// <summary>
    /// Sums frame time until it passes 0.5; after that it stops growing and Move is allowed.
    /// </summary>
    float movebug;
    /// <summary>
    /// Countdown in seconds, reloaded to 8 whenever bingdongtime differs from 1 and the countdown
    /// is at or below zero.
    /// </summary>
    public float bingdongpd;
    /// <summary>
    /// Countdown reloaded to 6 during the huoshao effect. Its only other use is to decide whether
    /// the normal material may return when the bingdong effect ends.
    /// </summary>
    public float huoshaopd;
    /// <summary>
    /// Grows by 0.7 per second during the huoshao effect. Each time it passes 1 (about every 1.43
    /// s), NiaorenHit.huoshao is called and it restarts at 0.
    /// </summary>
    float huoshaojiange;
    public float suijiqishen;
    Vector3 chushipos, moveDirection;
    

	// Use this for initialization
	void Start ()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // The int overload of Random.Range excludes its maximum, so this gives one of 0.8, 0.9,
        // and so on up to 1.4, used as the landing clip speed in jump3.
        suijiqishen = Random.Range(8,15)*0.1f;
        chushipos = gameObject.transform.position;
        // Keeps the body's starting material so both effects can restore it.
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
	}
	
	// Update is called once per frame
	void Update ()
    {
        // While chuchang is set, nothing below runs: no movement, no state handling and no effect
        // timers.
        if (gameObject.GetComponent<NiaorenCaozuo>().chuchang)
        {
            return;
        }
        // chuchangwuqi is a GameObject tested for existence. It is switched on only while body is
        // active.
        if (gameObject.GetComponent<NiaorenCaozuo>().chuchangwuqi)
        {
            if (body.activeSelf)
            {
                gameObject.GetComponent<NiaorenCaozuo>().chuchangwuqi.SetActive(true);
            }
            
        }
        controller = GetComponent<CharacterController>();
        // Radius by state: in idle, run and hit it is 0.25 when both this and the target's
        // controller are grounded and 0.3 otherwise, unchanged while NiaorenHit is in hitfukong.
        // Every other state, jumps and attacks included, uses 0.15. The centre is always (0, 1.05,
        // 0).
        if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai
            || state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit)
        {
            if (gameObject.GetComponent<NiaorenHit>().state == NiaorenHit.Hero_Hit.hitfukong)
            {

            }
            else if (controller.isGrounded)
            {
                if (!gameObject.GetComponent<NiaorenCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
                }
                else
                {
                    GetComponent<CharacterController>().radius = 0.25f;
                    GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
                }

            }
            else
            {
                GetComponent<CharacterController>().radius = 0.3f;
                GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
            }
        }
        else
        {
            GetComponent<CharacterController>().radius = 0.15f;
            GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
        }

        // Default local step taken from movey and movez. The idle and run handlers replace it,
        // while attack and hit keep it.
        moveDirection = new Vector3(0, movey, movez);
        if (state == Hero_State.idle)
        {
            idle();
        }
        else if (state == Hero_State.runqian)
        {
            runqian();
        }
        else if (state == Hero_State.runhou)
        {
            runhou();
        }
        else if (state == Hero_State.runzuo)
        {
            runzuo();
        }
        else if (state == Hero_State.runyou)
        {
            runyou();
        }
        else if (state == Hero_State.runqiankuai)
        {
            runqiankuai();
        }

        // Converts local to world, then scales by speed. For example, runqian at bingdongtime 1
        // inside the band gives a forward 1.4/60 × 600 = 14, which Move's extra 0.3 turns into 4.2
        // units per second.
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;
        if (state == Hero_State.attack || state == Hero_State.hit)
        {
            moveDirection = new Vector3(0, movey, movez);
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {

        }
        // The jump handlers run after the scaling. jump2 keeps only the already scaled vertical
        // part, and jump3's (0, -10, 0) is used as is in world space.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if(state == Hero_State.jumpluodi)
        {
            jump3();
        }
        // No Move happens until movebug has summed more than 0.5 s of frame time.
        if (movebug>0.5f)
        {
            controller.Move(moveDirection * Time.deltaTime * 1f * 0.3f);
        }
        else
        {
            movebug += Time.deltaTime;
        }

        // The bingdong material is set here and the huoshao material further down, so while both
        // effects run, the huoshao material is the one shown.
        if (bingdongtime != 1f)
        {
            if (bingdongpd <= 0f)
            {
                // A new or finished countdown is reloaded to 8, so the effect lasts about 8 s of
                // frame time from when bingdongtime leaves 1.
                bingdongpd = 8f;
            }
            if (bingdongpd > 0f)
            {
                bingdongpd -= Time.deltaTime;
            }
            
            body.GetComponent<Renderer>().material = bingdongcaizhi;
        }
        // This also runs in the same frame the countdown crosses zero. It restores bingdongtime
        // and, unless huoshaopd is still above zero, the normal material.
        if (bingdongpd <= 0f)
        {
            bingdongtime = 1f;
            if (huoshaopd <= 0f)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
            
        }
        // The effect ends when huoshaotime climbs back to 1, not when huoshaopd runs out.
        if (huoshaotime < 1f)
        {
            if (huoshaopd <= 0f)
            {
                huoshaopd = 6f;
            }
            if (huoshaopd > 0f)
            {
                huoshaopd -= Time.deltaTime;
            }
            huoshaotime += Time.deltaTime * 0.15f;
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            huoshaojiange += Time.deltaTime * 0.7f;//即使冰冻也要加速扣血
            if (huoshaojiange > 1f)
            {
                gameObject.GetComponent<NiaorenHit>().huoshao();
                huoshaojiange = 0f;
            }
            
        }
        else
        {
            // Once huoshaotime reaches 1, the timers clear and the normal material returns unless
            // the bingdong countdown is still running.
            huoshaopd = 0;
            huoshaojiange = 0f;
            huoshaotime = 1f;
            if (bingdongpd <= 0f)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }

        
    }

    /// <summary>
    /// Plays the idle clip and keeps the vertical gap to target in a band. Beyond height it steps
    /// toward the target's level, under height-1 it steps up, and in between it stays still. A step
    /// of 0.5/60 becomes 5 after speed and 1.5 units per second after Move's 0.3. It then turns
    /// toward target.
    /// </summary>
    private void idle()
    {
        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y-target.position.y)>height)
        {
            if (gameObject.transform.position.y>target.position.y)
            {
                // Vertical steps (a frame of 1/60 s) include bingdongtime, so a freeze slows the
                // climb as well as the animation.
                moveDirection = new Vector3(0, -0.5f / 60f*bingdongtime, 0);
            }
            else
            {
                moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, 0);
            }
        }

        else if(Mathf.Abs(gameObject.transform.position.y - target.position.y)< height-1f)
        {
            // Under height-1 the step is upward whichever side of target this object is on.
            moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, 0);
        }
        else
        {
            moveDirection = Vector3.zero;
        }
        zhuan();

    }

    /// <summary>
    /// Each call pins beijidaiji at time 0 with speed 0.1, keeps only vertical motion, and hands
    /// over to jump3 once the controller is grounded.
    /// </summary>
    private void jump2()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Handles landing: it zeroes movez and pushes down by 10, which is 3 units per second after
    /// Move's scale. beijiluodi plays at speed 1 for its first 0.15 s and at suijiqishen after
    /// that. The state returns to idle once the clip is within 0.15 s plus fps.ccyanchi of its end.
    /// </summary>
    private void jump3()
    {
        movez = 0f;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10f, 0);
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1f;
        }
        
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length-0.15f-fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
        // Update resets the radius to 0.15 each frame before this runs, so the 0.7 set here is the
        // radius Move uses in the same frame.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<CharacterController>().radius = 0.7f;
        }
    }
    /// <summary>
    /// Forward walk: clip speed 1.2 × bingdongtime, a forward step of 1.4/60 plus the same vertical
    /// band rule as idle, then a turn toward target.
    /// </summary>
    private void runqian()
    {

        gameObject.GetComponent<Animation>()["zouqian"].speed = 1.2f* bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > height)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -0.5f / 60f*bingdongtime, 1.4f / 60f * bingdongtime);
            }
            else
            {
                moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, 1.4f / 60f * bingdongtime);
            }
        }

        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < height - 1f)
        {
            moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, 1.4f / 60f*bingdongtime);
        }
        else
        {
            moveDirection = new Vector3(0, 0, 1.4f / 60f * bingdongtime);
        }
        zhuan();
        // Once clip time passes the clip length, one length is subtracted so the time stays within
        // a single cycle.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Same as runqian but with clip speed 2 and a forward step of 1.6/60, which gives 4.8 units
    /// per second at bingdongtime 1.
    /// </summary>
    private void runqiankuai()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 2f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > height)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -0.5f / 60f * bingdongtime, 1.6f / 60f * bingdongtime);
            }
            else
            {
                moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, 1.6f / 60f * bingdongtime);
            }
        }

        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < height - 1f)
        {
            moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, 1.6f / 60f * bingdongtime);
        }
        else
        {
            moveDirection = new Vector3(0, 0, 1.6f / 60f * bingdongtime);
        }
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Backward walk on zouhou at 0.9 × 1.2 = 1.08 × bingdongtime. The back step is -0.4/60 (-1.2
    /// units per second), and only the in-band case scales it by 1.2 more, to -1.44.
    /// </summary>
    void runhou()
    {

        gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * bingdongtime*1.2f;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y)> height)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -0.5f / 60f*bingdongtime, -0.4f / 60f * bingdongtime);
            }
            else
            {
                moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, -0.4f / 60f * bingdongtime);
            }
        }

        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < height - 1f)
        {
            moveDirection = new Vector3(0, 0.5f / 60f * bingdongtime, -0.4f / 60f * bingdongtime);
        }
        else
        {
            moveDirection = new Vector3(0, 0, -0.4f / 60f * bingdongtime*1.2f);
        }
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }

    }
    /// <summary>
    /// Side step to local -x at 0.3/60, which is 0.9 units per second at bingdongtime 1, with clip
    /// speed 1.1.
    /// </summary>
    void runzuo()
    {

        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f*bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > height)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(-0.3f / 60f * bingdongtime, -0.5f / 60f*bingdongtime, 0);
            }
            else
            {
                moveDirection = new Vector3(-0.3f / 60f * bingdongtime, 0.5f / 60f * bingdongtime, 0);
            }
        }

        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < height - 1f)
        {
            moveDirection = new Vector3(-0.3f / 60f * bingdongtime, 0.5f / 60f * bingdongtime, 0);
        }
        else
        {
            moveDirection = new Vector3(-0.3f / 60f * bingdongtime, 0, 0);
        }
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    /// <summary>
    /// Side step to local +x at 0.5/60, which is 1.5 units per second at bingdongtime 1, against
    /// 0.9 for runzuo.
    /// </summary>
    void runyou()
    {
        
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > height)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0.5f / 60f * bingdongtime, -0.5f / 60f*bingdongtime, 0);
            }
            else
            {
                moveDirection = new Vector3(0.5f / 60f * bingdongtime, 0.5f / 60f * bingdongtime, 0);
            }
        }

        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < height - 1f)
        {
            moveDirection = new Vector3(0.5f / 60f * bingdongtime, 0.5f / 60f * bingdongtime, 0);
        }
        else
        {
            moveDirection = new Vector3(0.5f / 60f * bingdongtime, 0, 0);
        }
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    /// <summary>
    /// Turns toward target about the vertical only. The target point is taken at this object's own
    /// height, and LookRotation of the vector away from it plus 180 degrees of yaw faces it. Slerp
    /// covers deltaTime × 6 of the remaining turn per call, which is 0.1 at 60 frames per second.
    /// NiaorenAttack also calls this during swings.
    /// </summary>
    public void zhuan()
    {
        Vector3 ttarget = new Vector3(target.position.x, transform.position.y,target.position.z);
        Quaternion endright;
        endright = new Quaternion();
        endright = Quaternion.LookRotation(transform.position - ttarget);
        endright.eulerAngles += new Vector3(0, 180, 0);
        this.transform.rotation = Quaternion.Slerp(transform.rotation, endright, Time.deltaTime * 6.0f);
    }

    /// <summary>
    /// Rolls the given rotation by the mouse x axis times 3 degrees when twice the axis is beyond
    /// 0.1 either way; both branches subtract axis × 3 from z. Otherwise it returns a look rotation
    /// pointing away from cc.
    /// </summary>
    private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * 3);

        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }

    /// <summary>
    /// attack and hit take their motion from movey and movez, while jumpdaiji and jumpluodi run
    /// jump2 and jump3.
    /// </summary>
    public enum Hero_State
    {
        idle,
        runqian,
        runqiankuai,
        runhou,
        runzuo,
        runyou,
        jumpdaiji,
        jumpluodi,
        attack,
        hit,
        die
    }

}
