/*
 * Drives timed effects for the beici_qiang animation playing on fj by polling its clip time every
 * frame. Three time windows each fire once. The first spawns blood prefabs and plays the yinxiao1
 * hit sound with camera and controller shake. The second spawns body and buwawa prefabs chosen by
 * powu_qiangbeici's markers and adds life and nuqi through zhuangtai, and the third plays shoudao.
 * The chufa flag latches a window after it fires, and jian and jianqiao are toggled from the same
 * clock.
 */
using UnityEngine;

public class qiangbeici_texiao : MonoBehaviour
{
    public GameObject fj;
    public GameObject jian;
    public GameObject jianqiao;
    public GameObject xue1;
    public GameObject xue1target;
    public GameObject xue2;
    public GameObject xue2target;

    public GameObject xue3;
    public GameObject shiti1;
    public GameObject shiti2;
    public GameObject shiti3;
    public GameObject shiti4;
    public GameObject shiti5;
    public GameObject buwawa_taldenix;
    public GameObject buwawa_xlx;
    public GameObject buwawa_zlx;
    public GameObject shititarget;
    public GameObject jingyuan;
    /// <summary>
    /// Set when a window fires, so later frames inside the same window do nothing; the final
    /// else-if clears it when the time falls in a gap. Example: frames at 0.45 and 0.55 fire the
    /// first window once, a frame at 0.7 clears the flag, and 0.85 fires the second window. If no
    /// frame lands inside a gap, such as 0.6 to 0.8, the next window is skipped.
    /// </summary>
    bool chufa;
    public GameObject xj;
    public GameObject taldenix;
    public GameObject yinxiao;

    public AudioClip yinxiao1;

    public AudioClip shoudao;
    /// <summary>
    /// Rotation reused for each spawn; its eulerAngles are reassigned from this object's rotation
    /// plus an offset right before every Instantiate that uses it.
    /// </summary>
    Quaternion cc = new Quaternion();
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any clip assigned in the Inspector with the resource at this path; if
        // Resources.Load finds nothing, the field becomes null.
        yinxiao1 = (AudioClip)Resources.Load("xinyinxiao/hit_dajian2");
    }

    // Update is called once per frame
    void Update()
    { 
        // First window, 0.4 to 0.6 seconds into beici_qiang. The bounds are exclusive, so a frame
        // landing exactly on 0.4 or 0.6 neither fires nor clears chufa.
        if (fj.GetComponent<Animation>()["beici_qiang"].time > 0.4f && fj.GetComponent<Animation>()["beici_qiang"].time < 0.6f&&!chufa)
        {
            chufa = true;

            Vector3 sc1 = transform.rotation.eulerAngles;
            // The two xue1 copies use z offsets of 184 and 364; since 364 equals 4 modulo 360,
            // they point 180 degrees apart around z.
            sc1 = sc1 + new Vector3(0, 90, 184);
            cc.eulerAngles = sc1;
            // zhuangtai.red gates only the blood and body prefabs; shake, sound and the stat
            // changes run regardless.
            if (zhuangtai.red)
            {
                Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0f, 0), cc);
            }
            sc1 = transform.rotation.eulerAngles;
            sc1 = sc1 + new Vector3(0, 90, 364);
            cc.eulerAngles = sc1;
            if (zhuangtai.red)
            {
                Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0f, 0), cc);
            }
            sc1 = transform.rotation.eulerAngles;
            sc1 = sc1 + new Vector3(0, 180, 0);
            cc.eulerAngles = sc1;
            if (zhuangtai.red)
            {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0, 0f, 0), cc);
            }
            sc1 = transform.rotation.eulerAngles;
            sc1 = sc1 + new Vector3(0, 110, 0);
            cc.eulerAngles = sc1;
            if (zhuangtai.red)
            {
                Instantiate(xue3, xue2target.transform.position + new Vector3(0, 0f, 0), cc);
            }


            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);

            GameObject yxxxx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1;
            if (yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // Volume scales zhuangtai.yinxiao by 0.9, so a setting of 1 plays at 0.9.
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.9f;
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
            yxxxx.GetComponent<yinxiaoover>().ren = fj;
            yxxxx.GetComponent<yinxiaoover>().animationname = "beici_qiang";

            // Controller shake for the first hit passes 1.6 and 0.9 plus the extra true argument;
            // the second hit uses 1.9 and omits it.
            shoubing_shake.Shake(gameObject, 1.6f, 0.9f,true);
        }
        else  if (fj.GetComponent<Animation>()["beici_qiang"].time > 0.8f && fj.GetComponent<Animation>()["beici_qiang"].time < 0.99f && !chufa)
        {
            chufa = true;


            // The offset is zero, so the body and buwawa prefabs take this object's own rotation.
            Vector3 sc1 = transform.rotation.eulerAngles;
            sc1 = sc1 + new Vector3(0, 0, 0);
            cc.eulerAngles = sc1;

            // Which body type is hit is read from whichever taldenix, xlx or zlx marker on
            // powu_qiangbeici is active. If none is active, no body or ragdoll is spawned, but
            // healing and shake still run.
            if (gameObject.GetComponent<powu_qiangbeici>().taldenix1.activeSelf || gameObject.GetComponent<powu_qiangbeici>().taldenix2.activeSelf || gameObject.GetComponent<powu_qiangbeici>().taldenix3.activeSelf || gameObject.GetComponent<powu_qiangbeici>().taldenix4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    // The body prefab is lowered 0.66 below shititarget; taldenix uses shiti1
                    // while the xlx and zlx branches both use shiti5.
                    Instantiate(shiti1, shititarget.transform.position + new Vector3(0, -0.66f, 0), cc);
                }
                    // Unity's implicit bool check skips the spawn when no buwawa prefab is
                    // assigned.
                    if (buwawa_taldenix)
                        {
                        GameObject bx = Instantiate(buwawa_taldenix, transform.position + new Vector3(0, 0, 0), cc);
                        // The spawned buwawa is scaled to 1.18 and given the animation name and
                        // powu_qiangbeici's fj_caozuo.
                        bx.transform.localScale = new Vector3(1.18f,1.18f,1.18f);
                            bx.GetComponent<buwawanew>().dhname = "beici_qiang";
                            bx.GetComponent<buwawanew>().fj = gameObject.GetComponent<powu_qiangbeici>().fj_caozuo;
                        }
            }
            else  if (gameObject.GetComponent<powu_qiangbeici>().xlx1.activeSelf || gameObject.GetComponent<powu_qiangbeici>().xlx2.activeSelf || gameObject.GetComponent<powu_qiangbeici>().xlx3.activeSelf || gameObject.GetComponent<powu_qiangbeici>().xlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0, -0.66f, 0), cc);
                }
                if (buwawa_xlx)
                {
                    GameObject bx = Instantiate(buwawa_xlx, transform.position + new Vector3(0, 0, 0), cc);
                    bx.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    bx.GetComponent<buwawanew>().dhname = "beici_qiang";
                    bx.GetComponent<buwawanew>().fj = gameObject.GetComponent<powu_qiangbeici>().fj_caozuo;
                }
            }
            else if (gameObject.GetComponent<powu_qiangbeici>().zlx1.activeSelf || gameObject.GetComponent<powu_qiangbeici>().zlx2.activeSelf || gameObject.GetComponent<powu_qiangbeici>().zlx3.activeSelf || gameObject.GetComponent<powu_qiangbeici>().zlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0, -0.66f, 0), cc);
                }
                if (buwawa_zlx)
                {
                    GameObject bx = Instantiate(buwawa_zlx, transform.position + new Vector3(0, 0, 0), cc);
                    bx.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    bx.GetComponent<buwawanew>().dhname = "beici_qiang";
                    bx.GetComponent<buwawanew>().fj = gameObject.GetComponent<powu_qiangbeici>().fj_caozuo;
                }
            }

            // Runs on every second-window firing, whichever branch matched and even when no marker
            // is active.
            jingyuan.GetComponent<jinghua_open>().open();

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 6);
            shoubing_shake.Shake(gameObject, 1.9f, 0.9f);

            // Example: with zhongjie_huixue at 10 and citiao9 nonzero, life_nan1 rises by 15 on
            // this hit.
            zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
            zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;
            if (zhuangtai.citiao9 != 0)
            {
                zhuangtai.life_nan1 += 5;     
            }
        }
        else if (fj.GetComponent<Animation>()["beici_qiang"].time > 2.1f && fj.GetComponent<Animation>()["beici_qiang"].time < 2.3f && !chufa)
        {
            // Third window, 2.1 to 2.3 seconds: only the shoudao sound, with no shake or spawns.
            chufa = true;
            GameObject yxxxx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shoudao;
            if (yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // Playback starts 0.65 seconds into the shoudao clip.
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.65f;
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.9f;
            yxxxx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            yxxxx.GetComponent<yinxiaoover>().ren = fj;
            yxxxx.GetComponent<yinxiaoover>().animationname = "beici_qiang";
        }
        else if(fj.GetComponent<Animation>()["beici_qiang"].time < 0.4f || (fj.GetComponent<Animation>()["beici_qiang"].time > 0.6f && fj.GetComponent<Animation>()["beici_qiang"].time < 0.8f) || (fj.GetComponent<Animation>()["beici_qiang"].time > 0.99f && fj.GetComponent<Animation>()["beici_qiang"].time < 2.1f) || fj.GetComponent<Animation>()["beici_qiang"].time > 2.3f)
        {
            // Reached only when no window fired this frame. It clears chufa only for a time
            // strictly in a gap: below 0.4, 0.6 to 0.8, 0.99 to 2.1, or above 2.3. That way the
            // flag stays set through the rest of a window that already fired.
            chufa = false;
        }
        // jian is shown from 0.15 to 2.3 seconds and jianqiao outside that span; this runs every
        // frame regardless of the windows above.
        if (fj.GetComponent<Animation>()["beici_qiang"].time > 2.3f || fj.GetComponent<Animation>()["beici_qiang"].time < 0.15f)
        {
            jian.SetActive(false);
            jianqiao.SetActive(true);
        }
        else
        {          
            jian.SetActive(true);
            jianqiao.SetActive(false);
        }
    }
}
