/*
 * Turns a floor plate into a one-press switch for the characters named "fj" and "lh". When one of
 * them stands in the trigger and clicks, or presses X on a connected pad, OnTriggerStay sets cai,
 * takes control of that character and moves it to a target. Update then sinks dizhuan and raises
 * moxing. After that it destroys xiaochu, activates shengcheng, and raises men with dust particles
 * and looping sound. When the captured character's animation state leaves hit, Update clears cai,
 * and the door and plate return. OnGUI shows the press prompt until the first press.
 */
using UnityEngine;
using ralretix;

public class anshiban : MonoBehaviour
{
    public GameObject chentulizi_kaimen;
    public GameObject chentulizi_guanmen;
    public GameObject chentulizi_guanmentarget;
    private bool guanmenchentupd;
    public GameObject dizhuan; 
    public GameObject men;
    /// <summary>
    /// Starting world X of dizhuan. The plate counts as fully pressed once its X is 0.3 below this,
    /// and it stops returning when it is back at this value.
    /// </summary>
    private float z;
    /// <summary>
    /// Starting world Y of men. Opening stops at meny + mengaodu and closing stops at meny + 0.1.
    /// </summary>
    private float meny;
    public GameObject shengcheng;
    public GameObject xiaochu;
    public AudioClip caishiban_muisc;
    public AudioClip shimenxunhuan_muisc;
    public AudioClip shimenluodi_muisc;

    public float mengaodu = 6;
    public float kaimenspeed = 0.03f;
    public float guanmenspeed = 0.3f;
    private string cainame=string.Empty;
    /// <summary>
    /// Extra downward step added each frame while the door closes. It grows by deltaTime *
    /// guanmenspeed per frame and is reset to 0 whenever the plate sits fully pressed.
    /// </summary>
    private float guanmenjiasudu;
    /// <summary>
    /// True while the plate is held down. OnTriggerStay sets it, and Update clears it when the
    /// captured character leaves the hit state.
    /// </summary>
    public bool cai;
    private GameObject person;
    public GameObject moxing;
    public GameObject target;
    public GameObject target2;
    private bool tishi = true;
    public bool mudi;
    public GUISkin skin;
    private bool jinrufanwei;
    /// <summary>
    /// Becomes 1 on the first press and is never reset here, so the prompt in OnGUI shows only
    /// before that press.
    /// </summary>
    private int tishicishu;
    // Use this for initialization
    void Start () {
        z = dizhuan.transform.position.x;
        if (men != null)
        {
            meny = men.transform.position.y;
        }
        // Dust is stopped at start, so it plays only while the door is rising.
        chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
    }


    // Update is called once per frame
    void Update()
    {

        // While maincc.gamenum is 2 or 4, nothing moves and sounds and the release check are
        // skipped.
        if (maincc.gamenum == 2 || maincc.gamenum == 4)
        {
            return;
        }
        if (cai)
        {
            // Pressing phase. For example, with z = 5 the plate moves until its X reaches 4.7,
            // which takes about 2 seconds at 0.15 units per second.
            if (dizhuan.transform.position.x > z - 0.3f)
            {
                dizhuan.transform.Translate(new Vector3(0,0,Time.deltaTime*0.15f));
                // The model rises in world Y at 1.8 times the plate's step, so it moves 0.27 units
                // per second.
                moxing.transform.Translate(new Vector3(0, Time.deltaTime * 0.15f * 1.8f,0),Space.World);
                if (cai)
                {
                    GetComponent<AudioSource>().clip = caishiban_muisc;
                    // Play is called only when nothing is playing, so the clip is not restarted
                    // every frame.
                    if (!GetComponent<AudioSource>().isPlaying)
                    {
                        GetComponent<AudioSource>().pitch = 1.1f;
                        GetComponent<AudioSource>().volume = 0.7f;
                        GetComponent<AudioSource>().Play();
                    }
                }
            }
            else
            {
                // The press sound is stopped only if it is still the current clip, so the door
                // loop is not cut off.
                if (GetComponent<AudioSource>().clip == caishiban_muisc)
                {
                    GetComponent<AudioSource>().Stop();
                }
                if (xiaochu != null)
                {
                    Destroy(xiaochu);
                }
                if (shengcheng != null)
                {
                    shengcheng.SetActive(true);
                }
                if (men != null)   // 是否有门要开
                {
                    if (men.transform.position.y < meny + mengaodu)
                    {
                        // The integer Random.Range(10, 60) yields 10 to 59. With kaimenspeed 0.03
                        // the door rises at 0.3 to 1.77 units per second, and the speed is picked
                        // again each frame.
                        men.transform.Translate(new Vector3(0, Time.deltaTime * Random.Range(10, 60) * kaimenspeed, 0));

                        chentulizi_kaimen.GetComponent<ParticleSystem>().Play();

                        GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().pitch = 1.1f;
                            GetComponent<AudioSource>().volume = 0.5f;
                            GetComponent<AudioSource>().Play();
                        }
                    }
                    else
                    {
                        // At full height the dust and the loop stop.
                        chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();
                        GetComponent<AudioSource>().Stop();   // 关闭声音
                    }
                }

                // Resetting here makes the next closing start from the slow base speed.
                guanmenjiasudu = 0;
            }
        }
        else
        {
            if (men != null)
            {
                if (men.transform.position.y > meny + 0.1f)
                {
                    guanmenjiasudu = guanmenjiasudu + Time.deltaTime * guanmenspeed;
                    // Random.Range(10, 10) is always 10, so the base fall is 0.1 units per second.
                    // The growing guanmenjiasudu is then added per frame without a deltaTime
                    // factor.
                    men.transform.Translate(new Vector3(0, -Time.deltaTime * Random.Range(10, 10) * 0.01f - guanmenjiasudu, 0));

                    chentulizi_kaimen.GetComponent<ParticleSystem>().Stop();


                    // Once the landing clip has been assigned, the loop is not set again.
                    if (GetComponent<AudioSource>().clip != shimenluodi_muisc)
                    {
                        GetComponent<AudioSource>().clip = shimenxunhuan_muisc;
                        if (!GetComponent<AudioSource>().isPlaying)
                        {
                            GetComponent<AudioSource>().pitch = 1.1f;
                            GetComponent<AudioSource>().volume = 0.5f;
                            GetComponent<AudioSource>().Play();
                        }
                    }
                }
                else
                {
                    GetComponent<AudioSource>().Stop();   // 关闭声音
                }
            }
            // The plate returns at 0.2 units per second until its X is back at z, and moxing sinks
            // by 1.8 times that step.
            if (dizhuan.transform.position.x < z)
            {
                dizhuan.transform.Translate(new Vector3(0, 0, -Time.deltaTime * 0.2f));
                moxing.transform.Translate(new Vector3(0, -Time.deltaTime * 0.2f * 1.8f, 0), Space.World);
            }
        }

        // This is the release rule. As soon as the captured character's animation state is
        // anything but hit, the plate lets go and the prompt is re-enabled. person stays assigned,
        // so this check runs on every later frame.
        if (person != null)
        {
            if (person.name == "fj")
            {
                if (person.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
                {
                    cai = false;
                    cainame = string.Empty;
                    tishi = true;
                }
            }
            else if (person.name == "lh")
            {
                if (person.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.hit)
                {
                    cai = false;
                    cainame = string.Empty;
                    tishi = true;
                }
            }
        }

    }

    void OnTriggerStay(Collider other)
    {
        if (maincc.gamenum == 2 || maincc.gamenum == 4)
        {
            return;
        }
        // A plate whose mudi is false refuses a new press while it is still returning, that is,
        // while its X is below z.
        if (!mudi)  //是否是目的物
        {
            if (dizhuan.transform.position.x < z)
            {
                return;
            }
        }

        if (other.gameObject.name == "fj"||other.gameObject.name == "lh")
        {
            jinrufanwei = true;
            if (!cai)
            {
                // The pad's X counts only when the JoyStickMapping singleton exists; otherwise
                // only the left mouse click counts.
                if (Input.GetMouseButtonDown(0) || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.X_WasPressed : false))
                {
                    cai = true;
                    tishicishu = 1;
                    // Only the first character to press is recorded in cainame.
                    if (cainame == string.Empty)
                    {
                        cainame = other.gameObject.name;
                    }
                    if (other.gameObject.name == "fj")
                    {
                        // The character is captured only if its control component is enabled.
                        if (other.gameObject.GetComponent<caozuo_nan1>().enabled)
                        {

                            // Recording person lets Update watch for the end of the hit state. The
                            // character is put into the hit state with its clip jumped to 1.2
                            // seconds, turned to -90 degrees about Y, and snapped to target.
                            person = other.gameObject;
                            other.gameObject.GetComponent<PersonAnimation_nan1>().state =
                            PersonAnimation_nan1.Hero_State.hit;
                            other.gameObject.GetComponent<PersonHit_nan1>().state =
                                PersonHit_nan1.Hero_Hit.tuijiguan;
                            other.gameObject.gameObject.GetComponent<Animation>()["kaijiguan"].time = 1.2f;
                            other.gameObject.transform.eulerAngles = new Vector3(0, -90, 0);

                            other.gameObject.transform.position = target.transform.position;
                            tishi = false;
                        }
                    }
                    if (other.gameObject.name == "lh")
                    {
                        if (other.gameObject.GetComponent<caozuo_nan2>().enabled)
                        {
                            person = other.gameObject;
                            other.gameObject.GetComponent<PersonAnimation_nan2>().state =
                           PersonAnimation_nan2.Hero_State.hit;
                            other.gameObject.GetComponent<PersonHit_nan2>().state =
                                PersonHit_nan2.Hero_Hit.tuijiguan;
                            other.gameObject.gameObject.GetComponent<Animation>()["tuijiguan"].time = 1.2f;
                            other.gameObject.transform.eulerAngles = new Vector3(0, -90, 0);
                            // The second character snaps to target2 instead of target.
                            other.gameObject.transform.position = target2.transform.position;
                            tishi = false;
                        }
                    }
                }
            }
        }

        
    }

    void OnTriggerExit(Collider other)
    {
    }

    void OnGUI()
    {
        // The prompt needs all three conditions: tishi, gamenum 3, and a character inside the
        // trigger. jinrufanwei is never cleared here, so after the first entry it stays true.
        if (tishi && maincc.gamenum == 3&&jinrufanwei)
        {
            if (tishicishu==0)
            {
                GUI.skin = skin;
                Color txtColor = Color.white;
                Color outlineColor = Color.black;
                // The box starts 100 px left of screen centre and 30 px from the top.
                var position = new Rect(Screen.width / 2 - 100, 30, 800, 200);
                // When zhuangtai.shoubing is false, the mouse wording is shown; otherwise the
                // X-button wording is shown.
                if (!zhuangtai.shoubing)
                {
                    MakeStroke(position, "鼠标左键推机关", txtColor, outlineColor, 2);
                }
                else
                {
                    MakeStroke(position, "按X 推机关", txtColor, outlineColor, 2);
                }
            }
       
        }
    }
    /// <summary>
    /// Draws an outlined label. The text is drawn four times in outlineColor, shifted by
    /// outlineWidth up, down, left and right, then once in txtColor at the original spot. For
    /// example, with width 2 the copies sit at y-2, y+2, x-2 and x+2, and the offsets cancel back
    /// to the start.
    /// </summary>
    void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
        position.y -= outlineWidth;
        GUI.color = outlineColor;
        GUI.Label(position, txt);
        position.y += outlineWidth * 2f;
        GUI.Label(position, txt);
        position.y -= outlineWidth;
        position.x -= outlineWidth;
        GUI.Label(position, txt);
        position.x += (outlineWidth * 2f);
        GUI.Label(position, txt);
        position.x -= outlineWidth;
        GUI.color = txtColor;
        GUI.Label(position, txt);
    }
}
