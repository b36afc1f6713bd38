/*
 * Plays cutscene sounds and effects keyed to the playback time of the PlayableDirector on the
 * timeline object held by the sibling powu_juqing component. Each frame, the director time is
 * tested against an else-if chain of time windows, and only the first matching window acts. Sounds
 * start only when not already playing, and are then moved to a fixed offset into their clip. A
 * clip that ends inside its window is therefore restarted from that offset.
 */
using UnityEngine;
using UnityEngine.Playables;

public 
class chengzhenjuqing1_texiao : MonoBehaviour
{
  public GameObject bosschuchang;
  public GameObject chidongxi;
  public GameObject faxianwanjia;
  public GameObject zhuanshenpeiyin;
  public GameObject zhuanshen;
  public GameObject chideshuang;
  public GameObject kanjingtou;
  public GameObject chishitexiao;

  private void Start()
  {
  }

  private void Update()
  {
    // Window 0.2–0.8 s starts the chidongxi sound and the chishitexiao particles. The particles
    // keep running until the 3.18–3.6 s window stops them.
    if ((double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time > 0.20000000298023224 && (double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time < 0.800000011920929)
    {
      if (!this.chidongxi.GetComponent<AudioSource>().isPlaying)
      {
        this.chidongxi.GetComponent<AudioSource>().Play();
        // Setting time right after Play skips the first 3.08 s of the clip. The seek happens only
        // on the frame the sound starts.
        this.chidongxi.GetComponent<AudioSource>().time = 3.08f;
      }
      if (!this.chishitexiao.GetComponent<ParticleSystem>().isPlaying)
        this.chishitexiao.GetComponent<ParticleSystem>().Play();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time > 3.180000066757202 && (double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time < 3.5999999046325684)
    {
      if (!this.faxianwanjia.GetComponent<AudioSource>().isPlaying)
      {
        this.faxianwanjia.GetComponent<AudioSource>().Play();
        this.faxianwanjia.GetComponent<AudioSource>().time = 0.08f;
      }
      if (this.chishitexiao.GetComponent<ParticleSystem>().isPlaying)
        this.chishitexiao.GetComponent<ParticleSystem>().Stop();
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time > 5.28000020980835 && (double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time < 5.599999904632568)
    {
      if (!this.zhuanshenpeiyin.GetComponent<AudioSource>().isPlaying)
      {
        this.zhuanshenpeiyin.GetComponent<AudioSource>().Play();
        this.zhuanshenpeiyin.GetComponent<AudioSource>().time = 0.08f;
      }
      // bosschuchang is activated on every frame of the 5.28–5.6 s window, before its AudioSource
      // is asked to play, because an inactive object's AudioSource does not play.
      this.bosschuchang.SetActive(true);
      if (this.bosschuchang.GetComponent<AudioSource>().isPlaying)
        return;
      this.bosschuchang.GetComponent<AudioSource>().Play();
      this.bosschuchang.GetComponent<AudioSource>().time = 7.95f;
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time > 6.179999828338623 && (double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time < 6.599999904632568 && !this.zhuanshen.GetComponent<AudioSource>().isPlaying)
    {
      this.zhuanshen.GetComponent<AudioSource>().Play();
      this.zhuanshen.GetComponent<AudioSource>().time = 3.08f;
    }
    else if ((double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time > 7.51800012588501 && (double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time < 8.15999984741211 && !this.chideshuang.GetComponent<AudioSource>().isPlaying)
    {
      this.chideshuang.GetComponent<AudioSource>().Play();
      this.chideshuang.GetComponent<AudioSource>().time = 0.08f;
    }
    else
    {
      // The final window is 11.58–12.16 s, and this returns unless the time is inside it and
      // kanjingtou is silent. A time between windows, such as 9.0 s, ends up here and does
      // nothing.
      if ((double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time <= 11.579999923706055 || (double) this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<PlayableDirector>().time >= 12.15999984741211 || this.kanjingtou.GetComponent<AudioSource>().isPlaying)
        return;
      this.kanjingtou.GetComponent<AudioSource>().Play();
      this.kanjingtou.GetComponent<AudioSource>().time = 0.08f;
    }
  }
}
