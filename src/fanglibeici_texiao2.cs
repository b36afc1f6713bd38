/*
 * Plays the finishing-strike-from-behind effects by reading, each frame, the time of the
 * "zhongjie_beihou" state on fj's Animation. Three early windows share one branch. It spawns a
 * qigong effect, the prefab loaded in Start and a randomly turned blood spray, plus shakes and a
 * sound, with an extra sound in the first window only. A later window spawns the body or ragdoll
 * picked through the sibling powu_fanglibeici, restores life and rage in zhuangtai and sets a
 * timer on the attacker's PersonAttack_nan1. The chufa flag lets each window fire once and is
 * cleared in the gaps.
 */
using System;
using UnityEngine;

public partial class fanglibeici_texiao : MonoBehaviour
{
	/// <summary>
	/// cc starts as the all-zero default quaternion; each spawn below sets its eulerAngles first.
	/// </summary>
	public fanglibeici_texiao()
	{
		this.cc = default(Quaternion);
	}

	/// <summary>
	/// Start runs before the first Update, so fangli_yuancheng is loaded before any window can
	/// instantiate it. The as cast yields null if the asset is absent or not a GameObject.
	/// </summary>
	private void Start()
	{
		this.fangli_yuancheng = (Resources.Load("texiaonew/fangli_yuancheng_zhujue") as GameObject);
	}

	private void Update()
	{
		// Any of the windows 0.8–1.0, 1.1–1.3 or 1.4–1.6 s enters this branch. The gaps 1.0–1.1
		// and 1.3–1.4 clear chufa between them, so a normal pass fires this branch three times.
		if ((this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1f && !this.chufa) || (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 1.1f && this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1.3f && !this.chufa) || (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 1.4f && this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1.6f && !this.chufa))
		{
			this.chufa = true;
			Vector3 eulerAngles = base.transform.rotation.eulerAngles;
			// The qigong effect is tilted 270 degrees about x from the actor's rotation.
			eulerAngles += new Vector3(270f, 0f, 0f);
			this.cc.eulerAngles = eulerAngles;
			UnityEngine.Object.Instantiate<GameObject>(this.qigong, this.qigongtarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			eulerAngles = base.transform.rotation.eulerAngles;
			this.cc.eulerAngles = eulerAngles;
			UnityEngine.Object.Instantiate<GameObject>(this.fangli_yuancheng, base.transform.position, this.cc);
			eulerAngles = base.transform.rotation.eulerAngles;
			// Random.Range with int arguments excludes the maximum, so the spray's extra yaw is a
			// whole number from 0 to 269 degrees.
			eulerAngles += new Vector3(0f, UnityEngine.Random.Range(0, 270), 0f);
			this.cc.eulerAngles = eulerAngles;
			// This spray is not gated by zhuangtai.red, unlike the body effect in the kill window.
			UnityEngine.Object.Instantiate<GameObject>(this.xue2, this.xue2target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.yinxiao1;
			if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// Starts 0.2 s into yinxiao1, at one fifth of the global volume and pitch 1.058.
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.2f;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.2f;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.058f;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
			gameObject.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
			// A time below 1 means the first of the three windows, so the bing layer plays once
			// per pass, not three times.
			if (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1f)
			{
				GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.bing;
				if (gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.35f;
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
				gameObject2.GetComponent<yinxiaoover>().ren = this.fj;
				gameObject2.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
			}
		}
		else if (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 1.7f && this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1.9f && !this.chufa)
		{
			this.chufa = true;
			Vector3 eulerAngles = base.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 0f, 0f);
			this.cc.eulerAngles = eulerAngles;
			// Groups are checked in order taldenix, xlx, zlx, and only the first with an active member
			// spawns.
			if (base.gameObject.GetComponent<powu_fanglibeici>().taldenix1.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().taldenix2.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().taldenix3.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().taldenix4.activeSelf)
			{
				if (zhuangtai.red)
				{
					// The body effect sits 0.38 below shititarget.
					UnityEngine.Object.Instantiate<GameObject>(this.shiti1, this.shititarget.transform.position + new Vector3(0f, -0.38f, 0f), this.cc);
				}
				if (this.buwawa_taldenix)
				{
					// The ragdoll goes 0.5 below and 4 units behind shititarget: a target at (0,
					// 1, 0) facing +z gives (0, 0.5, -4). Its dhname is chuji_beihou, not the clip
					// polled here.
					GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_taldenix, this.shititarget.transform.position + new Vector3(0f, -0.5f, 0f) - this.shititarget.transform.forward * 4f, this.cc);
					gameObject3.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject3.GetComponent<buwawanew>().dhname = "chuji_beihou";
					gameObject3.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu_fanglibeici>().fj_caozuo;
				}
			}
			else if (base.gameObject.GetComponent<powu_fanglibeici>().xlx1.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().xlx2.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().xlx3.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().xlx4.activeSelf)
			{
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti5, this.shititarget.transform.position + new Vector3(0f, -0.38f, 0f), this.cc);
				}
				if (this.buwawa_xlx)
				{
					GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_xlx, this.shititarget.transform.position + new Vector3(0f, -0.5f, 0f) - this.shititarget.transform.forward * 4f, this.cc);
					gameObject4.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject4.GetComponent<buwawanew>().dhname = "chuji_beihou";
					gameObject4.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu_fanglibeici>().fj_caozuo;
				}
			}
			else if (base.gameObject.GetComponent<powu_fanglibeici>().zlx1.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().zlx2.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().zlx3.activeSelf || base.gameObject.GetComponent<powu_fanglibeici>().zlx4.activeSelf)
			{
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti5, this.shititarget.transform.position + new Vector3(0f, -0.38f, 0f), this.cc);
				}
				if (this.buwawa_zlx)
				{
					GameObject gameObject5 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_zlx, this.shititarget.transform.position + new Vector3(0f, -0.5f, 0f) - this.shititarget.transform.forward * 4f, this.cc);
					gameObject5.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject5.GetComponent<buwawanew>().dhname = "chuji_beihou";
					gameObject5.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu_fanglibeici>().fj_caozuo;
				}
			}
			// Runs whether or not any enemy group matched.
			this.jingyuan.GetComponent<jinghua_open>().open();
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.2f, 6f);
			shoubing_shake.Shake(base.gameObject, 1.9f, 0.7f);
			// Life gains zhongjie_huixue plus a flat 8, plus 5 more when citiao9 is nonzero. With
			// zhongjie_huixue at 10 that is 18, or 23. Rage gains only zhongjie_huinuqi.
			zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
			zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;
			if (zhuangtai.citiao9 != 0)
			{
				zhuangtai.life_nan1 += 5f;
			}
			zhuangtai.life_nan1 += 8f;
			// fj_caozuo must carry PersonAttack_nan1, or this line throws after the restores above
			// have already been applied.
			base.gameObject.GetComponent<powu_fanglibeici>().fj_caozuo.GetComponent<PersonAttack_nan1>().xulishijian = 2f;
		}
		else if (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 0.8f || (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 1f && this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1.1f) || (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 1.3f && this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1.4f) || (this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 1.6f && this.fj.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f) || this.fj.GetComponent<Animation>()["zhongjie_beihou"].time > 1.9f)
		{
			this.chufa = false;
		}
	}

	/// <summary>
	/// Must carry an Animation with a state named zhongjie_beihou.
	/// </summary>
	public GameObject fj;

	public GameObject jian;

	public GameObject jianqiao;

	public GameObject qigong;

	public GameObject qigongtarget;

	public GameObject qigong1;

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

	public GameObject dajiantexiao1;

	public GameObject dajiantexiao1target;

	/// <summary>
	/// Loaded by path in Start instead of being set in the Inspector.
	/// </summary>
	private GameObject fangli_yuancheng;

	/// <summary>
	/// Window latch: true from a window's first frame until the clip time reaches a gap.
	/// </summary>
	private bool chufa;

	public GameObject xj;

	public GameObject taldenix;

	public GameObject yinxiao;

	public AudioClip yinxiao1;

	public AudioClip yinxiao2;

	public AudioClip bing;
	/// <summary>
	/// Scratch rotation reused for every spawn; it is updated in place through its eulerAngles
	/// setter.
	/// </summary>
	Quaternion cc;
}
