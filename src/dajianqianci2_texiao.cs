/*
 * Drives the sword-thrust effects by reading, every frame, the playback time of the
 * "qiankan_dajian02" state on fj's Animation. Four time windows each fire once per pass through
 * the clip. The first brings blood sprays and the second two layered sounds. The third is the
 * kill: a body or ragdoll for the active enemy group on the sibling powu_dajianqianci2, plus a
 * life and rage restore in zhuangtai, an effect and shakes. The fourth plays a sheathing sound.
 * The chufa flag latches a window and is cleared only in the gaps, while the same time picks each
 * frame whether the blade or scabbard object shows.
 */
using System;
using UnityEngine;

public partial class dajianqianci2_texiao : MonoBehaviour
{
	/// <summary>
	/// cc starts as the all-zero default quaternion, not identity; every branch in Update assigns
	/// cc.eulerAngles before spawning with it.
	/// </summary>
	public dajianqianci2_texiao()
	{
		this.cc = default(Quaternion);
	}

	private void Start()
	{
	}

	/// <summary>
	/// Windows are open intervals on the clip time, so an exact boundary such as 0.8 neither fires
	/// a window nor clears chufa. Since chufa is reset only in a gap, a window fires only if an
	/// earlier frame landed in the gap before it. A frame step from 0.79 straight to 1.01 leaves
	/// chufa true, so the second window does not fire on that pass.
	/// </summary>
	private void Update()
	{
		// First window, 0.52 to 0.8 s: four blood sprays, each turned from the actor's current
		// rotation by a fixed offset, then a camera shake, the first sound and a controller shake.
		if (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 0.52f && this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 0.8f && !this.chufa)
		{
			// Set before anything else. Later frames inside this window then fail every window
			// test, which all need !chufa, and also fail the gap test, so they change nothing.
			this.chufa = true;
			Vector3 eulerAngles = base.transform.rotation.eulerAngles;
			// Example: an actor at Euler (0, 90, 0) gives this spray (0, 160, 175). cc is rebuilt
			// before each spawn because Instantiate reads its value at the time of the call.
			eulerAngles += new Vector3(0f, 70f, 175f);
			this.cc.eulerAngles = eulerAngles;
			// Blood sprays spawn only while zhuangtai.red is true; the shakes and sound below run
			// either way.
			if (zhuangtai.red)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.xue1, this.xue1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			}
			eulerAngles = base.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 70f, 351f);
			this.cc.eulerAngles = eulerAngles;
			if (zhuangtai.red)
			{
				UnityEngine.Object.Instantiate<GameObject>(this.xue1, this.xue1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			}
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
				// xue3 also takes xue2target as its position, turned 110 degrees in yaw instead of
				// 180.
				UnityEngine.Object.Instantiate<GameObject>(this.xue3, this.xue2target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			}
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
			// Each sound is a fresh instance of the yinxiao prefab at this object. Play is called
			// first, and volume, pitch and minDistance are set afterwards in the same frame.
			// Volume is the global zhuangtai.yinxiao scaled, here by 0.9.
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.yinxiao1;
			if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.9f;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
			gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 5f;
			// Gives yinxiaoover the same animated object and state name that this script polls.
			gameObject.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject.GetComponent<yinxiaoover>().animationname = "qiankan_dajian02";
			// The trailing true is passed only here; the third window's controller shake leaves it
			// out.
			shoubing_shake.Shake(base.gameObject, 1.6f, 0.9f, true);
		}
		else if (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 1f && this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 1.2f && !this.chufa)
		{
			this.chufa = true;
			GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.yinxiao2;
			if (gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.07f;
			gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.7f;
			gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
			gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
			gameObject2.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject2.GetComponent<yinxiaoover>().animationname = "qiankan_dajian02";
			// This second layer sets no minDistance, so it keeps the value from the yinxiao
			// prefab.
			GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.yinxiao2;
			if (gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.07f;
			gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.7f;
			gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
			gameObject3.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject3.GetComponent<yinxiaoover>().animationname = "qiankan_dajian02";
		}
		else if (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 1.55f && this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 1.8f && !this.chufa)
		{
			this.chufa = true;
			Vector3 eulerAngles = base.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 0f, 0f);
			// Adding a zero vector leaves cc equal to the actor's own rotation, which the body and
			// ragdoll share.
			this.cc.eulerAngles = eulerAngles;
			// Only the first enemy group with any active member is handled: taldenix is checked before
			// xlx, xlx before zlx. If none is active, no body or ragdoll spawns, but the shake,
			// sound and restore below still run.
			if (base.gameObject.GetComponent<powu_dajianqianci2>().taldenix1.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().taldenix2.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().taldenix3.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().taldenix4.activeSelf)
			{
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti1, this.shititarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
				}
				// Unity's bool conversion of an Object is false when the field is unassigned or
				// destroyed, so a missing ragdoll prefab only skips the spawn.
				if (this.buwawa_taldenix)
				{
					// The ragdoll starts 1.2 above and 1.2 ahead of the actor: at the origin
					// facing +z that is (0, 1.2, 1.2). It is scaled to 1.18 and given this clip
					// name and fj_caozuo from powu_dajianqianci2.
					GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_taldenix, base.transform.position + new Vector3(0f, 1.2f, 0f) + base.transform.forward * 1.2f, this.cc);
					gameObject4.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject4.GetComponent<buwawanew>().dhname = "qiankan_dajian02";
					gameObject4.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu_dajianqianci2>().fj_caozuo;
				}
			}
			else if (base.gameObject.GetComponent<powu_dajianqianci2>().xlx1.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().xlx2.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().xlx3.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().xlx4.activeSelf)
			{
				// xlx uses shiti5 as its body effect, the same as zlx does.
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti5, this.shititarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
				}
				if (this.buwawa_xlx)
				{
					GameObject gameObject5 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_xlx, base.transform.position + new Vector3(0f, 1.2f, 0f) + base.transform.forward * 1.2f, this.cc);
					gameObject5.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject5.GetComponent<buwawanew>().dhname = "qiankan_dajian02";
					gameObject5.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu_dajianqianci2>().fj_caozuo;
				}
			}
			else if (base.gameObject.GetComponent<powu_dajianqianci2>().zlx1.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().zlx2.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().zlx3.activeSelf || base.gameObject.GetComponent<powu_dajianqianci2>().zlx4.activeSelf)
			{
				if (zhuangtai.red)
				{
					UnityEngine.Object.Instantiate<GameObject>(this.shiti5, this.shititarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
				}
				if (this.buwawa_zlx)
				{
					GameObject gameObject6 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa_zlx, base.transform.position + new Vector3(0f, 1.2f, 0f) + base.transform.forward * 1.2f, this.cc);
					gameObject6.transform.localScale = new Vector3(1.18f, 1.18f, 1.18f);
					gameObject6.GetComponent<buwawanew>().dhname = "qiankan_dajian02";
					gameObject6.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<powu_dajianqianci2>().fj_caozuo;
				}
			}
			// Runs after whichever group matched, or after none.
			this.jingyuan.GetComponent<jinghua_open>().open();
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.2f, 6f);
			eulerAngles = base.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 0f, 0f);
			this.cc.eulerAngles = eulerAngles;
			// dajiantexiao1 spawns every time this window fires and is not gated by zhuangtai.red.
			UnityEngine.Object.Instantiate<GameObject>(this.dajiantexiao1, this.dajiantexiao1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
			GameObject gameObject7 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.yinxiao3;
			if (gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			// Playback jumps 0.92 s into yinxiao3.
			gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.92f;
			gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.7f;
			gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
			gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
			gameObject7.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject7.GetComponent<yinxiaoover>().animationname = "qiankan_dajian02";
			shoubing_shake.Shake(base.gameObject, 1.9f, 0.9f);
			// Plain additions, with no limit applied in this method. Each pass through this window
			// adds zhongjie_huixue to life and zhongjie_huinuqi to rage exactly once.
			zhuangtai.life_nan1 += zhuangtai.zhongjie_huixue;
			zhuangtai.nuqi_nan1 += zhuangtai.zhongjie_huinuqi;
		}
		else if (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 2.95f && this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 3.1f && !this.chufa)
		{
			this.chufa = true;
			GameObject gameObject8 = UnityEngine.Object.Instantiate<GameObject>(this.yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = this.shoudao;
			if (gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
			{
				gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
			}
			gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
			gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.9f;
			gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
			gameObject8.GetComponent<yinxiaoover>().ren = this.fj;
			gameObject8.GetComponent<yinxiaoover>().animationname = "qiankan_dajian02";
		}
		else if (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 0.52f || (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 0.8f && this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 1f) || (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 1.2f && this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 1.55f) || (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 1.8f && this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 2.95f) || this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 3.1f)
		{
			this.chufa = false;
		}
		// Runs every frame outside the window chain. Below 0.2 s or above 3.05 s the scabbard
		// shows and the blade hides, otherwise the reverse. 3.05 lies inside the fourth window, so
		// the swap lands during the shoudao sound.
		if (this.fj.GetComponent<Animation>()["qiankan_dajian02"].time > 3.05f || this.fj.GetComponent<Animation>()["qiankan_dajian02"].time < 0.2f)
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
	/// Must carry an Animation with a state named qiankan_dajian02; the indexer returns null
	/// otherwise and every read in Update throws.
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

	public GameObject dajiantexiao1;

	public GameObject dajiantexiao1target;

	/// <summary>
	/// Window latch: true from a window's first frame until the clip time reaches a gap.
	/// </summary>
	private bool chufa;

	public GameObject xj;

	public GameObject taldenix;

	public GameObject yinxiao;

	public AudioClip yinxiao1;

	public AudioClip yinxiao2;

	public AudioClip yinxiao3;

	public AudioClip shoudao;
	/// <summary>
	/// Scratch rotation for every spawn. As a field rather than a property, its eulerAngles setter
	/// updates it in place.
	/// </summary>
	Quaternion cc;
}
