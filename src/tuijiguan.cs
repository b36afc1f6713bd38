/*
 * Runs a lever that raises the door object men. Each frame it picks which of two objects stands in
 * for fj, from zhuangtai.fjwuqi, and measures its distance to this object. When fj is within 2
 * units and the right trigger is pressed, fj is put into the tuijiguan hit state and its clip is
 * restarted. Once that clip passes a time mark, menmove latches and men rises, with sound, camera
 * shake and dust, while the camera updater objects are switched in turn. Start must run first
 * because it fills fj_obj and fl_obj.
 */
using UnityEngine;


public class tuijiguan : MonoBehaviour
{
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject men;
	public GameObject tuigan;
	public GameObject chentu;
	public GameObject tuimenxjupdate;
	public GameObject kaimenxjupdate;
	public GameObject huanyuanxjupdate;
	public GameObject yanjiang;
	private float gaodu;
	public bool shangsheng;
	private bool kaimen;
	public bool menmove;
	private bool jinrufanwei;
	public GameObject qteanniu;
	public GameObject duihuatishi;
	private int duihuanum;
	private int uipd;
	// Use this for initialization
	void Start()
	{
		if (fj == null)
			fj = GameObject.Find("fj");
		// If fangli_model is set, fj is the fj_obj and fangli_model is the fl_obj; otherwise
		// fangjin_model is the fj_obj and fj is the fl_obj. If neither model is set, both stay
		// null.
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
		// gaodu is the base height, and the door stops at gaodu + 6. With y = 10, men stops at 16,
		// or at 13 when shangsheng lowers the base by 3.
		if (!shangsheng)
		{
			gaodu = men.transform.localPosition.y;
		}
		else
		{
			gaodu = men.transform.localPosition.y - 3;
		}
	}
	// Update is called once per frame
	void Update()
	{
		// A fjwuqi of 4 selects fl_obj and any other value selects fj_obj, so every later
		// GetComponent call targets the active model.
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
		// Squared distance is compared with squared radii. Past 8 units the whole rest of Update
		// is skipped, so a rising door pauses while fj is far away.
		float dis = Vector3.SqrMagnitude(fj.transform.position - gameObject.transform.position);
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

			// The prompt flag is raised only while the door has not been triggered and is not
			// moving.
			if (!kaimen && !menmove)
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
			// uipd records that this object raised jiaohuui, so the flag is cleared once on
			// leaving instead of every frame in the 2 to 8 unit band.
			if (uipd == 1)
			{
				xuetiao_zhujue.jiaohuui = false;
				uipd = 0;
			}
			jinrufanwei = false;
		}
		if (jinrufanwei && !kaimen)
		{
			if (ralretix.JoyStickMapping.Instance?.RightTrigger_WasPressed ?? false)
			{
				// kaimen latches, so only the first press is taken.
				kaimen = true;
				if (zhuangtai.fjwuqi != 4)
				{
					// The clip that is watched later depends on fjwuqi: kaijiguan restarts at 0,
					// and zhouyin_xueyong at 0.1.
					fj.GetComponent<Animation>()["kaijiguan"].time = 0;
				}
				else
				{
					fj.GetComponent<Animation>()["zhouyin_xueyong"].time = 0.1f;
				}
				fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
				fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.tuijiguan;
				if (huanyuanxjupdate)
				{
					huanyuanxjupdate.SetActive(false);
				}
				if (tuimenxjupdate)
				{
					tuimenxjupdate.SetActive(true);
				}
				if (qteanniu)
				{
					Destroy(qteanniu);
				}
				if (yanjiang)
				{
					yanjiang.GetComponent<jiguan_yanjiang>().jiangluo = true;
				}
			}
		}
		if (fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tuijiguan && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
		{
			// While fj holds this state it eases toward this object by deltaTime * 5 of the gap
			// each frame and copies its rotation.
			fj.transform.position = Vector3.Lerp(fj.transform.position, gameObject.transform.position, Time.deltaTime * 5);
			fj.transform.eulerAngles = gameObject.transform.eulerAngles;
		}
		if (zhuangtai.fjwuqi != 4)
		{
			// menmove is set once the clip passes 1.58 s, or 1.38 s for fjwuqi 4, minus
			// fps.ccyanchi, while the state is still hit. Nothing here resets it.
			if (fj.GetComponent<Animation>()["kaijiguan"].time > 1.58f - fps.ccyanchi && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
			{
				menmove = true;
			}
		}
		else
		{
			if (fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 1.38f - fps.ccyanchi && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
			{
				menmove = true;
			}
		}

		if (menmove)
		{
			if (men.transform.localPosition.y < gaodu + 6)
			{
				// At 2.5 units per second, a 6 unit rise takes about 2.4 s.
				men.transform.localPosition += new Vector3(0, Time.deltaTime * 2.5f, 0);
				if (!gameObject.GetComponent<AudioSource>().isPlaying)
				{
					gameObject.GetComponent<AudioSource>().Play();
					// The sound is restarted 3 s into its clip each time it stops during the rise.
					gameObject.GetComponent<AudioSource>().time = 3;
				}
				if (Camera.main.GetComponent<CameraShake>())
				{
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1, 2);
				}
				if (chentu && !chentu.GetComponent<ParticleSystem>().isPlaying)
				{
					chentu.GetComponent<ParticleSystem>().Play();
				}

				if (tuimenxjupdate)
				{
					tuimenxjupdate.SetActive(false);
				}
				if (kaimenxjupdate)
				{
					kaimenxjupdate.SetActive(true);
				}
				if (qteanniu)
				{
					Destroy(qteanniu);
				}
				if (zhuangtai.fjwuqi != 4)
				{
					fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
					// Moving fj to tuijiguanxunhuan also ends the easing block above, because that
					// block requires the tuijiguan state.
					fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.tuijiguanxunhuan;
				}
			}
			else
			{
				// This branch runs every frame after the door reaches its height, as long as fj is
				// within 8 units.
				if (chentu && chentu.GetComponent<ParticleSystem>().isPlaying)
				{
					chentu.GetComponent<ParticleSystem>().Stop();
				}
				if (kaimenxjupdate)
				{
					kaimenxjupdate.SetActive(false);
				}
				if (huanyuanxjupdate)
				{
					huanyuanxjupdate.SetActive(true);
				}
				zhuangtai.duihuapd = false;
			}
		}
		if (zhuangtai.fjwuqi != 4)
		{
			// For the first 1.3 s the clip plays at normal speed. Between 1.35 s and 1.76 s it
			// plays at half speed while tuigan moves along -z at 0.8 units per second.
			if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tuijiguan && fj.GetComponent<Animation>()["kaijiguan"].time < 1.3f - fps.ccyanchi && fj.GetComponent<Animation>()["kaijiguan"].time > 0)
			{
				fj.GetComponent<Animation>()["kaijiguan"].speed = 1;
			}
			else if (fj.GetComponent<Animation>()["kaijiguan"].time > 1.35f - fps.ccyanchi && fj.GetComponent<Animation>()["kaijiguan"].time < 1.76f - fps.ccyanchi)
			{
				fj.GetComponent<Animation>()["kaijiguan"].speed = 0.5f;
				tuigan.transform.localPosition += new Vector3(0, 0, -Time.deltaTime * 0.8f);
			}
		}
		else
		{
			// For fjwuqi 4, tuigan moves along -z at 1.8 units per second while the clip is
			// between 0.8 s and 1.18 s.
			if (fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.8f - fps.ccyanchi && fj.GetComponent<Animation>()["zhouyin_xueyong"].time < 1.18f - fps.ccyanchi)
			{
				tuigan.transform.localPosition += new Vector3(0, 0, -Time.deltaTime * 1.8f);
			}
		}
	}
}
