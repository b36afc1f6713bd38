/*
 * A dialogue trigger that runs one cutscene conversation. It starts when the object named "fj"
 * enters its trigger, or immediately in Start when startgo is set; either way it sets chufapd.
 * While chufapd is set, Update shows the cutscene camera and UI and, unless nozanting is set, pins
 * the active player model in an idle pose every frame. It ends once juqingmain's juqing_duihua
 * reports kaiguan false and heibianalpha at or below -0.5. It then resets that component, hands
 * control back, optionally activates shengcheng and destroys destoryobj, and deactivates itself
 * unless juqingtangle is set.
 */
using UnityEngine;

public class duihua_tishi : MonoBehaviour
{
    /// <summary>
    /// When true, Start begins the dialogue at once and disables the BoxCollider, so the player
    /// walking in cannot trigger it a second time.
    /// </summary>
    public bool startgo;
    /// <summary>
    /// When true, the dialogue neither sets zhuangtai.duihuapd nor freezes the player, so play
    /// continues while it runs.
    /// </summary>
    public bool nozanting;
    public Texture2D hei;
    /// <summary>
    /// Alpha for the second OnGUI overlay. The end-of-dialogue block sets it to 1, and OnGUI lowers
    /// it by 0.8 per second.
    /// </summary>
    private float hei_colora1;
    private float hei_colora = 0.0001f;
    public GameObject fj;
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject juqingcamera;
    public GameObject juqing;
    public GameObject juqingmain;
    public GameObject shengcheng;
    public GameObject destoryobj;
    /// <summary>
    /// When true, the juqing UI and this object stay active after the dialogue ends; otherwise both
    /// are deactivated.
    /// </summary>
    public bool juqingtangle;
    /// <summary>
    /// Central flag: set by startgo or OnTriggerEnter, and cleared when the dialogue finishes.
    /// Update and OnGUI only do their cutscene work while it is true.
    /// </summary>
    private bool chufapd = false;
	private bool pd = true;
    private int gamenum_old = 1;

    void Start()
    {

        // The "duihua_shangu" dialogue sets zhuangtai.shanguduihua to 1 when triggered. A later
        // Start with that flag still set removes the object, so this dialogue plays only once
        // while the flag persists.
        if (gameObject.name == "duihua_shangu" && zhuangtai.shanguduihua == 1)
        {
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.enabled = false;
            Destroy(this.gameObject);
            return;
        }

        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }

        // PersonAttack_nan1 on fj points at the alternate player model. Whichever of fangli_model
        // or fangjin_model is set decides whether fj itself is stored as fj_obj or as fl_obj. The
        // other slot gets the referenced model.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }

        if (startgo)
        {
            chufapd = true;
            gameObject.GetComponent<BoxCollider>().enabled = false;
            if (!nozanting)
            {
                zhuangtai.duihuapd = true;
            }
        }

        // A value of 1 makes the dialogue canvas scale by screen height only.
        juqing.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;

    }

    void OnGUI()
    {
        if (chufapd)
        {
            GUI.depth = 100;
            float num = Screen.width * 1f / 1920 * 1;
            GUI.color = new Color(1, 1, 1, hei_colora);
            GUI.DrawTexture(new Rect(0, 0, Screen.width * 2, Screen.height), hei);
        }
        if (hei_colora == 0 && !pd)
        {
            hei_colora1 -= Time.deltaTime * 0.8f;
            GUI.color = new Color(1, 1, 1, hei_colora1);
            GUI.DrawTexture(new Rect(0, 0, Screen.width * 2, Screen.height), hei);
            if (hei_colora1 < -1)
            {
                gameObject.SetActive(false);
                Destroy(gameObject);
            }
        }
    }

    void Update()
    {
        
		// The model is re-picked every frame, because zhuangtai.fjwuqi can change mid-dialogue.
		// Value 4 selects fl_obj; any other value selects fj_obj. All later fj calls in Update
		// then act on whichever model is current.
		if (zhuangtai.fjwuqi == 4)
		{
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
		else
		{
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
		}

        if (chufapd)
        {
            // This runs only on the first frame the UI is found inactive, so the camera and
            // dialogue UI are switched on once per dialogue.
            if (!juqing.activeSelf)
            {
                Debug.Log("kaishi");
                juqingcamera.SetActive(true);
                juqing.SetActive(true);
            }
            if (!nozanting)
            {
                // The player is only forced to idle when grounded and not in the fuhuo, zhanbai1
                // or zhanbai2 states, with hfzhanbai false. Attacks are stopped and the idle clip
                // is crossfaded anew each frame.
                if (fj.GetComponent<CharacterController>().isGrounded)
                {
                    if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.fuhuo && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai1 && !PersonHit_nan1.hfzhanbai)
                    {
                        fj.GetComponent<PersonAttack_nan1>().stop = true;
                        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                        if (zhuangtai.fjwuqi == 1)
                        {
                            // Idle clip choice: if every listed shipin flag is 0, the plain clip
                            // plays. If only the 30, 31 and 32 groups are all 0, the "mm" clip
                            // plays. Otherwise the "nvjisi" clip plays. The same three-way test is
                            // repeated below for the beiwuqi clips.
                            if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
                            {
                                fj.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
                            }
                            else if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
                            {
                                fj.GetComponent<Animation>().CrossFade("jian_daijimm");
                            }
                            else
                            {
                                fj.GetComponent<Animation>().CrossFade("jian_daijinvjisi", 0.2f);
                                // Keeps the looping clip's time within one length, then skips the
                                // stretch between 1.85 and 2 seconds. For example, with a length
                                // of 3 and a time of 4.9, the time becomes 1.9 and is then set to
                                // 2.
                                if (fj.GetComponent<Animation>()["jian_daijinvjisi"].time > fj.GetComponent<Animation>()["jian_daijinvjisi"].length)
                                {
                                    fj.GetComponent<Animation>()["jian_daijinvjisi"].time -= fj.GetComponent<Animation>()["jian_daijinvjisi"].length;
                                }
                                if (fj.GetComponent<Animation>()["jian_daijinvjisi"].time > 1.85f && fj.GetComponent<Animation>()["jian_daijinvjisi"].time < 2f)
                                {
                                    fj.GetComponent<Animation>()["jian_daijinvjisi"].time = 2f;
                                }
                            }
                        }
                        else if (zhuangtai.fjwuqi == 4)
						{
							// Weapon value 4 has a single idle clip, with no shipin variants.
							fj.GetComponent<Animation>().CrossFade("daiji", 0.2f);
						}
						else
						{
                            if (zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
                            {
                                fj.GetComponent<Animation>().CrossFade("beiwuqi_daiji", 0.2f);
                            }
                            else if (zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0)
                            {
                                fj.GetComponent<Animation>().CrossFade("beiwuqi_daijimm");
                            }
                            else
                            {
                                fj.GetComponent<Animation>().CrossFade("beiwuqi_daijinvjisi", 0.2f);
                                if (fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length)
                                {
                                    fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time -= fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].length;
                                }
                                if (fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time > 1.85f && fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time < 2f)
                                {
                                    fj.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time = 2f;
                                }
                            }
                        }

                    }
                }
                else
                {
                    // In the air, the player is put into jumpdaiji unless already in beijishu,
                    // which is left untouched.
                    if (fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.beijishu)
                    {
                        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                    }
                }
                // Set every frame, grounded or not, so no movement input builds up during the
                // dialogue.
                fj.GetComponent<PersonAnimation_nan1>().movez = 0;
            }

            // The end condition depends on juqing_duihua: kaiguan must be false and heibianalpha
            // must have reached -0.5 or below.
            if (!juqingmain.GetComponent<juqing_duihua>().kaiguan)
            {
                if (juqingmain.GetComponent<juqing_duihua>().heibianalpha <= -0.5f)
                {
                    chufapd = false;
                    hei_colora1 = 1;
                    // Resets juqingtime, kaiguan and heibianalpha, so the shared juqing_duihua
                    // starts clean for the next dialogue that uses it.
                    juqingmain.GetComponent<juqing_duihua>().juqingtime = 0;
                    juqingmain.GetComponent<juqing_duihua>().kaiguan = true;
                    juqingmain.GetComponent<juqing_duihua>().heibianalpha = 0;

                    juqingcamera.SetActive(false);
                    if (!juqingtangle)
                    {
                        juqing.SetActive(false);
                    }
                    if (shengcheng != null)
                    {
                        shengcheng.SetActive(true);
                    }
                    if (destoryobj != null)
                    {
                        Destroy(destoryobj);
                    }
                    // Gives control back: re-enables caozuo_nan1, lifts the attack stop and clears
                    // the global dialogue flag. All of this acts on the current fj model.
                    fj.GetComponent<caozuo_nan1>().enabled = true;
                    fj.GetComponent<PersonAttack_nan1>().stop = false;
                    zhuangtai.duihuapd = false;

                    if (!juqingtangle)
                    {
                        gameObject.SetActive(false);
                    }

                }
            }

        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Only a collider whose GameObject is named exactly "fj" starts the dialogue.
        if (other.gameObject.name == "fj")
        {
            chufapd = true;
            if (!nozanting)
            {
                zhuangtai.duihuapd = true;
            }

            // These three object names each also set a zhuangtai flag as a side effect of being
            // triggered.
            if (gameObject.name == "duihua_wumian_ansha1")
            {
                zhuangtai.ansha1 = true;
            }
            if (gameObject.name == "duihua_wumian_tiaodao1")
            {
                zhuangtai.diaoxiaqu1 = true;
            }
            if (gameObject.name == "duihua_shangu")
            {
                zhuangtai.shanguduihua = 1;
            }
        }
    }

}
