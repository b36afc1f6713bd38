/*
 * Spawns attack effect prefabs in step with the attack animations of the object it sits on. Each
 * FixedUpdate reads the attack kind from XuanniAttack and the time of the matching clip from
 * Animation, and it acts only while XuanniAnimation reports the attack state. When the clip time
 * enters a short window, it instantiates effects, aims them at XuanniAnimation's target and hands
 * them this object as their owner. The chufa flag makes each window fire once: it is set on spawn
 * and cleared when the clip time is outside every window of that clip. starty caches the target's
 * height and serves as the ground level for placed effects.
 */
using UnityEngine;

public class XuanniEffect : MonoBehaviour {
    public GameObject quanshui;
    /// <summary>
    /// One-shot latch shared by every attack branch. FixedUpdate runs several times inside each 0.2
    /// s window, so without this latch one window would spawn a copy on every step.
    /// </summary>
    bool chufa;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji1_1target;
    public GameObject gongji2;
    public GameObject gongji2_1;
    public GameObject gongji2target;
    public GameObject gongji3;
    public GameObject gongji3target;
    public GameObject gongji3texiao;
    public GameObject gongji4;
    public GameObject leidiantishi;
    public GameObject duoshan;
    public GameObject duoshantarget;
    public GameObject shunyi;
    public GameObject xishou;
    public GameObject xiren1;
    /// <summary>
    /// Read only in the houkongfan branch: while false, that branch also drops the duoshan effect
    /// at the target.
    /// </summary>
    public bool dazhaopd;
    public float dazhaotime;
    public GameObject skycc;
    public GameObject skycc_1;
    public GameObject dazhaotarget;
    public GameObject dazhaotexiao;
    public GameObject dazhaoxishou;
    public GameObject dazhaoxishou1;
    public GameObject dazhaoxishou2;
    public GameObject dazhaoxishou3;
    int dazhaoliucheng;
    public GameObject dazhaoduoshan;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Zero means not yet recorded. FixedUpdate fills it from the target's y once a target exists.
    /// If that y is exactly 0, it is read again on every step.
    /// </summary>
    float starty;
    /// <summary>
    /// Scratch rotation reused by every branch. Each branch writes its euler angles just before it
    /// calls Instantiate, so no stale value carries over.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// Marker created in attack3's first window. Attack3's second window reads it to place the
    /// strike, so it depends on the first window having run.
    /// </summary>
    public GameObject leidiantishiobject;
    private void FixedUpdate()
    {
        if(starty==0 && gameObject.GetComponent<XuanniAnimation>().target!=null)
        {
            starty = gameObject.GetComponent<XuanniAnimation>().target.position.y;

        }
        if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack)
        {
            if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.attack1)
            {
                // Window from 1.1 to 1.3 s into gongji01. For example, a clip time of 1.15 with
                // chufa false spawns the effect, and later steps up to 1.3 are blocked by the
                // latch.
                if(gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f && chufa == false)
                {
                    chufa = true;

                    // The spawn rotation copies this object's current facing.
                    Vector3 init = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = init;
                    GameObject newobj=Instantiate(gongji1, gongji1target.transform.position + new Vector3(0, 0, 0), cc);

                    // The projectile is aimed 2 units above the target's position.
                    newobj.transform.LookAt(gameObject.GetComponent<XuanniAnimation>().target.position + new Vector3(0, 2, 0));
                    newobj.GetComponent<HouziQuantou>().guai = gameObject;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 6);
                }
                else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f || gameObject.GetComponent<Animation>()["gongji01"].time < 1.1f)
                {
                    chufa = false;
                }
            }
            else if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.attack2)
            {
                // gongji02 has two windows, from 1.4 to 1.6 s and from 2.7 to 2.9 s. The reset
                // branch also covers the gap between them, so the second volley can fire.
                if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = init;
                    // Spawned at the x and z of gongji1target and one unit below the recorded
                    // target height.
                    GameObject newobj=Instantiate(gongji2, new Vector3(gongji1target.transform.position.x, starty - 1f, gongji1target.transform.position.z), cc);

                    newobj.transform.LookAt(gameObject.GetComponent<XuanniAnimation>().target.position);
                    // Keeps only the yaw after LookAt, so the effect travels level along the
                    // ground.
                    newobj.transform.eulerAngles = new Vector3(0, newobj.transform.eulerAngles.y, 0);
                    newobj.GetComponent<HouziQuantou>().guai = gameObject;

                    GameObject newobj2=Instantiate(gongji2, new Vector3(gongji1target.transform.position.x, starty - 1f, gongji1target.transform.position.z), cc);

                    newobj2.transform.LookAt(gameObject.GetComponent<XuanniAnimation>().target.position);
                    // The side copies take the first copy's yaw plus or minus 40 degrees. A center
                    // yaw of 90 gives a fan at 50, 90 and 130 degrees.
                    newobj2.transform.eulerAngles =new Vector3(0, newobj.transform.eulerAngles.y+40, 0);
                    newobj2.GetComponent<HouziQuantou>().guai = gameObject;

                    GameObject newobj3=Instantiate(gongji2, new Vector3(gongji1target.transform.position.x, starty - 1f, gongji1target.transform.position.z), cc);

                    newobj3.transform.LookAt(gameObject.GetComponent<XuanniAnimation>().target.position);
                    newobj3.transform.eulerAngles = new Vector3(0, newobj.transform.eulerAngles.y - 40, 0);
                    newobj3.GetComponent<HouziQuantou>().guai = gameObject;
                }
                else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.7f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.9f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = init;
                    GameObject newobj = Instantiate(gongji2, new Vector3(gongji1target.transform.position.x, starty - 1f, gongji1target.transform.position.z), cc);

                    newobj.transform.LookAt(gameObject.GetComponent<XuanniAnimation>().target.position);
                    // The second volley is a pair at 20 degrees either side of the target
                    // direction.
                    newobj.transform.eulerAngles = new Vector3(0, newobj.transform.eulerAngles.y-20, 0);
                    newobj.GetComponent<HouziQuantou>().guai = gameObject;

                    GameObject newobj2 = Instantiate(gongji2, new Vector3(gongji1target.transform.position.x, starty - 1f, gongji1target.transform.position.z), cc);

                    newobj2.transform.LookAt(gameObject.GetComponent<XuanniAnimation>().target.position);
                    // This line uses newobj2's own yaw after LookAt, which equals the first copy's
                    // pre-offset yaw, because both spawn at the same point facing the same target.
                    newobj2.transform.eulerAngles = new Vector3(0, newobj2.transform.eulerAngles.y + 20, 0);
                    newobj2.GetComponent<HouziQuantou>().guai = gameObject;
                }
                else if (gameObject.GetComponent<Animation>()["gongji02"].time < 1.4f || (gameObject.GetComponent<Animation>()["gongji02"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.7f) || gameObject.GetComponent<Animation>()["gongji02"].time > 2.9f)
                {
                    chufa = false;
                }
            }
            else if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.attack3)
            {
                // First window, from 1.8 to 2.0 s: spawns gongji3 at its anchor and a warning
                // marker 3.2 units above the target's ground level.
                if (gameObject.GetComponent<Animation>()["gongji03"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji03"].time < 2f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = init;
                    Instantiate(gongji3, gongji3target.transform.position + new Vector3(0, 0, 0), cc);
                    leidiantishiobject=Instantiate(leidiantishi, new Vector3(gameObject.GetComponent<XuanniAnimation>().target.position.x, starty + 3.2f, gameObject.GetComponent<XuanniAnimation>().target.position.z), cc);

                    
                }
                else if(gameObject.GetComponent<Animation>()["gongji03"].time > 2.4f && gameObject.GetComponent<Animation>()["gongji03"].time < 2.6f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = init;
                    // Second window, from 2.4 to 2.6 s: the strike lands under the marker. It
                    // therefore hits where the target stood in the first window, not where it is
                    // now.
                    GameObject newobj = Instantiate(gongji3texiao, new Vector3(leidiantishiobject.transform.position.x, starty - 0.6f, leidiantishiobject.transform.position.z), cc);
                    newobj.GetComponent<HouziQuantou>().guai = gameObject;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 7);
                }
                else if (gameObject.GetComponent<Animation>()["gongji03"].time < 1.8f || (gameObject.GetComponent<Animation>()["gongji03"].time > 2f && gameObject.GetComponent<Animation>()["gongji03"].time < 2.4f) || gameObject.GetComponent<Animation>()["gongji03"].time > 2.6f)
                {
                    chufa = false;
                }
            }
            else if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.attack4)
            {
                // Window from 2.6 to 2.8 s into gongji04. The effect appears 3.5 units above
                // ground at the target's x and z.
                if (gameObject.GetComponent<Animation>()["gongji04"].time > 2.6f && gameObject.GetComponent<Animation>()["gongji04"].time < 2.8f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;
                    cc.eulerAngles = init;
                    GameObject newobj = Instantiate(gongji4, new Vector3(gameObject.GetComponent<XuanniAnimation>().target.position.x, starty + 3.5f, gameObject.GetComponent<XuanniAnimation>().target.position.z), cc);


                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 6);
                    // The spawned object's xishou_xuanni component receives this object as boss.
                    newobj.GetComponent<xishou_xuanni>().boss = gameObject;
                }
                else if (gameObject.GetComponent<Animation>()["gongji04"].time > 2.8f || gameObject.GetComponent<Animation>()["gongji04"].time < 2.6f)
                {
                    chufa = false;
                }
            }
            else if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.houkongfan)
            {
                // houkongfan uses the kongzhongzhengtuo clip with windows from 0.2 to 0.4 s and
                // from 0.7 to 0.9 s.
                if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.4f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;
                    if (dazhaopd == false)
                    {
                        // Adds a zero vector, so the duoshan effect keeps the plain facing.
                        init = init + new Vector3(0, 0, 0);
                        cc.eulerAngles = init;
                        // The duoshan effect lands 0.1 above the target's recorded ground height.
                        Instantiate(duoshan, new Vector3(gameObject.GetComponent<XuanniAnimation>().target.position.x, starty + 0.1f, gameObject.GetComponent<XuanniAnimation>().target.position.z), cc);
                    }

                    // Pitches the facing by 90 degrees about x before spawning shunyi 1.8 units
                    // above this object. This runs whether or not duoshan was spawned.
                    init = init + new Vector3(90f, 0, 0);
                    cc.eulerAngles = init;
                    Instantiate(shunyi, this.transform.position + new Vector3(0, 1.8f, 0), cc);
                }
                else if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;

                    init = init + new Vector3(90f, 0, 0);
                    cc.eulerAngles = init;
                    Instantiate(shunyi, this.transform.position + new Vector3(0, 1.8f, 0), cc);
                }
                else if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f || (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.4f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f) || gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.9f)
                {
                    chufa = false;
                }
            }
            else if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.qiankongfan)
            {
                // Same clip and windows as houkongfan, but both windows spawn only shunyi and
                // dazhaopd is not consulted.
                if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.4f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;

                    init = init + new Vector3(90f, 0, 0);
                    cc.eulerAngles = init;
                    Instantiate(shunyi, this.transform.position + new Vector3(0, 1.8f, 0), cc);
                }
                else if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.7f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;

                    init = init + new Vector3(90f, 0, 0);
                    cc.eulerAngles = init;
                    Instantiate(shunyi, this.transform.position + new Vector3(0, 1.8f, 0), cc);
                }
                else if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f || (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.4f && gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f) || gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.9f)
                {
                    chufa = false;
                }
            }
            else if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.xiren1)
            {
                // Window from 0.2 to 0.4 s into gongji05_1.
                if (gameObject.GetComponent<Animation>()["gongji05_1"].time > 0.2f && gameObject.GetComponent<Animation>()["gongji05_1"].time < 0.4f && chufa == false)
                {
                    chufa = true;

                    Vector3 init = this.transform.rotation.eulerAngles;
                    
                    cc.eulerAngles = init;
                    // Unlike the attack4 branch, this effect is placed above this object's own x
                    // and z, at 3.5 units over the recorded ground height.
                    GameObject newobj = Instantiate(xiren1, new Vector3(gameObject.transform.position.x, starty + 3.5f, gameObject.transform.position.z), cc);


                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 6);
                    newobj.GetComponent<xishou_xuanni>().boss = gameObject;
                }
                else if (gameObject.GetComponent<Animation>()["gongji05_1"].time > 0.4f || gameObject.GetComponent<Animation>()["gongji05_1"].time < 0.2f)
                {
                    chufa = false;
                }
            }
        }
    }
}
