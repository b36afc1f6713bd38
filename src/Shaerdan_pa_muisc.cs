/*
 * Plays attack sound effects for the hero object ren by watching its animation every frame. Update
 * reads the Shaerdan_banAnimation state and, while it is attack, switches on the
 * Shaerdan_banAttack sub-state; most sub-states check whether the matching Animation clip's time
 * lies inside one or more windows. On entering a window it clones the yinxiao prefab at this
 * object's pose, loads a clip, starts it at a set offset, scales the volume by zhuangtai.yinxiao
 * and passes ren and an animation name to the clone's yinxiaoover component. The chufa flag,
 * shared by all cases, stops a window from firing again on later frames until the time leaves it
 * or the hero leaves the attack state.
 */
using UnityEngine;

public class Shaerdan_pa_muisc : MonoBehaviour
{

	/// <summary>
	/// Prefab cloned once per sound; it must carry an AudioSource and a yinxiaoover component, or
	/// the calls on the clone fail.
	/// </summary>
	public GameObject yinxiao;
	/// <summary>
	/// Hero object read every frame; it must carry Shaerdan_banAnimation, Shaerdan_banAttack and an
	/// Animation holding the clips named below.
	/// </summary>
	public GameObject ren;
	/// <summary>
	/// Latch set when a sound is spawned and cleared when the animation time leaves its windows, so
	/// each window spawns one clone rather than one per frame.
	/// </summary>
	bool chufa;
	public AudioClip puji1;
	public AudioClip puji2;
	public AudioClip puji3;
	public AudioClip chuchang1;
	public AudioClip chuchang2;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		// Only the attack state plays sounds; any other state clears the latch in the else branch,
		// so the next attack can fire again from its first window.
		if (ren.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.attack)
		{
			switch (ren.GetComponent<Shaerdan_banAttack>().state)
			{
				case Shaerdan_banAttack.Hero_Attack.attack1:
					// Both bounds are strict: at exactly 0.1 or 0.3 seconds neither this branch
					// nor the reset below runs, so the latch keeps its value for that frame.
					if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f)

					{
						if (chufa == false)
						{
							chufa = true;
							// The clone is placed at this component's position and rotation, not
							// at the hero's.
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							// Setting time after Play seeks, so puji1 is heard from 0.6 seconds
							// into the clip rather than from its start.
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.6f;
							// Volume follows the static zhuangtai.yinxiao value; the factor 1
							// leaves it unchanged, unlike the 0.7 used in the last chaiqiao
							// window.
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							// The clone receives the hero and the name of the animation this sound
							// belongs to.
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "gongji01";
						}
					}
					else if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
					{
						// Outside the window the latch is cleared, so a later pass of gongji01
						// through 0.1 to 0.3 seconds plays puji1 again.
						chufa = false;
					}
					break;
				case Shaerdan_banAttack.Hero_Attack.attack2:

					// The second attack uses a wider, later window, 0.2 to 0.5 seconds into
					// gongji02.
					if (ren.GetComponent<Animation>()["gongji02"].time > 0.2f && ren.GetComponent<Animation>()["gongji02"].time < 0.5f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							// puji2 starts from its beginning here.
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "gongji02";
						}
					}
					else if (ren.GetComponent<Animation>()["gongji02"].time < 0.2f || ren.GetComponent<Animation>()["gongji02"].time > 0.5f)
					{
						chufa = false;
					}
					break;
				case Shaerdan_banAttack.Hero_Attack.jiguang:

					// No animation time is checked for this sub-state: the sound spawns on its
					// first frame, and nothing in this case clears the latch, so it plays once and
					// stays latched until the hero leaves the attack state or another case clears
					// it.
					if (chufa == false)
					{
						chufa = true;
						GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
						if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.0f;
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
						// puji3 starts 1 second in and plays at 1.6 times pitch, which also makes
						// it play faster.
						yinxiao2.GetComponent<AudioSource>().pitch = 1.6f;
						yinxiao2.GetComponent<yinxiaoover>().ren = ren;
						// The name handed on here is chaiqiao_daiji, not a clip this case checks.
						yinxiao2.GetComponent<yinxiaoover>().animationname = "chaiqiao_daiji";
					}
					break;
				case Shaerdan_banAttack.Hero_Attack.chuchang:

					// The entrance animation has three windows sharing one latch: 0.1 to 0.3 and
					// 1.0 to 1.2 seconds play chuchang1, and 3.2 to 3.5 seconds plays puji2. A
					// window fires only if some frame falls in a gap before it; frames at 0.2, 0.6
					// and 1.1 seconds fire, clear, then fire again, while a jump straight from
					// 0.25 to 1.1 leaves the latch set and the second sound is skipped.
					if (ren.GetComponent<Animation>()["chuchang"].time > 0.1f && ren.GetComponent<Animation>()["chuchang"].time < 0.3f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chuchang1;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							// chuchang1 starts 2.1 seconds in for the first window.
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.1f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "chuchang";
						}
					}
					else if (ren.GetComponent<Animation>()["chuchang"].time > 1.0f && ren.GetComponent<Animation>()["chuchang"].time < 1.2f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chuchang1;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							// The same clip starts earlier, at 1.2 seconds, for the second window.
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.2f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "chuchang";
						}
					}
					else if (ren.GetComponent<Animation>()["chuchang"].time > 3.2f && ren.GetComponent<Animation>()["chuchang"].time < 3.5f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.0f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "chuchang";
						}

					}


					else if (ren.GetComponent<Animation>()["chuchang"].time < 0.1f || ren.GetComponent<Animation>()["chuchang"].time > 0.3f && ren.GetComponent<Animation>()["chuchang"].time < 1.0f ||
					ren.GetComponent<Animation>()["chuchang"].time > 1.2f && ren.GetComponent<Animation>()["chuchang"].time < 3.2f || ren.GetComponent<Animation>()["chuchang"].time > 3.5f)
					{
						// && binds tighter than ||, so this is the union of the gaps: below 0.1,
						// 0.3 to 1.0, 1.2 to 3.2 and above 3.5 seconds. Exact edges such as 1.0 or
						// 3.2 match no branch and leave the latch as it is.
						chufa = false;
					}
					break;
				case Shaerdan_banAttack.Hero_Attack.chaiqiao:
					// chaiqiao has four windows on the same latch: 0.1 to 0.3 and 1.0 to 1.2
					// seconds play chuchang1 from 1.95 and 1.4 seconds, and 3.2 to 3.5 and 4.2 to
					// 4.4 seconds play puji2 from 1.1 and 1.2 seconds.
					if (ren.GetComponent<Animation>()["chaiqiao"].time > 0.1f && ren.GetComponent<Animation>()["chaiqiao"].time < 0.3f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chuchang1;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.95f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "chaiqiao";
						}
					}
					else if (ren.GetComponent<Animation>()["chaiqiao"].time > 1.0f && ren.GetComponent<Animation>()["chaiqiao"].time < 1.2f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = chuchang1;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.4f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "chaiqiao";
						}
					}
					else if (ren.GetComponent<Animation>()["chaiqiao"].time > 3.2f && ren.GetComponent<Animation>()["chaiqiao"].time < 3.5f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.1f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "chaiqiao";
						}
					}
					else if (ren.GetComponent<Animation>()["chaiqiao"].time > 4.2f && ren.GetComponent<Animation>()["chaiqiao"].time < 4.4f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.2f;
							// The last window is quieter and lower: 70 percent of the
							// zhuangtai.yinxiao volume and 0.86 pitch, so a setting of 1 gives
							// volume 0.7.
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.86f;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "chaiqiao";
						}
					}
					else if (ren.GetComponent<Animation>()["chaiqiao"].time < 0.1f || ren.GetComponent<Animation>()["chaiqiao"].time > 0.3f && ren.GetComponent<Animation>()["chaiqiao"].time < 1.0f ||
					ren.GetComponent<Animation>()["chaiqiao"].time > 1.2f && ren.GetComponent<Animation>()["chaiqiao"].time < 3.2f || ren.GetComponent<Animation>()["chaiqiao"].time > 3.5f &&
					ren.GetComponent<Animation>()["chaiqiao"].time < 4.2f || ren.GetComponent<Animation>()["chaiqiao"].time > 4.4f)
					{
						// Cleared in the five gaps before, between and after the four windows,
						// grouped by && before ||, so each window can fire once per pass of the
						// animation.
						chufa = false;
					}
					break;
			}
		}
		else
		{
			// Leaving the attack state resets the latch, so sub-states without a time window fire
			// again on the next attack.
			chufa = false;
		}
	}
}
