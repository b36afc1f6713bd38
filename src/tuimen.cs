/*
 * Opens a two-leaf door, zuomen and youmen, when fj is within 2 units and the right trigger is
 * pressed, spending a key when yaoshipd is set. Without a key it shows a message and moves one
 * step along a chain of zhuangtai.kaimen1 to kaimen6 flags. Each step after the first needs more
 * than 5 s since the previous flag was set. With a key, fj plays tuimen, and after 2 s of that
 * clip the door animations start. In a net game the opening is sent through Do_OpenDoor, and
 * net_open plays the opening without fj.
 */
using UnityEngine;


public class tuimen : MonoBehaviour
{
	public bool yaoshipd;
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject zuomen;
	public GameObject youmen;
	public GameObject chentu;
	public GameObject tuimienxjupdate;
	public GameObject butuimenxjupdate;
	GameObject tck;
	private bool kaimen;
	private bool jinrufanwei;
	public GameObject qteanniu;
	public GameObject duihuatishi;
	private int duihuanum;
	private int uipd;
	public GameObject kaimen1;
	public GameObject kaimen2;
	public GameObject kaimen3;
	public GameObject kaimen4;
	public GameObject kaimen5;
	public GameObject kaimen6;
	private float kaimentime1;
	private float kaimentime2;
	private float kaimentime3;
	private float kaimentime4;
	private float kaimentime5;
	public bool lianwang;
	public bool net_open;
	// Use this for initialization
	void Start()
	{
		if (fj == null)
			fj = GameObject.Find("fj");
		if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			fj_obj = fj.gameObject;
			fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{
			fl_obj = fj.gameObject;
			fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
		GetComponent<Renderer>().enabled = false;
		// Any kaimen object whose zhuangtai flag is already set when Start runs is destroyed.
		if (zhuangtai.kaimen1 && kaimen1)
		{
			Destroy(kaimen1);
		}
		if (zhuangtai.kaimen2 && kaimen2)
		{
			Destroy(kaimen2);
		}
		if (zhuangtai.kaimen3 && kaimen3)
		{
			Destroy(kaimen3);
		}
		if (zhuangtai.kaimen4 && kaimen4)
		{
			Destroy(kaimen4);
		}
		if (zhuangtai.kaimen5 && kaimen5)
		{
			Destroy(kaimen5);
		}
		if (zhuangtai.kaimen6 && kaimen6)
		{
			Destroy(kaimen6);
		}
	}

	void OnClosed(int a)
	{
		switch (a)
		{
			case 0:
				{
					break;
				}
			case 1:
				{
					break;
				}
		}
	}
	// Update is called once per frame
	void Update()
	{
		// This networked branch runs before the distance check, so the door opens even when fj is
		// far away. Setting kaimen makes the start-up run only once.
		if (ralretix.NetMgr.isNetGame && lianwang && net_open)
		{
			if (!kaimen)
			{
				if (!zuomen.GetComponent<Animation>().isPlaying)
				{
					kaimen = true;
					gameObject.GetComponent<AudioSource>().Play();
					gameObject.GetComponent<AudioSource>().time = 5.4f;
					chentu.GetComponent<ParticleSystem>().Play();
					zuomen.GetComponent<Animation>().Play();
					tuimienxjupdate.SetActive(false);
					Destroy(qteanniu);

				}
				zuomen.GetComponent<Animation>()["kaimenzuo"].speed = 0.9f;
				if (!youmen.GetComponent<Animation>().isPlaying)
				{
					youmen.GetComponent<Animation>().Play();
				}

			}
		}

		if (zhuangtai.fjwuqi == 4)
		{
			if (fj != fl_obj)
			{
				fj = fl_obj;
			}
		}
		else
		{
			if (fj != fj_obj)
			{
				fj = fj_obj;
			}
		}
		float dis = Vector3.SqrMagnitude(fj.transform.position - gameObject.transform.position);
		// Beyond 8 units Update returns here, so the kaimentime timers below advance only while fj
		// is within that range.
		if (dis > 8 * 8)
		{
			return;
		}
		if (dis < 2 * 2)
		{
			if (qteanniu)
			{
				qteanniu.SetActive(false);
			}
			jinrufanwei = true;
			// The prompt flag is raised only while the door is still closed.
			if (!kaimen)
			{
				xuetiao_zhujue.jiaohuui = true;
			}
			else
			{
				xuetiao_zhujue.jiaohuui = false;
			}
			uipd = 1;
		}
		else
		{
			if (qteanniu)
			{
				qteanniu.SetActive(false);
			}
			// uipd makes this object clear the prompt flag once on leaving, rather than on every
			// frame outside 2 units.
			if (uipd == 1)
			{
				xuetiao_zhujue.jiaohuui = false;
				uipd = 0;
			}
			jinrufanwei = false;
		}
		if (zhuangtai.kaimen1)
		{
			kaimentime1 += Time.deltaTime;
		}
		if (zhuangtai.kaimen2)
		{
			kaimentime2 += Time.deltaTime;
		}
		if (zhuangtai.kaimen3)
		{
			kaimentime3 += Time.deltaTime;
		}
		if (zhuangtai.kaimen4)
		{
			kaimentime4 += Time.deltaTime;
		}
		if (zhuangtai.kaimen5)
		{
			kaimentime5 += Time.deltaTime;
		}
		if (jinrufanwei && !kaimen)
		{
			if (ralretix.JoyStickMapping.Instance?.RightTrigger_WasPressed ?? false)
			{
				// With no key, fj is reset to idle and attack0 and the method returns, so the door
				// never opens. At most one flag in the chain advances per press. For example, the
				// first press sets kaimen1, a press 3 s later changes nothing, and a press after 5
				// s sets kaimen2 and activates its object.
				if (zhuangtai.menyaoshi <= 0 && yaoshipd)
				{
					if (!zhuangtai.buxianshi_ui)
					{
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							ralretix.MsgBoxMgr.ShowMsg_0Btn("需要木门钥匙");
						}
						else
						{
							ralretix.MsgBoxMgr.ShowMsg_0Btn("Need wooden door key");
						}
					}

					fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
					fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
					fj.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
					// duihuanum makes duihuatishi activate on the first refused press only.
					if (duihuatishi && duihuanum == 0)
					{
						duihuanum = 1;
						duihuatishi.SetActive(true);
					}
					if (!zhuangtai.kaimen1)
					{
						zhuangtai.kaimen1 = true;
					}
					else if (!zhuangtai.kaimen2 && kaimentime1 > 5.0f)
					{
						zhuangtai.kaimen2 = true;
						if (kaimen2)
						{
							kaimen2.SetActive(true);
						}
					}
					else if (!zhuangtai.kaimen3 && kaimentime2 > 5.0f)
					{
						zhuangtai.kaimen3 = true;
						if (kaimen3)
						{
							kaimen3.SetActive(true);
						}
					}
					else if (!zhuangtai.kaimen4 && kaimentime3 > 5.0f)
					{
						zhuangtai.kaimen4 = true;
						if (kaimen4)
						{
							kaimen4.SetActive(true);
						}
					}
					else if (!zhuangtai.kaimen5 && kaimentime4 > 5.0f)
					{
						zhuangtai.kaimen5 = true;
						if (kaimen5)
						{
							kaimen5.SetActive(true);
						}
					}
					else if (!zhuangtai.kaimen6 && kaimentime5 > 5.0f)
					{
						zhuangtai.kaimen6 = true;
						if (kaimen6)
						{
							kaimen6.SetActive(true);
						}
					}
					return;
				}
				// These flags block the opening without a message, and the check comes before any
				// key is spent.
				if (zhuangtai.biangou || zhuangtai.biandagou || zhuangtai.qiboss)
				{
					return;
				}
				if (yaoshipd)
				{
					// The key count drops both in zhuangtai.menyaoshi and through ChangeItemCount.
					zhuangtai.menyaoshi--;
					ralretix.Item.ChangeItemCount(10009, -1, true, false);
				}
				kaimen = true;
				fj.GetComponent<Animation>()["tuimen"].time = 0;
				fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
				fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.tuimen;
				butuimenxjupdate.SetActive(false);
				tuimienxjupdate.SetActive(true);
				Destroy(qteanniu);
				// The sound plays only if the AudioSource has a clip.
				if (gameObject.GetComponent<AudioSource>().clip)
				{
					gameObject.GetComponent<AudioSource>().Play();
					gameObject.GetComponent<AudioSource>().time = 0.5f;
				}
			}
		}
		if (fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tuimen && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
		{
			fj.transform.position = Vector3.Lerp(fj.transform.position, gameObject.transform.position, Time.deltaTime * 5);
			fj.transform.eulerAngles = gameObject.transform.eulerAngles;
		}
		// Once the tuimen clip passes 2.0 s minus fps.ccyanchi in the hit state, the isPlaying
		// guard makes the network call, shake and zuomen start happen when zuomen is not already
		// playing.
		if (fj.GetComponent<Animation>()["tuimen"].time > 2.0f - fps.ccyanchi && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
		{
			if (!zuomen.GetComponent<Animation>().isPlaying)
			{
				if (ralretix.NetMgr.isNetGame && lianwang)
				{
					ralretix.NetMgr.Instance.Do_OpenDoor(gameObject);
				}
				kaimen = true;
				gameObject.GetComponent<AudioSource>().Play();
				gameObject.GetComponent<AudioSource>().time = 5.4f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
				chentu.GetComponent<ParticleSystem>().Play();
				zuomen.GetComponent<Animation>().Play();
				tuimienxjupdate.SetActive(false);
				Destroy(qteanniu);
				zhuangtai.duihuapd = false;
				shoubing_shake.Shake(gameObject, 2, 0.9f);
			}
			// The speed and the youmen restart are applied on every frame that the condition
			// holds.
			zuomen.GetComponent<Animation>()["kaimenzuo"].speed = 0.9f;
			if (!youmen.GetComponent<Animation>().isPlaying)
			{
				youmen.GetComponent<Animation>().Play();
			}
		}
		// Between 1.0 s and 1.9 s of the clip, the clip plays at 1.8 speed and the controller
		// shake is reissued every frame.
		if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tuimen && fj.GetComponent<Animation>()["tuimen"].time < 0.9f + 1.0f && fj.GetComponent<Animation>()["tuimen"].time > 1.0f)
		{
			fj.GetComponent<Animation>()["tuimen"].speed = 1.8f;
			shoubing_shake.Shake(gameObject, 4, 0.3f);//推门晃手柄，持续0.3s
		}
		else
		{
			if (fj.GetComponent<Animation>()["tuimen"].time > 2.0f + 0 && fj.GetComponent<Animation>()["tuimen"].time < 1.0f - 0)
			{
				fj.GetComponent<Animation>()["tuimen"].speed = 1;
			}

		}
	}
}
