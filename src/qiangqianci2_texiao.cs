/*
 * Times one-shot effects to the "qianci_qiang02" clip on fj's Animation by reading that clip's
 * time every frame and comparing it with fixed windows. When the time is inside a window and chufa
 * is clear, Update spawns that beat's prefabs, audio objects and shakes, then sets chufa so the
 * window cannot fire again until a later frame lands in one of the gaps between windows. The final
 * blow also reads powu_qiangqianci2 on the same GameObject to pick which shiti and buwawa prefabs
 * to spawn, calls open() on jingyuan's jinghua_open and adds to static values on zhuangtai.
 * Separately, every frame it shows either jian or jianqiao depending on the same clip time. Start
 * loads three hit clips from Resources before the first Update reads them.
 */
using UnityEngine;

public class qiangqianci2_texiao : MonoBehaviour
{
    /// <summary>
    /// fj must carry an Animation with a "qianci_qiang02" state, because Update indexes it every
    /// frame and reading .time on a missing state throws.
    /// </summary>
    public GameObject fj, jian, jianqiao, xue1, xue1target, xue2, xue2target, xue3;
    public GameObject shiti1, shiti2, shiti3, shiti4, shiti5;
    /// <summary>
    /// Each buwawa field is tested for null before use, so leaving one unassigned only skips that
    /// spawn.
    /// </summary>
    public GameObject buwawa_taldenix, buwawa_xlx, buwawa_zlx;

    public GameObject shititarget;
    public GameObject jingyuan;
    public GameObject qiangtexiao2, qiangtexiao2target;
    /// <summary>
    /// Latch shared by every window in Update: set when a window fires and cleared only by the gap
    /// branch, so a window cannot fire again on later frames while the clip time stays inside it.
    /// </summary>
    private bool chufa;

    public GameObject xj, taldenix;

    /// <summary>
    /// Scratch rotation reused for every spawn; each use first overwrites it through eulerAngles.
    /// </summary>
    private Quaternion cc = new Quaternion();

    /// <summary>
    /// Public, but Start replaces all three, so values assigned in the inspector are discarded.
    /// </summary>
    public AudioClip yinxiao_shouji1, yinxiao_shouji2, yinxiao_shouji3;

    public GameObject yinxiao;
    /// <summary>
    /// Inspector-set clips: yinxiao3 is the opening sound, yinxiao2 and yinxiao4 are layered on the
    /// later hits, and shoudao is reused across several windows.
    /// </summary>
    public AudioClip yinxiao1, yinxiao2, yinxiao3, yinxiao4, shoudao;
    // Use this for initialization
    void Start()
    {
        // A path with no asset, or with an asset that is not an AudioClip, leaves the field null,
        // and the hit that uses it plays no clip.
        yinxiao_shouji1 = Resources.Load("xinyinxiao/hit_dajian2") as AudioClip;//打击
        yinxiao_shouji2 = Resources.Load("xinyinxiao/hit_dajian3") as AudioClip;//打击
        yinxiao_shouji3 = Resources.Load("xinyinxiao/hit_dajian4") as AudioClip;//打击
    }

    // Update is called once per frame
    void Update()
    {
        // Window 0.25–0.4 s plays yinxiao3 only, with no spawn or shake. The else-if chain lets at
        // most one branch run per frame. Example: a frame at 0.3 s with chufa clear fires it; a
        // frame at 0.32 s fails the chufa test and falls through to the gap test, which does not
        // match, so nothing happens until a frame lands between 0.4 and 0.6.
        if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 0.25f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.4f && chufa == false)
        {
            chufa = true;
            // Each sound is a new copy of the yinxiao prefab placed at this object's position and
            // rotation. Every sound below repeats the same steps: assign the clip, stop the source
            // if it is already playing so Play restarts with the new clip, play, optionally seek,
            // then scale the volume by the global zhuangtai.yinxiao.
            GameObject yinxiaoyy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoyy.GetComponent<AudioSource>().clip = yinxiao3;
            if (yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            // Seeking after Play skips the first 0.05 s of the clip.
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
            // Example: with zhuangtai.yinxiao at 0.5 the volume is 0.44.
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            // The sound object receives fj and this clip name through its yinxiaoover component.
            yinxiaoyy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoyy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";
        }
        else if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 0.6f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.75f && chufa == false)
        {
            // Window 0.6–0.75 s is the first of three hits with the same shape. It spawns xue1,
            // xue2 and xue3 only while zhuangtai.red is set, shakes the camera, plays a hit clip
            // plus a second sound, and shakes through shoubing_shake.
            chufa = true;
            Vector3 rot = this.transform.rotation.eulerAngles;

            // Each rotation is this object's Euler angles plus a fixed offset. Example: facing (0,
            // 90, 0), xue1 gets (0, 160, 145). Across the three hits only xue1's z offset (145,
            // 125, 165) and xue2's y offset (310, 220, 270) change.
            rot = rot + new Vector3(0f, 70f, 145f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue1, xue1target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            // rot is rebuilt from the transform before each offset, so offsets never add up across
            // spawns.
            rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 310f, 0f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 110f, 0f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                // xue3 spawns at xue2target's position; the class has no separate target field for
                // it.
                Instantiate(xue3, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            // Camera.main needs a CameraShake component or this call throws. All three hits pass
            // the same arguments; the final blow raises the second one to 2.2.
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);

            // yinxiao_shouji1 plays from its start at 0.85 of the global volume, layered with
            // shoudao at 0.5 seeked to 0.05 s.
            GameObject yinxiaoyy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoyy.GetComponent<AudioSource>().clip = yinxiao_shouji1;
            if (yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.85f;
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            yinxiaoyy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoyy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";
            GameObject yinxiaoy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoy.GetComponent<AudioSource>().clip = shoudao;
            if (yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            yinxiaoy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";

            shoubing_shake.Shake(this.gameObject, 1.6f, 0.9f, true);

        }
        else if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 0.82f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.92f && chufa == false)
        {

            // Window 0.82–0.92 s, the second hit: the same steps with yinxiao_shouji2 at 0.8 of
            // the global volume.
            chufa = true;
            Vector3 rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 70f, 125f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue1, xue1target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 220f, 0f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 110f, 0f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue3, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);

            GameObject yinxiaoyy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoyy.GetComponent<AudioSource>().clip = yinxiao_shouji2;
            if (yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            yinxiaoyy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoyy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";
            GameObject yinxiaoy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoy.GetComponent<AudioSource>().clip = shoudao;
            if (yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            yinxiaoy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";

            shoubing_shake.Shake(this.gameObject, 1.6f, 0.9f, true);

        }
        else if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 1.0f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 1.1f && chufa == false)
        {

            // Window 1.0–1.1 s, the third hit: yinxiao_shouji3 at the full global volume, layered
            // with yinxiao2 seeked to 0.01 s at 0.7 in place of shoudao.
            chufa = true;
            Vector3 rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 70f, 165f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue1, xue1target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 270f, 0f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue2, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(0f, 110f, 0f);
            cc.eulerAngles = rot;
            if (zhuangtai.red)
            {
                Instantiate(xue3, xue2target.transform.position + new Vector3(0f, 0f, 0f), cc);
            }
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);

            GameObject yinxiaoyy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoyy.GetComponent<AudioSource>().clip = yinxiao_shouji3;
            if (yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            yinxiaoyy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoyy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";
            GameObject yinxiaoy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoy.GetComponent<AudioSource>().clip = yinxiao2;
            if (yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.01f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            yinxiaoy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";

            shoubing_shake.Shake(this.gameObject, 1.6f, 0.9f, true);

        }
        else if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 1.68f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 1.90f && chufa == false)
        {
            // Window 1.68–1.90 s, the final blow, is the only window that spawns shiti and buwawa
            // prefabs and changes game values.
            chufa = true;
            Vector3 rot = this.transform.rotation.eulerAngles;

            // A zero offset leaves cc equal to this object's rotation, so shiti and buwawa spawn
            // facing the same way as this object.
            rot = rot + new Vector3(0f, 0f, 0f);
            cc.eulerAngles = rot;
            // The enemy type is chosen from which of powu_qiangqianci2's taldenix/xlx/zlx objects is
            // active. The checks are tested in order, so if several groups are active taldenix wins; if
            // none is active, no corpse or ragdoll spawns but the rest still runs.
            if (this.gameObject.GetComponent<powu_qiangqianci2>().taldenix1.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().taldenix2.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().taldenix3.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().taldenix4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    // shiti1 is gated by zhuangtai.red like the xue spawns, but the buwawa spawn
                    // below only checks that its prefab is assigned.
                    Instantiate(shiti1, shititarget.transform.position + new Vector3(0f, 0f, 0f), cc);
                }
                if (buwawa_taldenix)
                {
                    GameObject aaa;
                    // The buwawa copy is raised 0.5 above this object, scaled to 1.18 on every
                    // axis, and given the clip name plus powu_qiangqianci2's fj_caozuo.
                    aaa = Instantiate(buwawa_taldenix, this.transform.position + new Vector3(0f, 0.5f, 0f), cc);
                    aaa.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    aaa.GetComponent<buwawanew>().dhname = "qianci_qiang02";
                    aaa.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_qiangqianci2>().fj_caozuo;
                }
            }
            else if (this.gameObject.GetComponent<powu_qiangqianci2>().xlx1.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().xlx2.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().xlx3.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().xlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    // The xlx and zlx groups both spawn shiti5; only their buwawa prefab differs.
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0f, 0f, 0f), cc);
                }
                if (buwawa_xlx)
                {
                    GameObject aaa;
                    aaa = Instantiate(buwawa_xlx, this.transform.position + new Vector3(0f, 0.5f, 0f), cc);
                    aaa.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    aaa.GetComponent<buwawanew>().dhname = "qianci_qiang02";
                    aaa.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_qiangqianci2>().fj_caozuo;
                }
            }
            else if (this.gameObject.GetComponent<powu_qiangqianci2>().zlx1.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().zlx2.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().zlx3.activeSelf || this.gameObject.GetComponent<powu_qiangqianci2>().zlx4.activeSelf)
            {
                if (zhuangtai.red)
                {
                    Instantiate(shiti5, shititarget.transform.position + new Vector3(0f, 0f, 0f), cc);
                }
                if (buwawa_zlx)
                {
                    GameObject aaa;
                    aaa = Instantiate(buwawa_zlx, this.transform.position + new Vector3(0f, 0.5f, 0f), cc);
                    aaa.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
                    aaa.GetComponent<buwawanew>().dhname = "qianci_qiang02";
                    aaa.GetComponent<buwawanew>().fj = this.gameObject.GetComponent<powu_qiangqianci2>().fj_caozuo;
                }
            }
            // Runs whichever enemy group matched, including when none did.
            jingyuan.GetComponent<jinghua_open>().open();
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2.2f, 6f);


            rot = this.transform.rotation.eulerAngles;

            rot = rot + new Vector3(2.3f, -7f, 3.4f);
            cc.eulerAngles = rot;



            // Two copies of yinxiao4 are layered, both seeked to 2.98 s, with volume factors 1.9
            // and 1.5 and pitches 0.9 and 0.8. Example: with zhuangtai.yinxiao at 0.5 they request
            // 0.95 and 0.75.
            GameObject yinxiaoyy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoyy.GetComponent<AudioSource>().clip = yinxiao4;
            if (yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.98f;
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.9f;
            yinxiaoyy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
            yinxiaoyy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoyy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";
            GameObject yinxiaoy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoy.GetComponent<AudioSource>().clip = yinxiao4;
            if (yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.98f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
            yinxiaoy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";

            // Unlike the three earlier hits, no fourth argument is passed here.
            shoubing_shake.Shake(this.gameObject, 1.9f, 0.9f);

            // No cap is applied to either sum in this method. The chufa latch limits the additions
            // to one per pass through the window; a clip that restarts passes below 0.25 s, clears
            // the latch and applies them again.
            zhuangtai.life_nan1 = zhuangtai.life_nan1 + zhuangtai.zhongjie_huixue;
            zhuangtai.nuqi_nan1 = zhuangtai.nuqi_nan1 + zhuangtai.zhongjie_huinuqi;

        }
        else if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 2.65f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 2.8f && chufa == false)
        {
            // Window 2.65–2.8 s plays only shoudao, seeked to 0.65 s at 1.3 times the global
            // volume.
            chufa = true;

            GameObject yinxiaoy = Instantiate(yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            yinxiaoy.GetComponent<AudioSource>().clip = shoudao;
            if (yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
            {
                yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
            }
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.65f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
            yinxiaoy.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
            yinxiaoy.GetComponent<yinxiaoover>().ren = fj;
            yinxiaoy.GetComponent<yinxiaoover>().animationname = "qianci_qiang02";
        }
        else if (fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.25f || (fj.GetComponent<Animation>()["qianci_qiang02"].time > 0.4f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.6f)
            || (fj.GetComponent<Animation>()["qianci_qiang02"].time > 0.75f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.82f) || (fj.GetComponent<Animation>()["qianci_qiang02"].time > 0.92f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 1.0f) || (fj.GetComponent<Animation>()["qianci_qiang02"].time > 1.1f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 1.68f)
            || (fj.GetComponent<Animation>()["qianci_qiang02"].time > 1.90f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 2.65f) || fj.GetComponent<Animation>()["qianci_qiang02"].time > 2.8f)
        {
            // The gaps are the only place the latch clears. Boundaries are strict, so a time of
            // exactly 0.25 or 0.4 matches neither a window nor a gap and leaves chufa unchanged.
            // If no frame lands in a gap, such as the 0.07 s between 0.75 and 0.82 at a low frame
            // rate, chufa stays set and the following window does not fire.
            chufa = false;
        }

        // This check is separate from the window chain and runs every frame: jianqiao shows before
        // 0.1 s and after 2.75 s, and jian shows in between. Example: at 0.05 s or 2.8 s jianqiao
        // is active; at exactly 0.1 or 2.75 the else branch shows jian.
        if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 2.75f || fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.1f)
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
