/*
 * Polls the clock of the qianci_qiang01 animation on fj each frame and fires three one-shot effect
 * windows. The first, 0.48 to 0.65 seconds, spawns xue1, xue2 and xue3, shakes camera and
 * controller, and plays yinxiao1. The second, 1.16 to 1.35, picks body and buwawa prefabs from
 * powu_qiangqianci1's active markers, calls jinghua_open.open, plays yinxiao2 and adds life and
 * nuqi via zhuangtai; the third, 2.38 to 2.55, plays shoudao. The chufa flag keeps each window to
 * one firing and must be cleared by a frame in the gap before the next.
 */
using UnityEngine;

public class qiangqianci1_texiao : MonoBehaviour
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
    public GameObject qiangtexiao1;
    public GameObject qiangtexiao1target;
    /// <summary>
    /// Latch for the windows. Example: a frame at 0.5 fires the first window, a frame at 0.6 does
    /// nothing, one at 0.8 clears the flag, and one at 1.2 fires the second. The gaps are 0.51 and
    /// 1.03 seconds long, so only very long frames can skip them.
    /// </summary>
    bool chufa;
    /// <summary>
    /// Shared by all spawns in Update; its Euler angles are set from this object's rotation plus a
    /// per-spawn offset before each use.
    /// </summary>
    Quaternion cc = new Quaternion();
    public GameObject xj;
    public GameObject taldenix;
    public GameObject yinxiao;
    public AudioClip yinxiao1;
    public AudioClip yinxiao2;
    public AudioClip shoudao;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces the Inspector value of yinxiao1 with the loaded resource; yinxiao2 and shoudao
        // keep whatever the Inspector assigned.
        yinxiao1 = (AudioClip)Resources.Load("xinyinxiao/hit_dajian2");
    }

    // Update is called once per frame
    void Update()
    {
        // First window. The strict bounds mean a frame at exactly 0.48 or 0.65 neither fires nor
        // clears chufa.
        if (fj.GetComponent<Animation>()["qianci_qiang01"].time > 0.48f && fj.GetComponent<Animation>()["qianci_qiang01"].time < 0.65f && !chufa)
        {
            chufa = true;
            Vector3 sc11 = transform.rotation.eulerAngles;
            // xue1 is turned 100 degrees around y and 207 around z; xue2 and xue3 both spawn at
            // xue2target with y offsets of 180 and 110.
            sc11 = sc11 + new Vector3(0, 100, 207);
            cc.eulerAngles = sc11;
            // Only the blood and body prefabs depend on zhuangtai.red.
            if (zhuangtai.red)
            {
                Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0f, 0), cc);
            }
            sc11 = transform.rotation.eulerAngles;
            sc11 = sc11 + new Vector3(0, 180, 0);
            cc.eulerAngles = sc11;
            if (zhuangtai.red)
            {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0, 0f, 0), cc);
            }
            sc11 = transform.rotation.eulerAngles;
            sc11 = sc11 + new Vector3(0, 110, 0);
            cc.eulerAngles = sc11;
            if (zhuangtai.red)
            {
                Instantiate(xue3, xue2target.transform.position + new Vector3(0, 0f, 0), cc);
            }

            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
            GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao1;
            if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // Volume is zhuangtai.yinxiao unscaled; minDistance 5 is the range inside which the 3D
            // source stays at full volume.
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
            yx.GetComponent<yinxiaoover>().ren = fj;
            yx.GetComponent<yinxiaoover>().animationname = "qianci_qiang01";
            shoubing_shake.Shake(gameObject, 1.6f, 0.9f, true);
        }
        else if (fj.GetComponent<Animation>()["qianci_qiang01"].time > 1.16f && fj.GetComponent<Animation>()["qianci_qiang01"].time < 1.35f&&!chufa)
        {
            // Second window, 1.16 to 1.35 seconds; unlike the first, it triggers no camera shake.
            chufa = true;
            Vector3 sc11 = transform.rotation.eulerAngles;
            sc11 = sc11 + new Vector3(0, 0, 0);
            cc.eulerAngles = sc11;
            // Marker groups are checked in the order taldenix, xlx, zlx, so if several groups have
            // active markers only the first matching group spawns. With none active, no body or
            // buwawa appears but the rest of the hit still runs.
            if (gameObject.GetComponent<powu_qiangqianci1>().taldenix1.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().taldenix2.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().taldenix3.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().taldenix4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    // No vertical offset on the body here; taldenix gets shiti1 and the xlx and
                    // zlx branches both use shiti5.
                    Instantiate(shiti1, shititarget.transform.position + new Vector3(0, 0f, 0), cc);
                }
                    // An unassigned buwawa prefab skips this through Unity's null check.
                    if (buwawa_taldenix)
                {
                    // buwawa spawns 0.5 above this object, scaled to 1.18, and is given the
                    // animation name and powu_qiangqianci1's fj_caozuo.
                    GameObject bx = Instantiate(buwawa_taldenix, transform.position + new Vector3(0, 0.5f, 0), cc);
                        bx.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                            bx.GetComponent<buwawanew>().dhname = "qianci_qiang01";
                    bx.GetComponent<buwawanew>().fj = gameObject.GetComponent<powu_qiangqianci1>().fj_caozuo;
                }
            }
            else if (gameObject.GetComponent<powu_qiangqianci1>().xlx1.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().xlx2.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().xlx3.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().xlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0, 0f, 0), cc);
                }
                if (buwawa_xlx)
                {
                    GameObject bx = Instantiate(buwawa_xlx, transform.position + new Vector3(0, 0.5f, 0), cc);
                    bx.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    bx.GetComponent<buwawanew>().dhname = "qianci_qiang01";
                    bx.GetComponent<buwawanew>().fj = gameObject.GetComponent<powu_qiangqianci1>().fj_caozuo;
                }
            }
            else if (gameObject.GetComponent<powu_qiangqianci1>().zlx1.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().zlx2.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().zlx3.activeSelf || gameObject.GetComponent<powu_qiangqianci1>().zlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0, 0f, 0), cc);
                }
                if (buwawa_zlx)
                {
                    GameObject bx = Instantiate(buwawa_zlx, transform.position + new Vector3(0, 0.5f, 0), cc);
                    bx.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    bx.GetComponent<buwawanew>().dhname = "qianci_qiang01";
                    bx.GetComponent<buwawanew>().fj = gameObject.GetComponent<powu_qiangqianci1>().fj_caozuo;
                }
            }

            jingyuan.GetComponent<jinghua_open>().open();
            sc11 = transform.rotation.eulerAngles;
            sc11 = sc11 + new Vector3(75, 23, 229);
            cc.eulerAngles = sc11;
            // The second hit sound uses yinxiao2 from 0.1 seconds in, with a minDistance of 7
            // against the first hit's 5.
            GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = yinxiao2;
            if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
            yx.GetComponent<yinxiaoover>().ren = fj;
            yx.GetComponent<yinxiaoover>().animationname = "qianci_qiang01";


            shoubing_shake.Shake(gameObject, 1.9f, 0.9f);
            // Adds zhongjie_huixue and zhongjie_huinuqi once per firing, with no citiao9 bonus
            // here.
            zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
            zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;

        }
        else if(fj.GetComponent<Animation>()["qianci_qiang01"].time > 2.38f && fj.GetComponent<Animation>()["qianci_qiang01"].time < 2.55f && !chufa)
        {
            // Third window: shoudao plays from 0.65 seconds at 1.3 times zhuangtai.yinxiao, so a
            // setting of 0.5 gives volume 0.65.
            chufa = true;
            GameObject yx = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shoudao;
            if (yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.65f;
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
            yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
            yx.GetComponent<yinxiaoover>().ren = fj;
            yx.GetComponent<yinxiaoover>().animationname = "qianci_qiang01";
        }
        else if( fj.GetComponent<Animation>()["qianci_qiang01"].time < 0.48f ||( fj.GetComponent<Animation>()["qianci_qiang01"].time > 0.65f && fj.GetComponent<Animation>()["qianci_qiang01"].time < 1.16f )|| (fj.GetComponent<Animation>()["qianci_qiang01"].time > 1.35f && fj.GetComponent<Animation>()["qianci_qiang01"].time < 2.38f) || fj.GetComponent<Animation>()["qianci_qiang01"].time > 2.55f)
        {
            // Reached only when no window fired. The flag clears for a time below 0.48, 0.65 to
            // 1.16, 1.35 to 2.38, or above 2.55.
            chufa = false;
        }
        // jian stays visible from time 0 through 2.6 seconds, a little past the last window.
        // jianqiao replaces it after that or for a negative time.
        if (fj.GetComponent<Animation>()["qianci_qiang01"].time > 2.6f || fj.GetComponent<Animation>()["qianci_qiang01"].time < 0f)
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
