/*
 * Plays sounds for the character held in ren by polling its animation and combat components every
 * frame and spawning a copy of the yinxiao prefab for each sound. Start fills the clip arrays, and
 * when zhuangtai.mod is set and a workshop object exists, it also fills the override clips in
 * peiyin_mod. Update reads ren's ZlxAnimation state, then the hit or attack sub-state and the
 * playback time of the matching named animation. It fires a sound once when that time enters a set
 * window. The chufa latch is shared by every time-window branch. The chufa_pengzhuang latch
 * follows the weapon collider instead.
 */
using UnityEngine;

public class Zlxmuisc : MonoBehaviour {

    /// <summary>
    /// Prefab cloned for every sound; the code expects both an AudioSource and a yinxiaoover
    /// component on it, since it calls GetComponent for each without a null check.
    /// </summary>
    public GameObject yinxiao;

	/// <summary>
	/// Character whose ZlxAnimation, ZlxHit, ZlxAttack, ZlxCaozuo and Animation components are read
	/// on every Update.
	/// </summary>
	public GameObject ren;

	/// <summary>
	/// One-shot latch for the time-window branches: set when a sound fires, cleared once the
	/// watched animation time leaves its window, so each pass through a window gives at most one
	/// sound.
	/// </summary>
	private bool chufa;

	/// <summary>
	/// Any clip assigned in the Inspector is replaced in Start by a loaded resource.
	/// </summary>
	public AudioClip puji1_yin;

	public AudioClip gongjian;

	public AudioClip jiaxue;

	public AudioClip yinshen;

	/// <summary>
	/// Only replaced by loaded clips in Start when the Inspector array has exactly five entries;
	/// any other length keeps the Inspector clips as they are.
	/// </summary>
	public AudioClip[] peiyin;

	/// <summary>
	/// Latch for the weapon-collider sound, kept apart from chufa so collider sounds and
	/// time-window sounds don't block each other.
	/// </summary>
	private bool chufa_pengzhuang;

	public AudioClip enter001;

    /// <summary>
    /// Five override slots; the voice branches use them only when all five are non-null.
    /// </summary>
    AudioClip[] peiyin_mod;

    /// <summary>
    /// Three clips picked at random in the hit branches.
    /// </summary>
    AudioClip[] shouji_peiyin;

	// Use this for initialization
	void Start () 
	{
		// A length check guards the five fixed indices, so a shorter array is never written past
		// its end.
		if (peiyin.Length == 5) 
		{
			peiyin [0] = Resources.Load ("xinyinxiao/lingxu1") as AudioClip;
			peiyin [1] = Resources.Load ("xinyinxiao/lingxu2") as AudioClip;

			peiyin [2] = Resources.Load ("xinyinxiao/lingxu3") as AudioClip;

			peiyin [3] = Resources.Load ("xinyinxiao/lingxu4") as AudioClip;

			peiyin [4] = Resources.Load ("xinyinxiao/lingxu5") as AudioClip;
		}

		puji1_yin = Resources.Load ("xinyinxiao/tangdao_huikan2") as AudioClip;

		shouji_peiyin = new AudioClip[3];

		shouji_peiyin [0] = Resources.Load ("xinyinxiao/peiyin_xiaoguai/xlx_shoujinew1") as AudioClip;

		shouji_peiyin [1] = Resources.Load ("xinyinxiao/peiyin_xiaoguai/xlx_shoujinew2") as AudioClip;

		shouji_peiyin [2] = Resources.Load ("xinyinxiao/peiyin_xiaoguai/xlx_shoujinew3") as AudioClip;

		// Allocated even when the mod branch is skipped, so the later null checks on
		// peiyin_mod[0..4] read empty slots instead of throwing.
		peiyin_mod = new AudioClip[5];

		// Copies the first five clips of the AudioContainer on workshop entry 51; GetComponent is
		// repeated for each slot.
		if (zhuangtai.mod && ralretix.WorkshopHelp.ArrWeapon [51] != null) 
		{
			peiyin_mod [0] = (ralretix.WorkshopHelp.ArrWeapon [51] as GameObject).GetComponent<ralretix.AudioContainer> ().audioClips [0];
			peiyin_mod [1] = (ralretix.WorkshopHelp.ArrWeapon [51] as GameObject).GetComponent<ralretix.AudioContainer> ().audioClips [1];
			peiyin_mod [2] = (ralretix.WorkshopHelp.ArrWeapon [51] as GameObject).GetComponent<ralretix.AudioContainer> ().audioClips [2];
			peiyin_mod [3] = (ralretix.WorkshopHelp.ArrWeapon [51] as GameObject).GetComponent<ralretix.AudioContainer> ().audioClips [3];
			peiyin_mod [4] = (ralretix.WorkshopHelp.ArrWeapon [51] as GameObject).GetComponent<ralretix.AudioContainer> ().audioClips [4];
		}


	}
	
	// Update is called once per frame
	void Update ()
	{
		// Hit reactions: each sub-state watches the first 0.06 to 0.2 seconds of its own
		// animation.
		if (ren.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit) 
		{
			if (ren.GetComponent<ZlxHit> ().state == ZlxHit.Hero_Hit.hit1) 
			{
				// Example: frames at time 0.05, 0.08, 0.15, 0.25 clear the latch, fire (set it),
				// do nothing, then clear it again, giving one roll per entry into the window.
				if (ren.GetComponent<Animation> () ["beiji01"].time > 0.06f && ren.GetComponent<Animation> () ["beiji01"].time < 0.2f && !chufa) 
				{
					chufa = true;
					// The latch is set before the roll, so a failed roll (7 of the 10 values from
					// 0 to 9) doesn't retry inside the same window.
					if (Random.Range (0, 10) < 3) 
					{
				
						GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

						tpm.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0,shouji_peiyin.Length)];
						// Stops anything the new instance may already be playing, so Play starts
						// the newly assigned clip.
						if (tpm.GetComponent<AudioSource>().isPlaying) 
						{
							tpm.GetComponent<AudioSource>().Stop();

						}

						// time is set after Play, which skips the clip's first 0.01 seconds.
						tpm.GetComponent<AudioSource>().Play();

						tpm.GetComponent<AudioSource>().time = 0.01f;
						// A pitch below 1 plays the clip lower and slower.
						tpm.GetComponent<AudioSource>().pitch = 0.9f;

						// Volume is a multiple of zhuangtai.yinxiao. AudioSource clamps volume to
						// 0..1, so a product above 1 plays at full volume.
						tpm.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
                    // Within this distance the 3D sound is at full volume; beyond it, it fades
                    // with distance.
                    tpm.GetComponent<AudioSource>().minDistance = 3;

						// Hands the character and the animation name to the spawned object's
						// yinxiaoover component.
						tpm.GetComponent<yinxiaoover> ().ren = ren;
						tpm.GetComponent<yinxiaoover> ().animationname = "beiji01";

					}

				}
				else if (ren.GetComponent<Animation> () ["beiji01"].time < 0.06f || ren.GetComponent<Animation> () ["beiji01"].time > 0.2f) 
				{
					// Times exactly 0.06 or 0.2 match neither branch, so the latch stays as it was
					// on such a frame.
					chufa = false;
				}
			}
			else if (ren.GetComponent<ZlxHit> ().state == ZlxHit.Hero_Hit.hit2) 
			{
				// Same pattern as hit1, but it reads the beiji02 animation.
				if (ren.GetComponent<Animation> () ["beiji02"].time > 0.06f && ren.GetComponent<Animation> () ["beiji02"].time < 0.2f && !chufa) 
				{

					chufa = true;

					if (Random.Range (0, 10) < 3) {

						GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
						tpm.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0,shouji_peiyin.Length)];
						if (tpm.GetComponent<AudioSource>().isPlaying) 
						{
							tpm.GetComponent<AudioSource>().Stop();

						}

						tpm.GetComponent<AudioSource>().Play();

						tpm.GetComponent<AudioSource>().time = 0.01f;
						tpm.GetComponent<AudioSource> ().pitch = 0.9f;

						tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.58f;
                    tpm.GetComponent<AudioSource> ().minDistance = 3;

						tpm.GetComponent<yinxiaoover> ().ren = ren;
						tpm.GetComponent<yinxiaoover> ().animationname = "beiji02";
					

					}



				}
				else if (ren.GetComponent<Animation> () ["beiji02"].time < 0.06f || ren.GetComponent<Animation> () ["beiji02"].time > 0.2f) 
				{
					chufa = false;
				}
			}
			else if (ren.GetComponent<ZlxHit> ().state == ZlxHit.Hero_Hit.hit3) 
			{
				// Same pattern as hit1, but it reads the beiji03 animation.
				if (ren.GetComponent<Animation> () ["beiji03"].time > 0.06f && ren.GetComponent<Animation> () ["beiji03"].time < 0.2f && !chufa) 
				{

					chufa = true;

					if (Random.Range (0, 10) < 3) 
					{

						GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
						tpm.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0,shouji_peiyin.Length)];
						if (tpm.GetComponent<AudioSource>().isPlaying) 
						{
							tpm.GetComponent<AudioSource>().Stop();

						}

						tpm.GetComponent<AudioSource>().Play();

						tpm.GetComponent<AudioSource>().time = 0.01f;
						tpm.GetComponent<AudioSource> ().pitch = 0.9f;

						tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.58f;
                    tpm.GetComponent<AudioSource> ().minDistance = 3;

						tpm.GetComponent<yinxiaoover> ().ren = ren;
						tpm.GetComponent<yinxiaoover> ().animationname = "beiji03";
					

					}



				}
				else if (ren.GetComponent<Animation> () ["beiji03"].time < 0.06f || ren.GetComponent<Animation> () ["beiji03"].time > 0.2f) 
				{
					chufa = false;
				}
			}
			else if (ren.GetComponent<ZlxHit> ().state == ZlxHit.Hero_Hit.hit10) 
			{
				if (ren.GetComponent<Animation> () ["beiji10"].time > 0.06f && ren.GetComponent<Animation> () ["beiji10"].time < 0.2f && !chufa) 
				{

					chufa = true;

					// This sub-state rolls at 4 in 10 instead of 3 in 10.
					if (Random.Range (0, 10) < 4) 
					{

						GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
						tpm.GetComponent<AudioSource>().clip = shouji_peiyin[Random.Range(0,shouji_peiyin.Length)];
						if (tpm.GetComponent<AudioSource>().isPlaying) 
						{
							tpm.GetComponent<AudioSource>().Stop();

						}

						tpm.GetComponent<AudioSource>().Play();

						tpm.GetComponent<AudioSource>().time = 0.01f;
						tpm.GetComponent<AudioSource> ().pitch = 0.9f;

						tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.58f;
                    tpm.GetComponent<AudioSource> ().minDistance = 3;

						tpm.GetComponent<yinxiaoover> ().ren = ren;
						tpm.GetComponent<yinxiaoover> ().animationname = "beiji10";
					

					}



				}
				else if (ren.GetComponent<Animation> () ["beiji10"].time < 0.06f || ren.GetComponent<Animation> () ["beiji10"].time > 0.2f) 
				{
					chufa = false;
				}
			}
		}

		// Attack handling has two parts: a sound tied to the weapon collider, then time-window
		// sounds chosen by the ZlxAttack sub-state.
		if (ren.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack) 
		{
			// Fires once each time the weapon's BoxCollider turns on; the latch clears only when
			// the collider is off again.
			if (ren.GetComponent<ZlxAttack> ().wuqi.GetComponent<BoxCollider> ().enabled && !chufa_pengzhuang) 
			{
				chufa_pengzhuang = true;

				GameObject Clone = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
				Clone.GetComponent<AudioSource>().clip = puji1_yin;
				if (Clone.GetComponent<AudioSource>().isPlaying) 
				{
					Clone.GetComponent<AudioSource>().Stop();

				}

				Clone.GetComponent<AudioSource>().Play();

				Clone.GetComponent<AudioSource>().time = 0.03f;

				// sui is 0..99: values 0 to 32 give pitch 1, 33 to 65 give 1.1, and 66 to 99 (34
				// values) give 0.9.
				int sui = Random.Range (0, 100);
				if (sui < 33) 
				{
					Clone.GetComponent<AudioSource>().pitch = 1;
				}
				else if (sui < 66) 
				{
					Clone.GetComponent<AudioSource>().pitch = 1.1f;
				}
				else 
				{
					Clone.GetComponent<AudioSource>().pitch = 0.9f;
				}

				Clone.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;

				Clone.GetComponent<yinxiaoover> ().ren = ren;

                // Only attack1 and attack2 assign an animation name; other sub-states leave the
                // prefab's value.
                if (ren.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.attack1)
                {
					Clone.GetComponent<yinxiaoover>().animationname = "gongji01";

				}
				else if(ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.attack2)
				{
					Clone.GetComponent<yinxiaoover>().animationname = "gongji02";

				}

				// 3 in 10 chance of a voice line, skipped entirely when ZlxCaozuo.zhonglei is
				// fashu.
				if (Random.Range (0, 10) < 3 && ren.GetComponent<ZlxCaozuo>().zhonglei != ZlxCaozuo.zhonglei_e.fashu) 
				{
					GameObject tpma = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
					tpma.GetComponent<AudioSource>().clip = peiyin[Random.Range(0,peiyin.Length-1)];

					// When every override slot is filled, the override clip replaces the peiyin
					// choice made above.
					if (peiyin_mod[0] != null && peiyin_mod[1] != null  && peiyin_mod[2] != null  && peiyin_mod[3] != null && peiyin_mod[4] != null) 
					{
						tpma.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0,peiyin_mod.Length-1)];
					}



					if (tpma.GetComponent<AudioSource>().isPlaying) 
					{
						tpma.GetComponent<AudioSource>().Stop();

					}

					tpma.GetComponent<AudioSource>().Play();

					tpma.GetComponent<AudioSource>().time = 0.00f;
					// All three branches set pitch 1, so the voice is never pitch-shifted here.
					if (sui < 33) 
					{
						tpma.GetComponent<AudioSource>().pitch = 1;
					}
					else if (sui < 66) 
					{
						tpma.GetComponent<AudioSource>().pitch = 1.00f;
					}
					else 
					{
						tpma.GetComponent<AudioSource>().pitch = 1.00f;
					}

					tpma.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.80f;
                    tpma.GetComponent<AudioSource> ().minDistance = 10;

					tpma.GetComponent<yinxiaoover> ().ren = ren;
					if (ren.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.attack1)
	                {
						tpma.GetComponent<yinxiaoover>().animationname = "gongji01";

					}
					else if(ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.attack2)
					{
						tpma.GetComponent<yinxiaoover>().animationname = "gongji02";

					}




					// A second instance plays the same voice clip with minDistance 6 against the
					// first one's 10. No animation name or pitch is assigned to it.
					GameObject tpmaa = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
					tpmaa.GetComponent<AudioSource> ().clip = tpma.GetComponent<AudioSource> ().clip;

                    if (tpmaa.GetComponent<AudioSource> ().isPlaying) 
					{
                        tpmaa.GetComponent<AudioSource> ().Stop ();

					}

                    tpmaa.GetComponent<AudioSource> ().Play ();
                    tpmaa.GetComponent<AudioSource> ().time = 0.00f;

					tpmaa.GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.80f;
                    tpmaa.GetComponent<AudioSource> ().minDistance = 6;


                    tpmaa.GetComponent<yinxiaoover> ().ren = ren;



				}


			}
			else if (!ren.GetComponent<ZlxAttack> ().wuqi.GetComponent<BoxCollider> ().enabled) 
			{
				// Clears the latch only while the collider is off, which rearms the sound for the
				// next swing.
				chufa_pengzhuang = false;
			}


			// The later attack sub-states use chufa with windows later in their animations, for
			// example 1.1 to 1.25 seconds for gongji04.
			if(ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.attack4)
			{
				if (ren.GetComponent<Animation> () ["gongji04"].time > 1.1f && ren.GetComponent<Animation> () ["gongji04"].time < 1.25f && !chufa) 
				{

					chufa = true;
					GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
					
					tpm.GetComponent<AudioSource> ().clip = gongjian;

					if (tpm.GetComponent<AudioSource> ().isPlaying) 
					{
						tpm.GetComponent<AudioSource>().Stop();

					}

					tpm.GetComponent<AudioSource> ().Play ();

					// No pitch, time or minDistance is set here, so the prefab's values apply.
					tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.00f;

					tpm.GetComponent<yinxiaoover> ().ren = ren;
					tpm.GetComponent<yinxiaoover>().animationname = "gongji04";



				}
				else if (ren.GetComponent<Animation> () ["gongji04"].time < 1.1f || ren.GetComponent<Animation> () ["gongji04"].time > 1.25f) 
				{
					chufa = false;
				}

			}
			else if(ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.attack5)
			{
				// Same as attack4, with a 1.25 to 1.4 second window on gongji05.
				if (ren.GetComponent<Animation> () ["gongji05"].time > 1.25f && ren.GetComponent<Animation> () ["gongji05"].time < 1.4f && !chufa) 
				{
					chufa = true;
					GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
					
					tpm.GetComponent<AudioSource> ().clip = gongjian;

					if (tpm.GetComponent<AudioSource> ().isPlaying) 
					{
						tpm.GetComponent<AudioSource>().Stop();

					}

					tpm.GetComponent<AudioSource> ().Play ();

					tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.00f;

					tpm.GetComponent<yinxiaoover> ().ren = ren;
					tpm.GetComponent<yinxiaoover>().animationname = "gongji05";

				}
				else if (ren.GetComponent<Animation> () ["gongji05"].time < 1.25f || ren.GetComponent<Animation> () ["gongji05"].time > 1.4f) 
				{
					chufa = false;
				}

			}
			else if(ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.attack6)
			{
				// Three windows: 1.75 to 1.9, 2.0 to 2.15, and 2.3 to 2.45 seconds. The gaps
				// between them clear the latch, so one run of gongji06 can fire up to three times.
				if ((ren.GetComponent<Animation> () ["gongji06"].time > 1.75f && ren.GetComponent<Animation> () ["gongji06"].time < 1.9f && !chufa) || ((ren.GetComponent<Animation> () ["gongji06"].time > 2.0f && ren.GetComponent<Animation> () ["gongji06"].time < 2.15f && !chufa)) || ((ren.GetComponent<Animation> () ["gongji06"].time > 2.3f && ren.GetComponent<Animation> () ["gongji06"].time < 2.45f && !chufa))) 
				{
					chufa = true;
					GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
					
					tpm.GetComponent<AudioSource> ().clip = gongjian;

					if (tpm.GetComponent<AudioSource> ().isPlaying) 
					{
						tpm.GetComponent<AudioSource>().Stop();

					}

					tpm.GetComponent<AudioSource> ().Play ();

					tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.00f;

					tpm.GetComponent<yinxiaoover> ().ren = ren;
					tpm.GetComponent<yinxiaoover>().animationname = "gongji06";

				}
				else if (ren.GetComponent<Animation> () ["gongji06"].time < 1.75f || ((ren.GetComponent<Animation> () ["gongji06"].time > 1.9f && ren.GetComponent<Animation> () ["gongji06"].time < 2.0f)) || (ren.GetComponent<Animation> () ["gongji06"].time > 2.15f && ren.GetComponent<Animation> () ["gongji06"].time < 2.3f) || (ren.GetComponent<Animation> () ["gongji06"].time > 2.45f)) 
				{
					// The reset ranges are the gaps between the windows plus everything before
					// 1.75 and after 2.45.
					chufa = false;
				}

			}
			else if(ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.jiaohu)
			{
				// Plays a voice clip between 0.1 and 0.3 seconds into jiaohu_chenggong.
				if (ren.GetComponent<Animation> () ["jiaohu_chenggong"].time > 0.1f && ren.GetComponent<Animation> () ["jiaohu_chenggong"].time < 0.3f && !chufa) 
				{
					chufa = true;
					GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
					{
						
						// The default is the first peiyin clip; a filled override set replaces it
						// with a random override clip.
						tpm.GetComponent<AudioSource> ().clip = peiyin[0];

						if (peiyin_mod[0] != null && peiyin_mod[1] != null  && peiyin_mod[2] != null  && peiyin_mod[3] != null && peiyin_mod[4] != null) 
						{
							tpm.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0,peiyin_mod.Length-1)];
						}

						if (tpm.GetComponent<AudioSource> ().isPlaying) 
						{
							tpm.GetComponent<AudioSource>().Stop();

						}



						tpm.GetComponent<AudioSource> ().Play ();

						tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.40f;

						tpm.GetComponent<yinxiaoover> ().ren = ren;
						tpm.GetComponent<yinxiaoover>().animationname = "jiaohu_chenggong";
					}




				}
				else if (ren.GetComponent<Animation> () ["jiaohu_chenggong"].time < 0.1f || ren.GetComponent<Animation> () ["jiaohu_chenggong"].time > 0.3f) 
				{
					chufa = false;
				}

			}

			// A separate if chain; it can only match when none of the sub-states above did,
			// because ZlxAttack.state holds one value.
			if (ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.enter001) {
				// Window from 0.30 to 0.50 seconds into enter001.
				if (ren.GetComponent<Animation> () ["enter001"].time > 0.30f && ren.GetComponent<Animation> () ["enter001"].time < 0.5f && !chufa) {

					chufa = true;
					GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

						tpm.GetComponent<AudioSource> ().clip = enter001;

						if (tpm.GetComponent<AudioSource> ().isPlaying) {

							tpm.GetComponent<AudioSource> ().Stop ();

						}

						tpm.GetComponent<AudioSource> ().Play ();

						tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.30f;
                    tpm.GetComponent<AudioSource> ().minDistance = 8;

						tpm.GetComponent<AudioSource> ().pitch = 1f;


						tpm.GetComponent<yinxiaoover> ().ren = ren;
						tpm.GetComponent<yinxiaoover> ().animationname = "enter001";






				} else if (ren.GetComponent<Animation> () ["enter001"].time > 0.50f || ren.GetComponent<Animation> () ["enter001"].time < 0.30f) {
					// Exact values 0.30 and 0.50 leave the latch unchanged.
					chufa = false;
				}

			} else if (ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.attack8) {
				// Within 0.35 to 0.55 seconds of gongji08, two sounds fire together: the yinshen
				// clip and a voice line.
				if (ren.GetComponent<Animation> () ["gongji08"].time > 0.35f && ren.GetComponent<Animation> () ["gongji08"].time < 0.55f && !chufa) {

					chufa = true;

					//隐身音效




						GameObject tpma = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);


						tpma.GetComponent<AudioSource> ().clip = yinshen;
						if (tpma.GetComponent<AudioSource> ().isPlaying) {

							tpma.GetComponent<AudioSource> ().Stop ();

						}

						tpma.GetComponent<AudioSource> ().Play ();

						tpma.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.30f;
                    tpma.GetComponent<AudioSource> ().minDistance = 6;

						tpma.GetComponent<AudioSource> ().pitch = 1f;
						// Starts the yinshen clip 0.30 seconds in.
						tpma.GetComponent<AudioSource> ().time = 0.30f;

						tpma.GetComponent<yinxiaoover> ().ren = ren;
						tpma.GetComponent<yinxiaoover> ().animationname = "gongji08";
					

					//给一个语音




						GameObject tpmaa = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);


						// Voice selection as in the collider branch; override clips win when all
						// five are set.
						tpmaa.GetComponent<AudioSource> ().clip = peiyin[Random.Range(0,peiyin.Length-1)];

						if (peiyin_mod[0] != null && peiyin_mod[1] != null  && peiyin_mod[2] != null  && peiyin_mod[3] != null && peiyin_mod[4] != null) 
						{
							tpmaa.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0,peiyin_mod.Length-1)];
						}



						if (tpmaa.GetComponent<AudioSource> ().isPlaying) {

							tpmaa.GetComponent<AudioSource> ().Stop ();

						}

						tpmaa.GetComponent<AudioSource> ().Play ();

						tpmaa.GetComponent<AudioSource>().time = 0.0f;
						tpmaa.GetComponent<AudioSource> ().pitch = 1f;

						tpmaa.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.80f;
                    // The voice carries further than the effect sound, with minDistance 10 against
                    // 6.
                    tpmaa.GetComponent<AudioSource> ().minDistance = 10;

						tpmaa.GetComponent<yinxiaoover> ().ren = ren;
						tpmaa.GetComponent<yinxiaoover>().animationname = "gongji08";



				} else if (ren.GetComponent<Animation> () ["gongji08"].time > 0.55f || ren.GetComponent<Animation> () ["gongji08"].time < 0.35f) {
					chufa = false;
				}

			} else if (ren.GetComponent<ZlxAttack> ().state == ZlxAttack.Hero_Attack.attack9) {
				// Window from 0.10 to 0.30 seconds into gongji09; it fires the jiaxue clip and a
				// voice line.
				if (ren.GetComponent<Animation> () ["gongji09"].time > 0.10f && ren.GetComponent<Animation> () ["gongji09"].time < 0.30f && !chufa) {

					chufa = true;

					GameObject tpm = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);

						tpm.GetComponent<AudioSource> ().clip = jiaxue;

						if (tpm.GetComponent<AudioSource> ().isPlaying) {

							tpm.GetComponent<AudioSource> ().Stop ();

						}

						tpm.GetComponent<AudioSource> ().Play ();

						tpm.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.30f;
                    tpm.GetComponent<AudioSource> ().minDistance = 6;

						tpm.GetComponent<AudioSource> ().pitch = 1f;
						// Starts the jiaxue clip 0.45 seconds in.
						tpm.GetComponent<AudioSource> ().time = 0.45f;

						tpm.GetComponent<yinxiaoover> ().ren = ren;
						tpm.GetComponent<yinxiaoover> ().animationname = "gongji09";

					// The braces after Instantiate are only a block; they don't tie the clip
					// choice to any condition.
					GameObject tpmaa = Instantiate (yinxiao, this.gameObject.transform.position, this.gameObject.transform.rotation);
					{

						tpmaa.GetComponent<AudioSource> ().clip = peiyin[Random.Range(0,peiyin.Length-1)];

						if (peiyin_mod[0] != null && peiyin_mod[1] != null  && peiyin_mod[2] != null  && peiyin_mod[3] != null && peiyin_mod[4] != null) 
						{
							tpmaa.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0,peiyin_mod.Length-1)];
						}

					}



					// This voice skips the Stop check and sets no time, pitch or minDistance, so
					// the prefab's values apply.
					tpmaa.GetComponent<AudioSource> ().Play ();
					tpmaa.GetComponent<AudioSource> ().volume = zhuangtai.yinxiao * 1.80f;
					tpmaa.GetComponent<yinxiaoover> ().ren = ren;
					tpmaa.GetComponent<yinxiaoover> ().animationname = "gongji09";

				} else if (ren.GetComponent<Animation> () ["gongji09"].time > 0.30f || ren.GetComponent<Animation> () ["gongji09"].time < 0.10f) {
					// Clears the latch outside 0.10 to 0.30 seconds; the boundary values
					// themselves leave it unchanged.
					chufa = false;
				}

			}


            }
    }

	
}
