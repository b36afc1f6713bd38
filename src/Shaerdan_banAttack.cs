/*
 * Runs the character's current attack one physics step at a time, for as long as the sibling
 * Shaerdan_banAnimation reports the attack state. When that state is anything else, FixedUpdate
 * disables both colliders, hides the three jiguang objects and zeroes jiguangnum; otherwise
 * AttackUpdate dispatches on the Hero_Attack field, which Shaerdan_banCaozuo sets. Each attack
 * method is re-entered every step. It crossfades its Animation clip, sets the clip speed (often
 * from zhuangtai.hard) and switches collider boxes inside fixed clip-time windows. Near the clip's
 * end it writes cooldowns into Shaerdan_banCaozuo and sets the animation state to idle, so that
 * dispatch stops on the next step.
 */
using UnityEngine;

public class Shaerdan_banAttack : MonoBehaviour {

    public enum Hero_Attack
    {
        attack1, attack2, attack2_1, attack3, attack4, attack5, jiguang, chuchang, chaiqiao
    }

    /// <summary>
    /// Selects the method AttackUpdate runs. Start sets it to attack1, and Shaerdan_banCaozuo
    /// overwrites it each time it switches the animation state to attack.
    /// </summary>
    public Hero_Attack state;

    /// <summary>
    /// Only its BoxCollider is used here: it is enabled inside each attack's hit window and
    /// disabled by FixedUpdate whenever the state is not attack.
    /// </summary>
    public GameObject wuqi;

    /// <summary>
    /// Second collider, switched only by attack2 and reset by FixedUpdate.
    /// </summary>
    public GameObject wuqi1;

    public GameObject jiguangqianzou;

    /// <summary>
    /// Shown by jiguang from its third loop onward, and hidden by FixedUpdate or when jiguang
    /// finishes.
    /// </summary>
    public GameObject jiguanglizi;

    public GameObject jiguangtarget;

    public bool chaiqiaopd;

    public GameObject qiao;
    public GameObject xjold;
    public GameObject xjchaiqiao;
    public GameObject xjchaiqiao_daiji;

    /// <summary>
    /// Both objects are destroyed when the chaiqiao clip reaches its end threshold.
    /// </summary>
    public GameObject qiao_destory1;
    public GameObject qiao_destory2;

    public GameObject jiguangwuqi;
    /// <summary>
    /// Counts finished passes of the chaiqiao_daiji clip during jiguang. It returns to 0 after the
    /// fifth pass or whenever the state leaves attack, so an interrupted jiguang restarts from its
    /// first pass.
    /// </summary>
    public int jiguangnum;

    private void Start()
    {
        state = Hero_Attack.attack1;
    }

    private void FixedUpdate()
    {
        // Runs when the attack was ended or interrupted (for example, Shaerdan_banCaozuo forcing
        // idle). It switches off hit boxes and jiguang objects so they don't stay active.
        if (gameObject.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi1.GetComponent<BoxCollider>().enabled = false;
            jiguanglizi.SetActive(false);
            jiguangtarget.SetActive(false);
            jiguangqianzou.SetActive(false);
            jiguangnum = 0;
            return;
        }
        AttackUpdate();
    }

    private void Update()
    {
        if (gameObject.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.attack)
        {
            
        }
    }

    private void AttackUpdate()
    {
        // The switch runs one step of one attack. Every case calls CrossFade again each step, and
        // its time checks read the clip's current time, so a method never waits in place.
        if (gameObject.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case (Hero_Attack.attack1):
                    attack1();
                    break;
                case (Hero_Attack.attack2):
                    attack2();
                    break;
                case (Hero_Attack.attack2_1):
                    attack2_1();
                    break;
                case (Hero_Attack.attack3):
                    attack3();
                    break;
                case (Hero_Attack.attack4):
                    attack4();
                    break;
                case (Hero_Attack.attack5):
                    attack5();
                    break;
                case (Hero_Attack.jiguang):
                    jiguang();
                    break;
                case (Hero_Attack.chuchang):
                    chuchang();
                    break;
                case (Hero_Attack.chaiqiao):
                    chaiqiao();
                    break;
            }
        }
    }

    /// <summary>
    /// Each step this sets speed 0.9 and waits for the end threshold, length - 0.1 - fps.ccyanchi.
    /// For example, a 3 s clip with ccyanchi 0 ends once time exceeds 2.9. At that point it sets
    /// cooldowns of 2 and 1, clears Shaerdan_banCaozuo.chuchang so Caozuo stops forcing this
    /// attack, and returns to idle.
    /// </summary>
    private void chuchang()
    {
        gameObject.GetComponent<Animation>().CrossFade("chuchang", 0.2f);
        gameObject.GetComponent<Animation>()["chuchang"].speed = 0.9f;
        if (gameObject.GetComponent<Animation>()["chuchang"].time < 0.5f)
        {
        }
        if (gameObject.GetComponent<Animation>()["chuchang"].time > gameObject.GetComponent<Animation>()["chuchang"].length - 0.1f -fps.ccyanchi)
        {
            gameObject.GetComponent<Shaerdan_banCaozuo>().idletime = 2;
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 1;
            gameObject.GetComponent<Shaerdan_banCaozuo>().chuchang = false;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
        }
        if(gameObject.GetComponent<Animation>()["gongji01"].time > 0.8f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1,1,1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }

    private void chaiqiao()
    {
        // Setting cc to 9 makes Shaerdan_banCaozuo wait more than 10 seconds of non-attack time
        // (cc + 1) before it rolls for the next attack.
        chaiqiaopd = true;
        gameObject.GetComponent<Shaerdan_banCaozuo>().cc = 9;
        gameObject.GetComponent<Animation>().CrossFade("chaiqiao", 0.2f);
        gameObject.GetComponent<Animation>()["chaiqiao"].speed = 0.9f;
        // This 0.3 s clip window spans several physics steps. The IsPlaying check keeps qiaomove1
        // from restarting on each of them.
        if (gameObject.GetComponent<Animation>()["chaiqiao"].time > 3.95f && gameObject.GetComponent<Animation>()["chaiqiao"].time < 4.25f)
        {
            qiao.GetComponent<qiao_fu>().movepd = true;
            if (!qiao.GetComponent<Animation>().IsPlaying("qiaomove1"))
            {
                qiao.GetComponent<Animation>().Play("qiaomove1");
            }
            xjold.SetActive(false);
            xjchaiqiao.SetActive(true);
        }
        // This end block runs once, because the idle state it sets stops FixedUpdate from
        // dispatching here again. It starts qiaomove2, switches xjchaiqiao to xjchaiqiao_daiji and
        // destroys the two objects.
        if (gameObject.GetComponent<Animation>()["chaiqiao"].time > gameObject.GetComponent<Animation>()["chaiqiao"].length - 0.5f -fps.ccyanchi)
        {
            gameObject.GetComponent<Shaerdan_banCaozuo>().idletime = 2;
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 1;
            gameObject.GetComponent<Shaerdan_banCaozuo>().chuchang = false;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
            qiao.GetComponent<Animation>().Play("qiaomove2");
            xjchaiqiao.SetActive(false);
            xjchaiqiao_daiji.SetActive(true);
            Destroy(qiao_destory1);
            Destroy(qiao_destory2);
        }
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.8f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Speed depends on zhuangtai.hard: 0.8, 0.9 or 1.0 for values 1, 2 or 3. Any other value
    /// leaves the clip's previous speed in place.
    /// </summary>
    private void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (zhuangtai.hard == 1)
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.8f;
        }
        else if (zhuangtai.hard == 2)
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f;
        }
        else if(zhuangtai.hard == 3)
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f;
        }
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.5f)
        {
        }
        // When the clip passes length - 0.1 - fps.ccyanchi, the attack ends with idletime 2 and
        // attack1time 1.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<Shaerdan_banCaozuo>().idletime = 2;
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 1;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
        }
        // The hit box is live only between clip times 0.8 and 1.3, at unit size.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.8f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }

    private void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        // Before clip time 0.7, the wind-up plays slower on low hard values. For example, at speed
        // 0.3 (hard 1) those 0.7 clip seconds take about 2.33 real seconds. After that the clip
        // runs at speed 1.
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 0.7f)
        {
            
            if (zhuangtai.hard == 1)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 0.3f;
            }
            else if (zhuangtai.hard == 2)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 0.6f;
            }
            else if (zhuangtai.hard == 3)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 1f;
            }
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02"].speed = 1f;
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi1.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<Shaerdan_banCaozuo>().idletime = 2;
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 1;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
        }

        // Both boxes grow to 1.5 and are live between clip times 0.9 and 1.5. Outside that window
        // they shrink back to size 1.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0.9f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0.9f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.5f)
        {
            wuqi1.GetComponent<BoxCollider>().enabled = true;
            wuqi1.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.5f);
        }
        else
        {
            wuqi1.GetComponent<BoxCollider>().enabled = false;
            wuqi1.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Loops the chaiqiao_daiji clip by rewinding it, with jiguangqianzou shown during the first
    /// 1.5 s of each pass.
    /// </summary>
    private void jiguang()
    {
        gameObject.GetComponent<Animation>().CrossFade("chaiqiao_daiji", 0.2f);
        gameObject.GetComponent<Animation>()["chaiqiao_daiji"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["chaiqiao_daiji"].time < 1.5f)
        {
            jiguangqianzou.SetActive(true);
        }
        // jiguangnum becomes 2 at the end of pass two, so these objects show during passes three
        // to five.
        if(jiguangnum > 1)
        {
            jiguanglizi.SetActive(true);
            jiguangtarget.SetActive(true);
        }
       
        if (gameObject.GetComponent<Animation>()["chaiqiao_daiji"].time > gameObject.GetComponent<Animation>()["chaiqiao_daiji"].length - 0.1f - fps.ccyanchi)
        {
            // Trace: passes 1 to 5 raise jiguangnum to 1 through 5. At 5 the check passes,
            // everything is hidden and the state goes idle with short 0.1 cooldowns. Otherwise
            // time is reset to 0 and the next pass starts.
            jiguangnum ++;
            if (jiguangnum > 4)
            {
                jiguanglizi.SetActive(false);
                jiguangtarget.SetActive(false);
                jiguangqianzou.SetActive(false);
                jiguangnum = 0;
                gameObject.GetComponent<Shaerdan_banCaozuo>().idletime = 0.1f;
                gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 0.1f;
                gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
            }
            else
            {
                gameObject.GetComponent<Animation>()["chaiqiao_daiji"].time = 0;
            }
        }
    }

    /// <summary>
    /// Plays the gongji02 clip faster than attack2: speed 1.1, 1.3 or 1.5 by hard, with zhuan each
    /// step until clip time 2.8, then speed 0.7.
    /// </summary>
    private void attack2_1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            if (zhuangtai.hard == 1)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 1.1f;
            }
            else if (zhuangtai.hard == 2)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 1.3f;
            }
            else if (zhuangtai.hard == 3)
            {
                gameObject.GetComponent<Animation>()["gongji02"].speed = 1.5f;
            }
            GetComponent<Shaerdan_banAnimation>().zhuan();
            
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02"].speed = 0.7f;
        }
        // This unconditional -5·dt is offset by the windows below. Before 2.1 s movey is zeroed.
        // Between 2.1 and 2.6 the +5·dt cancels it, so the net change is 0. Between 2.6 and 3.2
        // the net change is -85·dt per step; with a 0.02 s fixed step, that is -1.7 per step.
        // Times exactly at 2.1 or 2.6 fall to the else and zero movement.
        GetComponent<Shaerdan_banAnimation>().movey -= Time.deltaTime *5;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 2.1f)
        {
            GetComponent<Shaerdan_banAnimation>().movez = 0;
            GetComponent<Shaerdan_banAnimation>().movey = 0;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 1.5f);
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.6f)
        {
            GetComponent<Shaerdan_banAnimation>().movey += Time.deltaTime * 5;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.6f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.2f)
        {
            GetComponent<Shaerdan_banAnimation>().movey -= Time.deltaTime * 80;
        }
      
        else
        {
            GetComponent<Shaerdan_banAnimation>().movez = 0;
            GetComponent<Shaerdan_banAnimation>().movey = 0;
        }
        // Ends earlier, at length - 0.3 - ccyanchi, and sets only attack1time, leaving idletime as
        // it was.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 1;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
        }
        // Uses a much smaller box than attack1 and attack2 (0.22 by 0.18 by 0.18), live between
        // clip times 2.5 and 3.1.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.22f, 0.18f, 0.18f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f, 0.08f, 0.08f);
        }
    }

    private void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        gameObject.GetComponent<Animation>()["gongji03"].speed = 1f;
        // zhuan runs only during the first 2 clip seconds. The end then sets the longest cooldowns
        // here: idletime 3 and attack1time 2.
        if (gameObject.GetComponent<Animation>()["gongji03"].time < 2)
        {
            GetComponent<Shaerdan_banAnimation>().zhuan();
        }
            if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<Shaerdan_banCaozuo>().idletime = 3;
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 2;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
        }
    }

    private void attack4()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (zhuangtai.hard == 1)
        {
            gameObject.GetComponent<Animation>()["gongji04"].speed = 1f;
        }
        else if (zhuangtai.hard == 2)
        {
            gameObject.GetComponent<Animation>()["gongji04"].speed = 1.2f;
        }
        else if (zhuangtai.hard == 3)
        {
            gameObject.GetComponent<Animation>()["gongji04"].speed = 1.4f;
        }
        // Unlike attack3, zhuan runs on every step of this clip. The end sets only attack1time.
        GetComponent<Shaerdan_banAnimation>().zhuan();
       
        if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 1;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;

        }

    }

    private void attack5()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (zhuangtai.hard == 1)
        {
            gameObject.GetComponent<Animation>()["gongji05"].speed = 1f;
        }
        else if (zhuangtai.hard == 2)
        {
            gameObject.GetComponent<Animation>()["gongji05"].speed = 1.2f;
        }
        else if (zhuangtai.hard == 3)
        {
            gameObject.GetComponent<Animation>()["gongji05"].speed = 1.4f;
        }
        // For the first 4.8 clip seconds, the character turns with zhuan and the camera shakes.
        if (gameObject.GetComponent<Animation>()["gongji05"].time < 4.8f)
        {
            GetComponent<Shaerdan_banAnimation>().zhuan();
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 2.5f);
        }
        // movey is assigned, not accumulated, so it holds at -5·dt each step, and movez is held at
        // 0.
        GetComponent<Shaerdan_banAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<Shaerdan_banAnimation>().movez = 0;

        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.3f - fps.ccyanchi)
        {
            gameObject.GetComponent<Shaerdan_banCaozuo>().attack1time = 1;
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;

        }
    }

    private void Lookat_Target()
    {
 
    }

}
