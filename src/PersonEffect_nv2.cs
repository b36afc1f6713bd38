/*
 * Spawns effect and projectile prefabs for one character, timed to how far its legacy Animation
 * clips have played, and drives three trailing copies of the character. Start loads any unassigned
 * prefabs from Resources and creates the three copies at the character's transform. Update makes
 * the copies follow at different speeds and, only while PersonAnimation_nv2.buffspeed equals 1.3,
 * mirrors the character's current clip on them. FixedUpdate reads PersonAnimation_nv2.state and
 * PersonAttack_nv2.state and spawns prefabs inside clip-time windows, using the chufa latch to
 * fire once per window. When caozuo_nv2 is enabled it also shakes the main camera and publishes
 * spawned objects to the static GrassForce2_houzi.person.
 */
using UnityEngine; 
 
public class PersonEffect_nv2 : MonoBehaviour {

 

    /// <summary>
    /// Shared one-shot latch for every timed spawn in FixedUpdate, including the run and landing
    /// dust. A case sets it true when it spawns inside a window and clears it only while the clip
    /// time is in that case's reset band. Because all cases share this one flag, a value left true
    /// by one state carries into the next until that state reaches its own reset band.
    /// </summary>
    private bool chufa = false;
    private bool chufaqishou = false;
    /// <summary>
    /// Separate latch used only by the dazhao1_2 case for its opening effect, so that effect can
    /// fire and reset independently of chufa, which the same case uses for its later spawns.
    /// </summary>
    private bool chufadazhao = false;

	/// <summary>
	/// Prefab spawned once per basic attack and three at a time per jiguanqiang burst, each time
	/// using the scratch rotation cc.
	/// </summary>
	public GameObject jian;
    /// <summary>
    /// Spawn anchor whose world position is read for jian, jian_huali1, jian_huali2,
    /// jian_konghuali1, jian_zhongji1 and dazhao2; for attack2 to attack5 the spawn is lowered by
    /// 0.4 units from it.
    /// </summary>
    public GameObject jiantarget;
    /// <summary>
    /// Spawn anchor used only by the jiguanqiang case, where all three jian copies of a burst
    /// appear at its position.
    /// </summary>
    public GameObject jiguanqiangtarget;
    /// <summary>
    /// Prefabs for the ground skills: jian_huali1 is spawned up to four times per
    /// dimianhualijineng1 clip and jian_huali2 once per jiasuo clip.
    /// </summary>
    public GameObject jian_huali1;
    public GameObject jian_huali2;
    public GameObject jian_huali2_jiantarget;
    /// <summary>
    /// Spawned one unit above jiantarget, pitched 90 degrees from the character's rotation, in the
    /// konghuali2 case.
    /// </summary>
    public GameObject jian_konghuali1;
    /// <summary>
    /// Spawned one unit below zhongjitarget in the kongzhongzj, kongzhongzj1 and dmzhongji cases,
    /// always together with an xiaopao at xiaopaotarget.
    /// </summary>
    public GameObject jian_zhongji;
    public GameObject xiaopao;
    /// <summary>
    /// Spawned only by dmzhongji3, 0.4 units above dapaotarget and turned -90 degrees in yaw from
    /// the character.
    /// </summary>
    public GameObject dapao;
    public GameObject xiaopaotarget;
    public GameObject dapaotarget;
    /// <summary>
    /// Spawned by dmzhongji3 at jiantarget with the character's own rotation, in the same tick as
    /// dapao.
    /// </summary>
    public GameObject jian_zhongji1;
    /// <summary>
    /// Prefab that must carry a shengzishifang component: both shengzi cases set its jian_target to
    /// shengzitarget's transform right after spawning it.
    /// </summary>
    public GameObject shengzi;
    public GameObject shengzitarget;
    /// <summary>
    /// dazhao1 is spawned one unit above the character early in the dazhao clip and dazhao2 at
    /// jiantarget near its two-second mark.
    /// </summary>
    public GameObject dazhao1;
    public GameObject dazhao2;
    /// <summary>
    /// dazhaotexiao is a scene object that is only toggled active, never spawned; dazhaotexiaocc is
    /// a prefab spawned once at the character position when the dazhao clip starts.
    /// </summary>
    public GameObject dazhaotexiao;
    public GameObject dazhaotexiaocc;
    /// <summary>
    /// Dust prefab spawned at a foot anchor on each footfall window of the run clip.
    /// </summary>
    public GameObject chenturun;

    /// <summary>
    /// Foot anchors: zuojiaotarget is used in the later run window (0.53 to 0.68) and youjiaotarget
    /// in the earlier one (0.13 to 0.28).
    /// </summary>
    public GameObject zuojiaotarget;
    public GameObject youjiaotarget;

    /// <summary>
    /// When true, each run footfall also spawns jiaoyinzuo or jiaoyinyou half a unit above the
    /// matching foot anchor.
    /// </summary>
    public bool jiaoyin;
    public GameObject jiaoyinzuo;
    public GameObject jiaoyinyou;

    /// <summary>
    /// chentutiao is spawned 0.4 units below the character on landing; zhongjitarget anchors
    /// jian_zhongji.
    /// </summary>
    public GameObject chentutiao;
    public GameObject zhongjitarget;

    /// <summary>
    /// Both spawned in the same tick of the zhengtuo clip, at 1 and 1.2 units below the character.
    /// </summary>
    public GameObject zhengtuo;
    public GameObject qishou1zhengtuo;
 
    /// <summary>
    /// Three effects for the kongzhong_zhongjieji clip, one per time window; Start fills any left
    /// unassigned from Resources.
    /// </summary>
    public GameObject zhongjie1texiao;
    public GameObject zhongjie2texiao;
    public GameObject zhongjie3texiao;

    public GameObject zhongjiejiao1;
    public GameObject zhongjiejiao2;

    public GameObject target_foot1;
    public GameObject target_calf1;

    public GameObject target_foot2;
    public GameObject target_calf2;
  

    /// <summary>
    /// Filled by BumpForce with the colliders found by its overlap test; each call replaces the
    /// previous array.
    /// </summary>
    private Collider[] colliders;

    /// <summary>
    /// Prefabs for the three trailing copies; any left unassigned in the inspector is loaded from
    /// Resources in Start before being instantiated.
    /// </summary>
    public GameObject Ghost;
    public GameObject Ghost2;
    public GameObject Ghost3;
    /// <summary>
    /// Live instances created in Start from the three prefabs; Update moves them every frame, so
    /// they must exist before the first Update.
    /// </summary>
    public GameObject ghostcc;
    public GameObject ghost2cc;
    public GameObject ghost3cc;
    /// <summary>
    /// Scratch rotation reused by every spawn in FixedUpdate. Each branch assigns its eulerAngles
    /// right before Instantiate, so no spawn depends on what an earlier branch left in it.
    /// </summary>
    Quaternion cc;

    /// <summary>
    /// Runs once before the first Update. Effect prefabs are resolved first, then each copy prefab
    /// is resolved and immediately instantiated at the character's current position and rotation,
    /// so all three copies start on top of the character.
    /// </summary>
    void Start()
    {

        // An inspector assignment takes priority; Resources.Load is used only when the field is
        // null. If Load finds no GameObject at that path the field stays null, and the zhongjie
        // case would later try to spawn null.
        if (zhongjie1texiao == null)
        {
            zhongjie1texiao = Resources.Load("texiao/qy_zhongjie1") as GameObject;
        }
        if (zhongjie2texiao == null)
        {
            zhongjie2texiao = Resources.Load("texiao/qy_zhongjie2") as GameObject;
        }
        if (zhongjie3texiao == null)
        {
            zhongjie3texiao = Resources.Load("texiao/qy_zhongjie3") as GameObject;
        }

        // Each copy prefab is resolved just before its Instantiate. If neither the inspector nor
        // Resources supplies it, Instantiate receives null and throws, which ends Start and leaves
        // later copies unset, so Update then fails on them.
        if (Ghost == null)
        {
            Ghost = Resources.Load("texiao/qy_canying") as GameObject;
        }
        ghostcc = Instantiate(Ghost, gameObject.transform.position, gameObject.transform.rotation);
        if (Ghost2 == null)
        {
            Ghost2 = Resources.Load("texiao/qy_canying2") as GameObject;
        }
        ghost2cc = Instantiate(Ghost2, gameObject.transform.position, gameObject.transform.rotation);
        if (Ghost3 == null)
        {
            Ghost3 = Resources.Load("texiao/qy_canying3") as GameObject;
        }
        ghost3cc = Instantiate(Ghost3, gameObject.transform.position, gameObject.transform.rotation);
    }

    /// <summary>
    /// Runs every rendered frame. It first may switch off the camera's motion blur, then moves the
    /// three copies toward the character, then either syncs their animation to the character's or
    /// hides them.
    /// </summary>
    void Update()
    {

        // Runs every frame: with the character controlled (caozuo_nv2 enabled) and buffspeed
        // anything other than exactly 1.4, MotionBlurcc on the main camera is disabled. Nothing
        // here turns it back on, and the float comparison is exact, so a value merely close to 1.4
        // still disables it.
        if (gameObject.GetComponent<PersonAnimation_nv2> ().buffspeed != 1.4f && gameObject.GetComponent<caozuo_nv2>().enabled) {
			Camera.main.GetComponent<MotionBlurcc> ().enabled = false;
		}

        // Copies always take the character's rotation but chase its position with Lerp factors of
        // 80, 20 and 10 times deltaTime. At 60 frames per second deltaTime is about 0.0167, so the
        // first factor is about 1.33, which Lerp clamps to 1 and the copy lands on the character;
        // the second closes about a third of the gap per frame and the third about a sixth, so it
        // trails furthest.
        ghostcc.transform.rotation = transform.rotation;
        ghostcc.transform.position = Vector3.Lerp(ghostcc.transform.position, transform.position, Time.deltaTime * 80);
        ghost2cc.transform.rotation = transform.rotation;
        ghost2cc.transform.position = Vector3.Lerp(ghost2cc.transform.position, transform.position, Time.deltaTime * 20);
        ghost3cc.transform.rotation = transform.rotation;
        ghost3cc.transform.position = Vector3.Lerp(ghost3cc.transform.position, transform.position, Time.deltaTime * 10);
        // Copies are shown only while buffspeed is exactly 1.3; any other value falls through to
        // the final else and hides all three.
        if (gameObject.GetComponent<PersonAnimation_nv2>().buffspeed == 1.3f)
        {
            // In the attack state, the else-if chain takes the first listed clip that the
            // character's Animation is playing, so if two listed clips play at once (for example
            // during a blend) the earlier one in this list wins.
            if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
            {
                // Each branch activates the three copies, copies the character's playback time of
                // the clip onto theirs and plays it. Doing this every frame keeps their pose in
                // step with the character while their positions lag, so each copy must have an
                // Animation with a clip of the same name or the lookup gives null and reading its
                // time throws.
                if (gameObject.GetComponent<Animation>().IsPlaying("duoshan"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    // Time is set before Play; Play on the legacy Animation stops other clips in
                    // the same layer by default, so each copy shows only this clip.
                    ghostcc.GetComponent<Animation>()["duoshan"].time = gameObject.GetComponent<Animation>()["duoshan"].time;
                    ghostcc.GetComponent<Animation>().Play("duoshan");
                    ghost2cc.GetComponent<Animation>()["duoshan"].time = gameObject.GetComponent<Animation>()["duoshan"].time;
                    ghost2cc.GetComponent<Animation>().Play("duoshan");
                    ghost3cc.GetComponent<Animation>()["duoshan"].time = gameObject.GetComponent<Animation>()["duoshan"].time;
                    ghost3cc.GetComponent<Animation>().Play("duoshan");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("buff"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["buff"].time = gameObject.GetComponent<Animation>()["buff"].time;
                    ghostcc.GetComponent<Animation>().Play("buff");
                    ghost2cc.GetComponent<Animation>()["buff"].time = gameObject.GetComponent<Animation>()["buff"].time;
                    ghost2cc.GetComponent<Animation>().Play("buff");
                    ghost3cc.GetComponent<Animation>()["buff"].time = gameObject.GetComponent<Animation>()["buff"].time;
                    ghost3cc.GetComponent<Animation>().Play("buff");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("putonggongji"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["putonggongji"].time = gameObject.GetComponent<Animation>()["putonggongji"].time;
                    ghostcc.GetComponent<Animation>().Play("putonggongji");
                    ghost2cc.GetComponent<Animation>()["putonggongji_qian"].time = gameObject.GetComponent<Animation>()["putonggongji"].time;
                    ghost2cc.GetComponent<Animation>().Play("putonggongji");//这个地方比较特别要注意
                    ghost3cc.GetComponent<Animation>()["putonggongji"].time = gameObject.GetComponent<Animation>()["putonggongji"].time;
                    ghost3cc.GetComponent<Animation>().Play("putonggongji");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("putonggongji_qian"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["putonggongji_qian"].time = gameObject.GetComponent<Animation>()["putonggongji_qian"].time;
                    ghostcc.GetComponent<Animation>().Play("putonggongji_qian");
                    ghost2cc.GetComponent<Animation>()["putonggongji_qian"].time = gameObject.GetComponent<Animation>()["putonggongji_qian"].time;
                    ghost2cc.GetComponent<Animation>().Play("putonggongji_qian");
                    ghost3cc.GetComponent<Animation>()["putonggongji_qian"].time = gameObject.GetComponent<Animation>()["putonggongji_qian"].time;
                    ghost3cc.GetComponent<Animation>().Play("putonggongji_qian");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("putonggongji-hou"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["putonggongji-hou"].time = gameObject.GetComponent<Animation>()["putonggongji-hou"].time;
                    ghostcc.GetComponent<Animation>().Play("putonggongji-hou");
                    ghost2cc.GetComponent<Animation>()["putonggongji-hou"].time = gameObject.GetComponent<Animation>()["putonggongji-hou"].time;
                    ghost2cc.GetComponent<Animation>().Play("putonggongji-hou");
                    ghost3cc.GetComponent<Animation>()["putonggongji-hou"].time = gameObject.GetComponent<Animation>()["putonggongji-hou"].time;
                    ghost3cc.GetComponent<Animation>().Play("putonggongji-hou");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("putonggongji-zuo"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["putonggongji-zuo"].time = gameObject.GetComponent<Animation>()["putonggongji-zuo"].time;
                    ghostcc.GetComponent<Animation>().Play("putonggongji-zuo");
                    ghost2cc.GetComponent<Animation>()["putonggongji-zuo"].time = gameObject.GetComponent<Animation>()["putonggongji-zuo"].time;
                    ghost2cc.GetComponent<Animation>().Play("putonggongji-zuo");
                    ghost3cc.GetComponent<Animation>()["putonggongji-zuo"].time = gameObject.GetComponent<Animation>()["putonggongji-zuo"].time;
                    ghost3cc.GetComponent<Animation>().Play("putonggongji-zuo");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("putonggongji-you"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["putonggongji-you"].time = gameObject.GetComponent<Animation>()["putonggongji-you"].time;
                    ghostcc.GetComponent<Animation>().Play("putonggongji-you");
                    ghost2cc.GetComponent<Animation>()["putonggongji-you"].time = gameObject.GetComponent<Animation>()["putonggongji-you"].time;
                    ghost2cc.GetComponent<Animation>().Play("putonggongji-you");
                    ghost3cc.GetComponent<Animation>()["putonggongji-you"].time = gameObject.GetComponent<Animation>()["putonggongji-you"].time;
                    ghost3cc.GetComponent<Animation>().Play("putonggongji-you");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("putonggongji_laguai"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["putonggongji_laguai"].time = gameObject.GetComponent<Animation>()["putonggongji_laguai"].time;
                    ghostcc.GetComponent<Animation>().Play("putonggongji_laguai");
                    ghost2cc.GetComponent<Animation>()["putonggongji_laguai"].time = gameObject.GetComponent<Animation>()["putonggongji_laguai"].time;
                    ghost2cc.GetComponent<Animation>().Play("putonggongji_laguai");
                    ghost3cc.GetComponent<Animation>()["putonggongji_laguai"].time = gameObject.GetComponent<Animation>()["putonggongji_laguai"].time;
                    ghost3cc.GetComponent<Animation>().Play("putonggongji_laguai");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhong_laguai"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhong_laguai"].time = gameObject.GetComponent<Animation>()["kongzhong_laguai"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhong_laguai");
                    ghost2cc.GetComponent<Animation>()["kongzhong_laguai"].time = gameObject.GetComponent<Animation>()["kongzhong_laguai"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhong_laguai");
                    ghost3cc.GetComponent<Animation>()["kongzhong_laguai"].time = gameObject.GetComponent<Animation>()["kongzhong_laguai"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhong_laguai");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("laguai"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["laguai"].time = gameObject.GetComponent<Animation>()["laguai"].time;
                    ghostcc.GetComponent<Animation>().Play("laguai");
                    ghost2cc.GetComponent<Animation>()["laguai"].time = gameObject.GetComponent<Animation>()["laguai"].time;
                    ghost2cc.GetComponent<Animation>().Play("laguai");
                    ghost3cc.GetComponent<Animation>()["laguai"].time = gameObject.GetComponent<Animation>()["laguai"].time;
                    ghost3cc.GetComponent<Animation>().Play("laguai");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhongcaita"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhongcaita"].time = gameObject.GetComponent<Animation>()["kongzhongcaita"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhongcaita");
                    ghost2cc.GetComponent<Animation>()["kongzhongcaita"].time = gameObject.GetComponent<Animation>()["kongzhongcaita"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhongcaita");
                    ghost3cc.GetComponent<Animation>()["kongzhongcaita"].time = gameObject.GetComponent<Animation>()["kongzhongcaita"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhongcaita");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("dimianshangti"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["dimianshangti"].time = gameObject.GetComponent<Animation>()["dimianshangti"].time;
                    ghostcc.GetComponent<Animation>().Play("dimianshangti");
                    ghost2cc.GetComponent<Animation>()["dimianshangti"].time = gameObject.GetComponent<Animation>()["dimianshangti"].time;
                    ghost2cc.GetComponent<Animation>().Play("dimianshangti");
                    ghost3cc.GetComponent<Animation>()["dimianshangti"].time = gameObject.GetComponent<Animation>()["dimianshangti"].time;
                    ghost3cc.GetComponent<Animation>().Play("dimianshangti");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("jiasuo"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["jiasuo"].time = gameObject.GetComponent<Animation>()["jiasuo"].time;
                    ghostcc.GetComponent<Animation>().Play("jiasuo");
                    ghost2cc.GetComponent<Animation>()["jiasuo"].time = gameObject.GetComponent<Animation>()["jiasuo"].time;
                    ghost2cc.GetComponent<Animation>().Play("jiasuo");
                    ghost3cc.GetComponent<Animation>()["jiasuo"].time = gameObject.GetComponent<Animation>()["jiasuo"].time;
                    ghost3cc.GetComponent<Animation>().Play("jiasuo");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("dimianhualijineng1"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["dimianhualijineng1"].time = gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    ghostcc.GetComponent<Animation>().Play("dimianhualijineng1");
                    ghost2cc.GetComponent<Animation>()["dimianhualijineng1"].time = gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    ghost2cc.GetComponent<Animation>().Play("dimianhualijineng1");
                    ghost3cc.GetComponent<Animation>()["dimianhualijineng1"].time = gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    ghost3cc.GetComponent<Animation>().Play("dimianhualijineng1");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("dimianhualijineng2"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["dimianhualijineng2"].time = gameObject.GetComponent<Animation>()["dimianhualijineng2"].time;
                    ghostcc.GetComponent<Animation>().Play("dimianhualijineng2");
                    ghost2cc.GetComponent<Animation>()["dimianhualijineng2"].time = gameObject.GetComponent<Animation>()["dimianhualijineng2"].time;
                    ghost2cc.GetComponent<Animation>().Play("dimianhualijineng2");
                    ghost3cc.GetComponent<Animation>()["dimianhualijineng2"].time = gameObject.GetComponent<Animation>()["dimianhualijineng2"].time;
                    ghost3cc.GetComponent<Animation>().Play("dimianhualijineng2");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("dimianzhongji1_2"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["dimianzhongji1_2"].time = gameObject.GetComponent<Animation>()["dimianzhongji1_2"].time;
                    ghostcc.GetComponent<Animation>().Play("dimianzhongji1_2");
                    ghost2cc.GetComponent<Animation>()["dimianzhongji1_2"].time = gameObject.GetComponent<Animation>()["dimianzhongji1_2"].time;
                    ghost2cc.GetComponent<Animation>().Play("dimianzhongji1_2");
                    ghost3cc.GetComponent<Animation>()["dimianzhongji1_2"].time = gameObject.GetComponent<Animation>()["dimianzhongji1_2"].time;
                    ghost3cc.GetComponent<Animation>().Play("dimianzhongji1_2");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("dimianzhongji1_3"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["dimianzhongji1_3"].time = gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time;
                    ghostcc.GetComponent<Animation>().Play("dimianzhongji1_3");
                    ghost2cc.GetComponent<Animation>()["dimianzhongji1_3"].time = gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time;
                    ghost2cc.GetComponent<Animation>().Play("dimianzhongji1_3");
                    ghost3cc.GetComponent<Animation>()["dimianzhongji1_3"].time = gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time;
                    ghost3cc.GetComponent<Animation>().Play("dimianzhongji1_3");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("dimianzhongji2"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["dimianzhongji2"].time = gameObject.GetComponent<Animation>()["dimianzhongji2"].time;
                    ghostcc.GetComponent<Animation>().Play("dimianzhongji2");
                    ghost2cc.GetComponent<Animation>()["dimianzhongji2"].time = gameObject.GetComponent<Animation>()["dimianzhongji2"].time;
                    ghost2cc.GetComponent<Animation>().Play("dimianzhongji2");
                    ghost3cc.GetComponent<Animation>()["dimianzhongji2"].time = gameObject.GetComponent<Animation>()["dimianzhongji2"].time;
                    ghost3cc.GetComponent<Animation>().Play("dimianzhongji2");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhonghuali2"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhonghuali2"].time = gameObject.GetComponent<Animation>()["kongzhonghuali2"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhonghuali2");
                    ghost2cc.GetComponent<Animation>()["kongzhonghuali2"].time = gameObject.GetComponent<Animation>()["kongzhonghuali2"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhonghuali2");
                    ghost3cc.GetComponent<Animation>()["kongzhonghuali2"].time = gameObject.GetComponent<Animation>()["kongzhonghuali2"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhonghuali2");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhongzhongji"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhongzhongji"].time = gameObject.GetComponent<Animation>()["kongzhongzhongji"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhongzhongji");
                    ghost2cc.GetComponent<Animation>()["kongzhongzhongji"].time = gameObject.GetComponent<Animation>()["kongzhongzhongji"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhongzhongji");
                    ghost3cc.GetComponent<Animation>()["kongzhongzhongji"].time = gameObject.GetComponent<Animation>()["kongzhongzhongji"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhongzhongji");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhongzhongji1"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhongzhongji1"].time = gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhongzhongji1");
                    ghost2cc.GetComponent<Animation>()["kongzhongzhongji1"].time = gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhongzhongji1");
                    ghost3cc.GetComponent<Animation>()["kongzhongzhongji1"].time = gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhongzhongji1");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhongattack"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhongattack"].time = gameObject.GetComponent<Animation>()["kongzhongattack"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhongattack");
                    ghost2cc.GetComponent<Animation>()["kongzhongattack"].time = gameObject.GetComponent<Animation>()["kongzhongattack"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhongattack");
                    ghost3cc.GetComponent<Animation>()["kongzhongattack"].time = gameObject.GetComponent<Animation>()["kongzhongattack"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhongattack");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhong_zhongjieji"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhong_zhongjieji"].time = gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhong_zhongjieji");
                    ghost2cc.GetComponent<Animation>()["kongzhong_zhongjieji"].time = gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhong_zhongjieji");
                    ghost3cc.GetComponent<Animation>()["kongzhong_zhongjieji"].time = gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhong_zhongjieji");
                }
                else
                {
                    // Attack state but none of the listed clips playing: the copies are hidden,
                    // and they keep following position so they reappear near the character.
                    ghostcc.SetActive(false);
                    ghost2cc.SetActive(false);
                    ghost3cc.SetActive(false);
                }
            }
            else if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.run || gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpqitiao|| gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpdaiji|| gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
            {
                // There is no final else in this branch: if none of these four clips is playing,
                // the copies keep whatever active state and animation they had in the previous
                // frame.
                if (gameObject.GetComponent<Animation>().IsPlaying("run"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["run"].time = gameObject.GetComponent<Animation>()["run"].time;
                    ghostcc.GetComponent<Animation>().Play("run");
                    ghost2cc.GetComponent<Animation>()["run"].time = gameObject.GetComponent<Animation>()["run"].time;
                    ghost2cc.GetComponent<Animation>().Play("run");
                    ghost3cc.GetComponent<Animation>()["run"].time = gameObject.GetComponent<Animation>()["run"].time;
                    ghost3cc.GetComponent<Animation>().Play("run");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("jumpqitiao"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["jumpqitiao"].time = gameObject.GetComponent<Animation>()["jumpqitiao"].time;
                    ghostcc.GetComponent<Animation>().Play("jumpqitiao");
                    ghost2cc.GetComponent<Animation>()["jumpqitiao"].time = gameObject.GetComponent<Animation>()["jumpqitiao"].time;
                    ghost2cc.GetComponent<Animation>().Play("jumpqitiao");
                    ghost3cc.GetComponent<Animation>()["jumpqitiao"].time = gameObject.GetComponent<Animation>()["jumpqitiao"].time;
                    ghost3cc.GetComponent<Animation>().Play("jumpqitiao");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("kongzhongdaiji"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["kongzhongdaiji"].time = gameObject.GetComponent<Animation>()["kongzhongdaiji"].time;
                    ghostcc.GetComponent<Animation>().Play("kongzhongdaiji");
                    ghost2cc.GetComponent<Animation>()["kongzhongdaiji"].time = gameObject.GetComponent<Animation>()["kongzhongdaiji"].time;
                    ghost2cc.GetComponent<Animation>().Play("kongzhongdaiji");
                    ghost3cc.GetComponent<Animation>()["kongzhongdaiji"].time = gameObject.GetComponent<Animation>()["kongzhongdaiji"].time;
                    ghost3cc.GetComponent<Animation>().Play("kongzhongdaiji");
                }
                else if (gameObject.GetComponent<Animation>().IsPlaying("jumpluodi"))
                {
                    ghostcc.SetActive(true);
                    ghost2cc.SetActive(true);
                    ghost3cc.SetActive(true);
                    ghostcc.GetComponent<Animation>()["jumpluodi"].time = gameObject.GetComponent<Animation>()["jumpluodi"].time;
                    ghostcc.GetComponent<Animation>().Play("jumpluodi");
                    ghost2cc.GetComponent<Animation>()["jumpluodi"].time = gameObject.GetComponent<Animation>()["jumpluodi"].time;
                    ghost2cc.GetComponent<Animation>().Play("jumpluodi");
                    ghost3cc.GetComponent<Animation>()["jumpluodi"].time = gameObject.GetComponent<Animation>()["jumpluodi"].time;
                    ghost3cc.GetComponent<Animation>().Play("jumpluodi");
                }
            }
            else
            {
                // Any other state (for example idle) hides the copies.
                ghostcc.SetActive(false);
                ghost2cc.SetActive(false);
                ghost3cc.SetActive(false);
            }
        }
        else
        {
            // Reached whenever buffspeed is not 1.3, whatever the state.
            ghostcc.SetActive(false);
            ghost2cc.SetActive(false);
            ghost3cc.SetActive(false);
        }
    }

    /// <summary>
    /// Runs on the physics step, so each window below gets only a few checks: at Unity's default
    /// fixed step of 0.02 s, a 0.2 s window is seen about ten times and a 0.1 s window about five.
    /// The attack branch dispatches on PersonAttack_nv2.state; the other branch hides the dazhao
    /// effect and spawns run and landing dust.
    /// </summary>
    void FixedUpdate()
    {


        // Every case reads its clip by name through the character's Animation, so the component
        // must hold that clip or the AnimationState lookup gives null.
        if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
        {
            // Every case follows one pattern: if the clip time is strictly inside a fire window
            // and the latch is clear, spawn and set the latch; if it is strictly inside a reset
            // band, clear the latch. At the exact edge values neither branch runs and the latch
            // keeps its value.
            switch (gameObject.GetComponent<PersonAttack_nv2>().state)
            {
                case PersonAttack_nv2.Hero_Attack.attack1://技能
                    // Fire window 0.3 to 0.5 of putonggongji. Trace: at 0.32 jian spawns and chufa
                    // turns true; ticks at 0.34 to 0.48 do nothing; a tick at 0.52, or a restart
                    // below 0.3, clears chufa for the next swing.
                    if (gameObject.GetComponent<Animation>()["putonggongji"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        // The spawn takes the character's rotation turned a further 180 degrees in
                        // yaw; with a target that passes the checks below, this rotation is then
                        // replaced by LookAt plus a pitch offset.
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;
                        // The zero vector added to the anchor leaves the position unchanged; the
                        // spawn sits exactly on jiantarget.
                        var cc1 = Instantiate(jian, jiantarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            // Only for the controlled character does the new spawn become
                            // GrassForce2_houzi.person; since that is a single static, each later
                            // spawn that is assigned there replaces it.
                            GrassForce2_houzi.person = cc1;
                        }
                        // Aiming happens only while guai.chouhen is nonzero. Inside, target_guai
                        // must be set and carry a CharacterController, because its isGrounded is
                        // read without a null check.
                        if (guai.chouhen != 0)
                        {
                            // Passes when the two yaw angles differ by between 135 and 225
                            // degrees. Example: character yaw 10 and target yaw 200 give |200-10|
                            // = 190 and |180-190| = 10, under 45, so it aims; yaws 10 and 350 give
                            // 340 and 160, so it keeps the unaimed rotation.
                            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
                            {
                                // LookAt turns the spawn toward the target, then a pitch of 171 is
                                // added when the target's CharacterController is grounded, 183
                                // when the target is playing beijidaiji, and 177 otherwise,
                                // including when the target has no Animation.
                                cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                                {
                                    cc1.transform.eulerAngles += new Vector3(171, 0, 0);
                                }
                                else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                                {
                                    if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                    {
                                        cc1.transform.eulerAngles += new Vector3(183, 0, 0);
                                    }
                                    else
                                    {
                                        cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                    }
                                }
                                else
                                {
                                    cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                        }
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            // Camera shake only for the controlled character, so other instances
                            // of this component spawn without moving the main camera.
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 2f);

                        }


                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji"].time > 0.5f || gameObject.GetComponent<Animation>()["putonggongji"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.kongattack1://技能
                    // Same window and spawn as attack1 on the kongzhongattack clip, but without
                    // the facing test: whenever guai.chouhen is nonzero the spawn is aimed at
                    // target_guai.
                    if (gameObject.GetComponent<Animation>()["kongzhongattack"].time > 0.3f && gameObject.GetComponent<Animation>()["kongzhongattack"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;
                        var cc1 = Instantiate(jian, jiantarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = cc1;
                        }
                        if (guai.chouhen != 0)
                        {
                            cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                            if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                            {
                                cc1.transform.eulerAngles += new Vector3(171, 0, 0);
                            }
                            else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                {
                                    cc1.transform.eulerAngles += new Vector3(183, 0, 0);
                                }
                                else
                                {
                                    cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                            else
                            {
                                cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                            }
                        }
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 2f);

                        }


                    }
                    else if (gameObject.GetComponent<Animation>()["kongzhongattack"].time > 0.5f || gameObject.GetComponent<Animation>()["kongzhongattack"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.attack2://技能
                    // Same as attack1 except the spawn is 0.4 units below jiantarget.
                    if (gameObject.GetComponent<Animation>()["putonggongji_qian"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji_qian"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;
                        var cc1 = Instantiate(jian, jiantarget.transform.position + new Vector3(0, -0.4f, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = cc1;
                        }
                        if (guai.chouhen != 0)
                        {
                            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
                            {
                                cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                                {
                                    cc1.transform.eulerAngles += new Vector3(171, 0, 0);
                                }
                                else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                                {
                                    if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                    {
                                        cc1.transform.eulerAngles += new Vector3(183, 0, 0);
                                    }
                                    else
                                    {
                                        cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                    }
                                }
                                else
                                {
                                    cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                        }
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 2f);

                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji_qian"].time > 0.5f || gameObject.GetComponent<Animation>()["putonggongji_qian"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
              case PersonAttack_nv2.Hero_Attack.attack3://技能
                    // Window 0.25 to 0.4 of putonggongji-hou, spawn lowered by 0.4 units; reset
                    // outside that window.
                    if (gameObject.GetComponent<Animation>()["putonggongji-hou"].time > 0.25f && gameObject.GetComponent<Animation>()["putonggongji-hou"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;
                        var cc1 = Instantiate(jian, jiantarget.transform.position + new Vector3(0, -0.4f, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = cc1;
                        }
                        if (guai.chouhen != 0)
                        {
                            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
                            {
                                cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                                {
                                    cc1.transform.eulerAngles += new Vector3(171, 0, 0);
                                }
                                else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                                {
                                    if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                    {
                                        cc1.transform.eulerAngles += new Vector3(183, 0, 0);
                                    }
                                    else
                                    {
                                        cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                    }
                                }
                                else
                                {
                                    cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                        }
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 2f);

                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji-hou"].time > 0.4f || gameObject.GetComponent<Animation>()["putonggongji-hou"].time < 0.25f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.attack4://技能
                    // Window 0.2 to 0.38 of putonggongji-zuo, spawn lowered by 0.4 units, aimed
                    // with the same facing test as attack1.
                    if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time > 0.2f && gameObject.GetComponent<Animation>()["putonggongji-zuo"].time < 0.38f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;
                        var cc1 = Instantiate(jian, jiantarget.transform.position + new Vector3(0, -0.4f, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = cc1;
                        }
                        if (guai.chouhen != 0)
                        {
                            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
                            {
                                cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                                {
                                    cc1.transform.eulerAngles += new Vector3(171, 0, 0);
                                }
                                else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                                {
                                    if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                    {
                                        cc1.transform.eulerAngles += new Vector3(183, 0, 0);
                                    }
                                    else
                                    {
                                        cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                    }
                                }
                                else
                                {
                                    cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                        }
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 2f);

                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji-zuo"].time > 0.38f || gameObject.GetComponent<Animation>()["putonggongji-zuo"].time < 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                  case PersonAttack_nv2.Hero_Attack.attack5://技能
                    // Window 0.2 to 0.38 of putonggongji-you; identical steps to attack4 on a
                    // different clip.
                    if (gameObject.GetComponent<Animation>()["putonggongji-you"].time > 0.2f && gameObject.GetComponent<Animation>()["putonggongji-you"].time < 0.38f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;
                        var cc1= Instantiate(jian, jiantarget.transform.position + new Vector3(0, -0.4f, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = cc1;
                        }
                        if (guai.chouhen != 0)
                        {
                            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
                            { 
                                cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                            if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                            {
                                    cc1.transform.eulerAngles += new Vector3(171, 0, 0);
                                }
                            else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                {
                                        cc1.transform.eulerAngles += new Vector3(183, 0, 0);
                                }
                                else
                                {
                                        cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                            else
                            {
                                    cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                        }
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 2f);

                        }



                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji-you"].time > 0.38f || gameObject.GetComponent<Animation>()["putonggongji-you"].time < 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.dmhuali1:
                  // sai1 shifts every bound down by 0.6 s. Fire windows become 1.1 to 1.3, 1.5 to
                  // 1.7, 1.9 to 2.1 and 2.3 to 2.5; reset bands become 0.5 to 0.7, 0.9 to 1.1, 1.3
                  // to 1.5, 1.7 to 1.9 and 2.1 to 2.3. Each fire window is preceded by a reset
                  // band, so one pass of the clip spawns jian_huali1 up to four times.
                  float sai1 = -0.6f;
                  if ((gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.7f+ sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1.9f+ sai1 && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.1f+ sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.3f+ sai1 && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.5f+ sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.7f+ sai1 && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.9f+ sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 3.1f+ sai1 && chufa == false))
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        // Unlike the basic attacks, no 180 degree turn: jian_huali1 takes the
                        // character's own rotation and is never aimed at a target.
                        cc.eulerAngles = targetPosition;

                        Instantiate(jian_huali1, jiantarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            // Stronger shake arguments than the basic attacks (1 and 2 instead of
                            // 0.5 and 2), again only for the controlled character.
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1, 2f);

                        }



                    }
                    else if ((gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.1f + sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1.3f + sai1) || (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.5f + sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 1.7f + sai1) || (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 1.9f + sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.1f + sai1) || (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.3f + sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.5f + sai1) || (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 2.7f + sai1 && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 2.9f + sai1))
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.dmhuali2:
                  // The dmhuali2 case reads the jiasuo clip, window 0.6 to 0.9; the spawn is never
                  // assigned to GrassForce2_houzi.person.
                  if (gameObject.GetComponent<Animation>()["jiasuo"].time > 0.6f && gameObject.GetComponent<Animation>()["jiasuo"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;

                        var cc1 = Instantiate(jian_huali2, jiantarget.transform.position + new Vector3(0, 0, 0), cc);
                        // Aimed whenever guai.chouhen is nonzero, without a facing test; the pitch
                        // offsets here are 172, 182 and 180 rather than the 171, 183 and 177 used
                        // by jian.
                        if (guai.chouhen != 0)
                        {
                            cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                            if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                            {
                                cc1.transform.eulerAngles += new Vector3(172, 0, 0);
                            }
                            else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                {
                                    cc1.transform.eulerAngles += new Vector3(182, 0, 0);
                                }
                                else
                                {
                                    cc1.transform.eulerAngles += new Vector3(180, 0, 0);
                                }
                            }
                            else
                            {
                                cc1.transform.eulerAngles += new Vector3(180, 0, 0);
                            }
                        }
                      if (gameObject.GetComponent<caozuo_nv2>().enabled)
                      {
                          // Largest shake among the ground skills apart from dmzhongji3: arguments
                          // 2 and 6.
                          Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);
                      }
                      



                    }
                    else if (gameObject.GetComponent<Animation>()["jiasuo"].time > 0.9f || gameObject.GetComponent<Animation>()["jiasuo"].time < 0.6f)
                    {
                        chufa = false;
                    }

                    break;
                case PersonAttack_nv2.Hero_Attack.jiguanqiang:
                    // Seven fire windows, each 0.1 s wide, starting at 0.5, 0.7, 0.9, 1.1, 1.3,
                    // 1.5 and 1.7 of dimianhualijineng2. With the reset bands in between, one pass
                    // of the clip can fire seven bursts of three jian each.
                    if ((gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 0.5f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 0.6f && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 0.7f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 0.8f && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 0.9f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1f && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.1f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.2f && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.3f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.4f && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.5f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.6f && chufa == false) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.7f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.8f && chufa == false))
                    {
                        chufa = true;
                        // First of the three: yaw +180, spawned at jiguanqiangtarget, the only one
                        // published to GrassForce2_houzi.person, and the only one subject to the
                        // 45 degree facing test.
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 180, 0);
                        cc.eulerAngles = targetPosition;
                        var cc1= Instantiate(jian, jiguanqiangtarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = cc1;
                        }
                        if (guai.chouhen != 0)
                        {
                            if (Mathf.Abs(180 - Mathf.Abs(gameObject.GetComponent<PersonAnimation_nv2>().target_guai.eulerAngles.y - transform.eulerAngles.y)) < 45)
                            {
                                cc1.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                                {
                                    cc1.transform.eulerAngles += new Vector3(172, 0, 0);
                                }
                                else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                                {
                                    if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                    {
                                        cc1.transform.eulerAngles += new Vector3(183, 0, 0);
                                    }
                                    else
                                    {
                                        cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                    }
                                }
                                else
                                {
                                    cc1.transform.eulerAngles += new Vector3(177, 0, 0);
                                }
                            }
                        }
                        // Second and third copies use yaw +186 and +174, a 6 degree fan either
                        // side of the first; without a target they keep that fan.
                        targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 186, 0);
                        cc.eulerAngles = targetPosition;
                        var cc2= Instantiate(jian, jiguanqiangtarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (guai.chouhen != 0)
                        {
                            // With guai.chouhen nonzero these two are aimed at the target with no
                            // facing test, and their pitch offsets also add +6 or -6 in yaw, so
                            // the fan is kept around the aimed direction.
                            cc2.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                            if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                            {
                                cc2.transform.eulerAngles += new Vector3(172, 6, 0);
                            }
                            else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                {
                                    cc2.transform.eulerAngles += new Vector3(183, 6, 0);
                                }
                                else
                                {
                                    cc2.transform.eulerAngles += new Vector3(177, 6, 0);
                                }
                            }
                            else
                            {
                                cc2.transform.eulerAngles += new Vector3(177, 6, 0);
                            }
                        }
                        targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(0, 174, 0);
                        cc.eulerAngles = targetPosition;
                        var cc3= Instantiate(jian, jiguanqiangtarget.transform.position + new Vector3(0, 0, 0), cc);

                        if (guai.chouhen != 0)
                        {
                            cc3.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                            if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.GetComponent<CharacterController>().isGrounded)
                            {
                                cc3.transform.eulerAngles += new Vector3(172, -6, 0);
                            }
                            else if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>() != null)
                            {
                                if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai.gameObject.GetComponent<Animation>().IsPlaying("beijidaiji"))
                                {
                                    cc3.transform.eulerAngles += new Vector3(183, -6, 0);
                                }
                                else
                                {
                                    cc3.transform.eulerAngles += new Vector3(177, -6, 0);
                                }
                            }
                            else
                            {
                                cc3.transform.eulerAngles += new Vector3(177, -6, 0);
                            }
                        }
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 4f);
                            // Only for the controlled character, each burst sets
                            // MouseLookcc.layuan and stores minus the clip time plus 0.1 in
                            // layuanfx. A burst at 0.55 stores -0.45 and one at 1.75 stores -1.65,
                            // so later bursts store larger negative values.
                            MouseLookcc.layuan = true;
                            MouseLookcc.layuanfx = -gameObject.GetComponent<Animation>()["dimianhualijineng2"].time + 0.1f;
                        }


                    }
                    else if ((gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 0.6f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 0.7f) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 0.8f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 0.9f) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.1f) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.2f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.3f) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.4f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.5f) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.6f && gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 1.7f) || (gameObject.GetComponent<Animation>()["dimianhualijineng2"].time > 1.8f || gameObject.GetComponent<Animation>()["dimianhualijineng2"].time < 0.5f))
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.konghuali2:
                    // asf shifts the bounds down by 1.8 s: fire windows become 0.3 to 0.5, 0.7 to
                    // 0.9 and 1.1 to 1.3 of kongzhonghuali2, and reset bands 0.1 to 0.3, 0.5 to
                    // 0.7, 0.9 to 1.1 and anything past 1.3, giving up to three spawns per pass.
                    float asf = -1.8f;
                    if ((gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 2.1f +asf && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 2.3f+ asf && chufa == false) || (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 2.5f+ asf && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 2.7f+ asf && chufa == false) || (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 2.9f+ asf && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 3.1f+ asf && chufa == false))
                        {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        // Pitch +90 from the character's rotation, spawned one unit above
                        // jiantarget; never aimed at a target.
                        targetPosition += new Vector3(90, 0, 0);
                        cc.eulerAngles = targetPosition;
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            // The controlled character publishes this spawn to
                            // GrassForce2_houzi.person; other instances spawn the same prefab
                            // without publishing it.
                            GrassForce2_houzi.person = Instantiate(jian_konghuali1, jiantarget.transform.position + new Vector3(0, 1, 0), cc);
                        }
                        else
                        {
                            Instantiate(jian_konghuali1, jiantarget.transform.position + new Vector3(0, 1, 0), cc);
                        }

                    }
                    else if ((gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 1.9f + asf && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 2.1f+ asf) || (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 2.3f+ asf && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 2.5f+ asf) || (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 2.7f+ asf && gameObject.GetComponent<Animation>()["kongzhonghuali2"].time < 2.9f+ asf) || (gameObject.GetComponent<Animation>()["kongzhonghuali2"].time > 3.1f+ asf))
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.kongzhongzj:
                    // Window 0.5 to 0.9 of kongzhongzhongji; the spawn keeps the character's
                    // rotation.
                    if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > 0.5f && gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        cc.eulerAngles = targetPosition;


                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = Instantiate(jian_zhongji, zhongjitarget.transform.position + new Vector3(0, -1, 0), cc);
                        }
                        else
                        {
                            Instantiate(jian_zhongji, zhongjitarget.transform.position + new Vector3(0, -1, 0), cc);
                        }

                        // xiaopao is spawned in the same tick as jian_zhongji, with the same
                        // rotation, at xiaopaotarget.
                        Instantiate(xiaopao, xiaopaotarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);

                        }


                    }
                    else if (gameObject.GetComponent<Animation>()["kongzhongzhongji"].time > 0.9f || gameObject.GetComponent<Animation>()["kongzhongzhongji"].time < 0.5f)
                    {
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.kongzhongzj1:
                    // Same window as kongzhongzj on kongzhongzhongji1, but the rotation adds 55
                    // degrees of pitch and the jian_zhongji spawn is not published to
                    // GrassForce2_houzi.person.
                    if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.5f && gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        targetPosition += new Vector3(55, 0, 0);
                        cc.eulerAngles = targetPosition;


                       Instantiate(jian_zhongji, zhongjitarget.transform.position + new Vector3(0, -1, 0), cc);

                        Instantiate(xiaopao, xiaopaotarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);

                        }


                    }
                    else if (gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.9f || gameObject.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.dmzhongji:
                    // Window 0.6 to 0.9 of dimianzhongji2, otherwise the same spawns as
                    // kongzhongzj.
                    if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time > 0.6f && gameObject.GetComponent<Animation>()["dimianzhongji2"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        cc.eulerAngles = targetPosition;


                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            GrassForce2_houzi.person = Instantiate(jian_zhongji, zhongjitarget.transform.position + new Vector3(0, -1, 0), cc);
                        }
                        else
                        {
                            Instantiate(jian_zhongji, zhongjitarget.transform.position + new Vector3(0, -1, 0), cc);
                        }

                        Instantiate(xiaopao, xiaopaotarget.transform.position + new Vector3(0, 0, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);

                        }


                    }
                    else if (gameObject.GetComponent<Animation>()["dimianzhongji2"].time > 0.9f || gameObject.GetComponent<Animation>()["dimianzhongji2"].time < 0.6f)
                    {
                        chufa = false;
                    }

                    break;
                case PersonAttack_nv2.Hero_Attack.shengzi:
                    // Window 0.3 to 0.5 of putonggongji_laguai. Unlike the other cases, the branch
                    // is chosen by whether target_guai is null, not by guai.chouhen.
                    if (gameObject.GetComponent<Animation>()["putonggongji_laguai"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji_laguai"].time < 0.5f && chufa == false)
                    {
                        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null )
                        {
                            chufa = true;
                            Vector3 targetPosition = transform.rotation.eulerAngles;
                            cc.eulerAngles = targetPosition;
                        // shengzistop is cleared on PersonAttack_nv2 before every shengzi spawn,
                        // in all four branches that spawn one.
                        PersonAttack_nv2.shengzistop = false;
                            GameObject sz= Instantiate(shengzi, shengzitarget.transform.position + new Vector3(0, 0, 0), cc);
                            sz.GetComponent<shengzishifang>().jian_target=shengzitarget.transform;
                            sz.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                            // Pitch grows with distance: 173 plus 0.15 per unit. A target 10 units
                            // away gives 174.5; one 40 units away gives 179.
                            sz.transform.eulerAngles += new Vector3(173+Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position)*0.15f, 0, 0);
                            if (gameObject.GetComponent<caozuo_nv2>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);

                            }
                        }
                        else
                        {
                            chufa = true;
                            // Without a target the spawn just takes the character's yaw turned 180
                            // degrees, with no LookAt and no distance-based pitch.
                            Vector3 targetPosition = transform.rotation.eulerAngles;
                            targetPosition += new Vector3(0, 180, 0);
                            cc.eulerAngles = targetPosition;
                            PersonAttack_nv2.shengzistop = false;
                            GameObject sz = Instantiate(shengzi, shengzitarget.transform.position + new Vector3(0, 0, 0), cc);
                            sz.GetComponent<shengzishifang>().jian_target = shengzitarget.transform;
                            if (gameObject.GetComponent<caozuo_nv2>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);

                            }

                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji_laguai"].time > 0.5f || gameObject.GetComponent<Animation>()["putonggongji_laguai"].time < 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.shengzi_kong:
                    // Same two branches as the shengzi case, on kongzhong_laguai with an earlier
                    // window of 0.2 to 0.4.
                    if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time > 0.2f && gameObject.GetComponent<Animation>()["kongzhong_laguai"].time < 0.4f && chufa == false)
                    {
                        if (gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
                        {
                            chufa = true;
                            Vector3 targetPosition = transform.rotation.eulerAngles;
                            cc.eulerAngles = targetPosition;
                            PersonAttack_nv2.shengzistop = false;
                            GameObject sz = Instantiate(shengzi, shengzitarget.transform.position + new Vector3(0, 0, 0), cc);
                            sz.GetComponent<shengzishifang>().jian_target = shengzitarget.transform;
                            sz.transform.LookAt(gameObject.GetComponent<PersonAnimation_nv2>().target_guai);
                            sz.transform.eulerAngles += new Vector3(173 + Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nv2>().target_guai.position) * 0.15f, 0, 0);
                            if (gameObject.GetComponent<caozuo_nv2>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);

                            }
                        }
                        else
                        {
                            chufa = true;
                            Vector3 targetPosition = transform.rotation.eulerAngles;
                            targetPosition += new Vector3(0, 180, 0);
                            cc.eulerAngles = targetPosition;
                            PersonAttack_nv2.shengzistop = false;
                            GameObject sz = Instantiate(shengzi, shengzitarget.transform.position + new Vector3(0, 0, 0), cc);
                            sz.GetComponent<shengzishifang>().jian_target = shengzitarget.transform;
                            if (gameObject.GetComponent<caozuo_nv2>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);

                            }
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["kongzhong_laguai"].time > 0.4f || gameObject.GetComponent<Animation>()["kongzhong_laguai"].time < 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.dmzhongji3:
                    // Window 0.02 to 0.2 of dimianzhongji1_3. The only reset band is a time past
                    // 0.2, so a clip time at or below 0.02 leaves the latch untouched.
                    if (gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time > 0.02f && gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.2f&& chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        cc.eulerAngles = targetPosition;

                        Instantiate(jian_zhongji1, jiantarget.transform.position + new Vector3(0, 0, 0), cc);
                        // targetPosition is reused: after jian_zhongji1 spawns with the
                        // character's rotation, it is turned -90 degrees in yaw for dapao.
                        targetPosition += new Vector3(0, -90, 0);
                        cc.eulerAngles = targetPosition;
                        Instantiate(dapao, dapaotarget.transform.position + new Vector3(0, 0.4f, 0), cc);
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            // Largest shake in this component: arguments 2 and 12.
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 12f);

                        }



                    }
                    else if (gameObject.GetComponent<Animation>()["dimianzhongji1_3"].time > 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nv2.Hero_Attack.dmzhongji2:
                    // dmzhongji2 spawns nothing; it clears the shared latch every tick so the next
                    // case starts unlatched.
                    chufa = false;
                    break;
                case PersonAttack_nv2.Hero_Attack.dazhao1_2:
                    // Three timed parts share the dazhao clip: chufadazhao guards the opening
                    // effect at 0.1 to 0.3, and chufa guards dazhao1 at 0.3 to 0.5 and dazhao2 at
                    // 2.0 to 2.2.
                    if (gameObject.GetComponent<Animation>()["dazhao"].time > 0.1f && gameObject.GetComponent<Animation>()["dazhao"].time < 0.3f && chufadazhao == false)
                    {
                        chufadazhao = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        cc.eulerAngles = targetPosition;

                        Instantiate(dazhaotexiaocc, transform.position + new Vector3(0, 0, 0), cc);
                        // This shake runs whether or not caozuo_nv2 is enabled.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 4f);

                    }
                    else if (gameObject.GetComponent<Animation>()["dazhao"].time > 0.3f || gameObject.GetComponent<Animation>()["dazhao"].time < 0.1f)
                    {
                        chufadazhao = false;
                    }



                     
                    // Trace: at 0.35 dazhao1 spawns; a tick between 0.5 and 2.0 clears chufa; at
                    // 2.05 dazhao2 spawns; past 2.2 chufa clears again.
                    if (gameObject.GetComponent<Animation>()["dazhao"].time > 0.3f && gameObject.GetComponent<Animation>()["dazhao"].time < 0.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        cc.eulerAngles = targetPosition;

                         Instantiate(dazhao1, transform.position + new Vector3(0, 1, 0), cc);

                    }
                    else if (gameObject.GetComponent<Animation>()["dazhao"].time >2f && gameObject.GetComponent<Animation>()["dazhao"].time < 2.2f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                        cc.eulerAngles = targetPosition;
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            // dazhao2 is published to GrassForce2_houzi.person only for the
                            // controlled character.
                            GrassForce2_houzi.person = Instantiate(dazhao2, jiantarget.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else
                        {
                            Instantiate(dazhao2, jiantarget.transform.position + new Vector3(0, 0, 0), cc);
                        }

                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);

                        }

                    }
                    else if (gameObject.GetComponent<Animation>()["dazhao"].time < 0.3f || (gameObject.GetComponent<Animation>()["dazhao"].time > 0.5f && gameObject.GetComponent<Animation>()["dazhao"].time < 2f) || (gameObject.GetComponent<Animation>()["dazhao"].time > 2.2f))
                    {
                        chufa = false;
                    }

                    // dazhaotexiao is shown while the clip time is over 0.3 and up to 2.4, and
                    // hidden after 2.4; at 0.3 or below it keeps its previous state.
                    if (gameObject.GetComponent<Animation>()["dazhao"].time > 2.4f)
                    {
                        dazhaotexiao.SetActive(false);

                    }
                    else if (gameObject.GetComponent<Animation>()["dazhao"].time > 0.3f)
                    {
                        dazhaotexiao.SetActive(true);
                    }


                    break;

                   
                case PersonAttack_nv2.Hero_Attack.zhengtuo:
                    // Window 0.5 to 0.6; zhengtuo and qishou1zhengtuo spawn together below the
                    // character with its own rotation.
                    if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.5f && gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;
                         
                        cc.eulerAngles = targetPosition;

                       Instantiate(zhengtuo, transform.position + new Vector3(0, -1, 0), cc);
                       Instantiate(qishou1zhengtuo, transform.position + new Vector3(0, -1.2f, 0), cc);
                         

                    }
                    else if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f || gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.5f)
                    {
                        chufa = false;
                    }
                    break;

                case PersonAttack_nv2.Hero_Attack.zhongjie:
                    // Three fire windows on kongzhong_zhongjieji, 1.0 to 1.2, 1.35 to 1.55 and
                    // 2.15 to 2.35, each spawning a different zhongjie effect at the character's
                    // position.
                    if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 1f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1.2f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;

                        cc.eulerAngles = targetPosition;

                        Instantiate(zhongjie1texiao, transform.position + new Vector3(0, 0, 0), cc);
                      

                    }else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 1.35f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1.55f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;

                        cc.eulerAngles = targetPosition;

                         Instantiate(zhongjie2texiao, transform.position + new Vector3(0, 0, 0), cc);


                    }
                    else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 2.15f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.35f && chufa == false)
                    {
                        chufa = true;
                        Vector3 targetPosition = transform.rotation.eulerAngles;

                        cc.eulerAngles = targetPosition;

                        // The instance is stored in dd, but dd is not read again in this method.
                        GameObject dd=  Instantiate(zhongjie3texiao, transform.position + new Vector3(0, 0, 0), cc);


                    }
                    else if (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1f || (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 1.2f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 1.35f) || (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 1.55f && gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.15f) || (gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 2.35f))
                    {
                        chufa = false;
                    }
                    break;
            }

            // Runs after any case: if the dazhao clip is no longer playing, for example because a
            // different attack started, the effect is switched off.
            if (!gameObject.GetComponent<Animation>().IsPlaying("dazhao")&& dazhaotexiao.activeSelf)
            {
                dazhaotexiao.SetActive(false);
                
            }
        }
        else
        {
            // Any non-attack state turns the dazhao effect off before handling run and landing.
            if (dazhaotexiao.activeSelf)
            {
                dazhaotexiao.SetActive(false);

            }
          

             // Two footfall windows per run cycle share the chufa latch with the attack cases:
             // 0.53 to 0.68 uses the left anchor and 0.13 to 0.28 the right one.
             if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.run)
            {
                // The zero vector added to the anchor leaves the dust exactly on zuojiaotarget.
                if (gameObject.GetComponent<Animation>()["run"].time > 0.53f && gameObject.GetComponent<Animation>()["run"].time < 0.68f && chufa == false)
                {
                    chufa = true;
                    Vector3 targetPosition = transform.rotation.eulerAngles;
                    cc.eulerAngles = targetPosition;

                    Instantiate(chenturun, zuojiaotarget.transform.position + new Vector3(0, -0, 0), cc);
                    if (jiaoyin == true)
                    {
                        Instantiate(jiaoyinzuo, zuojiaotarget.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }




                }
                else if (gameObject.GetComponent<Animation>()["run"].time > 0.13f && gameObject.GetComponent<Animation>()["run"].time < 0.28f && chufa == false)
                {
                    chufa = true;
                    Vector3 targetPosition = transform.rotation.eulerAngles;
                    cc.eulerAngles = targetPosition;

                    Instantiate(chenturun, youjiaotarget.transform.position + new Vector3(0, -0, 0), cc);
                    if (jiaoyin == true)
                    {
                        Instantiate(jiaoyinyou, youjiaotarget.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }

                }
                else if (gameObject.GetComponent<Animation>()["run"].time < 0.13f || (gameObject.GetComponent<Animation>()["run"].time > 0.28f && gameObject.GetComponent<Animation>()["run"].time < 0.53f) || (gameObject.GetComponent<Animation>()["run"].time > 0.68f))
                {
                    chufa = false;
                }
            }
            else if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
            {
                // Window 0.1 to 0.3 of jumpluodi spawns chentutiao 0.4 units below the character;
                // reset outside that window.
                if (gameObject.GetComponent<Animation>()["jumpluodi"].time > 0.1f && gameObject.GetComponent<Animation>()["jumpluodi"].time < 0.3f && chufa == false)
                {
                    chufa = true;
                    Vector3 targetPosition = transform.rotation.eulerAngles;
                    cc.eulerAngles = targetPosition;

                    Instantiate(chentutiao, transform.position + new Vector3(0, -0.4f, 0), cc);
                }
                else if (gameObject.GetComponent<Animation>()["jumpluodi"].time > 0.3f || gameObject.GetComponent<Animation>()["jumpluodi"].time < 0.1f)
                {
                    chufa = false;
                }
            }


               
        }
    }
    /// <summary>
    /// Finds every collider within radius of the character and pushes each one that has a Rigidbody
    /// on the same GameObject; a collider whose Rigidbody sits on a parent is skipped because
    /// GetComponent looks only at the collider's own object.
    /// </summary>
    void BumpForce(float radius, float power, float height)
    {
        Vector3 playerPos = transform.position;
        // The overlap result is kept in the colliders field, replacing the array from any earlier
        // call.
        this.colliders = Physics.OverlapSphere(playerPos, radius);
        foreach (Collider hit in colliders)
        {
            if (hit.GetComponent<Rigidbody>())
            {
                // VelocityChange applies the push as a direct change in velocity, so mass does not
                // reduce it; height is passed as the upwards modifier, and a body with several
                // colliders is pushed once per collider.
                hit.GetComponent<Rigidbody>().AddExplosionForce(power, playerPos, radius, height, ForceMode.VelocityChange);
            }
        }
    }

   
 



   
}
