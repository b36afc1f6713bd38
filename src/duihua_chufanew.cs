/*
 * Runs a story dialogue when the object named fj enters this trigger, or at Start when startgo is
 * set. While it runs it shows juqingcamera and juqing, and unless nozanting is set it holds the
 * player still and raises the shared zhuangtai.duihuapd flag. A pausing dialogue ends once the
 * juqing_duihua on juqingmain has kaiguan off and heibianalpha at -0.5 or below. A non-pausing one
 * ends as soon as the player's stop flag is set. Either way it destroys juqing, enables shengcheng
 * and deactivates itself.
 */
using UnityEngine;

public class duihua_chufanew : MonoBehaviour
{
    public bool startgo;
    public bool nozanting;
    public Texture2D hei;
    private float hei_colora = 0.0001f;
    private float hei_colora1 = 0f;
    private bool pd = true;
    public GameObject fj;
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject juqingcamera;
    public GameObject juqing;
    public GameObject juqingmain;
    public GameObject shengcheng;
    private bool chufapd;
    private int gamenum_old = 1;
    void Start()
    {
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
        // fj links to its alternate model through fangli_model or fangjin_model, and whichever is
        // set decides which object becomes fj_obj and which becomes fl_obj.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else
        {
            if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
            {
                fl_obj = fj;
                fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
            }
        }
        if (startgo)
        {
            chufapd = true;
            // Same start as OnTriggerEnter, without waiting for contact.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (!nozanting)
            {
                zhuangtai.duihuapd = true;
            }
        }
        // A value of 1 makes the canvas scale with screen height only.
        juqing.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight = 1;
    }
    void OnGUI()
    {
        if (chufapd)
        {
            GUI.depth = 100;
            GUI.color = new Color(1, 1, 1, hei_colora);
            GUI.DrawTexture(new Rect(0, 0, Screen.width * 2, Screen.height), hei);
        }
        if (hei_colora == 0 && pd == false)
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
        // Follows the model in use each frame: fl_obj when fjwuqi is 4, fj_obj otherwise.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
                fj = fl_obj;
        }
        else
        {
            if (fj != fj_obj)
                fj = fj_obj;
        }
        if (chufapd)
        {
            if (juqing.activeSelf == false)
            {
                Debug.Log("kaishi");
                juqingcamera.SetActive(true);
                juqing.SetActive(true);
            }            
            if (!nozanting)
            {
                // A grounded player is stopped and set to idle. One in the air is left to land,
                // with any state other than jump swapped for jumpdaiji.
                if (fj.GetComponent<CharacterController>().isGrounded)
                {
                    fj.GetComponent<PersonAttack_nan1>().stop = true;
                    fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                    fj.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                }
                else if (fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.jump)
                {
                    fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                }
                fj.GetComponent<PersonAnimation_nan1>().movez = 0;
            }
            // Pausing teardown also hands control back: it re-enables caozuo_nan1 and clears stop
            // and duihuapd.
            if (juqingmain.GetComponent<juqing_duihua>().kaiguan == false && juqingmain.GetComponent<juqing_duihua>().heibianalpha <= -0.5f)
            {
                chufapd = false;
                hei_colora1 = 1f;
                juqingcamera.SetActive(false);
                juqing.SetActive(false);
                Destroy(juqing);
                if (shengcheng)
                {
                    shengcheng.SetActive(true);
                }
                fj.GetComponent<caozuo_nan1>().enabled = true;
                fj.GetComponent<PersonAttack_nan1>().stop = false;
                zhuangtai.duihuapd = false;
                gameObject.SetActive(false);
            }
            // In this component stop is only set true on the pausing path, so a non-pausing
            // dialogue ends here as soon as other code halts the player.
            if (nozanting && fj.GetComponent<PersonAttack_nan1>().stop)
            {
                chufapd = false;
                hei_colora1 = 1f;
                juqingcamera.SetActive(false);
                juqing.SetActive(false);
                Destroy(juqing);
                if (shengcheng)
                {
                    shengcheng.SetActive(true);
                }
                gameObject.SetActive(false);
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            chufapd = true;
            // Disabling the trigger collider keeps this from starting the dialogue a second time.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            if (!nozanting)
            {
                zhuangtai.duihuapd = true;
            }
        }
    }
}
