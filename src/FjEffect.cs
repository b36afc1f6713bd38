/*
 * Drives the visual side of one player character every frame. It reads the animation state from
 * FjAnimation, the attack state from FjAttack and the current clip time from the Animation
 * component, and from these it spawns effect prefabs, switches persistent effect objects held by
 * PersonEffect_nan1 on and off, and starts camera shakes. Start fills a few PersonEffect_nan1
 * prefab slots and creates the ghost object that the dazhao1_2 attack later drives. Update first
 * decides whether the pofangcaizhi1 overlay is shown, using the static misstimecc timer, then runs
 * one branch per attack state, where time windows on the clip fire effects once through the chufa
 * latch.
 */
using UnityEngine;

/// <summary>
/// Every GetComponent call here reads from the same GameObject, so FjAnimation, FjAttack, FjCaozuo,
/// FjHit, PersonEffect_nan1, Animation and CharacterController must sit beside this component.
/// Camera.main must carry both CameraShake and CameraShake1. Components are looked up again on each
/// use rather than stored, so a component replaced at runtime is picked up on the next call.
/// </summary>
public class FjEffect : MonoBehaviour
{
    /// <summary>
    /// Overlay object that is shown and hidden with SetActive together with its material's _Alpha
    /// float. Alpha is lifted from 0 to 1 when the overlay is shown and dropped to 0 when it is
    /// hidden, so the float and the active flag move together. Start disables its
    /// SkinnedMeshRenderer, so the object needs that component, which GetComponent&lt;Renderer&gt;
    /// also returns.
    /// </summary>
    public GameObject pofangcaizhi1;
    public GameObject pofangcaizhi2;
    /// <summary>
    /// Prefab for the projectile spawned three at a time by fuzi_xulizadi and once by fuzi_penhuo.
    /// Its HouziQuantou.guai must name an object that also has HouziQuantou, because the spawning
    /// code writes this character into that second object's guai.
    /// </summary>
    public GameObject jianqi;
    /// <summary>
    /// Prefab spawned once by fuzi_baohuo, in the same frame that sets FjCaozuo.baohuopd, and
    /// placed with an all-zero rotation rather than one that follows the character's facing.
    /// </summary>
    public GameObject baohuo;
    /// <summary>
    /// Once-per-window latch shared by every attack branch. A branch spawns only while it is false
    /// and sets it true at once; it returns to false only on a frame whose clip time lies outside
    /// all of that branch's windows. With a window of 0.36 to 0.5 s, frames at 0.37, 0.40 and 0.49
    /// s spawn once, and the flag clears on the first frame past 0.5 s. A time exactly on a
    /// boundary, such as 0.5, matches neither test and leaves the flag unchanged.
    /// </summary>
    private bool chufa;
    /// <summary>
    /// Fire versions of fuzi attack effects. fuziattack1huo, fuziattack2huo and fuzixulihengkanhuo
    /// are prefabs instantiated in place of the PersonEffect_nan1 effect whenever FjCaozuo.baohuopd
    /// is true.
    /// </summary>
    public GameObject fuziattack1huo;
    public GameObject fuziattack2huo;
    /// <summary>
    /// Unlike its neighbours this is a live object that is switched on and off rather than
    /// instantiated. It is on only during fuzi_zhongattack while baohuopd is set; every other
    /// attack state and the non-attack path switch it off.
    /// </summary>
    public GameObject fuzizhongattackhuo;
    public GameObject fuzixulihengkanhuo;
    /// <summary>
    /// Prefab spawned by zhouyin_nuhou; as with jianqi, the object named by its HouziQuantou.guai
    /// receives this character as its own guai.
    /// </summary>
    public GameObject nuhou;
    /// <summary>
    /// Prefab dropped above the FjCaozuo target by zhouyin_yunshi; it needs a Wmyunshishadow
    /// component, whose fj field is set to the target's GameObject.
    /// </summary>
    public GameObject yunshishadow;
    /// <summary>
    /// Countdown that keeps pofangcaizhi1 visible for a short time after certain states end. Being
    /// static, one value is shared by every FjEffect instance and can be read by other classes as
    /// FjEffect.misstimecc. It is set to 1 by the states listed in Update and decays at 3 per
    /// second, so it holds the overlay for about a third of a second. Nothing clamps it, so it
    /// keeps falling below zero until it is set again.
    /// </summary>
    public static float misstimecc = 0;	
	/// <summary>
	/// Runs once before the first Update. It hides the overlay's skinned mesh, fills three
	/// PersonEffect_nan1 prefab slots from Resources, and creates the ghost instance that dazhao1_2
	/// calls Ghost_DZ on, so that branch depends on this method having run.
	/// </summary>
	void Start()
	{
     // Only the SkinnedMeshRenderer component is disabled here; the overlay logic in Update works
     // through SetActive and the material's _Alpha and never touches this enabled flag.
     pofangcaizhi1.GetComponent<SkinnedMeshRenderer>().enabled = false;
		// Resources.Load returns null when no asset exists at the path, and the as-cast also gives
		// null for an asset that is not a GameObject, so a missing texiaonew asset leaves its slot
		// null and the attack that instantiates it fails. zhongbianxing serves
		// shuangchi_attackzhongbianxing, shuangchi_zuhe1 the shuangchi_zuhe1_1 and _1_2 states,
		// and shuangchi_zuhe4 the shuangchi_zuhe4 state.
		this.GetComponent<PersonEffect_nan1>().zhongbianxing=Resources.Load("texiaonew/zhongbianxing") as GameObject;
		this.GetComponent<PersonEffect_nan1>().shuangchi_zuhe1=Resources.Load("texiaonew/shuangchi_zuhe1") as GameObject;
		this.GetComponent<PersonEffect_nan1>().shuangchi_zuhe4=Resources.Load("texiaonew/shuangchi_zuhe4") as GameObject;
		
		// A ghost prefab assigned in the inspector is kept; the texiao/lh_Ghost asset is loaded
		// only as a fallback when the slot is empty.
		if(this.GetComponent<PersonEffect_nan1>().Ghost_dazhao==null)
		{
		this.GetComponent<PersonEffect_nan1>().Ghost_dazhao=	Resources.Load("texiao/lh_Ghost") as GameObject;
		                                                    }
			// One ghost instance is created per character at its current position and rotation and
			// stored in ghostcc_dazhao; dazhao1_2 later calls Ghost_DZ on its HF_GhostController,
			// so the prefab must carry that component.
			this.GetComponent<PersonEffect_nan1>().ghostcc_dazhao	=Instantiate(this.GetComponent<PersonEffect_nan1>().Ghost_dazhao, this.gameObject.transform.position, this.gameObject.transform.rotation);
			// Parenting makes the ghost move and turn with the character; setting transform.parent
			// keeps its world pose at the moment of parenting.
			this.GetComponent<PersonEffect_nan1>().ghostcc_dazhao.transform.parent=this.gameObject.transform;
	}

    /// <summary>
    /// Scratch rotation reused by every spawn. Each branch sets its eulerAngles just before an
    /// Instantiate, so the order of assignment and spawn decides which rotation each effect gets.
    /// The recurring (270, 0, 0) used before chentu dust prefabs is absolute and ignores the
    /// character's facing; the other values add an offset to the character's own Euler angles.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// Per frame, in order: update misstimecc, set the overlay, cancel the hold at low life, then
    /// either run the attack effect branches or, outside the attack state, switch persistent
    /// effects off. Only the attack path can return early, through the distance test, which skips
    /// the effect branches but not the overlay work before it.
    /// </summary>
    void Update()
    {
		// Timer update. Inside the attack state the listed FjAttack states refill the timer; any
		// other attack, and every non-attack state, takes the decay path instead.
		if (this.gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack)
		{
			// These states pin misstimecc at 1 on every frame they last, so the overlay's hold
			// starts counting down only once the character leaves them.
			if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhengtuo || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhengtuo_fuhuo || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhouyin_nuhou || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dazhao1_2 || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhouyin_zhongji || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhouyin_yunshi || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.miss || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.daodimiss || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.quan_shanbi)
			{
				misstimecc = 1;
			}
			else
			{
				// On hard values 3 through 6 the timer decays at 3 per second; both tests apply
				// the same rate. At 60 frames per second deltaTime is about 0.0167, so each frame
				// removes 0.05 and a full value of 1 reaches zero after 20 frames, about 0.33 s.
				if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
				{
					misstimecc -= Time.deltaTime * 3;
				}
				else
				if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
				{
					misstimecc -= Time.deltaTime * 3;
				}
				else
				{
					// On any other hard value the hold is dropped at once, so the overlay
					// disappears on the first frame after the listed states end.
					misstimecc = 0;
				}
				// When FjCaozuo.renjipd is set the timer is zeroed whatever the hard value, so no
				// hold takes place.
				if (this.gameObject.GetComponent<FjCaozuo>().renjipd)
				{
					misstimecc = 0;
				}
			}
		}
		else
		{
			// Same decay as in the attack path, so leaving the attack state does not cut a running
			// hold short on hard values 3 to 6.
			if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
			{
				misstimecc -= Time.deltaTime * 3;
			}
			else
			if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
			{
				misstimecc -= Time.deltaTime * 3;
			}
			else
			{
				misstimecc = 0;
			}
			if (this.gameObject.GetComponent<FjCaozuo>().renjipd)
			{
				misstimecc = 0;
			}
		}
#region//玩家攻击时的碰防
        // Overlay visibility. Outside the attack state it follows misstimecc, unless
        // FjCaozuo.zhonglei is 30, which hides it outright.
        if (this.gameObject.GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack)
        {
			if (this.gameObject.GetComponent<FjCaozuo>().zhonglei != 30)
			{
				// A timer at or below zero hides the overlay; since the timer is not clamped,
				// negative values land here as well.
				if (misstimecc <= 0)
				{
					pofangcaizhi1.SetActive(false);
					// The material's _Alpha is set to 0 only while it is still above zero, keeping
					// the float matched to the hidden state without writing it every frame.
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				else
				{
					// A positive timer shows the overlay and lifts _Alpha from exactly 0 to 1; any
					// other nonzero alpha is left as it is.
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
			}
			else
			{
				// zhonglei 30 hides the overlay regardless of the timer.
				pofangcaizhi1.SetActive(false);
				if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
				{
					pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
				}
			}
        }

        else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dmzhongji3 && this.gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.6f || (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_xuligongji && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.2f || (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attackzhong1 || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attackzhong2 || (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attackzhong3 && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.35f || (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_zhongduangongji2 && this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.88f || (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_xuligongji1 && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.4f || (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.quan_zuhe5_3 || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhengtuo || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhengtuo_fuhuo || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_fangfanchenggong || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_attackzhongbianxing || this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_attackzhong1 && this.gameObject.GetComponent<FjAttack>().shuangchi_fangfanpd)))))))
		{
			// In the states named by the condition above, the overlay is forced on and the timer
			// zeroed, so no hold remains after they end. It matches dmzhongji3 before 1.6 s of
			// xuligongji_01, qiang_xuligongji before 1.2 s, dajian_attackzhong3 before 1.35 s,
			// dajian_zhongduangongji2 before 0.88 s, dajian_xuligongji1 before 2.4 s, and several
			// states at any time. Since && binds tighter than ||, shuangchi_attackzhong1 counts
			// only while FjAttack.shuangchi_fangfanpd is true. zhengtuo and zhengtuo_fuhuo also
			// refill the timer earlier in Update, but this block runs later and leaves it at 0.
			misstimecc = 0;
			// The overlay stays up for the whole matched span, not only while a strike window is
			// open.
			pofangcaizhi1.SetActive(true);
			if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
			{
				pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
			}
		}
		else
		{
			// Remaining attack states fall back to the timer rule used outside attack; with
			// zhonglei 30 nothing is changed here, and the fuzi branches further down may still
			// override the overlay in this frame.
			if (this.gameObject.GetComponent<FjCaozuo>().zhonglei != 30)
			{
				if (misstimecc <= 0)
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
			}
		}


        // Below 35 life the hold is cancelled. This runs after visibility was decided, so an
        // overlay shown this frame stays until the next frame, when it hides unless a listed state
        // has refilled the timer earlier in that frame.
        if (this.gameObject.GetComponent<FjHit>().life < 35)
        {
            misstimecc = 0;
        }
#endregion
        
        #region//玩家攻击且未操作其他动作时
		// Attack path: first close persistent effects owned by a different state, then, in one
		// scene, skip everything when the camera is far, then run the branch for the current
		// FjAttack state.
		if (this.gameObject.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack)
		{
            //摧毁技能特效
            if (this.GetComponent<PersonEffect_nan1>().huali2.active && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmzhongji3)
			{
				// huali2 belongs to dmzhongji3; any other attack state turns it and its children
				// off.
				this.GetComponent<PersonEffect_nan1>().huali2.SetActiveRecursively(false);
            }
            // qianggongji1 is owned by qiang_attack1 and qianggongji3 by qiang_attack3; each is
            // switched off as soon as another attack takes over.
            if (this.GetComponent<PersonEffect_nan1>().qianggongji1.active && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_attack1)
			{
				this.GetComponent<PersonEffect_nan1>().qianggongji1.SetActiveRecursively(false);
            }
			if (this.GetComponent<PersonEffect_nan1>().qianggongji3.active && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_attack3)
			{
				this.GetComponent<PersonEffect_nan1>().qianggongji3.SetActiveRecursively(false);
            }
            // dajiantingdun2 is shared by dajian_zhongduangongji2, quan_zuhe2_3 and quan_zuhe5_3,
            // which move it to different local z positions, so it stays on only while one of those
            // three is running.
            if (this.GetComponent<PersonEffect_nan1>().dajiantingdun2.active && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_zhongduangongji2 && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.quan_zuhe2_3 && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.quan_zuhe5_3)
			{
				this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(false);
            }
            // dajianxuanfengzhan is used by both dajian_xuligongji1 and fuzi_zhongattack, so
            // either state keeps it alive.
            if (this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.active && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_xuligongji1 && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.fuzi_zhongattack)
			{
				this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.SetActive(false);
            }
			// The first operand is Unity's object truth test, false for an unassigned or destroyed
			// reference; activeSelf then avoids calling SetActive on an object that is already
			// off.
			if (fuzizhongattackhuo && fuzizhongattackhuo.activeSelf && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.fuzi_zhongattack)
			{
				fuzizhongattackhuo.SetActive(false);
			}

            #region 在特定场景中，镜头离主角较远时跳过特效播放以提升性能
            // The states dazhao1_2 and dmyuancheng_feibiao keep their effects at any distance,
            // even in this scene.
            if (zhuangtai.cjname == "sence_zhulindaroubo" && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dazhao1_2 && this.gameObject.GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmyuancheng_feibiao)
            {
                // Squared distance avoids a square root. A camera 15 units away on both x and z
                // gives 225 + 225 = 450, above 400, so the effects are skipped.
                float sqrdis = Vector3.SqrMagnitude(this.transform.position - Camera.main.transform.position);
                if (sqrdis > 20*20)
                {
                    // Leaves Update for this frame, so no branch below spawns or toggles anything;
                    // the cleanup above has already run, and chufa keeps whatever value it had.
                    return;
                }
            }
            #endregion

            #region//玩家普通攻击特效播放
            // Each branch below follows one pattern: read the clip time for the current state,
            // fire the effects for a window while chufa is false, and clear chufa when the time is
            // outside every window. attackzhong1 fires once between 0.36 and 0.5 s of
            // zhonggongji_1.
            if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.attackzhong1)
            {
                // Animation[name] returns null for a clip that is not on the component, so every
                // clip name read in these branches must exist there; the clip name often differs
                // from the state name.
                if (this.gameObject.GetComponent<Animation>()["zhonggongji_1"].time > 0.36f && this.gameObject.GetComponent<Animation>()["zhonggongji_1"].time < 0.5f && this.chufa == false)
                {
					chufa = true;
					// The effect's yaw is the character's plus 180 degrees, so its forward axis
					// points opposite to the character's; it is placed 0.23 above the
					// putonggongjitarget marker.
					cc.eulerAngles = transform.rotation.eulerAngles + new Vector3(0, 180, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().putonggongji1, this.GetComponent<PersonEffect_nan1>().putonggongjitarget.transform.position + new Vector3(0, 0.23f, 0), cc); 
					// Dust is laid with the absolute (270, 0, 0) rotation, 0.2 above the
					// character's pivot.
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_qianggongji2, transform.position + new Vector3(0, 0.2f, 0), cc); 

				}
				else if (this.gameObject.GetComponent<Animation>()["zhonggongji_1"].time > 0.5f ||this.gameObject.GetComponent<Animation>()["zhonggongji_1"].time < 0.36f)
				{
					// Clears the latch only outside 0.36 to 0.5 s, so one pass through the clip
					// yields one spawn.
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.attackzhong2)
			{
				// attackzhong2 reads the zhonggongji_3 clip and fires between 0.2 and 0.4 s,
				// rolling the effect by -28 degrees in addition to the 180-degree yaw.
				if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time >0.2f && this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,-28);
					Instantiate(this.GetComponent<PersonEffect_nan1>().putonggongji5, this.GetComponent<PersonEffect_nan1>().attackzhongtarget.transform.position + new Vector3(0, 0f, 0), cc); 
				}
				else if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.4f || this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.2f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.attackzhong3)
			{
				// attackzhong3 reads zhonggongji_4 and fires between 0.28 and 0.45 s, adding a
				// dust burst one unit ahead and a camera shake.
				if (this.gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0.28f && this.gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.45000002f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().putonggongji3, this.GetComponent<PersonEffect_nan1>().putonggongjitarget.transform.position + new Vector3(0, 0.5f, 0), cc); 
					cc.eulerAngles=new Vector3(270, 0, 0);
					// transform.forward*1 moves the dust one unit along the character's facing;
					// for a character at the origin facing +z it lands at (0, 0.2, 1).
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc);
					// Shake is called on the CameraShake attached to Camera.main; if the main
					// camera or that component is missing, this line throws.
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0.45000002f || this.gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.28f)
				{
					chufa = false;
				}
			}

			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zuhe3_1)
			{
				// zuhe3_1 has four windows, 0.05 to 0.15, 0.25 to 0.35, 0.4 to 0.5 and 0.58 to
				// 0.68 s, each spawning jian_zuhe3_1 at its own height and tilt. All four share
				// one latch, so a frame must land in a gap between windows for the next window to
				// fire; if no frame falls in a gap, the next window is skipped.
				if (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.05f && this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.15f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-43,110,188);
					Instantiate(this.GetComponent<PersonEffect_nan1>().jian_zuhe3_1, transform.position + new Vector3(0, 1.7f, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0), cc); 
				}
				else if (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time>0.25f && this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.35f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(112,-90,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().jian_zuhe3_1, transform.position + new Vector3(0, 1.1f, 0), cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time>0.4f && this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.5f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(27,110,353);
					Instantiate(this.GetComponent<PersonEffect_nan1>().jian_zuhe3_1, transform.position + new Vector3(0, 1.6f, 0)+transform.forward*1, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0), cc); 
				}
				else if (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time>0.58f && this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.68f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(8,-90,-179);
					Instantiate(this.GetComponent<PersonEffect_nan1>().jian_zuhe3_1, transform.position + new Vector3(0, 1.2f, 0)+transform.forward*1, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.05f || (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.15f && this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.25f || (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.35f && this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.4f || (this.gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.5f && this.gameObject.GetComponent<Animation>()["zuhe3_1"].time < 0.58f || this.gameObject.GetComponent<Animation>()["zuhe3_1"].time>0.68f))))
				{
					// Clears the latch in any gap between the four windows, before the first and
					// after 0.68 s.
					chufa = false;
				}

			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zuhe4_2)
			{
				// zuhe4_2 fires putonggongji5 twice, at 0.23 to 0.35 and 0.5 to 0.6 s, the second
				// lower and only half a unit forward; the 0.35 to 0.5 s gap resets the latch
				// between them.
				if (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.23f && this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.35f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(225,270,234);
					Instantiate(this.GetComponent<PersonEffect_nan1>().putonggongji5, this.GetComponent<PersonEffect_nan1>().putonggongjitarget.transform.position + new Vector3(0, 1.7f, 0)+transform.forward*1, cc); 
				}
				else if (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.5f && this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.6f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(217,275,234);
					Instantiate(this.GetComponent<PersonEffect_nan1>().putonggongji5, this.GetComponent<PersonEffect_nan1>().putonggongjitarget.transform.position + new Vector3(0, 1.2f, 0)+transform.forward*0.5f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.23f || (this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.35f && this.gameObject.GetComponent<Animation>()["zuhe4_2"].time < 0.5f || this.gameObject.GetComponent<Animation>()["zuhe4_2"].time > 0.6f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.kongzhongji)
			{
				// kongzhongji fires a dust burst 3 units ahead and 0.58 below the pivot at 0.4 to
				// 0.5 s, then at 0.56 to 0.66 s two chenturun puffs, one at each of youjiaotarget
				// and zuojiaotarget, pushed 2 units forward.
				if (this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.4f && this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.5f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, -0.58f, 0)+transform.forward*3, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.56f && this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.66f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles;
					Instantiate(this.GetComponent<PersonEffect_nan1>().chenturun, this.GetComponent<PersonEffect_nan1>().youjiaotarget.transform.position + new Vector3(0, -0.15f, 0)+transform.forward*2, cc); 
					Instantiate(this.GetComponent<PersonEffect_nan1>().chenturun, this.GetComponent<PersonEffect_nan1>().zuojiaotarget.transform.position + new Vector3(0, -0.15f, 0)+transform.forward*2, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.4f || (this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.5f && this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time < 0.56f || this.gameObject.GetComponent<Animation>()["kongzhongZgongji"].time > 0.66f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dmzhongji3)
			{
				// huali2 is held on from 0.5 to 1.5 s of xuligongji_01 and turned off after 1.55
				// s; between 1.5 and 1.55 s it is left as it was. This toggle has no latch and
				// runs every frame.
				if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 0.5f && this.gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.5f)
				{
					if (!this.GetComponent<PersonEffect_nan1>().huali2.active)
					{
						this.GetComponent<PersonEffect_nan1>().huali2.SetActiveRecursively(true);
					}
				}
				else if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.55f)
				{
					this.GetComponent<PersonEffect_nan1>().huali2.SetActiveRecursively(false);
				}
				// The strike at 1.4 to 1.6 s uses the latch, independently of the huali2 toggle
				// above, which runs whether or not chufa is set.
				if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.4f && this.gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.6f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().xuli_big, this.GetComponent<PersonEffect_nan1>().putonggongjitarget.transform.position + new Vector3(0,0.5f, 0), cc); 
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_qianggongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.6f || this.gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.4f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dmyuancheng_feibiao)
			{
				// dmyuancheng_feibiao throws projectiles in three windows, 0.15 to 0.3, 0.4 to
				// 0.55 and 0.7 to 0.85 s. The first two spawn one jianqi_feibiao each and the
				// third spawns three, so a full pass releases five.
				if (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.15f && this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.3f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.4f && this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.55f && this.chufa == false || this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.7f && this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.85f && this.chufa == false))
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,90);
					// Each projectile starts 0.2 above kongjianqitarget; its spawn rotation is
					// replaced by the LookAt that follows.
					GameObject feibiao1 = Instantiate(this.GetComponent<PersonEffect_nan1>().jianqi_feibiao, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.2f, 0), cc);
					// LookAt turns the projectile's forward axis toward FjAnimation.target; the
					// 172-degree pitch added next is applied in local Euler angles on top of that
					// aim.
					feibiao1.transform.LookAt(this.gameObject.GetComponent<FjAnimation>().target);
					feibiao1.transform.localEulerAngles += new Vector3(172, 0, 0);
					// guai on the projectile's HouziQuantou is set to this character, so the
					// prefab must carry that component.
					feibiao1.GetComponent<HouziQuantou>().guai = this.gameObject;
                   
					// Only the third window adds the two extra projectiles, fanned 10 degrees of
					// yaw to either side of the first.
					if (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.7f)
					{
						GameObject feibiao2 = Instantiate(this.GetComponent<PersonEffect_nan1>().jianqi_feibiao, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.2f, 0), cc);
						GameObject feibiao3 = Instantiate(this.GetComponent<PersonEffect_nan1>().jianqi_feibiao, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.2f, 0), cc);
						feibiao2.transform.LookAt(this.gameObject.GetComponent<FjAnimation>().target);
						feibiao2.transform.localEulerAngles += new Vector3(172, 10, 0);
						feibiao3.transform.LookAt(this.gameObject.GetComponent<FjAnimation>().target);
						feibiao3.transform.localEulerAngles += new Vector3(172, -10, 0);
						feibiao2.GetComponent<HouziQuantou>().guai = this.gameObject;
						feibiao3.GetComponent<HouziQuantou>().guai = this.gameObject;

					}
				}
				else if (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.15f || (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.3f && this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.4f || (this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.55f && this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.7f || this.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time > 0.85f)))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhengtuo)
			{
				// zhengtuo fires at 0.49 to 0.7 s of its clip: the zhengtuo effect 1.2 below the
				// pivot, a dust burst and a camera shake.
				if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.49f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles;
					Instantiate(this.GetComponent<PersonEffect_nan1>().zhengtuo, transform.position + new Vector3(0, -1.2f, 0), cc);
					cc.eulerAngles = new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0), cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.5, 6);
					// shoubing_shake.Shake runs only when FjCaozuo.renjipd is false.
					if (!this.gameObject.GetComponent<FjCaozuo>().renjipd)
					{
						shoubing_shake.Shake(this.gameObject, 2.0f, 0.6f);
					}
				}
				else if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.7f || this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.49f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhengtuo_fuhuo)
			{
				// zhengtuo_fuhuo reuses the zhengtuo clip and window but spawns zhouyintexiaonew
				// half a unit up instead of the dust burst, and makes no shoubing_shake call.
				if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.49f && this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles;
					Instantiate(this.GetComponent<PersonEffect_nan1>().zhengtuo, transform.position + new Vector3(0, -1.2f, 0), cc);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().zhouyintexiaonew, transform.position + new Vector3(0, 0.5f, 0), cc);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.5, 6);
				}
				else if (this.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.7f || this.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.49f)
				{
					chufa = false;
				}
			}

			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.hejiu)
			{
				// hejiu spawns nothing; its window at 1.1 to 1.3 s of the hejiu clip changes state
				// instead.
				if (this.gameObject.GetComponent<Animation>()["hejiu"].time > 1.1f && this.gameObject.GetComponent<Animation>()["hejiu"].time < 1.3f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					// Adds 258 to FjHit.life once per pass through the window, thanks to the
					// latch; this code applies no upper bound.
					this.gameObject.GetComponent<FjHit>().life += 258;
				}
				else if (this.gameObject.GetComponent<Animation>()["hejiu"].time > 1.3f || this.gameObject.GetComponent<Animation>()["hejiu"].time < 1.1f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhouyin_nuhou)
			{
				// zhouyin_nuhou fires at 0.45 to 0.65 s, spawning the nuhou prefab at the
				// character's position.
				if (this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.45f && this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.65f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					GameObject fj = Instantiate(nuhou, transform.position + new Vector3(0, 0, 0), cc);
					// Follows two links: the spawned object's HouziQuantou.guai names a second
					// object, and that object's HouziQuantou.guai is set to this character. Both
					// objects need HouziQuantou and the first link must already be set in the
					// prefab.
					fj.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = this.gameObject;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.65f || this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.45f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhouyin_zhongji)
			{
				// zhouyin_zhongji reads the zhouyin_baozou clip and fires at 1.2 to 1.35 s:
				// zhouyintexiaonew half a unit ahead and 0.8 up, then flat dust one unit ahead.
				if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 1.2f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.35f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().zhouyintexiaonew, transform.position + new Vector3(0, 0.8f, 0)+transform.forward*0.5f, cc);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 1.35f || this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.2f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.zhouyin_yunshi)
			{
				// zhouyin_yunshi uses the same clip with two windows: at 0.9 to 1.05 s it drops
				// yunshishadow over the target, and at 1.2 to 1.35 s it adds dust and a shake at
				// the character.
				if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.9f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.05f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(90,0,0);
					// The shadow takes x and z from FjCaozuo.target and y from the character, plus
					// 3.58. With the character at y 0 and the target at (4, 1, 6), it spawns at
					// (4, 3.58, 6); the target's own height is ignored.
					GameObject xj = Instantiate(yunshishadow, new Vector3(this.gameObject.GetComponent<FjCaozuo>().target.position.x, this.gameObject.transform.position.y, this.gameObject.GetComponent<FjCaozuo>().target.position.z) + new Vector3(0, 3.58f, 0), cc);
					// Wmyunshishadow.fj receives the target's GameObject, so FjCaozuo.target must
					// be set whenever this state runs.
					xj.GetComponent<Wmyunshishadow>().fj = this.gameObject.GetComponent<FjCaozuo>().target.gameObject;
				}
				else if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 1.2f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.35f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 0.9f || (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 1.05f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.2f || this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 1.35f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dazhao1_2)
			{
				// dazhao1_2 fires at 0.45 to 0.65 s of the dazhao clip: two effects half a unit
				// up, the ghost's Ghost_DZ call, a dust burst and a camera shake.
				if (this.gameObject.GetComponent<Animation>()["dazhao"].time > 0.45f && this.gameObject.GetComponent<Animation>()["dazhao"].time < 0.65f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().zhouyintexiaocc, transform.position + new Vector3(0, 0.5f, 0), cc);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dazhaonew, transform.position + new Vector3(0, 0.5f, 0), cc);
					// ghostcc_dazhao is the child instance created in Start; this call needs Start
					// to have run and the ghost to still exist.
					this.GetComponent<PersonEffect_nan1>().ghostcc_dazhao.GetComponent<HF_GhostController>().Ghost_DZ();
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0), cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 8);
				}
				else if (this.gameObject.GetComponent<Animation>()["dazhao"].time > 0.65f || this.gameObject.GetComponent<Animation>()["dazhao"].time < 0.45f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_attack1)
			{
				// qiang_attack1 has no latch: qianggongji1 is switched on every frame between 0.15
				// and 0.45 s of qiang_putonggongji1 and off outside it.
				if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0.15f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.45f)
				{
					this.GetComponent<PersonEffect_nan1>().qianggongji1.SetActive(true);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0.45f || this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.15f)
				{
					this.GetComponent<PersonEffect_nan1>().qianggongji1.SetActive(false);
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_attack2)
			{
				// qiang_attack2 fires qianggongji2_1 at 0.25 to 0.4 s and again at 0.5 to 0.65 s,
				// the second one unit lower and with a dust burst; the 0.4 to 0.5 s gap clears the
				// latch between them.
				if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.25f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(43,195,142);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().qianggongji2_1target.transform.position + new Vector3(0, 0, 0), cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.5f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.65f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(4,195,184);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().qianggongji2_1target.transform.position + new Vector3(0, -1f, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_qianggongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc); 
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.25f || (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.4f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.5f || this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.65f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_attack3)
			{
				// qiang_attack3 mirrors qiang_attack1 for qianggongji3, on from 0.1 to 0.45 s.
				if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.1f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.45f)
				{
					this.GetComponent<PersonEffect_nan1>().qianggongji3.SetActive(true);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.45f || this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.1f)
				{
					this.GetComponent<PersonEffect_nan1>().qianggongji3.SetActive(false);
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_attack4)
			{
				// qiang_attack4 fires once at 0.9 to 1.1 s. The order of cc assignments matters:
				// qianggongji4 uses a -90 pitch, the dust the flat rotation, and the final
				// qianggongji2_1 a (90, -90, 0) offset, placed one unit behind its marker.
				if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 0.9f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 1.1f && this.chufa == false)
				{
					chufa = true;
						cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-90,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji4, this.GetComponent<PersonEffect_nan1>().qianggongji4target.transform.position + new Vector3(0, 0, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)2.9, 6);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(90,-90,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().qianggongji2_1target.transform.position + new Vector3(0, 0, 0)-transform.forward*1, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 0.9f || this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 1.1f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_attackzhong1)
			{
				// qiang_attackzhong1 fires at 0.2 to 0.4 s of qiang_zhonggongji: qiangzhonggongji
				// two units ahead and a unit up, dust two units ahead, and a shake.
				if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 0.2f && this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangzhonggongji, transform.position + new Vector3(0, 1, 0)+transform.forward*2, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)2.9, 6);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 0.4f || this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.2f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_kongzhongji)
			{
				// qiang_kongzhongji has two windows, 0.36 to 0.5 and 0.66 to 0.8 s; the first
				// spawns qianggongji2_1 behind its marker, the second combines qianggongji4 with
				// dust and a shake.
				if (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0.36f && this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.5f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(90,-90,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().qianggongji2_1target.transform.position + new Vector3(0, 0, 0)-transform.forward*1, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0.66f && this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.8f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-90,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji4, this.GetComponent<PersonEffect_nan1>().qianggongji4target.transform.position + new Vector3(0, 0, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)2.9, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.36f || (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0.5f && this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.66f || this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0.8f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_tingdungongji2_1)
			{
				// qiang_tingdungongji2_1 fires once at 0.2 to 0.4 s, with qiangtingdun2_1 0.3
				// above kongjianqitarget.
				if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0.2f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-19,20,-40);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun2_1, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.3f, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)2.6, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.2f || this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_tingdungongji2_2)
			{
				// qiang_tingdungongji2_2 fires qiangtingdun2_2 at 0.12 to 0.3 and 0.4 to 0.55 s.
				// The reset test starts below 0.1 rather than 0.12, so a frame between 0.1 and
				// 0.12 s keeps the latch as it is.
				if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.12f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.3f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun2_2, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.3f, 0), cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.4f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.55f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun2_2, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.3f, 0), cc); 
					// This shake goes through CameraShake1, a separate component on Camera.main,
					// rather than CameraShake.
					Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 2, 7);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*3, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.1f || (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.3f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.4f || this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0.55f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_tingdungongji3_1)
			{
				// qiang_tingdungongji3_1 has five windows: 0.33 to 0.43, 0.55 to 0.65, 0.8 to 0.9,
				// 1.0 to 1.1 and 1.22 to 1.32 s. The first two each spawn a pair of
				// qiangtingdun3_1 whose pitches differ by 90 degrees, the second pair 2 to 2.5
				// units higher; the next two spawn single ones; the last adds qianggongji4, dust
				// and a CameraShake.
				if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.33f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.43f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(6.6f,87,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun3_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 0.5f, 0), cc);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(96.6f,177,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun3_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 0, 0), cc);
					Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, (float)1.5, 5);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*3, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.55f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.65f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(6.6f,87,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun3_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 2.5f, 0), cc);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(96.6f,177,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun3_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 2, 0), cc);
					Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, (float)1.5, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.8f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.9f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(72,0,92);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun3_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 1, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*3, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1.1f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(72,0,92);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun3_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 0.8f, 0), cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1.22f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1.32f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-90,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji4, this.GetComponent<PersonEffect_nan1>().qianggongji4target.transform.position + new Vector3(0, 0, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*3, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.5, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.33f || (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.43f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.55f || (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.65f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.8f || (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0.9f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1f || (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1.1f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 1.22f || this.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 1.32f)))))
				{
					chufa = false;
				}
			}

			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_xuligongji)
			{
				// qiang_xuligongji has four windows: 0.12 to 0.28, 0.35 to 0.48, 0.6 to 0.75 and
				// 1.1 to 1.25 s. The first three each spawn a pair of qianggongji2_1 about one
				// degree apart, with dust and a shake; the fourth spawns qiangzhonggongji. The
				// windows sit in two if-chains, but each tests the latch and none overlap, so a
				// frame fires at most one window.
				if (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.12f && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.28f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(38,87,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 0, 0), cc); 
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(40,87,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, -0, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
					else if (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.35f && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.48f && this.chufa == false)
					{
						chufa = true;
						cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(129,87,329);
						Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 0, 0), cc); 
						cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(130,87,330);
						Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, -0, 0), cc);
						cc.eulerAngles=new Vector3(270, 0, 0);
						Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc); 
						Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
					}
				if (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.6f && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.75f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(51,87,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, 0, 0), cc); 
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(52,87,338);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().kongqianggongji2target.transform.position + new Vector3(0, -0, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 1.1f && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.25f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangzhonggongji, transform.position + new Vector3(0, 1, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.12f || (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.28f && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.35f || (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.48f && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 0.6f || (this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0.75f && this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 1.1f || this.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 1.25f))))
				{
					chufa = false;
				}
					}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.qiang_fangfanchenggong)
				{
				// qiang_fangfanchenggong fires once at 0.2 to 0.35 s of qiangfangyufanji, with no
				// camera shake.
				if (this.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.2f && this.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.35f && this.chufa == false)
					{
						chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(42,120,2);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().qianggongji2_1target.transform.position + new Vector3(0, -0.07f, 0)+transform.forward*0.5f, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc); 
					}
				else if (this.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.2f || this.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.35f)
					{
						chufa = false;
					}
				}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attack1)
			{
				// dajian_attack1 fires at 0.6 to 0.75 s: dajiangongji1 1.8 above the character and
				// dust one unit ahead.
				if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.6f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.75f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(44,86,169);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, transform.position + new Vector3(0, 1.8f, 0), cc); 
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.2, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.6f || this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.75f)
					{
						chufa = false;
					}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attack2)
			{
				// dajian_attack2 fires at 0.3 to 0.4 s; its shake passes 4.5f as the second
				// argument.
				if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.3f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(340,0,36);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, transform.position + new Vector3(0, 1.3f, 0)+transform.forward*0.5f, cc); 
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);    
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.4, 4.5f);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.3f || this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.4f)
				{
					chufa = false;
					}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attack3)
			{
				// dajian_attack3 fires dajiangongji1 at its marker at 0.63 to 0.75 s, then
				// dajiangongji3 with dust and a shake at 0.81 to 0.95 s.
				if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0.63f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.75f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(60,180,88);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, this.GetComponent<PersonEffect_nan1>().dajiangongji1target.transform.position + new Vector3(0, 0.8f, 0), cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0.81f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.95f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji3, this.GetComponent<PersonEffect_nan1>().dajiangongji3target.transform.position + new Vector3(0, 0.4f, 0), cc);

					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.6, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.63f || (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0.75f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.81f || this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0.95f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attackzhong1)
			{
				// dajian_attackzhong1 uses the same two-step pattern at 0.93 to 1.05 and 1.11 to
				// 1.25 s of dajian_zhonggongji1, with dajianzhonggongji1 as the second effect.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.93f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.05f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,88);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, this.GetComponent<PersonEffect_nan1>().dajiangongji1target.transform.position + new Vector3(0, 0.8f, 0), cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.11f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.25f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji1, this.GetComponent<PersonEffect_nan1>().dajiangongji3target.transform.position + new Vector3(0, 0.4f, 0), cc); 
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.6, 6);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.93f || (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.05f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.11f || this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.25f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attackzhong2)
			{
				// dajian_attackzhong2 fires dajianzhonggongji2xuli 1.2 above its marker at 0.48 to
				// 0.7 s.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.48f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.7f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,-80,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2xuli, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 1.2f, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.2, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.48f ||this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.7f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_attackzhong3)
			{
				// dajian_attackzhong3 fires at 1.15 to 1.25 s. The latch clears before 1.15,
				// between 1.25 and 1.5, and after 1.7 s; between 1.5 and 1.7 s it is left as it
				// is.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.15f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.25f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji3, this.GetComponent<PersonEffect_nan1>().dajiangongji3target.transform.position + new Vector3(0, 0.3f, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.6, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.15f || (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.25f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.5f || this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.7f))
				{
					chufa = false;
				}
			}

			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_zhongduangongji2)
			{
				// dajian_zhongduangongji2 has no latch: every frame in 0.5 to 0.85 s it
				// repositions dajiantingdun2, switches it on with its two xuli children, and calls
				// Shake again.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.5f && this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.85f)
				{
					// Only the local z changes, to 1.255; the quan_zuhe states set -0.98, so the
					// shared object is moved each time a different owner uses it.
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition = new Vector3(this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition.x, this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition.y, 1.255f);
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(true);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)0.2, 5);
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2_xuli1.SetActive(true); this.GetComponent<PersonEffect_nan1>().dajiantingdun2_xuli2.SetActive(true);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.85f || this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.5f)
				{
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(false);
				}
			}

			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.dajian_xuligongji1)
			{
				// dajian_xuligongji1 keeps dajianxuanfengzhan and both black children on from 0.95
				// to 2.35 s; only the main object is switched off outside that span.
				if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.95f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.35f)
				{
					this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.SetActive(true); this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan_black1.SetActive(true); this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan_black2.SetActive(true);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.35f || this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.95f)
				{
					this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.SetActive(false);
				}
				// Six dust windows of 0.15 s start every 0.25 s, at 0.95, 1.2, 1.45, 1.7, 1.95 and
				// 2.2 s, separated by 0.1 s gaps that clear the latch, so a full hold yields six
				// chentu_dajianxuli bursts, each with a small shake.
				if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.95f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.1f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.2f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.35f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.45f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.6f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.7f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.85f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.95f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.1f && this.chufa == false || this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.2f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.35f && this.chufa == false)))))
				{
					chufa = true;
					cc.eulerAngles = new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajianxuli, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)0.2, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.95f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.1f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.2f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.35f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.45f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.6f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.7f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.85f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.95f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.1f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.2f || this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.35f))))))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.quan_attack4)
			{
				// quan_attack4 fires one flat dust burst at the character at 0.4 to 0.6 s.
				if (this.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > 0.4f && this.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time < 0.6f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_qianggongji2, transform.position + new Vector3(0, 0.2f, 0), cc); 
				}
				else if (this.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time < 0.4f || this.gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > 0.6f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.quan_attackzhong2)
			{
				// quan_attackzhong2 fires dust a unit ahead and half a unit up at 0.1 to 0.25 s,
				// using a (90, 0, 0) rotation instead of the usual 270 pitch.
				if (this.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time > 0.1f && this.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time < 0.25f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = new Vector3(90, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_qianggongji2, transform.position + new Vector3(0, 0.5f, 0)+transform.forward*1, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time < 0.1f || this.gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time > 0.25f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.quan_zuhe2_3)
			{
				// quan_zuhe2_3 borrows dajiantingdun2, moved to local z -0.98, while the clip is
				// between 0.25 and 0.38 s.
				if (this.gameObject.GetComponent<Animation>()["quan_zuhe2_3"].time > 0.25f && this.gameObject.GetComponent<Animation>()["quan_zuhe2_3"].time < 0.38f)
				{
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition = new Vector3(this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition.x, this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition.y, -0.98f);
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(true);
				}
				else if (this.gameObject.GetComponent<Animation>()["quan_zuhe2_3"].time > 0.38f || this.gameObject.GetComponent<Animation>()["quan_zuhe2_3"].time < 0.25f)
				{
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(false);
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.quan_zuhe5_3)
			{
				// quan_zuhe5_3 shows dajiantingdun2 with its xuli children at 0.12 to 0.26 s and,
				// in its own latched window of 0.1 to 0.2 s, spawns dust four units ahead.
				if (this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.12f && this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.26f)
				{
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition = new Vector3(this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition.x, this.GetComponent<PersonEffect_nan1>().dajiantingdun2.transform.localPosition.y, -0.98f);
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(true); this.GetComponent<PersonEffect_nan1>().dajiantingdun2_xuli1.SetActive(true); this.GetComponent<PersonEffect_nan1>().dajiantingdun2_xuli2.SetActive(true);
				}
				else if (this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.26f || this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.12f)
				{
					this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(false);
				}
				if (this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.1f && this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.2f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = new Vector3(90, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.5f, 0)+transform.forward*4, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.1f || this.gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time > 0.2f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.quan_zhua)
			{
				// quan_zhua fires at 0.6 to 0.75 s; the (90, 0, 0) assignment is replaced by the
				// next line, so dajiangongji3 uses the character's rotation.
				if (this.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.6f && this.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.75f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = new Vector3(90, 0, 0);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji3, transform.position + new Vector3(0, 0.3f, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0), cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)1.8, 3.5f);
				}
				else if (this.gameObject.GetComponent<Animation>()["quan_zhua"].time < 0.6f || this.gameObject.GetComponent<Animation>()["quan_zhua"].time > 0.75f)
				{
					chufa = false;
				}
			}

			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_attackzhong1)
			{
				// shuangchi_attackzhong1 fires once at 0.25 to 0.4 s of shuangchi_zhonggongji1,
				// with dajiangongji1 a unit ahead and dust.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > 0.25f && this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(40,86,169);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, transform.position + new Vector3(0, 1.3f, 0)+transform.forward*1, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.2, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.25f || this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_attackzhong2)
			{
				// shuangchi_attackzhong2 fires dajiangongji1 twice, at 0.16 to 0.35 and 0.55 to
				// 0.7 s, the second 1.8 units ahead with dust and a shake.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.16f && this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.35f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(50,230,-15);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, transform.position + new Vector3(0, 1.65f, 0)+transform.forward*0.35f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.55f && this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.7f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,318,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, transform.position + new Vector3(0, 1.42f, 0)+transform.forward*1.8f, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*3, cc);    
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.3, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.16f || (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.35f && this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.55f || this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.7f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_attackzhongbianxing)
			{
				// shuangchi_attackzhongbianxing reuses the shuangchi_zhonggongji2 clip and only
				// its second window; the zhongbianxing prefab loaded in Start spawns 3.18 ahead
				// and 1.25 up with the character's rotation, the last value given to cc before
				// Instantiate.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.55f && this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.7f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,320,0);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.8, 8);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().zhongbianxing, transform.position + new Vector3(0, 1.25f, 0)+transform.forward*3.18f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.55f || this.gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.7f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_kongattackzhong2)
			{
				// shuangchi_kongattackzhong2 waits for landing: inside 0.25 to 0.5 s it fires only
				// on a frame where CharacterController.isGrounded is true.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > 0.25f && this.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 0.5f && this.chufa == false)
				{
					if (this.GetComponent<CharacterController>().isGrounded)
					{
						chufa = true;
						cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-90,0,0);
						Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji4, this.GetComponent<PersonEffect_nan1>().qianggongji4target.transform.position + new Vector3(0, 0, 0), cc);
						cc.eulerAngles=new Vector3(270, 0, 0);
						Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
						Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.58, 8);
					}
					else
					{
						// Keeping the latch false while airborne makes each later frame in the
						// window test again, so the burst fires on the first grounded frame before
						// 0.5 s, or not at all.
						chufa = false;
					}
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time < 0.25f || this.gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji2"].time > 0.5f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_zuhe1_1)
			{
				// In shuangchi_zuhe1_1 the first window, 0.15 to 0.23 s, only sets the latch and
				// spawns nothing; the 0.23 to 0.28 s gap clears it, and the second window, 0.28 to
				// 0.5 s, spawns shuangchi_zuhe1 3.18 ahead and 0.15 to the left.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time > 0.15f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time < 0.23f && this.chufa == false)
				{
					chufa = true;

				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time > 0.28f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time < 0.5f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().shuangchi_zuhe1, transform.position + new Vector3(0, 1.4f, 0)+transform.forward*3.18f+transform.right*-0.15f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time < 0.15f || (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time > 0.23f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time < 0.28f || this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time > 0.5f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_zuhe1_2)
			{
				// shuangchi_zuhe1_2 follows the same pattern, with an empty first window at 0.05
				// to 0.15 s and the spawn at 0.2 to 0.3 s, closer in at 1.8 ahead and 0.3 to the
				// left.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.05f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.15f && this.chufa == false)
				{
					chufa = true;

				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.2f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.3f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().shuangchi_zuhe1, transform.position + new Vector3(0, 1.5f, 0)+transform.forward*1.8f+transform.right*-0.3f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.05f || (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.15f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time < 0.2f || this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_2"].time > 0.3f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_zuhe1_3)
			{
				// shuangchi_zuhe1_3 has an empty first window at 0.08 to 0.2 s, then at 0.38 to
				// 0.55 s the same qianggongji4, dust, shake and rear qianggongji2_1 sequence as
				// qiang_attack4.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.08f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.2f && this.chufa == false)
				{
					chufa = true;

				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.38f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.55f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-90,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji4, this.GetComponent<PersonEffect_nan1>().qianggongji4target.transform.position + new Vector3(0, 0, 0), cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*3, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.58, 8);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(90,-90,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qianggongji2_1, this.GetComponent<PersonEffect_nan1>().qianggongji2_1target.transform.position + new Vector3(0, 0, 0)-transform.forward*1, cc);

					}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.08f || (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.2f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time < 0.38f || this.gameObject.GetComponent<Animation>()["shuangchi_zuhe1_3"].time > 0.55f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_zuhe2_1)
			{
				// shuangchi_zuhe2_1 fires qiangtingdun2_1 half a unit ahead of kongjianqitarget at
				// 0.2 to 0.4 s, with dust 2.2 units ahead.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.2f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(-27,20,-35);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun2_1, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.3f, 0)+transform.forward*0.5f, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2.2f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time < 0.2f || this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_1"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_zuhe2_2)
			{
				// shuangchi_zuhe2_2 fires qiangtingdun2_2 at 0.2 to 0.4 s and shakes through
				// CameraShake1.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.2f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().qiangtingdun2_2, this.GetComponent<PersonEffect_nan1>().kongjianqitarget.transform.position + new Vector3(0, 0.3f, 0), cc); 
					Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 3, 8);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*3, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time < 0.2f || this.gameObject.GetComponent<Animation>()["shuangchi_zuhe2_2"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_zuhe3)
			{
				// shuangchi_zuhe3 fires at 0.28 to 0.4 s. The first rotation is overwritten before
				// any spawn, so dajianzhonggongji2xuli uses the (108, -84, 1.25) offset, and
				// dajiantingdun1_1xuli uses a 180-degree yaw, placed 2.5 units to the right of its
				// marker.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.28f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.4f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(108,-84,1.25f);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2xuli, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 2.6f, 0)+transform.forward*0.5f, cc);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiantingdun1_1xuli, this.GetComponent<PersonEffect_nan1>().dajiantingdun1_1target.transform.position + new Vector3(0, 0, 0)+transform.right*2.5f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.28f || this.gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.shuangchi_zuhe4)
			{
				// shuangchi_zuhe4 alternates sides across three windows, 0.15 to 0.25, 0.35 to
				// 0.45 and 0.55 to 0.65 s.
				if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.15f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.25f && this.chufa == false)
				{
					chufa = true;

					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					// Left side: 2.58 units to the left with the yaw turned 180 degrees. For a
					// character at the origin facing +z, right is +x, so it lands near (-2.58,
					// 1.2, 1.18).
					Instantiate(this.GetComponent<PersonEffect_nan1>().shuangchi_zuhe4, transform.position + new Vector3(0, 1.1999999f, 0)+transform.forward*1.18f+transform.right*-2.58f, cc);

					
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.35f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.45f && this.chufa == false)
				{
					chufa = true;
				
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					// Right side: 5.58 units to the right with the character's own rotation, about
					// 8 units from the left-side spawns.
					Instantiate(this.GetComponent<PersonEffect_nan1>().shuangchi_zuhe4, transform.position + new Vector3(0, 1.1999999f, 0)+transform.forward*1.18f+transform.right*5.58f, cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.55f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.65f && this.chufa == false)
				{
					chufa = true;
				
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().shuangchi_zuhe4, transform.position + new Vector3(0, 1.1999999f, 0)+transform.forward*1.18f+transform.right*-2.58f, cc);
 
				}
				else if (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.15f || (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.25f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.35f || (this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.45f && this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.55f || this.gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.65f)))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_attack1)
			{
				// From here the fuzi states reuse clips of other states and set the overlay
				// themselves each frame, overriding the choice made near the top of Update.
				// fuzi_attack1 shows it while the dajian_putonggongji1 clip time is below 10.75 s.
				if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 10.75f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				// Same window and placement as dajian_attack1.
				if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.6f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.75f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(44,86,169);
				  
					// FjCaozuo.baohuopd picks the effect: the normal dajiangongji1 while false,
					// the fuziattack1huo prefab once fuzi_baohuo has set it.
					if (!this.gameObject.GetComponent<FjCaozuo>().baohuopd)
					{
						Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, transform.position + new Vector3(0, 1.8f, 0), cc);
					}
					else
					{
						Instantiate(fuziattack1huo, transform.position + new Vector3(0, 1.8f, 0), cc);
					}

					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji1, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*1, cc); 
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.2, 4);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.6f || this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.75f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_attack2)
			{
				// fuzi_attack2 reuses dajian_zhonggongji2, with the overlay shown below 10.75 s.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 10.75f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.48f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.7f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,-80,0);
					// Same baohuopd switch, between dajianzhonggongji2 and fuziattack2huo, placed
					// a unit above dajianzhonggongji2target.
					if (!this.gameObject.GetComponent<FjCaozuo>().baohuopd)
					{
						Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 1.0f, 0), cc);
					}
					else
					{
						Instantiate(fuziattack2huo, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 1.0f, 0), cc);
					}
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.2, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.48f ||this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.7f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_attack3)
			{
				// fuzi_attack3 reads dajian_zhongduangongji1; the overlay stays up until 1.05 s,
				// covering the 0.7 to 0.9 s strike window.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 1.05f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				// Spawns the baohuopd-dependent effect 2.3 above its marker, then dajiantingdun1_1
				// at its own marker with a 180-degree yaw.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0.7f && this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.9f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(73,-84,1.25f);
					if (!this.gameObject.GetComponent<FjCaozuo>().baohuopd)
					{
						Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 2.3f, 0), cc);
					}
					else
					{
						Instantiate(fuziattack2huo, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 2.3f, 0), cc);
					}
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiantingdun1_1, this.GetComponent<PersonEffect_nan1>().dajiantingdun1_1target.transform.position + new Vector3(0, 0, 0), cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.7f || this.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0.9f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_zhongattack)
			{
				// fuzi_zhongattack reuses dajian_xuligongji1: overlay until 2.58 s, spinning
				// effect from 0.95 to 2.18 s, and the same six dust windows as dajian_xuligongji1.
				if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.58f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.95f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.18f)
				{
					// Without baohuopd the plain dajianxuanfengzhan shows with its black children
					// hidden; with it, all three are hidden and fuzizhongattackhuo shows instead,
					// so this branch never has both on at once.
					if (!this.gameObject.GetComponent<FjCaozuo>().baohuopd)
					{
						this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.SetActive(true); this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan_black1.SetActive(false); 
						this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan_black2.SetActive(false);

						fuzizhongattackhuo.SetActive(false);
					}
					else
					{
						this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.SetActive(false); 
						this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan_black1.SetActive(false);
						this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan_black2.SetActive(false);
						fuzizhongattackhuo.SetActive(true);
					}
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.18f || this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.95f)
				{
					this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.SetActive(false);
					fuzizhongattackhuo.SetActive(false);
				}
				// The dust schedule matches dajian_xuligongji1, so the last burst at 2.2 to 2.35 s
				// comes after the spinning effect ends at 2.18 s.
				if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.95f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.1f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.2f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.35f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.45f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.6f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.7f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.85f && this.chufa == false || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.95f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.1f && this.chufa == false || this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.2f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.35f && this.chufa == false)))))
				{
					chufa = true;
					cc.eulerAngles = new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajianxuli, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)0.2, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.95f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.1f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.2f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.35f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.45f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.6f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.7f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.85f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.95f || (this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.1f && this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.2f || this.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.35f))))))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_tiaopi)
			{
				// fuzi_tiaopi reuses dajian_zhonggongji3, with the overlay up to 1.58 s and the
				// dajian_attackzhong3 strike window.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.58f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.15f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.25f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					// dajianzhonggongji3 is pulled 2.88 units back from its marker; the shake
					// values passed next, 5.6 and 9, are the largest given to any Shake call in
					// this class.
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji3, this.GetComponent<PersonEffect_nan1>().dajiangongji3target.transform.position + new Vector3(0, 0.3f, 0)-transform.forward*2.88f, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)5.6, 9);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.15f || (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.25f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 1.5f || this.gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time > 1.7f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_xulihengkan)
			{
				// fuzi_xulihengkan reuses dajian_zhonggongji2, with the overlay until 0.8 s; the
				// strike at 0.48 to 0.7 s picks dajianzhonggongji2xuli or fuzixulihengkanhuo by
				// baohuopd.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.8f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.48f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.7f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,-80,0);
					if (!this.gameObject.GetComponent<FjCaozuo>().baohuopd)
					{
						Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2xuli, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 1.2f, 0), cc);
					}
					else
					{
						Instantiate(fuzixulihengkanhuo, this.GetComponent<PersonEffect_nan1>().dajianzhonggongji2target.transform.position + new Vector3(0, 1.2f, 0), cc);
					}
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji2, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.2, 5);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.48f || this.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.7f)
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_xulizadi)
			{
				// fuzi_xulizadi reuses dajian_zhonggongji1, with the overlay until 1.8 s and the
				// two dajian_attackzhong1 windows.
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.8f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.93f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.05f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,88);

					Instantiate(this.GetComponent<PersonEffect_nan1>().dajiangongji1, this.GetComponent<PersonEffect_nan1>().dajiangongji1target.transform.position + new Vector3(0, 0.8f, 0), cc);
				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.11f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.25f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji1, this.GetComponent<PersonEffect_nan1>().dajiangongji3target.transform.position + new Vector3(0, 0.4f, 0)-transform.forward*2.18f, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.6, 6);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					// Three jianqi projectiles start 3.58 ahead and 0.8 up, fanned at yaw offsets
					// 0, +18 and -18 degrees; each one's guai chain is pointed back at this
					// character.
					GameObject jianqi1 = Instantiate(jianqi, transform.position + new Vector3(0,0.8f,0)+transform.forward*3.58f, cc);
                    jianqi1.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai=this.gameObject;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,18,0);
					GameObject jianqi2 = Instantiate(jianqi, transform.position + new Vector3(0,0.8f,0)+transform.forward*3.58f, cc);
					jianqi2.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai=this.gameObject;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,-18,0);
					GameObject jianqi3 = Instantiate(jianqi, transform.position + new Vector3(0,0.8f,0)+transform.forward*3.58f, cc);
                    jianqi3.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai=this.gameObject;

				}
				else if (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.93f || (this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.05f && this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.11f || this.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.25f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_baohuo)
			{
				// fuzi_baohuo reuses zhouyin_baozou, with the overlay until 1.8 s. Its first
				// window, 0.6 to 0.75 s, sets cc but spawns nothing.
				if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.8f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.6f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 0.75f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,180,88);
				}
				else if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 1.2f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.4f && this.chufa == false)
				{
					// At 1.2 to 1.4 s it spawns the strike, dust, shake and baohuo, and turns on
					// FjCaozuo.baohuopd, which switches the later fuzi attacks to their fire
					// prefabs; nothing in this class sets it back to false.
					chufa = true;
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().dajianzhonggongji1, transform.position + new Vector3(0, 0.4f, 0)+transform.forward*1.38f, cc);
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*0.2f, cc);
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)3.6, 6);
					this.gameObject.GetComponent<FjCaozuo>().baohuopd = true;
					cc.eulerAngles = new Vector3(0, 0, 0);
					// baohuo gets an all-zero rotation, so it does not follow the character's
					// facing.
					Instantiate(baohuo, transform.position + new Vector3(0, 0.4f, 0)+transform.forward*1.38f, cc);

				}
				else if (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 0.6f || (this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.75f && this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.2f || this.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 1.4f))
				{
					chufa = false;
				}
			}
			else if (this.gameObject.GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fuzi_penhuo)
			{
				// fuzi_penhuo reuses zhouyin_nuhou, with the overlay until 1.8 s, and fires at
				// 0.45 to 0.6 s.
				if (this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 1.8f)
				{
					pofangcaizhi1.SetActive(true);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 1);
					}
				}
				else
				{
					pofangcaizhi1.SetActive(false);
					if (pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0)
					{
						pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
					}
				}
				if (this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.45f && this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.6f && this.chufa == false)
				{
					chufa = true;
					cc.eulerAngles=new Vector3(270, 0, 0);
					Instantiate(this.GetComponent<PersonEffect_nan1>().chentu_dajiangongji3, transform.position + new Vector3(0, 0.2f, 0)+transform.forward*2, cc);

					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, (float)2.6, 6);
					cc.eulerAngles = transform.rotation.eulerAngles+new Vector3(0,0,180);
					// One jianqi starts 1.718 up, a unit ahead and 0.2 to the right, rolled 180
					// degrees from the character's rotation, with its guai chain pointed back
					// here.
					GameObject jianqi1 = Instantiate(jianqi, transform.position + new Vector3(0,1.718f,0)+transform.forward*1+transform.right*0.2f, cc);
					jianqi1.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai=this.gameObject;
				}
				else if (this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.45f || this.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.6f)
				{
					chufa = false;
				}
			}


			#endregion
		}
		else
        {
            // Outside the attack state, every persistent effect this class toggles is switched off
            // each frame. Apart from huali2, each is first tested as a Unity object, which is
            // false when the reference is unassigned or destroyed.
            if (this.GetComponent<PersonEffect_nan1>().huali2.active)
			{
				this.GetComponent<PersonEffect_nan1>().huali2.SetActiveRecursively(false);
            }
			if (this.GetComponent<PersonEffect_nan1>().qianggongji1)
			{
				this.GetComponent<PersonEffect_nan1>().qianggongji1.SetActive(false);
            }
			if (this.GetComponent<PersonEffect_nan1>().huanqiang)
			{
				this.GetComponent<PersonEffect_nan1>().huanqiang.SetActive(false);
            }
			if (this.GetComponent<PersonEffect_nan1>().qianggongji3)
			{
				this.GetComponent<PersonEffect_nan1>().qianggongji3.SetActive(false);
            }
			if (this.GetComponent<PersonEffect_nan1>().dajiantingdun2)
			{
				this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(false);
            }
			if (this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan)
			{
				this.GetComponent<PersonEffect_nan1>().dajianxuanfengzhan.SetActive(false);
			}
			if (fuzizhongattackhuo)
			{
				fuzizhongattackhuo.SetActive(false);
			}
			if(this.GetComponent<PersonEffect_nan1>().dajiantingdun2)
			{
                this.GetComponent<PersonEffect_nan1>().dajiantingdun2.SetActive(false);
            }

        }
        #endregion
    }
}
