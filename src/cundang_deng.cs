/*
 * Runs a save point with a limited number of uses. Start either switches the component off when
 * the static cundang_cishu has run out, or finds the object named fj and uses PersonAttack_nan1 to
 * sort its two forms into fj_obj and fl_obj. Each frame, Update picks the form that matches
 * zhuangtai.fjwuqi and measures the squared distance to it. Close by, it sets
 * xuetiao_zhujue.shibeiui, starts the qidao or qidaofl attack on a right-trigger press, and
 * watches the cundang or zhouyin_xueyong clip. Reaching that clip's 1 to 1.25 second window starts
 * the light show, refills life and nuqi, saves through HeroProperty and uses up one count.
 */
using UnityEngine;
using ralretix;

public class cundang_deng : MonoBehaviour
{
    public int cundangnum = 0;
    /// <summary>
    /// Static, so all instances share it and it lasts across scene loads. Start disables a save
    /// point when it is 0 or below. Each save lowers it by one, except while zhuangtai.cjname is
    /// sence_fenjidi5.
    /// </summary>
    static public int cundang_cishu = 1;
    static public bool cundangpd = false;
    public string cjname = "";
    private GameObject fj;
    private GameObject fj_obj;
    private GameObject fl_obj;
    private GameObject target;
    public GameObject pohuai;
    /// <summary>
    /// Set by a right-trigger press within 2 units and consumed in the within-3-units block, where
    /// it starts the attack state.
    /// </summary>
    private bool qidongpd=false;
    /// <summary>
    /// Set when the animation window is hit. That only happens under squared distance 4, so the
    /// within-3-units block applies the save in the same frame and then clears the flag.
    /// </summary>
    private bool kaiqicaidan = false;
    
    /// <summary>
    /// Seconds since the show began. Under 0.5 the lights grow and the sound and particles start,
    /// from 0.5 to 3 the lights fade, and after 3 nothing more changes.
    /// </summary>
    private float texiaotime;
    /// <summary>
    /// Once true, Update still runs the show but returns before any distance logic, so each
    /// instance saves at most once.
    /// </summary>
    private bool diyicipd=false;
    private float timecc;
    private bool pdcc = false;
    private bool kaishibiaoyan=false;
    public GameObject texiao;
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject duihua;
    static public bool duihuapd = false;
    // Use this for initialization
    void Start()
    {
        // With no uses left, the point is shown as spent: pohuai and all four effects are hidden
        // and the component is disabled, so Update never runs.
        if (cundang_cishu <= 0)
        {
            pohuai.SetActive(false);
            kaishibiaoyan = true;
            diyicipd = true;
            texiao.SetActive(false);
            texiao1.SetActive(false);
            texiao2.SetActive(false);
            texiao3.SetActive(false);
            enabled = false;
        }
        else
        {
            kaiqicaidan =false;
            
            if (fj == null)
            {
                fj = GameObject.Find("fj");
            }
            // Whichever model field is set decides which form fj currently is. With fangli_model
            // set, fj is the fj form and the model is the fl form; with fangjin_model set, it is
            // the reverse.
            if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
            {
                fj_obj = fj;
                fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
            }
            else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model)
            {
                fl_obj = fj;
                fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
            }
			if (target== null)
			{
				target=GameObject.Find("target");
			}
            pdcc = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
        // fjwuqi 4 selects fl_obj and any other value selects fj_obj, so all distances and state
        // changes below follow the form in use.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else if (fj != fj_obj)
        {
            fj = fj_obj;
        }
        if (kaishibiaoyan)
        {
            texiaotime += Time.deltaTime;
            if (texiaotime < 0.5f)
            {
                if (!texiao.GetComponent<AudioSource>().isPlaying)
                {
                    texiao.GetComponent<AudioSource>().Play();
                    texiao.GetComponent<AudioSource>().volume = 0.5f;
                    texiao.GetComponent<AudioSource>().pitch = 1.5f;
                }
                // Lerp by deltaTime times 30 closes most of the gap each frame. At 60 fps the
                // factor is 0.5, so the range goes 0, 9, 13.5 on its way to 18.
                texiao.GetComponent<Light>().range = Mathf.Lerp(texiao.GetComponent<Light>().range, 18f, Time.deltaTime * 30f);
                texiao.GetComponent<Light>().intensity = Mathf.Lerp(texiao.GetComponent<Light>().intensity, 8f, Time.deltaTime * 3f);
                // loop works as a run-once guard: the first pass turns it off and restarts the
                // system with the new settings, and later passes skip this block.
                if (texiao1.GetComponent<ParticleSystem>().loop)
                {
                    texiao1.GetComponent<ParticleSystem>().loop = false;
                    texiao1.GetComponent<ParticleSystem>().time = 0;
                    texiao1.GetComponent<ParticleSystem>().startLifetime = 3.5f;
                    texiao1.GetComponent<ParticleSystem>().maxParticles = 5000;
                    texiao1.GetComponent<ParticleSystem>().startSize = 0.158f;
                    texiao1.GetComponent<ParticleSystem>().Play();
                }
                if (texiao2.GetComponent<ParticleSystem>().loop)
                {
                    texiao2.GetComponent<ParticleSystem>().loop = false;
                    texiao2.GetComponent<ParticleSystem>().time = 0;
                    texiao2.GetComponent<ParticleSystem>().startLifetime = 3.2f;
                    texiao2.GetComponent<ParticleSystem>().maxParticles = 5000;
                    texiao2.GetComponent<ParticleSystem>().startSize = 0.158f;
                    texiao2.GetComponent<ParticleSystem>().Play();
                }
                texiao3.GetComponent<Light>().range = Mathf.Lerp(texiao3.GetComponent<Light>().range, 18f, Time.deltaTime * 30f);
            }
            else if (texiaotime >= 0.5f && texiaotime < 3)
            {
                texiao.GetComponent<Light>().range = Mathf.Lerp(texiao.GetComponent<Light>().range, 0, Time.deltaTime * 6f);
                texiao.GetComponent<Light>().intensity = Mathf.Lerp(texiao.GetComponent<Light>().intensity, 0, Time.deltaTime * 3f);
                texiao3.GetComponent<Light>().intensity = Mathf.Lerp(texiao3.GetComponent<Light>().intensity, 0, Time.deltaTime * 3f);
            }
        }
        if (diyicipd)
        {
            return;
        }
        // This is the squared distance, so the limits 4, 9, 25 and 400 below mean 2, 3, 5 and 20
        // units.
        float zhoubianju = Vector3.SqrMagnitude(gameObject.transform.position - fj.transform.position);
        if (zhoubianju < 4 && !zhuangtai.ui)
        {
            if(JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed)
			{
				qidongpd=true;
			}
            // The prompt flag is true only while no press is latched and the form is not already
            // in the qidao or qidaofl attack.
            if (!qidongpd)
            {
                if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
                fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao)
                {
                    xuetiao_zhujue.shibeiui = false;
                }
                else if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
                fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidaofl)
                {
                    xuetiao_zhujue.shibeiui = false;
                }
                else
                {
                    xuetiao_zhujue.shibeiui = true;
                }
            }
            else
            {
                xuetiao_zhujue.shibeiui = false;
            }
            // The clip-time window together with !kaishibiaoyan makes this fire once, shaking this
            // object with arguments 2 and 0.5.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
                fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao &&
                fj.GetComponent<Animation>()["cundang"].time > 1f && fj.GetComponent<Animation>()["cundang"].time < 1.25f && !kaishibiaoyan)
            {
                kaishibiaoyan = true;
                shoubing_shake.Shake(gameObject,2, 0.5f);
                kaiqicaidan =true;
            }
            else if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
                fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidaofl &&
                fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 1f && fj.GetComponent<Animation>()["zhouyin_xueyong"].time < 1.25f && !kaishibiaoyan)
            {
                kaishibiaoyan = true;
                shoubing_shake.Shake(gameObject, 2, 0.5f);
                kaiqicaidan = true;
            }
        }
        else if (zhoubianju > 4 && zhoubianju < 25)
        {
            xuetiao_zhujue.shibeiui = false;
        }
        if (zhoubianju < 400)
        {
            if (texiao)
			{
				texiao.SetActive(true);
			}
            
        }
        else
        {
            
            if (texiao)
			{
				texiao.SetActive(false);
			}
        }
        if (zhoubianju < 9)
        {
            if (qidongpd && !kaiqicaidan)
            {
                qidongpd = false;
                
                // If the show has already started, the attack state is not forced again, but the
                // form still turns to face the point.
                if (kaishibiaoyan && texiaotime != 0)
                {
                }
                else
                {
                    fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                    if (zhuangtai.fjwuqi != 4)
                    {
                        fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.qidao;
                    }
                    else
                    {
                        fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.qidaofl;
                    }

                }
                fj.transform.LookAt(gameObject.transform.position);
                // Keeps only the yaw from LookAt so the form stays upright when the point is
                // higher or lower.
                fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
            }
            if (kaiqicaidan)
            {
                kaiqicaidan = false;
                zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
                diyicipd = true;
                MsgBoxMgr.ShowMsg_0Btn("地点保存成功", null, -1, true);
				
				if (duihua&&!duihuapd)
				{
					duihuapd=true;
					duihua.SetActive(true);
				}
				ralretix.HeroProperty.SaveSceneName(this.cjname);
                ralretix.HeroProperty.SaveGameProgress(this.cundangnum);
                // This check runs before the decrement. With cundang_cishu at 1, the save sets
                // cundangpd and then drops the count to 0, so every later Start disables its save
                // point.
                if (cundang_cishu > 0)
				{
					cundangpd=true;
				}
                if (zhuangtai.cjname != "sence_fenjidi5")
                {
                    cundang_cishu--;
                }
            }

        }

    }
    
}
