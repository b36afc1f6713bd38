/*
 * Plays the timed effects of a stabbing animation. Each frame it reads the playback time of the
 * "beici_new" clip on fj. It fires one burst of effects in each of three time windows: a hit with
 * blood and sound, a finisher with a body or ragdoll and a life and rage bonus, then a final
 * sound. The flag chufa lets a window fire only once and is cleared only in the gaps between
 * windows. In every frame, the clip time also decides whether the drawn sword or its scabbard is
 * visible.
 */
using System;
using UnityEngine;

public class beici_texiao : MonoBehaviour
{
	private void Start()
	{
		// Replaces any clip set in the Inspector. The "as" cast gives null when the asset is
		// missing or is not an AudioClip.
		this.yinxiao1 = (Resources.Load("xinyinxiao/hit_jian6") as AudioClip);
	}

	private void Update()
	{
		// Window 1 runs from 0.33 s to 0.5 s of clip time. The time must have passed through a
		// reset range since the last firing, or chufa stays true and this window is skipped.
		if (this.fj.GetComponent<Animation>()["beici_new"].time > 0.33f && this.fj.GetComponent<Animation>()["beici_new"].time < 0.5f && !this.chufa)
		{
			this.chufa = true;
			// cc is a shared scratch rotation: this object's Euler angles plus a fixed offset,
			// here a yaw of 100 and a roll of 313.
			Vector3 eulerAngles = base.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 100f, 313f);
			this.cc.eulerAngles = eulerAngles;
			// The static zhuangtai.red flag gates every blood and corpse spawn in this method. The
			// sound, camera shake and bonuses play whether it is set or not.
			if (zhuangtai.red)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.xue1, this.xue1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			}
			// xue2 and xue3 both spawn at xue2target. They differ only in their yaw offset from
			// this object: 180 for xue2 and 110 for xue3.
			eulerAngles = base.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 180f, 0f);
			this.cc.eulerAngles = eulerAngles;
			if (zhuangtai.red)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.xue2, this.xue2target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			}
			eulerAngles = base.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 110f, 0f);
			this.cc.eulerAngles = eulerAngles;
			if (zhuangtai.red)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.xue3, this.xue2target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			}
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
			// The clip is assigned before Play. The volume is the global sound setting times 0.9,
			// so a setting of 1 gives 0.9.
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.yinxiao1;
			if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.9f;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
			// The spawned sound is given fj and the clip name, so yinxiaoover can follow the same
			// animation.
			gameObject.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject.GetComponent<yinxiaoover>().animationname = "beici_new";
			shoubing_shake.Shake(base.gameObject, 1.6f, 0.9f, true);
		}
		else if (this.fj.GetComponent<Animation>()["beici_new"].time > 1f && this.fj.GetComponent<Animation>()["beici_new"].time < 1.2f && !this.chufa)
		{
			this.chufa = true;
			// A zero offset, so the spawns below face the same way as this object.
			Vector3 eulerAngles2 = base.transform.rotation.eulerAngles;
			eulerAngles2 += new Vector3(0f, 0f, 0f);
			this.cc.eulerAngles = eulerAngles2;
			// The powu variants are checked in order: taldenix, then xlx, then zlx. Only the first
			// group with any active object spawns anything, so at most one body and one ragdoll
			// appear.
			if (base.gameObject.GetComponent<powu>().taldenix1.activeSelf || base.gameObject.GetComponent<powu>().taldenix2.activeSelf || base.gameObject.GetComponent<powu>().taldenix3.activeSelf || base.gameObject.GetComponent<powu>().taldenix4.activeSelf)
			{
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti1, this.shititarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
				}
				if (this.buwawa_taldenix)
				{
					// The ragdoll is placed 0.5 below and 0.5 behind shititarget and scaled to
					// 1.18. It is told to play "beici_jian" and is driven by powu.fj_caozuo. The
					// Unity bool test skips it when the prefab is unassigned.
					GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_taldenix, this.shititarget.transform.position + new Vector3(0f, -0.5f, 0f) - this.shititarget.transform.forward * 0.5f, this.cc);
					gameObject2.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject2.GetComponent<buwawanew>().dhname = "beici_jian";
					gameObject2.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu>().fj_caozuo;
				}
			}
			else if (base.gameObject.GetComponent<powu>().xlx1.activeSelf || base.gameObject.GetComponent<powu>().xlx2.activeSelf || base.gameObject.GetComponent<powu>().xlx3.activeSelf || base.gameObject.GetComponent<powu>().xlx4.activeSelf)
			{
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti5, this.shititarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
				}
				if (this.buwawa_xlx)
				{
					GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_xlx, this.shititarget.transform.position + new Vector3(0f, -0.5f, 0f) - this.shititarget.transform.forward * 0.5f, this.cc);
					gameObject3.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject3.GetComponent<buwawanew>().dhname = "beici_jian";
					gameObject3.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu>().fj_caozuo;
				}
			}
			else if (base.gameObject.GetComponent<powu>().zlx1.activeSelf || base.gameObject.GetComponent<powu>().zlx2.activeSelf || base.gameObject.GetComponent<powu>().zlx3.activeSelf || base.gameObject.GetComponent<powu>().zlx4.activeSelf)
			{
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti5, this.shititarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
				}
				if (this.buwawa_zlx)
				{
					GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_zlx, this.shititarget.transform.position + new Vector3(0f, -0.5f, 0f) - this.shititarget.transform.forward * 0.5f, this.cc);
					gameObject4.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject4.GetComponent<buwawanew>().dhname = "beici_jian";
					gameObject4.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu>().fj_caozuo;
				}
			}
			// The finisher reward is added to the static life and rage values, with no cap applied
			// in this method. A nonzero citiao9 adds a flat 5 life on top of zhongjie_huixue.
			this.jingyuan.GetComponent<jinghua_open>().open();
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.2f, 6f);
			shoubing_shake.Shake(base.gameObject, 1.9f, 0.9f);
			zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
			zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;
			if (zhuangtai.citiao9 != 0)
			{
				zhuangtai.life_nan1 += 5f;
			}
		}
		else if (this.fj.GetComponent<Animation>()["beici_new"].time > 1.8f && this.fj.GetComponent<Animation>()["beici_new"].time < 1.95f && !this.chufa)
		{
			this.chufa = true;
			GameObject gameObject5 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.shoudao;
			if (gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// Setting time after Play skips the first 0.08 s of the clip. Volume is 0.7 of the
			// global setting and pitch is 0.9.
			gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.08f;
			gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
			gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
			gameObject5.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject5.GetComponent<yinxiaoover>().animationname = "beici_new";
		}
		else if (this.fj.GetComponent<Animation>()["beici_new"].time < 0.33f || (this.fj.GetComponent<Animation>()["beici_new"].time > 0.5f && this.fj.GetComponent<Animation>()["beici_new"].time < 1f) || (this.fj.GetComponent<Animation>()["beici_new"].time > 1.2f && this.fj.GetComponent<Animation>()["beici_new"].time < 1.8f) || this.fj.GetComponent<Animation>()["beici_new"].time > 1.95f)
		{
			this.chufa = false;
		}
		// Runs every frame, apart from chufa. The sword is shown from 0.2 s to 1.78 s and the
		// scabbard at all other times, including before the clip starts.
		if (this.fj.GetComponent<Animation>()["beici_new"].time > 1.78f || this.fj.GetComponent<Animation>()["beici_new"].time < 0.2f)
		{
			this.jian.SetActive(false);
			this.jianqiao.SetActive(true);
		}
		else
		{
			this.jian.SetActive(true);
			this.jianqiao.SetActive(false);
		}
	}

	/// <summary>
	/// Must carry an Animation with a "beici_new" state. Every branch in Update reads it.
	/// </summary>
	public GameObject fj;

	public GameObject jian;

	public GameObject jianqiao;

	public GameObject xue1;

	public GameObject xue1target;

	public GameObject xue2;

	public GameObject xue2target;

	public GameObject xue3;

	public GameObject shiti1;

	public GameObject shiti2;

	public GameObject shiti3;

	public GameObject shiti4;

	public GameObject shiti5;

	public GameObject buwawa_taldenix;

	public GameObject buwawa_xlx;

	public GameObject buwawa_zlx;

	public GameObject shititarget;

	public GameObject jingyuan;

	/// <summary>
	/// True once the current window has fired. Cleared only in a reset range.
	/// </summary>
	private bool chufa;

	public GameObject xj;

	public GameObject yinxiao;

	public AudioClip yinxiao1;

	public AudioClip shoudao;

	/// <summary>
	/// Written before each spawn and used as the spawn rotation.
	/// </summary>
	private Quaternion cc = default(Quaternion);
}
