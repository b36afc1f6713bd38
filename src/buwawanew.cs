/*
 * Switches a character object from a hit animation to per-limb physics. Start may hide the
 * original meshes under a replacement skin. It then plays the clip named by dhname from a fixed
 * offset. Update waits until that clip passes a per-clip time, then kaiqi stops the animation,
 * makes every limb's collider and Rigidbody live and pushes the root with a per-clip force. Update
 * also freezes the limbs again once the root body sleeps after more than 3 s of physics, and on a
 * two-second cycle destroys the object by distance to fj and age. dhname ties these steps together
 * and is read first in Start.
 */
using UnityEngine;
using System.Xml.XPath;
using System;

public class buwawanew : MonoBehaviour
{

    /// <summary>
    /// Replacement skin prefab, taken in Start from the static zhuangtai fields. It stays null when
    /// zhuangtai.mod is false or the object's name matches none of the listed names, and then the
    /// original meshes stay visible.
    /// </summary>
    private GameObject pifu;
    /// <summary>
    /// Instance of pifu, parented under this object and created in Start.
    /// </summary>
    private GameObject pifuobj;
    /// <summary>
    /// Root part: its BoxCollider and Rigidbody gate the sleep timer, and only its Rigidbody is
    /// pushed in kaiqi. Every buwawa_* part needs a Rigidbody and the collider type used here. That
    /// is a BoxCollider on this part and buwawa_xiong, an optional SphereCollider on buwawa_tou,
    /// and a CapsuleCollider on the rest.
    /// </summary>
    public GameObject buwawa_genguge;
    public GameObject buwawa_zuodatui;
    public GameObject buwawa_zuoxiaotui;
    public GameObject buwawa_youdatui;
    public GameObject buwawa_youxiaotui;
    public GameObject buwawa_xiong;
    public GameObject buwawa_tou;
    public GameObject buwawa_zuodabi;
    public GameObject buwawa_zuoxiaobi;
    public GameObject buwawa_youdabi;
    public GameObject buwawa_youxiaobi;
    /// <summary>
    /// Seconds the root has spent with physics live; it only grows and is never reset.
    /// </summary>
    float sleeptime;
    /// <summary>
    /// Only its position is read, as the reference point of the removal distance test.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// Clip name that picks the start offset in Start, the trigger time and speed in Update and the
    /// push in kaiqi; Start turns any unlisted value, the empty default included, into beiji10.
    /// </summary>
    public string dhname = string.Empty;
    /// <summary>
    /// Periodic check timer, reset to 0 each time the removal check runs.
    /// </summary>
    float timejiancejuli;
    /// <summary>
    /// Seconds since the first Update; never reset, so it serves as the object's age in the removal
    /// limits.
    /// </summary>
    float timejianceshijian;
    /// <summary>
    /// When true, the removal check is skipped and timejiancejuli is never reset, so this script
    /// does not destroy the object.
    /// </summary>
    public bool buxiaoshi;
    /// <summary>
    /// Optional object switched on once timejiancejuli passes 0.58 s.
    /// </summary>
    public GameObject shiti_pos;

    void Start()
    {

        // The skin is chosen by exact instance name, and Unity appends "(Clone)" to instantiated
        // copies, so only unrenamed copies of these prefabs match; shiti_menpaidizi reuses the zlx
        // skin.
        if (zhuangtai.mod)
        {
            if (this.gameObject.name == "shiti_xlx1(Clone)")
            {
                pifu = zhuangtai.mod_xlx_pifu;
            }
            else if (this.gameObject.name == "shiti_zlx1(Clone)")
            {
                pifu = zhuangtai.mod_zlx_pifu;
            }
            else if (this.gameObject.name == "shiti_garrovel1(Clone)")
            {
                pifu = zhuangtai.mod_garrovel_pifu;
            }
            else if (this.gameObject.name == "shiti_taldenix(Clone)")
            {
                pifu = zhuangtai.mod_taldenix_pifu;
            }
            else if (this.gameObject.name == "shiti_gaojimoyao(Clone)")
            {
                pifu = zhuangtai.mod_bxmy_pifu;
            }
            else if (this.gameObject.name == "shiti_menpaidizi(Clone)")
            {
                pifu = zhuangtai.mod_zlx_pifu;
            }
        }

        if (pifu)
        {
            if (pifuobj == null)
            {
                // Hide the original meshes first. GetComponentsInChildren skips inactive objects
                // and includes this object. The skin is created and parented only after this loop,
                // so its own renderers are not hidden.
                SkinnedMeshRenderer[] tempmesh = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < tempmesh.Length; i++)
                {
                    tempmesh[i].gameObject.SetActive(false);
                }

                pifuobj = Instantiate(pifu);
                // Activate the copy so it shows even if the pifu prefab is stored inactive.
                pifuobj.SetActive(true);
                pifuobj.AddComponent<Person_muou_xg>();
                pifuobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuobj.GetComponent<Person_muou_xg>().person = this.gameObject;
                // Copy this object's layer to every transform of the skin, its root included, so
                // layer masks treat the skin like this object. The Bip01 node also gets a
                // Person_muou_xg with zhu false and jiagenjiedian true.
                Transform[] target = pifuobj.GetComponentsInChildren<Transform>();
                for (int i = 0; i < target.Length; i++)
                {
                    target[i].gameObject.layer = this.gameObject.layer;
                    if (target[i].name == "Bip01")
                    {
                        target[i].gameObject.AddComponent<Person_muou_xg>();
                        target[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        target[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        target[i].gameObject.GetComponent<Person_muou_xg>().person = this.gameObject;
                    }
                }

                // Parent first, then zero the local transform, so the skin sits exactly on this
                // object at unit local scale.
                pifuobj.transform.parent = this.gameObject.transform;
                pifuobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuobj.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        // Play the clip and jump to a fixed offset; Update fires kaiqi once the clip passes a
        // slightly later time. The Animation component must hold a clip under each name. Example:
        // beiji10 starts at 0.01 s and triggers past 0.14 s, so with fps.ccyanchi at 0 about 0.13
        // s of clip plays first.
        if (dhname == "beiji10")
        {
            this.gameObject.GetComponent<Animation>().Play("beiji10");
            // These two names start beiji10 at 0 instead of 0.01 and get a weaker backward push in
            // kaiqi.
            if (this.gameObject.name == "shiti_gaojimoyao(Clone)" || this.gameObject.name == "shiti_garrovel1(Clone)")
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].time = 0;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].time = 0.01f;
            }
        }
        else if (dhname == "beiji03")
        {
            this.gameObject.GetComponent<Animation>().Play("beiji03");
            this.gameObject.GetComponent<Animation>()["beiji03"].time = 0.1f;
        }
        else if (dhname == "beiji02")
        {
            this.gameObject.GetComponent<Animation>().Play("beiji02");
            this.gameObject.GetComponent<Animation>()["beiji02"].time = 0.1f;
        }
        else if (dhname == "beiji01")
        {
            this.gameObject.GetComponent<Animation>().Play("beiji01");
            this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.1f;
        }
        else if (dhname == "beiji_tiao")
        {
            this.gameObject.GetComponent<Animation>().Play("beiji_tiao");
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0.05f;
        }
        else if (dhname == "beiji06")
        {
            this.gameObject.GetComponent<Animation>().Play("beiji06");
            this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.1f;
        }
        else if (dhname == "beiji07")
        {
            this.gameObject.GetComponent<Animation>().Play("beiji07");
            this.gameObject.GetComponent<Animation>()["beiji07"].time = 0.1f;
        }
        else if (dhname == "beijiluodi")
        {
            this.gameObject.GetComponent<Animation>().Play("beijiluodi");
            this.gameObject.GetComponent<Animation>()["beijiluodi"].time = 0.04f;
        }
        else if (dhname == "beici_jian")
        {
            // Blade and spear clips start deep into the clip, just before their trigger time, and
            // Update also slows them. Example: beici_jian starts at 0.98 s, plays at speed 0.25
            // and triggers past 1.02 s. Those 0.04 s of clip take about 0.16 s of real time.
            this.gameObject.GetComponent<Animation>().Play("beici_jian");
            this.gameObject.GetComponent<Animation>()["beici_jian"].time = 0.98f;
        }
        else if (dhname == "qianci_jian")
        {
            this.gameObject.GetComponent<Animation>().Play("qianci_jian");
            this.gameObject.GetComponent<Animation>()["qianci_jian"].time = 1.15f;
        }
        else if (dhname == "tiaokan_jian")
        {
            this.gameObject.GetComponent<Animation>().Play("tiaokan_jian");
            this.gameObject.GetComponent<Animation>()["tiaokan_jian"].time = 1.1f;
        }
        else if (dhname == "qianci_jian_new")
        {
            this.gameObject.GetComponent<Animation>().Play("qianci_jian_new");
            this.gameObject.GetComponent<Animation>()["qianci_jian_new"].time = 1.15f;
        }
        else if (dhname == "tiaokan_jian_new")
        {
            this.gameObject.GetComponent<Animation>().Play("tiaokan_jian_new");
            this.gameObject.GetComponent<Animation>()["tiaokan_jian_new"].time = 1.1f;
        }
        else if (dhname == "beici_qiang")
        {
            this.gameObject.GetComponent<Animation>().Play("beici_qiang");
            this.gameObject.GetComponent<Animation>()["beici_qiang"].time = 1.1f;
        }
        else if (dhname == "qianci_qiang01")
        {
            this.gameObject.GetComponent<Animation>().Play("qianci_qiang01");
            this.gameObject.GetComponent<Animation>()["qianci_qiang01"].time = 1.16f;
        }
        else if (dhname == "qianci_qiang02")
        {
            this.gameObject.GetComponent<Animation>().Play("qianci_qiang02");
            this.gameObject.GetComponent<Animation>()["qianci_qiang02"].time = 1.68f;
        }
        else if (dhname == "beici_dajian")
        {
            this.gameObject.GetComponent<Animation>().Play("beici_dajian");
            this.gameObject.GetComponent<Animation>()["beici_dajian"].time = 1.7f;
        }
        else if (dhname == "qiankan_dajian01")
        {
            this.gameObject.GetComponent<Animation>().Play("qiankan_dajian01");
            this.gameObject.GetComponent<Animation>()["qiankan_dajian01"].time = 2.05f;
        }
        else if (dhname == "qiankan_dajian02")
        {
            this.gameObject.GetComponent<Animation>().Play("qiankan_dajian02");
            this.gameObject.GetComponent<Animation>()["qiankan_dajian02"].time = 1.5f;
        }
        else if (dhname == "chuji_beihou")
        {
            this.gameObject.GetComponent<Animation>().Play("chuji_beihou");
            this.gameObject.GetComponent<Animation>()["chuji_beihou"].time = 1.7f;
        }
        else if (dhname == "qian1")
        {
            this.gameObject.GetComponent<Animation>().Play("qian1");
            this.gameObject.GetComponent<Animation>()["qian1"].time = 3.4f;
        }
        else if (dhname == "qian2")
        {
            this.gameObject.GetComponent<Animation>().Play("qian2");
            this.gameObject.GetComponent<Animation>()["qian2"].time = 1.8f;
        }
        else
        {
            // Fallback: rewriting dhname makes Update and kaiqi take the beiji10 branches too.
            dhname = "beiji10";
            this.gameObject.GetComponent<Animation>().Play("beiji10");
            if (this.gameObject.name == "shiti_gaojimoyao(Clone)" || this.gameObject.name == "shiti_garrovel1(Clone)")
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].time = 0;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].time = 0.01f;
            }
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Both timers advance together; only timejiancejuli is reset below.
        timejiancejuli += Time.deltaTime;
        timejianceshijian += Time.deltaTime;

        // After each reset this fires again 0.58 s later; SetActive(true) on an already active
        // object changes nothing.
        if (timejiancejuli > 0.58f)
        {
            if (shiti_pos)
            {
                shiti_pos.SetActive(true);
            }
        }

        // Removal check, run about every two seconds. It compares the squared distance to fj with
        // a squared radius, plus a minimum age. Quality level 5 needs beyond 30 units (900) and
        // over 10 s. Level 3 needs beyond 20 units (400) and over 3 s. Level 4 and any other level
        // need beyond 25 units (625) and over 6 s.
        if (timejiancejuli > 2f)
        {
            if (buxiaoshi == false)
            {
                timejiancejuli = 0;

                if (QualitySettings.GetQualityLevel() == 5)
                {
                    if (Vector3.SqrMagnitude(this.gameObject.transform.position - fj.transform.position) > 900)
                    {
                        if (timejianceshijian > 10)
                        {
                            Destroy(this.gameObject);
                        }
                    }
                }
                else if (QualitySettings.GetQualityLevel() == 4) { 
                if (Vector3.SqrMagnitude(this.gameObject.transform.position - fj.transform.position) > 625)
                {
                    if (timejianceshijian > 6)
                    {
                        Destroy(this.gameObject);
                    }
                }
                    }
                else if (QualitySettings.GetQualityLevel() == 3) {    
                if (Vector3.SqrMagnitude(this.gameObject.transform.position - fj.transform.position) > 400)
                {
                    if (timejianceshijian > 3)
                    {
                        Destroy(this.gameObject);
                    }
                }
                    }
                else 
                {
                if (Vector3.SqrMagnitude(this.gameObject.transform.position - fj.transform.position) > 625)
                {
                    if (timejianceshijian > 6)
                    {
                        Destroy(this.gameObject);
                    }
                }
                    }
                

                // Age limit regardless of distance or quality: the first check after 18 s destroys
                // the object. Destroy takes effect at the end of the frame, so return skips the
                // physics and animation work below.
                if (timejianceshijian > 18)
                {
                    Destroy(this.gameObject);
                    return;
                }
            }
        }

        // sleeptime counts only while the root collider is enabled and its body non-kinematic,
        // which is the state kaiqi sets.
        if (buwawa_genguge.GetComponent<BoxCollider>().enabled == true && buwawa_genguge.GetComponent<Rigidbody>().isKinematic == false)
        {
            sleeptime += Time.deltaTime;
        }

        // After more than 3 s of physics, once the root Rigidbody sleeps, every part is frozen.
        // Colliders go off and bodies become kinematic, so the settled pose leaves the simulation.
        // The head is handled only if it has a SphereCollider. The counter above stops here
        // because the root collider is now disabled.
        if (sleeptime > 3 && buwawa_genguge.GetComponent<Rigidbody>().IsSleeping())
        {
            buwawa_genguge.GetComponent<BoxCollider>().enabled = false;
            buwawa_genguge.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_zuodatui.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_zuodatui.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_zuoxiaotui.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_zuoxiaotui.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_youdatui.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_youdatui.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_youxiaotui.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_youxiaotui.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_xiong.GetComponent<BoxCollider>().enabled = false;
            buwawa_xiong.GetComponent<Rigidbody>().isKinematic = true;
            if (buwawa_tou.GetComponent<SphereCollider>())
            {
                buwawa_tou.GetComponent<SphereCollider>().enabled = false;
                buwawa_tou.GetComponent<Rigidbody>().isKinematic = true;
            }
            buwawa_zuodabi.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_zuodabi.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_zuoxiaobi.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_zuoxiaobi.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_youdabi.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_youdabi.GetComponent<Rigidbody>().isKinematic = true;
            buwawa_youxiaobi.GetComponent<CapsuleCollider>().enabled = false;
            buwawa_youxiaobi.GetComponent<Rigidbody>().isKinematic = true;

        }

        // Switch to physics once the clip time passes its threshold, lowered by fps.ccyanchi.
        // kaiqi calls Animation.Stop, which rewinds the clip state to 0. With a threshold above 0
        // these tests then fail on later frames and do not undo the freeze above.
        if (dhname == "beiji10")
        {
            if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0.14f - fps.ccyanchi)
            {
                kaiqi();

            }
        }
        else if (dhname == "beiji03")
        {
            if (this.gameObject.GetComponent<Animation>()["beiji03"].time > 0.12f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beiji02")
        {
            if (this.gameObject.GetComponent<Animation>()["beiji02"].time > 0.12f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beiji01")
        {
            if (this.gameObject.GetComponent<Animation>()["beiji01"].time > 0.12f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beiji_tiao")
        {
            if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.06f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beiji06")
        {
            if (this.gameObject.GetComponent<Animation>()["beiji06"].time > 0.15f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beiji07")
        {
            if (this.gameObject.GetComponent<Animation>()["beiji07"].time > 0.15f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beijiluodi")
        {
            if (this.gameObject.GetComponent<Animation>()["beijiluodi"].time > 0.08f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beici_jian")
        {
            // This group resets its playback speed every frame before the test, which stretches
            // the short gap between start offset and trigger. The beiji clips above keep the
            // default speed.
            this.gameObject.GetComponent<Animation>()["beici_jian"].speed = 0.25f;
            if (this.gameObject.GetComponent<Animation>()["beici_jian"].time > 1.02f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qianci_jian")
        {
            this.gameObject.GetComponent<Animation>()["qianci_jian"].speed = 0.85f;
            if (this.gameObject.GetComponent<Animation>()["qianci_jian"].time > 1.18f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "tiaokan_jian")
        {
            this.gameObject.GetComponent<Animation>()["tiaokan_jian"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["tiaokan_jian"].time > 1.15f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qianci_jian_new")
        {
            this.gameObject.GetComponent<Animation>()["qianci_jian_new"].speed = 0.85f;
            if (this.gameObject.GetComponent<Animation>()["qianci_jian_new"].time > 1.18f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "tiaokan_jian_new")
        {
            this.gameObject.GetComponent<Animation>()["tiaokan_jian_new"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["tiaokan_jian_new"].time > 1.15f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beici_qiang")
        {
            this.gameObject.GetComponent<Animation>()["beici_qiang"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["beici_qiang"].time > 1.15f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qianci_qiang01")
        {
            this.gameObject.GetComponent<Animation>()["qianci_qiang01"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["qianci_qiang01"].time > 1.18f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qianci_qiang02")
        {
            this.gameObject.GetComponent<Animation>()["qianci_qiang02"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["qianci_qiang02"].time > 1.7f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "beici_dajian")
        {
            this.gameObject.GetComponent<Animation>()["beici_dajian"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["beici_dajian"].time > 1.71f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qiankan_dajian01")
        {
            this.gameObject.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["qiankan_dajian01"].time > 2.1f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qiankan_dajian02")
        {
            this.gameObject.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["qiankan_dajian02"].time > 1.55f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "chuji_beihou")
        {
            this.gameObject.GetComponent<Animation>()["chuji_beihou"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["chuji_beihou"].time > 1.71f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qian1")
        {
            // Example: qian1 starts at 3.4 s, runs at 0.35 speed and triggers past 3.41 s, about
            // 0.03 s of real time.
            this.gameObject.GetComponent<Animation>()["qian1"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["qian1"].time > 3.41f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else if (dhname == "qian2")
        {
            this.gameObject.GetComponent<Animation>()["qian2"].speed = 0.35f;
            if (this.gameObject.GetComponent<Animation>()["qian2"].time > 1.81f - fps.ccyanchi)
            {
                kaiqi();
            }
        }
        else
        {
            // Reached only when dhname is set to an unlisted value after Start. It switches to
            // physics once the object is older than 0.05 s.
            if (timejianceshijian > 0.05f)
            {
                kaiqi();
            }
        }

    }

    /// <summary>
    /// Stopping the Animation lets physics rather than the clip move the limbs. Every collider is
    /// enabled and every Rigidbody made dynamic before the push, because a force added to a
    /// kinematic body has no effect.
    /// </summary>
    void kaiqi()
    {
        this.gameObject.GetComponent<Animation>().Stop();
        buwawa_genguge.GetComponent<BoxCollider>().enabled = true;
        buwawa_genguge.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_zuodatui.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_zuodatui.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_zuoxiaotui.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_zuoxiaotui.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_youdatui.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_youdatui.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_youxiaotui.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_youxiaotui.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_xiong.GetComponent<BoxCollider>().enabled = true;
        buwawa_xiong.GetComponent<Rigidbody>().isKinematic = false;
        // The head's collider is optional; without a SphereCollider its Rigidbody is left as it
        // was.
        if (buwawa_tou.GetComponent<SphereCollider>())
        {
            buwawa_tou.GetComponent<SphereCollider>().enabled = true;
            buwawa_tou.GetComponent<Rigidbody>().isKinematic = false;
        }
        buwawa_zuodabi.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_zuodabi.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_zuoxiaobi.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_zuoxiaobi.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_youdabi.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_youdabi.GetComponent<Rigidbody>().isKinematic = false;
        buwawa_youxiaobi.GetComponent<CapsuleCollider>().enabled = true;
        buwawa_youxiaobi.GetComponent<Rigidbody>().isKinematic = false;


        // Random.Range with int bounds excludes the upper one, so it returns 0 to 9 and values 5
        // to 9 pass. The beiji01-03 push therefore happens half the time; otherwise no force is
        // added.
        if (dhname == "beiji03" || dhname == "beiji02" || dhname == "beiji01")
        {
            if (UnityEngine.Random.Range(0,10) > 4)
            {
                // Forces use this object's local axes: positive forward, negative backward, plus
                // an upward part, all on the default ForceMode.Force.
                buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 2000 + transform.up * 500);
            }
        }
        else if (dhname == "beiji10")
        {
            // These two names get -8000 backward instead of -15000, both with 1500 up.
            if (this.gameObject.name == "shiti_gaojimoyao(Clone)" || this.gameObject.name == "shiti_garrovel1(Clone)")
            {
                buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * -8000 + transform.up * 1500);
            }
            else
            {
                buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * -15000 + transform.up * 1500);
            }
        }
        else if (dhname == "beiji_tiao")
        {
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * -5000 + transform.up * 10500);
        }
        else if (dhname == "qianci_jian_new" || dhname == "qianci_jian" || dhname == "qian1" )
        {
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 6000 + transform.up * 1500);
        }
        else if (dhname == "qianci_qiang01" )
        {
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 6000 + transform.up * 10500);
        }
        else if (dhname == "qianci_qiang02")
        {
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 16000 + transform.up * 1500);
        }
        else if (dhname == "beici_dajian")
        {
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 22000 + transform.up * 1500);
        }
        else if (dhname == "qiankan_dajian01")
        {
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 2500 + transform.up * 18500);
        }
        else if (dhname == "qiankan_dajian02")
        {
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 50 + transform.up * 3500);
        }
        else if (dhname == "qian2")
        {
            // dhname values with no branch here get no push and are left to physics from the pose
            // the clip reached. These are beiji06, beiji07, beijiluodi, beici_jian, tiaokan_jian,
            // tiaokan_jian_new, beici_qiang and chuji_beihou.
            buwawa_genguge.GetComponent<Rigidbody>().AddForce(transform.forward * 500 + transform.up * 11580);
        }
    }

}
