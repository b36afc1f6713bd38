/*
 * Runs, each frame, the effects and spawns of one enemy unit whose behaviour is picked by the
 * integer zhonglei read from the sibling YaoluCaozuo component. For kinds 1 to 4 it keeps the red,
 * blue and green warning objects hidden unless the matching attack is running. For kind 5 it
 * raises the unit out of the ground, then shows the entries of gou one by one and finally sets
 * YaoluHit.life to -1. For every kind, while YaoluAnimation reports the attack state, it reads the
 * current YaoluAttack state and that attack's elapsed timer to fade in warning lights and to spawn
 * prefabs in short time windows. The flags chufa and chufa1 make each window spawn only once, and
 * the shared quaternion cc carries each spawn's rotation.
 */
using UnityEngine;

public class YaoluEffect : MonoBehaviour
{
    /// <summary>
    /// One-shot latch for every timed spawn except daqipao. It is set when a window fires and
    /// cleared only when the timer lies outside every window of that attack. Without it, a 0.2 s
    /// window at 60 fps spans about 12 frames and would spawn about 12 copies.
    /// </summary>
    bool chufa;
    /// <summary>
    /// Separate latch for the daqipao spawns of attack5. The daqipao window 10 to 10.2 overlaps the
    /// shuipao window 10 to 10.2, so with a single flag only one of the two spawns would fire
    /// there.
    /// </summary>
    bool chufa1;
    /// <summary>
    /// Red pair (material object plus the redtishi light) belongs to attack1, blue to attack2 and
    /// green to attack3. Update deactivates them and writes 0 to the material's _Alpha and to the
    /// light intensity whenever their attack is not running.
    /// </summary>
    public GameObject pofangcaizhi_red;
    public GameObject redtishi;

    public GameObject pofangcaizhi_blue;
    public GameObject bluetishi;

    public GameObject pofangcaizhi_green;
    public GameObject greentishi;

    /// <summary>
    /// Spawned once per attack1, when attack1time is between 2 and 2.3, 0.5 units above the unit.
    /// </summary>
    public GameObject gongji1;//开场气弹
    /// <summary>
    /// Spawned once per attack2, when attack2time is between 1.3 and 1.5, 1.2 units up. Its
    /// jiansutexiao or jiansutexiao_fangyuta component is filled in right after spawning.
    /// </summary>
    public GameObject gongji2_jiansu;//加速光球
    /// <summary>
    /// Spawned once per attack3, when attack3time is between 2 and 2.3, 0.6 units up.
    /// </summary>
    public GameObject gongji3_jiaxue;//加血光球

    /// <summary>
    /// Used only by kind 5: entry gounum is moved near the unit and activated each time goutime
    /// wraps past 4.5.
    /// </summary>
    public GameObject[] gou;
    /// <summary>
    /// Scales both the growth rate of goutime and the window in which zhaohuan2 is spawned. With
    /// gouspeed 1 and hard below 5, goutime grows 1 per second, so one gou appears every 4.5 s.
    /// With hard 5 or more it grows 1.6 per second, so one appears about every 2.8 s.
    /// </summary>
    public float gouspeed = 1f;
    /// <summary>
    /// Spawned once in Start for kind 5, 0.2 units above the sunken starting position.
    /// </summary>
    public GameObject zhaohuantu;
    public GameObject zhaohuanxuanzhuan;
    /// <summary>
    /// Kind 5 sets these particle start sizes to goutime * 0.6 each frame, so they grow from 0 to
    /// about 2.7 over a cycle and snap back when goutime resets.
    /// </summary>
    public GameObject zhaohuantexiao1;
    public GameObject zhaohuantexiao2;
    public GameObject zhaohuantexiao3;
    /// <summary>
    /// Its range tracks goutime directly, following the same 0 to 4.5 sawtooth as the particle
    /// sizes.
    /// </summary>
    public GameObject zhaohuanlight;
    /// <summary>
    /// Spawned 0.9 units up once per goutime cycle, when goutime passes through 0.5 to 0.7 times
    /// gouspeed.
    /// </summary>
    public GameObject zhaohuan2;
    //熏香之王
    public GameObject gongji4qishou1;
    public GameObject gongji4qishou2;
    public GameObject gongji4qishou3;
    public GameObject gongji4qishou4;
    /// <summary>
    /// gongji4qishou1 to 4 are shown during the first second of attack4 and gongji4_1 to 4 from 1
    /// to 20 s. attack7 uses only the first two of each.
    /// </summary>
    public GameObject gongji4_1;
    public GameObject gongji4_2;
    public GameObject gongji4_3;
    public GameObject gongji4_4;
    /// <summary>
    /// Fire prefabs spawned in pairs by attack4 and attack8: huoqiushangsheng 2 units up, flipped
    /// 180 degrees on x, and huoqiuzadi at the unit's feet, whose hdgongji4 component is given the
    /// target.
    /// </summary>
    public GameObject huoqiushangsheng;
    public GameObject huoqiuzadi;
    //海妖

    public GameObject gongji5qishou1;
    public GameObject gongji5qishou2;
    public GameObject gongji5qishou3;
    public GameObject gongji5qishou4;
    public GameObject shuipao;

    /// <summary>
    /// Shown only while attack5time is between 10 and 20.
    /// </summary>
    public GameObject dashuipaoqishou;
    GameObject daqipaotishi;
    /// <summary>
    /// Spawned by attack5 at 10, 13, 16 and 19 s, guarded by chufa1.
    /// </summary>
    public GameObject daqipao;
    public GameObject daqipao1;
    public int xiaobingnum;
    public GameObject bossxiaobing1;
    public GameObject bossxiaobing2;
    public GameObject bossxiaobing3;
    public GameObject bossxiaobing4;
    public GameObject bossxiaobing5;
    public GameObject bossxiaobing6;
    public GameObject bossxiaobing7;
    public GameObject bossxiaobing8;
    public GameObject bossxiaobing9;

    /// <summary>
    /// Starts at 4 instead of 0, so the first gou of kind 5 appears only 0.5 / gouspeed seconds
    /// after the unit finishes rising (at rate 1). The first particle size is 2.4.
    /// </summary>
    float goutime = 4f;
    /// <summary>
    /// Index of the next gou to activate. It rises by one per cycle and is compared with
    /// gou.Length, or with 2, to decide when YaoluHit.life is set to -1.
    /// </summary>
    int gounum;
    /// <summary>
    /// Chooses how deep kind 5 starts: 6 units below its placed height when false, 1 unit when
    /// true. At the rise speed of 1.25 per second this is about 4.8 s versus 0.8 s of rising.
    /// </summary>
    public bool suchu = false;

    public GameObject guaiwu_jiansu1;
    public GameObject guaiwu_jiansu2;
    public GameObject guaiwu_jiansu3;

    public GameObject fj_jiansu1;
    public GameObject fj_jiansu2;
    public GameObject fj_jiansu3;

    /// <summary>
    /// Scratch rotation shared by every spawn. Each spawn overwrites its eulerAngles just before
    /// Instantiate, so no value carries over from one spawn to the next.
    /// </summary>
    Quaternion cc = new Quaternion();
    /// <summary>
    /// For kinds 1 to 4, hides the three colored material objects at start. For kind 5, spawns
    /// zhaohuantu and sinks the unit so that Update can raise it back to its placed height.
    /// </summary>
    void Start()
    {
        // Every check reads zhonglei through GetComponent each time. The object must carry
        // YaoluCaozuo, or the null result throws here and in Update.
        if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 1 || this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 2 || this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 3 || this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 4)
        {

            pofangcaizhi_red.SetActive(false);

            pofangcaizhi_blue.SetActive(false);

            pofangcaizhi_green.SetActive(false);


        }
        if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 5)
        {
            // Adds -270 degrees on x to the unit's own rotation, which gives the same orientation
            // as +90 degrees. The same offset is used for the gongji1, gongji2_jiansu,
            // gongji3_jiaxue and zhaohuan2 spawns.
            Vector3 q = transform.rotation.eulerAngles;
            q += new Vector3(-270, 0, 0);
            cc.eulerAngles = q;
            Instantiate(zhaohuantu, transform.position + new Vector3(0, 0.2f, 0), cc);
            // Remembers the placed height before sinking. Update's kind 5 branch moves the unit
            // upward until it is back at posyold, and only then starts the goutime cycle.
            posyold = transform.position.y;
            if (!suchu)
                transform.position = new Vector3(transform.position.x, posyold - 6, transform.position.z);
            else
                transform.position = new Vector3(transform.position.x, posyold - 1, transform.position.z);
        }
    }

    float posyold;
    float posy;
    // Update is called once per frame
    void Update()
    {
        // Requires an AudioSource on the object. Rewinding to 0 once past 3.5 s loops the first
        // 3.5 s of the clip, provided the source keeps playing.
        if (this.GetComponent<AudioSource>().time > 3.5)
        {
            this.GetComponent<AudioSource>().time = 0;//持续播放3.5秒的音效，防止有后摇
        }
        // Kind 1 owns only the red pair. It hides that pair unless the unit is attacking with
        // attack1, and hides the blue and green lights every frame. The attack switch below can
        // then turn the red light on again in the same frame.
        if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 1)
        {
            if (this.gameObject.GetComponent<YaoluAnimation>().state != YaoluAnimation.Hero_State.attack)
            {
                pofangcaizhi_red.SetActive(false);
                // Accessing Renderer.material gives this renderer its own material instance, so
                // writing _Alpha here does not change other objects that share the asset.
                pofangcaizhi_red.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                redtishi.SetActive(false);
                redtishi.GetComponent<Light>().intensity = 0;//如果不攻击
            }
            else if (this.gameObject.GetComponent<YaoluAttack>().state != YaoluAttack.Hero_Attack.attack1)
            {
                pofangcaizhi_red.SetActive(false);
                pofangcaizhi_red.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                redtishi.SetActive(false);
                redtishi.GetComponent<Light>().intensity = 0;//攻击2，3
            }
            bluetishi.SetActive(false);
            bluetishi.GetComponent<Light>().intensity = 0;//非2类攻击
            greentishi.SetActive(false);
            greentishi.GetComponent<Light>().intensity = 0;//非3类攻击


        }
        else if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 2)
        {
            // Kind 2 mirrors kind 1 for the blue pair and attack2, and hides the red and green
            // lights every frame.
            if (this.gameObject.GetComponent<YaoluAnimation>().state != YaoluAnimation.Hero_State.attack)
            {
                pofangcaizhi_blue.SetActive(false);
                pofangcaizhi_blue.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                bluetishi.SetActive(false);
                bluetishi.GetComponent<Light>().intensity = 0;//如果不攻击

            }
            else if (this.gameObject.GetComponent<YaoluAttack>().state != YaoluAttack.Hero_Attack.attack2)
            {
                pofangcaizhi_blue.SetActive(false);
                pofangcaizhi_blue.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                bluetishi.SetActive(false);
                bluetishi.GetComponent<Light>().intensity = 0;//如果不攻击

            }
            redtishi.SetActive(false);
            redtishi.GetComponent<Light>().intensity = 0;//非1类攻击
            greentishi.SetActive(false);
            greentishi.GetComponent<Light>().intensity = 0;//非3类攻击
        }
        else if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 3)
        {
            // Kind 3 mirrors kind 1 for the green pair and attack3.
            if (this.gameObject.GetComponent<YaoluAnimation>().state != YaoluAnimation.Hero_State.attack)
            {
                pofangcaizhi_green.SetActive(false);
                pofangcaizhi_green.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                greentishi.SetActive(false);
                greentishi.GetComponent<Light>().intensity = 0;//如果不攻击
            }
            else if (this.gameObject.GetComponent<YaoluAttack>().state != YaoluAttack.Hero_Attack.attack3)
            {
                pofangcaizhi_green.SetActive(false);
                pofangcaizhi_green.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                greentishi.SetActive(false);
                greentishi.GetComponent<Light>().intensity = 0;//如果不攻击
            }
            redtishi.SetActive(false);
            redtishi.GetComponent<Light>().intensity = 0;//非1类攻击
            bluetishi.SetActive(false);
            bluetishi.GetComponent<Light>().intensity = 0;//非2类攻击
        }
        else if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 4)
        {
            // Kind 4 owns all three pairs. When not attacking it hides all of them. When
            // attacking, only the first matching else-if below runs each frame. With attack2 or
            // attack3 active only the red pair is hidden, and with attack1 active only the blue
            // pair is hidden.
            if (this.gameObject.GetComponent<YaoluAnimation>().state != YaoluAnimation.Hero_State.attack)
            {
                pofangcaizhi_red.SetActive(false);
                pofangcaizhi_red.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                redtishi.SetActive(false);
                redtishi.GetComponent<Light>().intensity = 0;//如果不攻击

                pofangcaizhi_blue.SetActive(false);
                pofangcaizhi_blue.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                bluetishi.SetActive(false);
                bluetishi.GetComponent<Light>().intensity = 0;//如果不攻击


                pofangcaizhi_green.SetActive(false);
                pofangcaizhi_green.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                greentishi.SetActive(false);
                greentishi.GetComponent<Light>().intensity = 0;//如果不攻击

            }
            else if (this.gameObject.GetComponent<YaoluAttack>().state != YaoluAttack.Hero_Attack.attack1)
            {
                pofangcaizhi_red.SetActive(false);
                pofangcaizhi_red.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                redtishi.SetActive(false);
                redtishi.GetComponent<Light>().intensity = 0;

            }
            else if (this.gameObject.GetComponent<YaoluAttack>().state != YaoluAttack.Hero_Attack.attack2)
            {
                pofangcaizhi_blue.SetActive(false);
                pofangcaizhi_blue.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                bluetishi.SetActive(false);
                bluetishi.GetComponent<Light>().intensity = 0;//如果不攻击

            }
            else if (this.gameObject.GetComponent<YaoluAttack>().state != YaoluAttack.Hero_Attack.attack3)
            {
                pofangcaizhi_green.SetActive(false);
                pofangcaizhi_green.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                greentishi.SetActive(false);
                greentishi.GetComponent<Light>().intensity = 0;//如果不攻击
            }
        }
        else if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 5)
        {
            // Driven by goutime every frame, including while the unit is still rising and goutime
            // is held at its value.
            zhaohuantexiao1.GetComponent<ParticleSystem>().startSize = goutime * 0.6f;
            zhaohuantexiao2.GetComponent<ParticleSystem>().startSize = goutime * 0.6f;
            zhaohuantexiao3.GetComponent<ParticleSystem>().startSize = goutime * 0.6f;
            zhaohuanlight.GetComponent<Light>().range = goutime;
            // The window scales with gouspeed. With gouspeed 1 it is 0.5 to 0.7, so zhaohuan2
            // appears roughly 0.5 s into each 4.5 s cycle at rate 1. chufa is cleared outside the
            // window so the next cycle can fire again.
            if (goutime > 0.5f * gouspeed && goutime < 0.7f * gouspeed && chufa == false)
            {
                chufa = true;
                Vector3 q = transform.rotation.eulerAngles;
                q += new Vector3(-270, 0, 0);
                cc.eulerAngles = q;
                Instantiate(zhaohuan2, transform.position + new Vector3(0, 0.9f, 0), cc);
            }
            else if (goutime < 0.5f * gouspeed || goutime > 0.7f * gouspeed)
            {
                chufa = false;
            }
            // While below its remembered height the unit rises 1.25 units per second and goutime
            // does not advance. The last step can overshoot posyold slightly, after which this
            // branch stops.
            if (this.gameObject.transform.position.y < posyold)
            {
                this.gameObject.transform.position += new Vector3(0f, Time.deltaTime * 1.25f, 0f);
            }
            else
            {

                // zhuangtai.hard is read every frame, so a change in difficulty alters the speed
                // of the cycle already in progress.
                if (zhuangtai.hard < 5)
                    goutime += Time.deltaTime * 1f * gouspeed;
                else
                    goutime += Time.deltaTime * 1.6f * gouspeed;
                // When goutime passes 4.5 it restarts at 0 and exactly one entry is shown. The
                // loop only acts on the index equal to gounum, so once gounum reaches gou.Length
                // nothing more is activated.
                if (goutime > 4.5f)
                {
                    goutime = 0;
                    for (int i = 0; i < gou.Length; i++)
                    {
                        if (i == gounum)
                        {
                            // Random.Range with int bounds excludes the upper bound, so each
                            // offset is one of -20 to 19, scaled to -2.0 to 1.9 units on x and z,
                            // plus 0.2 up.
                            gou[i].transform.position = this.gameObject.transform.position + new Vector3(Random.Range(-20, 20) * 0.1f, 0.2f, Random.Range(-20, 20) * 0.1f);
                            gou[i].SetActive(true);
                        }
                    }
                    // The life checks use ==, so with an empty gou array gounum goes 1, 2, and so
                    // on, never equals 0, and life is never set here.
                    gounum++;
                    // Outside the named scene, life is set to -1 after the last gou is shown. For
                    // example, with 3 entries, gouspeed 1 and hard 3, the shows happen about 0.5
                    // s, 5 s and 9.5 s after rising, and life is set at the third.
                    if (zhuangtai.cjname != "sence_shiwandilao2_roguelikefan")
                    {
                        if (gounum == gou.Length)
                        {
                            this.gameObject.GetComponent<YaoluHit>().life = -1f;
                        }
                    }
                    else
                    {
                        // In the named scene, difficulty above 2 keeps the full count. Otherwise
                        // life is set after the second gou, whatever the array length.
                        if (zhuangtai.hard > 2)
                        {
                            if (gounum == gou.Length)
                            {
                                this.gameObject.GetComponent<YaoluHit>().life = -1f;
                            }
                        }
                        else
                        {
                            if (gounum == 2)
                            {
                                this.gameObject.GetComponent<YaoluHit>().life = -1f;
                            }
                        }
                    }
                }
            }
        }

        else if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6)
        {
            // Kind 6 hides every attack4 and attack5 helper object whenever the unit is not
            // attacking. This is the only place here that hides them outside the attack switch.
            if (this.gameObject.GetComponent<YaoluAnimation>().state != YaoluAnimation.Hero_State.attack)
            {
                gongji4qishou1.SetActive(false);
                gongji4qishou2.SetActive(false);
                gongji4qishou3.SetActive(false);
                gongji4qishou4.SetActive(false);
                gongji4_1.SetActive(false);
                gongji4_2.SetActive(false);
                gongji4_3.SetActive(false);
                gongji4_4.SetActive(false);

                gongji5qishou1.SetActive(false);
                gongji5qishou2.SetActive(false);
                gongji5qishou3.SetActive(false);
                gongji5qishou4.SetActive(false);
                dashuipaoqishou.SetActive(false);
            }
        }
        // Runs for every zhonglei. It reads the YaoluAttack state and that attack's timer each
        // frame, and only the listed attack states have effects here.
        if (this.gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.attack)
        {
            switch (this.gameObject.GetComponent<YaoluAttack>().state)
            {
                case YaoluAttack.Hero_Attack.attack1:
                    // During 0 to 2.1 s the light eases toward intensity 8. Lerp with
                    // Time.deltaTime closes about that fraction of the gap each frame, so starting
                    // from 0 the intensity is roughly 8(1 - e^-t), about 7 by 2.1 s.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack1time > 0 && this.gameObject.GetComponent<YaoluAttack>().attack1time < 2.1f)
                    {
                        redtishi.SetActive(true);
                        redtishi.GetComponent<Light>().intensity = Mathf.Lerp(redtishi.GetComponent<Light>().intensity, 8, Time.deltaTime);
                    }
                    else
                    {
                        pofangcaizhi_red.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi_red.SetActive(false);
                        redtishi.SetActive(false);
                        redtishi.GetComponent<Light>().intensity = 0;
                    }

                    // The reset branch covers only times outside 2 to 2.3. At exactly 2 or 2.3
                    // neither branch runs, and chufa keeps its value.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack1time > 2f && this.gameObject.GetComponent<YaoluAttack>().attack1time < 2.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 q = transform.rotation.eulerAngles;
                        q += new Vector3(-270, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(gongji1, transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack1time < 2f || this.gameObject.GetComponent<YaoluAttack>().attack1time > 2.3f)
                    {
                        chufa = false;

                    }
                    break;

                case YaoluAttack.Hero_Attack.attack2:
                    // The blue light stays on for most of attack2, from 0 to 12.1 s, while the
                    // projectile is spawned early, between 1.3 and 1.5 s.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack2time > 0 && this.gameObject.GetComponent<YaoluAttack>().attack2time < 12.1f)
                    {
                        bluetishi.SetActive(true);
                        bluetishi.GetComponent<Light>().intensity = Mathf.Lerp(bluetishi.GetComponent<Light>().intensity, 8, Time.deltaTime);
                    }
                    else
                    {
                        pofangcaizhi_blue.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi_blue.SetActive(false);
                        bluetishi.SetActive(false);
                        bluetishi.GetComponent<Light>().intensity = 0;
                    }

                    if (this.gameObject.GetComponent<YaoluAttack>().attack2time > 1.3f && this.gameObject.GetComponent<YaoluAttack>().attack2time < 1.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 q = transform.rotation.eulerAngles;
                        q += new Vector3(-270, 0, 0);
                        cc.eulerAngles = q;
                        GameObject w = Instantiate(gongji2_jiansu, transform.position + new Vector3(0, 1.2f, 0), cc);
                        // fangyutapd selects which component the spawned prefab must carry. When
                        // it is false the prefab also gets YaoluAnimation's current target, so
                        // that target must be set at this moment.
                        if (this.gameObject.GetComponent<YaoluCaozuo>().fangyutapd == false)
                        {
                            w.GetComponent<jiansutexiao>().target = this.gameObject.GetComponent<YaoluAnimation>().target.gameObject;
                            w.GetComponent<jiansutexiao>().boss = this.gameObject;
                        }
                        else
                        {
                            w.GetComponent<jiansutexiao_fangyuta>().boss = this.gameObject;
                        }
                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack2time < 1.3f || this.gameObject.GetComponent<YaoluAttack>().attack2time > 1.5f)
                    {
                        chufa = false;

                    }
                    break;

                case YaoluAttack.Hero_Attack.attack3:
                    // Same pattern as attack1 with the green light, spawning gongji3_jiaxue
                    // between 2 and 2.3 s.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack3time > 0 && this.gameObject.GetComponent<YaoluAttack>().attack3time < 2.1f)
                    {
                        greentishi.SetActive(true);
                        greentishi.GetComponent<Light>().intensity = Mathf.Lerp(greentishi.GetComponent<Light>().intensity, 8, Time.deltaTime);
                    }
                    else
                    {
                        pofangcaizhi_green.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi_green.SetActive(false);
                        greentishi.SetActive(false);
                        greentishi.GetComponent<Light>().intensity = 0;
                    }

                    if (this.gameObject.GetComponent<YaoluAttack>().attack3time > 2f && this.gameObject.GetComponent<YaoluAttack>().attack3time < 2.3f && chufa == false)
                    {
                        chufa = true;
                        Vector3 q = transform.rotation.eulerAngles;
                        q += new Vector3(-270, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(gongji3_jiaxue, transform.position + new Vector3(0, 0.6f, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack3time < 2f || this.gameObject.GetComponent<YaoluAttack>().attack3time > 2.3f)
                    {
                        chufa = false;

                    }
                    break;

                case YaoluAttack.Hero_Attack.attack4:
                    // Phases by attack4time: 0 to 1 shows the four qishou objects, and 1 to 20
                    // also shows the four gongji4 objects without hiding the qishou. Any other
                    // time, including after 20, hides all eight.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack4time > 0f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 1f)
                    {
                        gongji4qishou1.SetActive(true);
                        gongji4qishou2.SetActive(true);
                        gongji4qishou3.SetActive(true);
                        gongji4qishou4.SetActive(true);

                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack4time > 1f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 20f)
                    {
                        gongji4_1.SetActive(true);
                        gongji4_2.SetActive(true);
                        gongji4_3.SetActive(true);
                        gongji4_4.SetActive(true);
                    }
                    else
                    {
                        gongji4qishou1.SetActive(false);
                        gongji4qishou2.SetActive(false);
                        gongji4qishou3.SetActive(false);
                        gongji4qishou4.SetActive(false);
                        gongji4_1.SetActive(false);
                        gongji4_2.SetActive(false);
                        gongji4_3.SetActive(false);
                        gongji4_4.SetActive(false);
                    }

                    // Eight 0.2 s windows, one per second from 12 to 19, so the attack drops eight
                    // fire pairs. All of them read the shared chufa, which the gap test below
                    // clears between windows.
                    if ((this.gameObject.GetComponent<YaoluAttack>().attack4time > 12 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 12.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 13 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 13.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 14 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 14.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 15 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 15.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 16 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 16.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 17 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 17.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 18 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 18.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 19 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 19.2f && chufa == false))
                    {
                        chufa = true;
                        Vector3 q = transform.rotation.eulerAngles;
                        // +180 degrees on x for the rising fireball, then -90 degrees on x for the
                        // falling one, both relative to the unit's current rotation.
                        q += new Vector3(180, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(huoqiushangsheng, transform.position + new Vector3(0, 2f, 0), cc);

                        q = transform.rotation.eulerAngles;
                        q += new Vector3(-90, 0, 0);
                        cc.eulerAngles = q;
                        GameObject w = Instantiate(huoqiuzadi, transform.position + new Vector3(0, 0, 0), cc);
                        // The falling fireball takes YaoluCaozuo's target and this object as HF.
                        // one is set for every pair except the last one, at 19 s.
                        w.GetComponent<hdgongji4>().target = this.gameObject.GetComponent<YaoluCaozuo>().target;
                        w.GetComponent<hdgongji4>().HF = this.gameObject;
                        if (this.gameObject.GetComponent<YaoluAttack>().attack4time < 19)
                        {
                            w.GetComponent<hdgongji4>().one = true;
                        }

                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack4time < 12 || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 12.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 13)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 13.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 14) || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 14.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 15)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 15.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 16) || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 16.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 17)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 17.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 18) || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 18.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 19)
                         || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 19.2f))
                    {
                        // The gap test lists exactly the spaces between the windows plus
                        // everything past 19.2, so the latch reopens once per second.
                        chufa = false;

                    }
                    break;

                case YaoluAttack.Hero_Attack.attack7:
                    // attack7 reads attack4time, not a timer of its own, and shows only the first
                    // two qishou and gongji4 objects. Its else branch is empty, so hiding them
                    // again is left to the kind 6 branch.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack4time > 0f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 1f)
                    {
                        gongji4qishou1.SetActive(true);
                        gongji4qishou2.SetActive(true);

                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack4time > 1f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 20f)
                    {
                        gongji4_1.SetActive(true);
                        gongji4_2.SetActive(true);
                    }
                    else
                    {

                    }
                    break;
                case YaoluAttack.Hero_Attack.attack8:


                    // Seven windows at 2, 5, 8, 11, 14, 17 and 19 s. Each spawns the same fire
                    // pair as attack4, and here one is set on every pair, including the last.
                    if ((this.gameObject.GetComponent<YaoluAttack>().attack4time > 2 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 2.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 5 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 5.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 8 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 8.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 11 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 11.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 14 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 14.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 17 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 17.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 19 && this.gameObject.GetComponent<YaoluAttack>().attack4time < 19.2f && chufa == false))

                    {
                        chufa = true;
                        Vector3 q = transform.rotation.eulerAngles;
                        q += new Vector3(180, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(huoqiushangsheng, transform.position + new Vector3(0, 2f, 0), cc);

                        q = transform.rotation.eulerAngles;
                        q += new Vector3(-90, 0, 0);
                        cc.eulerAngles = q;
                        GameObject w = Instantiate(huoqiuzadi, transform.position + new Vector3(0, 0, 0), cc);
                        w.GetComponent<hdgongji4>().target = this.gameObject.GetComponent<YaoluCaozuo>().target;
                        w.GetComponent<hdgongji4>().HF = this.gameObject;
                        w.GetComponent<hdgongji4>().one = true;
                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack4time < 2 || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 2.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 5)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 5.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 8) || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 8.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 11)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 11.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 14) || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 14.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 17)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 17.2f && this.gameObject.GetComponent<YaoluAttack>().attack4time < 19)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack4time > 19.2f))
                    {
                        chufa = false;

                    }

                    break;
                case YaoluAttack.Hero_Attack.attack5:
                    // The four spawn points are shown in the first second and, since the 1 to 20
                    // branch changes nothing, they stay visible until attack5time leaves 0 to 20.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack5time > 0f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 1f)
                    {
                        gongji5qishou1.SetActive(true);
                        gongji5qishou2.SetActive(true);
                        gongji5qishou3.SetActive(true);
                        gongji5qishou4.SetActive(true);
                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack5time > 1f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 20f)
                    {
                    }
                    else
                    {
                        gongji5qishou1.SetActive(false);
                        gongji5qishou2.SetActive(false);
                        gongji5qishou3.SetActive(false);
                        gongji5qishou4.SetActive(false);
                    }
                    // The big-bubble marker is shown from 10 to 20 s, the same span in which
                    // daqipao is spawned.
                    if (this.gameObject.GetComponent<YaoluAttack>().attack5time > 10f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 20f)
                    {
                        dashuipaoqishou.SetActive(true);
                    }
                    else
                    {
                        dashuipaoqishou.SetActive(false);
                    }
                    // Twenty windows, one per second from 1 to 20. Each fires from all four spawn
                    // points.
                    if ((this.gameObject.GetComponent<YaoluAttack>().attack5time > 1 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 1.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 2 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 2.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 3 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 3.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 4 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 4.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 5 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 5.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 6 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 6.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 7 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 7.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 8 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 8.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 9 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 9.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 10 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 10.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 11 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 11.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 12 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 12.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 13 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 13.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 14 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 14.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 15 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 15.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 16 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 16.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 17 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 17.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 18 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 18.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 19 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 19.2f && chufa == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 20 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 20.2f && chufa == false))
                    {
                        chufa = true;
                        Vector3 q = gongji5qishou1.transform.rotation.eulerAngles;
                        q += new Vector3(0, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(shuipao, gongji5qishou1.transform.position + new Vector3(0, 0, 0) - gongji5qishou1.transform.forward, cc);
                        // From the window at 8 s onward (8 to 8.2 already passes > 8), each point
                        // fires a fan of three: straight, +35 and -35 degrees of yaw. Windows 1 to
                        // 7 give 4 bubbles each and windows 8 to 20 give 12, so 28 + 156 = 184 in
                        // all.
                        if (this.gameObject.GetComponent<YaoluAttack>().attack5time > 8)
                        {
                            q += new Vector3(0, 35, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou1.transform.position + new Vector3(0, 0, 0) - gongji5qishou1.transform.forward, cc);
                            // Subtracting 70 from the +35 just applied leaves the third bubble at
                            // -35 degrees from the point's own yaw.
                            q += new Vector3(0, -70, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou1.transform.position + new Vector3(0, 0, 0) - gongji5qishou1.transform.forward, cc);
                        }
                        q = gongji5qishou2.transform.rotation.eulerAngles;
                        q += new Vector3(0, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(shuipao, gongji5qishou2.transform.position + new Vector3(0, 0, 0) - gongji5qishou2.transform.forward, cc);
                        if (this.gameObject.GetComponent<YaoluAttack>().attack5time > 8)
                        {
                            q += new Vector3(0, 35, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou2.transform.position + new Vector3(0, 0, 0) - gongji5qishou2.transform.forward, cc);
                            q += new Vector3(0, -70, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou2.transform.position + new Vector3(0, 0, 0) - gongji5qishou2.transform.forward, cc);
                        }
                        q = gongji5qishou3.transform.rotation.eulerAngles;
                        q += new Vector3(0, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(shuipao, gongji5qishou3.transform.position + new Vector3(0, 0, 0) - gongji5qishou3.transform.forward, cc);
                        if (this.gameObject.GetComponent<YaoluAttack>().attack5time > 8)
                        {
                            q += new Vector3(0, 35, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou3.transform.position + new Vector3(0, 0, 0) - gongji5qishou3.transform.forward, cc);
                            q += new Vector3(0, -70, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou3.transform.position + new Vector3(0, 0, 0) - gongji5qishou3.transform.forward, cc);
                        }
                        q = gongji5qishou4.transform.rotation.eulerAngles;
                        q += new Vector3(0, 0, 0);
                        cc.eulerAngles = q;
                        Instantiate(shuipao, gongji5qishou4.transform.position + new Vector3(0, 0, 0) - gongji5qishou4.transform.forward, cc);
                        if (this.gameObject.GetComponent<YaoluAttack>().attack5time > 8)
                        {
                            q += new Vector3(0, 35, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou4.transform.position + new Vector3(0, 0, 0) - gongji5qishou4.transform.forward, cc);
                            q += new Vector3(0, -70, 0);
                            cc.eulerAngles = q;
                            Instantiate(shuipao, gongji5qishou4.transform.position + new Vector3(0, 0, 0) - gongji5qishou4.transform.forward, cc);
                        }
                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack5time < 1 || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 1.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 2)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 2.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 3) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 3.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 4)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 4.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 5) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 5.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 6)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 6.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 7) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 7.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 8)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 8.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 9) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 9.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 10)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 10.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 11) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 11.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 12)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 12.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 13) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 13.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 14)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 14.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 15) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 15.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 16)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 16.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 17) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 17.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 18)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 18.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 19) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 19.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 20)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 20.2f))
                    {
                        chufa = false;
                    }

                    // Uses chufa1 so these windows do not compete with the shuipao windows that
                    // start at the same seconds. The result is four daqipao, at 10, 13, 16 and 19
                    // s.
                    if ((this.gameObject.GetComponent<YaoluAttack>().attack5time > 10 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 10.2f && chufa1 == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 13 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 13.2f && chufa1 == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 16 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 16.2f && chufa1 == false)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 19 && this.gameObject.GetComponent<YaoluAttack>().attack5time < 19.2f && chufa1 == false))
                    {
                        chufa1 = true;

                        // Placed at the unit's own position, rotated -90 degrees on x. Its
                        // hdgongji4 component is filled in the same way as the fireballs.
                        Vector3 q = transform.rotation.eulerAngles;
                        q += new Vector3(-90, 0, 0);
                        cc.eulerAngles = q;
                        GameObject w = Instantiate(daqipao, transform.position + new Vector3(0, 0, 0), cc);
                        w.GetComponent<hdgongji4>().target = this.gameObject.GetComponent<YaoluCaozuo>().target;
                        w.GetComponent<hdgongji4>().HF = this.gameObject;
                        // As with attack4, one is set on every big bubble except the last one, at
                        // 19 s.
                        if (this.gameObject.GetComponent<YaoluAttack>().attack5time < 19)
                        {
                            w.GetComponent<hdgongji4>().one = true;
                        }
                    }
                    else if (this.gameObject.GetComponent<YaoluAttack>().attack5time < 10 || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 10.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 13)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 13.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 16) || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 16.2f && this.gameObject.GetComponent<YaoluAttack>().attack5time < 19)
                        || (this.gameObject.GetComponent<YaoluAttack>().attack5time > 19.2f))
                    {
                        // Clears chufa1 only in the gaps between the four windows and after 19.2
                        // s, mirroring the reset pattern used for chufa.
                        chufa1 = false;
                    }
                    break;

            }

        }

    }
}
