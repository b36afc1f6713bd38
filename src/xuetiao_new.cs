/*
 * Draws a portrait, a life bar and a bar fed by zhuangtai.nuqi_nan1, each over a faded trailing
 * copy, plus countdown icons for two PersonAttack_nan1 cooldowns. Start fixes the bar anchors,
 * loads the textures from Resources and finds the object named fj. Update eases the trailing
 * values toward the live ones and runs the xiaoshitime timer from fj's states. OnGUI draws from
 * these values and the zhuangtai statics, skipping everything while any of several flags is set.
 */
using UnityEngine;
using DG.Tweening;
public class xuetiao_new : MonoBehaviour
{
    Texture bianxingzhan;
    Texture zhengtuo;

    Texture touxiang;
    public Texture life_di;
    public Texture life1;
    public Texture nuqi1;
    public Texture nuqi1_max;
    public Texture jingyuan;
    public Texture shuiyin;
    GameObject fj;
    public float dadix;
    public float dadiy;
    float nuqitouming;

    public float x = 60;
    public float y = 60;

    float lifeyanchi = 100;
    float tiliyanchi = 100;

    public float x1 = 65;
    public float y1 = 78;

    float nuqiyanchi = 100;

    float xiaoshitime = 60;
    // Use this for initialization
    void Start()
    {
        // Inspector values for x, y, x1 and y1 are replaced here.
        x = 105;
        y = 91;

        x1 = 105;
        y1 = 104;

        touxiang = Resources.Load("uinew/touxiang") as Texture;
        life_di = Resources.Load("uinew/dinew") as Texture;
        life1 = Resources.Load("uinew/hong") as Texture;

        nuqi1 = Resources.Load("uinew/huang1") as Texture;
        nuqi1_max = Resources.Load("uinew/huang1_max") as Texture;
        fj = GameObject.Find("fj");
        shuiyin = Resources.Load("uinew/shuiyin") as Texture;
        zhengtuo = Resources.Load("uinew/zhengtuocd") as Texture;
        bianxingzhan = Resources.Load("uinew/bianxingcd") as Texture;
    }
    // Update is called once per frame
    void Update()
    {
        // Lerp by deltaTime*2 closes about 3% of the gap per frame at 60 fps. From 100 toward 60
        // with deltaTime 0.016 the value becomes 98.72, so the faded bar lags behind changes.
        lifeyanchi = Mathf.Lerp(lifeyanchi, zhuangtai.life_nan1, Time.deltaTime * 2);

        nuqiyanchi = Mathf.Lerp(nuqiyanchi, zhuangtai.nuqi_nan1, Time.deltaTime * 2);

        // xiaoshitime resets to 0 only while fj is attacking, or dazhong is set, and the attack
        // state is none of the four listed; otherwise it counts up in seconds.
        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack || PersonAttack_nan1.dazhong)
        {
           
            if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss || fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.daodimiss || fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.jiting || fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss_jiting)
            {
                xiaoshitime += Time.deltaTime;
            }
            else
            {
                xiaoshitime = 0;
                
            }
        }
        else
        {
            xiaoshitime += Time.deltaTime;
        }

    }

    void OnGUI()
    {
        if (zhuangtai.duihuapd)
        {
            return;
        }
        if (zhuangtai.dazhaoui)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }
        if (zhuangtai.buxianshi_ui)
        {
            return;
        }
        if (Input.GetKey(KeyCode.Tab) || maincc.gamenum == 4)
        {
            return;
        }

        // yu scales the 1920-wide layout; two wide sizes get fixed factors instead: 1 rather than
        // 1.333 at 2560x1080, and 1.35 rather than 1.79 at 3440x1440.
        float yu = Screen.width* 1f / 1920f * 1f;

        if (Screen.width == 2560 && Screen.height == 1080 )
        {
            yu = 1f ;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            yu = 1.35f;
        }
        GUI.DrawTexture(new Rect(x * yu - 50f * yu + 51.8f * yu, y * yu - 55f * yu,
         touxiang.width * yu * 0.88f, touxiang.height * yu * 0.88f), touxiang);
        // At yu 1 with x 105 and lifemax 100, the background's left edge is 148.8, while the fills
        // start at 164.8.
        GUI.DrawTexture(new Rect(x * yu - zhuangtai.lifemax_nan1 * 0.05f * yu - 3 * yu + 51.8f * yu, y * yu,
         life_di.width * yu * (zhuangtai.lifemax_nan1 * 0.01f) * 0.75f, life_di.height * yu * 0.75f), life_di);
        // The trailing value is drawn first at low alpha, with the live value at full alpha on
        // top, so only recently lost life shows faded.
        GUI.color = new Color(1, 1, 1, 0.38f);
        GUI.DrawTexture(new Rect(x * yu + 8 * yu + 51.8f * yu, y * yu + 5.8f * yu,
          life1.width * yu * (lifeyanchi * 0.01f) * 0.75f, life1.height * yu * 0.75f), life1);

        // GUI.color carries over to later draws, so it is reset to opaque.
        GUI.color = new Color(1, 1, 1, 1f);

        GUI.DrawTexture(new Rect(x * yu + 8 * yu + 51.8f * yu, y * yu + 5.8f * yu,
          life1.width * yu * (zhuangtai.life_nan1 * 0.01f) * 0.75f, life1.height * yu * 0.75f), life1);


        //nuqi
        GUI.DrawTexture(new Rect(x1 * yu - zhuangtai.nuqimax_nan1 * 0.05f * yu - 3 * yu + 51.8f * yu, y1 * yu,
         life_di.width * yu * (zhuangtai.nuqimax_nan1 * 0.01f) * 0.75f, life_di.height * yu * 0.75f), life_di);
        GUI.color = new Color(1, 1, 1, 0.58f);
        GUI.DrawTexture(new Rect(x1 * yu + 8 * yu + 51.8f * yu, y1 * yu + 5.8f * yu,
          nuqi1.width * yu * (nuqiyanchi * 0.01f) * 0.75f, nuqi1.height * yu * 0.75f), nuqi1);

        GUI.color = new Color(1, 1, 1, 1f);

        GUI.DrawTexture(new Rect(x1 * yu + 8 * yu + 51.8f * yu, y1 * yu + 5.8f * yu,
          nuqi1.width * yu * (zhuangtai.nuqi_nan1 * 0.01f) * 0.75f, nuqi1.height * yu * 0.75f), nuqi1);

        // nuqitouming rises by 2*deltaTime on every OnGUI call, and Unity calls OnGUI once per GUI
        // event. The overlay shows only while the counter is between 1 and 2, and it wraps at 2,
        // so the bar blinks.
        if (zhuangtai.nuqiwuxian_time > 0)
        {
            nuqitouming += Time.deltaTime * 2;
     
            if (nuqitouming >= 1 && nuqitouming < 2)
            {
                GUI.DrawTexture(new Rect(x1 * yu + 8 * yu + 51.8f * yu, y1 * yu + 5.8f * yu,
                   nuqi1.width * yu * (zhuangtai.nuqi_nan1 * 0.01f) * 0.75f, nuqi1.height * yu * 0.75f), nuqi1_max);
            }
            else if (nuqitouming >= 2)
            {
                nuqitouming = 0;
            }

        }
        // Icons appear only while a cooldown exceeds 1; the label truncates, so 3.7 shows as 3.
        if (PersonAttack_nan1.zhengtuo_cd > 1)
        {
            GUI.DrawTexture(new Rect(x * yu + 20 * yu + 51.8f * yu, y * yu + 33 * yu, zhengtuo.width * yu * 0.38f, zhengtuo.height * yu * 0.38f), zhengtuo);
            GUI.Label(new Rect(x * yu + 49 * yu + 51.8f * yu, y * yu + 36 * yu, zhengtuo.width * yu * 0.38f, zhengtuo.height * yu * 0.38f), ((int)PersonAttack_nan1.zhengtuo_cd).ToString());
        }
        if (PersonAttack_nan1.bianxingzhan_cd > 1)
        {
            GUI.DrawTexture(new Rect(x * yu + 20 * yu + 91.8f * yu, y * yu + 33 * yu, zhengtuo.width * yu * 0.38f, zhengtuo.height * yu * 0.38f), bianxingzhan);
            GUI.Label(new Rect(x * yu + 49 * yu + 91.8f * yu, y * yu + 36 * yu, zhengtuo.width * yu * 0.38f, zhengtuo.height * yu * 0.38f), ((int)PersonAttack_nan1.bianxingzhan_cd).ToString());
        }
    }
}
