/*
 * Plays attack sound effects for the character referenced by ren by polling its state every frame.
 * While ren's XnAnimation state is attack, Update switches on its XnAttack state and reads the
 * time of the clip tied to that attack. Once the time enters a short window, Update instantiates
 * one or more copies of the yinxiao prefab. Each copy gets a clip, a start offset, a volume scaled
 * by zhuangtai.yinxiao, a minimum distance and sometimes a pitch. A single chufa flag makes each
 * window fire once and rearms only when the clip time is seen outside the window.
 */
using UnityEngine;

public class Xnmuisc : MonoBehaviour {
    /// <summary>
    /// This prefab is cloned for every sound, and it must carry an AudioSource and a yinxiaoover
    /// component, because each spawn dereferences both lookups directly.
    /// </summary>
    public GameObject yinxiao;
    /// <summary>
    /// This is the character whose state and Animation clips are polled. It needs XnAnimation,
    /// XnAttack and an Animation holding gongji01 to gongji05, since every lookup is dereferenced
    /// without a check.
    /// </summary>
    public GameObject ren;
    /// <summary>
    /// This edge latch is shared by all attack cases. A firing window sets it, and only the else
    /// branch of whichever case runs on a later frame clears it. If the attack state changes while
    /// it is set, the new case stays silent until its own clip time is observed outside its window
    /// at least once.
    /// </summary>
    bool chufa;
    /// <summary>
    /// These clips are assigned per attack. puji7xuli2 is used by both attack7 and attack8 as a
    /// quieter second layer.
    /// </summary>
    public AudioClip puji1;
    public AudioClip puji2;
    public AudioClip puji3;
    public AudioClip puji5;
    public AudioClip puji6;
    public AudioClip puji7xuli1;
    public AudioClip puji7xuli2;
    public AudioClip puji8;
    public AudioClip puji9_1;
    public AudioClip puji9_2;
    public AudioClip puji10_1;
    public AudioClip puji10_2;
    public AudioClip[] shoujipeiyin;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Only the attack animation state is handled; in any other state nothing runs and chufa
        // keeps its last value.
        if (ren.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack)//攻击
        {
            // Attack states without a case here do nothing and also leave chufa unchanged.
            switch (ren.GetComponent<XnAttack>().state)
            {
                case XnAttack.Hero_Attack.attack1://攻击1
                    // This fires when gongji01 is strictly between 0.7 and 1 seconds. Trace: at
                    // 0.65 the else branch clears chufa; at 0.72 a sound spawns and chufa is set;
                    // at 0.85 neither branch runs; at 1.05 chufa clears, so the next pass can fire
                    // again. A time of exactly 0.7 or 1 satisfies neither test.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.7f && ren.GetComponent<Animation>()["gongji01"].time < 1 && !chufa)
                    {
                        chufa = true;
                        // The sound is placed at this object's position and rotation, not at
                        // ren's.
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        // GetComponent called on the AudioSource returns the component on the same
                        // object, so every chained call here addresses one source.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
                        // If the fresh instance is already playing, it is stopped so that Play
                        // below restarts it with puji1.
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // This is set after Play, so playback jumps 0.2 seconds into puji1 instead
                        // of starting at its head.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f;
                        // Volume follows the global zhuangtai.yinxiao setting times a per-attack
                        // multiplier; for example, a setting of 0.6 gives 0.6 × 1.5 = 0.9.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.5f;
                        // Within 7 units of the listener this source plays without distance
                        // attenuation. The cases use 4 to 7 depending on the layer.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        // Each instance gets ren and the name of the clip this case watches,
                        // pairing it with the character and clip that triggered it.
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji01";
                       
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.7f || ren.GetComponent<Animation>()["gongji01"].time > 1)
                    {
                        chufa = false;
                    }
                    break;
                case XnAttack.Hero_Attack.attack2://攻击2
                    // attack2 watches gongji05 in an earlier, narrower window, 0.07 to 0.3
                    // seconds, and every case below uses that same window.
                    if (ren.GetComponent<Animation>()["gongji05"].time > 0.07f && ren.GetComponent<Animation>()["gongji05"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        // Playback starts 2.58 seconds into puji2, at the plain volume setting
                        // with a 6-unit minimum distance.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.58f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji05";
                    }
                    else if (ren.GetComponent<Animation>()["gongji05"].time < 0.07f || ren.GetComponent<Animation>()["gongji05"].time > 0.3f)
                    {
                        // Rearming for gongji05 here also serves attack7, which tests the same
                        // clip and window with the same flag.
                        chufa = false;
                    }
                    break;

                case XnAttack.Hero_Attack.attack3://攻击3
                    // attack3 uses gongji03 with the attack2 window, at 0.8 times the volume
                    // setting, starting 0.58 seconds in.
                    if (ren.GetComponent<Animation>()["gongji03"].time > 0.07f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time =0.58f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao *0.8f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
                    else if (ren.GetComponent<Animation>()["gongji03"].time < 0.07f || ren.GetComponent<Animation>()["gongji03"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case XnAttack.Hero_Attack.attack5:
                    // attack5 reuses gongji01 but with the early 0.07–0.3 window rather than
                    // attack1's 0.7–1, so the two attacks fire at different points of the same
                    // clip.
                    if (ren.GetComponent<Animation>()["gongji01"].time > 0.07f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                        GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);

                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
                        if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                        {
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                        }
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                        // A pitch of 0.88 plays puji5 lower and slower. attack1 to attack3 never
                        // set pitch and keep the prefab's value, while the later cases set it to 1
                        // explicitly.
                        a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.88f;
                        a.GetComponent<yinxiaoover>().ren = ren;
                        a.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
                    else if (ren.GetComponent<Animation>()["gongji01"].time < 0.07f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
                    {
                        chufa = false;
                    }
                        break;
                case XnAttack.Hero_Attack.attack6:
                        // attack6 watches gongji02 and starts puji6 1.9 seconds in, at 1.4 times
                        // the volume setting.
                        if (ren.GetComponent<Animation>()["gongji02"].time > 0.07f && ren.GetComponent<Animation>()["gongji02"].time < 0.3f && !chufa)
                        {
                            chufa = true;
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji6;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.9f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.4f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            a.GetComponent<yinxiaoover>().ren = ren;
                            a.GetComponent<yinxiaoover>().animationname = "gongji02";
                        }
                        else if (ren.GetComponent<Animation>()["gongji02"].time < 0.07f || ren.GetComponent<Animation>()["gongji02"].time > 0.3f)
                        {
                            chufa = false;
                        }
                        break;
                case XnAttack.Hero_Attack.attack7:
                        // attack7 shares gongji05 and its window with attack2, but spawns three
                        // sources on the same frame.
                        if (ren.GetComponent<Animation>()["gongji05"].time > 0.07f && ren.GetComponent<Animation>()["gongji05"].time < 0.3f && !chufa)
                        {
                            chufa = true;
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);

                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji7xuli1;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            a.GetComponent<yinxiaoover>().ren = ren;
                            a.GetComponent<yinxiaoover>().animationname = "gongji05";

                            // The second layer plays puji7xuli2 at half the volume setting with a
                            // 4-unit minimum distance, so it starts attenuating closer to the
                            // listener than the main clip.
                            GameObject b = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji7xuli2;
                            if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 4;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            b.GetComponent<yinxiaoover>().ren = ren;
                            b.GetComponent<yinxiaoover>().animationname = "gongji05";


                            // The third source repeats the first one's clip, volume and distance,
                            // so two copies of puji7xuli1 start together; with a setting of 0.6
                            // each plays at 0.9.
                            GameObject c = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);

                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji7xuli1;
                            if (c.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                c.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7;
                            c.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            c.GetComponent<yinxiaoover>().ren = ren;
                            c.GetComponent<yinxiaoover>().animationname = "gongji05";
                        }
                        else if (ren.GetComponent<Animation>()["gongji05"].time < 0.07f || ren.GetComponent<Animation>()["gongji05"].time > 0.3f)
                        {
                            chufa = false;
                        }
                        break;
                case XnAttack.Hero_Attack.attack8:
                        // attack8 plays puji8, started 1.5 seconds in, over the same puji7xuli2
                        // layer that attack7 uses, and both are tied to gongji03.
                        if (ren.GetComponent<Animation>()["gongji03"].time > 0.07f && ren.GetComponent<Animation>()["gongji03"].time < 0.3f && !chufa)
                        {
                            chufa = true;
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji8;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.5f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.1f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            a.GetComponent<yinxiaoover>().ren = ren;
                            a.GetComponent<yinxiaoover>().animationname = "gongji03";

                            GameObject b = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji7xuli2;
                            if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 4;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            b.GetComponent<yinxiaoover>().ren = ren;
                            b.GetComponent<yinxiaoover>().animationname = "gongji03";
                        }
                        else if (ren.GetComponent<Animation>()["gongji03"].time < 0.07f || ren.GetComponent<Animation>()["gongji03"].time > 0.3f)
                        {
                            chufa = false;
                        }
                        break;
                case XnAttack.Hero_Attack.attack9:
                        // attack9 and attack10 both watch gongji04 with the same window. They
                        // differ in their clips and in the second layer's volume: 0.7 here versus
                        // 0.3 in attack10.
                        if (ren.GetComponent<Animation>()["gongji04"].time > 0.07f && ren.GetComponent<Animation>()["gongji04"].time < 0.3f && !chufa)
                        {
                            chufa = true;
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji9_1;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.1f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            a.GetComponent<yinxiaoover>().ren = ren;
                            a.GetComponent<yinxiaoover>().animationname = "gongji04";

                            // The second source starts on the same frame as the first, so both
                            // clips play together from their heads.
                            GameObject b = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji9_2;
                            if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 4;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            b.GetComponent<yinxiaoover>().ren = ren;
                            b.GetComponent<yinxiaoover>().animationname = "gongji04";
                        }
                        else if (ren.GetComponent<Animation>()["gongji04"].time < 0.07f || ren.GetComponent<Animation>()["gongji04"].time > 0.3f)
                        {
                            chufa = false;
                        }
                        break;
                // attack10 pairs puji10_1 with a much quieter puji10_2; a setting of 0.6 gives
                // 0.66 for the first and 0.18 for the second.
                case XnAttack.Hero_Attack.attack10:
                        if (ren.GetComponent<Animation>()["gongji04"].time > 0.07f && ren.GetComponent<Animation>()["gongji04"].time < 0.3f && !chufa)
                        {
                            chufa = true;
                            GameObject a = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji10_1;
                            if (a.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                a.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.1f;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5;
                            a.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            a.GetComponent<yinxiaoover>().ren = ren;
                            a.GetComponent<yinxiaoover>().animationname = "gongji04";


                            GameObject b = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji10_2;
                            if (b.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying == true)
                            {
                                b.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
                            }
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 4;
                            b.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
                            b.GetComponent<yinxiaoover>().ren = ren;
                            b.GetComponent<yinxiaoover>().animationname = "gongji04";
                        }
                        else if (ren.GetComponent<Animation>()["gongji04"].time < 0.07f || ren.GetComponent<Animation>()["gongji04"].time > 0.3f)
                        {
                            // Leaving the window rearms chufa for gongji04, which also lets
                            // attack9 fire if the state switches to it.
                            chufa = false;
                        }
                        break;
            }
        }
	}
}
