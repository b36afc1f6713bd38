/*
 * Each frame, plays sounds tied to another object, ren. Voice clips play when its NvdaoshiHit life
 * falls past two thresholds, and attack sounds are timed against its gongji01 to gongji03
 * animations. During the first two seconds the reference life keeps being resampled, so the
 * thresholds are fractions of the value at that point. Attack sounds play only while
 * NvdaoshiAnimation is in the attack state, and NvdaoshiAttack's current attack picks the clip.
 * Each sound is a new yinxiao instance, which is handed ren and the animation name through
 * yinxiaoover.
 */
using UnityEngine;

public class Nvdaoshimuisc : MonoBehaviour
{
	public GameObject yinxiao;

	public GameObject ren;

	/// <summary>
	/// Set once an attack sound has been spawned for the current pass through its timing window, so
	/// only one sound plays per pass.
	/// </summary>
	private bool chufa;

	public AudioClip puji1;

	public AudioClip puji2;

	public AudioClip puji3;

	public AudioClip yuyin1;

	public AudioClip yuyin2;

	private bool pd1;

	private bool pd2;

	private float life;

	private float lifepd;

	private void Start()
	{
		life = ren.GetComponent<NvdaoshiHit>().life;
	}

	private void Update()
	{
		lifepd += Time.deltaTime;
		// Until lifepd reaches 2 the reference follows the current life, so drops in that time
		// never cross a threshold.
		if (lifepd < 2f)
		{
			life = ren.GetComponent<NvdaoshiHit>().life;
		}
		// Each voice clip plays once: with a reference of 300, yuyin1 starts when life falls below
		// 198 and yuyin2 when it falls below 99.
		if (ren.GetComponent<NvdaoshiHit>().life < life * 0.66f && !pd1)
		{
			pd1 = true;
			base.gameObject.GetComponent<AudioSource>().clip = yuyin1;
			base.gameObject.GetComponent<AudioSource>().Play();
		}
		if (ren.GetComponent<NvdaoshiHit>().life < life * 0.33f && !pd2)
		{
			pd2 = true;
			base.gameObject.GetComponent<AudioSource>().clip = yuyin2;
			base.gameObject.GetComponent<AudioSource>().Play();
		}
		if (ren.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.attack)
		{
			return;
		}
		switch (ren.GetComponent<NvdaoshiAttack>().state)
		{
		case NvdaoshiAttack.Hero_Attack.attack1:
			// The window is 0.15 to 0.36 s into gongji01. chufa clears only once time goes above
			// 0.36 or below 0.1, so a looping or restarted clip can trigger again.
			if (ren.GetComponent<Animation>()["gongji01"].time > 0.15f && ren.GetComponent<Animation>()["gongji01"].time < 0.36f && !chufa)
			{
				chufa = true;
				GameObject gameObject = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji1;
				if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				// The offset is set after Play, so playback starts 0.66 s into the clip, and
				// volume is the global zhuangtai.yinxiao scaled by 0.3.
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.66f;
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
				gameObject.GetComponent<yinxiaoover>().ren = ren;
				gameObject.GetComponent<yinxiaoover>().animationname = "gongji01";
			}
			else if (ren.GetComponent<Animation>()["gongji01"].time > 0.36f || ren.GetComponent<Animation>()["gongji01"].time < 0.1f)
			{
				chufa = false;
			}
			break;
		case NvdaoshiAttack.Hero_Attack.attack2:
			if (ren.GetComponent<Animation>()["gongji02"].time > 0.15f && ren.GetComponent<Animation>()["gongji02"].time < 0.36f && !chufa)
			{
				chufa = true;
				GameObject gameObject2 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji2;
				if (gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.36f;
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
				gameObject2.GetComponent<yinxiaoover>().ren = ren;
				gameObject2.GetComponent<yinxiaoover>().animationname = "gongji02";
			}
			else if (ren.GetComponent<Animation>()["gongji02"].time > 0.36f || ren.GetComponent<Animation>()["gongji02"].time < 0.15f)
			{
				chufa = false;
			}
			break;
		case NvdaoshiAttack.Hero_Attack.attack3:
			// The third attack uses a later window, 1.4 to 1.56 s, and a louder 0.8 volume factor.
			if (ren.GetComponent<Animation>()["gongji03"].time > 1.4f && ren.GetComponent<Animation>()["gongji03"].time < 1.56f && !chufa)
			{
				chufa = true;
				GameObject gameObject3 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3;
				if (gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.16f;
				gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
				gameObject3.GetComponent<yinxiaoover>().ren = ren;
				gameObject3.GetComponent<yinxiaoover>().animationname = "gongji03";
			}
			else if (ren.GetComponent<Animation>()["gongji03"].time > 1.56f || ren.GetComponent<Animation>()["gongji03"].time < 1.4f)
			{
				chufa = false;
			}
			break;
		}
	}
}
