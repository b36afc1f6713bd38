/*
 * Handles respawn and defeat for the hero fj during a timed mode. Start records the starting poses
 * of fj and target in statics. OnGUI puts both back at those poses and refills life after a death
 * animation or a fall below y −500. When the static jingsu_time is 0 or lower, OnGUI sets
 * jingsu_shibaipd and shows a black fade with a defeat image. Update plays the sting and exits to
 * the lobby once the fade passes 3.3.
 */
using UnityEngine;
using ralretix;

public partial class jingsu_shibai_ui : MonoBehaviour
{
	private void Start()
	{
		// Each start sets the limit back to 900.
		jingsu_shibai_ui.jingsu_time = 900;
		this.shenwang = (Resources.Load("uinew/shibai") as Texture);
		this.xinnian = (Resources.Load("uinew/shengbai") as Texture);
		this.shenwang1 = (Resources.Load("muisc/shenwang1") as AudioClip);
		this.shenwang2 = (Resources.Load("muisc/shenwang2") as AudioClip);
		this.xinnian_muisc = (Resources.Load("muisc/xiaoyueyue") as AudioClip);
		base.gameObject.AddComponent<AudioSource>();
		base.gameObject.GetComponent<AudioSource>().clip = this.shenwang1;
		base.gameObject.GetComponent<AudioSource>().Stop();
		jingsu_shibai_ui.jingsu_shibaipd = false;
		// These poses are the respawn point used in OnGUI.
		fuhuopos = this.fj.transform.position;
		fuhuorot = this.fj.transform.eulerAngles;
		fuhuoxjpos = this.target.transform.position;
		fuhuoxjrot = this.target.transform.eulerAngles;
	}

	private void OnGUI()
	{
		float num = Screen.width * 1f / 1920f * 1f;
		// Time counts only on the Repaint pass, so it advances once per frame.
		float dt = (Event.current.type == EventType.Repaint) ? Time.deltaTime : 0f;
		if ((this.fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && this.fj.GetComponent<Animation>()["siwang1"].time > 1.4f) || (this.fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && this.fj.GetComponent<Animation>()["siwang_quan"].time > 1.4f) || (this.fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && this.fj.GetComponent<Animation>()["siwang2"].time > 1.4f) || this.fj.transform.position.y < -500f)
		{
			this.fuhuotime += dt;
			if (this.fj.transform.position.y < -500f)
			{
				// Falling below −500 adds another 5 × dt, so time runs six times as fast. The
				// respawn then comes after about 0.97 s instead of 5.8 s.
				this.fuhuotime += dt * 5f;
			}
			if (this.fuhuotime > 5.8f)
			{
				this.fuhuotime = 0f;
				this.fj.transform.position = fuhuopos;
				this.fj.transform.eulerAngles = fuhuorot;
				this.target.transform.position = fuhuoxjpos;
				this.target.transform.eulerAngles = fuhuoxjrot;
				// The animation, attack and hit states are reset so the hero is usable again.
				this.fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
				this.fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
				this.fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.hit0;
				zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
			}
		}
		if (jingsu_shibai_ui.jingsu_time <= 0)
		{
			jingsu_shibai_ui.jingsu_shibaipd = true;
			zhuangtai.ui = true;
			this.heitime += dt;
			// Same timing as the death screen: the black alpha rises by 0.15 per second after 7.5
			// s and reaches 3.3 about 29.5 s after the failure starts.
			if (this.heitime > 7.5f)
			{
				this.heitouming += dt * 0.15f;
			}
			GUI.color = new Color(1f, 1f, 1f, this.heitouming);
			GUI.depth = -9999;
			GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1580f * num), this.hei);
			if (this.heitime > 3.8f && this.heitime < 21.5f)
			{
				this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 1f, dt);
			}
			else
			{
				this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 0f, dt);
			}
			GUI.color = new Color(1f, 1f, 1f, this.shenwangtouming);
			GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.shenwang);
		}
	}

	private void Update()
	{
		if (this.heitime > 3f && !base.gameObject.GetComponent<AudioSource>().isPlaying)
		{
			base.gameObject.GetComponent<AudioSource>().Play();
			base.gameObject.GetComponent<AudioSource>().time = 0.6f;
		}
		// Clears zhuangtai.ui and calls UI_netGame.OnExitToLobbyButtonPressed once the black fade
		// passes 3.3.
		if (this.heitouming > 3.3f)
		{
			zhuangtai.ui = false;
			UI_netGame.OnExitToLobbyButtonPressed();
		}
	}

	public GameObject fj;

	public GameObject target;

	private Texture shenwang;

	private AudioClip shenwang1;

	private AudioClip shenwang2;

	private Texture xinnian;

	private AudioClip xinnian_muisc;

	public static bool jingsu_shibaipd;

	public Texture hei;

	private float heitouming;

	private float shenwangtouming;

	private float heitime;

	public static int jingsu_time = 900;

	private float fuhuotime;

	public static Vector3 fuhuopos, fuhuorot, fuhuoxjpos, fuhuoxjrot;

	private float yadiannasiwangtime;
}
