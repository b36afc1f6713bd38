/*
 * Plays one hit sound per swing while ren's ShitouAnimation is in the attack state. The current
 * ShitouAttack step picks the clip, and the sound fires when that clip's time enters the window
 * between 0.8 and 1 second. The chufa flag latches after a spawn so the window, which spans
 * several frames, yields only one sound, and it clears once the clip time leaves the window. Each
 * clone of yinxiao gets the audio clip, a start offset and a volume scaled by zhuangtai.yinxiao.
 * Its yinxiaoover also receives ren and the animation name.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralretix;

public class Shitoumuisc : MonoBehaviour
{
	public GameObject yinxiao;

	public GameObject ren;

	/// <summary>
	/// Set when a sound spawns and cleared only when the clip time lies outside 0.8 to 1. Both
	/// attack cases share it.
	/// </summary>
	private bool chufa;

	public AudioClip puji1;

	public AudioClip puji2;

	private void Start()
	{
	}

	private void Update()
	{
		if (ren.GetComponent<ShitouAnimation>().state != ShitouAnimation.Hero_State.attack)
		{
			return;
		}
		switch (ren.GetComponent<ShitouAttack>().state)
		{
		case ShitouAttack.Hero_Attack.attack1:
			if (ren.GetComponent<Animation>()["gongji01"].time > 0.8f && ren.GetComponent<Animation>()["gongji01"].time < 1f && !chufa)
			{
				chufa = true;
				GameObject sound1 = UnityEngine.Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound1.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
				if (sound1.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					sound1.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				sound1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				// Time is set after Play, so playback starts 0.5 seconds into puji1.
				sound1.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.5f;
				sound1.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
				sound1.GetComponent<yinxiaoover>().ren = ren;
				sound1.GetComponent<yinxiaoover>().animationname = "gongji01";
			}
			else if (ren.GetComponent<Animation>()["gongji01"].time < 0.8f || ren.GetComponent<Animation>()["gongji01"].time > 1f)
			{
				chufa = false;
			}
			break;
		case ShitouAttack.Hero_Attack.attack2:
			if (ren.GetComponent<Animation>()["gongji02"].time > 0.8f && ren.GetComponent<Animation>()["gongji02"].time < 1f && !chufa)
			{
				chufa = true;
				GameObject sound2 = UnityEngine.Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				sound2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
				if (sound2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					sound2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				sound2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				// Likewise starts puji2 3.3 seconds in.
				sound2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.3f;
				sound2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
				sound2.GetComponent<yinxiaoover>().ren = ren;
				sound2.GetComponent<yinxiaoover>().animationname = "gongji02";
			}
			else if (ren.GetComponent<Animation>()["gongji02"].time < 0.8f || ren.GetComponent<Animation>()["gongji02"].time > 1f)
			{
				chufa = false;
			}
			break;
		}
	}
}
