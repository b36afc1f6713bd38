/*
 * Makes a floating slab bob and later fall. Every 2 s it measures its squared distance to the
 * object named "target", and it does nothing while that distance is over 10000 (100 units). juli
 * starts at 0, so the first 2 s always run. In normal mode it drifts up toward start height +0.3,
 * then down toward −0.2, in a 4 s cycle. In quake mode (dizhen, and only while maincc.gamenum is
 * 3), the cycle is 18 times faster, the swing is ±1.5, and the slab tilts ±30°. A touch by qy, lh,
 * fj or welnetro turns on the rigidbody's physics after a delay and spawns the optional luoshui
 * effect.
 */
using System;
using UnityEngine;

public class shibandiaoluo : MonoBehaviour
{
	private void Start()
	{
		this.y = base.gameObject.transform.position.y;
		this.rotx = base.gameObject.transform.eulerAngles.x;
		this.rotz = base.gameObject.transform.eulerAngles.z;
		// Random.Range with ints excludes the upper bound, so the starting phase is 0.0 to 3.9 s
		// in 0.1 steps. This keeps neighbouring slabs out of sync.
		this.ytime = UnityEngine.Random.Range(0, 40) * 0.1f;
		this.target = GameObject.Find("target");
	}

	private void Update()
	{
		// Counts time since Start for the 3 s touch guard in OnTriggerEnter.
		this.chufabug += Time.deltaTime;
		this.timeyh += Time.deltaTime;
		if (this.timeyh > 2f)
		{
			this.timeyh = 0f;
			this.juli = Vector3.SqrMagnitude(this.target.transform.position - base.gameObject.transform.position);
		}
		if (this.juli > 10000f)
		{
			return;
		}
		// If dizhen is set while gamenum is not 3, neither branch runs, so the slab stays still.
		if (!this.dizhen)
		{
			if (this.pd)
			{
				this.timecc += Time.deltaTime;
				// The drop happens 1 s after the touch in normal mode. pdcc makes the physics
				// switch and the luoshui spawn happen only once. Bobbing still writes the position
				// afterwards.
				if (this.timecc > 1f && !this.pdcc)
				{
					base.gameObject.GetComponent<Rigidbody>().isKinematic = false;
					base.gameObject.GetComponent<Rigidbody>().isKinematic = false;
					base.gameObject.GetComponent<Rigidbody>().WakeUp();
					this.pdcc = true;
					if (this.luoshui)
					{
						UnityEngine.Object.Instantiate<GameObject>(this.luoshui, base.gameObject.transform.position + new Vector3(0f, 0f, 0f), base.gameObject.transform.rotation);
					}
				}
			}
			this.ytime += Time.deltaTime;
			if (this.ytime < 2f)
			{
				// The Lerp factor deltaTime × 0.5 moves only a small fraction of the gap each
				// frame. The slab eases toward the target height and seldom reaches it before the
				// phase changes.
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, new Vector3(base.gameObject.transform.position.x, this.y + 0.3f, base.gameObject.transform.position.z), Time.deltaTime * 0.5f);
				return;
			}
			if (this.ytime < 4f)
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, new Vector3(base.gameObject.transform.position.x, this.y - 0.2f, base.gameObject.transform.position.z), Time.deltaTime * 0.5f);
				return;
			}
			this.ytime = 0f;
		}
		else if (maincc.gamenum == 3)
		{
			// Quake mode waits 1.5 s after a touch before the slab drops.
			if (this.pd)
			{
				this.timecc += Time.deltaTime;
				if (this.timecc > 1.5f && !this.pdcc)
				{
					base.gameObject.GetComponent<Rigidbody>().isKinematic = false;
					base.gameObject.GetComponent<Rigidbody>().isKinematic = false;
					base.gameObject.GetComponent<Rigidbody>().WakeUp();
					this.pdcc = true;
					if (this.luoshui)
					{
						UnityEngine.Object.Instantiate<GameObject>(this.luoshui, base.gameObject.transform.position + new Vector3(0f, 0f, 0f), base.gameObject.transform.rotation);
					}
				}
			}
			// At 18× speed the full 0–4 cycle lasts about 0.22 s, which gives a rapid shake.
			this.ytime += Time.deltaTime * 18f;
			if (this.ytime < 2f)
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, new Vector3(base.gameObject.transform.position.x, this.y + 1.5f, base.gameObject.transform.position.z), Time.deltaTime * 0.5f);
				// Each Euler component is lerped on its own, toward the start tilt +30° on x and
				// z. Yaw is kept as it is.
				base.gameObject.transform.eulerAngles = Vector3.Lerp(base.gameObject.transform.eulerAngles, new Vector3(this.rotx + 30f, base.gameObject.transform.eulerAngles.y, this.rotz + 30f), Time.deltaTime * 0.5f);
				return;
			}
			if (this.ytime < 4f)
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, new Vector3(base.gameObject.transform.position.x, this.y - 1.5f, base.gameObject.transform.position.z), Time.deltaTime * 0.5f);
				base.gameObject.transform.eulerAngles = Vector3.Lerp(base.gameObject.transform.eulerAngles, new Vector3(this.rotx - 30f, base.gameObject.transform.eulerAngles.y, this.rotz - 30f), Time.deltaTime * 0.5f);
				return;
			}
			this.ytime = 0f;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		// Touches in the first 3 s after Start are ignored, along with any collider not named qy,
		// lh, fj or welnetro.
		if ((other.gameObject.name == "qy" || other.gameObject.name == "lh" || other.gameObject.name == "fj" || other.gameObject.name == "welnetro") && this.chufabug > 3f)
		{
			this.pd = true;
		}
	}

	public bool dizhen;

	public GameObject luoshui;

	private GameObject target;

	private float y;

	private float rotx;

	private float rotz;

	private float ytime;

	private float timeyh;

	private float juli;

	private float timecc;

	private bool pd;

	private bool pdcc;

	private float chufabug;
}
