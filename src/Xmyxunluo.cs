/*
 * Drives a guard that patrols, grows suspicious and finally hands itself over to its combat
 * components once it detects the player object `fj`. Start must run first: it resolves `fj` and
 * fills the `fj_obj`/`fl_obj` pair, which Update swaps between according to `zhuangtai.fjwuqi`.
 * Each frame, Update raises the alert flags `lookpd`/`lookren` when the player acts nearby and
 * fills the detection meter `faxiantime` through a vision cone and raycast. Being hit or a full
 * meter calls `kaishizhandou`, which disables this script, enables
 * `TaldenixCaozuo`/`TaldenixAnimation` and wakes the objects in `shuaguaiwu`. While alert,
 * `jingjie` plays the startled clip and then switches to investigating `faxianpos`; otherwise the
 * guard walks its `pos` route or holds its spawn spot.
 */
using UnityEngine;
using UnityEngine.AI;
using DG.Tweening;
using ralretix;

public partial class Xmyxunluo : MonoBehaviour {
	/// <summary>
	/// Optional object activated when combat starts, here and on each woken ally, unless a finisher
	/// is in progress.
	/// </summary>
	public GameObject duizhang_duihua;
	public GameObject fj;
	/// <summary>
	/// `fj_obj` and `fl_obj` hold the two player objects; Update points `fj` at one of them every
	/// frame.
	/// </summary>
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject gantaohao;
	/// <summary>
	/// Patrol waypoints; an empty array makes the guard hold its spawn position and rotation
	/// instead.
	/// </summary>
	public Transform[] pos;
	/// <summary>
	/// Objects activated and pushed into combat together with this guard by `kaishizhandou`.
	/// </summary>
	public GameObject[] shuaguaiwu;
	private AudioClip[] peiyin_mod;
	/// <summary>
	/// Index into `pos` of the waypoint being walked to; `fx` is the travel direction, true meaning
	/// towards higher indices.
	/// </summary>
	private int num = 0;
	private bool fx = true;
	private RaycastHit hit = new RaycastHit();
	/// <summary>
	/// Detection meter: grows while the player is seen through the raycast, decays at 0.3 per
	/// second otherwise (unless investigating), and above 1.5 starts combat. A noise or body
	/// sighting sets it straight to 1.0.
	/// </summary>
	private float faxiantime = 0;
	/// <summary>
	/// Accumulates at 2 per second, so the tag searches for noise and body objects rerun about
	/// every 0.5 seconds.
	/// </summary>
	private float feibiaojiance = 0;
	private GameObject feibiaopos;
	private GameObject shitipos;
	public bool yizhizou = false;
	/// <summary>
	/// Chooses what happens on reaching a waypoint: below 4 a `putongdaiji` pause, 4 to 6 a `wunai`
	/// pause, 7 and above no pause.
	/// </summary>
	private int suiji = 0;
	/// <summary>
	/// Set to 1 only when this guard turned the global finisher prompt on, so that it switches off
	/// only a prompt it raised itself.
	/// </summary>
	private int zhongjieuipd = 0;
	private float gongjitimecc = 0;
	private float zoulutimecc = 0;
	private float faxianbugtime = 0;
	/// <summary>
	/// True while the guard walks to `faxianpos` to investigate after the startled animation; it
	/// suppresses meter decay and patrolling.
	/// </summary>
	private bool jingjiepd = false;
	/// <summary>
	/// `lookpd` means an alert is pending and `jingjie` runs; `lookren` says its source is the
	/// player (face and track them) rather than a noise or body object.
	/// </summary>
	public bool lookpd = false;
	public bool lookren = false;
	/// <summary>
	/// `texiaonum` limits the spawned effect to one per startled animation; `gantannum` counts
	/// alerts, and passing a difficulty threshold starts combat.
	/// </summary>
	private int texiaonum = 0;
	private int gantannum = 0;
	Vector3 budongpos, budongrot, faxianpos;
	Quaternion cc;
	void Start () {
		if (fj == null) {
			fj = GameObject.Find ("fj");
		}
		// A `fangli_model` reference on the found object means `fj` itself is `fj_obj`; otherwise
		// a `fangjin_model` reference makes `fj` the `fl_obj`. The other slot takes the referenced
		// model.
		if (fj.GetComponent<PersonAttack_nan1> ().fangli_model) {
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1> ().fangli_model;
		} else if (fj.GetComponent<PersonAttack_nan1> ().fangjin_model) {
			fl_obj = fj;
			fj_obj = fj.GetComponent<PersonAttack_nan1> ().fangjin_model;
		}
		// With no waypoints, the spawn pose is recorded so the idle branch of Update can walk back
		// to it.
		if (this.pos.Length == 0) {
			budongpos = base.gameObject.transform.position;
			budongrot = base.gameObject.transform.eulerAngles;
		}
		// Five voice clips come from entry 53 of `WorkshopHelp.ArrWeapon`, and only in mod mode;
		// otherwise every slot stays null and `jingjie` keeps the audio source's own clip.
		peiyin_mod = new AudioClip[5];
		if (zhuangtai.mod && WorkshopHelp.ArrWeapon [53]) {
			peiyin_mod [0] = (WorkshopHelp.ArrWeapon [53] as GameObject).GetComponent<AudioContainer> ().audioClips [0];
			peiyin_mod [1] = (WorkshopHelp.ArrWeapon [53] as GameObject).GetComponent<AudioContainer> ().audioClips [1];
			peiyin_mod [2] = (WorkshopHelp.ArrWeapon [53] as GameObject).GetComponent<AudioContainer> ().audioClips [2];
			peiyin_mod [3] = (WorkshopHelp.ArrWeapon [53] as GameObject).GetComponent<AudioContainer> ().audioClips [3];
			peiyin_mod [4] = (WorkshopHelp.ArrWeapon [53] as GameObject).GetComponent<AudioContainer> ().audioClips [4];
		}
		// `Random.Range` with ints returns 0..9, so the idle clip starts between 0.0 and 0.9
		// seconds in, desynchronising guards placed together.
		base.gameObject.GetComponent<Animation> () ["putongdaiji"].time = Random.Range (0, 10)* 0.1f;
	}
	void Update () {
		// `fjwuqi` equal to 4 selects `fl_obj` as the target; every other value selects `fj_obj`.
		// The combat components get the same target below.
		if (zhuangtai.fjwuqi == 4) {
			if (fj != fl_obj)
				fj = fl_obj;
		} else if (fj != fj_obj)
			fj = fj_obj;
		maincc.ansha = true;
		base.gameObject.GetComponent<TaldenixCaozuo> ().target = fj.transform;
		base.gameObject.GetComponent<TaldenixAnimation> ().target = fj.transform;
		// Squared distance, so the thresholds below are written as radius times radius; for
		// example 5.8 * 5.8 = 33.64, and the bare 25 on the QTE check is a 5-unit radius.
		float variable = Vector3.SqrMagnitude (base.gameObject.GetComponent<TaldenixCaozuo> ().target.position - base.gameObject.transform.position);
		if (variable < 15.0f * 15.0f && fj.GetComponent<PersonAnimation_nan1> ().target_guai == null) {
		}
		if (variable < 25.0f && zhuangtai.QTEpd) {
			this.lookpd = true;
			this.lookren = true;
		}
		if (variable < 5.8f * 5.8f && fj.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.hit) {
			this.lookpd = true;
			this.lookren = true;
		}
		// The player must be attacking within 8 units for over 0.4 seconds, in any attack state
		// except those listed. A `miss` state sets the timer to 99, so the alert fires on that
		// frame.
		if (variable < 8.0f * 8.0f && fj.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.attack &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.dmzhongji1 &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.dmzhongji2 &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.fangyu1 &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.fangyu2 &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.fangyu3 &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.fangyu_fan &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.luanwuxuli &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.qiang_xuli &&
			fj.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.jiting) {
			// The timer resets to 0 whenever the condition fails, so brief attacks separated by
			// pauses never add up.
			if (fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.miss) {
				gongjitimecc = 99;
			}
			gongjitimecc += Time.deltaTime;
			if (gongjitimecc > 0.4f) {
				this.lookpd = true;
				this.lookren = true;
			}
		} else {
			gongjitimecc = 0;
		}
		// Only above difficulty 2. Running without `zoulu` within 6.6 units accrues at 1.5x, so
		// the 0.18 threshold is about 0.12 real seconds.
		if (zhuangtai.hard > 2) {
			if (variable < 6.6f * 6.6f && fj.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.run && !fj.GetComponent<PersonAnimation_nan1> ().zoulu) {
				zoulutimecc += Time.deltaTime * 1.5f;
				if (zoulutimecc > 0.18f) {
					this.lookpd = true;
					this.lookren = true;
				}
			} else {
				zoulutimecc = 0;
			}
			// `&&` binds tighter than `||`, so each of the three jump states carries its own
			// 3.5-unit distance test.
			if (variable < 3.5f * 3.5f &&
			    fj.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.jumpluodi ||
			    variable < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.jumpdaiji ||
			    variable < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.jumpqitiao) {
				this.lookpd = true;
				this.lookren = true;
			}
		}
		// Backstab window: within 3 units (9 = 3 squared), not yet alerted, not playing `jingxia`,
		// and facing within 80 degrees of the player's facing, which puts the player behind the
		// guard. `shixue_ansha` must also be 1.
		if (variable < 9 && !this.lookpd && !base.gameObject.GetComponent<Animation> ().IsPlaying ("jingxia") && Vector3.Angle (transform.forward, base.gameObject.GetComponent<TaldenixCaozuo> ().target.forward) < 80 && zhuangtai.shixue_ansha == 1) {
			xuetiao_zhujue.zhongjiejiui = true;
			zhongjieuipd = 1;
			base.gameObject.GetComponent<TaldenixCaozuo> ().xuruotime = 1.0f;
		} else {
			if (zhongjieuipd == 1) {
				xuetiao_zhujue.zhongjiejiui = false;
				zhongjieuipd = 0;
			}
			base.gameObject.GetComponent<TaldenixCaozuo> ().xuruotime = 0.0f;
		}
		// Holding the right trigger during the window assigns this guard as the player's
		// `target_guai` and `target_guai_zhongjie`. A missing `JoyStickMapping` instance counts as
		// not pressed.
		if (base.gameObject.GetComponent<TaldenixCaozuo> ().xuruotime > 0) {
			if (ralretix.JoyStickMapping.Instance ? ralretix.JoyStickMapping.Instance.RightTrigger_IsPressed : false) {
				base.gameObject.GetComponent<TaldenixCaozuo> ().target.GetComponent<PersonAnimation_nan1> ().target_guai = base.gameObject.transform;
				base.gameObject.GetComponent<TaldenixCaozuo> ().target.GetComponent<PersonAnimation_nan1> ().target_guai_zhongjie = base.gameObject.transform;
			}
		}
		// Being hit always starts combat; hit states `hit6` and `hit7` are first replaced by
		// `Houzihit3` with `z` set to 1.2.
		if (base.gameObject.GetComponent<TaldenixAnimation> ().state == TaldenixAnimation.Hero_State.hit) {
			if (base.gameObject.GetComponent<TaldenixHit> ().state == TaldenixHit.Hero_Hit.hit6 || base.gameObject.GetComponent<TaldenixHit> ().state == TaldenixHit.Hero_Hit.hit7) {
				base.gameObject.GetComponent<TaldenixHit> ().Houzihit3 ();
				base.gameObject.GetComponent<TaldenixHit> ().z = 1.2f;
			}
			kaishizhandou ();
		} else {
			// Vision range: 11 units, 13 above difficulty 5. The noise-object check further down
			// also uses this range plus 3.
			float guiji = 11;
			if (zhuangtai.hard > 3) {
				guiji = 11;
			}
			if (zhuangtai.hard > 5) {
				guiji = 13;
			}
			Vector3 V3 = base.gameObject.GetComponent<TaldenixCaozuo> ().target.position - transform.position;
			// Sighting needs all of these: within 80 degrees of forward, within `guiji`, and a
			// vertical gap under 3 units. The ray is aimed 1.2 units above the target's position
			// and limited to `guiji`. When the ray hits nothing, the meter neither grows nor
			// decays that frame.
			if (Vector3.Angle (V3, transform.forward) < 80) {
				if (variable < guiji * guiji) {
					if (base.gameObject.GetComponent<TaldenixCaozuo> ().target.position.y < transform.position.y + 3.0f) {
						if (base.gameObject.GetComponent<TaldenixCaozuo> ().target.position.y > transform.position.y - 3.0f) {
							if (Physics.Raycast (transform.position, base.gameObject.GetComponent<TaldenixCaozuo> ().target.position - transform.position + new Vector3 (0.0f, 1.2f, 0.0f), out hit, guiji)) {
								// A first hit on layer 9, 10 or 14 counts as no sighting. Any
								// other collider counts as seeing the player.
								if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14) {
									if (!jingjiepd) {
										if (faxiantime > 0) {
											// Decay at 0.3 per second empties a 1.5 meter in 5
											// seconds, and the meter clamps at 0.
											faxiantime -= Time.deltaTime * 0.3f;
										} else {
											faxiantime = 0;
										}
									}
								} else {
									// The meter clamps at 1.5 before `kaishizhandou`. The return
									// skips the rest of Update, because this script has just
									// disabled itself.
									if (faxiantime > 1.5f) {
										faxiantime = 1.5f;
										kaishizhandou ();
										return;
									} else {
										// Inside 3 units the meter grows 155.2 per second, about
										// 2.6 in one 60 fps frame, so combat starts on the next
										// frame. Farther away it grows 3.2 per second and needs
										// about 0.47 seconds from empty.
										if (Vector3.SqrMagnitude (base.gameObject.GetComponent<TaldenixCaozuo> ().target.position - transform.position) < 3.0f * 3.0f) {
											faxiantime += Time.deltaTime * 155.2f;
										} else {
											faxiantime += Time.deltaTime * 3.2f;
										}
										if (!this.lookpd) {
											this.lookpd = true;
											this.lookren = true;
										}
									}
								}
							}
						} else if (!jingjiepd) {
							if (faxiantime > 0) {
								faxiantime -= Time.deltaTime * 0.3f;
							} else {
								faxiantime = 0;
							}
						}
					} else if (!jingjiepd) {
						if (faxiantime > 0) {
							faxiantime -= Time.deltaTime * 0.3f;
						} else {
							faxiantime = 0;
						}
					}
				} else if (!jingjiepd) {
					if (faxiantime > 0) {
						faxiantime -= Time.deltaTime * 0.3f;
					} else {
						faxiantime = 0;
					}
				}
			} else if (!jingjiepd) {
				if (faxiantime > 0) {
					faxiantime -= Time.deltaTime * 0.3f;
				} else {
					faxiantime = 0;
				}
			}
			// `FindGameObjectWithTag` returns null when nothing carries the tag, which disables
			// the two proximity checks below until the next scan.
			feibiaojiance += Time.deltaTime * 2;
			if (feibiaojiance > 1.0f) {
				feibiaojiance = 0;
				feibiaopos = GameObject.FindGameObjectWithTag ("jianshengyin");
				shitipos = GameObject.FindGameObjectWithTag ("shiti");
			}
			// A noise object within `guiji` + 3 (14 or 16 units) and higher than the guard raises
			// an alert aimed at the noise rather than the player.
			if (feibiaopos != null && Vector3.SqrMagnitude (feibiaopos.transform.position - transform.position) < (guiji + 3.0f) * (guiji + 3.0f)) {
				if (feibiaopos.transform.position.y > this.transform.position.y) {
					faxiantime = 1.0f;
					if (!this.lookpd) {
						this.lookpd = true;
						this.lookren = false;
					}
				}
			}
			// A body object within 6.6 units raises a similar alert. It is destroyed only when
			// this raises a new alert, so it stays in the scene while the guard is already alert.
			if (shitipos != null && Vector3.SqrMagnitude (shitipos.transform.position - transform.position) < 6.6f * 6.6f) {
				faxiantime = 1.0f;
				if (!this.lookpd) {
					this.lookpd = true;
					this.lookren = false;
					if (shitipos) {
						Destroy (shitipos);
					}
				}
			}
			if (!this.lookpd) {
				if (!jingjiepd) {
					// Only the waypoint at index `num` is handled each frame. Arrival means within
					// 2 units (4 = 2 squared).
					if (pos.Length != 0) {
						for (int i = 0; i < pos.Length; i++) {
							if (num == i) {
								if (Vector3.SqrMagnitude (base.gameObject.transform.position - pos [i].transform.position) < 4.0f) {
									if (suiji < 4) {
										base.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
										base.gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
										base.gameObject.GetComponent<Animation> () ["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
										// A pause ends `0.1 + fps.ccyanchi` seconds before the
										// clip's length. The route then ping-pongs: reaching the
										// last index reverses and index 0 goes forward again, so
										// with three waypoints the order is 0,1,2,1,0,1.
										if (base.gameObject.GetComponent<Animation> () ["putongdaiji"].time > base.gameObject.GetComponent<Animation> () ["putongdaiji"].length - 0.1f - fps.ccyanchi) {
											if (i == pos.Length - 1) {
												fx = false;
											}
											if (i == 0) {
												fx = true;
											}
											if (fx) {
												num = Mathf.Min(num + 1, pos.Length - 1);
											} else {
												num--;
											}
										}
									} else if (suiji >= 4 && suiji < 7) {
										base.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
										base.gameObject.GetComponent<Animation> ().CrossFade ("wunai", 0.2f);
										base.gameObject.GetComponent<Animation> () ["wunai"].speed = 1.0f * zhuangtai.shijianzanting;
										if (base.gameObject.GetComponent<Animation> () ["wunai"].time > base.gameObject.GetComponent<Animation> () ["wunai"].length - 0.1f - fps.ccyanchi) {
											if (i == pos.Length - 1) {
												fx = false;
											}
											if (i == 0) {
												fx = true;
											}
											if (fx) {
												num = Mathf.Min(num + 1, pos.Length - 1);
											} else {
												num--;
											}
										}
									} else if (!this.yizhizou) {
										if (i == pos.Length - 1) {
											fx = false;
										}
										if (i == 0) {
											fx = true;
										}
										if (fx) {
											num = Mathf.Min(num + 1, pos.Length - 1);
										} else {
											num--;
										}
									} else {
										if (i == pos.Length - 1) {
											num = 0;
										} else {
											num++;
										}
									}
								} else {
									// Walking uses base speed 2.3 scaled by
									// `zhuangtai.shijianzanting`, which also scales every
									// animation speed here. `zoulu` is rewound by hand once past
									// its length.
									base.gameObject.GetComponent<NavMeshAgent> ().speed = 2.3f * zhuangtai.shijianzanting;
									base.gameObject.GetComponent<NavMeshAgent> ().enabled = true;
									base.gameObject.GetComponent<NavMeshAgent> ().SetDestination (pos [i].transform.position);
									base.gameObject.GetComponent<Animation> ().CrossFade ("zoulu", 0.2f);
									base.gameObject.GetComponent<Animation> () ["zoulu"].speed = 1.0f * zhuangtai.shijianzanting;
									if (base.gameObject.GetComponent<Animation> () ["zoulu"].time > base.gameObject.GetComponent<Animation> () ["zoulu"].length) {
										base.gameObject.GetComponent<Animation> () ["zoulu"].time = 0;
									}
									// `yizhizou` forces `suiji` to 8, so arrival never pauses and
									// the route loops.
									if (!this.yizhizou) {
										if (zhuangtai.hard == 1 || zhuangtai.hard == 2) {
											suiji = 4;
										} else if (zhuangtai.hard == 3 || zhuangtai.hard == 4) {
											suiji = Random.Range (0, 7);
										} else {
											suiji = Random.Range (0, 10);
										}
										suiji = 4;
									} else {
										suiji = 8;
									}
									// Both pause clips are rewound while walking, so the next
									// pause plays from the start and its end test works.
									base.gameObject.GetComponent<Animation> () ["putongdaiji"].time = 0;
									base.gameObject.GetComponent<Animation> () ["wunai"].time = 0;
								}
							}
						}
					} else {
						// A guard without waypoints idles within 0.3 units of `budongpos` and
						// eases its Euler angles toward `budongrot` at rate 2 per second. Farther
						// away, it walks back.
						if (Vector3.SqrMagnitude (base.gameObject.transform.position - budongpos) < 0.3f * 0.3f) {
							base.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
							base.gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
							base.gameObject.GetComponent<Animation> () ["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
							base.gameObject.transform.eulerAngles = Vector3.Lerp (base.gameObject.transform.eulerAngles, budongrot, Time.deltaTime * 2.0f);
							if (base.gameObject.GetComponent<Animation> () ["putongdaiji"].time > base.gameObject.GetComponent<Animation> () ["putongdaiji"].length) {
								base.gameObject.GetComponent<Animation> () ["putongdaiji"].time = 0;
							}
						} else {
							base.gameObject.GetComponent<NavMeshAgent> ().speed = 2.3f * zhuangtai.shijianzanting;
							base.gameObject.GetComponent<NavMeshAgent> ().enabled = true;
							base.gameObject.GetComponent<NavMeshAgent> ().SetDestination (budongpos);
							base.gameObject.GetComponent<Animation> ().CrossFade ("zoulu", 0.2f);
							base.gameObject.GetComponent<Animation> () ["zoulu"].speed = 1.0f * zhuangtai.shijianzanting;
							if (base.gameObject.GetComponent<Animation> () ["zoulu"].time > base.gameObject.GetComponent<Animation> () ["zoulu"].length) {
								base.gameObject.GetComponent<Animation> () ["zoulu"].time = 0;
							}
						}
					}
				} else {
					// Investigating: within 4.2 units of `faxianpos` it plays `wunai`, and the
					// clip's end returns it to patrol. Otherwise it walks 1.4x faster (3.22 before
					// scaling).
					if (Vector3.SqrMagnitude (base.gameObject.transform.position - this.faxianpos) < 4.2f * 4.2f) {
						base.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
						base.gameObject.GetComponent<Animation> ().CrossFade ("wunai", 0.2f);
						base.gameObject.GetComponent<Animation> () ["wunai"].speed = 0.9f * zhuangtai.shijianzanting;
						if (base.gameObject.GetComponent<Animation> () ["wunai"].time > base.gameObject.GetComponent<Animation> () ["wunai"].length - 0.1f - fps.ccyanchi) {
							jingjiepd = false;
						}
						this.faxianbugtime = 0;
					} else {
						// Gives up after 8 seconds without reaching `faxianpos`. The timer resets
						// each frame spent close to it.
						this.faxianbugtime += Time.deltaTime;
						if (this.faxianbugtime > 8) {
							this.faxianbugtime = 0;
							jingjiepd = false;
						}
						base.gameObject.GetComponent<NavMeshAgent> ().speed = 2.3f * 1.4f * zhuangtai.shijianzanting;
						base.gameObject.GetComponent<NavMeshAgent> ().enabled = true;
						base.gameObject.GetComponent<NavMeshAgent> ().SetDestination (this.faxianpos);
						base.gameObject.GetComponent<Animation> ().CrossFade ("zoulu", 0.2f);
						base.gameObject.GetComponent<Animation> () ["zoulu"].speed = 1.0f * 1.4f * zhuangtai.shijianzanting;
						if (base.gameObject.GetComponent<Animation> () ["zoulu"].time > base.gameObject.GetComponent<Animation> () ["zoulu"].length) {
							base.gameObject.GetComponent<Animation> () ["zoulu"].time = 0;
						}
					}
				}
			} else {
				jingjie ();
			}
		}
	}
	/// <summary>
	/// Switches from patrol to combat: it clears the finisher prompt and `maincc.ansha`, disables
	/// this script and enables the combat components with `movebug` 50. Allies are woken only when
	/// no finisher is active and the player is not in `shuangchi_zhongjie`.
	/// </summary>
	private void kaishizhandou () {
		xuetiao_zhujue.zhongjiejiui = false;
		maincc.ansha = false;
		base.gameObject.GetComponent<TaldenixCaozuo> ().xuruotime = 0;
		base.gameObject.GetComponent<TaldenixCaozuo> ().xunluo = false;
		base.gameObject.GetComponent<TaldenixAnimation> ().enabled = true;
		base.gameObject.GetComponent<TaldenixAnimation> ().movebug = 50;
		base.gameObject.GetComponent<TaldenixCaozuo> ().enabled = true;
		this.enabled = false;
		if (PersonAttack_nan1.quan_zhongjiepd) {
		} else if (fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.shuangchi_zhongjie) {
		} else {
			if (duizhang_duihua) {
				duizhang_duihua.SetActive (true);
			}
			// Each ally is activated and then handled per controller type it carries. Switching
			// happens only while that controller's `xunluo` is still true, so allies already
			// fighting are left as they are.
			for (int ik = 0; ik < shuaguaiwu.Length; ik++) {
				if (shuaguaiwu [ik]) {
					shuaguaiwu [ik].SetActive (true);
					if (shuaguaiwu [ik].GetComponent<TaldenixCaozuo> ()) {
						if (shuaguaiwu [ik].GetComponent<TaldenixCaozuo> ().xunluo) {
							shuaguaiwu [ik].GetComponent<TaldenixCaozuo> ().xuruotime = 0;
							shuaguaiwu [ik].GetComponent<TaldenixCaozuo> ().xunluo = false;
							shuaguaiwu [ik].GetComponent<TaldenixAnimation> ().enabled = true;
							shuaguaiwu [ik].GetComponent<TaldenixAnimation> ().movebug = 50;
							shuaguaiwu [ik].GetComponent<TaldenixCaozuo> ().enabled = true;
							shuaguaiwu [ik].GetComponent<Xmyxunluo> ().enabled = false;
							if (shuaguaiwu [ik].GetComponent<Xmyxunluo> ().duizhang_duihua) {
								shuaguaiwu [ik].GetComponent<Xmyxunluo> ().duizhang_duihua.SetActive (true);
							}
						}
					}
					if (shuaguaiwu [ik].GetComponent<XlxCaozuo> ()) {
						shuaguaiwu [ik].GetComponent<XlxCaozuo> ().target = fj.transform;
						shuaguaiwu [ik].GetComponent<XlxAnimation> ().target = fj.transform;
						if (shuaguaiwu [ik].GetComponent<XlxCaozuo> ().xunluo) {
							shuaguaiwu [ik].GetComponent<XlxCaozuo> ().xuruotime = 0;
							shuaguaiwu [ik].GetComponent<XlxCaozuo> ().xunluo = false;
							shuaguaiwu [ik].GetComponent<XlxAnimation> ().enabled = true;
							shuaguaiwu [ik].GetComponent<XlxAnimation> ().movebug = 50;
							shuaguaiwu [ik].GetComponent<XlxCaozuo> ().enabled = true;
							shuaguaiwu [ik].GetComponent<Xlxxunluo> ().enabled = false;
							if (shuaguaiwu [ik].GetComponent<Xlxxunluo> ().duizhang_duihua) {
								shuaguaiwu [ik].GetComponent<Xlxxunluo> ().duizhang_duihua.SetActive (true);
							}
						}
					}
					if (shuaguaiwu [ik].GetComponent<ZlxCaozuo> ()) {
						shuaguaiwu [ik].GetComponent<ZlxCaozuo> ().target = fj.transform;
						shuaguaiwu [ik].GetComponent<ZlxAnimation> ().target = fj.transform;
						if (shuaguaiwu [ik].GetComponent<ZlxCaozuo> ().xunluo) {
							shuaguaiwu [ik].GetComponent<ZlxCaozuo> ().xuruotime = 0;
							shuaguaiwu [ik].GetComponent<ZlxCaozuo> ().xunluo = false;
							shuaguaiwu [ik].GetComponent<ZlxAnimation> ().enabled = true;
							shuaguaiwu [ik].GetComponent<ZlxAnimation> ().movebug = 50;
							shuaguaiwu [ik].GetComponent<ZlxCaozuo> ().enabled = true;
							shuaguaiwu [ik].GetComponent<Zlxxunluo> ().enabled = false;
							if (shuaguaiwu [ik].GetComponent<Zlxxunluo> ().duizhang_duihua) {
								shuaguaiwu [ik].GetComponent<Zlxxunluo> ().duizhang_duihua.SetActive (true);
							}
						}
					}
					if (shuaguaiwu [ik].GetComponent<GarrovelCaozuo> ()) {
						shuaguaiwu [ik].GetComponent<GarrovelCaozuo> ().target = fj.transform;
						shuaguaiwu [ik].GetComponent<GarrovelAnimation> ().target = fj.transform;
						if (shuaguaiwu [ik].GetComponent<GarrovelCaozuo> ().xunluo) {
							shuaguaiwu [ik].GetComponent<GarrovelCaozuo> ().xuruotime = 0;
							shuaguaiwu [ik].GetComponent<GarrovelCaozuo> ().xunluo = false;
							shuaguaiwu [ik].GetComponent<GarrovelAnimation> ().enabled = true;
							shuaguaiwu [ik].GetComponent<GarrovelCaozuo> ().enabled = true;
							shuaguaiwu [ik].GetComponent<Dlxxunluo> ().enabled = false;
							if (shuaguaiwu [ik].GetComponent<Dlxxunluo> ().duizhang_duihua) {
								shuaguaiwu [ik].GetComponent<Dlxxunluo> ().duizhang_duihua.SetActive (true);
							}
						}
					}
					if (shuaguaiwu [ik].GetComponent<BTaldenixCaozuo> ()) {
						shuaguaiwu [ik].GetComponent<BTaldenixCaozuo> ().target = fj.transform;
						shuaguaiwu [ik].GetComponent<BTaldenixAnimation> ().target = fj.transform;
						if (shuaguaiwu [ik].GetComponent<BTaldenixCaozuo> ().xunluo) {
							shuaguaiwu [ik].GetComponent<BTaldenixCaozuo> ().xuruotime = 0;
							shuaguaiwu [ik].GetComponent<BTaldenixCaozuo> ().xunluo = false;
							shuaguaiwu [ik].GetComponent<BTaldenixAnimation> ().enabled = true;
							shuaguaiwu [ik].GetComponent<BTaldenixCaozuo> ().enabled = true;
							shuaguaiwu [ik].GetComponent<BXmyxunluo> ().enabled = false;
							if (shuaguaiwu [ik].GetComponent<BXmyxunluo> ().duizhang_duihua) {
								shuaguaiwu [ik].GetComponent<BXmyxunluo> ().duizhang_duihua.SetActive (true);
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Runs every frame while `lookpd` is set. The block below runs once per startled animation,
	/// when `jingxia` is under 0.2 seconds and `texiaonum` is 0.
	/// </summary>
	private void jingjie () {
		this.lookpd = true;
		if (base.gameObject.GetComponent<Animation> () ["jingxia"].time < 0.2f && this.texiaonum == 0) {
			this.texiaonum = 1;
			// A player source stores the player's position and turns toward it. Otherwise the
			// target is the body or noise position, lowered by 0.35 or 1.35; the noise object is
			// checked second, so it wins when both exist.
			if (this.lookren) {
				this.faxianpos = base.gameObject.GetComponent<TaldenixCaozuo> ().target.position;
				this.zhuan ();
				base.gameObject.transform.eulerAngles = new Vector3 (0, base.gameObject.transform.eulerAngles.y, 0);
			} else {
				if (this.shitipos) {
					this.faxianpos = this.shitipos.transform.position - new Vector3 (0.0f, 0.35f, 0.0f);
				}
				if (this.feibiaopos) {
					this.faxianpos = this.feibiaopos.transform.position - new Vector3 (0.0f, 1.35f, 0.0f);
				}
				base.gameObject.transform.LookAt (this.faxianpos);
				base.gameObject.transform.eulerAngles = new Vector3 (0, base.gameObject.transform.eulerAngles.y, 0);
			}
			// Only yaw is kept, so the guard and the effect spawned from its rotation stay
			// upright.
			base.gameObject.transform.eulerAngles = new Vector3 (0, base.gameObject.transform.eulerAngles.y, 0);
			Vector3 E = transform.rotation.eulerAngles;
			E += new Vector3 (0, 0, 0);
			this.cc.eulerAngles = E;
			// The `gantaohao` instance appears 2.5 units above the guard, with the `xmyshengyin`
			// sound child on and `xlxshengyin` off.
			GameObject 夹人 = Instantiate (gantaohao, transform.position + new Vector3 (0, 2.5f, 0), cc);
			夹人.GetComponent<gantan_texiao> ().xmyshengyin.SetActive (true);
			夹人.GetComponent<gantan_texiao> ().xlxshengyin.SetActive (false);
			// A random mod clip replaces the default only when all five slots are loaded.
			if (this.peiyin_mod [0] != null && this.peiyin_mod [1] != null && this.peiyin_mod [2] != null && this.peiyin_mod [3] != null && this.peiyin_mod [4] != null) {
				夹人.GetComponent<gantan_texiao> ().xmyshengyin.GetComponent<AudioSource> ().clip = this.peiyin_mod [Random.Range (0, this.peiyin_mod.Length)];
			}
			夹人.GetComponent<gantan_texiao> ().xmyshengyin.GetComponent<AudioSource> ().Play ();
			this.gantannum++;
		}
		base.gameObject.GetComponent<NavMeshAgent> ().enabled = false;
		base.gameObject.GetComponent<Animation> ().CrossFade ("jingxia", 0.2f);
		base.gameObject.GetComponent<Animation> () ["jingxia"].speed = 0.9f * zhuangtai.shijianzanting;
		// At the end of `jingxia` the alert clears and investigation begins. Resetting `texiaonum`
		// lets the next alert spawn another effect.
		if (base.gameObject.GetComponent<Animation> () ["jingxia"].time > base.gameObject.GetComponent<Animation> () ["jingxia"].length - 0.1f - fps.ccyanchi) {
			this.lookpd = false;
			jingjiepd = true;
			base.gameObject.GetComponent<NavMeshAgent> ().speed = 2.3f;
			base.gameObject.GetComponent<NavMeshAgent> ().enabled = true;
			this.texiaonum = 0;
		}
		// For a player source, the stored position and turning update every frame of the
		// animation, not just the first.
		if (this.lookren) {
			this.faxianpos = base.gameObject.GetComponent<TaldenixCaozuo> ().target.position;
			this.zhuan ();
			base.gameObject.transform.eulerAngles = new Vector3 (0, base.gameObject.transform.eulerAngles.y, 0);
		}
		// The alert limit depends on difficulty: 20 at levels 1-2, 5 at 3-4, 2 at 5-6 and at any
		// other level. Combat starts once the count exceeds it, for example on the sixth alert at
		// level 3.
		int 次数 = 2;
		if (zhuangtai.hard == 1 || zhuangtai.hard == 2) {
			次数 = 20;
		} else if (zhuangtai.hard == 3 || zhuangtai.hard == 4) {
			次数 = 5;
		} else if (zhuangtai.hard == 5 || zhuangtai.hard == 6) {
			次数 = 2;
		}
		if (this.gantannum > 次数) {
			this.kaishizhandou ();
		}
	}
	/// <summary>
	/// The target point is taken at the guard's own height, so the rotation is yaw only.
	/// `LookRotation` points away from the target and the added 180 degrees turns it back to face
	/// the target; slerp moves a fraction of 5 times delta time (scaled by `shijianzanting`) per
	/// frame.
	/// </summary>
	public void zhuan () {
		Vector3 faxian = new Vector3 (base.gameObject.GetComponent<TaldenixCaozuo> ().target.position.x, this.transform.position.y, base.gameObject.GetComponent<TaldenixCaozuo> ().target.position.z);
		Quaternion stz = new Quaternion ();
		stz = Quaternion.LookRotation (this.transform.position - faxian);
		stz.eulerAngles = stz.eulerAngles + new Vector3 (0, 180, 0);
		this.transform.rotation = Quaternion.Slerp (this.transform.rotation, stz, Time.deltaTime * 5 * zhuangtai.shijianzanting);
	}
}
