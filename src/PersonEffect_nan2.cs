/*
 * Spawns and toggles effect objects for one character in step with its legacy Animation clips.
 * Start fills in missing prefabs from Resources and creates a child ghost object. Each FixedUpdate
 * then reads the animation state from PersonAnimation_nan2 and the attack state from
 * PersonAttack_nan2 on the same GameObject, and picks the clip that matches them. When that clip's
 * playback time falls inside a fixed window, it instantiates prefabs, switches child objects on or
 * off, shakes the main camera, calls the ghost controller or pushes nearby rigidbodies through
 * BumpForce. A shared latch, chufa, makes each window fire once and is cleared in the gaps between
 * windows; Start has to run before the states that use ghostcc.
 */
using UnityEngine;

/// <summary>
/// Expects PersonAttack_nan2, PersonAnimation_nan2, caozuo_nan2 and Animation components on the
/// same GameObject; every step fetches them with GetComponent, so a missing one throws there.
/// </summary>
public class PersonEffect_nan2 : MonoBehaviour
{

    /// <summary>
    /// One-shot latch shared by every state. It is set when a window fires and cleared by that
    /// state's else branch once the clip time leaves the window, so a window sampled many times in
    /// a row spawns its effect only once.
    /// </summary>
    private bool chufa;
    private bool chufaqishou;
    /// <summary>
    /// Separate latch for the first dazhao1_4 window (0.4 to 0.6 s). The chufa reset branch in that
    /// case also runs for any time below 3 s, so sharing chufa here would clear the latch on the
    /// same step it was set, and the effect would spawn again on every step.
    /// </summary>
    private bool chufadazhao;
    public GameObject fanji;
    public GameObject fanjitexiao;
    public GameObject dazhao2;
    public GameObject shangtiaodi;
    public GameObject shangtiao;
    public GameObject shangtiaotarget;
    public GameObject zadi1di;
    public GameObject zadi1;
    public GameObject zadi1target;
    public GameObject zadi2di;
    public GameObject zadi2;
    public GameObject zhongjidi;
    public GameObject zhongji;
    public GameObject zhongjixuli;
    /// <summary>
    /// qishou, ci, dazhao and kongzha are child effects that stay in the scene and are switched
    /// with SetActive. The other prefab fields are instantiated as new objects.
    /// </summary>
    public GameObject qishou;
    public GameObject ci;
    public GameObject dazhao;
    public GameObject kongzha;
    public GameObject dazhaotexiaocc;
    public GameObject dazhaonew;
    public GameObject dazhaodilie;
    public GameObject dazhaodilie1;
    public GameObject dazhaodilie2;
    public GameObject dazhaodilie3;
    public GameObject chenturun;
    public GameObject zuojiaotarget;
    public GameObject youjiaotarget;
    public GameObject chentutiao;
    /// <summary>
    /// When true, run and chongfeng also leave jiaoyinzuo or jiaoyinyou beside each dust puff.
    /// </summary>
    public bool jiaoyin;
    public GameObject jiaoyinzuo;
    public GameObject jiaoyinyou;
    public GameObject zhengtuo;
    public GameObject qishou1zhengtuo;
    public GameObject fx_a_01;
    public GameObject fx_b_01;
    public GameObject fx_c_01;
    public GameObject Ghost;
    /// <summary>
    /// Instance of Ghost created in Start and parented to this object. zhongjie and dazhao1_4 call
    /// its HF_GhostController.
    /// </summary>
    private GameObject ghostcc;

    /// <summary>
    /// Holds the OverlapSphere result of the latest BumpForce call; each call overwrites it.
    /// </summary>
    private Collider[] colliders;

    // Use this for initialization
    void Start()
    {
        // Fields left empty in the inspector fall back to prefabs under the Resources "texiao"
        // folder. Fields that are already assigned keep their value.
        if (fx_a_01 == null)
        {
            fx_a_01 = Resources.Load("texiao/lh_fx_a_01") as GameObject;
        }
        if (fx_b_01 == null)
        {
            fx_b_01 = Resources.Load("texiao/lh_fx_b_01") as GameObject;
        }
        if (fx_c_01 == null)
        {
            fx_c_01 = Resources.Load("texiao/lh_fx_c_01") as GameObject;
        }
        if (Ghost == null)
        {
            Ghost = Resources.Load("texiao/lh_Ghost") as GameObject;
        }

        // Created at this object's own position and rotation, then parented so it moves with the
        // character afterwards.
        ghostcc = Instantiate(Ghost, gameObject.transform.position, gameObject.transform.rotation);
        ghostcc.transform.parent = gameObject.transform;
        // Keeps ci's local x and y and sets only its local z to 0.18.
        ci.transform.localPosition = new Vector3(ci.transform.localPosition.x, ci.transform.localPosition.y, 0.18f);
    }

    // Update is called once per frame
    void Update()
    {
        // While caozuo_nan2 is enabled and the main camera has a MotionBlurcc, that blur is
        // switched off every frame. FixedUpdate repeats the same check on the physics step.
        if (gameObject.GetComponent<caozuo_nan2>().enabled && Camera.main.GetComponent<MotionBlurcc>() != null)
        {
            Camera.main.GetComponent<MotionBlurcc>().enabled = false;
        }
    }

    /// <summary>
    /// Scratch rotation reused for every spawn. Each use sets eulerAngles first, so no rotation
    /// from an earlier spawn carries over.
    /// </summary>
    Quaternion cc;

    /// <summary>
    /// Runs on the physics step. A window 0.2 s wide is sampled about ten times at Unity's default
    /// fixed step of 0.02 s, which is why the latches are needed. Bounds are strict on both sides:
    /// at exactly a boundary time neither the fire branch nor the reset branch runs, and the latch
    /// keeps its value.
    /// </summary>
    void FixedUpdate()
    {
        // The four toggled children are switched off whenever their own attack state is not
        // current or the animation state has left attack. This way they don't stay visible after
        // the character moves to another action mid-clip.
        if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.qishou2 || gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
        {
            qishou.SetActive(false);
        }
        if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dmhuali1 || gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
        {
            ci.SetActive(false);
        }
        if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_2 || gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
        {
            dazhao.SetActive(false);
        }
        if (gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dmshangtiao2 || gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
        {
            kongzha.SetActive(false);
        }
        if (Camera.main.GetComponent<MotionBlurcc>() != null && gameObject.GetComponent<caozuo_nan2>().enabled)
        {
            Camera.main.GetComponent<MotionBlurcc>().enabled = false;
        }

        // Attack effects are keyed by the attack state. The other animation states each read one
        // fixed clip.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
        {
            switch (gameObject.GetComponent<PersonAttack_nan2>().state)
            {
                case PersonAttack_nan2.Hero_Attack.attack3:
                    // Fires once between 1.4 s and 1.6 s of putonggongji03.
                    if (gameObject.GetComponent<Animation>()["putonggongji03"].time > 1.4f && gameObject.GetComponent<Animation>()["putonggongji03"].time < 1.6f && chufa == false)
                    {
                        chufa = true;
                        // Turns the effect to face the opposite way. For example, a character at
                        // yaw 30 spawns the effect at yaw 210, with pitch and roll unchanged.
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 180, 0);
                        cc.eulerAngles = aa;
                        if (zhuangtai.shezhi <= 4)
                        {
                            Instantiate(zadi1di, zadi1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else
                        {
                            Instantiate(zadi1di, zadi1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        // The shake runs only while caozuo_nan2 is enabled on this object.
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 5.5f);
                        }
                        // Pushes rigidbodies within 8 units with a velocity change of 16 and a
                        // height of 0.
                        BumpForce(8f, 16f, 0f);
                    }
                    else if (gameObject.GetComponent<Animation>()["putonggongji03"].time > 1.6f || gameObject.GetComponent<Animation>()["putonggongji03"].time < 1.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nan2.Hero_Attack.attack5:
                    // Fires once between 0.75 s and 0.95 s of the fanji clip.
                    if (gameObject.GetComponent<Animation>()["fanji"].time > 0.75f && gameObject.GetComponent<Animation>()["fanji"].time < 0.95f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        cc.eulerAngles = aa;
                        // fanji is spawned facing the character's own direction.
                        Instantiate(fanji, transform.position + new Vector3(0, 0, 0), cc);
                        // fanjitexiao gets an extra 90 degrees of pitch and is raised 0.6 units
                        // above the character.
                        aa += new Vector3(90, 0, 0);
                        cc.eulerAngles = aa;
                        Instantiate(fanjitexiao, transform.position + new Vector3(0, 0.6f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["fanji"].time > 0.95f || gameObject.GetComponent<Animation>()["fanji"].time < 0.75f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nan2.Hero_Attack.dazhao1_4:
                    // First burst of dazhao2new at 0.4 to 0.6 s, latched by chufadazhao. It also
                    // shakes the camera whatever the state of caozuo_nan2.
                    if (gameObject.GetComponent<Animation>()["dazhao2new"].time > 0.4f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 0.6f && chufadazhao == false)
                    {
                        chufadazhao = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0);
                        cc.eulerAngles = aa;
                        cc.eulerAngles = aa;
                        Instantiate(dazhaotexiaocc, transform.position + new Vector3(0, 0.5f, 0), cc);
                        Instantiate(dazhaonew, transform.position + new Vector3(0, 0.5f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 4f);
                        ghostcc.GetComponent<HF_GhostController>().Ghost_DZ();
                    }
                    else if (gameObject.GetComponent<Animation>()["dazhao2new"].time > 0.6f || gameObject.GetComponent<Animation>()["dazhao2new"].time < 0.4f)
                    {
                        chufadazhao = false;
                    }
                    // Four windows of 0.2 s each, starting at 3.0, 3.4, 3.8 and 4.2 s, all share
                    // chufa. The reset branch below covers the gaps between them (such as 3.2 to
                    // 3.4), so each window fires once. Trace: dazhao2 spawns at about 3.1 s, chufa
                    // clears at 3.3 s, and the next dazhao2 spawns at 3.5 s.
                    if ((gameObject.GetComponent<Animation>()["dazhao2new"].time > 3f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.2f && chufa == false) ||
                    (gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.4f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.6f && chufa == false) ||
                    (gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.8f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 4f && chufa == false) ||
                    (gameObject.GetComponent<Animation>()["dazhao2new"].time > 4.2f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 4.4f && chufa == false))
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        cc.eulerAngles = aa;
                        Instantiate(dazhao2, transform.position + new Vector3(0, 0, 0), cc);
                        // Each window also adds its own ground piece (dazhaodilie, then dilie1,
                        // dilie2, dilie3), but only when zhuangtai.shezhi is above 4. dazhao2
                        // spawns in every window regardless.
                        if (gameObject.GetComponent<Animation>()["dazhao2new"].time > 3f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.2f)
                        {
                            if (zhuangtai.shezhi > 4)
                            {
                                Instantiate(dazhaodilie, transform.position + new Vector3(0, 0, 0), cc);
                            }
                        }
                        else if (gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.4f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.6f)
                        {
                            if (zhuangtai.shezhi > 4)
                            {
                                Instantiate(dazhaodilie1, transform.position + new Vector3(0, 0, 0), cc);
                            }
                        }
                        else if (gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.8f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 4f)
                        {
                            if (zhuangtai.shezhi > 4)
                            {
                                Instantiate(dazhaodilie2, transform.position + new Vector3(0, 0, 0), cc);
                            }
                        }
                        else if (gameObject.GetComponent<Animation>()["dazhao2new"].time > 4.2f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 4.4f)
                        {
                            if (zhuangtai.shezhi > 4)
                            {
                                Instantiate(dazhaodilie3, transform.position + new Vector3(0, 0, 0), cc);
                            }
                        }
                    }
                    else if ((gameObject.GetComponent<Animation>()["dazhao2new"].time < 3f) ||
                    (gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.2f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.4f) ||
                    (gameObject.GetComponent<Animation>()["dazhao2new"].time > 3.6f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 3.8f) ||
                    (gameObject.GetComponent<Animation>()["dazhao2new"].time > 4f && gameObject.GetComponent<Animation>()["dazhao2new"].time < 4.2f) ||
                    gameObject.GetComponent<Animation>()["dazhao2new"].time > 4.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nan2.Hero_Attack.dmzhongji:
                    // Fires once between 0.88 s and 1.08 s of dimianshangtiao.
                    if (gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 0.88f && gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 1.08f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 180, 0);
                        cc.eulerAngles = aa;
                        // zhuangtai.shezhi at or below 4 spawns shangtiaodi; above 4 spawns
                        // shangtiao. Both use the reversed rotation at shangtiaotarget.
                        if (zhuangtai.shezhi <= 4)
                        {

                            Instantiate(shangtiaodi, shangtiaotarget.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else
                        {
                            Instantiate(shangtiao, shangtiaotarget.transform.position + new Vector3(0, 0, 0), cc);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["dimianshangtiao"].time > 1.08f || gameObject.GetComponent<Animation>()["dimianshangtiao"].time < 0.88f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nan2.Hero_Attack.dmzhongji3:
                    // Fires once between 0.4 s and 0.6 s of dimianzhongji1-3.
                    if (gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.4f && gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 180, 0);
                        cc.eulerAngles = aa;
                        // When zhuangtai.rumo is above 0.1, the prefab is chosen between zhongjidi
                        // and zhongji by shezhi. Otherwise zhongjixuli is used. All three are
                        // placed 1.4 units above shangtiaotarget.
                        if (zhuangtai.rumo > 0.1f)
                        {
                            if (zhuangtai.shezhi <= 4)
                            {
                                Instantiate(zhongjidi, shangtiaotarget.transform.position + new Vector3(0, 1.4f, 0), cc);
                            }
                            else
                            {
                                Instantiate(zhongji, shangtiaotarget.transform.position + new Vector3(0, 1.4f, 0), cc);
                            }
                        }
                        else
                        {
                            Instantiate(zhongjixuli, shangtiaotarget.transform.position + new Vector3(0, 1.4f, 0), cc);
                        }
                        // The push has a height of 0.2, unlike the 0 used for attack3 and
                        // xiapiluodi.
                        BumpForce(8f, 16f, 0.2f);
                        if (gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 6f);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.6f || gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.4f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nan2.Hero_Attack.qishou2:
                    // qishou stays active for the whole 0.3 to 1.1 s span rather than firing once.
                    // SetActive can repeat each step without side effects, so no latch check is
                    // needed. This branch still sets chufa.
                    if (gameObject.GetComponent<Animation>()["dimianqishou"].time > 0.3f && gameObject.GetComponent<Animation>()["dimianqishou"].time < 1.1f)
                    {
                        chufa = true;
                        qishou.SetActive(true);
                    }
                    else if (gameObject.GetComponent<Animation>()["dimianqishou"].time > 1.1f || gameObject.GetComponent<Animation>()["dimianqishou"].time < 0.3f)
                    {
                        qishou.SetActive(false);
                    }
                    break;
                // Same span toggle as qishou2, applied to kongzha during 0.3 to 1.1 s of the
                // kongzha clip.
                case PersonAttack_nan2.Hero_Attack.dmshangtiao2:
                    if (gameObject.GetComponent<Animation>()["kongzha"].time > 0.3f && gameObject.GetComponent<Animation>()["kongzha"].time < 1.1f)
                    {
                        chufa = true;
                        kongzha.SetActive(true);
                    }
                    else if (gameObject.GetComponent<Animation>()["kongzha"].time > 1.1f || gameObject.GetComponent<Animation>()["kongzha"].time < 0.3f)
                    {
                        kongzha.SetActive(false);
                    }
                    break;
                // ci is shown from 0.5 s to 3.1 s of dimianhualijineng1 and hidden outside that
                // span.
                case PersonAttack_nan2.Hero_Attack.dmhuali1:
                    if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 0.5f && gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 3.1f)
                    {
                        ci.SetActive(true);
                    }
                    else if (gameObject.GetComponent<Animation>()["dimianhualijineng1"].time > 3.1f || gameObject.GetComponent<Animation>()["dimianhualijineng1"].time < 0.5f)
                    {
                        ci.SetActive(false);
                    }
                    break;
                // dazhao is shown from 0.1 s to 2.9 s of dazhao2.
                case PersonAttack_nan2.Hero_Attack.dazhao1_2:
                    if (gameObject.GetComponent<Animation>()["dazhao2"].time > 0.1f && gameObject.GetComponent<Animation>()["dazhao2"].time < 2.9f)
                    {
                        dazhao.SetActive(true);
                    }
                    else if (gameObject.GetComponent<Animation>()["dazhao2"].time > 2.9f || gameObject.GetComponent<Animation>()["dazhao2"].time < 0.1f)
                    {
                        dazhao.SetActive(false);
                    }
                    break;
                case PersonAttack_nan2.Hero_Attack.dazhao1_3:
                    // Fires once between 0.8 s and 1.0 s of dazhao3. The prefab choice between
                    // zadi1di and zadi1 follows shezhi.
                    if (gameObject.GetComponent<Animation>()["dazhao3"].time > 0.8f && gameObject.GetComponent<Animation>()["dazhao3"].time < 1f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 180, 0);
                        cc.eulerAngles = aa;
                        if (zhuangtai.shezhi <= 4)
                        {
                            Instantiate(zadi1di, zadi1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else
                        {
                            Instantiate(zadi1, zadi1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        // Strongest push height in this class (0.4). The camera shake that follows
                        // is not gated on caozuo_nan2.
                        BumpForce(8f, 16f, 0.4f);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.6f, 8f);
                    }
                    else if (gameObject.GetComponent<Animation>()["dazhao3"].time > 1f || gameObject.GetComponent<Animation>()["dazhao3"].time < 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // This state spawns nothing and only clears the latch, so the next window the
                // character reaches can fire.
                case PersonAttack_nan2.Hero_Attack.kongxiapi:
                    chufa = false;
                    break;
                case PersonAttack_nan2.Hero_Attack.zhengtuo:
                    // The window is 0.1 s wide, which is about five fixed steps at the default
                    // 0.02 s.
                    if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f && gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        cc.eulerAngles = aa;
                        // Both prefabs spawn 1.2 units below the character's pivot with its own
                        // facing.
                        Instantiate(zhengtuo, transform.position + new Vector3(0f, -1.2f, 0), cc);
                        Instantiate(qishou1zhengtuo, transform.position + new Vector3(0f, -1.2f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.7f || gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.6f)
                    {
                        chufa = false;
                    }
                    break;
                case PersonAttack_nan2.Hero_Attack.zhongjie:
                    // Four one-shot events in order: the ghost call at 0.45 to 0.6 s, then
                    // fx_a_01, fx_b_01 and fx_c_01 at 0.7, 1.6 and 2.5 s. The reset branch fills
                    // each gap between them. For example, chufa set at 0.5 s is cleared at 0.65 s,
                    // so fx_a_01 can fire at 0.75 s.
                    if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.45f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        ghostcc.GetComponent<HF_GhostController>().Ghost_DMZJJ();
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.7f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        cc.eulerAngles = aa;
                        GameObject go = Instantiate(fx_a_01, transform.position + new Vector3(0f, 0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.6f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        cc.eulerAngles = aa;
                        GameObject go = Instantiate(fx_b_01, transform.position + new Vector3(0f, 0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.5f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.7f && chufa == false)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        cc.eulerAngles = aa;
                        GameObject go = Instantiate(fx_c_01, transform.position + new Vector3(0f, 0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.45f ||
                        (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.6f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.7f) ||
                        (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.9f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.6f) ||
                        (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.8f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.5f) ||
                        gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.7f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
        else if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
        {
            // Window from 0 to 0.3 s of kongzhongxiapi_3. Because the bounds are strict, a time of
            // exactly 0 does not fire.
            if (gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0f && gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.3f && chufa == false)
            {
                chufa = true;
                Vector3 aa = transform.rotation.eulerAngles;
                // Pitches the effect by -90 and reverses the yaw. For example, a character at
                // rotation (0, 0, 0) spawns the effect at (-90, 180, 0).
                aa += new Vector3(-90, 180, 0);
                cc.eulerAngles = aa;
                // Either prefab is placed 4.5 units above shangtiaotarget. It must carry
                // xiapigensui_nan2, whose target is set to this character right after spawning.
                if (zhuangtai.shezhi <= 4)
                {
                    GameObject go = Instantiate(zadi2di, shangtiaotarget.transform.position + new Vector3(0, 4.5f, 0), cc);
                    go.GetComponent<xiapigensui_nan2>().target = gameObject;
                }
                else
                {
                    GameObject go = Instantiate(zadi2, shangtiaotarget.transform.position + new Vector3(0, 4.5f, 0), cc);
                    go.GetComponent<xiapigensui_nan2>().target = gameObject;
                }

                if (gameObject.GetComponent<caozuo_nan2>().enabled)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 6f);
                }
                // Same push as attack3: radius 8, velocity change 16, height 0.
                BumpForce(8f, 16f, 0f);
            }
            else if (gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.3f || gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0f)
            {
                chufa = false;
            }
        }
        else if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.run)
        {
            // Two footfalls per pass through the run clip: the left foot at 0.08 to 0.28 s and the
            // right foot at 0.4 to 0.6 s. The gap from 0.28 to 0.4 s clears chufa, so the right
            // foot can fire after the left.
            if (gameObject.GetComponent<Animation>()["run"].time > 0.08f && gameObject.GetComponent<Animation>()["run"].time < 0.28f && chufa == false)
            {
                chufa = true;
                Vector3 aa = transform.rotation.eulerAngles;
                cc.eulerAngles = aa;
                Instantiate(chenturun, zuojiaotarget.transform.position + new Vector3(0, -0.3f, 0), cc);
                // Dust goes 0.3 units below the foot target. The footprint goes 0.5 units above it
                // and only when jiaoyin is set.
                if (jiaoyin == true)
                {
                    Instantiate(jiaoyinzuo, zuojiaotarget.transform.position + new Vector3(0, 0.5f, 0), cc);
                }
            }
            else if (gameObject.GetComponent<Animation>()["run"].time > 0.4f && gameObject.GetComponent<Animation>()["run"].time < 0.6f && chufa == false)
            {
                chufa = true;
                Vector3 aa = transform.rotation.eulerAngles;
                cc.eulerAngles = aa;
                Instantiate(chenturun, youjiaotarget.transform.position + new Vector3(0, -0.3f, 0), cc);
                if (jiaoyin == true)
                {
                    Instantiate(jiaoyinyou, youjiaotarget.transform.position + new Vector3(0, 0.5f, 0), cc);
                }
            }
            else if (gameObject.GetComponent<Animation>()["run"].time < 0.08f ||
                (gameObject.GetComponent<Animation>()["run"].time > 0.28f && gameObject.GetComponent<Animation>()["run"].time < 0.4f) ||
                gameObject.GetComponent<Animation>()["run"].time > 0.6f)
            {
                chufa = false;
            }
        }
        else if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.chongfeng)
        {
            // Same footfall timing and offsets as run, read from the chongfeng clip.
            if (gameObject.GetComponent<Animation>()["chongfeng"].time > 0.08f && gameObject.GetComponent<Animation>()["chongfeng"].time < 0.28f && chufa == false)
            {
                chufa = true;
                Vector3 aa = transform.rotation.eulerAngles;
                cc.eulerAngles = aa;
                Instantiate(chenturun, zuojiaotarget.transform.position + new Vector3(0, -0.3f, 0), cc);
                if (jiaoyin == true)
                {
                    Instantiate(jiaoyinzuo, zuojiaotarget.transform.position + new Vector3(0, 0.5f, 0), cc);
                }
            }
            else if (gameObject.GetComponent<Animation>()["chongfeng"].time > 0.4f && gameObject.GetComponent<Animation>()["chongfeng"].time < 0.6f && chufa == false)
            {
                chufa = true;
                Vector3 aa = transform.rotation.eulerAngles;
                cc.eulerAngles = aa;
                Instantiate(chenturun, youjiaotarget.transform.position + new Vector3(0, -0.3f, 0), cc);
                if (jiaoyin == true)
                {
                    Instantiate(jiaoyinyou, youjiaotarget.transform.position + new Vector3(0, 0.5f, 0), cc);
                }
            }
            else if (gameObject.GetComponent<Animation>()["chongfeng"].time < 0.08f ||
                (gameObject.GetComponent<Animation>()["chongfeng"].time > 0.28f && gameObject.GetComponent<Animation>()["chongfeng"].time < 0.4f) ||
                gameObject.GetComponent<Animation>()["chongfeng"].time > 0.6f)
            {
                chufa = false;
            }
        }
        else if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
        {
            // One dust puff, chentutiao, 0.4 units below the character, between 0.1 s and 0.3 s of
            // jumpluodi.
            if (gameObject.GetComponent<Animation>()["jumpluodi"].time > 0.1f && gameObject.GetComponent<Animation>()["jumpluodi"].time < 0.3f && chufa == false)
            {
                chufa = true;
                Vector3 aa = transform.rotation.eulerAngles;
                cc.eulerAngles = aa;
                Instantiate(chentutiao, transform.position + new Vector3(0, -0.4f, 0), cc);
            }
            else if (gameObject.GetComponent<Animation>()["jumpluodi"].time > 0.3f || gameObject.GetComponent<Animation>()["jumpluodi"].time < 0.1f)
            {
                chufa = false;
            }
        }
    }
    /// <summary>
    /// 冲击力
    /// </summary>
    /// <param name="radius">爆炸半径</param>
    /// <param name="power">冲击力</param>
    /// <param name="height">高度</param>
    private void BumpForce(float radius, float power, float height)
    {
        // The centre is this character's position. Every rigidbody whose collider overlaps the
        // sphere is pushed, with no filtering by layer or owner.
        Vector3 gui = transform.position;
        colliders = Physics.OverlapSphere(gui, radius);   //获取爆炸半径内的碰撞器
        foreach (Collider nearyObjects in colliders)  //爆炸半径内的碰撞器
        {
            // ForceMode.VelocityChange makes the push ignore each body's mass. The height argument
            // is the upwards modifier, and larger values give more lift.
            if (nearyObjects.GetComponent<Rigidbody>())  //判断是否附带刚体
            {
                //给予附近物体爆炸的效果
                nearyObjects.GetComponent<Rigidbody>().AddExplosionForce(power, gui, radius, height, ForceMode.VelocityChange);
            }
        }
    }
}
