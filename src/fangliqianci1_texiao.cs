/*
 * Plays the effects of a multi-hit move by reading the time of the "zhongjie_qian1" clip on fj's
 * Animation in every Update. Eight short windows between 0.35 and 3.3 seconds each fire one round
 * of hit effects: two slash effects, a blood effect, a camera shake, three sounds with random
 * volume and pitch, and extra effects on the later hits. A last window at 3.4–3.6 seconds plays
 * the closing sound, spawns the corpse and ragdoll for whichever taldenix, xlx or zlx object is
 * active on the sibling powu_fangliqianci1, and adds to the static zhuangtai.life_nan1 and
 * zhuangtai.nuqi_nan1. The chufa latch is set when a window fires and cleared only in the gaps
 * between windows, so the clip time must pass through a gap before the next window can fire. Near
 * the start and end of the clip, control is handed back through the fps flags,
 * jieshouzizhong.shouji_zizhong, the "nan_ren1" tag and zhuangtai.jinengjuese, and a final check
 * forces a crossfade to "daiji" if the clip nears its length.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class fangliqianci1_texiao : MonoBehaviour
{
    /// <summary>
    /// Object whose Animation holds the "zhongjie_qian1" clip that sets all timing here; it is also
    /// the spawn origin for most effects and is passed to every spawned sound.
    /// </summary>
    public GameObject fj;
    public GameObject jian;
    public GameObject jianqiao;

    /// <summary>
    /// Slash effect prefab, spawned twice per hit 1.2 units above fj with two different rotations.
    /// </summary>
    public GameObject daoguang;

    /// <summary>
    /// Blood effect prefab, spawned once per hit at xue2target's position using this object's own
    /// rotation.
    /// </summary>
    public GameObject xue2;
    public GameObject xue2target;

    public GameObject kaihua;//刺中时出现的攻击声音同步
    public GameObject hudie;

    public GameObject shiti1;
    public GameObject shiti2;
    public GameObject shiti3;
    public GameObject shiti4;
    public GameObject shiti5;
    public GameObject buwawa_taldenix;
    public GameObject buwawa_xlx;
    public GameObject buwawa_zlx;


    /// <summary>
    /// Spawn point for the corpse and ragdoll created in the final window.
    /// </summary>
    public GameObject shititarget;

    public GameObject jingyuan;//精元出现

    public GameObject dajiantexiao1;
    public GameObject dajiantexiao1target;


    /// <summary>
    /// One-shot latch that stops a window from firing on every frame while the clip time stays
    /// inside it; the final else-if branch resets it.
    /// </summary>
    bool chufa;

    public GameObject xj;
    public GameObject taldenix;
    /// <summary>
    /// Prefab that must carry both an AudioSource and a yinxiaoover component; every sound in this
    /// script is a new instance of it.
    /// </summary>
    public GameObject yinxiao;

    public AudioClip yinxiao1_shouji;
    public AudioClip yinxiao1_wuqi;
    public AudioClip bing;
    public AudioClip kaihuayinxiao;
    public AudioClip yifu;
    public AudioClip zhonggongji;


    /// <summary>
    /// Reused rotation passed to every Instantiate call; its eulerAngles are overwritten before
    /// each spawn.
    /// </summary>
    Quaternion cc = new Quaternion();
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Eight 0.2 s windows that start every 0.4 s (0.35, 0.75 … 2.75), plus a shorter last one
        // from 3.15 to 3.3. All bounds are exclusive, so a frame whose time lands exactly on a
        // bound matches neither this test nor the reset test below.
        if ((fj.GetComponent<Animation>()["zhongjie_qian1"].time > 0.35 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 0.55 && !chufa) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 0.75 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 0.95 && !chufa) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 1.15 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.35 && !chufa) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 1.55 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.75 && !chufa) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 1.95 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.15 && !chufa) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 2.35 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.55 && !chufa) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 2.75 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.95 && !chufa) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 3.15 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 3.3 && !chufa))
        {
            // Set first, so the rest of this window's frames fall through to no branch until a gap
            // clears it.
            chufa = true;


            Vector3 q = transform.rotation.eulerAngles;
            // The two slash rotations are cumulative: the first is this object's euler angles plus
            // (180, -40, 0), and the second adds a further (180, 140, 0), giving a total of (360,
            // 100, 0), which is a 100 degree turn in yaw with the pitch unchanged.
            q += new Vector3(180, -40, 0);
            cc.eulerAngles = q;
            Instantiate(daoguang, fj.transform.position + new Vector3(0, 1.2f, 0), cc);
            q += new Vector3(180, 140, 0);
            cc.eulerAngles = q;
            Instantiate(daoguang, fj.transform.position + new Vector3(0, 1.2f, 0), cc);


            // q is reset to the plain rotation, so the blood effect does not inherit the slash
            // offsets.
            q = transform.rotation.eulerAngles;
            q += new Vector3(0, 0, 0);
            cc.eulerAngles = q;
            Instantiate(xue2, xue2target.transform.position + new Vector3(0, 0, 0), cc);
            // Only the hits from 1.55 s onward get this effect, which is the five windows starting
            // at 1.55, 1.95, 2.35, 2.75 and 3.15.
            if (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 1.55)
            {
                q = transform.rotation.eulerAngles;
                // The integer Random.Range returns 0–359 for the yaw, and each 0–9 draw times 0.2
                // gives a horizontal offset from 0 to 1.8 units on x and z.
                q += new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
                cc.eulerAngles = q;
                Instantiate(kaihua, fj.transform.position + new Vector3(UnityEngine.Random.Range(0, 10) * 0.2f, 0.15f, UnityEngine.Random.Range(0, 10) * 0.2f), cc);//攻击Gffect刺中的声音效果同步
            }


            // Each hit shakes the main camera, which must have a CameraShake component.
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);
            // Only the windows starting at 2.75 and 3.15 pass this test, so this effect appears on
            // the last two hits.
            if (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 2.75)
            {
                q = transform.rotation.eulerAngles;
                q += new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
                cc.eulerAngles = q;
                Instantiate(hudie, fj.transform.position + new Vector3(0, -2.2f, 0), cc);//胡蝶
            }





            //1.55-1.75   kaihua声音
            if (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 1.55 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.75)
            {
                // Only the hit in the 1.55–1.75 window plays this extra sound, on top of the three
                // that every hit plays.
                GameObject aaa = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
                aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = kaihuayinxiao;
                if (aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
                {
                    aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                }
                aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                // time is set after Play, so playback seeks 2.6 s into the clip rather than
                // starting from its beginning.
                aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;
                // Every volume in this script is the shared zhuangtai.yinxiao level multiplied by
                // a per-sound factor, so a value of 0 mutes all of them. A spatialBlend of 0 makes
                // this sound fully 2D.
                aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 2.28f;
                aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.58f;
                aaa.GetComponent<AudioSource>().GetComponent<AudioSource>().spatialBlend = 0;
                // Each sound instance is given fj and the clip name, which ties it to this move's
                // animation.
                aaa.GetComponent<yinxiaoover>().ren = fj;
                aaa.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";
            }



            //持续1.05

            GameObject a = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            // First of three sounds that play on every hit.
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1_shouji;
            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.02f;

            // Range(0, 10) < 5 holds for 0–4 of the draws 0–9, an even chance, so the volume is
            // either 0.4 or 0.5 times the shared level. The pitch below is chosen the same way.
            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.4f;
            }
            else
            {
                a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
            }

            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            }
            else
            {
                a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.15f;
            }
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
            a.GetComponent<yinxiaoover>().ren = fj;
            a.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";



            //持续1.05

            GameObject b = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            // Second per-hit sound, placed 25% toward 3D by spatialBlend.
            b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1_wuqi;
            if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            b.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.02f;

            // An even chance picks 2.18 or 2.35 times the shared volume.
            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 2.18f;
            }
            else
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 2.35f;
            }
            // The pitch rises with each hit and is picked by the window the clip time is in. A hit
            // at time 1.6 fails the tests for 0.55, 0.95 and 1.35 and passes the one for 1.75, so
            // it gets 1.7. The first hit gets 1.5 and the last gets 1.99.
            if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 0.55)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.5f;
            }
            else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 0.95)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.6f;
            }
            else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.35)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.65f;
            }
            else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.75)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.7f;
            }
            else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.15)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.75f;
            }
            else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.55)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.8f;
            }
            else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.95)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.9f;
            }
            else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 3.3)
            {
                b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.99f;
            }
            b.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;

            b.GetComponent<AudioSource>().GetComponent<AudioSource>().spatialBlend = 0.25f;
            b.GetComponent<yinxiaoover>().ren = fj;
            b.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";


            //持续1.25

            GameObject c = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            // Third per-hit sound, with an even chance of 1.16 or 1.38 times the shared volume and
            // of pitch 1 or 1.18.
            c.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yifu;
            if (c.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                c.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            c.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            c.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.02f;

            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.16f;
            }
            else
            {
                c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.38f;
            }
            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                c.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            }
            else
            {
                c.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.18f;
            }
            c.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
            // spatialBlend 0.5 places this sound halfway between 2D and 3D.
            c.GetComponent<AudioSource>().GetComponent<AudioSource>().spatialBlend = 0.5f;
            c.GetComponent<yinxiaoover>().ren = fj;
            c.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";


        }


        else if ((fj.GetComponent<Animation>()["zhongjie_qian1"].time > 3.4 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 3.6 && !chufa))
        {
            //作用
            //持续2.95  附近zhonggongji1
            chufa = true;
            // Final-hit window, which is entered once because of chufa and the 3.3–3.4 gap before
            // it. This sound starts 1.6 s into its clip.
            GameObject a = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhonggongji;
            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.88f;
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.08f;
            a.GetComponent<AudioSource>().GetComponent<AudioSource>().spatialBlend = 0.1f;
            a.GetComponent<yinxiaoover>().ren = fj;
            a.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";

            Vector3 q = transform.rotation.eulerAngles;
            q += new Vector3(0, 0, 0);
            cc.eulerAngles = q;
            // The enemy type is tested in order taldenix, xlx, zlx, and only the first match spawns
            // anything. The xlx and zlx cases share the shiti5 corpse.
            if (this.gameObject.GetComponent<powu_fangliqianci1>().taldenix1.activeSelf ||
            this.gameObject.GetComponent<powu_fangliqianci1>().taldenix2.activeSelf ||
            this.gameObject.GetComponent<powu_fangliqianci1>().taldenix3.activeSelf ||
            this.gameObject.GetComponent<powu_fangliqianci1>().taldenix4.activeSelf)
            {
                // The plain corpse is spawned only while zhuangtai.red is set, but the ragdoll
                // below does not depend on that flag.
                if (zhuangtai.red)
                {
                    Instantiate(shiti1, shititarget.transform.position + new Vector3(0, 0, 0), cc);
                }
                // A Unity object reference tests false when unassigned, so a ragdoll is spawned
                // only for prefabs that are set in the Inspector.
                if (buwawa_taldenix)
                {
                    GameObject s = Instantiate(buwawa_taldenix, shititarget.transform.position + new Vector3(0, -0, 0), cc);
                    // Each ragdoll is scaled to 1.18 and given the animation name "qian1".
                    s.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    s.GetComponent<buwawanew>().dhname = "qian1";
                    // The ragdoll gets fj_caozuo from powu_fangliqianci1, not this script's fj.
                    s.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_fangliqianci1>().fj_caozuo;
                }
            }
            else if (this.gameObject.GetComponent<powu_fangliqianci1>().xlx1.activeSelf ||
           this.gameObject.GetComponent<powu_fangliqianci1>().xlx2.activeSelf ||
           this.gameObject.GetComponent<powu_fangliqianci1>().xlx3.activeSelf ||
           this.gameObject.GetComponent<powu_fangliqianci1>().xlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0, 0, 0), cc);
                }
                if (buwawa_xlx)
                {
                    GameObject s = Instantiate(buwawa_xlx, shititarget.transform.position + new Vector3(0, -0, 0), cc);
                    s.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    s.GetComponent<buwawanew>().dhname = "qian1";
                    s.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_fangliqianci1>().fj_caozuo;
                }
            }
            else if (this.gameObject.GetComponent<powu_fangliqianci1>().zlx1.activeSelf ||
           this.gameObject.GetComponent<powu_fangliqianci1>().zlx2.activeSelf ||
           this.gameObject.GetComponent<powu_fangliqianci1>().zlx3.activeSelf ||
           this.gameObject.GetComponent<powu_fangliqianci1>().zlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0, 0, 0), cc);
                }
                if (buwawa_zlx)
                {
                    GameObject s = Instantiate(buwawa_zlx, shititarget.transform.position + new Vector3(0, -0, 0), cc);
                    s.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    s.GetComponent<buwawanew>().dhname = "qian1";
                    s.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_fangliqianci1>().fj_caozuo;
                }
            }

            // These calls run whether or not any corpse or ragdoll was spawned above.
            jingyuan.GetComponent<jinghua_open>().open();
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2.2f, 6f);
            // Besides the camera shake, the controller is also shaken with a strength of 1.9 for
            // 0.7.
            shoubing_shake.Shake(this.gameObject, 1.9f, 0.7f);

            // Healing is the configured zhongjie_huixue, plus 5 if citiao9 is non-zero, plus a
            // flat 8. For example, with zhongjie_huixue at 10 and citiao9 set, life_nan1 rises by
            // 23.
            zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
            zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;
            if (zhuangtai.citiao9 != 0)
            {
                zhuangtai.life_nan1 += 5f;
            }
            zhuangtai.life_nan1 += 8;
            // Sets xulishijian to 2 on the PersonAttack_nan1 component of fj_caozuo.
            this.gameObject.GetComponent<powu_fangliqianci1>().fj_caozuo.GetComponent<PersonAttack_nan1>().xulishijian = 2f;
        }



        else if ((fj.GetComponent<Animation>()["zhongjie_qian1"].time < 0.35 || (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 0.55 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 0.75) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 0.95 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.15) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 1.35 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.55) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 1.75 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.95) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 2.15 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.35) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 2.55 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.75) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 2.95 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 3.15) ||
                 (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 3.3 && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 3.4) ||
                (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 3.6)))
        {
            // Reset branch for the gaps between windows, for times under 0.35 and for times over
            // 3.6. It re-arms chufa so the next window can fire.
            chufa = false;
        }






        // This test holds on every frame while the clip time is under 0.2 or over 3.62, so these
        // assignments repeat on each such frame. It is skipped while zhuangtai.gameover,
        // zhuangtai.battleover or fps.fenjing is set.
        if ((fj.GetComponent<Animation>()["zhongjie_qian1"].time > 3.62f || fj.GetComponent<Animation>()["zhongjie_qian1"].time < 0.2f) && zhuangtai.gameover == false && zhuangtai.battleover == false && fps.fenjing == false)
        {
            //通用新脚本 自重计算
            fps.zizhong = true;
            fps.zidouqi = true;
            // Calls jieshouzizhong.shouji_zizhong with this object, 23 and fj; the anti-stuck path
            // below passes 15 instead.
            jieshouzizhong.shouji_zizhong(gameObject, 23, fj);
            //告诉主角  主角能开启下一个技能了  1技能打断结束的时候还需要  1技能起手的时候需要 5技能起手的时候要（目前）
            fj.tag = "nan_ren1";
            zhuangtai.jinengjuese = false;
        }

        //防卡死
        if (fj.GetComponent<Animation>()["zhongjie_qian1"].time > (fj.GetComponent<Animation>()["zhongjie_qian1"].length - 0.1f - fps.ccyanchi))
        {
            // Runs when the clip time passes its length minus 0.1 minus fps.ccyanchi. For a 4.0 s
            // clip with ccyanchi at 0.1, that is after 3.8 s. The clip is stopped and the
            // character is crossfaded to "daiji", so the move ends even if no earlier check
            // released it.
            fj.GetComponent<Animation>().Stop("zhongjie_qian1");
            fj.GetComponent<Animation>().CrossFade("daiji");
            fps.zizhong = true;
            jieshouzizhong.shouji_zizhong(gameObject, 15, fj);
            //告诉主角  主角能开启下一个技能了  1技能打断结束的时候还需要  1技能起手的时候需要 5技能起手的时候要（目前）
            fj.tag = "nan_ren1";
            zhuangtai.jinengjuese = false;
        }
    }
}
