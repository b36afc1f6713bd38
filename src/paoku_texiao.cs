/*
 * Acts as a pickup. When an object named "fj" enters, it hides texiao, spawns baofa at its own
 * position and rotation, applies one effect, and destroys itself. The effect is chosen by the
 * first set flag in the order jingyuan, life, nuqi, zanting, so only one applies even if several
 * are set; with none set, only the spawn and destroy happen.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

public partial class paoku_texiao : MonoBehaviour
{
    public GameObject texiao;

    public GameObject baofa;

    public bool jingyuan;

    public bool life;

    public bool nuqi;

    public bool zanting;
    Quaternion cc;

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            this.texiao.SetActive(false);
            Vector3 v = base.transform.rotation.eulerAngles;
            v += new Vector3(0f, 0f, 0f);
            this.cc.eulerAngles = v;
            UnityEngine.Object.Instantiate<GameObject>(this.baofa, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
            if (this.jingyuan)
            {
                zhuangtai.jingyuan += 20;
            }
            else if (this.life)
            {
                // Adds 10 but caps at zhuangtai.lifemax_nan1, so 95 of 100 becomes 100 rather than
                // 105.
                zhuangtai.life_nan1 += 10f;
                if (zhuangtai.life_nan1 > zhuangtai.lifemax_nan1)
                {
                    zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                }
            }
            else if (this.nuqi)
            {
                // Rage is capped the same way, at a fixed 100.
                zhuangtai.nuqi_nan1 += 10f;
                if (zhuangtai.nuqi_nan1 > 100f)
                {
                    zhuangtai.nuqi_nan1 = 100f;
                }
            }
            else if (this.zanting)
            {
                // This path reuses cc with the entering object's rotation and spawns its
                // zhouyin_xj at zhouyin_xjtarget. It shakes the main camera and the controller,
                // enables CC_HueSaturationValue, activates two effect objects, and sets the
                // zhuangtai pause values. The entering object must carry PersonEffect_nan1, and
                // the main camera must carry CameraShake and CC_HueSaturationValue.
                v = other.gameObject.transform.rotation.eulerAngles;
                v += new Vector3(0f, 0f, 0f);
                this.cc.eulerAngles = v;
                UnityEngine.Object.Instantiate<GameObject>(other.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_xj, other.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_xjtarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.3f, 4f);
                other.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
                other.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);
                Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
                zhuangtai.shijianzanting = 0.2f;
                zhuangtai.zantingtime = 10f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                shoubing_shake.Shake(base.gameObject, 2.2f, 0.9f);
            }
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
