/*
 * Plays the sounds of this character's attacks in step with its animation. Each frame, while ren's
 * NvyaoAnimation is in the attack state, Update picks the clip named by NvyaoAttack's state, reads
 * its playback time, and when the time enters one of that attack's windows it spawns the yinxiao
 * prefab, sets up its AudioSource and hands ren and the clip name to the prefab's yinxiaoover. The
 * chufa flag lets each window fire once per pass and is cleared while the time lies outside every
 * window. Start can load five replacement voice clips that Update then picks from at random.
 */
using UnityEngine;

public class Nvyaomuisc : MonoBehaviour {

	/// <summary>
	/// Prefab spawned for each sound; it must carry an AudioSource and a yinxiaoover component,
	/// since every branch fetches both.
	/// </summary>
	public GameObject yinxiao;
    /// <summary>
    /// Character whose NvyaoAnimation, NvyaoAttack and Animation components drive the timing.
    /// </summary>
    public GameObject ren;
	/// <summary>
	/// One latch shared by all attack types: set when a window fires, even if the random roll then
	/// plays nothing, and cleared once the clip time is outside the windows, so a window that stays
	/// open for several frames plays one sound.
	/// </summary>
	private bool chufa;

	public AudioClip puji1;

	public AudioClip puji1_1;

	public AudioClip puji2;
	public AudioClip outu;
	public AudioClip yinbo;

    /// <summary>
    /// Five replacement voice clips; they are used only when all five are non-null, otherwise the
    /// assigned clips play.
    /// </summary>
    private AudioClip[] peiyin_mod;

	void Start()
	{
        // Allocated even outside mod mode, so the null checks in Update see five null entries and
        // fall back to the assigned clips.
        peiyin_mod = new AudioClip[5];
        if (zhuangtai.mod) {
            //58 wuqi 
            if(ralretix.WorkshopHelp.ArrWeapon[58]) {     
                peiyin_mod[0] = ((GameObject)ralretix.WorkshopHelp.ArrWeapon[58]).GetComponent<ralretix.AudioContainer>().audioClips[0];
                peiyin_mod[1] = ((GameObject)ralretix.WorkshopHelp.ArrWeapon[58]).GetComponent<ralretix.AudioContainer>().audioClips[1];
                peiyin_mod[2] = ((GameObject)ralretix.WorkshopHelp.ArrWeapon[58]).GetComponent<ralretix.AudioContainer>().audioClips[2];
                peiyin_mod[3] = ((GameObject)ralretix.WorkshopHelp.ArrWeapon[58]).GetComponent<ralretix.AudioContainer>().audioClips[3];
                peiyin_mod[4] = ((GameObject)ralretix.WorkshopHelp.ArrWeapon[58]).GetComponent<ralretix.AudioContainer>().audioClips[4];
            }
        }
    }
    void Update () {
		// Nothing is played, and chufa keeps its value, while the character is in any other state.
		if (ren.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.attack) {
			// Switching attack types keeps chufa; the new case clears it only once its own clip
			// time falls in a reset range.
			switch (ren.GetComponent<NvyaoAttack>().state) {
			case NvyaoAttack.Hero_Attack.attack1:
				// First gongji01 window, 0.05 to 0.3 s: chufa is set before the 40 percent roll
				// (Random.Range(0, 100) below 40 is 40 of 100 values), so a failed roll still uses
				// up the window.
				if (ren.GetComponent<Animation>() ["gongji01"].time > 0.05f && ren.GetComponent<Animation>() ["gongji01"].time<0.3f && !chufa) {
					chufa = true;
					if (Random.Range (0, 100) < 40) {
						GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);						
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1;
                        // Random.Range with ints excludes the upper bound, so the index runs 0 to
                        // 4 across all five replacement clips.
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                        }
						if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
							bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
						}
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
						// Volume scales the global sound setting; with zhuangtai.yinxiao at 1 this
						// gives 0.88.
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
                        // The spawned object's yinxiaoover gets the character and the clip name
                        // this sound belongs to.
                        bb.GetComponent<yinxiaoover>().ren = ren;
                        bb.GetComponent<yinxiaoover>().animationname = "gongji01";
                    }
				} else if (ren.GetComponent<Animation>() ["gongji01"].time > 0.5f && ren.GetComponent<Animation>() ["gongji01"].time < 0.7f && !chufa) {
					chufa = true;
					GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1_1;
					if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
					}
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
                    // Set after Play, so playback jumps to 3 s into the clip rather than starting
                    // at its beginning.
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time=3;
                    // AudioSource volume is limited to 0 to 1, so a factor above 1 such as this
                    // 1.5 saturates: a setting of 0.8 gives 1.2, which ends at 1.
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.5f;
                    bb.GetComponent<yinxiaoover>().ren = ren;
                    bb.GetComponent<yinxiaoover>().animationname = "gongji01";
                } else if (ren.GetComponent<Animation>() ["gongji01"].time < 0.05f || (ren.GetComponent<Animation>() ["gongji01"].time>0.3f && ren.GetComponent<Animation>() ["gongji01"].time<0.5f) || ren.GetComponent<Animation>() ["gongji01"].time>0.7f) {
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.attack2:
				// gongji02 fires a 40 percent voice from 0.18 to 0.3 s and the outu sound from 1
				// to 1.1 s; the reset condition below covers the spans before, between and after
				// them.
				if (ren.GetComponent<Animation>() ["gongji02"].time > 0.18f && ren.GetComponent<Animation>() ["gongji02"].time<0.3f && !chufa) {
					chufa = true;
					if (Random.Range (0, 100) < 40) {
						GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji2;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                        }
						if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
							bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
						}
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
						// Playback starts 0.3 s into the clip.
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time = 0.3f;
                        bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.9f;
                        // Pitch below 1 plays the voice lower and slower; minDistance 8 keeps it
                        // at full volume within 8 units of the listener before 3D falloff begins.
                        bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.88f;
                        bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 8;
                        bb.GetComponent<yinxiaoover>().ren = ren;
                        bb.GetComponent<yinxiaoover>().animationname = "gongji02";
                    }
				} else if (ren.GetComponent<Animation>() ["gongji02"].time > 1f && ren.GetComponent<Animation>() ["gongji02"].time < 1.1f && !chufa) {
					chufa = true;
					GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = outu;
					if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
					}
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time=0;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.5f;
                    // Pitch 1.65 raises and speeds up the outu clip.
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.65f;
                    bb.GetComponent<yinxiaoover>().ren = ren;
                    bb.GetComponent<yinxiaoover>().animationname = "gongji02";
                } else if (ren.GetComponent<Animation>() ["gongji02"].time < 0.18f || (ren.GetComponent<Animation>() ["gongji02"].time>0.3f && ren.GetComponent<Animation>() ["gongji02"].time<1f) || ren.GetComponent<Animation>() ["gongji02"].time>1.1f) {
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.attack3:
				// gongji03 follows the same pattern, with windows 0.08 to 0.3 s (40 percent voice)
				// and 0.48 to 0.6 s (yinbo, started 1.18 s into the clip).
				if (ren.GetComponent<Animation>() ["gongji03"].time > 0.08f && ren.GetComponent<Animation>() ["gongji03"].time<0.3f && !chufa) {
					chufa = true;
					if (Random.Range (0, 100) < 40) {
						GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji2;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                        }
						if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
							bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
						}
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time = 0.25f;
                        bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.9f;
                        bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 0.88f;
                        bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 8;
                        bb.GetComponent<yinxiaoover>().ren = ren;
                        bb.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
				} else if (ren.GetComponent<Animation>() ["gongji03"].time > 0.48f && ren.GetComponent<Animation>() ["gongji03"].time < 0.6f && !chufa) {
					chufa = true;
					GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = yinbo;
					if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
					}
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time=1.18f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.6f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 11;
                    bb.GetComponent<yinxiaoover>().ren = ren;
                    bb.GetComponent<yinxiaoover>().animationname = "gongji03";
                } else if (ren.GetComponent<Animation>() ["gongji03"].time < 0.08f || (ren.GetComponent<Animation>() ["gongji03"].time > 0.3f && ren.GetComponent<Animation>() ["gongji03"].time < 0.48f) || ren.GetComponent<Animation>() ["gongji03"].time > 0.6f) {
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.attack4:
				// attack4 has no random roll: both windows, 0.1 to 0.5 s and 2.5 to 3 s, play
				// every time the animation passes through them.
				if (ren.GetComponent<Animation>() ["gongji04"].time > 0.1f && ren.GetComponent<Animation>() ["gongji04"].time<0.5f && !chufa) {
					chufa = true;
					GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji2;
                    if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                    {
                        bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                    }
                    if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
					}
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time = 0.25f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.9f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.1f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 8;
                    bb.GetComponent<yinxiaoover>().ren = ren;
                    bb.GetComponent<yinxiaoover>().animationname = "gongji04";
                } else if (ren.GetComponent<Animation>() ["gongji04"].time > 2.5f && ren.GetComponent<Animation>() ["gongji04"].time < 3f && !chufa) {
					chufa = true;
					GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1_1;
					if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
					}
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time = 0.05f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.3f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().pitch = 1.1f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().minDistance = 9;
                    bb.GetComponent<yinxiaoover>().ren = ren;
                    bb.GetComponent<yinxiaoover>().animationname = "gongji04";
                } else if (ren.GetComponent<Animation>() ["gongji04"].time < 0.1f || (ren.GetComponent<Animation>() ["gongji04"].time > 0.5f && ren.GetComponent<Animation>() ["gongji04"].time < 2.5f) || ren.GetComponent<Animation>() ["gongji04"].time > 3f) {
					chufa = false;
				}
				break;

			case NvyaoAttack.Hero_Attack.jingyingattack:
				// This state reads gongji03's time but uses its own window, 0.5 to 0.65 s, and a
				// 70 percent chance; outside that window chufa is cleared.
				if (ren.GetComponent<Animation>() ["gongji03"].time > 0.5f && ren.GetComponent<Animation>() ["gongji03"].time<0.65f && !chufa) {
					chufa = true;
					if (Random.Range (0, 100) < 70) {
						GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=puji1;
                        if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                        {
                            bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                        }
                        if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
							bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
						}
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
                        bb.GetComponent<yinxiaoover>().ren = ren;
                        bb.GetComponent<yinxiaoover>().animationname = "gongji03";
                    }
				} else if (ren.GetComponent<Animation>() ["gongji03"].time < 0.5f || ren.GetComponent<Animation>() ["gongji03"].time>0.65f) {
					chufa = false;
				}
				break;
			case NvyaoAttack.Hero_Attack.enter001:
				// The shunyi window, 0.4 to 0.5 s, always plays a voice, replaced by a loaded mod
				// clip when all five are present, starting 0.1 s in.
				if (ren.GetComponent<Animation>() ["shunyi"].time > 0.4f && ren.GetComponent<Animation>() ["shunyi"].time<0.5f && !chufa) {
					chufa = true;
					GameObject bb = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().clip = puji1;
                    if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                    {
                        bb.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                    }
                    if (bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().isPlaying) {
						bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Stop();
					}
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().Play();
					bb.GetComponent<AudioSource> ().GetComponent<AudioSource>().time = 0.1f;
                    bb.GetComponent<AudioSource> ().GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 0.88f;
                    bb.GetComponent<yinxiaoover>().ren = ren;
                    bb.GetComponent<yinxiaoover>().animationname = "shunyi";
                } else if (ren.GetComponent<Animation>() ["shunyi"].time < 0.4f || ren.GetComponent<Animation>() ["shunyi"].time>0.5f) {
					chufa = false;
				}
				break;
			}
		}
	}
}
