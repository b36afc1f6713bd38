/*
 * Spawns and toggles visual effects for a character by reading, every frame, the state of the
 * WelnetroAttack component on the same GameObject and the playback time of the Animation clip tied
 * to that state. Each state case compares the clip time against fixed time windows. On the first
 * frame inside a window it spawns effect prefabs once and sets the chufa latch; a frame whose time
 * falls in a gap between windows clears the latch so the next window can fire. The chufa latch,
 * the reusable cc rotation and the running yaw offset yycc are shared by all cases. The object
 * needs WelnetroAttack and Animation components, and Camera.main must carry a CameraShake.
 */
using UnityEngine;

public class WelnetroEffect : MonoBehaviour {
    /// <summary>
    /// One-shot latch shared by every state. It is set when an effect fires inside a window and
    /// cleared only in a gap. If the state changes while it is true and the new clip's time is
    /// already inside a window, nothing fires until that time passes through a gap.
    /// </summary>
    private bool chufa = false;
    public GameObject shunyi;
    public GameObject gongji1;
    public GameObject yuancheng;
    public GameObject gongji2;
    public GameObject gongji3;
    public GameObject gongji4;
    public GameObject gongji4_1;
    public GameObject gongji4lizi1;
    public GameObject gongji4lizi2;
    /// <summary>
    /// Scratch rotation reused for every spawn. Each spawn assigns a full eulerAngles value first,
    /// so a rotation from an earlier spawn never carries into the next one.
    /// </summary>
    Quaternion cc = new Quaternion();
    /// <summary>
    /// Start hides these objects, and the shanxian cases show or hide them. Every element must be
    /// assigned, because SetActive is called on each one.
    /// </summary>
    public GameObject[] body;
    /// <summary>
    /// Extra yaw, in degrees, added to the four-way gongji4 spread. Every attack4 firing adds 30 to
    /// it, and nothing in this class resets it, so each later play starts rotated from where the
    /// last one ended.
    /// </summary>
    private float yycc = 0;

    // Use this for initialization
    void Start () {
        // Hide every body object at startup. They become visible again only when a shanxian case
        // reaches its show branch.
        for (int i=0;i<body.Length;i++)
        {
            body[i].SetActive(false);
        }
    }
    
    // Update is called once per frame
    void Update () {

        // Outside attack4 both gongji4lizi objects are forced off, so they switch off as soon as
        // the state leaves attack4, even in the middle of the clip.
        if (gameObject.GetComponent<WelnetroAttack>().state != WelnetroAttack.Hero_Attack.attack4)
        {
            gongji4lizi1.SetActive(false);
            gongji4lizi2.SetActive(false);
        }


        // States not listed here get no effects, apart from the forced-off gongji4lizi objects
        // above.
        switch (gameObject.GetComponent<WelnetroAttack>().state)
        {
            // Hide the body objects while the shanxian time is strictly between 0.25 and 0.75. At
            // any other time they are shown, including exactly 0.25 and 0.75.
            case WelnetroAttack.Hero_Attack.shunyi_come1:
                if (gameObject.GetComponent<Animation>()["shanxian"].time > 0.25f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.75f)
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(false);

                    }

                }
                else
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(true);

                    }
                }
                // The fire windows are the open ranges (0.2, 0.4) and (0.7, 0.9), so each play
                // spawns two shunyi at most. For example: a first frame at 0.3 spawns one and
                // latches, a frame at 0.35 does nothing, a frame at 0.5 clears the latch, and a
                // frame at 0.75 spawns the second.
                if ((gameObject.GetComponent<Animation>()["shanxian"].time > 0.2f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.4f && !chufa) || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.7f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.9f && !chufa))
                {
                    chufa = true;
                    // The effect uses the character's rotation pitched by +90 degrees about x and
                    // is placed 1.2 units above the character.
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(90, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(shunyi, gameObject.transform.position + new Vector3(0, 1.2f, 0), cc);

                }
                else if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.2f || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.4f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f) || gameObject.GetComponent<Animation>()["shanxian"].time > 0.9f)
                {
                    // Times of exactly 0.2, 0.4, 0.7 or 0.9 match neither branch, so the latch
                    // keeps its value on such a frame.
                    chufa = false;
                }
                break;
            // Same body toggling and shunyi timing as shunyi_come1.
            case WelnetroAttack.Hero_Attack.shunyi_come2:
                if (gameObject.GetComponent<Animation>()["shanxian"].time > 0.25f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.75f)
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(false);

                    }

                }
                else
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(true);

                    }
                }
                if ((gameObject.GetComponent<Animation>()["shanxian"].time > 0.2f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.4f && !chufa) || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.7f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.9f && !chufa))
                {
                    chufa = true;
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(90, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(shunyi, gameObject.transform.position + new Vector3(0, 1.2f, 0), cc);

                }
                else if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.2f || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.4f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f) || gameObject.GetComponent<Animation>()["shanxian"].time > 0.9f)
                {
                    chufa = false;
                }
                break;
            // Same body toggling and shunyi timing as shunyi_come1.
            case WelnetroAttack.Hero_Attack.shunyi_come3:
                if (gameObject.GetComponent<Animation>()["shanxian"].time > 0.25f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.75f)
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(false);

                    }

                }
                else
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(true);

                    }
                }
                if ((gameObject.GetComponent<Animation>()["shanxian"].time > 0.2f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.4f && !chufa) || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.7f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.9f && !chufa))
                {
                    chufa = true;
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(90, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(shunyi, gameObject.transform.position + new Vector3(0, 1.2f, 0), cc);

                }
                else if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.2f || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.4f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f) || gameObject.GetComponent<Animation>()["shanxian"].time > 0.9f)
                {
                    chufa = false;
                }
                break;
            // Same body toggling and shunyi timing as shunyi_come1.
            case WelnetroAttack.Hero_Attack.shunyi_come4:
                if (gameObject.GetComponent<Animation>()["shanxian"].time > 0.25f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.75f)
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(false);

                    }

                }
                else
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(true);

                    }
                }
                if ((gameObject.GetComponent<Animation>()["shanxian"].time > 0.2f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.4f && !chufa) || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.7f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.9f && !chufa))
                {
                    chufa = true;
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(90, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(shunyi, gameObject.transform.position + new Vector3(0, 1.2f, 0), cc);

                }
                else if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.2f || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.4f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f) || gameObject.GetComponent<Animation>()["shanxian"].time > 0.9f)
                {
                    chufa = false;
                }
                break;
            // Same body toggling and shunyi timing as shunyi_come1.
            case WelnetroAttack.Hero_Attack.shunyi_go:
                if (gameObject.GetComponent<Animation>()["shanxian"].time > 0.25f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.75f)
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(false);

                    }

                }
                else
                {
                    for (int i = 0; i < body.Length; i++)
                    {
                        body[i].SetActive(true);

                    }
                }
                if ((gameObject.GetComponent<Animation>()["shanxian"].time > 0.2f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.4f && !chufa) || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.7f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.9f && !chufa))
                {
                    chufa = true;
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(90, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(shunyi, gameObject.transform.position + new Vector3(0, 1.2f, 0), cc);

                }
                else if (gameObject.GetComponent<Animation>()["shanxian"].time < 0.2f || (gameObject.GetComponent<Animation>()["shanxian"].time > 0.4f && gameObject.GetComponent<Animation>()["shanxian"].time < 0.7f) || gameObject.GetComponent<Animation>()["shanxian"].time > 0.9f)
                {
                    chufa = false;
                }
                break;
            // There are four windows on putonggongji1: (0.55, 0.6), (0.62, 0.64), (0.66, 0.7) and
            // (0.75, 0.85), each with a reset gap between them, so one play fires up to four
            // times. The (0.62, 0.64) window is 0.02 long, so whether it gets a frame depends on
            // the frame timing.
            case WelnetroAttack.Hero_Attack.attack1:
                if ((gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.55f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.6f && !chufa)
                    || (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.62f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.64f && !chufa)
                    || (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.66f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.7f && !chufa)
                    || (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.75f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.85f && !chufa))
                {
                    chufa = true;
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    // When guai.chouhen is nonzero, the shot gets a random pitch and yaw offset.
                    // Random.Range with int arguments excludes the maximum, so pitch falls in
                    // -40..39 and yaw in -140..139.
                    if (guai.chouhen!=0)
                    {
                        cc_xyz += new Vector3(Random.Range(-40, 40), Random.Range(-140, 140), 0);
                    }
                    cc.eulerAngles = cc_xyz;
                    // gongji1 is placed 1.6 units up and 2 units ahead of the character.
                    GameObject q = Instantiate(gongji1, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 2f, cc);
                    // When maincc.gamenum is 2, the spawned object's qigong target is set to the
                    // current target_guai. The prefab must have a qigong component and target_guai
                    // must be assigned at that moment.
                    if (maincc.gamenum==2)
                    {
                        q.GetComponent<qigong>().target = gameObject.GetComponent<WelnetroAttack>().target_guai.transform;
                    }
                    // Each shot also shakes the main camera through its CameraShake component.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.8f, 4f);


                    // The rotation is rebuilt from the character's rotation, which drops any
                    // random offset, then pitched -90 degrees for yuancheng, placed 1.5 up and 0.8
                    // ahead.
                    cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(-90, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(yuancheng, transform.position + new Vector3(0, 1.5f, 0) + transform.forward * 0.8f, cc);
                }
                else if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.55f || (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.6f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.62f) || (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.64f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.66f) || (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.75f) || gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.85f)
                {
                    // The reset gaps sit between the fire windows, which lets each window fire
                    // once per play.
                    chufa = false;
                }
                break;
            case WelnetroAttack.Hero_Attack.attack2:
                // attack2 has a single window, (1.15, 1.3), on bing3, so one gongji2 fires per
                // play.
                if (gameObject.GetComponent<Animation>()["bing3"].time > 1.15f && gameObject.GetComponent<Animation>()["bing3"].time < 1.3f && !chufa)
                {
                    chufa = true;
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc.eulerAngles = cc_xyz;
                    // gongji2 starts aligned with the character 1.5 ahead. In gamenum 2 it is then
                    // turned by LookAt toward a point 1.6 above the target before its qigong
                    // target is set.
                    GameObject w = Instantiate(gongji2, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 1.5f, cc);
                    if (maincc.gamenum == 2)
                    {
                        w.transform.LookAt(gameObject.GetComponent<WelnetroAttack>().target_guai.transform.position + new Vector3(0, 1.6f, 0));
                        w.GetComponent<qigong>().target = gameObject.GetComponent<WelnetroAttack>().target_guai.transform;
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.8f, 4f);

                    cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(-90, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    // Same yuancheng spawn as attack1, but placed 1.3 ahead instead of 0.8.
                    Instantiate(yuancheng, transform.position + new Vector3(0, 1.5f, 0) + transform.forward * 1.3f, cc);
                }
                else if (gameObject.GetComponent<Animation>()["bing3"].time < 1.15f || gameObject.GetComponent<Animation>()["bing3"].time > 1.3f)
                {
                    chufa = false;
                }
                break;
            case WelnetroAttack.Hero_Attack.attack3:
                // attack3 has one window, (0.35, 0.5), on bingwu. Inside it, gongji3 spawns 1.6
                // above the character with no forward offset, and zhuangtai.fanghuzhaonum is set
                // to 3 once per play.
                if (gameObject.GetComponent<Animation>()["bingwu"].time > 0.35f && gameObject.GetComponent<Animation>()["bingwu"].time < 0.5f && !chufa)
                {
                    chufa = true;
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc.eulerAngles = cc_xyz;
                    Instantiate(gongji3, transform.position + new Vector3(0, 1.6f, 0), cc);
                    zhuangtai.fanghuzhaonum = 3;
                }
                else if (gameObject.GetComponent<Animation>()["bingwu"].time < 0.35f || gameObject.GetComponent<Animation>()["bingwu"].time > 0.5f)
                {
                    chufa = false;
                }
                break;
            case WelnetroAttack.Hero_Attack.attack4:
                // Both gongji4lizi objects are active while zhongjieji_dimian time is strictly
                // between 0.6 and 4.6, and inactive outside that range.
                if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.6f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 4.6f)
                {
                    gongji4lizi1.SetActive(true);
                    gongji4lizi2.SetActive(true);
                }
                else
                {
                    gongji4lizi1.SetActive(false);
                    gongji4lizi2.SetActive(false);
                }
                // There are six fire windows. The first five all lie below 3.3 and spawn the
                // four-way gongji4 spread. The last, (4, 4.12), lies above 3.3 and spawns
                // gongji4_1 instead. Because the windows are open ranges, no firing happens at
                // exactly 3.3, so each firing takes exactly one of the two inner branches.
                if ((gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.9f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.1f && !chufa)
                    || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.7f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.9f && !chufa)
                    || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.5f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.7f && !chufa)
                    || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.9f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.1f && !chufa)
                    || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.2f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.3f && !chufa)
                    || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 4f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 4.12f && !chufa)   )

                {
                    chufa = true;
                    // Four gongji4 copies spawn at the same point. Each one adds 90 degrees of yaw
                    // to the previous one, so with yycc at 0 their yaws are 0, 90, 180 and 270,
                    // offset from the character's own yaw.
                    if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time<3.3f)
                    {
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(0, yycc, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(gongji4, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 0f, cc);
                    cc_xyz += new Vector3(0,90, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(gongji4, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 0f, cc);
                    cc_xyz += new Vector3(0, 90, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(gongji4, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 0f, cc);
                    cc_xyz += new Vector3(0, 90, 0);
                    cc.eulerAngles = cc_xyz;
                    Instantiate(gongji4, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 0f, cc);
                    }
                    // The shake and the yycc step happen on every firing, including the gongji4_1
                    // one. Starting from 0, the five spreads use offsets 0, 30, 60, 90 and 120,
                    // and yycc ends the play at 180.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.8f, 4f);
                    yycc += 30;
                    if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.3f)
                    {
                    // gongji4_1 uses the character's own rotation and is placed 1.6 up and 1.5
                    // ahead.
                    Vector3 cc_xyz = transform.rotation.eulerAngles;
                    cc_xyz += new Vector3(0, 0, 0);
                    cc.eulerAngles = cc_xyz;
                    GameObject w=Instantiate(gongji4_1, transform.position + new Vector3(0, 1.6f, 0) + transform.forward * 1.5f, cc);
                        // In gamenum 2 the qigong target is set here as well, with the same
                        // requirements as in attack1.
                        if (maincc.gamenum == 2)
                        {
                            w.GetComponent<qigong>().target = gameObject.GetComponent<WelnetroAttack>().target_guai.transform;
                        }
                    }
                }
                else if (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.9f || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.1f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.3f) || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.5f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.7f) || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.9f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.1f) || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.3f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.5f) || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.7f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.9f) || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.1f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.2f) || (gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.3f && gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 4f) || gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 4.12f)
                {
                    // Clearing the latch in the gaps lets each of the six windows fire once per
                    // play.
                    chufa = false;
                }
                break;
        }
    }
}
