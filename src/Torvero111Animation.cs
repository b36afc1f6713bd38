/*
 * Moves and animates a character from its state value through a CharacterController. FixedUpdate
 * builds a velocity: on the ground it calls the routine for the current state, which plays a clip
 * and sets a local direction, then converts that to world space and scales it by speed. The jump
 * routines then override it, and gravity is subtracted unless the state is attack or hit. Update
 * applies the velocity with controller.Move and runs two timed effects on body's material: one
 * scales run speed by bingdongtime, and the other calls Torvero111Hit.huoshao at intervals. Run
 * and landing routines return state to idle near their clip's end, and jumpdaiji becomes jumpluodi
 * on touching down.
 */
using UnityEngine;

public partial class Torvero111Animation : MonoBehaviour {
    public Transform target;
    /// <summary>
    /// Read every FixedUpdate to choose movement and animation; within this class it is set to idle
    /// in Start and otherwise only changes to idle or jumpluodi.
    /// </summary>
    public Hero_State state;
    /// <summary>
    /// Applied after TransformDirection; run routines already multiply their stride by
    /// Time.deltaTime, and Update multiplies by it again when moving.
    /// </summary>
    public float speed = 600.0f;
    /// <summary>
    /// Subtracted from moveDirection.y as gravity * Time.deltaTime each physics step while airborne
    /// and not in attack or hit, so falling speed accumulates.
    /// </summary>
    public float gravity = 2000.0f;
    /// <summary>
    /// Together with movey, forms the default local direction on the ground and for airborne attack
    /// or hit; jump3 zeroes it.
    /// </summary>
    public float movez;
    public float movey;
    public CharacterController controller;
    private float xialuotime;
    public float height;
    /// <summary>
    /// Multiplier on run clip speeds and strides, where 1 means no effect; any other value starts
    /// an 8-second countdown in bingdongpd, after which it is put back to 1.
    /// </summary>
    public float bingdongtime = 1;
    public Material bingdongcaizhi;
    /// <summary>
    /// Below 1 the effect is active; Update raises it by 0.15 per second, so a value of 0.7 ends
    /// after (1 - 0.7) / 0.15 = 2 seconds.
    /// </summary>
    public float huoshaotime = 1;
    public Material huoshaocaizhi;
    /// <summary>
    /// Kept from Start and restored whenever neither bingdongpd nor huoshaopd is positive.
    /// </summary>
    private Material zhengchangcaizhi;
    public GameObject body;
    private bool huijia;
    public float bingdongpd;
    /// <summary>
    /// Refilled to 6 while huoshaotime is below 1; while positive it stops the other effect from
    /// restoring the normal material.
    /// </summary>
    public float huoshaopd;
    /// <summary>
    /// Grows by 0.7 per second, so a damage tick fires about every 1.43 seconds and the value
    /// restarts at 0.
    /// </summary>
    private float huoshaojiange;
    /// <summary>
    /// Random.Range with int arguments excludes the maximum and returns 8 to 14, so this lands
    /// between 0.8 and 1.4.
    /// </summary>
    public float suijiqishen;
    Vector3 chushipos, moveDirection;
    void Start() {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        suijiqishen = Random.Range(8, 15)*0.1f;
        chushipos = gameObject.transform.position;
        // Reading .material gives this renderer its own material instance, which is kept so later
        // swaps can be undone.
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
    }
    //处理动作动画
    void FixedUpdate() {
        // Fetched here each physics step, so controller stays null until the first FixedUpdate,
        // and Update checks it before moving.
        controller = GetComponent<CharacterController>();
        // Every branch sets radius 0.3 and center (0, 1.05, 0), except while Torvero111Hit reports
        // hitfukong, where the collider shape is left as it is.
        if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai || state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit) {
            if (gameObject.GetComponent<Torvero111Hit>().state == Torvero111Hit.Hero_Hit.hitfukong) {
            } else {
                if (controller.isGrounded) {
                    if (!gameObject.GetComponent<TorveroCaozuo>().target.GetComponent<CharacterController>().isGrounded) {
                        GetComponent<CharacterController>().radius = 0.3f;
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    } else {
                        GetComponent<CharacterController>().radius = 0.3f;
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    }
                } else {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
            }
        } else {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
        }
        // On the ground, movey and movez give the default; attack, hit and die keep it, while the
        // jump states are overwritten further down.
        if (controller.isGrounded) {
            //默认向量方向
            moveDirection = new Vector3(0, movey, movez);
            //判定每个动画的方向
            if (state == Hero_State.idle) {
                idle();
            } else if (state == Hero_State.runqian) {
                runqian();
            } else if (state == Hero_State.runhou) {
                runhou();
            } else if (state == Hero_State.runzuo) {
                runzuo();
            } else if (state == Hero_State.runyou) {
                runyou();
            } else if (state == Hero_State.runqiankuai) {
                runqiankuai();
            }
            //由方向乘以速度最终确定人物方向
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        } else {
            // In the air only attack and hit get a fresh direction; other states keep the last one
            // so gravity keeps adding to its y.
            if (state == Hero_State.attack || state == Hero_State.hit) {
                moveDirection = new Vector3(0, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            } else {
            }
        }
        //判定空中动作
        if (state == Hero_State.jumpdaiji) {
            jump2();
        } else if (state == Hero_State.jumpluodi) {
            jump3();
        }
        //加重力
        if (state != Hero_State.attack && state != Hero_State.hit) {
            moveDirection.y -= gravity * Time.deltaTime;
        }
    }
    void Update() {
        //按moveDirection移动人物
        if (controller) {
            // The velocity from FixedUpdate is applied per rendered frame, so distance per second
            // does not depend on frame rate.
            controller.Move(moveDirection * Time.deltaTime * 1);
        }
        //减速控制
        if (bingdongtime != 1) {
            if (bingdongpd <= 0) {
                bingdongpd = 8;
            }
            if (bingdongpd > 0) {
                bingdongpd -= Time.deltaTime;
            }
            body.GetComponent<Renderer>().material = bingdongcaizhi;
        }
        //减速结束控制
        if (bingdongpd <= 0) {
            bingdongtime = 1;
            if (huoshaopd <= 0) {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
        //燃烧控制
        if (huoshaotime < 1) {
            if (huoshaopd <= 0) {
                huoshaopd = 6;
            }
            if (huoshaopd > 0) {
                huoshaopd -= Time.deltaTime;
            }
            huoshaotime += Time.deltaTime*0.15f;
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            huoshaojiange += Time.deltaTime*0.7f;
            //燃烧伤害控制
            if (huoshaojiange > 1) {
                gameObject.GetComponent<Torvero111Hit>().huoshao();
                huoshaojiange = 0;
            }
        } else {
            //没有燃烧时处理燃烧时间和材质
            huoshaopd = 0;
            // Clearing these gives the next effect a fresh countdown and no partial tick, and
            // huoshaotime is pinned to 1 because the increment can overshoot it.
            huoshaojiange = 0;
            huoshaotime = 1;
            if (bingdongpd <= 0) {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
    }
    /// <summary>
    /// FixedUpdate calls a routine only for idle, the five run states and the two jump states.
    /// </summary>
    public enum Hero_State {
        idle = 0,
        runqian = 1,
        runqiankuai = 2,
        runhou = 3,
        runzuo = 4,
        runyou = 5,
        jumpdaiji = 6,
        jumpluodi = 7,
        attack = 8,
        hit = 9,
        die = 10
    };
    /// <summary>
    /// Clears the grounded direction so the character stands still apart from gravity, but keeps
    /// turning toward target through zhuan.
    /// </summary>
    void idle() {
        //如果没动作时有其他动作进行中，则转换过来
        GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
        //动作方向设置为零
        moveDirection = Vector3.zero;
        //方向调整
        zhuan();
    }
    /// <summary>
    /// Resetting time to 0 each step holds the clip on its first frame; only vertical velocity is
    /// kept, and the first grounded step hands over to jump3.
    /// </summary>
    void jump2() {
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>()["beijidaiji"].time = 0;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        //在空中只保留竖直方向的运动
        moveDirection = new Vector3(0, moveDirection.y, 0);
        //如果已经落地，则转换为落地动作
        if (controller.isGrounded) {
            state = Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Zeroing movez removes forward drift from the grounded default, and the fixed -10 y keeps
    /// pressing down. Up to 0.15 s of clip time it plays at speed 1, then at suijiqishen with
    /// radius reset. For a 1.5 s clip and fps.ccyanchi of 0, state becomes idle once time passes
    /// 1.35.
    /// </summary>
    void jump3() {
        movez = 0;
        //播放落地动画
        GetComponent<Animation>().Play("beijiluodi");
        //给一个向下运动的向量
        moveDirection = new Vector3(0, -10f, 0);
        //0.15秒后按随机速度播放起身动画
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f) {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        } else {
            GetComponent<Animation>()["beijiluodi"].speed = 1;
        }
        //动画快结束时转为静止状态
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi) {
            state = Hero_State.idle;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f) {
            GetComponent<CharacterController>().radius = 0.3f;
        }
    }
    /// <summary>
    /// Clip speed and stride both scale with bingdongtime, so 0.5 halves each; once time passes the
    /// clip length, one length is subtracted to keep it looping.
    /// </summary>
    void runqian() {
        GetComponent<Animation>()["zouqian"].speed = 1*bingdongtime;
        //如果没动作时有其他动作进行中，则转换过来
        GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        //动作方向设置为自己的方向
        moveDirection = new Vector3(0, -2, (Time.deltaTime*2.1f*bingdongtime));
        //方向调整
        zhuan();
        //动作循环
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length) {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Same as runqian, with the zouqian clip at 1.3 speed and a stride factor of 2.3.
    /// </summary>
    void runqiankuai() {
        GetComponent<Animation>()["zouqian"].speed = 1.3f*bingdongtime;
        //如果没动作时有其他动作进行中，则转换过来
        GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        //动作方向设置为自己的方向
        moveDirection = new Vector3(0, -2, (Time.deltaTime*2.3f*bingdongtime));
        //方向调整
        zhuan();
        //动作循环
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length) {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Backward motion is keyed to clip time: none before 0.2 s, factors 2, 10, 4 and 1 over the
    /// next tenths up to 0.7 s, then none. Exact boundaries such as 0.3 fall to the zero branch
    /// because both comparisons are strict. State returns to idle 0.1 s plus fps.ccyanchi before
    /// the clip ends.
    /// </summary>
    void runhou() {
        GetComponent<Animation>()["zouhou"].speed = 0.8f*bingdongtime;
        //如果没动作时有其他动作进行中，则转换过来
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        //动作方向设置为自己的方向
        if (GetComponent<Animation>()["zouhou"].time > 0.2f && GetComponent<Animation>()["zouhou"].time < 0.3f) {
            moveDirection = new Vector3(0, -2, ((-Time.deltaTime*2f*bingdongtime)*1.2f));
        } else if (GetComponent<Animation>()["zouhou"].time > 0.3f && GetComponent<Animation>()["zouhou"].time < 0.4f) {
            moveDirection = new Vector3(0, -2, -Time.deltaTime*10f*bingdongtime*1.2f);
        } else if (GetComponent<Animation>()["zouhou"].time > 0.4f && GetComponent<Animation>()["zouhou"].time < 0.5f) {
            moveDirection = new Vector3(0, -2, (-Time.deltaTime*4f*bingdongtime*1.2f));
        } else if (GetComponent<Animation>()["zouhou"].time > 0.5f && GetComponent<Animation>()["zouhou"].time < 0.7f) {
            moveDirection = new Vector3(0, -2, (-Time.deltaTime*1.0f*bingdongtime*1.2f));
        } else {
            moveDirection = new Vector3(0, -2, 0);
        }
        //方向调整
        zhuan();
        //动作结束
        if (GetComponent<Animation>()["zouhou"].time > gameObject.GetComponent<Animation>()["zouhou"].length - 0.1f - fps.ccyanchi) {
            state = Hero_State.idle;
        }
    }
    /// <summary>
    /// Same time-keyed profile as runhou, moving along positive local x with the zouzuo clip.
    /// </summary>
    void runzuo() {
        GetComponent<Animation>()["zouzuo"].speed = 0.8f*bingdongtime;
        //如果没动作时有其他动作进行中，则转换过来
        GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        //动作方向设置为自己的方向
        if (GetComponent<Animation>()["zouzuo"].time > 0.2f && GetComponent<Animation>()["zouzuo"].time < 0.3f) {
            moveDirection = new Vector3((Time.deltaTime*2f*bingdongtime*1.2f), -2, 0);
        } else if (GetComponent<Animation>()["zouzuo"].time > 0.3f && GetComponent<Animation>()["zouzuo"].time < 0.4f) {
            moveDirection = new Vector3(Time.deltaTime*10f*bingdongtime*1.2f, -2, 0);
        } else if (GetComponent<Animation>()["zouzuo"].time > 0.4f && GetComponent<Animation>()["zouzuo"].time < 0.5f) {
            moveDirection = new Vector3(Time.deltaTime*4f*bingdongtime*1.2f, -2, 0);
        } else if (GetComponent<Animation>()["zouzuo"].time > 0.5f && GetComponent<Animation>()["zouzuo"].time < 0.7f) {
            moveDirection = new Vector3((Time.deltaTime*1.0f*bingdongtime*1.2f), -2, 0);
        } else {
            moveDirection = new Vector3(0, -2, 0);
        }
        //方向调整
        zhuan();
        //动作停止
        if (GetComponent<Animation>()["zouzuo"].time > gameObject.GetComponent<Animation>()["zouzuo"].length - 0.1f - fps.ccyanchi) {
            state = Hero_State.idle;
        }
    }
    /// <summary>
    /// Mirror of runzuo, moving along negative local x with the zouyou clip.
    /// </summary>
    void runyou() {
        GetComponent<Animation>()["zouyou"].speed = 0.8f*bingdongtime;
        //如果没动作时有其他动作进行中，则转换过来
        GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        //动作方向设置为自己的方向
        if (GetComponent<Animation>()["zouyou"].time > 0.2f && GetComponent<Animation>()["zouyou"].time < 0.3f) {
            moveDirection = new Vector3(((-Time.deltaTime*2f*bingdongtime)*1.2f), -2, 0);
        } else if (GetComponent<Animation>()["zouyou"].time > 0.3f && GetComponent<Animation>()["zouyou"].time < 0.4f) {
            moveDirection = new Vector3(-Time.deltaTime*10f*bingdongtime*1.2f, -2, 0);
        } else if (GetComponent<Animation>()["zouyou"].time > 0.4f && GetComponent<Animation>()["zouyou"].time < 0.5f) {
            moveDirection = new Vector3((-Time.deltaTime*4f*bingdongtime*1.2f), -2, 0);
        } else if (GetComponent<Animation>()["zouyou"].time > 0.5f && GetComponent<Animation>()["zouyou"].time < 0.7f) {
            moveDirection = new Vector3((-Time.deltaTime*1.0f*bingdongtime*1.2f), -2, 0);
        } else {
            moveDirection = new Vector3(0, -2, 0);
        }
        //方向调整
        zhuan();
        //动作停止
        if (GetComponent<Animation>()["zouyou"].time > gameObject.GetComponent<Animation>()["zouyou"].length - 0.1f - fps.ccyanchi) {
            state = Hero_State.idle;
        }
    }
    /// <summary>
    /// Using this object's own y for the target keeps the turn horizontal; LookRotation points away
    /// from the target, and 180 degrees of yaw turns it around. Slerp closes Time.deltaTime * 8 of
    /// the gap per call, 0.16 at a 0.02 s step.
    /// </summary>
    public void zhuan() {
        Vector3 targetPosition = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation;
        rotation = Quaternion.LookRotation(transform.position - targetPosition);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0); //更改transform.forward指向
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime*8);
    }
    /// <summary>
    /// Beyond the ±0.1 dead zone, both branches change roll by minus three times the "mouse x"
    /// axis, so 0.5 lowers it by 1.5 degrees and -0.5 raises it by 1.5. Otherwise it returns a
    /// fresh LookRotation away from cc.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc) {
        if (Input.GetAxis("mouse x")*2 > 0.1f) {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x")*3);
        } else if (Input.GetAxis("mouse x")*2 < -0.1f) {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, -Input.GetAxis("mouse x")*3);
        } else {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
