/*
 * Fades blood on weapon materials in and out. While PersonAttack_nan1.dazhong is true, the
 * material or pair chosen by zhuangtai.fjwuqi (1, 2 or 3) eases toward a high alpha and an
 * 8-second hold restarts. Once the hold has run out, all four materials ease toward transparent.
 */
using UnityEngine;
using UnityEngine.Audio;

public class wuqi_blood : MonoBehaviour
{
    public Material tangdao_blood;

    public Material qiang_blood;

    public Material dajian_blood1;

    public Material dajian_blood2;

    /// <summary>
    /// Seconds left before fading starts; each hit resets it to 8 and it counts down every frame.
    /// </summary>
    private float timecc;

    private void Start()
    {
    }

    private void Update()
    {
        if (this.timecc > 0f)
        {
            this.timecc -= Time.deltaTime;
        }
        // Checked after the decrement so fading begins on the frame the hold reaches zero; each
        // frame removes five times Time.deltaTime of the remaining alpha, about 8% at 60 fps.
        if (this.timecc <= 0f)
        {
            this.tangdao_blood.color = new Color(this.tangdao_blood.color.r, this.tangdao_blood.color.g, this.tangdao_blood.color.b, Mathf.Lerp(this.tangdao_blood.color.a, 0f, Time.deltaTime * 5f));
            this.qiang_blood.color = new Color(this.qiang_blood.color.r, this.qiang_blood.color.g, this.qiang_blood.color.b, Mathf.Lerp(this.qiang_blood.color.a, 0f, Time.deltaTime * 5f));
            this.dajian_blood1.color = new Color(this.dajian_blood1.color.r, this.dajian_blood1.color.g, this.dajian_blood1.color.b, Mathf.Lerp(this.dajian_blood1.color.a, 0f, Time.deltaTime * 5f));
            this.dajian_blood2.color = new Color(this.dajian_blood2.color.r, this.dajian_blood2.color.g, this.dajian_blood2.color.b, Mathf.Lerp(this.dajian_blood2.color.a, 0f, Time.deltaTime * 5f));
        }
        if (zhuangtai.fjwuqi == 1)
        {
            if (PersonAttack_nan1.dazhong)
            {
                this.timecc = 8f;
                // Fading in is five times slower than fading out, closing Time.deltaTime of the
                // gap to 0.98 per frame.
                this.tangdao_blood.color = new Color(this.tangdao_blood.color.r, this.tangdao_blood.color.g, this.tangdao_blood.color.b, Mathf.Lerp(this.tangdao_blood.color.a, 0.98f, Time.deltaTime * 1f));
            }
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            if (PersonAttack_nan1.dazhong)
            {
                this.timecc = 8f;
                this.qiang_blood.color = new Color(this.qiang_blood.color.r, this.qiang_blood.color.g, this.qiang_blood.color.b, Mathf.Lerp(this.qiang_blood.color.a, 0.98f, Time.deltaTime * 1f));
            }
        }
        else if (zhuangtai.fjwuqi == 3 && PersonAttack_nan1.dazhong)
        {
            this.timecc = 8f;
            this.dajian_blood1.color = new Color(this.dajian_blood1.color.r, this.dajian_blood1.color.g, this.dajian_blood1.color.b, Mathf.Lerp(this.dajian_blood1.color.a, 0.95f, Time.deltaTime * 1f));
            this.dajian_blood2.color = new Color(this.dajian_blood2.color.r, this.dajian_blood2.color.g, this.dajian_blood2.color.b, Mathf.Lerp(this.dajian_blood2.color.a, 0.65f, Time.deltaTime * 1f));
        }
    }
}
