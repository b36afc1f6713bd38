/*
 * Drives the effects of a cutscene by reading, every frame, the time of the PlayableDirector on
 * the timelineobj of the powu_juqing component on the same GameObject. When that time falls in
 * fixed windows, it switches objects, particles, sounds, camera shake and the CC_RGBSplit amount
 * on the camera. No record is kept of what has already fired; each window checks activeSelf,
 * isPlaying or a threshold instead, so repeated frames inside it do not restart the effect. Two
 * separate if/else-if chains hold the one-shot windows, so at most one window per chain acts in a
 * frame. The RGB split, heiqi fade, NPC hiding and huoyansheng fade-in are independent checks that
 * run alongside both chains.
 */
using UnityEngine;

public class xuzhangjuqing3_texiao : MonoBehaviour
{
    /// <summary>
    /// Both must be assigned; juqing_npc is hidden once the timeline time is above zero, and
    /// bosschuchang is switched on in the 3 to 3.6 s window and never switched off here.
    /// </summary>
    public GameObject juqing_npc, bosschuchang;

    /// <summary>
    /// Alpha given to the heiqi particle start colour; it starts at 0, grows by 0.1 per second
    /// while the timeline is between 7.2 and 18.8 s, and stops growing at 0.3, which from 7.2 s
    /// takes about 3 s, so near 10.2 s. It is never reset, so a replayed timeline starts from the
    /// last value.
    /// </summary>
    float heiqitouming = 0;
    public GameObject heiqi;
    public GameObject heiqi1;
    /// <summary>
    /// Each is switched on in its window and left on, except penxue1, which is switched off again
    /// between 4.4 and 4.86 s; the objects ending in audio must carry an AudioSource.
    /// </summary>
    public GameObject kansha1, kansha2, penxue1, penxue2;
    public GameObject fjzoulu, fjzoulu1;
    public GameObject damoyaorun, damoyaorun1;
    public GameObject kansha1audio, kansha2audio, penxue1audio, penxue2audio;
    public GameObject damoyaojiao;
    public GameObject fjshoushang1, fjshoushang2, fjchuancuqi;
    /// <summary>
    /// Must carry a juqing_shake component; Shake is called with 6 and a small second value each
    /// time a kansha sound starts.
    /// </summary>
    public GameObject xjzhendong;

    /// <summary>
    /// Must carry a CC_RGBSplit component, whose amount is animated between 7 and 12 s.
    /// </summary>
    public GameObject cam;

    public GameObject yifushengyin1,yifushengyin2;
    public GameObject huoyansheng;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update() {
        // RGB split window, 7 to 12 s: amount rises at 58 per second during the first second,
        // falls at the same rate from 8 to 10 s, then each frame moves a fraction deltaTime*5 of
        // the remaining gap toward 0, so at 60 fps it closes about 8% of the gap per frame.
        if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 7f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 12f) {
            if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 8) {
                cam.GetComponent<CC_RGBSplit>().amount = cam.GetComponent<CC_RGBSplit>().amount + Time.deltaTime * 58;
            }
            else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 10) {
                cam.GetComponent<CC_RGBSplit>().amount =cam.GetComponent<CC_RGBSplit>().amount- Time.deltaTime * 58;
            }
            else {
                cam.GetComponent<CC_RGBSplit>().amount = Mathf.Lerp(cam.GetComponent<CC_RGBSplit>().amount, 0, Time.deltaTime * 5);
            }
        }
        // Runs on every frame with a positive time, so the NPC stays hidden for the whole timeline
        // even if something else turns it back on.
        if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 0)
        {
            juqing_npc.SetActive(false);
        }
        // Between 7.2 and 18.8 s the heiqi particles are kept playing, and their start colour
        // keeps its RGB but takes heiqitouming as alpha; nothing here stops them when the window
        // ends, that is done in the 20.5 to 20.9 s branch.
        if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 7.2f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 18.8f)
        {
            if (heiqi.GetComponent<ParticleSystem>().isPlaying==false)
            {
                heiqi.GetComponent<ParticleSystem>().Play();
            }
            if (heiqitouming < 0.3f)
            {
                heiqitouming += (Time.deltaTime * 0.1f);
            }
            heiqi.GetComponent<ParticleSystem>().startColor = new Color(heiqi.GetComponent<ParticleSystem>().startColor.r, heiqi.GetComponent<ParticleSystem>().startColor.g, heiqi.GetComponent<ParticleSystem>().startColor.b, heiqitouming);
        }

        // First one-shot chain: its windows do not overlap, so only one branch can match in a
        // frame; kansha1 and its sound start at 1.3 s, and penxue1 joins after 1.6 s.
        if(this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 1.3f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 1.8f)
        {
            if (kansha1.activeSelf == false)
            {
                kansha1.SetActive(true);
            }
            // isPlaying stops the sound restarting every frame; if the clip ends while the time is
            // still under 1.8 s, it plays and shakes again.
            if (kansha1audio.GetComponent<AudioSource>().isPlaying== false)
            {
                kansha1audio.GetComponent<AudioSource>().Play();
                xjzhendong.GetComponent<juqing_shake>().Shake(6f, 0.02f);
            }
            if(this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 1.6f)
            {
                if (penxue1.activeSelf == false)
                {
                    penxue1.SetActive(true);
                }
                if (penxue1audio.GetComponent<AudioSource>().isPlaying == false)
                {
                    penxue1audio.GetComponent<AudioSource>().Play();
                    // Play is called first, then playback jumps to 18.8 s into the clip, so only
                    // the part after that point is heard.
                    penxue1audio.GetComponent<AudioSource>().time = 18.8f;
                }
            
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 2 && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 2.5)
        {
            // Same pattern for 2 to 2.5 s: kansha2 with a stronger 0.03 shake, then penxue2 after
            // 2.3 s.
            if (kansha2.activeSelf == false)
            {
                kansha2.SetActive(true);
            }
            if (kansha2audio.GetComponent<AudioSource>().isPlaying == false)
            {
                kansha2audio.GetComponent<AudioSource>().Play();
                xjzhendong.GetComponent<juqing_shake>().Shake(6f, 0.03f);
            }
            if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 2.3f)
            {
                if (penxue2.activeSelf == false)
                {
                    penxue2.SetActive(true);
                }
                if (penxue2audio.GetComponent<AudioSource>().isPlaying == false)
                {
                    penxue2audio.GetComponent<AudioSource>().Play();
                    penxue2audio.GetComponent<AudioSource>().time = 18.8f;
                }
            }
        } else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 3f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 3.6f)
        {
            if (bosschuchang.activeSelf == false)
            {
                bosschuchang.SetActive(true);
            }
        }else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 4.4f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 4.86f)
        {
            if (penxue1.activeSelf == true)
            {
                penxue1.SetActive(false);
            }
            // Stop is called on every frame of this window without an isPlaying check; the penxue2
            // object itself stays active.
            penxue2.GetComponent<ParticleSystem>().Stop();
        }else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 20.5f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 20.9f)
        {
            // From 20.5 to 20.9 s heiqi1 is shown, and the heiqi particle system, playing since
            // 7.2 s, is stopped.
            if (heiqi1.activeSelf == false)
            {
                heiqi1.SetActive(true);
            }
            if (heiqi.GetComponent<ParticleSystem>().isPlaying == true)
            {
                heiqi.GetComponent<ParticleSystem>().Stop();
            }
        }
            // Second, independent one-shot chain for sounds; it is checked in the same frame as
            // the first chain, so its windows can overlap those above, for example 7 to 7.3 s runs
            // during the RGB split.
            if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 0.1f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 0.4f)
        {
            if (damoyaorun.GetComponent<AudioSource>().isPlaying== false)
            {
                damoyaorun.GetComponent<AudioSource>().Play();
                // Both clips skip their openings, starting 2.5 s and 1.3 s in respectively.
                damoyaorun.GetComponent<AudioSource>().time = 2.5f;
            }
            if (damoyaorun1.GetComponent<AudioSource>().isPlaying == false)
            {
                damoyaorun1.GetComponent<AudioSource>().Play();
                damoyaorun1.GetComponent<AudioSource>().time = 1.3f;
            }
        }else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 0.5f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 0.9f)
        {
            if (fjzoulu.GetComponent<AudioSource>().isPlaying == false)
            {
                fjzoulu.GetComponent<AudioSource>().Play();
            }
            if (damoyaojiao.GetComponent<AudioSource>().isPlaying == false)
            {
                damoyaojiao.GetComponent<AudioSource>().Play();
            }
        }else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 6f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 6.3f)
        {
            // The clip plays only when every zhuangtai field listed is 0. The same list is
            // repeated for fjshoushang1 and fjshoushang2, so adding or removing a field means
            // changing all three conditions. Playback starts 0.2 s into the clip.
            if (fjchuancuqi.GetComponent<AudioSource>().isPlaying == false && zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
            {
                fjchuancuqi.GetComponent<AudioSource>().Play();
                fjchuancuqi.GetComponent<AudioSource>().time = 0.2f;
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 7f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 7.3f)
        {
            // Same zhuangtai check as the fjchuancuqi branch, but the clip starts from its
            // beginning.
            if (fjshoushang1.GetComponent<AudioSource>().isPlaying == false && zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6 == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
            {
                fjshoushang1.GetComponent<AudioSource>().Play();
            }  
        }else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 9.5f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 9.9f)
        {
            if (fjzoulu1.GetComponent<AudioSource>().isPlaying == false)
            {
                fjzoulu1.GetComponent<AudioSource>().Play();
                // Playback jumps to 4.1 s into the clip.
                fjzoulu1.GetComponent<AudioSource>().time = 4.1f;
            }
            if (fjshoushang2.GetComponent<AudioSource>().isPlaying == false && zhuangtai.shipin13 == 0 && zhuangtai.shipin18 == 0 && zhuangtai.shipin25 == 0 && zhuangtai.shipin26 == 0 && zhuangtai.shipin19 == 0 && zhuangtai.shipin19_2 == 0 && zhuangtai.shipin14_1 == 0 && zhuangtai.shipin14_2 == 0 && zhuangtai.shipin14_3 == 0 && zhuangtai.shipin15_1 == 0 && zhuangtai.shipin15_2 == 0 && zhuangtai.shipin15_3 == 0 && zhuangtai.shipin16_1 == 0 && zhuangtai.shipin16_2 == 0 && zhuangtai.shipin16_3 == 0 && zhuangtai.shipin16_4 == 0 && zhuangtai.shipin17_1 == 0 && zhuangtai.shipin17_2 == 0 && zhuangtai.shipin17_3 == 0 && zhuangtai.shipin17_4 == 0 && zhuangtai.shipin22_1 == 0 && zhuangtai.shipin22_2 == 0 && zhuangtai.shipin22_3 == 0 && zhuangtai.shipin22_4 == 0 && zhuangtai.shipin22_5 == 0 && zhuangtai.shipin22_6 == 0 && zhuangtai.shipin22_7 == 0 && zhuangtai.shipin22_8 == 0 && zhuangtai.shipin24_1 == 0 && zhuangtai.shipin24_2 == 0 && zhuangtai.shipin24_3 == 0 && zhuangtai.shipin28_1 == 0 && zhuangtai.shipin28_2 == 0 && zhuangtai.shipin28_3 == 0 && zhuangtai.shipin30_1 == 0 && zhuangtai.shipin30_2 == 0 && zhuangtai.shipin30_3 == 0 && zhuangtai.shipin30_4 == 0 && zhuangtai.shipin30_5 == 0 && zhuangtai.shipin30_6 == 0 && zhuangtai.shipin31_1 == 0 && zhuangtai.shipin31_2 == 0 && zhuangtai.shipin31_3 == 0 && zhuangtai.shipin31_4 == 0 && zhuangtai.shipin31_5 == 0 && zhuangtai.shipin32_1 == 0 && zhuangtai.shipin32_2 == 0 && zhuangtai.shipin32_3 == 0 && zhuangtai.shipin32_4 == 0 && zhuangtai.shipin32_5 == 0 && zhuangtai.shipin32_6  == 0 && zhuangtai.shipin27_1 == 0 && zhuangtai.shipin27_2 == 0)
            {
                fjshoushang2.GetComponent<AudioSource>().Play();
            }
        }else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 11.5f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 11.9f)
        {
            if (yifushengyin1.GetComponent<AudioSource>().isPlaying == false)
            {
                yifushengyin1.GetComponent<AudioSource>().Play();
            }
        }
        else if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 20.2f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 20.6f)
        {
            if (yifushengyin2.GetComponent<AudioSource>().isPlaying == false)
            {
                yifushengyin2.GetComponent<AudioSource>().Play();
                // Stopping huoyansheng here ends the loop kept alive by the 10.15 to 20 s check
                // below, which no longer restarts it after 20 s.
                huoyansheng.GetComponent<AudioSource>().Stop();
            }
        }

        // From 10.15 to 20 s huoyansheng is restarted whenever it stops, and its volume rises by
        // 0.2 per second; from 0 it would reach 1 after five seconds, and this script never lowers
        // it again.
        if (this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 10.15f && this.gameObject.GetComponent<powu_juqing>().timelineobj.GetComponent<UnityEngine.Playables.PlayableDirector>().time < 20f)
        {
            if (huoyansheng.GetComponent<AudioSource>().isPlaying==false)
            {
                huoyansheng.GetComponent<AudioSource>().Play();
            }
            huoyansheng.GetComponent<AudioSource>().volume += Time.deltaTime*0.2f;
        }
        
        
    }

}
