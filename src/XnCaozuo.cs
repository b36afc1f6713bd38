/*
 * Drives a boss-type enemy each frame by setting the state enums on its XnAnimation and XnAttack
 * components, not by playing attacks itself. Start sets up the entry: it hides the body, removes
 * named child objects and picks random delays. It also offsets cc by zhuangtai.hard and caches the
 * "Bip01 Spine1" transform. Update runs a chain of gates: entry timers, a 0.3 s forced idle, a
 * death check, a guard meter (fytime) that picks counterattacks from life-band sequences, then
 * early returns before chase or guard logic. It reads shared state from static zhuangtai and
 * welnetro_ai fields and from components on target.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
public class XnCaozuo : MonoBehaviour
{
	/// <summary>
	/// Selects branches in Update: 1 uses three life bands for counterattacks, 2 uses only the
	/// middle sequence with a 4 s threshold, and 0 skips both the QTE/interaction idle lock and the
	/// closing guard block.
	/// </summary>
	public int zhonglei = 1;
	/// <summary>
	/// Each shibei object is activated at most once, when life falls below its band's threshold
	/// during a counterattack in that band; the matching pd flag records that it was shown.
	/// </summary>
	public GameObject shibei1;
	public bool shibei1pd;
	public GameObject shibei2;
	public bool shibei2pd;
	public GameObject shibei3;
	public bool shibei3pd;
	/// <summary>
	/// Counts down every frame, at full rate when zhuangtai.shijianzanting is exactly 1 and at half
	/// rate otherwise; while positive Update holds the xuruo state, and the counterattack block
	/// needs it at or below zero.
	/// </summary>
	public float xuruotime;
	public GameObject chibang;
	/// <summary>
	/// Decremented only on frames that get past the xuruo check, so it does not run down while
	/// xuruotime is positive.
	/// </summary>
	public float pomutime;
	public bool xunlu;
	public bool chuchang;
	/// <summary>
	/// Grows only while chuchang is true and is compared with chuchangtimesuiji to time the entry
	/// effect.
	/// </summary>
	private float timechuchang;
	public Transform target;
	public bool julijin;
	public GameObject chuchangxl;
	public bool chuchangpd;
	private float chuchangtimesuiji;
	private Transform[] trancc;
	public GameObject chuchangwuqi;
	private GameObject xj;
	public Transform Bip01_Spine1;
	private float paihuaizitai;
	public float cc;
	private float attack1time;
	/// <summary>
	/// Counts the first 0.3 s of frames that reach the forced-idle step; it only grows, so that
	/// step runs once per object.
	/// </summary>
	private float kaishibudongpd;
	public bool nan;
	public GameObject chuchangxj;
	public bool chuchang_new;
	private float chuchang_newtime;
	public bool kaichangdh;
	public bool kaichang_tiaoyue;
	public bool kaichang_paqiang = true;
	public bool kaichangover;
	private float tiaoyuetimesuiji;
	private float timesuiji;
	private float paihuaitime = 3f;
	/// <summary>
	/// Index into the current counterattack sequence, shared by all three life bands, so a band
	/// change resumes at the same index: index 2 left by band one makes band two start with
	/// attack7.
	/// </summary>
	private int pugong1num;
	private int pugong2num;
	/// <summary>
	/// Guard meter that rises while guarding, idle or in certain hit states and fires a
	/// counterattack once it passes 3 (or 4 for zhonglei 2).
	/// </summary>
	public float fytime;
	private int zhaohuannum;
	private bool huixuepd;
	/// <summary>
	/// Left at its last value during a QTE, so the chase check then uses a stale distance.
	/// </summary>
	private float dis;
	/// <summary>
	/// Grows every frame at 0.125/s for hard 1–2, 0.5/s for 3–4 and 0.75/s for 5–6.
	/// </summary>
	private float duoshantimejg = 5f;
	private float dicitime = 5f;
	private void Start()
	{
		this.xj = Camera.main.gameObject;
		if (!this.kaichangdh)
		{
			// The body starts hidden; it is shown here only when chuchangpd was already set and
			// chuchang is still false.
			base.gameObject.GetComponent<XnAnimation>().body.SetActive(false);
			if (this.chuchangxl != null)
			{
				// Without a prior chuchangpd, chuchang starts the entry timer that Update waits
				// on.
				if (!this.chuchangpd)
				{
					this.chuchang = true;
				}
				if (this.chuchangpd && !this.chuchang)
				{
					base.gameObject.GetComponent<XnAnimation>().body.SetActive(true);
				}
				// GetComponentsInChildren includes this object itself; the two named marker
				// children are destroyed and the named mesh is kept hidden as chuchangwuqi.
				this.trancc = base.gameObject.GetComponentsInChildren<Transform>();
				Transform[] array = this.trancc;
				for (int i = 0; i < array.Length; i++)
				{
					Transform transform = array[i];
					if (transform.gameObject.name == "guaichu")
					{
						UnityEngine.Object.Destroy(transform.gameObject);
					}
					if (transform.gameObject.name == "guaichu_new")
					{
						UnityEngine.Object.Destroy(transform.gameObject);
					}
					if (transform.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
					{
						this.chuchangwuqi = transform.gameObject;
						this.chuchangwuqi.SetActive(false);
					}
				}
				// Random.Range with ints excludes the upper bound, so the delay is 0 to 1.4 s in
				// 0.1 s steps.
				this.chuchangtimesuiji = UnityEngine.Random.Range(0, 15) * 0.1f;
			}
			else
			{
				// With no entry prefab, chuchangpd is set so Update never tries to instantiate a
				// null chuchangxl, and the body is shown at once.
				this.chuchang = false;
				this.chuchangpd = true;
				base.gameObject.GetComponent<XnAnimation>().body.SetActive(true);
			}
		}
		// cc is offset once: +0.2 for hard 1–2, +0.1 for 3–4, unchanged for 5 and −0.1 for 6.
		if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
		{
			this.cc += 0.2f;
		}
		else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
		{
			this.cc += 0.1f;
		}
		else if (zhuangtai.hard == 5)
		{
			this.cc = this.cc;
		}
		else if (zhuangtai.hard == 6)
		{
			this.cc -= 0.1f;
		}
		// A random delay of 0 to 0.99 s in 0.01 s steps that the tiaoyue opening spends in idle.
		this.tiaoyuetimesuiji = UnityEngine.Random.Range(0, 100) * 0.01f;
		// Rescanned after the removals above; Destroy is deferred to the end of the frame, so the
		// list may still hold them. If several children match the name, the last one found is
		// kept.
		this.trancc = base.gameObject.GetComponentsInChildren<Transform>();
		Transform[] array2 = this.trancc;
		for (int j = 0; j < array2.Length; j++)
		{
			Transform transform2 = array2[j];
			if (transform2.gameObject.name == "Bip01 Spine1")
			{
				this.Bip01_Spine1 = transform2;
			}
		}
	}
	private void Update()
	{
		if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
		{
			this.duoshantimejg += Time.deltaTime * 0.5f * 0.25f;
		}
		else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
		{
			this.duoshantimejg += Time.deltaTime * 0.5f;
		}
		else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
		{
			this.duoshantimejg += Time.deltaTime * 0.5f * 1.5f;
		}
		if (zhuangtai.shijianzanting == 1f)
		{
			this.xuruotime -= Time.deltaTime;
		}
		else
		{
			this.xuruotime -= Time.deltaTime * 0.5f;
		}
		if (!this.kaichangdh)
		{
			// Checked before the timer below is advanced. With a 0.5 s delay, the frame that
			// pushes timechuchang past 0.5 clears chuchang, and the effect spawns on the next
			// frame; chuchangpd stops it from spawning twice.
			if (!this.chuchangpd && this.timechuchang > this.chuchangtimesuiji)
			{
				this.chuchangpd = true;
				UnityEngine.Object.Instantiate<GameObject>(this.chuchangxl, base.gameObject.transform.position, base.gameObject.transform.rotation).GetComponent<TongYong_Appear>().Orig = base.gameObject.GetComponent<XnAnimation>().body;
			}
			// While waiting, the enemy plays its idle clip and skips all other behaviour.
			if (this.chuchang)
			{
				this.timechuchang += Time.deltaTime;
				if (this.timechuchang < this.chuchangtimesuiji)
				{
					base.gameObject.GetComponent<Animation>().Play("putongdaiji");
					return;
				}
				this.chuchang = false;
			}
			// After 0.4 s, if chuchangxj is assigned and not destroyed, it is activated and the
			// enemy idles, returning every frame; chuchang_new clears only once chuchangxj is null
			// or destroyed.
			if (this.chuchang_new)
			{
				this.chuchang_newtime += Time.deltaTime;
				if (this.chuchang_newtime > 0.4f)
				{
					if (this.chuchangxj)
					{
						this.chuchangxj.SetActive(true);
						base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
						return;
					}
					this.chuchang_new = false;
				}
			}
		}
		else
		{
			// Until kaichangover is set, the opening forces an attack. paqiang1 is chosen first
			// and replaced by tiaoyue when kaichang_tiaoyue is set; the tiaoyue path returns every
			// frame and shows idle for its first tiaoyuetimesuiji seconds.
			if (!this.kaichangover)
			{
				base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
				if (this.kaichang_paqiang)
				{
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.paqiang1;
				}
				if (this.kaichang_tiaoyue)
				{
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.tiaoyue;
                    this.timesuiji += Time.deltaTime;
					if (this.timesuiji < this.tiaoyuetimesuiji)
					{
						base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
					}
					return;
				}
			}
			if (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.idle)
			{
				this.chuchang_newtime += Time.deltaTime;
				if (this.chuchang_newtime < 0f)
				{
					return;
				}
			}
		}
		if (!zhuangtai.QTEpd)
		{
			this.dis = Vector3.Distance(this.target.position, base.gameObject.transform.position);
		}
		// The agent is turned off in these states; the chase branch further down is the only place
		// it is turned back on.
		if ((base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.idle || base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.runhou || base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack || base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit) && base.GetComponent<NavMeshAgent>())
		{
			base.GetComponent<NavMeshAgent>().enabled = false;
		}
		if (this.kaishibudongpd < 0.3f)
		{
			this.kaishibudongpd += Time.deltaTime;
			base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
			base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
			return;
		}
		// Nothing below runs once life reaches zero.
		if (base.gameObject.GetComponent<XnHit>().life <= 0f)
		{
			return;
		}
		// Counterattacks need zhuangtai.life_nan1, life and life_dunpai all positive and xuruotime
		// run out. While this holds, x and z are pinned to XnAttack.houkongfanpos each frame,
		// keeping the current height.
		if (zhuangtai.life_nan1 > 0f && this.xuruotime <= 0f && base.gameObject.GetComponent<XnHit>().life > 0f && base.gameObject.GetComponent<XnHit>().life_dunpai > 0f)
		{
			base.gameObject.transform.position = new Vector3(base.gameObject.GetComponent<XnAttack>().houkongfanpos.x, base.gameObject.transform.position.y, base.gameObject.GetComponent<XnAttack>().houkongfanpos.z);
			if ((base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack && base.gameObject.GetComponent<XnAttack>().state == XnAttack.Hero_Attack.fangyu) || base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.idle || (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit && base.gameObject.GetComponent<XnHit>().state == XnHit.Hero_Hit.fangyushouji) || (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit && base.gameObject.GetComponent<XnHit>().state == XnHit.Hero_Hit.hit1) || (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit && base.gameObject.GetComponent<XnHit>().state == XnHit.Hero_Hit.hit2) || (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit && base.gameObject.GetComponent<XnHit>().state == XnHit.Hero_Hit.hit3) || (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit && base.gameObject.GetComponent<XnHit>().state == XnHit.Hero_Hit.hit10))
			{
				// The meter gains 0.903/s at hard 1–2, 0.963/s at 3–4, 1.023/s at 5 and 1.084/s at
				// 6, so reaching 3 from 0 takes about 3.3 s at hard 1 and 2.8 s at hard 6. Other
				// hard values add nothing.
				if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
				{
					this.fytime += Time.deltaTime * 0.75f * 1.4f * 0.86f;
				}
				if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
				{
					this.fytime += Time.deltaTime * 0.8f * 1.4f * 0.86f;
				}
				if (zhuangtai.hard == 5)
				{
					this.fytime += Time.deltaTime * 0.85f * 1.4f * 0.86f;
				}
				if (zhuangtai.hard == 6)
				{
					this.fytime += Time.deltaTime * 0.9f * 1.4f * 0.86f;
				}
			}
			// Band one (zhonglei 1, life above 2000) cycles attack1 to attack4, resetting the
			// meter to 0 after each.
			if (this.fytime > 3f && this.zhonglei == 1 && base.gameObject.GetComponent<XnHit>().life > 2000f)
			{
				if (this.pugong1num == 0)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack1;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 1)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack2;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 2)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack3;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 3)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack4;
					this.pugong1num++;
					this.fytime = 0f;
				}
				if (this.pugong1num >= 4)
				{
					this.pugong1num = 0;
				}
				// This threshold is only checked when a band-one counterattack fires, so the
				// object appears only if life falls under 2500 while still above 2000.
				if (base.gameObject.GetComponent<XnHit>().life < 2500f && !this.shibei1pd)
				{
					this.shibei1pd = true;
					this.shibei1.SetActive(true);
				}
			}
			else if ((this.fytime > 3f && this.zhonglei == 1 && base.gameObject.GetComponent<XnHit>().life <= 2000f && base.gameObject.GetComponent<XnHit>().life > 1000f) || (this.fytime > 4f && this.zhonglei == 2))
			{
				// Band two cycles attack8, 5, 7 and 6. Some steps leave fytime at 1.2 or 1, not 0,
				// so the next attack comes sooner: at hard 3–4 from 1.2 it takes (3 − 1.2) / 0.963
				// ≈ 1.9 s.
				if (this.pugong1num == 0)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack8;
					this.pugong1num++;
					this.fytime = 1.2f;
				}
				else if (this.pugong1num == 1)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack5;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 2)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack7;
					this.pugong1num++;
					this.fytime = 1f;
				}
				else if (this.pugong1num == 3)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack6;
					this.pugong1num++;
					this.fytime = 0f;
				}
				if (this.pugong1num >= 4)
				{
					this.pugong1num = 0;
				}
				if (base.gameObject.GetComponent<XnHit>().life < 1600f && !this.shibei2pd)
				{
					this.shibei2pd = true;
					this.shibei2.SetActive(true);
				}
			}
			else if (this.fytime > 3f && this.zhonglei == 1 && base.gameObject.GetComponent<XnHit>().life <= 1000f && base.gameObject.GetComponent<XnHit>().life > 0f)
			{
				// Band three runs a ten-step sequence and leaves fytime at 1 or 2 after some steps
				// to shorten the wait before the next one.
				if (this.pugong1num == 0)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack9;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 1)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack10;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 2)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack2;
					this.pugong1num++;
					this.fytime = 1f;
				}
				else if (this.pugong1num == 3)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack7;
					this.pugong1num++;
					this.fytime = 2f;
				}
				else if (this.pugong1num == 4)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack4;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 5)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack8;
					this.pugong1num++;
					this.fytime = 1f;
				}
				else if (this.pugong1num == 6)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack3;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 7)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack6;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 8)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack1;
					this.pugong1num++;
					this.fytime = 0f;
				}
				else if (this.pugong1num == 9)
				{
					base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
					base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.attack5;
					this.pugong1num++;
					this.fytime = 0f;
				}
				if (this.pugong1num >= 10)
				{
					this.pugong1num = 0;
				}
				if (base.gameObject.GetComponent<XnHit>().life < 750f && !this.shibei3pd)
				{
					this.shibei3pd = true;
					this.shibei3.SetActive(true);
				}
			}
		}
		else if (this.fytime > 0f)
		{
			// Outside the counterattack conditions the meter drains at 10.85/s, emptying from 3 in
			// about 0.28 s. It may dip below zero for one frame before the next frame sets it to
			// 0.
			this.fytime -= Time.deltaTime * 10.85f;
		}
		else
		{
			this.fytime = 0f;
		}
		// While hit, no targeting, chase or guard logic runs.
		if (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit)
		{
			return;
		}
		// During a QTE or any of the three interaction states on the target, the enemy is held
		// idle.
		if (this.zhonglei != 0 && (zhuangtai.QTEpd || this.target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || this.target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || this.target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu))
		{
			base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
			return;
		}
		if (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack)
		{
			// While attacking, a target named "fj" that has idled over 2 s gets this enemy set as
			// its target_guai.
			if (this.target.name == "fj" && this.target.GetComponent<caozuo_nan1>().target_idletime > 2f)
			{
				this.target.GetComponent<PersonAnimation_nan1>().target_guai = base.gameObject.transform;
			}
			return;
		}
		if (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.jumpdaiji)
		{
			return;
		}
		if (base.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.jumpluodi)
		{
			return;
		}
		if (this.target.name == "fj" && this.target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
		{
			return;
		}
		// An inactive target is replaced by the target of the guai on XnHit.wupin, on both this
		// component and XnAnimation; dis for this frame was already measured against the old
		// target.
		if (!this.target.gameObject.activeSelf)
		{
			base.GetComponent<XnAnimation>().target = base.gameObject.GetComponent<XnHit>().wupin.GetComponent<guai>().target;
			this.target = base.gameObject.GetComponent<XnHit>().wupin.GetComponent<guai>().target;
		}
		if (this.xuruotime > 0f)
		{
			base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.xuruo;
			return;
		}
		this.pomutime -= Time.deltaTime;
		if (this.pomutime > 0f)
		{
			base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.pomu;
			return;
		}
		if (this.xunlu)
		{
			// Beyond 11.5 the agent chases with speed and walk-clip speed scaled by
			// zhuangtai.shijianzanting. Between 11 and 11.5 the agent's enabled flag is left
			// unchanged, unless the state check earlier in Update turned it off; other distances
			// at or under 11.5 turn it off.
			if (this.dis > 11.5f)
			{
				base.GetComponent<NavMeshAgent>().enabled = true;
				base.GetComponent<NavMeshAgent>().SetDestination(this.target.transform.position);
				base.GetComponent<NavMeshAgent>().speed = 5f * zhuangtai.shijianzanting;
				base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.die;
				base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
				base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
				return;
			}
			if (!(this.dis < 11.5f && this.dis > 11f))
			{
				base.GetComponent<NavMeshAgent>().enabled = false;
			}
		}
		else
		{
			base.GetComponent<NavMeshAgent>().enabled = false;
		}
		// Once the guard clip passes 1.5 s it is wound back to 0.2 s, so the guard pose loops
		// inside that segment for as long as guarding lasts.
		if (this.zhonglei == 1 || this.zhonglei == 2)
		{
			// The boss guards while the player is in any attack other than miss, daodimiss or
			// fangyu1–3, or while welnetro_ai.jileinengliang is above 3. Guarding feeds fytime, and
			// fytime drives the counterattacks.
			if ((this.target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && this.target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && this.target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && this.target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && this.target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3) || welnetro_ai.jileinengliang > 3f)
			{
				base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
				base.gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.fangyu;
				if (base.gameObject.GetComponent<Animation>()["fangyu"].time > 1.5f)
				{
					base.gameObject.GetComponent<Animation>()["fangyu"].time = 0.2f;
				}
				return;
			}
			// When the guard condition fails, zhonglei 1 and 2 fall back to idle.
			base.gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
		}
	}
}
