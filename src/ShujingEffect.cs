/*
 * Spawns effect prefabs and triggers camera shakes at fixed moments of the enemy's attack
 * animation clips. While ShujingAnimation.state is attack, each FixedUpdate reads the playback
 * time of the clip for the current ShujingAttack.state (gongji01, gongji03 or gongji04) and tests
 * it against narrow time windows; attack2 has no case and spawns nothing. The chufa latch makes
 * each window fire once: it is set when a window fires and cleared only when the time falls
 * outside every window of that clip. Spawned objects take the enemy's current rotation through the
 * shared cc quaternion, and some are handed ShujingAnimation.target.
 */
using UnityEngine;

public class ShujingEffect : MonoBehaviour
{
    /// <summary>
    /// Reused for every spawn; its eulerAngles are set from this transform's rotation right before
    /// each Instantiate.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// One-shot latch shared by all attack cases; a window is ignored while it is true. A window
    /// lasts 0.2 seconds, so at a 0.02 second fixed step it is sampled about ten times, and the
    /// latch limits it to one firing.
    /// </summary>
    bool chufa;
    public GameObject gongji01;
    public GameObject chongjibo;
    public GameObject chongjibo1;
    public GameObject chongjibo1target;
    public GameObject gongji01target;
    public GameObject longjuanfeng;
    public GameObject longjuanfengtarget;
    public GameObject tengman;
    public GameObject tengmantarget;
    // Use this for initialization
    void Start()
    {

    }

    void FixedUpdate()
    {
        // Only the attack state is watched; in other states chufa keeps its last value until an
        // attack clip's time clears it.
        if (this.gameObject.GetComponent<ShujingAnimation>().state == ShujingAnimation.Hero_State.attack)
        {
            switch (this.gameObject.GetComponent<ShujingAttack>().state)
            {
                case ShujingAttack.Hero_Attack.attack1:
                    // Later gongji01 window (1.7 to 1.9 s): shakes the camera, then spawns
                    // gongji01 at gongji01target and chongjibo at chongjibo1target, each 0.6 units
                    // below its marker.
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.7f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f && !chufa)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3, 15);

                        // Copying the euler angles gives the spawned objects the enemy's current
                        // facing.
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;

                        Instantiate(gongji01, gongji01target.transform.position + new Vector3(0, -0.6f, 0), cc);
                        Instantiate(chongjibo, chongjibo1target.transform.position + new Vector3(0, -0.6f, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.2f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f && !chufa)
                    {
                        chufa = true;
                        Vector3 cc2 = this.transform.rotation.eulerAngles;
                        // Adding 90 degrees about X tilts chongjibo1 relative to the enemy's
                        // facing; it is placed 1 unit above chongjibo1target.
                        cc2 += new Vector3(90, 0, 0);
                        cc.eulerAngles = cc2;
                        Instantiate(chongjibo1, chongjibo1target.transform.position + new Vector3(0, 1, 0), cc);
                    }
                    else if ((this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.2f) || (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.7f) || (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.9f))
                    {
                        chufa = false;
                    }
                    break;
                case ShujingAttack.Hero_Attack.attack3:
                    // gongji03 has seven 0.2 s windows, the first starting at 1.82 s and each
                    // later one 2 s after the previous, up to 13.82 s. The windows at 1.82, 5.82,
                    // 7.82, 11.82 and 13.82 spawn longjuanfeng at longjuanfengtarget, while those
                    // at 3.82 and 9.82 only set cc and the latch.
                    if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 1.82f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 2.02f && !chufa)
                    {
                        chufa = true;

                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;

                        GameObject cc2 = Instantiate(longjuanfeng, longjuanfengtarget.transform.position + new Vector3(0, 0, 0), cc);
                        // The spawned object's fengguisui component is given the same target that
                        // ShujingAnimation is tracking.
                        cc2.GetComponent<fengguisui>().target = this.gameObject.GetComponent<ShujingAnimation>().target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 3.82f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 4.02f && !chufa)
                    {
                        // Latches without spawning, so the following gap must clear chufa before
                        // the 5.82 s window can fire.
                        chufa = true;
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;

                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 5.82f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 6.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;
                        GameObject cc2 = Instantiate(longjuanfeng, longjuanfengtarget.transform.position + new Vector3(0, 0, 0), cc);
                        cc2.GetComponent<fengguisui>().target = this.gameObject.GetComponent<ShujingAnimation>().target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 7.82f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 8.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;

                        GameObject cc2 = Instantiate(longjuanfeng, longjuanfengtarget.transform.position + new Vector3(0, 0, 0), cc);
                        cc2.GetComponent<fengguisui>().target = this.gameObject.GetComponent<ShujingAnimation>().target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 9.82f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 10.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;

                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 11.82f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 12.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;
                        GameObject cc2 = Instantiate(longjuanfeng, longjuanfengtarget.transform.position + new Vector3(0, 0, 0), cc);
                        cc2.GetComponent<fengguisui>().target = this.gameObject.GetComponent<ShujingAnimation>().target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 13.82f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 14.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;
                        GameObject cc2 = Instantiate(longjuanfeng, longjuanfengtarget.transform.position + new Vector3(0, 0, 0), cc);
                        cc2.GetComponent<fengguisui>().target = this.gameObject.GetComponent<ShujingAnimation>().target;
                    }

                    else if ((this.gameObject.GetComponent<Animation>()["gongji03"].time < 1.82f) || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 2.02f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 3.82f)
                        || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 4.02f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 5.82f) || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 6.02f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 7.82f)
                         || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 8.02f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 9.82f) || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 10.02f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 11.82f)
                         || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 12.02f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 13.82f) || (this.gameObject.GetComponent<Animation>()["gongji03"].time > 14.02f))
                    {
                        chufa = false;
                    }
                    break;
                case ShujingAttack.Hero_Attack.attack4:

                    // The only gongji04 window, from 1.82 to 2.02 s.
                    if (this.gameObject.GetComponent<Animation>()["gongji04"].time > 1.82f && this.gameObject.GetComponent<Animation>()["gongji04"].time < 2.02f && !chufa)
                    {
                        chufa = true;
                        Vector3 vv = this.transform.rotation.eulerAngles;

                        cc.eulerAngles = vv;
                        // Random.Range with int arguments excludes the maximum, so the X and Z
                        // offsets are each 3, 4 or 5, placing tengman beside the target rather
                        // than near the enemy. The zhusun component then gets that target and
                        // tengmantarget.
                        GameObject vvv = Instantiate(tengman, this.gameObject.GetComponent<ShujingAnimation>().target.position+new Vector3(Random.Range(3,6), 0,  Random.Range(3, 6)), cc);
                        vvv.GetComponent<zhusun>().target = this.gameObject.GetComponent<ShujingAnimation>().target;
                        vvv.GetComponent<zhusun>().nvdaoshi = tengmantarget;
                        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 4f, 8);
                    }

                    else if ((this.gameObject.GetComponent<Animation>()["gongji04"].time > 2.02f || this.gameObject.GetComponent<Animation>()["gongji04"].time < 1.82f))
                    {
                        chufa = false;
                    }
                    break;
            }
        }
    }
}
