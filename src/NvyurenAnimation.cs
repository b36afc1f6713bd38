/*
 * Moves, turns and animates the character each frame from the Hero_State value, which
 * NvyurenAttack also writes along with movey and movez. While NvyurenCaozuo.chuchang is set Update
 * does nothing. On the ground it builds a local vector from movey/movez, lets the helper for the
 * current run or idle state overwrite it, converts it to world space and scales it by speed. In
 * the air only attack and hit rebuild it; jump states run their own helpers. Gravity, a movebug
 * start-up gate and Move follow, then freeze (bingdongtime) and burn (huoshaotime) swap the body
 * material, run their countdowns, and burn calls NvyurenHit.huoshao at intervals.
 */
using UnityEngine;

public partial class NvyurenAnimation : MonoBehaviour
{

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
    public Transform target;
	/// <summary>
	/// Starts at idle; the jump states step to jumpluodi and then idle here, and an attack returns
	/// to idle when NvyurenAttack sets it.
	/// </summary>
	public Hero_State state;
	public float speed = 600.0F;
	public float gravity = 2000.0F;
    public float movez;
    public float movey;
    public CharacterController controller;
    private float xialuotime;
    public float height;
    /// <summary>
    /// Multiplies walk and clip speeds; 1 means not frozen, any other value starts the freeze
    /// material and countdown in Update, which sets it back to 1 when bingdongpd runs out.
    /// </summary>
    public float bingdongtime = 1;
    public Material bingdongcaizhi;
    /// <summary>
    /// Below 1 means burning; Update raises it by 0.15 per second, so from 0 a burn lasts about 6.7
    /// s.
    /// </summary>
    public float huoshaotime = 1;
    public Material huoshaocaizhi;
    private Material zhengchangcaizhi;
    public GameObject body;
    bool huijia;
    /// <summary>
    /// Seconds counter that gates controller.Move; it rises at double rate until it passes 2.6.
    /// </summary>
    private float movebug = 0;
    /// <summary>
    /// Freeze countdown in seconds, refilled to 8 whenever it is at or below 0 while frozen.
    /// </summary>
    public float bingdongpd;
    /// <summary>
    /// Burn countdown, refilled to 6; while above 0 it keeps the freeze ending from restoring the
    /// normal material.
    /// </summary>
    public float huoshaopd;
    /// <summary>
    /// Burn tick accumulator, rising 0.7 per second, so huoshao is called about every 1.43 s.
    /// </summary>
    private float huoshaojiange;
    /// <summary>
    /// Playback speed for the landing clip after its first 0.15 s.
    /// </summary>
    public float suijiqishen;
    /// <summary>
    /// moveDirection carries over between frames, so an airborne non-attack state keeps its last
    /// horizontal motion while gravity adds to y.
    /// </summary>
    Vector3 chushipos, moveDirection;

	void Start ()
	{
		moveDirection = Vector3.zero;
		state = Hero_State.idle;

        // The integer Range excludes 15, so this gives 0.8 to 1.4 in steps of 0.1.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = this.gameObject.transform.position;
        // Saved so the body can go back to its own material when freeze and burn end.
        zhengchangcaizhi = body.GetComponent<Renderer>().material;

    }

	void Update ()
    {
        if (this.gameObject.GetComponent<NvyurenCaozuo>().chuchang)
            return;
        controller = GetComponent<CharacterController>();
        // Every branch except the empty hitfukong one sets radius 0.3 and center (0, 1.05, 0) each
        // frame, which also undoes the 0.7 radius jump3 sets earlier in the landing.
        if (state == Hero_State.idle || state == Hero_State.runhou|| state == Hero_State.runqian || state == Hero_State.runqiankuai || state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit)
        {
            if (this.gameObject.GetComponent<NvyurenHit>().state == NvyurenHit.Hero_Hit.hitfukong)
            {

            }
            else if (controller.isGrounded)
            {
                if (this.gameObject.GetComponent<NvyurenCaozuo>().target.GetComponent<CharacterController>().isGrounded == false)
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
                else
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
            }
            else
            {
                GetComponent<CharacterController>().radius = 0.3f;
                GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
            }

        }
        else
        {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
        }
        if (controller.isGrounded)
        {
            // movey and movez come from NvyurenAttack during attacks; run and idle helpers below
            // replace this vector, the other states keep it.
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

            moveDirection = transform.TransformDirection(moveDirection);
            // Example for runqian: z = 0.7/60 ≈ 0.0117, times 600 gives 7, and Move later scales
            // by deltaTime × 0.3 × zhuangtai.ysbs, about 2.1 units per second when ysbs is 1.
            moveDirection *= speed;
            
        }
        else
        {
            // Attack and hit rebuild the vector even in the air because gravity is skipped for
            // them and movey is their only downward push.
            if(state==Hero_State.attack || state == Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
        }
        
        if(state==Hero_State.jumpdaiji)
        {
            // Runs after the grounded block, so jump2 and jump3 override whatever vector was built
            // above.
            jump2();
        }
        else if(state==Hero_State.jumpluodi)
        {
            jump3();
        }

        if (state != Hero_State.attack && state != Hero_State.hit)
            moveDirection.y -= gravity * Time.deltaTime*2.6f;
        // Together with the else branch, movebug rises twice per frame until it passes 2.6, so no
        // movement happens for roughly the first 1.3 s; between 2.6 and 4.6 every state moves,
        // after that idle does not.
        movebug += Time.deltaTime;
        if (movebug > 4.6f)
        {
            if (state != Hero_State.idle)
                controller.Move(moveDirection * Time.deltaTime*0.3f * zhuangtai.ysbs);
        }
        else if (movebug > 2.6f)
        {
            controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs);
        }
        else
        {
            movebug += Time.deltaTime;
        }
        // Any bingdongtime other than 1 starts or continues the 8 s freeze and forces the freeze
        // material every frame.
        if (bingdongtime != 1)
        {
            if (bingdongpd <= 0)
            {
                bingdongpd = 8;
            }
            if (bingdongpd > 0)
            {
                bingdongpd -= Time.deltaTime;
            }
            body.GetComponent<Renderer>().material = bingdongcaizhi;
        }
        // Runs every frame when not frozen, resetting bingdongtime and restoring the normal
        // material unless a burn is active.
        if(bingdongpd <= 0)
        {
            bingdongtime = 1;
            if (huoshaopd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
        // Burn material is set after freeze, so when both are active the burn material is what
        // shows.
        if (huoshaotime < 1)
        {
            if (huoshaopd <= 0)
            {
                huoshaopd = 6;
            }
            if (huoshaopd > 0)
            {
                huoshaopd -= Time.deltaTime;
            }
            huoshaotime += Time.deltaTime * 0.15f;
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            huoshaojiange += Time.deltaTime*0.7f;
            if (huoshaojiange > 1)
            {
                this.gameObject.GetComponent<NvyurenHit>().huoshao();
                huoshaojiange = 0;
            }
        }
        else
        {
            // Clearing huoshaopd here lets the freeze branch restore the normal material once the
            // burn is over.
            huoshaopd = 0;
            huoshaojiange = 0;
            huoshaotime = 1;
            if (bingdongpd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;

            }
        }
    }
    /// <summary>
    /// Stands still but keeps turning toward target.
    /// </summary>
    void idle()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        moveDirection = Vector3.zero;
        zhuan();
    }
    /// <summary>
    /// Time is forced to 0 every frame, so the clip stays at its first frame; horizontal motion is
    /// dropped and only y is kept so gravity brings the character down.
    /// </summary>
    void jump2()
    {
        this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        this.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
       
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
 
    }
    /// <summary>
    /// The landing clip plays at speed 1 for its first 0.15 s, then at suijiqishen, and hands back
    /// to idle once its time passes length − 0.15 − fps.ccyanchi; a fixed −10 y keeps it on the
    /// ground.
    /// </summary>
    void jump3()
    {
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
  
        moveDirection = new Vector3(0, -10f, 0);
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length-0.15f-fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            // Widens the controller during the landing; Update's block at the top sets it back to
            // 0.3 on the next frame.
            GetComponent<CharacterController>().radius = 0.7f;
        }
    }
    
    void runqian()
    {
        this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.1f * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouqian",0.2f);
        // Local z is the step a frame of 1/60 s made, taken per second (Move scales by deltaTime),
        // and by bingdongtime so freeze slows both walk and animation; y of -2 keeps it pressed
        // to the ground.
        moveDirection = new Vector3(0, -2, 0.7f / 60f * bingdongtime);
        zhuan();
        // Once the clip time passes its length it is pulled back by one length, so the walk cycle
        // restarts instead of running past the end.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }

    /// <summary>
    /// Like runqian but faster: clip at 2× and z of 1.6/60, which gives 16 after speed and about
    /// 4.8 units per second after Move's 0.3 scale.
    /// </summary>
    void runqiankuai()
    {
        this.gameObject.GetComponent<Animation>()["zouqian"].speed = 2f * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, 1.6f / 60f * bingdongtime);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }

    /// <summary>
    /// Backward walk: clip speed 0.9 × 1.2 = 1.08 and z = −0.4/60 × 1.2 = −0.008, about −1.44 units
    /// per second after scaling.
    /// </summary>
    void runhou()
    {
        this.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * bingdongtime * 1.2f;
        this.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -0.4f / 60f * bingdongtime*1.2f);
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }

    /// <summary>
    /// Sideways walk with a positive local x of 0.3/60; runyou uses a negative x of 0.5/60, so the
    /// two directions differ in speed.
    /// </summary>
    void runzuo()
    {
        this.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(0.3f / 60f * bingdongtime, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }

    void runyou()
    {
        this.gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-0.5f / 60f*bingdongtime, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }

    /// <summary>
    /// Target is flattened to this object's height so only yaw changes; LookRotation of self minus
    /// target faces away, and the extra 180° turns it to face the target. Slerp by deltaTime × 6
    /// closes about 10% of the gap per frame at 60 fps.
    /// </summary>
    public void zhuan()
    {
        Vector3 cc = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion(0, 0, 0, 1);
        rotation = Quaternion.LookRotation(transform.position - cc);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180f, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime*6);
    }
    /// <summary>
    /// Mouse x beyond ±0.05 (doubled value beyond ±0.1) rolls the given rotation by −3 × axis
    /// around z in both branches; inside that range it returns the level rotation looking away from
    /// cc.
    /// </summary>
    private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {

        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 0f, Input.GetAxis("mouse x") * 3);
        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }

}
