/*
 * Moves a spawned object toward a target and leaves copies of texiao behind it at intervals. It
 * either flies forward and steers toward the target, or paths with a NavMeshAgent when xunlu is
 * set. Start sets its height from nvdaoshi's, and it destroys itself once nvdaoshi is gone.
 */
using UnityEngine;

public class zhusun : MonoBehaviour
{
	public bool shujingpd;

	public bool look;

	public bool xunlu;

	public Transform target;

	public bool dazhao;

	public GameObject texiao;

	public float speed = 1f;

	private float rospeed = 1f;

	private float texiaotime;

	public GameObject nvdaoshi;

	private float looktime;

	public bool sjzhuaren;

	private void Start()
	{
		if (shujingpd)
		{
			// Sets the height above nvdaoshi: 2.15 for shujingpd, 0.82 when texiao is named
			// EarthSpikes, and 1.1 otherwise.
			base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, nvdaoshi.transform.position.y + 2.15f, base.gameObject.transform.position.z);
		}
		else if (texiao.name == "EarthSpikes")
		{
			base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, nvdaoshi.transform.position.y + 0.82f, base.gameObject.transform.position.z);
		}
		else
		{
			base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, nvdaoshi.transform.position.y + 1.1f, base.gameObject.transform.position.z);
		}
	}

	private void Update()
	{
		if (nvdaoshi == null)
		{
			Object.Destroy(base.gameObject);
		}
		if (look)
		{
			looktime += Time.deltaTime;
			if (looktime < 2f)
			{
				// For the first two seconds, the target is turned to face this object.
				target.transform.LookAt(base.gameObject.transform);
			}
		}
		if (!xunlu)
		{
			base.gameObject.transform.Translate(new Vector3(0f, 0f, Time.deltaTime * speed));
			if (target != null)
			{
				Quaternion to = Quaternion.LookRotation(target.position + new Vector3(0f, 1.2f, 0f) - base.transform.position);
				// rospeed grows by 0.6 per second, so steering tightens over time; only the yaw is
				// kept after the slerp.
				rospeed += Time.deltaTime * 0.6f;
				base.transform.rotation = Quaternion.Slerp(base.transform.rotation, to, Time.deltaTime * 5f * rospeed);
				base.transform.eulerAngles = new Vector3(0f, base.transform.eulerAngles.y, 0f);
				if (sjzhuaren)
				{
					// Difficulty sets the timer rate. At hard 1 or 2 a spawn takes about 3.3 s, at
					// 3 or 4 it takes 2.3 s, and at 5 or 6 about 1.8 s; other values never advance
					// the timer.
					if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
					{
						texiaotime += Time.deltaTime * 0.7f;
					}
					if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
					{
						texiaotime += Time.deltaTime * 1f;
					}
					if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
					{
						texiaotime += Time.deltaTime * 1.3f;
					}
					if (texiaotime > 2.3f)
					{
						GameObject gameObject = Object.Instantiate(texiao, base.gameObject.transform.position + new Vector3(0f, -0.7f, 0f), base.gameObject.transform.rotation);
						gameObject.GetComponent<SJ_zhua>().fj = target.gameObject;
						Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
						texiaotime = 0f;
					}
					// While caozuo_nan1.dingshentime is positive, the timer is held at zero, so
					// nothing spawns.
					if (caozuo_nan1.dingshentime > 0f)
					{
						texiaotime = 0f;
					}
				}
				else
				{
					// A rate of 2 against a threshold of 1 spawns a copy every 0.5 s.
					texiaotime += Time.deltaTime * 2f;
					if (texiaotime > 1f)
					{
						Object.Instantiate(texiao, base.gameObject.transform.position + new Vector3(0f, -0.7f, 0f), base.gameObject.transform.rotation);
						texiaotime = 0f;
					}
				}
			}
			// Starting from 1, rospeed passes 2 after about 1.7 s of steering, and then dazhao
			// switches to speed 25.
			if (dazhao && rospeed > 2f)
			{
				speed = 25f;
			}
		}
		else
		{
			base.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
			texiaotime += Time.deltaTime * 2f;
			if (texiaotime > 1f)
			{
				Object.Instantiate(texiao, base.gameObject.transform.position + new Vector3(0f, -0.7f, 0f), base.gameObject.transform.rotation);
				texiaotime = 0f;
			}
		}
	}
}
