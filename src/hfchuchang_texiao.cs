/*
 * Drives sounds, music, camera zoom and effects for a cutscene from the playback time of the
 * huangfu clip in the Animation on powu_juqing's ren object. Start removes tianqisuiji if set,
 * sets the fog start distance to 26 and starts damoyaodaiji. Each Update runs some independent
 * time checks plus one else-if chain of windows where only the first match acts. Sounds start only
 * when not already playing, and chuxue_pd and chuxue1_pd make chuxue and chuxue1 activate once
 * each.
 */
using UnityEngine;

public 
class hfchuchang_texiao : MonoBehaviour
{
  public GameObject tianqisuiji;
  public GameObject damoyao;
  public GameObject chuchang_muisc;
  public GameObject damoyaodaiji;
  public GameObject damoyaojiaobu;
  public GameObject damoyaojiaobu2;
  public GameObject yifushengyin1;
  public GameObject chudao;
  public GameObject moyaojiao;
  public GameObject hfjiao;
  public GameObject badao;
  public GameObject chuxue;
  public GameObject chuxue1;
  private bool chuxue_pd;
  private bool chuxue1_pd;

  private void Start()
  {
    if ((bool) tianqisuiji)
      Object.Destroy(tianqisuiji);
    RenderSettings.fogStartDistance = 26f;
    if (this.damoyaodaiji.GetComponent<AudioSource>().isPlaying)
      return;
    this.damoyaodaiji.GetComponent<AudioSource>().Play();
  }

  private void Update()
  {
    // After 10.8 s, qtecamera's field of view eases toward 60. With a factor of deltaTime*0.5 at
    // 60 fps, it closes under 1% of the gap per frame, so the change is gradual and never lands
    // exactly on 60.
    if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 10.800000190734863)
      this.gameObject.GetComponent<powu_juqing>().qtecamera.GetComponent<Camera>().fieldOfView = Mathf.Lerp(this.gameObject.GetComponent<powu_juqing>().qtecamera.GetComponent<Camera>().fieldOfView, 60f, Time.deltaTime * 0.5f);
    // damoyao is set inactive on each frame of 10.0–10.45 s, and nothing in this component
    // reactivates it.
    if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 10.0 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 10.449999809265137)
      this.damoyao.SetActive(false);
    // This check sits outside the chain below, so hfjiao can start at 5.0–5.1 s on the same frame
    // as yifushengyin1.
    if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 4.9000000953674316 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 5.0999999046325684 && !this.hfjiao.GetComponent<AudioSource>().isPlaying)
      this.hfjiao.GetComponent<AudioSource>().Play();
    // The chain windows are 0.7–0.9, 2.2–2.5, 5.0–5.15, 5.26–5.36, 5.4–5.55, 6.3–6.7 and 11.7–11.9
    // s. None overlap, so at most one acts per frame.
    if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 0.699999988079071 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 0.89999997615814209)
    {
      if (!this.damoyaojiaobu.GetComponent<AudioSource>().isPlaying)
        this.damoyaojiaobu.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 2.200000047683716 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 2.5)
    {
      if (!this.damoyaojiaobu2.GetComponent<AudioSource>().isPlaying)
        this.damoyaojiaobu2.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 5.0 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 5.1500000953674316)
    {
      if (!this.yifushengyin1.GetComponent<AudioSource>().isPlaying)
        this.yifushengyin1.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 5.2600002288818359 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 5.3600001335144043)
    {
      if (!this.chudao.GetComponent<AudioSource>().isPlaying)
        this.chudao.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 5.4000000953674316 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 5.5500001907348633)
    {
      if (!this.moyaojiao.GetComponent<AudioSource>().isPlaying)
        this.moyaojiao.GetComponent<AudioSource>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 6.2999997138977051 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 6.6999998092651367)
    {
      // Music is activated and its volume set on each frame of the 6.3–6.7 s window; for example,
      // zhuangtai.yinyue 0.8 gives 0.72.
      this.chuchang_muisc.SetActive(true);
      this.chuchang_muisc.GetComponent<AudioSource>().volume = zhuangtai.yinyue * 0.9f;
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 11.699999809265137 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 11.899999618530273)
    {
      if (!this.badao.GetComponent<AudioSource>().isPlaying)
        this.badao.GetComponent<AudioSource>().Play();
      // Unlike the chuxue shake below, this shake is issued again on every frame inside 11.7–11.9
      // s, not once.
      shoubing_shake.Shake(this.gameObject, 2.5f, 2.7f);
    }
    // The latch makes chuxue and its shake fire only on the first frame inside 5.36–5.5 s, even
    // though the window spans several frames.
    if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time > 5.3600001335144043 && (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time < 5.5 && !this.chuxue_pd)
    {
      this.chuxue_pd = true;
      this.chuxue.SetActive(true);
      shoubing_shake.Shake(this.gameObject, 2.5f, 2.7f);
    }
    // chuxue1 follows in 5.42–5.6 s under its own latch. Neither latch is ever reset, so replaying
    // the clip on this same instance does not activate them again.
    if ((double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time <= 5.4200000762939453 || (double) this.gameObject.GetComponent<powu_juqing>().ren.GetComponent<Animation>()["huangfu"].time >= 5.5999999046325684 || this.chuxue1_pd)
      return;
    this.chuxue1_pd = true;
    this.chuxue1.SetActive(true);
  }
}
