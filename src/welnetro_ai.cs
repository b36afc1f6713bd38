/*
 * Drives the summoned companion from a held G or keypad 0 key. Holding drains the self-refilling
 * pool nengliang into the static charge jileinengliang. Releasing picks one of four WelnetroAttack
 * come states by how much charge was built, places and shows the companion beside the hero, and
 * refunds the charge above the chosen threshold. The hero object to follow, fj or fl, is chosen
 * each frame from zhuangtai.fjwuqi. Each frame it also hides the companion once its exit flash has
 * run far enough, pushes it down through its CharacterController, plays charge sounds with a
 * one-shot cue at each threshold, and keeps WelnetroAttack.target_guai pointed at the hero's
 * target or at ynytargetcube.
 */
using UnityEngine;

public partial class welnetro_ai : MonoBehaviour
{

    public GameObject welnetro;
    public GameObject ynytexiao;
    public GameObject fj;
    public GameObject fl;

    public Texture2D tudi;
    public Texture2D dutiao;

    public Texture2D qiu1;
    public Texture2D qiu1_1;
    public Texture2D qiu2;
    public Texture2D qiu2_1;

    public Texture2D qiu3;
    public Texture2D qiu3_1;
    public Texture2D qiu4;
    public Texture2D qiu4_1;

    /// <summary>
    /// Charge built during the current hold; being static, other classes can read it. Each release
    /// either spends it or returns it to nengliang. Any frame where the key is neither held past
    /// 0.2 s nor released sets it back to 0.
    /// </summary>
    public static float jileinengliang = 0;
    public GUISkin skin;

    public float dutiaonum;
    public float x;
    public float y;

    private float huigui;
    /// <summary>
    /// Pool the charge is drawn from. It refills at 52.5 per second up to 100, but only while
    /// tanxing is exactly 0.
    /// </summary>
    float nengliang = 100;
    /// <summary>
    /// Grows 0.5 per second while charging and falls 1 per second while the key is up and the
    /// companion is in attack0. A 2 s charge therefore leaves 1.0, which delays refill by about 1
    /// s.
    /// </summary>
    float tanxing = 0;
    CharacterController controller;

    /// <summary>
    /// Seconds the key has been held, reset on release. The charge branch reads it before it is
    /// increased later in the same frame, so that branch sees the previous frame's value.
    /// </summary>
    public static float mouse_antime_welnetro;
    public GameObject ynytargetcube;
    /// <summary>
    /// Latch that lets the threshold cue play once per threshold crossing.
    /// </summary>
    private bool chufa;

    public GameObject yinxiao;
    public GameObject xuli1;
    public GameObject xuli2;
    public GameObject ding;
    /// <summary>
    /// Hero position and angles captured on release. If fjwuqi is neither 4 nor one of the fj
    /// values, they keep their previous values.
    /// </summary>
    Vector3 rot, pos;

    // Use this for initialization
    void Start()
    {
        // The companion starts hidden and is only shown by a release with at least 25 charge.
        welnetro.SetActive(false);
        controller = welnetro.GetComponent<CharacterController>();
    }

    void OnGUI()
    {
        float ui;
    }

    // Update is called once per frame
    void Update()
    {

        // For fjwuqi 4, the whole Update stops while fl's caozuo_nan1 is disabled. No charge,
        // refill, downward move or targeting happens in those frames.
        if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
        {
        }
        else if (zhuangtai.fjwuqi == 4)
        {
            if (!fl.GetComponent<caozuo_nan1>().enabled)
            {
                return;
            }
        }

        if (tanxing == 0)
        {
            if (nengliang < 100)
            {
                nengliang += Time.deltaTime * 52.5f;
            }
            else
            {
                nengliang = 100;
            }
        }
        // && binds tighter than ||, so this reads as (G and held over 0.2 s) or (keypad 0 and held
        // over 0.2 s). During the first 0.2 s of a press, neither this branch nor the key-up
        // branch matches. The final else runs instead and keeps jileinengliang at 0.
        if (Input.GetKey(KeyCode.G) && mouse_antime_welnetro > 0.2f || Input.GetKey(KeyCode.Keypad0) && mouse_antime_welnetro > 0.2f)
        {



            // Charging only happens while the companion is idle; holding the key during an attack
            // adds nothing.
            if (welnetro.GetComponent<WelnetroAttack>().state == WelnetroAttack.Hero_Attack.attack0)
            {
                if (nengliang > 0)
                {
                    if (zhuangtai.life_nan1 <= 0)
                    {
                        return;
                    }
                    if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
                    {
                        // A hit on the active hero cancels the charge. The built amount goes back
                        // into nengliang, and the early return skips the rest of this frame.
                        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
                        {
                            nengliang += jileinengliang;
                            jileinengliang = 0;
                            return;
                        }

                    }
                    else if (zhuangtai.fjwuqi == 4)
                    {
                        if (fl.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
                        {
                            nengliang += jileinengliang;
                            jileinengliang = 0;
                            return;
                        }
                    }
                    // At 35 per second, 25 charge takes about 0.71 s after the 0.2 s delay, and
                    // 100 takes about 2.86 s. nengliang can go slightly below 0 on the last frame,
                    // and the else branch then sets it to 0.
                    nengliang -= Time.deltaTime * 35f;
                    jileinengliang += Time.deltaTime * 35f;
                    tanxing += Time.deltaTime * 0.5f;
                }
                else
                {
                    nengliang = 0;
                }
            }

        }
        else if (Input.GetKeyUp(KeyCode.G) || Input.GetKeyUp(KeyCode.Keypad0))
        {
            // On a release frame this is non-zero only if the frame before was a charging frame.
            if (jileinengliang != 0)
            {
                if (welnetro.GetComponent<WelnetroAttack>().state == WelnetroAttack.Hero_Attack.attack0)
                {
                    if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
                    {
                        pos = fj.transform.position;
                        rot = fj.transform.eulerAngles;
                    }
                    else if (zhuangtai.fjwuqi == 4)
                    {
                        pos = fl.transform.position;
                        rot = fl.transform.eulerAngles;
                    }

                    // The highest threshold reached wins, and only the part above it is refunded.
                    // A release at 60 picks shunyi_come2 and adds 10 back to nengliang. Below 25,
                    // everything is refunded and nothing is shown.
                    if (jileinengliang >= 100)
                    {
                        welnetro.GetComponent<WelnetroAttack>().state = WelnetroAttack.Hero_Attack.shunyi_come4;
                        nengliang += jileinengliang - 100;
                        // Random.Range with int arguments returns 4, 5 or 6, so each horizontal
                        // offset is the difference of two such values, between -2 and 2. The
                        // height offset is 3.1 minus 0.1, which is 3.
                        gameObject.transform.position = pos + new Vector3(Random.Range(4, 7), 3.1f, Random.Range(4, 7)) - new Vector3(Random.Range(4, 7), 0.1f, Random.Range(4, 7));
                        gameObject.transform.eulerAngles = new Vector3(0, rot.y, 0);
                        welnetro.SetActive(true);
                        // The companion is shown with shanxian already at 0.66 s, so the come
                        // state plays only the later part of the flash.
                        welnetro.GetComponent<Animation>()["shanxian"].time = 0.66f;
                        ynytexiao.SetActive(true);
                    }
                    else if (jileinengliang >= 75)
                    {
                        welnetro.GetComponent<WelnetroAttack>().state = WelnetroAttack.Hero_Attack.shunyi_come3;
                        nengliang += jileinengliang - 75;
                        gameObject.transform.position = pos + new Vector3(Random.Range(4, 7), 3.1f, Random.Range(4, 7)) - new Vector3(Random.Range(4, 7), 0.1f, Random.Range(4, 7));
                        gameObject.transform.eulerAngles = new Vector3(0, rot.y, 0);
                        welnetro.SetActive(true);
                        welnetro.GetComponent<Animation>()["shanxian"].time = 0.66f;
                        ynytexiao.SetActive(true);
                    }
                    else if (jileinengliang >= 50)
                    {
                        welnetro.GetComponent<WelnetroAttack>().state = WelnetroAttack.Hero_Attack.shunyi_come2;
                        nengliang += jileinengliang - 50;
                        gameObject.transform.position = pos + new Vector3(Random.Range(4, 7), 3.1f, Random.Range(4, 7)) - new Vector3(Random.Range(4, 7), 0.1f, Random.Range(4, 7));
                        gameObject.transform.eulerAngles = new Vector3(0, rot.y, 0);
                        welnetro.SetActive(true);
                        welnetro.GetComponent<Animation>()["shanxian"].time = 0.66f;
                        ynytexiao.SetActive(true);
                    }
                    else if (jileinengliang >= 25)
                    {
                        welnetro.GetComponent<WelnetroAttack>().state = WelnetroAttack.Hero_Attack.shunyi_come1;
                        nengliang += jileinengliang - 25;
                        gameObject.transform.position = pos + new Vector3(Random.Range(4, 7), 3.1f, Random.Range(4, 7)) - new Vector3(Random.Range(4, 7), 0.1f, Random.Range(4, 7));
                        gameObject.transform.eulerAngles = new Vector3(0, rot.y, 0);
                        welnetro.SetActive(true);
                        welnetro.GetComponent<Animation>()["shanxian"].time = 0.66f;
                        ynytexiao.SetActive(true);
                    }
                    else
                    {
                        nengliang += jileinengliang;
                    }
                }
            }
        }
        else
        {
            // tanxing only decays while the companion is idle; it can dip below 0 for one frame
            // before being set to 0.
            if (welnetro.GetComponent<WelnetroAttack>().state == WelnetroAttack.Hero_Attack.attack0)
            {
                if (tanxing > 0)
                {
                    tanxing -= Time.deltaTime;
                }
                else
                {
                    tanxing = 0;
                }
            }
            jileinengliang = 0;
        }

        // Hides the companion once its exit flash passes 0.5 s, resetting its state to attack0 and
        // its local position to zero.
        if (welnetro.GetComponent<WelnetroAttack>().state == WelnetroAttack.Hero_Attack.shunyi_go)
        {
            if (welnetro.GetComponent<Animation>()["shanxian"].time > 0.5f)
            {
                welnetro.GetComponent<WelnetroAttack>().state = WelnetroAttack.Hero_Attack.attack0;
                welnetro.transform.localPosition = new Vector3(0f, 0, 0f);
                welnetro.SetActive(false);
                ynytexiao.SetActive(false);
            }
        }

        // Moves the companion down 35 units per second every frame. This lowers it after it has
        // been placed 3 units above the hero.
        controller.Move(new Vector3(0, -35 * Time.deltaTime, 0));

        if (Input.GetKey(KeyCode.G) || Input.GetKey(KeyCode.Keypad0))
        {
            mouse_antime_welnetro += Time.deltaTime;
            // After 0.3 s of holding, xuli1 starts at 8.4 s and is sent back to 8.4 whenever it
            // passes 15.1, which loops that section. xuli2 plays from its start.
            if (mouse_antime_welnetro > 0.3f)
            {
                if (!xuli1.GetComponent<AudioSource>().isPlaying)
                {
                    xuli1.GetComponent<AudioSource>().Play();
                    xuli2.GetComponent<AudioSource>().Play();

                    xuli1.GetComponent<AudioSource>().time = 8.4f;
                }
                if (xuli1.GetComponent<AudioSource>().time > 15.1f)
                {
                    xuli1.GetComponent<AudioSource>().time = 8.4f;
                }

                // Each threshold has a 2-unit window, which charging at 35 per second crosses in
                // about 0.06 s, spread over several frames. chufa lets ding play on the first of
                // those frames only. It is cleared once the charge leaves the windows, which arms
                // the next threshold.
                if (((jileinengliang >= 25f && jileinengliang < 27f && !chufa) ||
                    (jileinengliang >= 50f && jileinengliang < 52f && !chufa) ||
                    (jileinengliang >= 75f && jileinengliang < 77f && !chufa) ||
                    (jileinengliang >= 100f && jileinengliang < 102f && !chufa)))
                {
                    chufa = true;
                    ding.GetComponent<AudioSource>().Play();
                    ding.GetComponent<AudioSource>().time = 0.4f;
                }
                else
                {
                    if ((jileinengliang < 25f || (jileinengliang > 27f && jileinengliang < 50) ||
                        (jileinengliang > 52f && jileinengliang < 75) ||
                        (jileinengliang > 77f && jileinengliang < 100) ||
                        (jileinengliang > 102f)))
                    {
                        chufa = false;
                    }
                }
            }
        }
        else if (Input.GetKeyUp(KeyCode.G) || Input.GetKeyUp(KeyCode.Keypad0))
        {
            mouse_antime_welnetro = 0;
            if (xuli1.GetComponent<AudioSource>().isPlaying)
            {
                xuli1.GetComponent<AudioSource>().Stop();
                xuli2.GetComponent<AudioSource>().Stop();
            }

        }
        // If the companion already has a target, it is replaced every frame by the active hero's
        // target, or by ynytargetcube when the hero has none. If the companion has no target, it
        // gets ynytargetcube.
        if (welnetro.GetComponent<WelnetroAttack>().target_guai)
        {
            if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
            {
                if (fj.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    welnetro.GetComponent<WelnetroAttack>().target_guai = fj.GetComponent<PersonAnimation_nan1>().target_guai.gameObject;
                }
                else
                {
                    welnetro.GetComponent<WelnetroAttack>().target_guai = ynytargetcube;
                }
            }
            else if (zhuangtai.fjwuqi == 4)
            {
                if (fl.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    welnetro.GetComponent<WelnetroAttack>().target_guai = fl.GetComponent<PersonAnimation_nan1>().target_guai.gameObject;
                }
                else
                {
                    welnetro.GetComponent<WelnetroAttack>().target_guai = ynytargetcube;
                }
            }
        }
        else
        {
            welnetro.GetComponent<WelnetroAttack>().target_guai = ynytargetcube;
        }
    }

}
