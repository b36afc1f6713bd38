/*
 * Runs an ambush. The cike enemy stands idle until an object named fj enters this trigger, then
 * gets its controls back and is made to open with attack4 and a voice clip. The trigger
 * deactivates itself once that attack has run, or when cike is hit or gone. Start records both
 * player models so that fj follows whichever one zhuangtai.fjwuqi selects.
 */
using UnityEngine;

public class Xmymaifu : MonoBehaviour
{
	private bool pdcc;

	public GameObject fj;

	private GameObject fj_obj;

	private GameObject fl_obj;

	public GameObject cike;

	private float timecc;

	private float timecaozuo;

	public int anshazhonglei = 1;

	public AudioClip peiyin;

	private void Start()
	{
		if (fj == null)
		{
			fj = GameObject.Find("fj");
		}
		// If fangli_model is set, the found object is kept as fj_obj and that model as fl_obj.
		// Otherwise it is the reverse, using fangjin_model.
		if ((bool)fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if ((bool)fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
		if (peiyin == null)
		{
			peiyin = Resources.Load("xinyinxiao/Jsshejian_jiao") as AudioClip;
		}
		if ((bool)base.gameObject.GetComponent<AudioSource>())
		{
		}
		else
		{
			base.gameObject.AddComponent<AudioSource>();
		}
		// The source stays muted and stopped until Update raises the volume. spatialBlend 0 plays
		// it with no 3D falloff.
		base.gameObject.GetComponent<AudioSource>().volume = 0f;
		base.gameObject.GetComponent<AudioSource>().Stop();
		base.gameObject.GetComponent<AudioSource>().clip = peiyin;
		base.gameObject.GetComponent<AudioSource>().spatialBlend = 0f;
	}

	private void Update()
	{
		if ((bool)cike)
		{
			if (zhuangtai.fjwuqi == 4)
			{
				if (fj != fl_obj)
				{
					fj = fl_obj;
				}
			}
			else if (fj != fj_obj)
			{
				fj = fj_obj;
			}
			if (cike.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit)
			{
				cike.GetComponent<TaldenixCaozuo>().enabled = true;
				base.gameObject.SetActive(value: false);
			}
			else
			{
				// timecc only counts after the trigger has fired. For anshazhonglei values other
				// than 1, nothing else happens.
				if (pdcc)
				{
					timecc += Time.deltaTime;
					float num = Vector3.SqrMagnitude(cike.transform.position - cike.GetComponent<TaldenixCaozuo>().target.position);
					if (!(anshazhonglei == 1))
					{
						return;
					}
					// The voice plays in the 0.1 to 1 s window after the trigger fires and is not
					// restarted while it is playing.
					if (!base.gameObject.GetComponent<AudioSource>().isPlaying && timecc > 0.1f && timecc < 1f)
					{
						base.gameObject.GetComponent<AudioSource>().volume = 1f;
						base.gameObject.GetComponent<AudioSource>().Play();
					}
					// 15.0544 is 3.88 squared.
					if (num > 15.0544f && timecc < -0.5f && cike.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.attack)
					{
						cike.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.runqiankuai;
					}
					else
					{
						// Once attack4 is running and 0.5 s have passed, the trigger switches off
						// and leaves cike to TaldenixCaozuo. Until then the attack state is set
						// again each frame, with gongji04 held at 0.15 s or later.
						if (cike.GetComponent<TaldenixAttack>().state == TaldenixAttack.Hero_Attack.attack4 && timecc > 0.5f)
						{
							base.gameObject.SetActive(value: false);
							return;
						}
						cike.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
						cike.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.attack4;
						if (cike.GetComponent<Animation>()["gongji04"].time < 0.15f)
						{
							cike.GetComponent<Animation>()["gongji04"].time = 0.15f;
						}
					}
				}
				else
				{
					cike.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
				}
			}
		}
		else
		{
			base.gameObject.SetActive(value: false);
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if ((bool)cike)
		{
			if (other.gameObject.name == "fj")
			{
				pdcc = true;
				cike.GetComponent<TaldenixCaozuo>().enabled = true;
				cike.GetComponent<TaldenixAnimation>().enabled = true;
				cike.GetComponent<TaldenixCaozuo>().xunluo = false;
				cike.GetComponent<Xmyxunluo>().enabled = false;
			}
		}
		else
		{
			base.gameObject.SetActive(value: false);
		}
	}
}
