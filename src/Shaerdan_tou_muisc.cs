/*
 * Spawns attack sounds for ren by reading Shaerdan_touAnimation and Shaerdan_touAttack each frame
 * and cloning yinxiao with puji1 or puji2, seeking, setting volume from zhuangtai.yinxiao and
 * handing the clone ren and an animation name. Only attack1 is gated by an animation time window;
 * attack1_zhuan and jiguang fire on the first frame they are seen. All three share the chufa
 * latch, which clears when gongji01 leaves its window or the hero leaves the attack state.
 */
using UnityEngine;

public class Shaerdan_tou_muisc : MonoBehaviour
{


	public GameObject yinxiao;
	public GameObject ren;
	/// <summary>
	/// Shared latch limiting each window or sub-state to one spawned sound until it is cleared.
	/// </summary>
	bool chufa;
	public AudioClip puji1;
	public AudioClip puji2;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (ren.GetComponent<Shaerdan_touAnimation>().state == Shaerdan_touAnimation.Hero_State.attack)
		{
			switch (ren.GetComponent<Shaerdan_touAttack>().state)
			{
				case Shaerdan_touAttack.Hero_Attack.attack1:
					// Fires once while gongji01 is strictly between 0.1 and 0.3 seconds; puji1 is
					// then heard from 0.6 seconds in.
					if (ren.GetComponent<Animation>()["gongji01"].time > 0.1f && ren.GetComponent<Animation>()["gongji01"].time < 0.3f)

					{
						if (chufa == false)
						{
							chufa = true;
							GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
							if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
							{
								yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
							}
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.6f;
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
							yinxiao2.GetComponent<yinxiaoover>().ren = ren;
							yinxiao2.GetComponent<yinxiaoover>().animationname = "gongji01";
						}
					}
					else if (ren.GetComponent<Animation>()["gongji01"].time < 0.1f || ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
					{
						// Leaving the window clears the latch so the next gongji01 pass can play
						// again.
						chufa = false;
					}
					break;
				case Shaerdan_touAttack.Hero_Attack.attack1_zhuan:
					// No time window: the sound fires when this sub-state is first seen and,
					// unless another case clears the latch, stays latched until the attack state
					// ends.
					if (chufa == false)
					{
						chufa = true;
						GameObject yinxiao2 = Instantiate(yinxiao, gameObject.transform.position, gameObject.transform.rotation);
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
						if (yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						// puji1 is reused here but starts 3.5 seconds in, with gongji01_xunhuan as
						// the animation name.
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.5f;
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
						yinxiao2.GetComponent<yinxiaoover>().ren = ren;
						yinxiao2.GetComponent<yinxiaoover>().animationname = "gongji01_xunhuan";
					}
					break;
				case Shaerdan_touAttack.Hero_Attack.jiguang:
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
						// puji2 starts 1 second in; the name handed on is putongdaiji.
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.0f;
						yinxiao2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1;
						yinxiao2.GetComponent<yinxiaoover>().ren = ren;
						yinxiao2.GetComponent<yinxiaoover>().animationname = "putongdaiji";
					}
					break;
			}
		}
		else
		{
			// Any non-attack state clears the latch.
			chufa = false;
		}
	}

}
