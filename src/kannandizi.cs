/*
 * Plays a scripted scene once fj comes within 5 units of this object: fj and target are held 2
 * units below their saved positions while this object loops _shiti_juqing and the xj_donghua clips
 * set the pace. Audio starts between 5.4 s and 6 s of kandizi, then kanhuolongguo crossfades in,
 * huolongguo appears at 2.6 s and the camera zooms toward 20 degrees after 9.12 s. Past 11.8 s
 * positions are restored, dabossxj takes over and the component disables itself.
 */
using UnityEngine;

public partial class kannandizi : MonoBehaviour
{
	public GameObject fj;
	public GameObject target;
	public GameObject xj_donghua;
	public GameObject huolongguo;
	public GameObject dabossxj;
	public GameObject destoryxj;
	bool pd;
	Vector3 fjoldpos, targetoldpos;

	void Start()
	{



	}

	void Update()
	{
		// Squared distance is compared with 5 * 5 to avoid a square root; pd latches, so positions
		// are saved only once.
		float dis = Vector3.SqrMagnitude(fj.transform.position - this.gameObject.transform.position);
		if (dis < 5 * 5 && pd == false)
		{
			pd = true;
			target.SetActive(false);
			xj_donghua.SetActive(true);
			fjoldpos = fj.transform.position;
			targetoldpos = target.transform.position;
		}

		if (pd)
		{
			if (this.gameObject.GetComponent<Animation>().IsPlaying("_shiti_juqing") == false)
			{
				this.gameObject.GetComponent<Animation>().CrossFade("_shiti_juqing");
			}
			fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			fj.GetComponent<Animation>().Play("daiji");
			// Reset every frame from the saved positions, so movement during the scene has no
			// lasting effect.
			fj.transform.position = fjoldpos - new Vector3(0, 2, 0);
			target.transform.position = targetoldpos - new Vector3(0, 2, 0);
			if (xj_donghua.GetComponent<Animation>()["kandizi"].time > 6)
			{
				xj_donghua.GetComponent<Animation>().CrossFade("kanhuolongguo");
			}
			else if (xj_donghua.GetComponent<Animation>()["kandizi"].time > 5.4f)
			{
				if (this.gameObject.GetComponent<AudioSource>().isPlaying == false)
				{
					this.gameObject.GetComponent<AudioSource>().Play();
				}
			}

			if (xj_donghua.GetComponent<Animation>()["kanhuolongguo"].time > 2.6f)
			{
				huolongguo.SetActive(true);
			}

			if (xj_donghua.GetComponent<Animation>()["kanhuolongguo"].time > 9.12f)
			{
				xj_donghua.GetComponent<Camera>().fieldOfView = Mathf.Lerp(xj_donghua.GetComponent<Camera>().fieldOfView, 20, Time.deltaTime * 2);
			}

			if (xj_donghua.GetComponent<Animation>()["kanhuolongguo"].time > 11.8f)
			{
				xj_donghua.SetActive(false);
				fj.transform.position = fjoldpos;
				target.transform.position = targetoldpos;
				target.SetActive(true);
				destoryxj.SetActive(false);
				dabossxj.SetActive(true);
				MouseLookcc.lookboss = true;
				this.enabled = false;
			}

		}



	}
}
