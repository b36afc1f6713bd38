/*
 * Plays the sounds for one animated character by reading, every frame, the combat, hit and
 * movement states on the ren object and the playback time of its Animation clips. One-shot effects
 * and voices are spawned as copies of the yinxiao prefab at this object's position. Each copy gets
 * a clip, start offset, pitch, volume and minDistance, and is told the character and animation it
 * belongs to. Two latches, chufa and chufa_pengzhuang, make each timed window or weapon contact
 * fire once until the animation leaves it. Looping footstep and running sounds play on this
 * object's own AudioSource, fade in and out with Mathf.Lerp, and are muted while
 * zhuangtai.shijianzanting is below 1.
 */
using System;
using UnityEngine;

/// <summary>
/// Needs an AudioSource on its own GameObject for the movement loop. Also needs a ren object that
/// carries TufuAnimation, TufuAttack, TufuHit and Animation components. Every lookup goes through
/// GetComponent each frame and is dereferenced at once, so a missing component makes Update throw a
/// NullReferenceException.
/// </summary>
public class Tufumuisc : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Runs three sections in order. First come the attack and hit sounds, keyed to ren's
	/// TufuAnimation state. Then the movement loop on this object's AudioSource, then the mute
	/// override. chufa is cleared only inside the attack and hit sections, when the current clip's
	/// time lies outside all of its windows. A latch set in one state therefore stays set until a
	/// later attack or hit frame sees the clip outside its windows.
	/// </summary>
	private void Update()
	{
		// Attack sounds come in two parts. The first is a weapon-contact effect driven by the
		// weapon's BoxCollider. The second is a set of voice and effect cues chosen by
		// TufuAttack.state and timed against the matching animation clip.
		if (this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack)
        {
			// Contact is inferred from the wuqi object's BoxCollider being enabled, not from a
			// collision callback. chufa_pengzhuang latches so that one contact sound plays for
			// each stretch in which the collider stays enabled. attack8 and jiaohu are excluded
			// here and get their sounds only from the timed windows in the switch below.
			if (this.ren.GetComponent<TufuAttack>().wuqi.GetComponent<BoxCollider>().enabled && !this.chufa_pengzhuang && this.ren.GetComponent<TufuAttack>().state != TufuAttack.Hero_Attack.attack8 && this.ren.GetComponent<TufuAttack>().state != TufuAttack.Hero_Attack.jiaohu)
			{
				// The latch is set before spawning, so later frames in the same enabled stretch
				// skip this block.
				this.chufa_pengzhuang = true;
				// Each spawned sound is a new instance of the yinxiao prefab, placed at this
				// object's position and rotation. The prefab must carry both an AudioSource and a
				// yinxiaoover component, because both are read from the instance straight away.
				GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				// Calling GetComponent<AudioSource>() twice returns the same AudioSource on the
				// spawned object. The clip is drawn at random from zhonglei1wuqi. Integer
				// Random.Range excludes its upper bound, so with 3 clips the index is 0, 1 or 2.
				// The array needs at least one entry, or the lookup at index 0 throws.
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.zhonglei1wuqi[UnityEngine.Random.Range(0, this.zhonglei1wuqi.Length)];
				// If the prefab's own settings already have the new source playing, it is stopped
				// before Play is called explicitly. Every spawn below repeats this step.
				if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				// The offset is set after Play, which seeks the started playback 0.03 s into the
				// clip. Every spawn in this method follows the same order: Play, then seek.
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.03f;
				// Random.Range(0, 100) yields 0 to 99, split into three pitch bands. 0–32 gives
				// 0.85 (33 values), 33–65 gives 0.9 (33 values) and 66–99 gives 0.8 (34 values).
				// For example, a roll of 50 fails the first test and passes the second, giving
				// 0.9.
				int num = UnityEngine.Random.Range(0, 100);
				if (num < 33)
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
				}
				else if (num < 66)
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
				}
				else
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
				}
				// Every spawned volume is the shared zhuangtai.yinxiao level times a factor for
				// that sound. With a level of 0.5, this factor of 1.18 gives 0.59.
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
				// Gives the spawned object the character and the name of the animation this
				// contact belongs to. Only attack1, attack2, attack3, attack5 and fangfan assign a
				// name here. In any other attack state, animationname keeps whatever the prefab's
				// yinxiaoover already holds.
				gameObject.GetComponent<yinxiaoover>().ren = this.ren;
				if (this.ren.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.attack1)
				{
					gameObject.GetComponent<yinxiaoover>().animationname = "gongji01";
				}
				else if (this.ren.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.attack2)
				{
					gameObject.GetComponent<yinxiaoover>().animationname = "gongji02";
				}
				else if (this.ren.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.attack3)
				{
					gameObject.GetComponent<yinxiaoover>().animationname = "gongji03";
				}
				else if (this.ren.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.attack5)
				{
					gameObject.GetComponent<yinxiaoover>().animationname = "gongji05";
				}
				else if (this.ren.GetComponent<TufuAttack>().state == TufuAttack.Hero_Attack.fangfan)
				{
					gameObject.GetComponent<yinxiaoover>().animationname = "gongji06";
				}
			}
			else if (!this.ren.GetComponent<TufuAttack>().wuqi.GetComponent<BoxCollider>().enabled)
			{
				this.chufa_pengzhuang = false;
			}
			// Each case compares the current state's clip time against one or more open intervals.
			// It spawns a cue when the time first falls inside one of them while chufa is clear.
			// The final else-if of each case clears chufa only when the time is outside every
			// window, so each window fires once per pass through it. All comparisons are strict,
			// so a time exactly on a boundary, such as 0.8, neither fires nor clears.
			switch (this.ren.GetComponent<TufuAttack>().state)
			{
			case TufuAttack.Hero_Attack.attack1:
				// attack1 has two cues on gongji01: gongji1_1peiyin between 0.8 and 1.15 s, and
				// gongji1peiyin between 2.45 and 2.6 s. Trace: at 0.9 s the first cue fires and
				// latches. At 1.3 s the final else-if clears chufa. At 2.5 s the second cue fires.
				if (this.ren.GetComponent<Animation>()["gongji01"].time > 0.8f && this.ren.GetComponent<Animation>()["gongji01"].time < 1.15f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji1_1peiyin;
					if (gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					// The voice is seeked 1.6 s into its clip right after Play. Each cue below
					// uses its own fixed offset into its clip.
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
					gameObject2.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject2.GetComponent<yinxiaoover>().animationname = "gongji01";
				}
				else if (this.ren.GetComponent<Animation>()["gongji01"].time > 2.45f && this.ren.GetComponent<Animation>()["gongji01"].time < 2.6f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji1peiyin;
					if (gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.5f;
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.958f;
					gameObject3.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject3.GetComponent<yinxiaoover>().animationname = "gongji01";
				}
				else if (this.ren.GetComponent<Animation>()["gongji01"].time < 0.8f || (this.ren.GetComponent<Animation>()["gongji01"].time > 1.15f && this.ren.GetComponent<Animation>()["gongji01"].time < 2.45f) || this.ren.GetComponent<Animation>()["gongji01"].time > 2.6f)
				{
					this.chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack2:
				// attack2 has three cues on gongji02, at 0.05–0.25 s, 1.8–1.95 s and 3–3.2 s, each
				// with its own clip, offset and pitch. chufa has to be cleared in the gaps between
				// them before the next cue can fire, and the final else-if of this case does that.
				if (this.ren.GetComponent<Animation>()["gongji02"].time > 0.05f && this.ren.GetComponent<Animation>()["gongji02"].time < 0.25f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji2peiyin;
					if (gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject4.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject4.GetComponent<yinxiaoover>().animationname = "gongji02";
				}
				else if (this.ren.GetComponent<Animation>()["gongji02"].time > 1.8f && this.ren.GetComponent<Animation>()["gongji02"].time < 1.95f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject5 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji2_1peiyin;
					if (gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4f;
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
					gameObject5.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject5.GetComponent<yinxiaoover>().animationname = "gongji02";
				}
				else if (this.ren.GetComponent<Animation>()["gongji02"].time > 3f && this.ren.GetComponent<Animation>()["gongji02"].time < 3.2f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject6 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji2_2peiyin;
					if (gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.58f;
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
					gameObject6.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject6.GetComponent<yinxiaoover>().animationname = "gongji02";
				}
				else if (this.ren.GetComponent<Animation>()["gongji02"].time < 0.05f || (this.ren.GetComponent<Animation>()["gongji02"].time > 0.25f && this.ren.GetComponent<Animation>()["gongji02"].time < 1.8f) || (this.ren.GetComponent<Animation>()["gongji02"].time > 1.95f && this.ren.GetComponent<Animation>()["gongji02"].time < 3f) || this.ren.GetComponent<Animation>()["gongji02"].time > 3.2f)
				{
					this.chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack3:
				// attack3 has a single cue, gongji3peiyin, while gongji03 is between 0.1 and 0.25
				// s. With one window, the reset is simply the time falling outside it.
				if (this.ren.GetComponent<Animation>()["gongji03"].time > 0.1f && this.ren.GetComponent<Animation>()["gongji03"].time < 0.25f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject7 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji3peiyin;
					if (gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.95f;
					gameObject7.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject7.GetComponent<yinxiaoover>().animationname = "gongji03";
				}
				else if (this.ren.GetComponent<Animation>()["gongji03"].time > 0.25f || this.ren.GetComponent<Animation>()["gongji03"].time < 0.1f)
				{
					this.chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack4:
				// attack4 plays gongji4peiyin, seeked 4 s in at pitch 0.99, once gongji04 passes
				// 0.05 s and before 0.2 s.
				if (this.ren.GetComponent<Animation>()["gongji04"].time > 0.05f && this.ren.GetComponent<Animation>()["gongji04"].time < 0.2f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject8 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji4peiyin;
					if (gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4f;
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject8.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject8.GetComponent<yinxiaoover>().animationname = "gongji04";
				}
				else if (this.ren.GetComponent<Animation>()["gongji04"].time > 0.25f || this.ren.GetComponent<Animation>()["gongji04"].time < 0.05f)
				{
					this.chufa = false;
				}
				break;
			case TufuAttack.Hero_Attack.attack5:
				// attack5 has two cues on gongji05. gongji5peiyin plays at 0.1–0.25 s, seeked 3 s
				// in. A second clip plays at 2.25–2.5 s.
				if (this.ren.GetComponent<Animation>()["gongji05"].time > 0.1f && this.ren.GetComponent<Animation>()["gongji05"].time < 0.25f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject9 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji5peiyin;
					if (gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3f;
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject9.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject9.GetComponent<yinxiaoover>().animationname = "gongji05";
				}
				else if (this.ren.GetComponent<Animation>()["gongji05"].time > 2.25f && this.ren.GetComponent<Animation>()["gongji05"].time < 2.5f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject10 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					// Reuses the gongji2_2peiyin clip from attack2, seeked to 2.58 s instead of
					// 1.58 s and at pitch 0.958 instead of 0.95.
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji2_2peiyin;
					if (gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.58f;
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.958f;
					gameObject10.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject10.GetComponent<yinxiaoover>().animationname = "gongji05";
				}
				else if (this.ren.GetComponent<Animation>()["gongji05"].time < 0.1f || (this.ren.GetComponent<Animation>()["gongji05"].time > 0.25f && this.ren.GetComponent<Animation>()["gongji05"].time < 2.25f) || this.ren.GetComponent<Animation>()["gongji05"].time > 2.5f)
				{
					this.chufa = false;
				}
				break;
			// The fangfan state reads the gongji06 clip and reuses gongji4peiyin. It is seeked
			// further in than for attack4, to 4.8 s, over the narrow 0.85–0.99 s window.
			case TufuAttack.Hero_Attack.fangfan:
				if (this.ren.GetComponent<Animation>()["gongji06"].time > 0.85f && this.ren.GetComponent<Animation>()["gongji06"].time < 0.99f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject11 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji4peiyin;
					if (gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 4.8f;
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject11.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject11.GetComponent<yinxiaoover>().animationname = "gongji06";
				}
				else if (this.ren.GetComponent<Animation>()["gongji06"].time > 0.99f || this.ren.GetComponent<Animation>()["gongji06"].time < 0.85f)
				{
					this.chufa = false;
				}
				break;
			// attack7 plays chishi at pitch 0.88 between 1.35 and 1.5 s of gongji07. Later,
			// between 5.05 and 5.25 s, it plays gongji2peiyin at a volume factor of 1.38, lower
			// than the usual 1.58.
			case TufuAttack.Hero_Attack.attack7:
				if (this.ren.GetComponent<Animation>()["gongji07"].time > 1.35f && this.ren.GetComponent<Animation>()["gongji07"].time < 1.5f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject12 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.chishi;
					if (gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.7f;
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.88f;
					gameObject12.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject12.GetComponent<yinxiaoover>().animationname = "gongji07";
				}
				else if (this.ren.GetComponent<Animation>()["gongji07"].time > 5.05f && this.ren.GetComponent<Animation>()["gongji07"].time < 5.25f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject13 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji2peiyin;
					if (gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.38f;
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.1f;
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject13.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject13.GetComponent<yinxiaoover>().animationname = "gongji07";
				}
				else if (this.ren.GetComponent<Animation>()["gongji07"].time < 1.35f || (this.ren.GetComponent<Animation>()["gongji07"].time > 1.5f && this.ren.GetComponent<Animation>()["gongji07"].time < 5.05f) || this.ren.GetComponent<Animation>()["gongji07"].time > 5.25f)
				{
					this.chufa = false;
				}
				break;
			// attack8 reads the gongji08_shibai clip rather than gongji08. The weapon-contact
			// block skips attack8, so this gongji1_1peiyin cue, seeked to 1.58 s, is its only
			// sound.
			case TufuAttack.Hero_Attack.attack8:
				if (this.ren.GetComponent<Animation>()["gongji08_shibai"].time > 0.35f && this.ren.GetComponent<Animation>()["gongji08_shibai"].time < 0.5f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject14 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.gongji1_1peiyin;
					if (gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.58f;
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject14.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject14.GetComponent<yinxiaoover>().animationname = "gongji08_shibai";
				}
				else if (this.ren.GetComponent<Animation>()["gongji08_shibai"].time > 0.5f || this.ren.GetComponent<Animation>()["gongji08_shibai"].time < 0.35f)
				{
					this.chufa = false;
				}
				break;
			// jiaohu reads the gongji08 clip and has four windows. The first two play toujiyifu1
			// and toujiyifu2. The third and fourth each spawn two sounds in the same frame.
			case TufuAttack.Hero_Attack.jiaohu:
				if (this.ren.GetComponent<Animation>()["gongji08"].time > 0.6f && this.ren.GetComponent<Animation>()["gongji08"].time < 0.8f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject15 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.toujiyifu1;
					if (gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.12f;
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject15.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject15.GetComponent<yinxiaoover>().animationname = "gongji08";
				}
				else if (this.ren.GetComponent<Animation>()["gongji08"].time > 1.25f && this.ren.GetComponent<Animation>()["gongji08"].time < 1.4f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject16 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.toujiyifu2;
					if (gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					// This cue is quieter and shorter-ranged than the others, with a 0.38 volume
					// factor and minDistance 3, and plays at unchanged pitch 1.
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.38f;
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 3f;
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
					gameObject16.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject16.GetComponent<yinxiaoover>().animationname = "gongji08";
				}
				else if (this.ren.GetComponent<Animation>()["gongji08"].time > 1.95f && this.ren.GetComponent<Animation>()["gongji08"].time < 2.1f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject17 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.touji1;
					if (gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 5.3f;
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject17.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject17.GetComponent<yinxiaoover>().animationname = "gongji08";
					// A second instance is spawned in the same frame, so toujishouji1 plays from
					// its start alongside touji1, with minDistance 5.
					GameObject gameObject18 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.toujishouji1;
					if (gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject18.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject18.GetComponent<yinxiaoover>().animationname = "gongji08";
				}
				else if (this.ren.GetComponent<Animation>()["gongji08"].time > 2.6f && this.ren.GetComponent<Animation>()["gongji08"].time < 2.75f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject19 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.touji2;
					if (gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.5f;
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject19.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject19.GetComponent<yinxiaoover>().animationname = "gongji08";
					// The fourth window pairs touji2 with toujishouji2 in the same way, with the
					// second sound at a 1.18 volume factor.
					GameObject gameObject20 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.toujishouji2;
					if (gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.99f;
					gameObject20.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject20.GetComponent<yinxiaoover>().animationname = "gongji08";
				}
				else if (this.ren.GetComponent<Animation>()["gongji08"].time < 0.6f || (this.ren.GetComponent<Animation>()["gongji08"].time > 0.8f && this.ren.GetComponent<Animation>()["gongji08"].time < 1.25f) || (this.ren.GetComponent<Animation>()["gongji08"].time > 1.4f && this.ren.GetComponent<Animation>()["gongji08"].time < 1.95f) || (this.ren.GetComponent<Animation>()["gongji08"].time > 2.1f && this.ren.GetComponent<Animation>()["gongji08"].time < 2.6f) || this.ren.GetComponent<Animation>()["gongji08"].time > 2.75f)
				{
					this.chufa = false;
				}
				break;
			// Covers the enter001 state. While the enter001 animation is between 0.05 and 0.2 s,
			// the enter001 clip plays seeked 2 s in, at pitch 0.8.
			case TufuAttack.Hero_Attack.enter001:
				if (this.ren.GetComponent<Animation>()["enter001"].time > 0.05f && this.ren.GetComponent<Animation>()["enter001"].time < 0.2f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject21 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.enter001;
					if (gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 6f;
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2f;
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.8f;
					gameObject21.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject21.GetComponent<yinxiaoover>().animationname = "enter001";
				}
				else if (this.ren.GetComponent<Animation>()["enter001"].time > 0.2f || this.ren.GetComponent<Animation>()["enter001"].time < 0.05f)
				{
					this.chufa = false;
				}
				break;
			}
		}
		// Hit sounds reuse the chufa latch and the same window scheme, keyed by TufuHit.state
		// while TufuAnimation is in hit.
		if (this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
		{
			if (this.ren.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.die)
			{
				// die has four windows. siwang plays at 0.3–0.5 s, run at 1.45–1.65 s, siwang2 at
				// 2.2–2.35 s and run again at 3.1–3.25 s. These die cues use minDistance 10,
				// larger than the attack cues' values.
				if (this.ren.GetComponent<Animation>()["die"].time > 0.3f && this.ren.GetComponent<Animation>()["die"].time < 0.5f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject22 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.siwang;
					if (gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					// Here the offset is written before volume, pitch and minDistance, but still
					// after Play, so playback restarts from the clip's start.
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
					gameObject22.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject22.GetComponent<yinxiaoover>().animationname = "die";
				}
				else if (this.ren.GetComponent<Animation>()["die"].time > 1.45f && this.ren.GetComponent<Animation>()["die"].time < 1.65f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject23 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					// The run clip, also used for the running loop below, is spawned here as a
					// one-shot. It starts at 3.35 s with a 2.5 volume factor.
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.run;
					if (gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.35f;
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 2.5f;
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.88f;
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
					gameObject23.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject23.GetComponent<yinxiaoover>().animationname = "die";
				}
				else if (this.ren.GetComponent<Animation>()["die"].time > 2.2f && this.ren.GetComponent<Animation>()["die"].time < 2.35f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject24 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.siwang2;
					if (gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
					gameObject24.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject24.GetComponent<yinxiaoover>().animationname = "die";
				}
				else if (this.ren.GetComponent<Animation>()["die"].time > 3.1f && this.ren.GetComponent<Animation>()["die"].time < 3.25f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject25 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.run;
					if (gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.3f;
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.15f;
					// The second run cue starts at 3.3 s, with a higher pitch of 1.18 and a lower
					// factor of 1.15 than the first.
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.18f;
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
					gameObject25.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject25.GetComponent<yinxiaoover>().animationname = "die";
				}
				else if (this.ren.GetComponent<Animation>()["die"].time < 0.3f || (this.ren.GetComponent<Animation>()["die"].time > 0.5f && this.ren.GetComponent<Animation>()["die"].time < 1.45f) || (this.ren.GetComponent<Animation>()["die"].time > 1.65f && this.ren.GetComponent<Animation>()["die"].time < 2.2f) || (this.ren.GetComponent<Animation>()["die"].time > 2.35f && this.ren.GetComponent<Animation>()["die"].time < 3.1f) || this.ren.GetComponent<Animation>()["die"].time > 3.25f)
				{
					this.chufa = false;
				}
			}
			else if (this.ren.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit1)
			{
				// hit1, hit2, hit3 and hit10 share the same 0.15–0.3 s window on their own beiji
				// clip.
				if (this.ren.GetComponent<Animation>()["beiji01"].time > 0.15f && this.ren.GetComponent<Animation>()["beiji01"].time < 0.3f && !this.chufa)
				{
					// The latch is set before the roll, so a failed roll still uses up the window.
					// Each entry into 0.15–0.3 s gets exactly one chance.
					this.chufa = true;
					// Random.Range(0, 10) gives 0 to 9, and values 0–3 pass, so a voice plays with
					// probability 4 in 10.
					if (UnityEngine.Random.Range(0, 10) < 4)
					{
						GameObject gameObject26 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						// Picks a voice from shouji_peiyin the same way the weapon clips are
						// picked. The array must hold at least one clip whenever the roll passes.
						gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.shouji_peiyin[UnityEngine.Random.Range(0, this.shouji_peiyin.Length)];
						if (gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.158f;
						gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
						gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
						gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
						gameObject26.GetComponent<yinxiaoover>().ren = this.ren;
						gameObject26.GetComponent<yinxiaoover>().animationname = "beiji01";
					}
				}
				else if (this.ren.GetComponent<Animation>()["beiji01"].time < 0.15f || this.ren.GetComponent<Animation>()["beiji01"].time > 0.3f)
				{
					this.chufa = false;
				}
			}
			else if (this.ren.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit2)
			{
				// Same window, roll and voice settings as hit1, read from beiji02 and tagged with
				// that name.
				if (this.ren.GetComponent<Animation>()["beiji02"].time > 0.15f && this.ren.GetComponent<Animation>()["beiji02"].time < 0.3f && !this.chufa)
				{
					this.chufa = true;
					if (UnityEngine.Random.Range(0, 10) < 4)
					{
						GameObject gameObject27 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.shouji_peiyin[UnityEngine.Random.Range(0, this.shouji_peiyin.Length)];
						if (gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.158f;
						gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
						gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
						gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
						gameObject27.GetComponent<yinxiaoover>().ren = this.ren;
						gameObject27.GetComponent<yinxiaoover>().animationname = "beiji02";
					}
				}
				else if (this.ren.GetComponent<Animation>()["beiji02"].time < 0.15f || this.ren.GetComponent<Animation>()["beiji02"].time > 0.3f)
				{
					this.chufa = false;
				}
			}
			else if (this.ren.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit3)
			{
				// Same scheme for hit3 on beiji03.
				if (this.ren.GetComponent<Animation>()["beiji03"].time > 0.15f && this.ren.GetComponent<Animation>()["beiji03"].time < 0.3f && !this.chufa)
				{
					this.chufa = true;
					if (UnityEngine.Random.Range(0, 10) < 4)
					{
						GameObject gameObject28 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.shouji_peiyin[UnityEngine.Random.Range(0, this.shouji_peiyin.Length)];
						if (gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.158f;
						gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
						gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
						gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
						gameObject28.GetComponent<yinxiaoover>().ren = this.ren;
						gameObject28.GetComponent<yinxiaoover>().animationname = "beiji03";
					}
				}
				else if (this.ren.GetComponent<Animation>()["beiji03"].time < 0.15f || this.ren.GetComponent<Animation>()["beiji03"].time > 0.3f)
				{
					this.chufa = false;
				}
			}
			else if (this.ren.GetComponent<TufuHit>().state == TufuHit.Hero_Hit.hit10)
			{
				// Same scheme for hit10 on beiji10.
				if (this.ren.GetComponent<Animation>()["beiji10"].time > 0.15f && this.ren.GetComponent<Animation>()["beiji10"].time < 0.3f && !this.chufa)
				{
					this.chufa = true;
					if (UnityEngine.Random.Range(0, 10) < 4)
					{
						GameObject gameObject29 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.shouji_peiyin[UnityEngine.Random.Range(0, this.shouji_peiyin.Length)];
						if (gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.158f;
						gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.85f;
						gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.18f;
						gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
						gameObject29.GetComponent<yinxiaoover>().ren = this.ren;
						gameObject29.GetComponent<yinxiaoover>().animationname = "beiji10";
					}
				}
				else if (this.ren.GetComponent<Animation>()["beiji10"].time < 0.15f || this.ren.GetComponent<Animation>()["beiji10"].time > 0.3f)
				{
					this.chufa = false;
				}
			}
		}
		// Movement sounds play on this object's own AudioSource rather than on spawned copies. The
		// branches are tested in order, and each sets its own pitch. That pitch also marks which
		// loop is active: when it doesn't match, the branch applies its clip, offset and loop
		// setting again.
		if (this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqian || this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runzuo || this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runyou)
		{
			// Restarts the walking loop when the source has stopped and any of the three walk
			// clips is past 0.05 s. It also restarts when the pitch isn't 1.118, as on the first
			// frame after another branch set a different pitch. Setting the pitch to 1.118 is what
			// keeps this test from firing again while the loop plays.
			if ((!base.gameObject.GetComponent<AudioSource>().isPlaying && this.ren.GetComponent<Animation>()["zouqian"].time > 0.05f) || (!base.gameObject.GetComponent<AudioSource>().isPlaying && this.ren.GetComponent<Animation>()["zouzuo"].time > 0.05f) || (!base.gameObject.GetComponent<AudioSource>().isPlaying && this.ren.GetComponent<Animation>()["zouyou"].time > 0.05f) || base.gameObject.GetComponent<AudioSource>().pitch != 1.118f)
			{
				base.gameObject.GetComponent<AudioSource>().clip = this.zoulu;
				base.gameObject.GetComponent<AudioSource>().Play();
				base.gameObject.GetComponent<AudioSource>().time = 0f;
				base.gameObject.GetComponent<AudioSource>().pitch = 1.118f;
				base.gameObject.GetComponent<AudioSource>().loop = true;
			}
			if (base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				// Mathf.Lerp clamps its factor to 0–1, so each frame the volume moves a fraction
				// dt*5.8 of the way to 0.518. At 60 fps that fraction is about 0.097, taking a
				// volume of 0 to about 0.05 after one frame. From about 0.17 s per frame on, the
				// factor reaches 1 and the volume jumps straight to the target.
				base.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(base.gameObject.GetComponent<AudioSource>().volume, 0.518f, Time.deltaTime * 5.8f);
			}
		}
		else if (this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runhou)
		{
			// Walking backwards reuses the walking clip with its own marker pitch of 1.318, starts
			// 0.158 s in, and fades toward a quieter 0.318. Only the zouhou clip's time is
			// checked.
			if ((!base.gameObject.GetComponent<AudioSource>().isPlaying && this.ren.GetComponent<Animation>()["zouhou"].time > 0.05f) || base.gameObject.GetComponent<AudioSource>().pitch != 1.318f)
			{
				base.gameObject.GetComponent<AudioSource>().clip = this.zoulu;
				base.gameObject.GetComponent<AudioSource>().Play();
				base.gameObject.GetComponent<AudioSource>().time = 0.158f;
				base.gameObject.GetComponent<AudioSource>().pitch = 1.318f;
				base.gameObject.GetComponent<AudioSource>().loop = true;
			}
			if (base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				base.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(base.gameObject.GetComponent<AudioSource>().volume, 0.318f, Time.deltaTime * 5.8f);
			}
		}
		else if (this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqiankuai || this.ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.runqiankuai_chishi)
		{
			// The fast-run states switch the loop to the run clip. It uses pitch 1.28 as the
			// marker and a louder target volume of 1.28, reached faster at rate 8.8.
			if ((!base.gameObject.GetComponent<AudioSource>().isPlaying && this.ren.GetComponent<Animation>()["runqian"].time > 0.05f) || base.gameObject.GetComponent<AudioSource>().pitch != 1.28f)
			{
				base.gameObject.GetComponent<AudioSource>().clip = this.run;
				base.gameObject.GetComponent<AudioSource>().Play();
				base.gameObject.GetComponent<AudioSource>().time = 0f;
				base.gameObject.GetComponent<AudioSource>().pitch = 1.28f;
				base.gameObject.GetComponent<AudioSource>().loop = true;
			}
			if (base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				base.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(base.gameObject.GetComponent<AudioSource>().volume, 1.28f, Time.deltaTime * 8.8f);
			}
			// Wraps playback to the start once it passes 4.1 s, so only the first 4.1 s of the run
			// clip is heard in this loop.
			if (base.gameObject.GetComponent<AudioSource>().time > 4.1f)
			{
				base.gameObject.GetComponent<AudioSource>().time = 0f;
			}
		}
		else if (this.ren.GetComponent<Animation>().IsPlaying("zouqian"))
		{
			if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				base.gameObject.GetComponent<AudioSource>().clip = this.zoulu;
				base.gameObject.GetComponent<AudioSource>().Play();
				base.gameObject.GetComponent<AudioSource>().time = 0f;
				base.gameObject.GetComponent<AudioSource>().pitch = 1.118f * this.ren.GetComponent<Animation>()["zouqian"].speed;
				base.gameObject.GetComponent<AudioSource>().loop = true;
			}
			if (base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				base.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(base.gameObject.GetComponent<AudioSource>().volume, 0.518f, Time.deltaTime * 5.8f);
			}
		}
		else
		{
			// With no movement, the volume eases toward 0 at rate 3.18, and looping is turned off
			// so the clip ends on its own. Pitch returns to 1, which also makes the pitch tests
			// above fire when movement resumes.
			base.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(base.gameObject.GetComponent<AudioSource>().volume, 0f, Time.deltaTime * 3.18f);
			base.gameObject.GetComponent<AudioSource>().loop = false;
			base.gameObject.GetComponent<AudioSource>().pitch = 1f;
			// Stops the source once a walk or run clip has faded below 0.1. At 60 fps the fade
			// factor is about 0.053 per frame, so a volume of 0.518 falls under 0.1 after roughly
			// 31 frames.
			if ((base.gameObject.GetComponent<AudioSource>().clip == this.zoulu && base.gameObject.GetComponent<AudioSource>().volume < 0.1f) || (base.gameObject.GetComponent<AudioSource>().clip == this.run && base.gameObject.GetComponent<AudioSource>().volume < 0.1f))
			{
				base.gameObject.GetComponent<AudioSource>().Stop();
			}
		}
		// This runs after every movement branch. While zhuangtai.shijianzanting is below 1, this
		// object's loop is forced silent each frame, overriding the lerps above. Spawned one-shot
		// copies are not touched here.
		if (zhuangtai.shijianzanting < 1f)
        {
			base.gameObject.GetComponent<AudioSource>().volume = 0f;
		}
	}

	/// <summary>
	/// Prefab copied for every one-shot sound. It needs an AudioSource and a yinxiaoover component.
	/// </summary>
	public GameObject yinxiao;

	/// <summary>
	/// Character whose TufuAnimation, TufuAttack, TufuHit and Animation components are polled every
	/// frame.
	/// </summary>
	public GameObject ren;

	/// <summary>
	/// One-shot latch shared by every timed window in the attack and hit sections. It is true from
	/// the frame a cue fires until a frame sees the current clip outside all its windows.
	/// </summary>
	private bool chufa;

	/// <summary>
	/// Walking loop clip. It is one of the two clips the idle branch stops once faded.
	/// </summary>
	public AudioClip zoulu;

	/// <summary>
	/// Running loop clip, also spawned as a one-shot during the die animation.
	/// </summary>
	public AudioClip run;

	public AudioClip puji1;

	/// <summary>
	/// Pool of weapon-contact clips, one picked at random per contact.
	/// </summary>
	public AudioClip[] zhonglei1wuqi;

	/// <summary>
	/// Pool of voices picked at random when a hit roll passes.
	/// </summary>
	public AudioClip[] shouji_peiyin;

	/// <summary>
	/// Attack voice clips, set as serialized public fields. Several are reused across states, for
	/// example gongji4peiyin for both attack4 and fangfan, and gongji2_2peiyin for both attack2 and
	/// attack5.
	/// </summary>
	public AudioClip gongji1peiyin;

	public AudioClip gongji1_1peiyin;

	public AudioClip gongji2peiyin;

	public AudioClip gongji2_1peiyin;

	public AudioClip gongji2_2peiyin;

	public AudioClip gongji3peiyin;

	public AudioClip gongji4peiyin;

	public AudioClip gongji5peiyin;

	/// <summary>
	/// Latch for the weapon-contact sound, kept separate from chufa so contact and timed cues in
	/// the same swing don't block each other.
	/// </summary>
	private bool chufa_pengzhuang;

	/// <summary>
	/// First die cue, played from its start at 0.3–0.5 s of the die animation.
	/// </summary>
	public AudioClip siwang;

	/// <summary>
	/// Third die cue, at 2.2–2.35 s.
	/// </summary>
	public AudioClip siwang2;

	/// <summary>
	/// Clip for the enter001 attack state, seeked 2 s in.
	/// </summary>
	public AudioClip enter001;

	/// <summary>
	/// Clips for the third and fourth jiaohu windows, each paired with a toujishouji clip spawned
	/// in the same frame.
	/// </summary>
	public AudioClip touji1;

	public AudioClip touji2;

	/// <summary>
	/// Companion sounds spawned alongside touji1 and touji2, played from their start.
	/// </summary>
	public AudioClip toujishouji1;

	public AudioClip toujishouji2;

	/// <summary>
	/// Clips for the first two jiaohu windows. The second plays quieter and closer than any other
	/// cue.
	/// </summary>
	public AudioClip toujiyifu1;

	public AudioClip toujiyifu2;

	/// <summary>
	/// Clip for the first attack7 window, seeked 0.7 s in.
	/// </summary>
	public AudioClip chishi;
}
