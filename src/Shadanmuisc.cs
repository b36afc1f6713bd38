/*
 * Plays a character's sound effects by reading, on every frame, the animation state and clip
 * playback time of the ren object. During attack and death animations it spawns a fresh copy of a
 * sound prefab when the clip time enters a fixed window. Each copy gets its clip, start offset,
 * volume, pitch and distance, and ren and the animation name are passed to its yinxiaoover
 * component. One chufa flag makes each window fire once and is cleared only in the gaps between
 * windows. This object's own AudioSource carries the run sound, which loops by seeking while ren
 * is in runqian, fades out otherwise, and is paused while zhuangtai.ui is set.
 */
using UnityEngine;

/// <summary>
/// Needs an AudioSource on its own object for the run sound, and a ren that carries every component
/// read in Update, because all lookups go through GetComponent on each frame.
/// </summary>
public class Shadanmuisc : MonoBehaviour {
	/// <summary>
	/// Sound prefabs cloned at this object's position and rotation for each one-shot sound. Each
	/// clone must have an AudioSource and a yinxiaoover component. yinxiao_huiyin is cloned only in
	/// the first attack05 window.
	/// </summary>
	public GameObject yinxiao,yinxiao_huiyin;
	/// <summary>
	/// Character whose ShadanAnimation, ShadanAttack, ShadanHit and ShadanCaozuo states and
	/// Animation clip times decide what is played.
	/// </summary>
	public GameObject ren;
	/// <summary>
	/// One-shot latch shared by every attack and death window. It is set when a window spawns its
	/// sound and cleared only on a frame whose clip time lies in a gap between windows, so a window
	/// that spans many frames still fires once per pass.
	/// </summary>
	bool chufa;
	/// <summary>
	/// Run clip played on this object's own AudioSource. The runqian branch repeats its 1.4 to 9.9
	/// second stretch by seeking.
	/// </summary>
	public AudioClip run;

	/// <summary>
	/// One-shot clips assigned to spawned copies. The same clip is reused across attacks with
	/// different start offsets, volumes and pitches.
	/// </summary>
	public AudioClip puji1,puji2,puji2taishou,puji2dao;
	public AudioClip puji4_1,puji4_2,puji4_3,puji4zadi;
	public AudioClip puji5,puji5nuhou;
	bool pd3;
	/// <summary>
	/// Set while zhuangtai.ui has paused the run sound, so it can be restarted once the UI clears
	/// and ren is back in runqian.
	/// </summary>
	bool pdui;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// While zhuangtai.ui is true, the run sound is paused and the method returns at once. On
		// those frames no one-shot is spawned, chufa is not cleared and no fade runs.
		if(zhuangtai.ui==true)
		{
			GetComponent<AudioSource>().Pause();
			pdui = true;
			return;
		}
		else if(GetComponent<AudioSource>().isPlaying==false && pdui==true && ren.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.runqian)
		{
			// Restarts only if ren is still in runqian. If the UI closes in another state, pdui
			// stays true, and the runqian branch below can still start the run clip by itself once
			// walk time passes 0.05.
			GetComponent<AudioSource>().Play();
			pdui = false;
		}

		// Attack sounds. The active ShadanAttack state chooses which clip's time is tested against
		// that attack's windows.
		if(ren.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.attack)
		{
			switch(ren.GetComponent<ShadanAttack>().state)
			{
			case ShadanAttack.Hero_Attack.attack1:
				// Window of 0.05 to 0.3 s in attack01. Example: time 0.1 with chufa false spawns
				// puji1; at 0.2 chufa is true and nothing happens; at 0.35 the else-if clears
				// chufa. An exact bound such as 0.05 matches neither branch and leaves chufa as it
				// was.
				if(ren.GetComponent<Animation>()["attack01"].time > 0.05f && ren.GetComponent<Animation>()["attack01"].time < 0.3f && chufa==false)
				{
					chufa = true;
					// Every spawn follows the same steps: clone the prefab, set the clip, call
					// Play, then seek to an offset inside the clip so only part of it is heard.
					// Here playback begins 1.8 s into puji1, and pitch 1.3 speeds up that part.
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
					// Stops the fresh clone first in case its source already reports playing, so
					// the Play and seek below start from a known state.
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.8f;
					// Volume is the global zhuangtai.yinxiao times a per-sound factor; with
					// yinxiao at 0.5 this gives 0.84. AudioSource volume spans 0 to 1, so a
					// product above 1 plays no louder than full volume.
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.68f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.3f;
					// For a 3D source, minDistance is the range within which the copy plays at
					// full volume before rolloff. The one-shots here use 10 to 12.
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
					// Hands ren and the name of the driving animation to the copy's yinxiaoover
					// component.
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack01";
				}
				else if(ren.GetComponent<Animation>()["attack01"].time < 0.05f || ren.GetComponent<Animation>()["attack01"].time > 0.3f)
				{
					chufa = false;
				}
				break;
				
			// attack02 has four windows. chufa is cleared in each gap between them, so the windows
			// fire once each, in order, while the clip plays.
			case ShadanAttack.Hero_Attack.attack2:
				if(ren.GetComponent<Animation>()["attack02"].time > 0.1f && ren.GetComponent<Animation>()["attack02"].time < 0.3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.3f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack02";
				}
				else if(ren.GetComponent<Animation>()["attack02"].time > 1.1f && ren.GetComponent<Animation>()["attack02"].time < 1.35f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.6f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.68f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack02";
				}
				else if(ren.GetComponent<Animation>()["attack02"].time > 1.8f && ren.GetComponent<Animation>()["attack02"].time < 1.95f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					// puji2dao plays from its start at pitch 0.75, with the louder factor 1.68.
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2dao;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.68f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack02";
				}
				else if(ren.GetComponent<Animation>()["attack02"].time > 2.3f && ren.GetComponent<Animation>()["attack02"].time < 2.45f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					// The fourth window reuses puji2taishou from 1.1 s at pitch 0.85 and factor
					// 0.98. This is quieter and lower than the first window's version, which
					// starts at 1.3 s with pitch 1.
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.98f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack02";
				}
				else if(ren.GetComponent<Animation>()["attack02"].time < 0.1f || (ren.GetComponent<Animation>()["attack02"].time > 0.3f && ren.GetComponent<Animation>()["attack02"].time < 1.1f
                    || (ren.GetComponent<Animation>()["attack02"].time > 1.35f && ren.GetComponent<Animation>()["attack02"].time < 1.8f || ren.GetComponent<Animation>()["attack02"].time > 1.95f && ren.GetComponent<Animation>()["attack02"].time < 2.3f || ren.GetComponent<Animation>()["attack02"].time > 2.45f)))
				{
					// The reset test covers only the gaps between the four windows. A frame at
					// time 0.2 with chufa already true matches no branch, so the flag stays set
					// until time passes 0.3.
					chufa = false;
				}
				break;
				
			// attack03 follows the attack02 pattern with three windows, at 0.1-0.3, 1.2-1.4 and
			// 1.7-1.9 s, reusing puji2taishou and puji2dao.
			case ShadanAttack.Hero_Attack.attack3:
				if(ren.GetComponent<Animation>()["attack03"].time > 0.1f && ren.GetComponent<Animation>()["attack03"].time < 0.3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.3f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack03";
				}
				else if(ren.GetComponent<Animation>()["attack03"].time > 1.2f && ren.GetComponent<Animation>()["attack03"].time < 1.4f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2dao;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.68f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack03";
				}
				else if(ren.GetComponent<Animation>()["attack03"].time > 1.7f && ren.GetComponent<Animation>()["attack03"].time < 1.9f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.98f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack03";
				}
				else if(ren.GetComponent<Animation>()["attack03"].time < 0.1f || (ren.GetComponent<Animation>()["attack03"].time > 0.3f && ren.GetComponent<Animation>()["attack03"].time < 1.2f
				    || (ren.GetComponent<Animation>()["attack03"].time > 1.4f && ren.GetComponent<Animation>()["attack03"].time < 1.7f || ren.GetComponent<Animation>()["attack03"].time > 1.9f)))
				{
					// Also cleared below 0.1 s and after 1.9 s, so a clip that restarts can fire
					// the first window again.
					chufa = false;
				}
				break;
				
			// attack04 has five windows and scales every volume by ren's ShadanCaozuo.zhonglei: 10
			// uses the full factor, 11 uses half of it.
			case ShadanAttack.Hero_Attack.attack4:
				if(ren.GetComponent<Animation>()["attack04"].time > 0.1f && ren.GetComponent<Animation>()["attack04"].time < 0.3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.3f;
					// Example with zhuangtai.yinxiao at 0.8: zhonglei 10 gives 1.104, zhonglei 11
					// gives 0.552. For any other zhonglei neither branch runs, and the copy keeps
					// the volume set on the prefab.
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack04";
				}
				else if(ren.GetComponent<Animation>()["attack04"].time > 1.1f && ren.GetComponent<Animation>()["attack04"].time < 1.3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					// puji4_2 plays twice, at 1.1-1.3 s and at 2.0-2.2 s. The two plays differ
					// only in pitch, 0.85 and 0.95.
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_2;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.78f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.78f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 11;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack04";
				}
				else if(ren.GetComponent<Animation>()["attack04"].time > 2f && ren.GetComponent<Animation>()["attack04"].time < 2.2f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_2;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.78f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.78f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 11;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack04";
				}
				else if(ren.GetComponent<Animation>()["attack04"].time > 2.5f && ren.GetComponent<Animation>()["attack04"].time < 2.7f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					// puji4_3 starts 0.1 s into the clip at pitch 0.75, in the 2.5-2.7 s window.
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_3;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.78f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.78f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 11;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack04";
				}
				else if(ren.GetComponent<Animation>()["attack04"].time > 4.3f && ren.GetComponent<Animation>()["attack04"].time < 4.5f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.98f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.98f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack04";
				}
				else if(ren.GetComponent<Animation>()["attack04"].time < 0.1f || (ren.GetComponent<Animation>()["attack04"].time > 0.3f && ren.GetComponent<Animation>()["attack04"].time < 1.1f
				                                                                  || (ren.GetComponent<Animation>()["attack04"].time > 1.3f && ren.GetComponent<Animation>()["attack04"].time < 2f
				                                                                      || (ren.GetComponent<Animation>()["attack04"].time > 2.2f && ren.GetComponent<Animation>()["attack04"].time < 2.5
				                                                                          || (ren.GetComponent<Animation>()["attack04"].time > 2.7f && ren.GetComponent<Animation>()["attack04"].time < 4.3
				                                                                              || ren.GetComponent<Animation>()["attack04"].time > 4.5f)))))
				{
					// Cleared before 0.1 s, in the four gaps, and after 4.5 s. The bounds 2.5 and
					// 4.3 are double literals, so the float time is promoted to double for those
					// two comparisons.
					chufa = false;
				}
				break;
				
			// attack05 spawns two copies in each of its two windows, all under the same single
			// latch.
			case ShadanAttack.Hero_Attack.attack5:
				if(ren.GetComponent<Animation>()["attack05"].time > 0.1f && ren.GetComponent<Animation>()["attack05"].time < 0.3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack05";
					// A second copy, cloned from yinxiao_huiyin, plays puji5nuhou from 53.6 s. Its
					// minDistance of 15 and maxDistance of 100 let it carry farther than the other
					// one-shots.
					GameObject yxh = Instantiate (yinxiao_huiyin, gameObject.transform.position, gameObject.transform.rotation);
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5nuhou;
					if(yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 53.6f;
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.58f;
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.93f;
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 15;
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().maxDistance = 100;
					yxh.GetComponent<yinxiaoover>().ren = ren;
					yxh.GetComponent<yinxiaoover>().animationname = "attack05";
				}
				else if(ren.GetComponent<Animation>()["attack05"].time > 2.2f && ren.GetComponent<Animation>()["attack05"].time < 2.4f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.65f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.58f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 11;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack05";
					// Layers a second puji5 copy, from the yinxiao prefab, that starts at 3.35 s
					// with pitch 0.95 and factor 1.08. The first copy starts at 0.65 s with pitch
					// 0.75 and factor 1.58.
					GameObject yxh = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji5;
					if(yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.35f;
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.08f;
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
					yxh.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 11;
					yxh.GetComponent<yinxiaoover>().ren = ren;
					yxh.GetComponent<yinxiaoover>().animationname = "attack05";
				}
				else if(ren.GetComponent<Animation>()["attack05"].time < 0.1f || (ren.GetComponent<Animation>()["attack05"].time > 0.3f && ren.GetComponent<Animation>()["attack05"].time < 2.2f
				                                                                  || ren.GetComponent<Animation>()["attack05"].time > 2.4f))
				{
					chufa = false;
				}
				break;
			// attack06 opens its first window at 0.06 s instead of 0.1 s, and its reset test uses
			// the same 0.06 bound, so no frame falls between them.
			case ShadanAttack.Hero_Attack.attack6:
				if(ren.GetComponent<Animation>()["attack06"].time > 0.06f && ren.GetComponent<Animation>()["attack06"].time < 0.3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack06";
				}
				else if(ren.GetComponent<Animation>()["attack06"].time > 0.5f && ren.GetComponent<Animation>()["attack06"].time < 0.7f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_3;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 11;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack06";
				}
				else if(ren.GetComponent<Animation>()["attack06"].time > 2.8f && ren.GetComponent<Animation>()["attack06"].time < 3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.98f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack06";
				}
				else if(ren.GetComponent<Animation>()["attack06"].time < 0.06f || (ren.GetComponent<Animation>()["attack06"].time > 0.3f && ren.GetComponent<Animation>()["attack06"].time < 0.5f
				                                                                  || (ren.GetComponent<Animation>()["attack06"].time > 0.7f && ren.GetComponent<Animation>()["attack06"].time < 2.8f
				                                                                      || ren.GetComponent<Animation>()["attack06"].time > 3f)))
					
				{
					// Cleared before 0.06 s, in the gaps 0.3-0.5 and 0.7-2.8 s, and after 3 s.
					chufa = false;
				}
				break;
			// attack7 is timed against the attack07_1 clip. Like attack04, it halves volumes when
			// zhonglei is 11.
			case ShadanAttack.Hero_Attack.attack7:
				if(ren.GetComponent<Animation>()["attack07_1"].time > 0.06f && ren.GetComponent<Animation>()["attack07_1"].time < 0.3f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.38f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack07_1";
				}
				else if(ren.GetComponent<Animation>()["attack07_1"].time > 2.23f && ren.GetComponent<Animation>()["attack07_1"].time < 2.5f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_3;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.15f;
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.88f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.88f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					// The 2.23-2.5 s puji4_3 hit has the highest factor here, 1.88. It is the only
					// attack one-shot that also sets maxDistance, to 120.
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().maxDistance = 120;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack07_1";
				}
				else if(ren.GetComponent<Animation>()["attack07_1"].time > 4f && ren.GetComponent<Animation>()["attack07_1"].time < 4.15f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
					if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.98f;
					}
					else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.98f*0.5f;
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 12;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "attack07_1";
				}
				else if(ren.GetComponent<Animation>()["attack07_1"].time < 0.06f || (ren.GetComponent<Animation>()["attack07_1"].time > 0.3f && ren.GetComponent<Animation>()["attack07_1"].time < 2.23f
				                                                                      || (ren.GetComponent<Animation>()["attack07_1"].time > 2.5f && ren.GetComponent<Animation>()["attack07_1"].time < 4f
				                                                                          || ren.GetComponent<Animation>()["attack07_1"].time > 4.15f)))
				{
					chufa = false;
				}
				break;
			}
		}
		else if(ren.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit)
		{
			// Only the die hit state plays sounds. In other ShadanHit states, and in
			// ShadanAnimation states other than attack and hit, nothing touches chufa, so a flag
			// set in a window stays set until some reset test runs again.
			if(ren.GetComponent<ShadanHit>().state == ShadanHit.Hero_Hit.die)
			{
				// Two death windows, 0.33-0.5 s and 1.85-2.05 s, play puji2taishou and then puji1
				// under the same latch.
				if(ren.GetComponent<Animation>()["die"].time > 0.33f && ren.GetComponent<Animation>()["die"].time < 0.5f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2taishou;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*0.9f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "die";
				}
				else if(ren.GetComponent<Animation>()["die"].time > 1.85f && ren.GetComponent<Animation>()["die"].time < 2.05f && chufa==false)
				{
					chufa = true;
					GameObject yx = Instantiate (yinxiao, gameObject.transform.position, gameObject.transform.rotation);
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
					if(yx.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
					{
						yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.9f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao*1.5f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
					yx.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10;
					yx.GetComponent<yinxiaoover>().ren = ren;
					yx.GetComponent<yinxiaoover>().animationname = "die";
				}
				else if(ren.GetComponent<Animation>()["die"].time < 0.33f || (ren.GetComponent<Animation>()["die"].time > 0.5f && ren.GetComponent<Animation>()["die"].time < 1.85f || ren.GetComponent<Animation>()["die"].time > 2.05f))
				{
					// Cleared before 0.33 s, between 0.5 and 1.85 s, and after 2.05 s.
					chufa = false;
				}
			}
		}
		// Run sound on this object's own AudioSource. This check is separate from the attack and
		// hit chain above, so it runs on every frame that did not return early.
		if(ren.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.runqian)
		{
			// Starts the run clip only when nothing is playing and the walk clip has passed 0.05
			// s. Pitch is 1.9 for zhonglei 10 and 2.28 for zhonglei 11. Any other value keeps the
			// last pitch, which the else branch resets to 1 outside runqian.
			if(gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==false && ren.GetComponent<Animation>()["walk"].time > 0.05f)
			{
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip=run;
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time=1.5f;
				if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=1.9f;
				}
				else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=2.28f;
				}
			}

			if(gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying==true)
			{
				if(ren.GetComponent<ShadanCaozuo>().zhonglei==10)
				{
					// Eases the volume toward 0.99 with Lerp, using deltaTime times 1.6 as the
					// step. At 50 fps, t = 0.02 × 1.6 = 0.032, so from 0 the first frame gives
					// 0.032, and each frame closes 3.2% of the remaining gap.
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=Mathf.Lerp(gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume,0.99f,Time.deltaTime*1.6f);

					// Hearing range for zhonglei 10 is 3 to 38. This is set on each frame while
					// the clip plays.
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance=3;
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().maxDistance=38;
				}
				else if(ren.GetComponent<ShadanCaozuo>().zhonglei==11)
				{
					// zhonglei 11 uses a quieter target of 0.45, a slower rate of 0.6 and a
					// shorter range of 2 to 8.8.
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=Mathf.Lerp(gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume,0.45f,Time.deltaTime*0.6f);

					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance=2;
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().maxDistance=8.8f;
				}
				// Once playback passes 9.9 s it jumps back to 1.4 s, so only that stretch of the
				// run clip repeats. This does not depend on the loop flag.
				if(gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time>9.9f)
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time=1.4f;
				}
			}
		}
		else
		{
			// Outside runqian the run sound fades at rate 0.3. At 50 fps each frame keeps 99.4% of
			// the volume, so falling from 0.99 to below 0.1 takes about 380 frames, roughly 7.6 s.
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume=Mathf.Lerp(gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume,0,Time.deltaTime*0.3f);
			// Loop and pitch are reset on each frame here, so a loop setting or a raised run pitch
			// does not carry into whatever this source plays next.
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().loop=false;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch=1;
			// Stops only while the run clip is loaded and nearly silent. Any other clip on this
			// source is only faded, never stopped here.
			if(gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip==run && gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume<0.1f)
			{
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
		}
	}
}
