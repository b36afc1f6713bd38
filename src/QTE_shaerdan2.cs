/*
 * Runs a scripted quick-time-event cutscene. Update plays a set of Animation clips on several
 * objects in step and uses the playback time of nan1's fangjin_chenggong clip as the clock that
 * opens two input windows. The first window takes one direction press checked against shuju1, and
 * the second collects a run of presses checked against shuju2; keyboard keys and gamepad axes both
 * append letters to the shared buffer shujucc. A miss sets shibai01 or shibai02, which plays a
 * failure clip set and then rewinds everything for a retry; finishing the success clips starts a
 * black fade in heitouming that hands control back and disables this object. OnGUI reads the same
 * fields to draw the prompt, timer bar, success badge and fade overlay.
 */
using UnityEngine;

public class QTE_shaerdan2 : MonoBehaviour
{
	private void Start()
	{
		int max = Random.Range(1, 5);
		if (max == 1)
		{
			this.shuju1 = "w";
		}
		else if (max == 2)
		{
			this.shuju1 = "s";
		}
		else if (max == 3)
		{
			this.shuju1 = "a";
		}
		else if (max == 4)
		{
			this.shuju1 = "d";
		}

		this.shuju1 = "a";

		// Eight presses of s are needed in the second window, and in that stage OnGUI only draws
		// the s texture.
		this.shuju2 = "ssssssss";

		// These four objects stay hidden for the whole cutscene and are re-enabled only when the
		// fade completes.
		this.lh.SetActive(false);
		this.fj.SetActive(false);
		this.qy.SetActive(false);
		this.welnetro.SetActive(false);
		// The slow-motion steps below change the global Time.timeScale, so playback starts from
		// normal speed.
		Time.timeScale = 1f;
	}

	private void Update()
	{
		// The target is pinned to its local origin every frame until the handover branch moves it
		// to its gameplay offset.
		this.target.transform.localPosition = new Vector3(0f, 0f, 0f);
		Camera.main.gameObject.GetComponent<Camera>().fieldOfView = 32f;

		// While zhuangtai.ui is set, the music is paused and no clip, input or fade logic advances
		// for that frame.
		if (zhuangtai.ui)
		{
			this.gameObject.GetComponent<AudioSource>().Pause();
			return;
		}

		// Resumes the music, for example after the pause above lifts, once the clip is past 2 s.
		if (this.nv2.GetComponent<Animation>()["qingyue_chenggong"].time > 2f)
		{

			if (this.gameObject.GetComponent<AudioSource>().isPlaying == false)
			{
				this.gameObject.GetComponent<AudioSource>().Play();
			}
		}

		// Counts down the 1.2 s set on each success; OnGUI draws the success badge only while this
		// value is positive.
		if (this.chenggongtime > 0f)
		{
			this.chenggongtime -= Time.deltaTime;
		}
		else
		{
			this.chenggongtime = 0f;
		}

		// heitouming stays exactly 0 until the end of the success clips seeds it with one
		// deltaTime. After that it grows every frame and also serves as the overlay alpha.
		if (this.heitouming != 0f)
		{
			this.heitouming += zhuangtai.time_ui * 1.5f;

		}
		// Once the overlay is almost opaque, control passes back to gameplay.
		if (this.heitouming > 0.98f)
		{
			this.lh.SetActive(true);
			this.fj.SetActive(true);
			this.qy.SetActive(true);
			this.welnetro.SetActive(true);
			this.targetcc.GetComponent<MouseLookcc>().enabled = true;
			this.targetcc.GetComponent<MouseLookcc1>().enabled = true;
			// Only the object whose name matches MouseLookcc.person gets its control component
			// enabled and both attack states reset to attack0.
			if (this.targetcc.GetComponent<MouseLookcc>().person.name == "lh")
			{
				this.lh.GetComponent<caozuo_nan2>().enabled = true;
				this.lh.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack0;
				this.lh.GetComponent<PersonAttack_nan2>().state_yushe = PersonAttack_nan2.Hero_Attack_yushe.attack0;
			}
			if (this.targetcc.GetComponent<MouseLookcc>().person.name == "fj")
			{
				this.fj.GetComponent<caozuo_nan1>().enabled = true;
				this.fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
				this.fj.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
			}
			if (this.targetcc.GetComponent<MouseLookcc>().person.name == "qy")
			{
				this.qy.GetComponent<caozuo_nv2>().enabled = true;
				this.qy.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.attack0;
				this.qy.GetComponent<PersonAttack_nv2>().state_yushe = PersonAttack_nv2.Hero_Attack_yushe.attack0;
			}
			if (this.targetcc.GetComponent<MouseLookcc>().person.name == "welnetro")
			{
				this.welnetro.GetComponent<caozuo_nv1>().enabled = true;
				this.welnetro.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack0;
				this.welnetro.GetComponent<PersonAttack_nv1>().state_yushe = PersonAttack_nv1.Hero_Attack_yushe.attack0;
			}

			this.nextboss.SetActive(true);
			this.target.transform.localPosition = new Vector3(0.246f, 0.569f, -5.48f);
			// Disabling this object stops further Update and OnGUI calls, so the handover runs
			// only once.
			this.gameObject.SetActive(false);
		}

		// The main sequence is skipped while a failure clip set plays or the fade runs.
		if (!this.shibai01 && !this.shibai02 && this.heitouming == 0f)
		{
			// For example, with a 20 s clip and fps.ccyanchi at 0.05, the fade starts once the
			// clip time passes 18.7 s.
			if (this.nv2.GetComponent<Animation>()["qingyue_chenggong"].time > this.nv2.GetComponent<Animation>()["qingyue_chenggong"].length - 1.25f - fps.ccyanchi)
			{
				// Seeding heitouming makes it non-zero, which bars this block from running again.
				// Setting every clip's speed to 0 freezes the final pose under the fade.
				this.heitouming += Time.deltaTime;
				this.xiangji.GetComponent<Animation>()["Camera01_chenggong"].speed = 0f;
				this.boss.GetComponent<Animation>()["shaerdan_chenggong"].speed = 0f;
				this.nan1.GetComponent<Animation>()["fangjin_chenggong"].speed = 0f;
				this.nan2.GetComponent<Animation>()["huangfu_chenggong"].speed = 0f;
				this.nv2.GetComponent<Animation>()["qingyue_chenggong"].speed = 0f;
				this.nv1.GetComponent<Animation>()["yeningyi_chenggong"].speed = 0f;
				this.bosstou.GetComponent<Animation>()["tou_chenggong"].speed = 0f;
				this.shengzi.GetComponent<Animation>()["shengzi_chenggong"].speed = 0f;
			}
			else
			{
				// Play is called every frame on the same clips to keep them running together.
				// Rewinding happens only in the retry block, which sets their time to 0.
				this.xiangji.GetComponent<Animation>().Play("Camera01_chenggong");
				this.boss.GetComponent<Animation>().Play("shaerdan_chenggong");
				this.bosstou.GetComponent<Animation>().Play("tou_chenggong");
				this.nan1.GetComponent<Animation>().Play("fangjin_chenggong");
				this.nan2.GetComponent<Animation>().Play("huangfu_chenggong");
				this.nv2.GetComponent<Animation>().Play("qingyue_chenggong");
				this.nv1.GetComponent<Animation>().Play("yeningyi_chenggong");
				this.shengzi.GetComponent<Animation>().Play("shengzi_chenggong");
				if (this.gameObject.GetComponent<AudioSource>().isPlaying == false && (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 0.3f))
				{
					this.gameObject.GetComponent<AudioSource>().Play();
				}

				// This is the first input window, from 3.5 s to 4.4 s of nan1's clip. Because this
				// is an else-if chain, each later window is checked only when the earlier
				// conditions fail.
				if (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 3.5f && this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 4.4f)
				{

					// The last 0.2 s of the window runs in slow motion at 0.3 speed.
					if (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 4.2f)
					{
						Time.timeScale = 0.3f;
					}
					else
					{
						Time.timeScale = 1f;
					}
					this.anniuxianshipd = true;

					// Only one letter is accepted in this window. Keys count through GetKeyDown,
					// so holding a key adds nothing more.
					if (this.shujucc.Length < 1)
					{
						if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
						{
							this.shujucc += "w";
						}
						else if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
						{
							this.shujucc += "s";
						}
						else if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
						{
							this.shujucc += "a";
						}
						else if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
						{
							this.shujucc += "d";
						}
						// A gamepad direction counts once per push: shoubing_antime must be 0, it
						// is raised here, and only the block at the end of Update clears it, when
						// both axes read 0.
						if (this.shoubing_shang && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "w";

						}
						else if (this.shoubing_xia && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "s";

						}
						else if (this.shoubing_zuo && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "a";

						}
						else if (this.shoubing_you && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "d";

						}
					}
					// A correct press moves the cutscene to stage 2 and shows the success badge
					// for 1.2 s.
					if (this.shuju1 == this.shujucc)
					{

						this.chenggongtime = 1.2f;
						this.qtenum = 2;
						this.anniuxianshipd = false;
						this.touming = -0.2f;
						this.pingjiadaxiao = 3f;
						this.tu_timejian = 1f;
						Time.timeScale = 1;
					}
					else if (this.shujucc.Length > 0)
					{

						// With a one-letter target, any wrong input ends the attempt early by
						// hiding the prompt and restoring speed. qtenum stays 1, so the branch at
						// 4.4 s then records the failure.
						if (this.shuju1.Length == 1)
						{
							Time.timeScale = 1;
							this.anniuxianshipd = false;
							this.touming = -0.2f;
							this.pingjiadaxiao = 3f;
							this.tu_timejian = 1f;
						}
						else
						{
							// For longer targets, a partial input is allowed while its first
							// letter matches. A buffer as long as the target that still does not
							// match closes the attempt.
							if (this.shuju1.Length > this.shujucc.Length)
							{
								if (this.shujucc[0] != this.shuju1[0])
								{
									Time.timeScale = 1;
									this.anniuxianshipd = false;
									this.touming = -0.2f;
									this.pingjiadaxiao = 3f;
									this.tu_timejian = 1f;
								}
							}
							else
							{
								Time.timeScale = 1;
								this.anniuxianshipd = false;
								this.touming = -0.2f;
								this.pingjiadaxiao = 3f;
								this.tu_timejian = 1f;
							}
						}
					}


				}
				else if (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 4.4f && this.qtenum == 1)
				{
					// Reached only when 4.4 s arrives with the cutscene still in stage 1, meaning
					// no correct press was made; this marks the first failure.
					Time.timeScale = 1;
					this.shibai01 = true;
					this.anniuxianshipd = false;
					this.touming = -0.2f;
					this.pingjiadaxiao = 3f;
					this.tu_timejian = 1f;
				}
				else if (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 5f && this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 7f)
				{
					// Clears the buffer between windows so the stage-1 letter does not count
					// toward shuju2.
					this.shujucc = string.Empty;
				}

				else if (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 10f && this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 13.6f && this.qtenum == 2)
				{
					// This is the second window, from 10 s to 13.6 s, and it is open only after
					// stage 1 succeeded.
					Time.timeScale = 1;
					this.anniuxianshipd = true;
					// Input stops at shuju2's length. After the eighth press, further presses are
					// ignored and the prompt is hidden.
					if (this.shujucc.Length < this.shuju2.Length)
					{
						if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow))
						{
							this.shujucc += "w";
						}
						else if (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow))
						{
							this.shujucc += "s";
						}
						else if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
						{
							this.shujucc += "a";
						}
						else if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
						{
							this.shujucc += "d";
						}
						if (this.shoubing_shang && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "w";

						}
						else if (this.shoubing_xia && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "s";

						}
						else if (this.shoubing_zuo && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "a";

						}
						else if (this.shoubing_you && this.shoubing_antime == 0f)
						{
							this.shoubing_antime += zhuangtai.time_ui;
							this.shujucc += "d";

						}
					}
					else
					{


						this.anniuxianshipd = false;
					}
				}

				else if (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time >= 13.6f && this.qtenum == 2)
				{
					// The whole buffer is judged once at 13.6 s. An exact match moves to stage 3;
					// anything else, including too few presses, sets the second failure.
					if (this.shuju2 == this.shujucc)
					{
						this.chenggongtime = 1.2f;
						this.qtenum = 3;
						this.anniuxianshipd = false;
						this.touming = -0.2f;
						this.pingjiadaxiao = 3f;
						this.tu_timejian = 1f;
						Time.timeScale = 1f;
					}
					else
					{
						Time.timeScale = 1f;
						this.shibai02 = true;
						this.anniuxianshipd = false;
						this.touming = -0.2f;
						this.pingjiadaxiao = 3f;
						this.tu_timejian = 1f;
					}
				}
				else if (this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time > 14f && this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time < 16f)
				{
					// Clears the buffer after stage 2 has been judged.
					this.shujucc = string.Empty;
				}
			}
		}

		if (this.heitouming == 0f)
		{
			if (this.shibai01)
			{
				// The clip check makes the swap happen only once, because after the first swap the
				// clip no longer matches. The failure music starts 5 s in.
				if (this.gameObject.GetComponent<AudioSource>().clip == this.muisc_chenggong)
				{
					gameObject.GetComponent<AudioSource>().clip = this.muisc_shibai1;
					gameObject.GetComponent<AudioSource>().time = 5f;
					gameObject.GetComponent<AudioSource>().Play();
				}
				this.xiangji.GetComponent<Animation>().CrossFade("xiangji_shibai1", 0.2f);
				this.nan1.GetComponent<Animation>().CrossFade("fangjin_shibai1", 0.2f);
				this.boss.GetComponent<Animation>().CrossFade("shaerdan_shibai1", 0.2f);
				// These clips are not crossfaded here, so they are held at their first frame.
				this.bosstou.GetComponent<Animation>()["tou_chenggong"].time = 0f;
				this.nan2.GetComponent<Animation>()["huangfu_chenggong"].time = 0f;
				if (this.xiangji.GetComponent<Animation>()["xiangji_shibai1"].time > 2f)
				{
					Time.timeScale = 0.7f;
				}
				if (this.xiangji.GetComponent<Animation>()["xiangji_shibai1"].time > 2f && this.xiangji.GetComponent<Animation>()["xiangji_shibai1"].time < 3.6f)
				{
					// Between 2 s and 3.6 s of the failure camera clip, blood grows by 1.5 per
					// second, about 2.4 in all.
					BleedBehavior.BloodAmount += 1.5f * Time.deltaTime;
					BleedBehavior.minBloodAmount = 0f;
				}
				// Near the end of the failure clip, shibai is raised so the retry block rewinds
				// everything.
				if (this.xiangji.GetComponent<Animation>()["xiangji_shibai1"].time > this.xiangji.GetComponent<Animation>()["xiangji_shibai1"].length - 0.2f - fps.ccyanchi)
				{
					this.shibai01 = false;
					this.shibai = true;
					Time.timeScale = 1f;
					BleedBehavior.BloodAmount = 0f;
					this.gameObject.GetComponent<AudioSource>().Stop();
				}
			}
			else if (this.shibai02)
			{
				if (this.gameObject.GetComponent<AudioSource>().clip == this.muisc_chenggong)
				{
					gameObject.GetComponent<AudioSource>().clip = this.muisc_shibai2;
					// Same one-time swap as above, with this failure music starting 14 s in.
					gameObject.GetComponent<AudioSource>().time = 14f;

					gameObject.GetComponent<AudioSource>().Play();
				}

				this.xiangji.GetComponent<Animation>().CrossFade("xiangji_shibai2", 0.2f);
				this.boss.GetComponent<Animation>().CrossFade("shaerdan_shibai2", 0.2f);
				this.bosstou.GetComponent<Animation>()["tou_chenggong"].time = 0f;
				this.nv2.GetComponent<Animation>().CrossFade("qingyue_shibai2", 0.2f);
				this.shengzi.GetComponent<Animation>().CrossFade("shengzi_shibai2", 0.2f);
				// The first second runs at half speed; normal speed resumes after that.
				if (this.xiangji.GetComponent<Animation>()["xiangji_shibai2"].time < 1f)
				{
					Time.timeScale = 0.5f;
				}
				else
				{
					Time.timeScale = 1f;
				}
				if (this.xiangji.GetComponent<Animation>()["xiangji_shibai2"].time > 1f && this.xiangji.GetComponent<Animation>()["xiangji_shibai2"].time < 2.6f)
				{
					// This adds 3.6 per second over 1.6 s, about 5.8 in all.
					BleedBehavior.BloodAmount += 3.6f * Time.deltaTime;
					BleedBehavior.minBloodAmount = 0f;
				}
				if (this.xiangji.GetComponent<Animation>()["xiangji_shibai2"].time > this.xiangji.GetComponent<Animation>()["xiangji_shibai2"].length - 0.1f - fps.ccyanchi)
				{
					this.shibai02 = false;
					this.shibai = true;
					Time.timeScale = 1f;

					BleedBehavior.BloodAmount = 0f;
					this.gameObject.GetComponent<AudioSource>().Stop();
				}
			}
		}


		// Retry reset. Every success clip is rewound and the stage returns to 1, so the main
		// branch replays the cutscene from the start on the next frame.
		if (this.shibai)
		{
			this.gameObject.GetComponent<AudioSource>().clip = this.muisc_chenggong;
			this.gameObject.GetComponent<AudioSource>().time = 0;
			this.shibai = false;
			this.tu_timejian = 1f;
			this.shujucc = string.Empty;
			this.shengzi.GetComponent<Animation>()["shengzi_chenggong"].time = 0.05f;
			this.xiangji.GetComponent<Animation>()["Camera01_chenggong"].time = 0f;
			this.boss.GetComponent<Animation>()["shaerdan_chenggong"].time = 0f;
			this.bosstou.GetComponent<Animation>()["tou_chenggong"].time = 0f;
			this.nan1.GetComponent<Animation>()["fangjin_chenggong"].time = 0f;
			this.nan2.GetComponent<Animation>()["huangfu_chenggong"].time = 0f;
			this.nv2.GetComponent<Animation>()["qingyue_chenggong"].time = 0f;
			this.nv1.GetComponent<Animation>()["yeningyi_chenggong"].time = 0f;
			this.anniuxianshipd = false;
			this.qtenum = 1;
		}

		// Only a full deflection to exactly -1 or 1 sets a gamepad flag. Partial tilts neither set
		// the flags nor clear them.
		if (Input.GetAxis("Vertical") == -1f)
		{
			this.shoubing_xia = true;

		}
		else if (Input.GetAxis("Vertical") == 1f)
		{
			this.shoubing_shang = true;

		}
		if (Input.GetAxis("Horizontal") == -1f)
		{
			this.shoubing_zuo = true;

		}
		else if (Input.GetAxis("Horizontal") == 1f)
		{
			this.shoubing_you = true;

		}

		// All flags and the press gate clear only when both axes are exactly centred.
		if (Input.GetAxis("Vertical") == 0f && Input.GetAxis("Horizontal") == 0f)
		{
			this.shoubing_xia = false;
			this.shoubing_shang = false;
			this.shoubing_zuo = false;
			this.shoubing_you = false;
			this.shoubing_antime = 0f;
		}
	}

	private void OnGUI()
	{
		if (zhuangtai.ui)
		{
			return;
		}
		// Scales from a 1920-pixel-wide layout. For example, a 960-pixel-wide screen gives 0.5.
		float num = Screen.width * 1f / 1920f * 1f;
		if (this.anniuxianshipd && this.qtenum == 1)
		{

			// The timer fraction drains by 0.5 times deltaTime on each OnGUI call and is clamped
			// at 0.
			if (this.tu_timejian < 0f)
			{
				this.tu_timejian = 0f;
			}
			else
			{
				this.tu_timejian -= Time.deltaTime * 0.5f;

			}


			GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2f * num - 10f * num, 32f * num, tu_timedi.width * num * 1.5f, tu_timedi.height * num * 1.15f), this.tu_timedi);
			// The bar shrinks around the centre. At num = 1 with a 200-pixel texture and a
			// fraction of 0.5, it is 150 pixels wide at x = 960 - 75 - 10 = 875.
			GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * this.tu_timejian / 2f * num - 10f * num, 30f * num, tu_time.width * num * 1.5f * this.tu_timejian, tu_time.height * num * 1.15f), this.tu_time);
			// Shows the texture that matches the expected letter in shuju1.
			if (this.shuju1 == "w")
			{


				GUI.DrawTexture(new Rect(Screen.width / 2 - this.w.width * 0.16f / 2, 70f * num, w.width * num * 0.16f, w.height * num * 0.16f), this.w);
			}
			else if (this.shuju1 == "s")
			{


				GUI.DrawTexture(new Rect(Screen.width / 2 - this.w.width * 0.16f / 2, 70f * num, w.width * num * 0.16f, w.height * num * 0.16f), this.s);
			}
			else if (this.shuju1 == "a")
			{


				GUI.DrawTexture(new Rect(Screen.width / 2 - this.w.width * 0.16f / 2, 70f * num, w.width * num * 0.16f, w.height * num * 0.16f), this.a);
			}
			else if (this.shuju1 == "d")
			{


				GUI.DrawTexture(new Rect(Screen.width / 2 - this.w.width * 0.16f / 2, 70f * num, w.width * num * 0.16f, w.height * num * 0.16f), this.d);
			}

		}
		else if (this.anniuxianshipd && this.qtenum == 2)
		{
			if (this.tu_timejian < 0f)
			{
				this.tu_timejian = 0f;
			}
			else
			{
				// The stage-2 bar drains five times more slowly than the stage-1 bar.
				this.tu_timejian -= Time.deltaTime * 0.1f;

			}
			GUI.DrawTexture(new Rect(Screen.width / 2 - tu_timedi.width * 1.5f / 2f * num - 10f * num, 32f * num, tu_timedi.width * num * 1.5f, tu_timedi.height * num * 1.15f), this.tu_timedi);
			GUI.DrawTexture(new Rect(Screen.width / 2 - tu_time.width * 1.5f * this.tu_timejian / 2f * num - 10f * num, 30f * num, tu_time.width * num * 1.5f * this.tu_timejian, tu_time.height * num * 1.15f), this.tu_time);
			// Makes the s prompt blink. timemengan rises 12 per second of deltaTime on each call;
			// the prompt shows below 1, hides from 1 to 2, and then the cycle restarts.
			this.timemengan += Time.deltaTime * 12f;
			if (this.timemengan < 1f)
			{
				GUI.DrawTexture(new Rect(Screen.width / 2 - this.w.width * 0.16f / 2, 70f * num, w.width * num * 0.16f, w.height * num * 0.16f), this.s);
			}
			else if (this.timemengan > 2f)
			{
				this.timemengan = 0f;
			}
		}

		if (this.chenggongtime > 0f)
		{
			// The badge alpha starts at -0.2 and rises, while its scale falls from 3 to a clamp of
			// 1, giving a fade-in and shrink.
			GUI.color = new Color(1f, 1f, 1f, this.touming);
			this.touming += zhuangtai.time_ui * 1.7f;
			if (this.pingjiadaxiao > 1f)
			{
				this.pingjiadaxiao -= zhuangtai.time_ui * 4.7f;
			}
			else
			{
				this.pingjiadaxiao = 1f;
			}

			GUI.DrawTexture(new Rect(Screen.width / 2 - this.chenggong.width / 2 + 30f * num, 100f * num, chenggong.width * num * this.pingjiadaxiao, chenggong.height * num * this.pingjiadaxiao), this.chenggong);

		}


		GUI.depth = 10;
		// The full-screen black overlay is always drawn, but with alpha heitouming it stays
		// invisible until the fade starts.
		GUI.color = new Color(1f, 1f, 1f, this.heitouming);
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.hei);
	}

	public AudioClip muisc_chenggong;

	public AudioClip muisc_shibai1;

	public AudioClip muisc_shibai2;

	public GameObject targetcc;

	public GameObject target;

	public GameObject lh;

	public GameObject fj;

	public GameObject qy;

	public GameObject welnetro;

	public GameObject nextboss;

	public GameObject xiangji;

	public GameObject boss;

	public GameObject bosstou;

	public GameObject nan1;

	public GameObject nan2;

	public GameObject nv2;

	public GameObject nv1;

	public GameObject shengzi;

	/// <summary>
	/// This buffer collects pressed direction letters; it is compared against shuju1 in stage 1 and
	/// against shuju2 in stage 2.
	/// </summary>
	private string shujucc = string.Empty;

	private string shuju1 = "w";

	private string shuju2 = "w";

	/// <summary>
	/// Stage counter: 1 means waiting for the first window, 2 means the first window passed, and 3
	/// means both windows passed.
	/// </summary>
	private int qtenum = 1;

	/// <summary>
	/// When true, OnGUI draws the timer bar and prompt for the current stage.
	/// </summary>
	private bool anniuxianshipd;

	private float chenggongtime;
	
	/// <summary>
	/// These flags are set by a miss in window 1 or window 2 and select which failure clip set
	/// plays.
	/// </summary>
	private bool shibai01;

	private bool shibai02;

	public GameObject pingjia;

	public Texture2D hei;

	/// <summary>
	/// This value is both the fade trigger and the overlay alpha; a value above 0.98 triggers the
	/// handover.
	/// </summary>
	private float heitouming;

	public GameObject tck;

	/// <summary>
	/// One-frame flag that asks Update to rewind everything for a retry.
	/// </summary>
	private bool shibai;

	private bool lingmu;

	private float touming = -0.2f;

	private float pingjiadaxiao = 3f;

	/// <summary>
	/// Non-zero once a gamepad direction has been counted; it is cleared only when both axes are
	/// centred.
	/// </summary>
	private float shoubing_antime;

	private bool shoubing_xia;

	private bool shoubing_shang;

	private bool shoubing_zuo;

	private bool shoubing_you;

	public Texture2D w;

	public Texture2D s;

	public Texture2D a;

	public Texture2D d;

	public Texture2D tu_timedi;

	public Texture2D tu_time;

	public Texture2D chenggong;

	private float timemengan;

	/// <summary>
	/// Fraction of the timer bar still shown, reset to 1 on every success, failure or retry.
	/// </summary>
	private float tu_timejian = 1f;
}
