/*
 * Plays timed sound effects for a character's attack and dash animations. Each frame, Update reads
 * the attack state from ren's WelnetroAttack component and the playback time of the matching clip
 * on ren's Animation. When that time enters one of a fixed set of windows, it spawns a copy of the
 * yinxiao prefab, sets the copy's AudioSource clip, start offset, volume (scaled by
 * zhuangtai.yinxiao) and sometimes pitch, then passes ren and the animation name to the copy's
 * yinxiaoover component. The private chufa flag is shared by every case: it is set when a sound
 * fires and cleared only when the time falls outside every window, so one window cannot fire twice
 * in a row.
 */
using System;
using UnityEngine;

// Token: 0x020005FD RID: 1533
public class ynymuisc : MonoBehaviour
{

	// Token: 0x06002FBA RID: 12218 RVA: 0x00020B60 File Offset: 0x0001ED60
	private void Start()
	{
	}

	// Token: 0x06002FBB RID: 12219 RVA: 0x00148800 File Offset: 0x00146A00
	private void Update()
	{
		// Runs every frame and reads the attack state and animation time fresh each time. ren must
		// carry WelnetroAttack and an Animation holding every clip named below, or a null reference is
		// thrown. States not listed here leave chufa untouched.
		switch (this.ren.GetComponent<WelnetroAttack>().state)
		{
		// The four shunyi_come states run identical code: one sound in the 0.7 to 0.8 second
		// window of the shanxian clip. Both bounds are strict. A time of exactly 0.7 or 0.8
		// matches neither the firing branch nor the clearing branch, so chufa keeps its value for
		// that frame.
		case WelnetroAttack.Hero_Attack.shunyi_come1:
			// The !chufa test is what limits firing to once per window. While the time stays
			// between 0.7 and 0.8 on later frames, chufa is already true, so neither branch runs.
			if (this.ren.GetComponent<Animation>()["shanxian"].time > 0.7f && this.ren.GetComponent<Animation>()["shanxian"].time < 0.8f && !this.chufa)
			{
				// The flag is set before spawning so that every later frame inside this window
				// skips the spawn. It stays set until a frame sees the time outside 0.7 to 0.8.
				this.chufa = true;
				// A new object is made at this component's position and rotation for every firing.
				// The yinxiao prefab must carry both an AudioSource and a yinxiaoover component,
				// or the GetComponent calls below return null and throw.
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.shunyi;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				// The time offset is assigned after Play, so playback jumps straight to 0.4
				// seconds into shunyi. The clip must be longer than this offset for the seek to
				// land inside it.
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.4f;
				// The volume is the global factor times a per-sound gain. AudioSource.volume is
				// clamped to the range 0 to 1, so with zhuangtai.yinxiao at 0.6 the result is 0.9,
				// while any factor above about 0.67 saturates at 1.
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
				sound.GetComponent<UnityEngine.AudioSource>().pitch = 1.15f;
				// The spawned object receives the character and the clip name it was triggered
				// from, for use by yinxiaoover.
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "shanxian";
			}
			else if (this.ren.GetComponent<Animation>()["shanxian"].time < 0.7f || this.ren.GetComponent<Animation>()["shanxian"].time > 0.8f)
			{
				// The flag is cleared only once the shanxian time leaves the window, which re-arms
				// the trigger for the next pass through 0.7 to 0.8.
				this.chufa = false;
			}
			break;
		// Same window, clip, offset, gain 1.5 and pitch 1.15 as shunyi_come1.
		case WelnetroAttack.Hero_Attack.shunyi_come2:
			if (this.ren.GetComponent<Animation>()["shanxian"].time > 0.7f && this.ren.GetComponent<Animation>()["shanxian"].time < 0.8f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.shunyi;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.4f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
				sound.GetComponent<UnityEngine.AudioSource>().pitch = 1.15f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "shanxian";
			}
			else if (this.ren.GetComponent<Animation>()["shanxian"].time < 0.7f || this.ren.GetComponent<Animation>()["shanxian"].time > 0.8f)
			{
				this.chufa = false;
			}
			break;
		// Same window, clip, offset, gain 1.5 and pitch 1.15 as shunyi_come1.
		case WelnetroAttack.Hero_Attack.shunyi_come3:
			if (this.ren.GetComponent<Animation>()["shanxian"].time > 0.7f && this.ren.GetComponent<Animation>()["shanxian"].time < 0.8f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.shunyi;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.4f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
				sound.GetComponent<UnityEngine.AudioSource>().pitch = 1.15f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "shanxian";
			}
			else if (this.ren.GetComponent<Animation>()["shanxian"].time < 0.7f || this.ren.GetComponent<Animation>()["shanxian"].time > 0.8f)
			{
				this.chufa = false;
			}
			break;
		// Same window, clip, offset, gain 1.5 and pitch 1.15 as shunyi_come1.
		case WelnetroAttack.Hero_Attack.shunyi_come4:
			if (this.ren.GetComponent<Animation>()["shanxian"].time > 0.7f && this.ren.GetComponent<Animation>()["shanxian"].time < 0.8f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.shunyi;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.4f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
				sound.GetComponent<UnityEngine.AudioSource>().pitch = 1.15f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "shanxian";
			}
			else if (this.ren.GetComponent<Animation>()["shanxian"].time < 0.7f || this.ren.GetComponent<Animation>()["shanxian"].time > 0.8f)
			{
				this.chufa = false;
			}
			break;
		// The outgoing dash reads the same shanxian clip but fires earlier, between 0.15 and 0.25
		// seconds. It plays the same shunyi sound at a lower gain (1.1) and lower pitch (0.95)
		// than the incoming states.
		case WelnetroAttack.Hero_Attack.shunyi_go:
			if (this.ren.GetComponent<Animation>()["shanxian"].time > 0.15f && this.ren.GetComponent<Animation>()["shanxian"].time < 0.25f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.shunyi;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.4f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.1f;
				// A pitch below 1 also slows playback, so the sound lasts a little longer than at
				// the incoming pitch of 1.15.
				sound.GetComponent<UnityEngine.AudioSource>().pitch = 0.95f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "shanxian";
			}
			else if (this.ren.GetComponent<Animation>()["shanxian"].time < 0.15f || this.ren.GetComponent<Animation>()["shanxian"].time > 0.25f)
			{
				this.chufa = false;
			}
			break;
		// attack1 has five windows on putonggongji1. The first, from 0.15 to 0.3 seconds, plays
		// gongji1_1. The next four, from 0.55 to 0.6, 0.62 to 0.64, 0.66 to 0.7 and 0.75 to 0.85,
		// each play gongji1. The if/else order means the first window is checked before the other
		// four.
		case WelnetroAttack.Hero_Attack.attack1:
			if (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.15f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.3f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji1_1;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				// Playback starts 15.9 seconds into gongji1_1, so that clip must be longer than
				// 15.9 seconds.
				sound.GetComponent<UnityEngine.AudioSource>().time = 15.9f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "putonggongji1";
			}
			else if (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.55f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.6f && !this.chufa || (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.62f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.64f && !this.chufa || (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.66f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.7f && !this.chufa || (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.75f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.85f && !this.chufa))))
			{
				// This branch is reached for any of the four later windows. Because they share one
				// chufa flag, a window fires only if some frame falls in the gap before it. The
				// gaps between these windows are just 0.02 seconds. At 30 frames per second (about
				// 0.033 seconds per frame), a frame at 0.61 followed by one at 0.643 never lands
				// in the 0.62 to 0.64 window, and a frame at 0.595 followed by one at 0.628 skips
				// the gap and the flag.
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji1;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				// All four of these hits replay gongji1 from 0.3 seconds at gain 1.1, each on its
				// own newly spawned object.
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.3f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.1f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "putonggongji1";
			}
			else if (this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.15f || (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.3f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.55f || (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.6f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.62f || (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.64f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.66f || (this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.7f && this.ren.GetComponent<Animation>()["putonggongji1"].time < 0.75f || this.ren.GetComponent<Animation>()["putonggongji1"].time > 0.85f)))))
			{
				// The clearing condition covers exactly the gaps between the five attack1 windows,
				// plus the time before 0.15 and after 0.85. Times equal to a window bound match
				// neither this branch nor a firing branch.
				this.chufa = false;
			}
			break;
		// attack2 plays two different clips on the bing3 animation. gongji2 plays from 0.2 to 0.35
		// seconds, and gongji2_1 plays from 1.1 to 1.25 seconds. The gap from 0.35 to 1.1 clears
		// the flag between them.
		case WelnetroAttack.Hero_Attack.attack2:
			if (this.ren.GetComponent<Animation>()["bing3"].time > 0.2f && this.ren.GetComponent<Animation>()["bing3"].time < 0.35f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji2;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.2f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.35f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "bing3";
			}
			else if (this.ren.GetComponent<Animation>()["bing3"].time > 1.1f && this.ren.GetComponent<Animation>()["bing3"].time < 1.25f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji2_1;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				// The second bing3 hit starts gongji2_1 at 3.5 seconds in, at a low gain of 0.4.
				// The last attack4 hit reuses this same offset.
				sound.GetComponent<UnityEngine.AudioSource>().time = 3.5f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 0.4f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "bing3";
			}
			else if (this.ren.GetComponent<Animation>()["bing3"].time < 0.2f || (this.ren.GetComponent<Animation>()["bing3"].time > 0.35f && this.ren.GetComponent<Animation>()["bing3"].time < 1.1f || this.ren.GetComponent<Animation>()["bing3"].time > 1.25f))
			{
				this.chufa = false;
			}
			break;
		// attack3 has a single window from 0.35 to 0.5 seconds on the bingwu clip. It is the only
		// case that changes the spawned source's minDistance.
		case WelnetroAttack.Hero_Attack.attack3:
			if (this.ren.GetComponent<Animation>()["bingwu"].time > 0.35f && this.ren.GetComponent<Animation>()["bingwu"].time < 0.5f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji3;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.05f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 1.55f;
				// minDistance sets to 9 units the distance within which a 3D AudioSource plays at
				// full volume before distance attenuation starts.
				sound.GetComponent<UnityEngine.AudioSource>().minDistance = 9f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "bingwu";
			}
			else if (this.ren.GetComponent<Animation>()["bingwu"].time < 0.35f || this.ren.GetComponent<Animation>()["bingwu"].time > 0.5f)
			{
				this.chufa = false;
			}
			break;
		// attack4 plays gongji4 at pitch 1.2 from 0.15 to 0.3 seconds on zhongjieji_dimian. It
		// then plays gongji1 in six later windows: 0.9 to 1.1, 1.7 to 1.9, 2.5 to 2.7, 2.9 to 3.1,
		// 3.2 to 3.3 and 4.0 to 4.12.
		case WelnetroAttack.Hero_Attack.attack4:
			if (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.15f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.3f && !this.chufa)
			{
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji4;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.35f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 0.99f;
				sound.GetComponent<UnityEngine.AudioSource>().pitch = 1.2f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
			}
			else if (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.9f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.1f && !this.chufa || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.7f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.9f && !this.chufa || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.5f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.7f && !this.chufa || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.9f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.1f && !this.chufa || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.2f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.3f && !this.chufa || this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 4f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 4.12f && !this.chufa)))))
			{
				// This branch is reached for any of the six later windows, all playing gongji1
				// from 0.3 seconds at gain 0.88. Each window needs a frame inside the gap before
				// it to clear chufa. The tightest gap is 0.1 seconds, between 3.1 and 3.2.
				this.chufa = true;
				GameObject sound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji1;
				if (sound.GetComponent<UnityEngine.AudioSource>().isPlaying)
				{
					sound.GetComponent<UnityEngine.AudioSource>().Stop();
				}
				sound.GetComponent<UnityEngine.AudioSource>().Play();
				sound.GetComponent<UnityEngine.AudioSource>().time = 0.3f;
				sound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 0.88f;
				sound.GetComponent<yinxiaoover>().ren = this.ren;
				sound.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
				// Among the six windows, only the last one (4.0 to 4.12) has times above 4. This
				// test therefore adds a second, layered sound only on the final hit.
				if (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 4f)
				{
					// The extra object is independent of the first, so both sounds play at once.
					// For example, at a time of 4.05 this produces gongji1 at gain 0.88 together
					// with gongji2_1 from 3.5 seconds at gain 0.5.
					GameObject extraSound = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					extraSound.GetComponent<UnityEngine.AudioSource>().clip = this.gongji2_1;
					if (extraSound.GetComponent<UnityEngine.AudioSource>().isPlaying)
					{
						extraSound.GetComponent<UnityEngine.AudioSource>().Stop();
					}
					extraSound.GetComponent<UnityEngine.AudioSource>().Play();
					extraSound.GetComponent<UnityEngine.AudioSource>().time = 3.5f;
					extraSound.GetComponent<UnityEngine.AudioSource>().volume = zhuangtai.yinxiao * 0.5f;
					extraSound.GetComponent<yinxiaoover>().ren = this.ren;
					extraSound.GetComponent<yinxiaoover>().animationname = "zhongjieji_dimian";
				}
			}
			else if (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.15f || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.3f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.9f || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.1f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.7f || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.9f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.5f || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2.7f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2.9f || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.1f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.2f || (this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.3f && this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 4f || this.ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 4.12f)))))))
			{
				// The flag clears only in the gaps between the seven attack4 windows, before 0.15
				// or after 4.12. Once 4.12 is passed it stays cleared until the clip time
				// re-enters a window.
				this.chufa = false;
			}
			break;
		}
	}

	// Token: 0x040026A3 RID: 9891
	public GameObject yinxiao;

	// Token: 0x040026A4 RID: 9892
	public GameObject ren;

	// Token: 0x040026A5 RID: 9893
	private bool chufa;

	// Token: 0x040026A6 RID: 9894
	public AudioClip shunyi;

	// Token: 0x040026A7 RID: 9895
	public AudioClip gongji1;

	// Token: 0x040026A8 RID: 9896
	public AudioClip gongji1_1;

	// Token: 0x040026A9 RID: 9897
	public AudioClip gongji2;

	// Token: 0x040026AA RID: 9898
	public AudioClip gongji2_1;

	// Token: 0x040026AB RID: 9899
	public AudioClip gongji3;

	// Token: 0x040026AC RID: 9900
	public AudioClip gongji4;
}
