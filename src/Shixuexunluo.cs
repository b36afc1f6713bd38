/*
 * Runs an enemy's patrol and detection each frame until it puts that enemy and its linked enemies
 * into their attack behaviour. Update first chooses which of two hero models fj points at. It then
 * raises the alert flags from distance and hero-state checks, builds a detection timer from a
 * forward view cone and a raycast, and reacts to a tagged noise object. When not alerted, the
 * enemy walks its waypoints or returns to a fixed post; when alerted, jingjie plays the alert
 * animation and sets a point to search. kaishizhandou ends all of this by clearing shared static
 * flags, enabling the combat components, disabling this script and waking every object in
 * shuaguaiwu.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
public partial class Shixuexunluo : MonoBehaviour
{
	/// <summary>
	/// Optional object switched on once, when kaishizhandou runs.
	/// </summary>
	public GameObject duizhang_duihua;
	/// <summary>
	/// Object this enemy watches; if unassigned it is looked up by the name "fj" in Start. It must
	/// carry PersonAttack_nan1 and PersonAnimation_nan1.
	/// </summary>
	public GameObject fj;
	/// <summary>
	/// fj_obj and fl_obj hold the two hero models; Update points fj at fl_obj when zhuangtai.fjwuqi
	/// is 4 and at fj_obj otherwise.
	/// </summary>
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject gantaohao;
	/// <summary>
	/// Waypoints visited by index. When the array is empty, the enemy instead holds the position
	/// and rotation captured in Start.
	/// </summary>
	public Transform[] pos;
	/// <summary>
	/// Objects activated in kaishizhandou; any that are still patrolling are switched to their
	/// combat components there.
	/// </summary>
	public GameObject[] shuaguaiwu;
	/// <summary>
	/// Optional object; while its tuijiguan.menmove is true, combat starts at once.
	/// </summary>
	public GameObject jiguanchufa;
	/// <summary>
	/// Index of the waypoint currently being walked to or paused at.
	/// </summary>
	private int num;
	/// <summary>
	/// Direction through the waypoints: true moves toward higher indices. It flips at either end of
	/// the array.
	/// </summary>
	private bool fx;
	private RaycastHit hit;
	private float faxiantime;
	/// <summary>
	/// Grows at 2 per second and resets past 1, so the tagged-object search runs about every half
	/// second rather than every frame.
	/// </summary>
	private float feibiaojiance;
	private GameObject feibiaopos;
	/// <summary>
	/// Pause type on reaching a waypoint: below 4 plays the idle clip, 4 to 6 plays wunai, and 7 or
	/// more moves on without pausing.
	/// </summary>
	private int suiji;
	/// <summary>
	/// When true, suiji is forced to 8 so the enemy never pauses, and the route loops from the last
	/// waypoint back to 0 instead of reversing.
	/// </summary>
	public bool yizhizou;
	private int zhongjieuipd;
	/// <summary>
	/// Continuous time the hero has spent in a qualifying attack state nearby; reset to 0 on any
	/// frame that fails the check.
	/// </summary>
	private float gongjitimecc;
	/// <summary>
	/// Continuous time the hero has been running nearby, used only above difficulty 2.
	/// </summary>
	private float zoulutimecc;
	/// <summary>
	/// Time spent walking toward faxianpos; after 8 seconds the search is dropped.
	/// </summary>
	private float faxianbugtime;
	/// <summary>
	/// Set when the alert animation finishes. While it is true the enemy searches faxianpos instead
	/// of patrolling, and faxiantime does not decay.
	/// </summary>
	private bool jingjiepd;
	/// <summary>
	/// Request to run jingjie this frame; it stays true until the alert animation ends.
	/// </summary>
	public bool lookpd;
	/// <summary>
	/// True when the alert came from the hero, false when it came from the noise object; it decides
	/// which position jingjie searches.
	/// </summary>
	public bool lookren;
	/// <summary>
	/// Guards the one-time alert setup in jingjie: 1 after the setup has run, 0 again when the
	/// alert animation ends.
	/// </summary>
	private int texiaonum;
	/// <summary>
	/// Alerts raised while already searching; the third one starts combat.
	/// </summary>
	private int gantannum;
	/// <summary>
	/// Rotation given to the spawned alert marker.
	/// </summary>
	private Quaternion cc;
	/// <summary>
	/// faxianpos is the search point; budongpos and budongrot are the post used when there are no
	/// waypoints.
	/// </summary>
	private Vector3 faxianpos, budongpos, budongrot;

	public Shixuexunluo()
	{
		// The first move away from waypoint 0 goes toward higher indices.
		this.fx = true;
		this.cc = default(Quaternion);
	}

	private void Start()
	{
		if (this.fj == null)
		{
			this.fj = GameObject.Find("fj");
		}
		// fj's own role is worked out from which of the two model references it carries; the other
		// reference becomes the second model.
		if (this.fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			this.fj_obj = this.fj;
			this.fl_obj = this.fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if (this.fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{
			this.fl_obj = this.fj;
			this.fj_obj = this.fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
		// The post is recorded only for an enemy with no waypoints.
		if (this.pos.Length == 0)
		{
			this.budongpos = base.gameObject.transform.position;
			this.budongrot = base.gameObject.transform.eulerAngles;
		}
		base.gameObject.GetComponent<NavMeshAgent>().acceleration = 8f;
	}

	private void Update()
	{
		// Weapon value 4 selects fl_obj; every other value selects fj_obj.
		if (zhuangtai.fjwuqi == 4)
		{
			if (this.fj != this.fl_obj)
			{
				this.fj = this.fl_obj;
			}
		}
		else if (this.fj != this.fj_obj)
		{
			this.fj = this.fj_obj;
		}
		// Set every patrol frame; kaishizhandou clears it when combat starts.
		maincc.ansha = true;
		base.gameObject.GetComponent<ShixueCaozuo>().target = this.fj.transform;
		base.gameObject.GetComponent<ShixueAnimation>().target = this.fj.transform;
		// All thresholds below are squared distances: 25 is 5 units, 49 is 7, 64 is 8, 30.25 is
		// 5.5, 12.25 is 3.5 and 4 is 2.
		float sqrDistance = Vector3.SqrMagnitude(base.gameObject.GetComponent<ShixueCaozuo>().target.position - base.gameObject.transform.position);
		if (sqrDistance < 25f && zhuangtai.QTEpd)
		{
			this.lookpd = true;
			this.lookren = true;
		}
		if (sqrDistance < 49f && this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
		{
			this.lookpd = true;
			this.lookren = true;
		}
		// The listed attack states are excluded, so only the other attacks within 8 units alert
		// the enemy, and only after lasting more than 0.1 s.
		if (sqrDistance < 64f && this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji1 && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2 && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli && this.fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting)
		{
			// A miss pushes the timer to 99, so it passes 0.1 on this same frame and alerts at
			// once.
			if (this.fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss)
			{
				this.gongjitimecc = 99f;
			}
			this.gongjitimecc += Time.deltaTime;
			if (this.gongjitimecc > 0.1f)
			{
				this.lookpd = true;
				this.lookren = true;
			}
		}
		else
		{
			this.gongjitimecc = 0f;
		}
		if (zhuangtai.hard > 2)
		{
			// Running without the zoulu flag within 5.5 units alerts after 0.18 s of continuous
			// running. Any other frame resets that timer.
			if (sqrDistance < 30.25f && this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && !this.fj.GetComponent<PersonAnimation_nan1>().zoulu)
			{
				this.zoulutimecc += Time.deltaTime;
				if (this.zoulutimecc > 0.18f)
				{
					this.lookpd = true;
					this.lookren = true;
				}
			}
			else
			{
				this.zoulutimecc = 0f;
			}
			// Any of the three jump states within 3.5 units alerts at once.
			if ((sqrDistance < 12.25f && this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi) || (sqrDistance < 12.25f && this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji) || (sqrDistance < 12.25f && this.fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao))
			{
				this.lookpd = true;
				this.lookren = true;
			}
		}
		// Being within 2 units, being hit, or the menmove trigger starts combat at once. The
		// return skips all patrol logic for this frame.
		if (sqrDistance < 4f)
		{
			this.kaishizhandou();
			return;
		}
		if (base.gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.hit)
		{
			this.kaishizhandou();
			return;
		}
		if (this.jiguanchufa != null && this.jiguanchufa.GetComponent<tuijiguan>().menmove)
		{
			this.kaishizhandou();
			return;
		}
		float viewRange = 10f;
		Vector3 toTarget = base.gameObject.GetComponent<ShixueCaozuo>().target.position - base.transform.position;
		// Vector3.Angle is unsigned, so the view cone spans 60 degrees to each side of forward.
		// The target must also be within 10 units and within 3 units of height.
		if (Vector3.Angle(toTarget, base.transform.forward) < 60f)
		{
			if (sqrDistance < viewRange * viewRange && base.gameObject.GetComponent<ShixueCaozuo>().target.position.y < base.transform.position.y + 3f && base.gameObject.GetComponent<ShixueCaozuo>().target.position.y > base.transform.position.y - 3f)
			{
				// The ray runs from this object's position toward the target, aimed 1.2 units
				// higher. If it hits nothing within 10 units, faxiantime stays unchanged this
				// frame.
				if (Physics.Raycast(base.transform.position, base.gameObject.GetComponent<ShixueCaozuo>().target.position - base.transform.position + new Vector3(0f, 1.2f, 0f), out this.hit, viewRange))
				{
					// A first hit on layer 9, 10 or 14 counts as blocked. The timer then decays at
					// 0.3 per second unless searching, and is clamped at 0.
					if (this.hit.collider.gameObject.layer == 9 || this.hit.collider.gameObject.layer == 10 || this.hit.collider.gameObject.layer == 14)
					{
						if (!this.jingjiepd)
						{
							if (this.faxiantime > 0f)
							{
								this.faxiantime -= Time.deltaTime * 0.3f;
							}
							else
							{
								this.faxiantime = 0f;
							}
						}
					}
					else
					{
						// Any other first hit counts as a sighting, and a value above 1.5 starts
						// combat. From 0 at a distance beyond 3 units, the rate of 3.2 per second
						// passes 1.5 after about 0.47 s; within 3 units, 155.2 per second passes
						// it almost at once.
						if (this.faxiantime > 1.5f)
						{
							this.faxiantime = 1.5f;
							this.kaishizhandou();
							return;
						}
						if (sqrDistance < 9f)
						{
							this.faxiantime += Time.deltaTime * 155.2f;
						}
						else
						{
							this.faxiantime += Time.deltaTime * 3.2f;
						}
						// A first sighting also raises the alert, with lookren true, so jingjie
						// targets the hero.
						if (!this.lookpd)
						{
							this.lookpd = true;
							this.lookren = true;
						}
					}
				}
			}
			else if (!this.jingjiepd)
			{
				// Target in the cone but out of range or height: decay exactly as when the view is
				// blocked.
				if (this.faxiantime > 0f)
				{
					this.faxiantime -= Time.deltaTime * 0.3f;
				}
				else
				{
					this.faxiantime = 0f;
				}
			}
		}
		else if (!this.jingjiepd)
		{
			// Target outside the view cone: the same decay.
			if (this.faxiantime > 0f)
			{
				this.faxiantime -= Time.deltaTime * 0.3f;
			}
			else
			{
				this.faxiantime = 0f;
			}
		}
		this.feibiaojiance += Time.deltaTime * 2f;
		if (this.feibiaojiance > 1f)
		{
			this.feibiaojiance = 0f;
			// Returns null when no object has the tag, which also clears a previously found one.
			this.feibiaopos = GameObject.FindGameObjectWithTag("jianshengyin");
		}
		// The check uses full 3D distance under 13 units, and the object must be less than 1.5
		// units above this enemy. faxiantime is set to 1, below the 1.5 combat threshold, and
		// lookren is false, so jingjie searches the noise position.
		if (this.feibiaopos != null && Vector3.SqrMagnitude(this.feibiaopos.transform.position - base.transform.position) < (viewRange + 3f) * (viewRange + 3f) && this.feibiaopos.transform.position.y < base.transform.position.y + 1.5f)
		{
			this.faxiantime = 1f;
			if (!this.lookpd)
			{
				this.lookpd = true;
				this.lookren = false;
			}
		}
		// Patrol runs only when neither alerted nor searching.
		if (!this.lookpd)
		{
			if (!this.jingjiepd)
			{
				if (this.pos.Length != 0)
				{
					// Only the iteration where i equals num does anything, so the loop acts on the
					// current waypoint alone.
					for (int i = 0; i < this.pos.Length; i++)
					{
						if (this.num == i)
						{
							// Counted as arrived within 2 units of the waypoint.
							if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.pos[i].transform.position) < 4f)
							{
								if (this.suiji < 4)
								{
									base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
									base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
									base.gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
									// The index advances only once the pause clip is within 0.1 +
									// fps.ccyanchi of its end. With 3 waypoints the order is
									// 0,1,2,1,0,1,... With a single waypoint, index 0 is also the
									// last, so fx ends true and Min(1, 0) keeps num at 0.
									if (base.gameObject.GetComponent<Animation>()["putongdaiji"].time > base.gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
									{
										if (i == this.pos.Length - 1)
										{
											this.fx = false;
										}
										if (i == 0)
										{
											this.fx = true;
										}
										if (this.fx)
										{
											this.num = Mathf.Min(this.num + 1, this.pos.Length - 1);
										}
										else
										{
											this.num--;
										}
									}
								}
								else if (this.suiji >= 4 && this.suiji < 7)
								{
									base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
									base.gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
									base.gameObject.GetComponent<Animation>()["wunai"].speed = 1f * zhuangtai.shijianzanting;
									if (base.gameObject.GetComponent<Animation>()["wunai"].time > base.gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
									{
										if (i == this.pos.Length - 1)
										{
											this.fx = false;
										}
										if (i == 0)
										{
											this.fx = true;
										}
										if (this.fx)
										{
											this.num = Mathf.Min(this.num + 1, this.pos.Length - 1);
										}
										else
										{
											this.num--;
										}
									}
								}
								else if (!this.yizhizou)
								{
									if (i == this.pos.Length - 1)
									{
										this.fx = false;
									}
									if (i == 0)
									{
										this.fx = true;
									}
									if (this.fx)
									{
										this.num = Mathf.Min(this.num + 1, this.pos.Length - 1);
									}
									else
									{
										this.num--;
									}
								}
								else if (i == this.pos.Length - 1)
								{
									this.num = 0;
								}
								else
								{
									this.num++;
								}
							}
							else
							{
								// Walking speed and clip speed scale with
								// zhuangtai.shijianzanting. The walk clip is rewound by hand once
								// its time passes its length.
								base.gameObject.GetComponent<NavMeshAgent>().speed = 2.2f * zhuangtai.shijianzanting;
								base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
								base.gameObject.GetComponent<NavMeshAgent>().SetDestination(this.pos[i].transform.position);
								base.gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
								base.gameObject.GetComponent<Animation>()["zoulu"].speed = 1f * zhuangtai.shijianzanting;
								if (base.gameObject.GetComponent<Animation>()["zoulu"].time > base.gameObject.GetComponent<Animation>()["zoulu"].length)
								{
									base.gameObject.GetComponent<Animation>()["zoulu"].time = 0f;
								}
								if (!this.yizhizou)
								{
									if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
									{
										this.suiji = 4;
									}
									else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
									{
										this.suiji = UnityEngine.Random.Range(0, 7);
									}
									else
									{
										this.suiji = UnityEngine.Random.Range(0, 10);
									}
									this.suiji = 4;
								}
								else
								{
									this.suiji = 8;
								}
								// Rewinds both pause clips while walking, so each pause starts
								// from 0 and the end-of-clip test waits for a full play.
								base.gameObject.GetComponent<Animation>()["putongdaiji"].time = 0f;
								base.gameObject.GetComponent<Animation>()["wunai"].time = 0f;
							}
						}
					}
				}
				else if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.budongpos) < 1.21f)
				{
					base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
					base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
					base.gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
					base.gameObject.transform.eulerAngles = Vector3.Lerp(base.gameObject.transform.eulerAngles, this.budongrot, Time.deltaTime * 2f);
					if (base.gameObject.GetComponent<Animation>()["putongdaiji"].time > base.gameObject.GetComponent<Animation>()["putongdaiji"].length)
					{
						base.gameObject.GetComponent<Animation>()["putongdaiji"].time = 0f;
					}
				}
				else
				{
					base.gameObject.GetComponent<NavMeshAgent>().speed = 2.2f * zhuangtai.shijianzanting;
					base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
					base.gameObject.GetComponent<NavMeshAgent>().SetDestination(this.budongpos);
					base.gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
					base.gameObject.GetComponent<Animation>()["zoulu"].speed = 1f * zhuangtai.shijianzanting;
					if (base.gameObject.GetComponent<Animation>()["zoulu"].time > base.gameObject.GetComponent<Animation>()["zoulu"].length)
					{
						base.gameObject.GetComponent<Animation>()["zoulu"].time = 0f;
					}
				}
			}
			else if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.faxianpos) < 25f)
			{
				base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
				base.gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
				base.gameObject.GetComponent<Animation>()["wunai"].speed = 0.9f * zhuangtai.shijianzanting;
				if (base.gameObject.GetComponent<Animation>()["wunai"].time > base.gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
				{
					this.jingjiepd = false;
				}
				this.faxianbugtime = 0f;
			}
			else
			{
				// Still walking to the search point: after 8 s without getting within 5 units, the
				// search is dropped. The pace is faster than patrol, at 3.08 with the walk clip at
				// 1.4.
				this.faxianbugtime += Time.deltaTime;
				if (this.faxianbugtime > 8f)
				{
					this.faxianbugtime = 0f;
					this.jingjiepd = false;
				}
				base.gameObject.GetComponent<NavMeshAgent>().speed = 3.08f * zhuangtai.shijianzanting;
				base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
				base.gameObject.GetComponent<NavMeshAgent>().SetDestination(this.faxianpos);
				base.gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
				base.gameObject.GetComponent<Animation>()["zoulu"].speed = 1.4f * zhuangtai.shijianzanting;
				if (base.gameObject.GetComponent<Animation>()["zoulu"].time > base.gameObject.GetComponent<Animation>()["zoulu"].length)
				{
					base.gameObject.GetComponent<Animation>()["zoulu"].time = 0f;
				}
			}
		}
		else
		{
			this.jingjie();
		}
		// The alert count is cleared whenever the enemy is not searching, so only alerts within a
		// single search count toward the three.
		if (!this.jingjiepd)
		{
			this.gantannum = 0;
		}
	}

	/// <summary>
	/// Enables this enemy's attack components in state enter001, then disables this script so
	/// Update stops. It can be called from inside jingjie, and the rest of jingjie still runs on
	/// that frame.
	/// </summary>
	public void kaishizhandou()
	{
		xuetiao_zhujue.zhongjiejiui = false;
		maincc.ansha = false;
		base.gameObject.GetComponent<ShixueCaozuo>().xuruotime = 0f;
		base.gameObject.GetComponent<ShixueCaozuo>().xunluo = false;
		base.gameObject.GetComponent<ShixueAnimation>().enabled = true;
		base.gameObject.GetComponent<ShixueCaozuo>().enabled = true;
		base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.attack;
		base.gameObject.GetComponent<ShixueAttack>().state = ShixueAttack.Hero_Attack.enter001;
		base.enabled = false;
		if (this.duizhang_duihua)
		{
			this.duizhang_duihua.SetActive(true);
		}
		for (int i = 0; i < this.shuaguaiwu.Length; i++)
		{
			// Null entries are skipped. Each component family below is handled independently, so
			// one object with several families gets all of them.
			if (this.shuaguaiwu[i])
			{
				this.shuaguaiwu[i].SetActive(true);
				// A patrolling Shixue enemy must also carry Shixuexunluo, which is disabled here;
				// its target is not set in this method.
				if (this.shuaguaiwu[i].GetComponent<ShixueCaozuo>() && this.shuaguaiwu[i].GetComponent<ShixueCaozuo>().xunluo)
				{
					this.shuaguaiwu[i].GetComponent<ShixueCaozuo>().xuruotime = 0f;
					this.shuaguaiwu[i].GetComponent<ShixueCaozuo>().xunluo = false;
					this.shuaguaiwu[i].GetComponent<ShixueAnimation>().enabled = true;
					this.shuaguaiwu[i].GetComponent<ShixueCaozuo>().enabled = true;
					this.shuaguaiwu[i].GetComponent<Shixuexunluo>().enabled = false;
				}
				if (this.shuaguaiwu[i].GetComponent<TaldenixCaozuo>())
				{
					// Taldenix targets are set only for these weapon values. For other values the
					// target stays as it is.
					if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
					{
						this.shuaguaiwu[i].GetComponent<TaldenixCaozuo>().target = this.fj.transform;
						this.shuaguaiwu[i].GetComponent<TaldenixAnimation>().target = this.fj.transform;
					}
					if (this.shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo)
					{
						this.shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xuruotime = 0f;
						this.shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo = false;
						this.shuaguaiwu[i].GetComponent<TaldenixAnimation>().enabled = true;
						this.shuaguaiwu[i].GetComponent<TaldenixAnimation>().movebug = 50f;
						this.shuaguaiwu[i].GetComponent<TaldenixCaozuo>().enabled = true;
						this.shuaguaiwu[i].GetComponent<Xmyxunluo>().enabled = false;
					}
				}
				// Unlike Taldenix, these targets are set whatever the weapon value.
				if (this.shuaguaiwu[i].GetComponent<BTaldenixCaozuo>())
				{
					this.shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().target = this.fj.transform;
					this.shuaguaiwu[i].GetComponent<BTaldenixAnimation>().target = this.fj.transform;
					if (this.shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xunluo)
					{
						this.shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xuruotime = 0f;
						this.shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xunluo = false;
						this.shuaguaiwu[i].GetComponent<BTaldenixAnimation>().enabled = true;
						this.shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().enabled = true;
						this.shuaguaiwu[i].GetComponent<BXmyxunluo>().enabled = false;
					}
				}
				if (this.shuaguaiwu[i].GetComponent<XlxCaozuo>())
				{
					this.shuaguaiwu[i].GetComponent<XlxCaozuo>().target = this.fj.transform;
					this.shuaguaiwu[i].GetComponent<XlxAnimation>().target = this.fj.transform;
					if (this.shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo)
					{
						this.shuaguaiwu[i].GetComponent<XlxCaozuo>().xuruotime = 0f;
						this.shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo = false;
						this.shuaguaiwu[i].GetComponent<XlxAnimation>().enabled = true;
						this.shuaguaiwu[i].GetComponent<XlxAnimation>().movebug = 50f;
						this.shuaguaiwu[i].GetComponent<XlxCaozuo>().enabled = true;
						this.shuaguaiwu[i].GetComponent<Xlxxunluo>().enabled = false;
					}
				}
				if (this.shuaguaiwu[i].GetComponent<ZlxCaozuo>())
				{
					this.shuaguaiwu[i].GetComponent<ZlxCaozuo>().target = this.fj.transform;
					this.shuaguaiwu[i].GetComponent<ZlxAnimation>().target = this.fj.transform;
					if (this.shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo)
					{
						this.shuaguaiwu[i].GetComponent<ZlxCaozuo>().xuruotime = 0f;
						this.shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo = false;
						this.shuaguaiwu[i].GetComponent<ZlxAnimation>().enabled = true;
						this.shuaguaiwu[i].GetComponent<ZlxAnimation>().movebug = 50f;
						this.shuaguaiwu[i].GetComponent<ZlxCaozuo>().enabled = true;
						this.shuaguaiwu[i].GetComponent<Zlxxunluo>().enabled = false;
					}
				}
			}
		}
	}

	private void jingjie()
	{
		// Keeps the alert active until enter001 nearly finishes.
		this.lookpd = true;
		// One-time setup per alert, done while enter001 is in its first 0.2 s. texiaonum blocks
		// repeats until the clip ends.
		if (base.gameObject.GetComponent<Animation>()["enter001"].time < 0.2f && this.texiaonum == 0)
		{
			this.texiaonum = 1;
			if (this.lookren)
			{
				this.faxianpos = base.gameObject.GetComponent<ShixueCaozuo>().target.position;
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			}
			else
			{
				if (this.feibiaopos)
				{
					// The noise target is placed 1.35 units below the tagged object. If that
					// object is gone, faxianpos keeps its old value.
					this.faxianpos = this.feibiaopos.transform.position - new Vector3(0f, 1.35f, 0f);
				}
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			}
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			Vector3 angles = base.transform.rotation.eulerAngles;
			angles += new Vector3(0f, 0f, 0f);
			this.cc.eulerAngles = angles;
			// The marker appears 5.5 units above the enemy, facing its yaw; only its
			// Shixueshengyin child is left active.
			GameObject gantanObj = UnityEngine.Object.Instantiate<GameObject>(this.gantaohao, base.transform.position + new Vector3(0f, 5.5f, 0f), this.cc);
			gantanObj.GetComponent<gantan_texiao>().xmyshengyin.SetActive(false);
			gantanObj.GetComponent<gantan_texiao>().xlxshengyin.SetActive(false);
			gantanObj.GetComponent<gantan_texiao>().Shixueshengyin.SetActive(true);
			// The count grows only for alerts raised during a search; when it passes 2, the third
			// alert starts combat.
			if (this.jingjiepd)
			{
				this.gantannum++;
			}
			if (this.gantannum > 2)
			{
				this.kaishizhandou();
			}
		}
		base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
		base.gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
		base.gameObject.GetComponent<Animation>()["enter001"].speed = 0.9f * zhuangtai.shijianzanting;
		// On finishing the alert clip, searching begins. The agent speed 3.2 is not scaled by
		// shijianzanting, and clearing texiaonum lets the next alert spawn a marker again.
		if (base.gameObject.GetComponent<Animation>()["enter001"].time > base.gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
		{
			this.lookpd = false;
			this.jingjiepd = true;
			base.gameObject.GetComponent<NavMeshAgent>().speed = 3.2f;
			base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
			this.texiaonum = 0;
		}
		// While the hero caused the alert, the search point follows the hero on every frame of the
		// alert.
		if (this.lookren)
		{
			this.faxianpos = base.gameObject.GetComponent<ShixueCaozuo>().target.position;
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		}
	}
}
