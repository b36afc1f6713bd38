/*
 * Runs a finishing sequence once the first seven xiaoguai entries are all null. Until then, a
 * check every second decides whether qteanniu is shown; a P key or gamepad Y press while it shows
 * sets QTEpd and destroys the gu objects. After that, each frame disables player control, swaps
 * the main camera for xj, drives three synced clips and spawns prefabs at fixed points of
 * huolongguo_zhongjie. Within 0.2 s of that clip's end it freezes time and animation, sets over
 * and opens caidan's popup, after which Update only keeps everything stopped.
 */
using UnityEngine;

public class QTEzhongjie : MonoBehaviour
{
	/// <summary>
	/// Set true by the press and never cleared here; being public, other code can read it or set it
	/// to start the sequence without the prompt.
	/// </summary>
	public bool QTEpd;
	public GameObject qteanniu;
	public GameObject qiboss;
	public GameObject qifj;
	public GameObject xj;
	public GameObject xue1;
	public GameObject xue1target;
	public GameObject xue3target;
	/// <summary>
	/// Each of these counters goes from 0 to 1 when its spawn fires, so every timed spawn below
	/// happens once per component lifetime.
	/// </summary>
	int xue1num = 0;
	int xue2num = 0;
	int xue3num = 0;
	public GameObject xue4;
	int xue4num = 0;
	int xue5num = 0;
	/// <summary>
	/// Shared spawn rotation; its Euler angles are overwritten before every Instantiate.
	/// </summary>
	Quaternion cc;
	public GameObject xue5target;
	public GameObject zhanji1;
	public GameObject zhanji1target;
	public GameObject zhanji2;
	public GameObject zhanji3;
	public GameObject zhanji3target;
	public GameObject zhanji4;
	int zhanji1num = 0;
	/// <summary>
	/// Spawn timer shared by both burst windows: it grows by a rate times deltaTime, and passing 1
	/// spawns a burst and resets it to 0.
	/// </summary>
	float zznum;
	public GameObject jian_ob;
	public GameObject jianqiao_ob;
	public GameObject yinxiao1;
	public GameObject[] xiaoguai;
	bool qingguai;
	float qingguaitime;
	public GameObject gu1;
	public GameObject gu2;
	public GameObject gu3;
	public GameObject gu4;
	public GameObject caidan;
	bool over;

	void Start()
	{

	}

	void Update()
	{
		// Time scale and speeds are reapplied every frame so the final pose stays frozen while the
		// popup is open.
		if (over)
		{
			this.gameObject.GetComponent<AudioSource>().Stop();
			Time.timeScale = 0;
			qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].speed = 0;
			qifj.GetComponent<Animation>()["fangjin_zhongjie"].speed = 0;
			xj.GetComponent<Animation>()["xiangji_zhongjie"].speed = 0;
			return;
		}

		// The null check runs at most once per second of scaled time; qingguai keeps its value in
		// between.
		qingguaitime += Time.deltaTime;
		if (qingguaitime > 1)
		{
			qingguaitime = 0;
			qingguai = false;
			// Destroyed Unity objects compare equal to null, so this passes only once all seven
			// are gone; the array needs at least seven entries.
			if (xiaoguai[0] == null && xiaoguai[1] == null && xiaoguai[2] == null && xiaoguai[3] == null && xiaoguai[4] == null && xiaoguai[5] == null && xiaoguai[6] == null)
			{
				qingguai = true;
			}
		}

		if (qingguai)
		{
			qteanniu.SetActive(true);

			// The gamepad check is skipped when no JoyStickMapping instance exists.
			if (Input.GetKeyDown(KeyCode.P) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_WasPressed : false))
			{
				QTEpd = true;
				// Destroyed objects convert to false, so each gu object is destroyed only if it
				// still exists.
				if (gu1)
				{
					Destroy(gu1);
				}
				if (gu2)
				{
					Destroy(gu2);
				}
				if (gu3)
				{
					Destroy(gu3);
				}
				if (gu4)
				{
					Destroy(gu4);
				}
			}


		}
		else
		{
			qteanniu.SetActive(false);
		}

		// Runs every frame after the press, so the control scripts and camera switch are reapplied
		// each frame.
		if (QTEpd)
		{
			qteanniu.SetActive(false);
			GetComponent<caozuo_nan1>().enabled = false;
			GetComponent<PersonAttack_nan1>().enabled = false;
			GetComponent<PersonHit_nan1>().enabled = false;
			GetComponent<PersonAnimation_nan1>().movez = 0;
			if (Camera.main)
			{
				Camera.main.enabled = false;
			}
			xj.SetActive(true);
			// Checked before the Play calls, so on the frame it passes nothing else in this block
			// runs; e.g. with a 6 s clip the end comes once time exceeds 5.8 s.
			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].length - 0.2f)
			{

				over = true;
				this.gameObject.GetComponent<AudioSource>().Stop();
				Time.timeScale = 0;
				qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].speed = 0;
				qifj.GetComponent<Animation>()["fangjin_zhongjie"].speed = 0;
				xj.GetComponent<Animation>()["xiangji_zhongjie"].speed = 0;
				caidan.SetActive(true);
				caidan.GetComponent<tanchukuang1>().tanchukuang_open();

				return;
			}

			// Audio is started only when stopped, at 2.5 s; the 3.62 s spawn later jumps it to
			// 18.2 s.
			if (!this.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				this.gameObject.GetComponent<AudioSource>().Play();
				this.gameObject.GetComponent<AudioSource>().time = 2.5f;
			}

			// Playing an already playing clip does not rewind it, so these calls each frame just
			// keep the clips running.
			qiboss.GetComponent<Animation>().Play("huolongguo_zhongjie");
			qifj.GetComponent<Animation>().Play("fangjin_zhongjie");

			// During the first 0.02 s of clip time all three run at a tenth of speed, so that
			// opening lasts about 0.2 s of real time.
			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time < 0.02f)
			{
				qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].speed = 0.1f;
				qifj.GetComponent<Animation>()["fangjin_zhongjie"].speed = 0.1f;
				xj.GetComponent<Animation>()["xiangji_zhongjie"].speed = 0.1f;
			}
			else
			{
				qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].speed = 1f;
				qifj.GetComponent<Animation>()["fangjin_zhongjie"].speed = 1f;
				xj.GetComponent<Animation>()["xiangji_zhongjie"].speed = 1f;
			}

			// Each spawn fires on the first frame past its clip-time mark and never again because
			// of its counter.
			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 0.9f && xue1num == 0)
			{
				xue1num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				// The angle read from this transform is overwritten, so the spawn uses these fixed
				// Euler angles.
				x = new Vector3(344, 154, 354);
				cc.eulerAngles = x;
				Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0, 0), cc);
			}

			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 1.3f && xue2num == 0)
			{
				xue2num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = new Vector3(354, 154, 344);
				cc.eulerAngles = x;
				Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0, 0), cc);
			}

			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 1.6f && xue3num == 0)
			{
				xue3num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = new Vector3(14, 156, 347);
				cc.eulerAngles = x;
				Instantiate(xue1, xue3target.transform.position + new Vector3(0.1f, 0.2f, 0), cc);
			}


			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 1.7f && xue4num == 0)
			{
				xue4num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = new Vector3(14, 156, 347);
				cc.eulerAngles = x;
				Instantiate(xue4, xue3target.transform.position + new Vector3(0, 0, 0), cc);
			}


			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 3.1f && xue5num == 0)
			{
				xue5num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = new Vector3(14, 156, 347);
				cc.eulerAngles = x;
				Instantiate(xue1, xue5target.transform.position + new Vector3(0, 0, 0), cc);
				Instantiate(xue4, xue5target.transform.position + new Vector3(0, 0, 0), cc);
			}


			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 3.62f && zhanji1num == 0)
			{
				zhanji1num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = new Vector3(0, 156, 0);
				cc.eulerAngles = x;
				Instantiate(zhanji1, zhanji1target.transform.position + new Vector3(0, 0, 0), cc);
				Instantiate(zhanji2, zhanji1target.transform.position + new Vector3(0, 0, 0), cc);
				this.gameObject.GetComponent<AudioSource>().time = 18.2f;
			}

			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 3.9f && qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time < 4.8f)
			{
				// 15000 / 1000 is integer math giving 15, so from 3.9 s to 4.8 s bursts come at
				// most about 15 times a second, fewer at low frame rates since the remainder is
				// dropped on reset.
				zznum += Time.deltaTime * (15000 / 1000);
				if (zznum > 1)
				{
					zznum = 0;
					Vector3 x = this.transform.rotation.eulerAngles;
					x = new Vector3(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
					cc.eulerAngles = x;
					Instantiate(zhanji3, zhanji3target.transform.position + new Vector3(0, 0, 0), cc);
					Instantiate(xue4, zhanji3target.transform.position + new Vector3(0, 0, 0), cc);

					x = this.transform.rotation.eulerAngles;
					// This rotation only tilts around X and Z, by -10 to 9 degrees.
					x = new Vector3(Random.Range(-10, 10), 0, Random.Range(-10, 10));
					cc.eulerAngles = x;
					Instantiate(zhanji2, zhanji3target.transform.position + new Vector3(0, 0, 0), cc);
				}
			}


			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 4.8f && qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time < 5.78f)
			{

				// 3000 / 1000 gives 3, so bursts slow to about three a second, and zznum carries
				// over from the previous window.
				zznum += Time.deltaTime * (3000 / 1000);
				if (zznum > 1)
				{
					zznum = 0;
					Vector3 x = this.transform.rotation.eulerAngles;
					x = new Vector3(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
					cc.eulerAngles = x;
					Instantiate(xue4, zhanji3target.transform.position + new Vector3(0, -0.5f, 0), cc);


				}
			}



			// The swap is reapplied every frame after 4.88 s.
			if (qiboss.GetComponent<Animation>()["huolongguo_zhongjie"].time > 4.88f)
			{
				jian_ob.SetActive(false);
				jianqiao_ob.SetActive(true);
			}




		}
	}
}
