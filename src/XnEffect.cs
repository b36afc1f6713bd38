/*
 * Drives a hero's skill visuals by polling, every frame, the attack state and current animation
 * clip time from sibling components on the same GameObject. A fire set and an ice set of overlay
 * objects are faded in or reset. Hand effects are toggled by clip-time thresholds, and effect
 * prefabs are instantiated when the clip time falls inside short windows. One boolean latch,
 * shared by all skill cases, stops a window spawning more than once. One reusable rotation field
 * carries each spawn's orientation, and XnCaozuo, XnAnimation, XnAttack and Animation must all sit
 * on this GameObject.
 */
using System;
using UnityEngine;

/// <summary>
/// The public GameObject fields are either scene objects toggled in place or prefabs passed to
/// Instantiate. Update dereferences them directly, so each must be assigned for the skills that use
/// it or the access throws.
/// </summary>
public class XnEffect : MonoBehaviour
{
	//攻击1
	public GameObject pofangcaizhi_huo1;
	public GameObject pofangcaizhi_huo2;
	/// <summary>
	/// Fire hand effects, switched on only during the early part of a fire skill's clip; some
	/// skills switch on just one of the pair.
	/// </summary>
	public GameObject fireshou1;
	public GameObject fireshou2;
	//攻击2
	public GameObject pofangcaizhi_bing1;
	public GameObject pofangcaizhi_bing2;
	/// <summary>
	/// Ice hand effects, toggled by clip-time thresholds in the same way as the fire hands.
	/// </summary>
	public GameObject bingshou1;
	public GameObject bingshou2;
	/// <summary>
	/// Spawn latch shared by every skill case. It is set when a window spawns its prefab and
	/// cleared only on a frame whose clip time lies outside that case's windows, so a window
	/// spanning several frames spawns once.
	/// </summary>
	private bool chufa;
	
    /// <summary>
    /// Prefabs instantiated by the skill cases: the number in each name matches the attack case
    /// that spawns it.
    /// </summary>
    public GameObject gongji1;
    public GameObject gongji2;
    /// <summary>
    /// Anchors whose current world positions place the three attack2 spawns; their rotations are
    /// not used.
    /// </summary>
    public GameObject gongji2target1;
    public GameObject gongji2target2;
    public GameObject gongji2target3;
    public GameObject gongji3;
    public GameObject gongji4;
    public GameObject gongji5;
    /// <summary>
    /// Anchors for the three attack5 spawns; each spawn is lifted 0.2 units above its anchor's
    /// position.
    /// </summary>
    public GameObject gongji5target1;
    public GameObject gongji5target2;
    public GameObject gongji5target3;
    public GameObject gongji6;
    public GameObject gongji7;
    public GameObject gongji8;
    public GameObject gongji9;
    public GameObject gongji10;
    /// <summary>
    /// Spawned together with gongji10 in attack10; its jiansutexiao component receives the target
    /// and this object.
    /// </summary>
    public GameObject gongji10_jiansu;
    /// <summary>
    /// Prefab spawned twice by the back-flip case.
    /// </summary>
    public GameObject shunyi;

    /// <summary>
    /// Scratch rotation reused by every spawn. Each branch rebuilds it from this object's current
    /// Euler angles plus an offset before Instantiate, and because Quaternion is a struct, each
    /// spawned object keeps its own copy.
    /// </summary>
    private Quaternion cc = new Quaternion();


    // Use this for initialization
    void Start ()
	{
	}
	// Update is called once per frame
	void Update () {
		// Outside an attack, both overlay pairs and all hands are hidden and both alphas forced to
		// 0, so the next attack's fade restarts from transparent. This block and the one below run
		// only when zhonglei is 1; the skill switch further down does not check zhonglei.
		if (this.gameObject.GetComponent<XnCaozuo>().zhonglei == 1 && this.gameObject.GetComponent<XnAnimation>().state != XnAnimation.Hero_State.attack)
		{
            // The alpha is zeroed alongside deactivation because the fade works from the stored
            // value: a leftover 0.2 would make the next activation appear at its target alpha at
            // once.
            pofangcaizhi_huo1.SetActive(false);
			pofangcaizhi_huo2.SetActive(false);
			pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
			pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);

			fireshou1.SetActive(false);
			fireshou2.SetActive(false);
			
			pofangcaizhi_bing1.SetActive(false);
			pofangcaizhi_bing2.SetActive(false);
			pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
			pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);

			bingshou1.SetActive(false);
			bingshou2.SetActive(false);
		}
		else if(this.gameObject.GetComponent<XnCaozuo>().zhonglei == 1)
		{
			// During an attack the fire set is hidden unless the current attack drives it
			// (attack1, 2, 3, 4 or 9). This way fire effects do not linger when the state moves to
			// an ice skill or the back-flip.
			if (this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack4 && this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack1 && this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack3 && this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack2&&this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack9)
			{
                pofangcaizhi_huo1.SetActive(false);
				pofangcaizhi_huo2.SetActive(false);
				pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
				pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);

				fireshou1.SetActive(false);
				fireshou2.SetActive(false);
			}

			// Same rule for the ice set, which only attack5, 6, 7, 8 and 10 drive. Within this
			// branch, the two checks leave at most one set enabled, and the back-flip hides both.
			if (this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack5 && this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack6 && this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack7 && this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack8 && this.gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.attack10)
			{
				pofangcaizhi_bing1.SetActive(false);
				pofangcaizhi_bing2.SetActive(false);
				pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
				pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);

				bingshou1.SetActive(false);
				bingshou2.SetActive(false);
			}

		}


		
		
		// Several skills share a clip: gongji01 for attack1 and attack5, gongji02 for attack4 and
		// attack6, gongji03 for attack3 and attack8, gongji04 for attack9 and attack10, gongji05
		// for attack2 and attack7. Every threshold below is a time within the named clip.
		if (this.gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack)
		{
			// An attack state with no case here changes nothing, leaving objects as the zhonglei
			// block above set them.
			switch (this.gameObject.GetComponent<XnAttack>().state)
			{
				//**************************普通攻击***********************************
				#region 普通攻击
				case XnAttack.Hero_Attack.attack1:

					// 燃碎刃
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 2.5f)
                    {
                        // Each frame moves alpha a fraction deltaTime*3 of the way toward 0.2. At
                        // 50 fps starting from 0, frame one gives 0.06*0.2 = 0.012 and frame two
                        // 0.012 + 0.06*0.188 ≈ 0.023, so it approaches 0.2 without reaching it.
                        // Lerp clamps the fraction to 1 if a frame lasts over a third of a second.
                        pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi_huo1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi_huo2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
						pofangcaizhi_huo1.SetActive(true);
						pofangcaizhi_huo2.SetActive(true);
					}
					else
					{
						// Past 2.5 s the overlays are hidden and their alpha zeroed at once rather
						// than faded out.
						pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo1.SetActive(false);
						pofangcaizhi_huo2.SetActive(false);
					}

					// Both fire hands show until 1.35 s, which covers the spawn window from 1.15
					// to 1.30 s.
					if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.35f )
					{
				
						fireshou1.SetActive(true);
						fireshou2.SetActive(true);
					}else
					{
						fireshou1.SetActive(false);
						fireshou2.SetActive(false);
					}
					
							
					// The spawn test uses strict bounds and the reset test inclusive ones, so a
					// frame at exactly 1.15 or 1.30 s neither spawns nor clears the latch. A spawn
					// needs at least one frame strictly inside this 0.15 s window.
					if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.15f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.30f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(0, 0, 0);
						cc.eulerAngles = rta;
						// With a zero offset, gongji1 appears at the hero's position facing the
						// hero's own direction.
						GameObject g = GameObject.Instantiate(gongji1,
							this.gameObject.transform.position + new Vector3(0, 0, 0), cc); 
						// Shakes the main camera through its CameraShake component, passing this
						// object and the values 3.2 and 6. This needs Camera.main to exist and to
						// carry that component.
						Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,3.2f, 6);
					}
					else if (!(this.gameObject.GetComponent<Animation>()["gongji01"].time >= 1.15f && this.gameObject.GetComponent<Animation>()["gongji01"].time <= 1.30f))
					{
						// Cleared only once the clip time leaves [1.15, 1.30], which re-arms the
						// latch for the next pass through the window.
						chufa = false;
					}
					break;
				
				
                case XnAttack.Hero_Attack.attack2:

                    // 混沌轮盘锁
                    if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 5.0f)
                    {
                        // Same fade as attack1, but held until 5.0 s of gongji05.
                        pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi_huo1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi_huo2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3f));
                        pofangcaizhi_huo1.SetActive(true);
                        pofangcaizhi_huo2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi_huo1.SetActive(false);
                        pofangcaizhi_huo2.SetActive(false);
                    }

                    if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 3.3f)
                    {

                        // Only fireshou2 is switched on here. fireshou1 keeps whatever state it
                        // had until 3.3 s, when both are hidden.
                        fireshou2.SetActive(true);
                    }
                    else
                    {
                        fireshou1.SetActive(false);
                        fireshou2.SetActive(false);
                    }


                    // Three windows (1.1–1.3, 1.5–1.7 and 1.9–2.1 s) each place one gongji2 at a
                    // different anchor. They share the latch, so the second and third fire only if
                    // some frame lands in the preceding gap and clears it.
                    if (this.gameObject.GetComponent<Animation>()["gongji05"].time > 1.1f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 1.30f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
                        // Random.Range with int arguments excludes the maximum, so the pitch
                        // offset is 0 to 9 degrees and the yaw offset 0 to 359, both added to the
                        // hero's current angles.
                        rta += new Vector3(UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 360), 0);
                        cc.eulerAngles = rta;
                        GameObject g = GameObject.Instantiate(gongji2,
                            gongji2target1.transform.position + new Vector3(0, 0, 0), cc);
                        // The prefab must carry qigong_slow, which receives XnCaozuo's target.
                        g.GetComponent<qigong_slow>().target = this.gameObject.GetComponent<XnCaozuo>().target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji05"].time > 1.5f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 1.70f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
                        rta += new Vector3(UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 360), 0);
                        cc.eulerAngles = rta;
                        GameObject g = GameObject.Instantiate(gongji2,
                            gongji2target2.transform.position + new Vector3(0, 0, 0), cc);
                        g.GetComponent<qigong_slow>().target = this.gameObject.GetComponent<XnCaozuo>().target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji05"].time > 1.9f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 2.1f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
                        rta += new Vector3(UnityEngine.Random.Range(0, 10), UnityEngine.Random.Range(0, 360), 0);
                        cc.eulerAngles = rta;
                        GameObject g = GameObject.Instantiate(gongji2,
                            gongji2target3.transform.position + new Vector3(0, 0, 0), cc);
                        g.GetComponent<qigong_slow>().target = this.gameObject.GetComponent<XnCaozuo>().target;
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 1.1f || (this.gameObject.GetComponent<Animation>()["gongji05"].time > 1.30f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 1.5f) || (this.gameObject.GetComponent<Animation>()["gongji05"].time > 1.7f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 1.9f) || this.gameObject.GetComponent<Animation>()["gongji05"].time > 2.1f)
                    {
                        chufa = false;
                    }
                    break;
				
				case XnAttack.Hero_Attack.attack3:

                    // 狂暴飓风
                    if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 5.2f)
					{
						// Fire overlays fade in the same way and hold until 5.2 s of gongji03.
						pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_huo1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_huo2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_huo1.SetActive(true);
						pofangcaizhi_huo2.SetActive(true);
					}
					else
					{
						pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo1.SetActive(false);
						pofangcaizhi_huo2.SetActive(false);
					}

					// Only fireshou1 is switched on before 2.1 s; after that both fire hands are
					// hidden.
					if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 2.1f )
					{
				
						fireshou1.SetActive(true);
					}else
					{
						fireshou1.SetActive(false);
						fireshou2.SetActive(false);
					}
					
							
					// One window between 1.0 and 1.2 s. gongji3 is pitched -90 degrees from the
					// hero's rotation, and its hdgongji4 receives XnCaozuo's target and this
					// object as HF.
					if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 1f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 1.2f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(-90, 0, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji3,
							this.gameObject.transform.position + new Vector3(0, 0, 0), cc);
						g.GetComponent<hdgongji4>().target = this.gameObject.GetComponent<XnCaozuo>().target;
						g.GetComponent<hdgongji4>().HF = this.gameObject;
					}
					else if (!(this.gameObject.GetComponent<Animation>()["gongji03"].time >= 1f && this.gameObject.GetComponent<Animation>()["gongji03"].time <= 1.2f))
					{
						chufa = false;
					}
					break;
				
				case XnAttack.Hero_Attack.attack4:
					
// 逆风刃
                    if (this.gameObject.GetComponent<Animation>()["gongji02"].time <5.5f)
					{
						// Fire overlays hold until 5.5 s of gongji02, the clip attack6 also uses.
						pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_huo1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_huo2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_huo1.SetActive(true);
						pofangcaizhi_huo2.SetActive(true);
					}
					else
					{
						pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo1.SetActive(false);
						pofangcaizhi_huo2.SetActive(false);
					}

					if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 3f )
					{
				
						// Only fireshou2 is switched on before 3 s; both hands are hidden after.
						fireshou2.SetActive(true);
					}else
					{
						fireshou1.SetActive(false);
						fireshou2.SetActive(false);
					}
					
							
					// The first window (1.4–1.6 s) fires a fan of three gongji4 from 2.5 units
					// below the hero.
					if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						cc.eulerAngles = rta;
						GameObject g1 = GameObject.Instantiate(gongji4,
							this.gameObject.transform.position + new Vector3(0, -2.5f, 0), cc);
						// LookAt reads target.position, so XnCaozuo.target must be set when this
						// window is reached. Flattening to yaw keeps the projectile level.
						g1.transform.LookAt(this.gameObject.GetComponent<XnCaozuo>().target.position);
						g1.transform.eulerAngles = new Vector3(0,g1.transform.eulerAngles.y,0);
						// Each projectile's HouziQuantou gets this object as guai.
						g1.GetComponent<HouziQuantou>().guai = this.gameObject;
						GameObject g2 = GameObject.Instantiate(gongji4,
							this.gameObject.transform.position + new Vector3(0, -2.5f, 0), cc);
						g2.transform.LookAt(this.gameObject.GetComponent<XnCaozuo>().target.position);
						// g2 and g3 take g1's flattened yaw plus or minus 40 degrees: a target at
						// yaw 90 gives yaws 90, 130 and 50.
						g2.transform.eulerAngles = new Vector3(0,g1.transform.eulerAngles.y+40,0);
						g2.GetComponent<HouziQuantou>().guai = this.gameObject;
						GameObject g3 = GameObject.Instantiate(gongji4,
							this.gameObject.transform.position + new Vector3(0, -2.5f, 0), cc);
						g3.transform.LookAt(this.gameObject.GetComponent<XnCaozuo>().target.position);
						g3.transform.eulerAngles = new Vector3(0,g1.transform.eulerAngles.y-40,0);
						g3.GetComponent<HouziQuantou>().guai = this.gameObject;
					}
					else if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 2.7f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 2.9f && chufa == false)
					{
						// The second window (2.7–2.9 s) fires two gongji4 at 20 degrees either
						// side of the target direction: a target at yaw 90 gives 70 and 110.
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						cc.eulerAngles = rta;
						GameObject g1 = GameObject.Instantiate(gongji4,
							this.gameObject.transform.position + new Vector3(0, -2.5f, 0), cc);
						g1.transform.LookAt(this.gameObject.GetComponent<XnCaozuo>().target.position);
						g1.transform.eulerAngles = new Vector3(0,g1.transform.eulerAngles.y-20,0);
						g1.GetComponent<HouziQuantou>().guai = this.gameObject;
						GameObject g3 = GameObject.Instantiate(gongji4,
							this.gameObject.transform.position + new Vector3(0, -2.5f, 0), cc);
						g3.transform.LookAt(this.gameObject.GetComponent<XnCaozuo>().target.position);
						g3.transform.eulerAngles = new Vector3(0,g3.transform.eulerAngles.y+20,0);
						g3.GetComponent<HouziQuantou>().guai = this.gameObject;
					}
					else if (!(this.gameObject.GetComponent<Animation>()["gongji02"].time >= 1.4f && this.gameObject.GetComponent<Animation>()["gongji02"].time <= 1.6f) && !(this.gameObject.GetComponent<Animation>()["gongji02"].time >= 2.7f && this.gameObject.GetComponent<Animation>()["gongji02"].time <= 2.9f))
					{
						// Clears outside both windows, so the latch resets in the 1.6–2.7 s gap
						// before the second volley.
						chufa = false;
					}
					break;

				case XnAttack.Hero_Attack.attack5:

                    // 纠缠冰刃
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 5.5f)
					{
						// Ice overlays fade the same way and hold until 5.5 s of gongji01. attack1
						// reads the same clip but stops at 2.5 s.
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing1.SetActive(true);
						pofangcaizhi_bing2.SetActive(true);
					}
					else
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing1.SetActive(false);
						pofangcaizhi_bing2.SetActive(false);
					}

					// Both ice hands show until 1.25 s; they are hidden before the second and
					// third spawn windows.
					if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.25f )
					{
						bingshou1.SetActive(true);
						bingshou2.SetActive(true);
					}else
					{
						bingshou1.SetActive(false);
						bingshou2.SetActive(false);
					}
					
							
					// Three 0.1 s windows at 1.1, 1.3 and 1.5 s place gongji5 at the three anchors
					// with a random 0 to 359 degree yaw added. A frame must land in each 0.1 s gap
					// to clear the latch for the next window.
					if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.2f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji5,
							gongji5target1.transform.position + new Vector3(0, 0.2f, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji5,
							gongji5target2.transform.position + new Vector3(0,  0.2f, 0), cc);
					}
					else if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.5f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.6f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(0, UnityEngine.Random.Range(0, 360), 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji5,
							gongji5target3.transform.position + new Vector3(0, 0.2f, 0), cc);
					}
					else if (!(this.gameObject.GetComponent<Animation>()["gongji01"].time >= 1.1f && this.gameObject.GetComponent<Animation>()["gongji01"].time <= 1.2f) && !(this.gameObject.GetComponent<Animation>()["gongji01"].time >= 1.3f && this.gameObject.GetComponent<Animation>()["gongji01"].time <= 1.4f) && !(this.gameObject.GetComponent<Animation>()["gongji01"].time >= 1.5f && this.gameObject.GetComponent<Animation>()["gongji01"].time <= 1.6f))
					{
						chufa = false;
					}
					break;
				case XnAttack.Hero_Attack.attack6:

                    // 劈风斩月
                    if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 5.5f)
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing1.SetActive(true);
						pofangcaizhi_bing2.SetActive(true);
					}
					else
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing1.SetActive(false);
						pofangcaizhi_bing2.SetActive(false);
					}

					// Only bingshou2 is switched on before 3 s; both ice hands are hidden after.
					if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 3f )
					{
						bingshou2.SetActive(true);
					}else
					{
						bingshou1.SetActive(false);
						bingshou2.SetActive(false);
					}
					
							
					// The first window spawns four gongji6 at 0.8 units below the hero.
					if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(0, 0, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, -0.8f, 0), cc);
						// The offset accumulates in rta: +0, +90, +180, +270 give yaw offsets 0,
						// 90, 270 and 540 (that is 180). The four copies therefore face the four
						// axis directions relative to the hero.
						rta += new Vector3(0, 90, 0);
						cc.eulerAngles = rta;
						GameObject g1 = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, -0.8f, 0), cc);
						rta += new Vector3(0, 180, 0);
						cc.eulerAngles = rta;
						GameObject g2 = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, -0.8f, 0), cc);
						rta += new Vector3(0, 270, 0);
						cc.eulerAngles = rta;
						GameObject g3 = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, -0.8f, 0), cc);
					}
					else if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 2.7f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 2.9f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						// The second window starts at +45 and accumulates the same way, giving 45,
						// 135, 315 and 585 (that is 225): the diagonals, spawned 0.1 units above
						// the hero's position.
						rta += new Vector3(0, 45, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, +0.1f, 0), cc);
						rta += new Vector3(0, 90, 0);
						cc.eulerAngles = rta;
						GameObject g1 = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, +0.1f, 0), cc);
						rta += new Vector3(0, 180, 0);
						cc.eulerAngles = rta;
						GameObject g2 = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, +0.1f, 0), cc);
						rta += new Vector3(0, 270, 0);
						cc.eulerAngles = rta;
						GameObject g3 = GameObject.Instantiate(gongji6,
							this.gameObject.transform.position + new Vector3(0, +0.1f, 0), cc);
						
						
					}else if (!(this.gameObject.GetComponent<Animation>()["gongji02"].time >= 1.4f && this.gameObject.GetComponent<Animation>()["gongji02"].time <= 1.6f) && !(this.gameObject.GetComponent<Animation>()["gongji02"].time >= 2.7f && this.gameObject.GetComponent<Animation>()["gongji02"].time <= 2.9f))
					{
						// Clears outside both windows, so the latch resets in the gap between the
						// two four-way bursts.
						chufa = false;
					}
					break;
				
				case XnAttack.Hero_Attack.attack7:
					// 龙卷风袭刃
					if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 5.5f)
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing1.SetActive(true);
						pofangcaizhi_bing2.SetActive(true);
					}
					else
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing1.SetActive(false);
						pofangcaizhi_bing2.SetActive(false);
					}

					// Only bingshou2 is switched on before 3.3 s, which covers this skill's
					// 3.0–3.2 s spawn window.
					if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 3.3f )
					{
						bingshou2.SetActive(true);
					}else
					{
						bingshou1.SetActive(false);
						bingshou2.SetActive(false);
					}
					
							
					// gongji7 spawns 2.2 units below and 1 unit ahead along the hero's forward
					// axis, then turns to the target's yaw only.
					if (this.gameObject.GetComponent<Animation>()["gongji05"].time > 3f && this.gameObject.GetComponent<Animation>()["gongji05"].time < 3.2f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji7,
							this.gameObject.transform.position + new Vector3(0, -2.2f, 0)+this.gameObject.transform.forward*1f, cc);
						
						// LookAt reads target.position, so XnCaozuo.target must be set when this
						// window is reached.
						g.transform.LookAt(this.gameObject.GetComponent<XnCaozuo>().target.position);
						g.transform.eulerAngles = new Vector3(0,g.transform.eulerAngles.y,0);
						
						g.GetComponent<HouziQuantou>().guai = this.gameObject;
						// The prefab must carry both HouziQuantou and longjuanfeng_xiren; the
						// latter receives the target's GameObject.
						g.GetComponent<longjuanfeng_xiren>().target = this.gameObject.GetComponent<XnCaozuo>().target.gameObject;
                    }
					else if (!(this.gameObject.GetComponent<Animation>()["gongji05"].time >= 3f && this.gameObject.GetComponent<Animation>()["gongji05"].time <= 3.2f))
					{
						chufa = false;
					}
					break;
				
				case XnAttack.Hero_Attack.attack8:
                    // 冰盾
                    if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 5.5f)
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing1.SetActive(true);
						pofangcaizhi_bing2.SetActive(true);
					}
					else
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing1.SetActive(false);
						pofangcaizhi_bing2.SetActive(false);
					}

					// Only bingshou1 is switched on before 2.1 s; both ice hands are hidden after.
					if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 2.1f )
					{
						bingshou1.SetActive(true);
					}else
					{
						bingshou1.SetActive(false);
						bingshou2.SetActive(false);
					}
					
							
					// Same spawn as attack3, but later (1.4–1.6 s of gongji03).
					if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 1.4f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 1.6f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(-90, 0, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji8,
							this.gameObject.transform.position + new Vector3(0, 0, 0), cc);
						g.GetComponent<hdgongji4>().target = this.gameObject.GetComponent<XnCaozuo>().target;
						g.GetComponent<hdgongji4>().HF = this.gameObject;
						// texiao is read from the new copy's hdgongji4, so it must be set on the
						// prefab and carry Xn_bingdun, whose fj gets the target's GameObject.
						g.GetComponent<hdgongji4>().texiao.GetComponent<Xn_bingdun>().fj = this.gameObject.GetComponent<XnCaozuo>().target.gameObject;
					}
					else if (!(this.gameObject.GetComponent<Animation>()["gongji03"].time >= 1.4f && this.gameObject.GetComponent<Animation>()["gongji03"].time <= 1.6f))
					{
						chufa = false;
					}
					break;
				
				
				case XnAttack.Hero_Attack.attack9:

                    // 怒气爆发
                    if (this.gameObject.GetComponent<Animation>()["gongji04"].time < 5.5f)
					{
						pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_huo1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_huo2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_huo1.SetActive(true);
						pofangcaizhi_huo2.SetActive(true);
					}
					else
					{
						pofangcaizhi_huo1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_huo1.SetActive(false);
						pofangcaizhi_huo2.SetActive(false);
					}

					if (this.gameObject.GetComponent<Animation>()["gongji04"].time < 3f )
					{
				
						fireshou2.SetActive(true);
					}else
					{
						fireshou1.SetActive(false);
						fireshou2.SetActive(false);
					}
					
							
					// gongji9 spawns once at the hero's position and rotation, between 2.4 and 2.6
					// s of gongji04.
					if (this.gameObject.GetComponent<Animation>()["gongji04"].time > 2.4f && this.gameObject.GetComponent<Animation>()["gongji04"].time < 2.6f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(0, 0, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji9,
							this.gameObject.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (!(this.gameObject.GetComponent<Animation>()["gongji04"].time >= 2.4f && this.gameObject.GetComponent<Animation>()["gongji04"].time <= 2.6f))
					{
						chufa = false;
					}
					break;
				
								
				case XnAttack.Hero_Attack.attack10:
                    // 冰雪天晶
                    if (this.gameObject.GetComponent<Animation>()["gongji04"].time < 5.5f)
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing1.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",Mathf.Lerp(pofangcaizhi_bing2.GetComponent<Renderer>().material.GetFloat("_Alpha"),0.2f,Time.deltaTime*3f));
						pofangcaizhi_bing1.SetActive(true);
						pofangcaizhi_bing2.SetActive(true);
					}
					else
					{
						pofangcaizhi_bing1.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing2.GetComponent<Renderer>().material.SetFloat("_Alpha",0);
						pofangcaizhi_bing1.SetActive(false);
						pofangcaizhi_bing2.SetActive(false);
					}

					if (this.gameObject.GetComponent<Animation>()["gongji04"].time < 3f )
					{
						bingshou2.SetActive(true);
					}else
					{
						bingshou1.SetActive(false);
						bingshou2.SetActive(false);
					}
					
							
					// Same window and clip as attack9.
					if (this.gameObject.GetComponent<Animation>()["gongji04"].time > 2.4f && this.gameObject.GetComponent<Animation>()["gongji04"].time < 2.6f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(0, 0, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(gongji10,
							this.gameObject.transform.position + new Vector3(0, 0, 0), cc);
						// gongji10 and gongji10_jiansu spawn with identical position and rotation.
						// Only the latter is handed the target's GameObject and this object.
						GameObject g1 = GameObject.Instantiate(gongji10_jiansu,
							this.gameObject.transform.position + new Vector3(0, 0, 0), cc);
						g1.GetComponent<jiansutexiao>().target = this.gameObject.GetComponent<XnCaozuo>().target.gameObject;
						g1.GetComponent<jiansutexiao>().boss = this.gameObject;
					}
					else if (!(this.gameObject.GetComponent<Animation>()["gongji04"].time >= 2.4f && this.gameObject.GetComponent<Animation>()["gongji04"].time <= 2.6f))
					{
						chufa = false;
					}
					break;
				#endregion
				
				
				// The back-flip drives no overlays or hands. When zhonglei is 1, the block above
				// has already hidden both sets, because this state is in neither list.
				case XnAttack.Hero_Attack.houkongfan:
					// 后空翻
					if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.28f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.45f && chufa == false)
					{
						// Two windows on kongzhongzhengtuo (0.28–0.45 s and 0.7–0.9 s) each spawn
						// shunyi 1.8 units above the hero, pitched +90 degrees from its rotation.
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(90, 0, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(shunyi,
							this.gameObject.transform.position + new Vector3(0, 1.8f, 0), cc);
					}
					else if (this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.7f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f && chufa == false)
					{
						chufa = true;
						Vector3 rta = this.gameObject.transform.rotation.eulerAngles;
						rta += new Vector3(90, 0, 0);
						cc.eulerAngles = rta;
						GameObject g = GameObject.Instantiate(shunyi,
							this.gameObject.transform.position + new Vector3(0, 1.8f, 0), cc);
					}
					else if (!(this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time >= 0.28f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time <= 0.45f) && !(this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time >= 0.7f && this.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time <= 0.9f))
					{
						// Clears outside both windows, so the latch resets in the 0.45–0.7 s gap
						// and the second spawn can fire.
						chufa = false;
					}
					break;
			}
		}
	}

	
}
