/*
 * Plays hit sounds in step with ren's attack clips. While ren's MhxhqAnimation is in attack, it
 * reads MhxhqAttack.state and watches the matching clip's time. When that time enters a set
 * window, it spawns a yinxiao copy, gives it one of the puji clips, starts it from an offset, and
 * scales its volume by the static zhuangtai.yinxiao. It also gives the copy's yinxiaoover
 * component ren and the clip name. A single chufa latch, shared by all cases, allows one spawn per
 * pass through a window.
 */
using System;
using UnityEngine;

public class mhxhqmuisc : MonoBehaviour
{
    private void Start()
	{
	}

	private void Update()
	{
		if (this.ren.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack)
		{
			switch (this.ren.GetComponent<MhxhqAttack>().state)
			{
			case MhxhqAttack.Hero_Attack.attack1:
				// The window is strictly between 0.1 and 0.3 s. At exactly 0.1 or 0.3 neither
				// branch runs, so chufa keeps its value.
				if (this.ren.GetComponent<Animation>()["gongji01"].time > 0.1f && this.ren.GetComponent<Animation>()["gongji01"].time < 0.3f && !this.chufa)
				{
					this.chufa = true;
					// The copy is created at this object's position and rotation, and each window
					// passage creates a new one.
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.puji1;
					if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					// Play starts the clip, and setting time afterwards seeks into it, here 0.7 s
					// in.
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.7f;
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
					// Gives the spawned object the character and the clip name this sound belongs
					// to.
					gameObject.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject.GetComponent<yinxiaoover>().animationname = "gongji01";
				}
				else if (this.ren.GetComponent<Animation>()["gongji01"].time < 0.1f || this.ren.GetComponent<Animation>()["gongji01"].time > 0.3f)
				{
					this.chufa = false;
				}
				break;
			case MhxhqAttack.Hero_Attack.attack2:
				// The window for gongji02 is 0.3 to 0.6 s, and its sound starts 0.35 s in.
				if (this.ren.GetComponent<Animation>()["gongji02"].time > 0.3f && this.ren.GetComponent<Animation>()["gongji02"].time < 0.6f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.puji2;
					if (gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
					gameObject2.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject2.GetComponent<yinxiaoover>().animationname = "gongji02";
				}
				else if (this.ren.GetComponent<Animation>()["gongji02"].time < 0.3f || this.ren.GetComponent<Animation>()["gongji02"].time > 0.6f)
				{
					this.chufa = false;
				}
				break;
			// attack4_1 is paired with puji4.
			case MhxhqAttack.Hero_Attack.attack4_1:
				if (this.ren.GetComponent<Animation>()["gongji4_1"].time > 0.1f && this.ren.GetComponent<Animation>()["gongji4_1"].time < 0.3f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.puji4;
					if (gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.6f;
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
					gameObject3.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject3.GetComponent<yinxiaoover>().animationname = "gongji4_1";
				}
				else if (this.ren.GetComponent<Animation>()["gongji4_1"].time < 0.1f || this.ren.GetComponent<Animation>()["gongji4_1"].time > 0.3f)
				{
					this.chufa = false;
				}
				break;
			// This looping attack plays puji3 from 5.7 s into the audio clip.
			case MhxhqAttack.Hero_Attack.attack3_xunhuan:
				if (this.ren.GetComponent<Animation>()["gongji03_xunhuan"].time > 0.1f && this.ren.GetComponent<Animation>()["gongji03_xunhuan"].time < 0.3f && !this.chufa)
				{
					this.chufa = true;
					GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.puji3;
					if (gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 5.7f;
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
					gameObject4.GetComponent<yinxiaoover>().ren = this.ren;
					gameObject4.GetComponent<yinxiaoover>().animationname = "gongji03_xunhuan";
				}
				else if (this.ren.GetComponent<Animation>()["gongji03_xunhuan"].time < 0.1f || this.ren.GetComponent<Animation>()["gongji03_xunhuan"].time > 0.3f)
				{
					this.chufa = false;
				}
				break;
			}
		}
	}

	public GameObject yinxiao;

	public GameObject ren;

	/// <summary>
	/// Shared by every case, so a switch between attacks inside a window does not re-arm it until
	/// that clip's time is outside its own window.
	/// </summary>
	private bool chufa;

	public AudioClip puji1;

	public AudioClip puji2;

	public AudioClip puji3;

	public AudioClip puji4;

	public AudioClip puji5;
}
