/*
 * Swaps the _DetailAlbedoMap texture of yifucaizhi among blood0 to blood5 according to a static
 * counter, which grows only while PersonAttack_nan1.dazhong is true. Every instance shares the
 * counter.
 */
using UnityEngine;
using UnityEngine.Audio;

public class yifu_blood : MonoBehaviour
{
    public Material yifucaizhi;

    public Texture blood0;

    public Texture blood1;

    public Texture blood2;

    public Texture blood3;

    public Texture blood4;

    public Texture blood5;

    private void Start()
    {
    }

    private void Update()
    {
        // True only before any hit, since nothing in this class lowers the counter.
        if (yifu_blood.timecc <= 0f)
        {
            this.yifucaizhi.SetTexture("_DetailAlbedoMap", this.blood0);
        }
        if (PersonAttack_nan1.dazhong)
        {
            // The counter rises 1.8 per second of hits, and each 10 units selects the next
            // texture. blood1 appears after about 5.6 seconds and blood5 after about 27.8; from 60
            // on no texture is set and blood5 stays.
            yifu_blood.timecc += Time.deltaTime * 1.8f;
            if (yifu_blood.timecc < 10f)
            {
                this.yifucaizhi.SetTexture("_DetailAlbedoMap", this.blood0);
            }
            else if (yifu_blood.timecc < 20f)
            {
                this.yifucaizhi.SetTexture("_DetailAlbedoMap", this.blood1);
            }
            else if (yifu_blood.timecc < 30f)
            {
                this.yifucaizhi.SetTexture("_DetailAlbedoMap", this.blood2);
            }
            else if (yifu_blood.timecc < 40f)
            {
                this.yifucaizhi.SetTexture("_DetailAlbedoMap", this.blood3);
            }
            else if (yifu_blood.timecc < 50f)
            {
                this.yifucaizhi.SetTexture("_DetailAlbedoMap", this.blood4);
            }
            else if (yifu_blood.timecc < 60f)
            {
                this.yifucaizhi.SetTexture("_DetailAlbedoMap", this.blood5);
            }
        }
    }

    public static float timecc = 0;
}
