/*
 * Times sounds, music and an object swap to the playback time of the kuangmochuchang clip in the
 * Animation on powu_juqing's ren object. Start destroys every zhuzipohuai entry. Update then walks
 * one else-if chain of windows at 5.6–5.8, 6.6–6.8, 7.3–7.5, 7.7–7.9, 8.2–8.4 and 14.8–14.95 s.
 * These do not overlap, so at most one acts per frame. Sounds start only when silent, and
 * zaditexiao_pd makes the swap, the zaditexiao effect and the shake happen once.
 */
using UnityEngine;

public 
class hufachuchang_texiao : MonoBehaviour
{
  public GameObject zhujuepifu;
  public GameObject meimeipifu;
  public GameObject[] zhuzipohuai;
  public GameObject chuchang_muisc;
  public GameObject[] zhuzi;
  public GameObject[] zhuzibroke;
  public GameObject wuqishengyin;
  public GameObject wuqishengyin1;
  public GameObject bossjiao1;
  public GameObject fangjinjiao;
  public GameObject yifushengyin;
  public GameObject zaditexiao;
  private bool zaditexiao_pd;

  private void Start()
  {
    // Entries are destroyed rather than hidden, so nothing can reactivate them later.
    for (int index = 0; index < this.zhuzipohuai.Length; ++index)
      Object.Destroy(this.zhuzipohuai[index]);
  }

  private void Update()
  {
    if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 5.5999999046325684 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 5.8000001907348633)
    {
      // fangjinjiao plays only when it is silent and every listed zhuangtai.shipin flag is 0. A
      // single nonzero flag, such as shipin13 = 1, keeps it silent for the whole window.
      if (!this.fangjinjiao.GetComponent<AudioSource>().isPlaying && zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
        this.fangjinjiao.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 6.5999999046325684 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 6.80000019073486)
    {
      if (!this.wuqishengyin.GetComponent<AudioSource>().isPlaying)
        this.wuqishengyin.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 7.2999997138977051 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 7.5)
    {
      if (!this.bossjiao1.GetComponent<AudioSource>().isPlaying)
        this.bossjiao1.GetComponent<AudioSource>().Play();
      // Music is activated and given zhuangtai.yinyue × 0.9 as its volume on every frame of
      // 7.3–7.5 s, alongside bossjiao1.
      this.chuchang_muisc.SetActive(true);
      this.chuchang_muisc.GetComponent<AudioSource>().volume = zhuangtai.yinyue * 0.9f;
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 7.6999998092651367 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 7.9000000953674316 && !this.zaditexiao_pd)
    {
      // The branch condition includes !zaditexiao_pd, so after this latch is set, later frames in
      // 7.7–7.9 s fall through to the remaining windows, match none, and do nothing.
      this.zaditexiao_pd = true;
      // Each zhuzi is hidden and each zhuzibroke shown. The two arrays are walked separately, so
      // their lengths need not match.
      for (int index = 0; index < this.zhuzi.Length; ++index)
        this.zhuzi[index].SetActive(false);
      for (int index = 0; index < this.zhuzibroke.Length; ++index)
        this.zhuzibroke[index].SetActive(true);
      this.zaditexiao.SetActive(true);
      shoubing_shake.Shake(this.gameObject, 2.5f, 2.7f);
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 8.1999998092651367 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 8.4000000953674316)
    {
      if (!this.yifushengyin.GetComponent<AudioSource>().isPlaying)
        this.yifushengyin.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time > 14.800000190734863 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["kuangmochuchang"].time < 14.949999809265137)
    {
      // A time between windows, such as 10 s, matches no branch and leaves everything as it is.
      if (this.wuqishengyin1.GetComponent<AudioSource>().isPlaying)
        return;
      this.wuqishengyin1.GetComponent<AudioSource>().Play();
    }
  }
}
