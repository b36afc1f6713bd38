/*
 * Start locks fj's controls, starts the shangshen clips on qi_fj and qi_huo at 0.1 s, activates
 * move and plays audio from 1.92 s. Until huolongguo_shangshen nears its end, each Update spawns
 * xue1 and texiao1 prefabs inside fixed clip-time windows; then pd latches. After that the daiji
 * clips crossfade in, the audio fades, liuxueloop and every shuaxiaoguai object are activated, and
 * 0.3 s later controls return and the component disables itself.
 */
using UnityEngine;

public class qihuo : MonoBehaviour
{
	public GameObject[] shuaxiaoguai;
	public GameObject fj;
	public GameObject qi_fj;
	public GameObject qi_huo;
	public GameObject move;
	bool pd;
	float timecc;
	public GameObject xue1;
	Quaternion cc;
	public GameObject xue1target;
	public GameObject xue2target;
	public GameObject xue3target;
	public GameObject xue4target;
	int xue1num = 0;
	int xue2num = 0;
	int xue3num = 0;
	int xue4num = 0;
	public GameObject texiao1;
	public GameObject texiao1target;
	public GameObject liuxueloop;
	void Start()
	{

		fj.GetComponent<caozuo_nan1>().enabled = false;
		fj.GetComponent<PersonAttack_nan1>().enabled = false;
		fj.GetComponent<PersonHit_nan1>().enabled = false;
		fj.GetComponent<PersonAnimation_nan1>().movez = 0;
		// A hit state is left alone; fj is forced to idle only otherwise.
		if (fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
		{
			fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			fj.GetComponent<Animation>().CrossFade("daiji");
		}

		if (!qi_fj.GetComponent<Animation>().IsPlaying("fangjin_shangshen"))
		{

			qi_fj.GetComponent<Animation>().Play("fangjin_shangshen");
		}

		if (!qi_huo.GetComponent<Animation>().IsPlaying("huolongguo_shangshen"))
		{
			qi_huo.GetComponent<Animation>().Play("huolongguo_shangshen");
		}

		// Both clips are set to 0.1 s whether or not they were already playing, so they start in
		// step.
		qi_huo.GetComponent<Animation>()["huolongguo_shangshen"].time = 0.1f;
		qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time = 0.1f;
		move.SetActive(true);
		this.gameObject.GetComponent<AudioSource>().volume = 1;
		this.gameObject.GetComponent<AudioSource>().time = 1.92f;
		this.gameObject.GetComponent<AudioSource>().Play();
	}

	void Update()
	{
		if (pd)
		{
			liuxueloop.SetActive(true);
			qi_fj.GetComponent<Animation>().CrossFade("fangjin_daiji", 0.1f);
			qi_huo.GetComponent<Animation>().CrossFade("huolongguo_daiji", 0.1f);
			timecc += Time.deltaTime;

			// Controls return after 0.3 s of accumulated time; the rest of this block still runs
			// on that final frame.
			if (timecc > 0.3f)
			{
				fj.GetComponent<caozuo_nan1>().enabled = true;
				fj.GetComponent<PersonAttack_nan1>().enabled = true;
				fj.GetComponent<PersonHit_nan1>().enabled = true;
				this.enabled = false;
			}

			// Lerping toward 0 at rate 3 gives an exponential fade, e.g. at 60 fps about 5% of the
			// remaining volume goes each frame.
			this.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(this.gameObject.GetComponent<AudioSource>().volume, 0, Time.deltaTime * 3);

			// Every shuaxiaoguai entry must be assigned or this loop throws.
			for (int i = 0; i < shuaxiaoguai.Length; i++)
			{
				if (!shuaxiaoguai[i].activeSelf)
				{
					shuaxiaoguai[i].SetActive(true);
				}
			}
		}
		else
		{
			// Speed 0.8 stretches the clips, so the clip times below come later in real time, e.g.
			// 1.58 s is about 1.85 s after Start, counting from 0.1 s.
			qi_fj.GetComponent<Animation>().CrossFade("fangjin_shangshen", 0.2f);
			qi_huo.GetComponent<Animation>().CrossFade("huolongguo_shangshen", 0.2f);
			qi_fj.GetComponent<Animation>()["fangjin_shangshen"].speed = 0.8f;
			qi_huo.GetComponent<Animation>()["huolongguo_shangshen"].speed = 0.8f;
			// fps.ccyanchi widens the margin, so a larger value latches pd earlier.
			if (qi_huo.GetComponent<Animation>()["huolongguo_shangshen"].time > qi_huo.GetComponent<Animation>()["huolongguo_shangshen"].length - 0.1f - fps.ccyanchi)
			{
				pd = true;
			}

			// Each window is bounded on both sides and guarded by its counter, so it fires once,
			// and not at all if a frame skips past the window.
			if (qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time > 1.58f && qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time < 1.75f && xue1num == 0)
			{
				xue1num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				// Offsets add to this object's rotation; the second offset stacks on the first, so
				// texiao1 gets (-50, 0, 130) in total.
				x = x + new Vector3(-140, 0, 10);
				cc.eulerAngles = x;
				Instantiate(xue1, xue1target.transform.position + new Vector3(0, 0, 0), cc);


				x = x + new Vector3(90, 0, 120);
				cc.eulerAngles = x;
				Instantiate(texiao1, texiao1target.transform.position + new Vector3(0, 0, 0), cc);

			}

			if (qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time > 2.15f && qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time < 2.35f && xue2num == 0)
			{
				xue2num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = x + new Vector3(90, 170, 10);
				cc.eulerAngles = x;
				Instantiate(xue1, xue2target.transform.position + new Vector3(0, 0, 0), cc);
			}

			if (qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time > 2.95f && qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time < 3.1f && xue3num == 0)
			{
				xue3num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = x + new Vector3(60, 170, 10);
				cc.eulerAngles = x;
				Instantiate(xue1, xue3target.transform.position + new Vector3(0, 0, 0), cc);


				// Stacks as well: texiao1 here gets (140, 170, 110) added to this object's
				// rotation.
				x = x + new Vector3(80, 0, 100);
				cc.eulerAngles = x;
				Instantiate(texiao1, xue3target.transform.position + new Vector3(0, 0, 0), cc);
			}

			if (qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time > 3.4f && qi_fj.GetComponent<Animation>()["fangjin_shangshen"].time < 3.6f && xue4num == 0)
			{
				xue4num = 1;
				Vector3 x = this.transform.rotation.eulerAngles;
				x = x + new Vector3(60, 170, 10);
				cc.eulerAngles = x;
				Instantiate(xue1, xue4target.transform.position + new Vector3(0, 0, 0), cc);
			}

		}

	}
}
