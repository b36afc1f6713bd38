/*
 * Runs a skippable cutscene, driven by the PlayableDirector on timelineobj or, when that is unset,
 * by the legacy Animation clip rendhname on ren. Start picks the two character objects and loads
 * the prompt textures. Each frame, Update puts the camera at qtecamera, parks the character 100
 * units below oldpos, handles the skip input and fades to black. Near the end it restores the
 * camera and character and deactivates this object. OnGUI reads heipingpd and hei_colora, which
 * Update sets, to draw the black overlay, and shows a skip prompt after two seconds of playback
 * until the fade begins.
 */
using UnityEngine;
using InControl;
using ralretix;

public partial class powu_juqing : MonoBehaviour {
    public GameObject timelineobj, ren, xj, maincamera, qtecamera;
    public float farcam;
    public GameObject fj_caozuo;
    GameObject fj_obj, fl_obj;
    public string rendhname="zhongjie_qian1";
    public Texture2D hei;
    bool heipingpd;
    public bool over;
    public GameObject shengcheng;
    public GameObject[] destory_obj, SetActivefalse;
    int xjdh_suiji = 1;
    /// <summary>
    /// Overlay alpha, grown by Update once the fade starts; it begins just above zero rather than
    /// at zero.
    /// </summary>
    float hei_colora = 0.0001f;
    Texture LT, LTpc;
    /// <summary>
    /// The character is parked relative to this and put back here at the end; this class only reads
    /// it, so it must be assigned before the cutscene runs.
    /// </summary>
    public Vector3 oldpos;
	// Use this for initialization
	void Start () {
        if (fj_caozuo == null)
            fj_caozuo = GameObject.Find("fj");
        // If the PersonAttack_nan1 on fj_caozuo has fangli_model set, fj_caozuo becomes fj_obj and
        // that model fl_obj; otherwise, if fangjin_model is set, the roles swap. If neither is
        // set, both stay null.
        if (fj_caozuo.GetComponent<PersonAttack_nan1>().fangli_model) {
            fj_obj = fj_caozuo;
            fl_obj = fj_caozuo.GetComponent<PersonAttack_nan1>().fangli_model;
        } else if (fj_caozuo.GetComponent<PersonAttack_nan1>().fangjin_model) {
            fl_obj = fj_caozuo;
            fj_obj = fj_caozuo.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        maincamera = Camera.main.gameObject;
        LT = Resources.Load("uinew/jieshu") as Texture;
        LTpc = Resources.Load("uinew/jieshu_pc") as Texture;

    }
    void OnGUI() {
        // Scales the 1920-wide layout to the screen width, so 1280 gives 0.667 and the prompt
        // lands near (1167, 681); the two ultrawide sizes use fixed factors instead.
        float bili = Screen.width * 1f / 1920f * 1f;
        if (Screen.width == 2560 && Screen.height == 1080)
            bili = 1;
        if (Screen.width == 3440 && Screen.height == 1440)
            bili = 1.35f;

        // Once the fade starts this overlay covers the screen and hides the skip prompt, because
        // the prompt needs heipingpd to be false.
        if (heipingpd) {
            GUI.depth = 100;
            GUI.color = new Color(1,1,1,hei_colora);
            GUI.DrawTexture(new Rect(0,0, Screen.width * 2, Screen.height), hei);
        }

        if (timelineobj) {
            // The prompt appears after two seconds, the same moment the skip input in Update
            // starts to be accepted.
            if ((timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time  > 2) &&  heipingpd==false) {
                // Ultrawide screens shift the prompt 300 scaled pixels right, so 2560x1080 with a
                // factor of 1 draws it at (2050, 1021).
                if (Screen.width == 2560 && Screen.height == 1080 || Screen.width == 3440 && Screen.height == 1440) {
                    if (DataMgr.LastInputIsJoystickOrKeyboard)
                        GUI.DrawTexture(new Rect(1750 * bili + 300 * bili, 966 * bili + 55 * bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LT);
                    else
                        GUI.DrawTexture(new Rect(1750 * bili + 300 * bili, 966 * bili + 55 * bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LTpc);
                } else {
                    if (DataMgr.LastInputIsJoystickOrKeyboard)
                        GUI.DrawTexture(new Rect(1750 * bili, 966 * bili+55*bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LT);
                    else
                        GUI.DrawTexture(new Rect(1750 * bili, 966 * bili + 55 * bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LTpc);
                }
            }

        } else {
            // Same prompt logic as above, timed by the clip's playback position instead of the
            // director's.
            if ((ren.GetComponent<Animation>()[rendhname].time > 2) &&  heipingpd==false) {

                if (Screen.width == 2560 && Screen.height == 1080 || Screen.width == 3440 && Screen.height == 1440) {
                    if (DataMgr.LastInputIsJoystickOrKeyboard)
                        GUI.DrawTexture(new Rect(1750 * bili + 300 * bili, 966 * bili + 55 * bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LT);
                    else
                        GUI.DrawTexture(new Rect(1750 * bili + 300 * bili, 966 * bili + 55 * bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LTpc);
                } else {
                    if (DataMgr.LastInputIsJoystickOrKeyboard)
                        GUI.DrawTexture(new Rect(1750 * bili, 966 * bili + 55 * bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LT);
                    else
                        GUI.DrawTexture(new Rect(1750 * bili, 966 * bili + 55 * bili, LT.width * bili * 0.8f, LT.height * bili * 0.8f), LTpc);
                }
            }

        }

    }
	// Update is called once per frame
	void Update () {
        // The character to move is chosen every frame: fl_obj while zhuangtai.fjwuqi equals 4,
        // fj_obj otherwise.
        if (zhuangtai.fjwuqi == 4) {
            if (fj_caozuo != fl_obj  ) {
                fj_caozuo = fl_obj;
            }
        }else if (zhuangtai.fjwuqi != 4 && fj_caozuo != fj_obj) {
            fj_caozuo = fj_obj;
        }
       
        if (timelineobj) {
            // Skipping with the left trigger or Q only counts after two seconds. With a 10 s
            // duration, a press at 5 s jumps to 8.42 s, so the fade still plays in full; a press
            // after 8.42 s does nothing.
            if ((InputManager.ActiveDevice.LeftTrigger.WasPressed && timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 2) || Input.GetKeyDown(KeyCode.Q) && (timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 2)) {
                if (timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().duration - 1.58f) {
                    timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time = timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().duration - 1.58f;
                    // The objects listed for the skipped middle section are removed or hidden,
                    // since their part of the scene never plays.
                    for (int i = 0; i < destory_obj.Length; i++) {
                        if (destory_obj[i])
                            Destroy(destory_obj[i]);
                    }
                    if (SetActivefalse != null) {
                        for (int i = 0; i < SetActivefalse.Length; i++) {
                            if (SetActivefalse[i])
                                SetActivefalse[i].SetActive(false);
                        }
                    }
                }
            }


            // Thresholds are measured back from the end and move earlier by fps.ccyanchi. With a
            // 10 s duration and a ccyanchi of 0, shengcheng appears after 9.6 s, the fade starts
            // after 8.42 s and the scene ends after 9.85 s.
            if (timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().duration - 0.4f  - fps.ccyanchi) {
                if (shengcheng)
                    shengcheng.SetActive(true);
            }
            if (timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > (timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().duration - 1.58f -fps.ccyanchi)) {
                heipingpd = true;
                // Alpha rises 0.85 per second and stops once it reaches 1.4, which takes about
                // 1.65 s from the start value.
                if (hei_colora < 1.4f)
                    hei_colora = hei_colora + Time.deltaTime * 0.85f;
            }
            // The final step puts the camera back at its fixed local offset, leaves the character
            // in the run state at oldpos, raises over and clears zhuangtai.QTEpd.
            if (timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().duration - 0.15f - fps.ccyanchi) {

                maincamera.transform.localPosition = new Vector3(0.13f, 0.06f, 0);
                maincamera.transform.localEulerAngles = new Vector3(0, 0, 0);
                fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                fj_caozuo.transform.position = oldpos;
                over = true;

                zhuangtai.QTEpd = false;
                // Deactivating stops further Update and OnGUI calls, so the ending steps run once.
                gameObject.SetActive(false);
            } else {
                // Until the end, the main camera copies qtecamera's position and rotation with a
                // 40 degree field of view, overriding any other camera movement that frame.
                maincamera.transform.position = qtecamera.transform.position;
                
                    maincamera.transform.eulerAngles = qtecamera.transform.eulerAngles; ;
                
                maincamera.GetComponent<Camera>().fieldOfView = 40;
                // The character is held 100 units below oldpos out of view, and xialuotime is
                // reset every frame.
                fj_caozuo.transform.position = oldpos - new Vector3(0, 100, 0);
                fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0;
            }


        } else {
            // This branch mirrors the timeline branch, reading the clip's time and length in place
            // of the director's time and duration.
            if ((InputManager.ActiveDevice.LeftTrigger.WasPressed && ren.GetComponent<Animation>()[rendhname].time > 2) || Input.GetKeyDown(KeyCode.Q) && (ren.GetComponent<Animation>()[rendhname].time > 2)) {
                if (ren.GetComponent<Animation>()[rendhname].time < ren.GetComponent<Animation>()[rendhname].length - 1.58f) {
                    // The clip jumps to 1.58 s before its end, the same point where the fade below
                    // begins.
                    ren.GetComponent<Animation>()[rendhname].time = ren.GetComponent<Animation>()[rendhname].length - 1.58f;
                    for (int i = 0; i < destory_obj.Length; i++) {
                        if (destory_obj[i])
                            Destroy(destory_obj[i]);
                    }
                    if (SetActivefalse != null) {
                        for (int i = 0; i < SetActivefalse.Length; i++) {
                            if (SetActivefalse[i])
                                SetActivefalse[i].SetActive(false);
                        }
                    }
                }
            }


            if (ren.GetComponent<Animation>()[rendhname].time > ren.GetComponent<Animation>()[rendhname].length - 0.4f - fps.ccyanchi) {
                if (shengcheng)
                    shengcheng.SetActive(true);
            }
            if (ren.GetComponent<Animation>()[rendhname].time > (ren.GetComponent<Animation>()[rendhname].length - 1.58f -fps.ccyanchi)) {
                heipingpd = true;
                if (hei_colora < 1.4f)
                    hei_colora = hei_colora + Time.deltaTime * 0.85f;
            }
            // This ending repeats the timeline branch's steps and also deactivates this object.
            if (ren.GetComponent<Animation>()[rendhname].time > ren.GetComponent<Animation>()[rendhname].length - 0.15f - fps.ccyanchi) {

                maincamera.transform.localPosition = new Vector3(0.13f, 0.06f, 0);
                maincamera.transform.localEulerAngles = new Vector3(0, 0, 0);
                fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                fj_caozuo.transform.position = oldpos;
                over = true;

                zhuangtai.QTEpd = false;
                gameObject.SetActive(false);
            } else {
                maincamera.transform.position = qtecamera.transform.position;
           
                    maincamera.transform.eulerAngles = qtecamera.transform.eulerAngles; ;

                maincamera.GetComponent<Camera>().fieldOfView = 40;
                fj_caozuo.transform.position = oldpos - new Vector3(0, 100, 0);
                fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0;
            }


        }
        // This runs every frame while the component is active, forcing idle after the branches
        // above. On the final frame the object is already deactivated, so the run state is kept.
        if (gameObject.activeSelf)
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

    }
}
