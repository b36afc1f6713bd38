/*
 * Drives one character's visual effects each frame from the integer zhonglei on the sibling
 * HfCaozuo and from the current states of HfAnimation, HfAttack and HfHit. Update first sets
 * hundun's visibility and runs the shifang mesh fade. It then turns off whichever effect objects
 * the current zhonglei and state do not own. During attacks it reads the playback time of the
 * matching legacy Animation clip, or of hundun's clip, and fires spawns, particle systems and
 * camera shakes inside fixed time windows. texiaostart and texiaostop fade the three pofangcaizhi
 * materials and drive fire1 to fire4; several stages call them in one frame, so the last call in
 * Update wins. The private chufa flag is one latch shared by every window, and the field cc
 * carries the rotation that the next Instantiate call uses.
 */
using UnityEngine;

/// <summary>
/// Update and texiaostart fetch HfCaozuo, HfAnimation, HfAttack, HfHit, a legacy Animation
/// component and the main camera's CameraShake with GetComponent every frame, and they dereference
/// nearly every public GameObject field without checks. All of these must therefore exist and be
/// assigned in the Inspector before the first Update. The public fields are either scene objects
/// that get toggled or prefabs that get passed to Instantiate.
/// </summary>
public class HfEffect : MonoBehaviour {
    /// <summary>
    /// Each of the three pofangcaizhi objects has a Renderer whose material exposes _Alpha and
    /// _GlowStrength. texiaostart eases these up and texiaostop zeroes them. Only the first two
    /// objects have their _GlowStrength changed; the third receives alpha changes alone.
    /// </summary>
    public GameObject pofangcaizhi1;
    public GameObject pofangcaizhi2;
    public GameObject pofangcaizhi3;
    public GameObject toufa1;
    public GameObject toufa2;
    /// <summary>
    /// fire1 to fire4 are four particle systems that are always handled together. texiaostart plays
    /// them when zhonglei is 2 or 3 and stops them when zhonglei is 1. Every texiaostop call stops
    /// them.
    /// </summary>
    public GameObject fire1;
    public GameObject fire2;
    public GameObject fire3;
    public GameObject fire4;
    /// <summary>
    /// wuqifire is activated and played only inside per-clip time windows, and only when zhonglei
    /// is 2 or 3. Outside attacks the cleanup stage deactivates and stops it every frame.
    /// wuqifirexuli is handled the same way, but only by the xuli3 case, which also forces wuqifire
    /// off for as long as that state lasts.
    /// </summary>
    public GameObject wuqifire;
    public GameObject wuqifirexuli;
    //hundun
    public GameObject hundun;
    /// <summary>
    /// hundunmesh, hundunmeshglow, the three weapon meshes, hundunlight and the two hundunlizi
    /// systems all follow the meshtouming fade at the top of Update. Separately, the attack cleanup
    /// decides which of the weapon meshes are active.
    /// </summary>
    public GameObject hundunmesh;
    public GameObject hundunmeshglow;
    public GameObject hundunwuqimesh;
    public GameObject hundunwuqimesh2;
    public GameObject hundunwuqimesh3;
    public GameObject hundunlizi1;
    public GameObject hundunlizi2;
    public GameObject hundunlight;
    /// <summary>
    /// chufa is a one-shot latch shared by every timed window in Update. A window spawns only while
    /// chufa is false and then sets it to true. A matching reset branch clears it once the clip
    /// time is outside the window. Because one field serves all states, a value left true by one
    /// state carries into the next state until that state's reset branch runs.
    /// </summary>
    private bool chufa;
    /// <summary>
    /// The gongji, chentugongji, xishou, xuli, zadi, fangfan and hundun texiao fields are handed to
    /// Instantiate. The fields ending in target supply only spawn positions, through their
    /// transforms. In most windows a field with the big suffix replaces the plain one when zhonglei
    /// is 2 or 3.
    /// </summary>
    public GameObject gongji1;
    public GameObject gongji1big;
    public GameObject gongji1_1target;
    public GameObject gongji1_2target;
    public GameObject gongji1_3target;
    public GameObject gongji1zadi;
    public GameObject chentugongji1_1;
    public GameObject chentugongji1_2;
    public GameObject chentugongji1_3;
    public GameObject gongji2_1;
    public GameObject gongji2_3;
    public GameObject gongji2_3big;
    public GameObject gongji3_1;
    public GameObject gongji3_1big;
    public GameObject gongji5;
    public GameObject gongji5target;
    public GameObject gongji5_1;
    public GameObject gongji5_1big;
    public GameObject gongji5_1target;
    public GameObject gongji6;
    public GameObject xuli2;
    public GameObject xuli3;
    public GameObject xishou1;
    public GameObject xishou2;
    public GameObject xishoujingyuan;
    public GameObject fangfan;
    public GameObject zadi;
    /// <summary>
    /// xiapitishi is instantiated once per xiapi1 window, and this GameObject is written into the
    /// clone's Hfxiapitishi component.
    /// </summary>
    public GameObject xiapitishi;
    public GameObject shibei;
    public GameObject shibeitarget;
    public GameObject fenshentexiao;
    public GameObject zishajingyuan;
    public GameObject yaolu1;
    public GameObject dapao1;
    public GameObject yaolu2;
    public GameObject dapao2;
    public GameObject yaolu3;
    public GameObject dapao3;
    public GameObject jiejie;
    public GameObject[] dizi;
    public GameObject yaolutarget1;
    public GameObject yaolutarget2;
    public GameObject yaolutarget3;
    public GameObject hundunxj;
    public GameObject hundun1texiao1;
    public GameObject hundun2fire;
    public GameObject hundun2texiao;
    public GameObject hundun3texiao;
    public GameObject hundun3texiao2;
    public GameObject hundun4texiao;
    public GameObject zhujueyingzi;
    float jiejietime;
    /// <summary>
    /// cc is a scratch rotation reused by every spawn. Each spawn sequence rebuilds it from the
    /// character's current Euler angles plus a fixed offset, just before the Instantiate call that
    /// uses it. Moving an Instantiate call above its cc assignment would give that spawn the
    /// rotation of the previous spawn.
    /// </summary>
    Quaternion cc= new Quaternion();
    /// <summary>
    /// meshtouming is the current alpha shared by the hundun meshes. It eases toward 0.45 while
    /// shifang is 1 and toward 0 otherwise. As a float field it starts at 0, so the meshes begin
    /// fully transparent.
    /// </summary>
    float meshtouming;
    float meshwuqitouming;
    /// <summary>
    /// shifang acts as a fade request. Nothing in this class sets it to 1. Update resets it to 0
    /// once meshtouming exceeds 0.33, so one request produces a quick fade-in followed by a slower
    /// fade-out. Any value other than 1 takes the fade-out path.
    /// </summary>
    public int shifang;
    /// <summary>
    /// dietexiao is spawned once in the die window. The dielizi particle system is played at the
    /// same moment and is not stopped anywhere in this class.
    /// </summary>
    public GameObject dietexiao;
    public GameObject dielizi;
    // Use this for initialization
    void Start () {
	}
    /// <summary>
    /// Eases the pofangcaizhi materials toward a visible alpha and glow, sets fire1 to fire4 for
    /// the current zhonglei, and then activates all three objects. Callers invoke it every frame
    /// while their condition holds, so each call moves the values only part of the way and the
    /// targets are reached over many frames, not in one call. It reads HfCaozuo.zhonglei up to
    /// three times per call.
    /// </summary>
    void texiaostart()
    {
        // When the static zhuangtai.shijianzanting is below 1, the three alphas are zeroed
        // outright. In that case the objects are not activated and the fire systems are left in
        // whatever state they were.
        if (zhuangtai.shijianzanting < 1)
        {
            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        }
        else
        {
            // zhonglei 1 targets a faint look, with alpha 0.2 and glow 0.25, and stops the fire
            // systems. zhonglei 2 and 3 below share brighter targets.
            if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
            {
                // Mathf.Lerp clamps its third argument to the range 0 to 1, so this is an
                // exponential approach whose speed depends on frame time. At 60 fps, deltaTime
                // times 3 is about 0.05, so an alpha of 0 becomes 0.01 after one frame and about
                // 0.1 after 14 frames. Each frame closes 5% of the remaining gap. A frame longer
                // than a third of a second lands exactly on 0.2.
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.25f, Time.deltaTime * 3));
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.25f, Time.deltaTime * 3));
                // Calling Stop on an already stopped system changes nothing. Repeating these calls
                // every frame therefore keeps the fires off after zhonglei returns to 1 from 2 or
                // 3.
                fire1.GetComponent<ParticleSystem>().Stop();
                fire2.GetComponent<ParticleSystem>().Stop();
                fire3.GetComponent<ParticleSystem>().Stop();
                fire4.GetComponent<ParticleSystem>().Stop();
            }
            else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
            {
                // The first two objects ease toward alpha 0.56 and the third toward 0.46. Both
                // glow values ease toward 0.58. All use the same deltaTime times 3 rate, so
                // switching zhonglei from 1 to 2 brightens the effect over several frames.
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.56f, Time.deltaTime * 3));
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.56f, Time.deltaTime * 3));
                pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.46f, Time.deltaTime * 3));
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.58f, Time.deltaTime * 3));
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.58f, Time.deltaTime * 3));
                // The isPlaying checks issue Play once, while a system is idle. They then skip it
                // for as long as the system keeps playing.
                if (!fire1.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire1.GetComponent<ParticleSystem>().Play();
                }
                if (!fire2.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire2.GetComponent<ParticleSystem>().Play();
                }
                if (!fire3.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire3.GetComponent<ParticleSystem>().Play();
                }
                if (!fire4.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire4.GetComponent<ParticleSystem>().Play();
                }
            }
            else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
            {
                // This branch is identical to the zhonglei 2 branch. The two values differ only in
                // Update, where 3 also keeps hundun active.
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.56f, Time.deltaTime * 3));
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.56f, Time.deltaTime * 3));
                pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.46f, Time.deltaTime * 3));
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.58f, Time.deltaTime * 3));
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.58f, Time.deltaTime * 3));
                if (!fire1.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire1.GetComponent<ParticleSystem>().Play();
                }
                if (!fire2.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire2.GetComponent<ParticleSystem>().Play();
                }
                if (!fire3.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire3.GetComponent<ParticleSystem>().Play();
                }
                if (!fire4.GetComponent<ParticleSystem>().isPlaying)
                {
                    fire4.GetComponent<ParticleSystem>().Play();
                }
            }
            // Activation happens for any zhonglei once shijianzanting is at least 1. A zhonglei
            // outside 1 to 3 gets activation with no fade and no change to the fires.
            pofangcaizhi1.SetActive(true);
            pofangcaizhi2.SetActive(true);
            pofangcaizhi3.SetActive(true);
        }
    }
    /// <summary>
    /// Fades the pofangcaizhi effect out and stops fire1 to fire4. The objects are deactivated only
    /// if the first object's alpha is already under 0.08 when the call starts. Because the alphas
    /// are then set to 0, a call made while the effect is visible leaves the objects active but
    /// transparent, and the next call deactivates them. A texiaostart call in between, for example
    /// from a later stage of the same Update, reactivates them.
    /// </summary>
    void texiaostop()
    {
        if(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") < 0.08f)
        {
            pofangcaizhi1.SetActive(false);
            pofangcaizhi2.SetActive(false);
            pofangcaizhi3.SetActive(false);
        }
        // Alpha drops to 0 in one step here, unlike the gradual approach in texiaostart. Only the
        // threshold check above uses the value from before this call.
        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        // Only glow is eased here, at the same deltaTime times 3 rate, and the target is 0.25
        // rather than 0. Glow left at 0.58 by zhonglei 2 or 3 therefore settles to the zhonglei 1
        // value over several frames.
        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.25f, Time.deltaTime * 3));
        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.25f, Time.deltaTime * 3));
        // These calls stop the same four systems that texiaostart plays for zhonglei 2 and 3. When
        // texiaostop and texiaostart run in the same frame, the systems end that frame in the
        // state set by the later call.
        fire1.GetComponent<ParticleSystem>().Stop();
        fire2.GetComponent<ParticleSystem>().Stop();
        fire3.GetComponent<ParticleSystem>().Stop();
        fire4.GetComponent<ParticleSystem>().Stop();
    }
	// Update is called once per frame
	void Update () {
        // Update runs in this order: hundun visibility, the shifang fade, per-zhonglei cleanup,
        // the zhujueyingzi toggle, the attack switch, and the death effect. Later stages override
        // earlier ones in the same frame. For example, with zhonglei 2 during attack1_1 past 3.5
        // seconds, the cleanup calls texiaostart and the switch then calls texiaostop, so the
        // alpha ends the frame at 0.
        if(gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
           
            hundun.SetActive(false);
        }
        else if(gameObject.GetComponent<HfCaozuo>().zhonglei == 2)
        {
            hundun.SetActive(false);
        }
        else if(gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            hundun.SetActive(true);
        }
        // shifang equal to 1 fades the hundun meshes in at rate 7.6, about three times the
        // fade-out rate of 2.5. At 60 fps, meshtouming goes 0, 0.057, 0.107, 0.151 and passes 0.33
        // after about ten frames, roughly 0.17 seconds. At that point shifang is cleared.
        if(shifang == 1)
        {
            meshtouming = Mathf.Lerp(meshtouming,0.45f, Time.deltaTime * 7.6f);
            // Only the alpha channel is replaced. The r, g and b values are read back from the
            // same material, so the tint set on the material stays unchanged.
            hundunmesh.GetComponent<Renderer>().material.color = new Color(hundunmesh.GetComponent<Renderer>().material.color.r, hundunmesh.GetComponent<Renderer>().material.color.g, hundunmesh.GetComponent<Renderer>().material.color.b, meshtouming);
            // Glow is eased toward 0.35 at rate 8, close to the alpha rate. The mesh therefore
            // brightens and gains glow together.
            hundunmesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunmesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.35f, Time.deltaTime * 8));
            // hundunmeshglow is switched on at the first fade-in frame. It is switched off only
            // after the fade-out has dropped meshtouming below 0.15.
            hundunmeshglow.SetActive(true);
            // During fade-in the weapon meshes use 0.75 of meshtouming. At the 0.33 cut-off they
            // sit near 0.25.
            hundunwuqimesh.GetComponent<Renderer>().material.color= new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r, hundunwuqimesh.GetComponent<Renderer>().material.color.g, hundunwuqimesh.GetComponent<Renderer>().material.color.b, meshtouming*0.75f);
            hundunwuqimesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.35f, Time.deltaTime * 8));
            // Meshes 2 and 3 take their colour and glow from hundunwuqimesh, which was updated on
            // the lines just above, rather than from their own materials. All three weapon meshes
            // therefore stay in step with the first one.
            hundunwuqimesh2.GetComponent<Renderer>().material.color= new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r, hundunwuqimesh.GetComponent<Renderer>().material.color.g, hundunwuqimesh.GetComponent<Renderer>().material.color.b, meshtouming * 0.75f);
            hundunwuqimesh2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.35f, Time.deltaTime * 8));
            hundunwuqimesh3.GetComponent<Renderer>().material.color = new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r, hundunwuqimesh.GetComponent<Renderer>().material.color.g, hundunwuqimesh.GetComponent<Renderer>().material.color.b, meshtouming * 0.75f);
            hundunwuqimesh3.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0.35f, Time.deltaTime * 8));
            // Light intensity approaches 3 at rate 15.6. At 60 fps that is about 26% of the
            // remaining gap per frame, so the light reaches most of its value before the meshes
            // do.
            hundunlight.GetComponent<Light>().intensity = Mathf.Lerp(hundunlight.GetComponent<Light>().intensity, 3, Time.deltaTime * 15.6f);
            // Play(true) and Stop(true) also act on child particle systems. The isPlaying guards
            // limit these calls to one per transition.
            if (!hundunlizi1.GetComponent<ParticleSystem>().isPlaying)
            {
                hundunlizi1.GetComponent<ParticleSystem>().Play(true);
            }
            if (!hundunlizi2.GetComponent<ParticleSystem>().isPlaying)
            {
                hundunlizi2.GetComponent<ParticleSystem>().Play(true);
            }
            // The 0.33 cut-off is below the 0.45 target, so it is crossed after a finite number of
            // frames. A cut-off at or above the target would never be crossed, and shifang would
            // stay 1.
            if(meshtouming > 0.33f)
            {
                shifang = 0;
            }
        }
        else
        {
            // The fade-out starts from about 0.34 at rate 2.5. At 60 fps each frame keeps about
            // 96% of the value, so meshtouming falls below 0.15 after roughly 20 frames. It then
            // tends toward 0 without ever becoming exactly 0.
            meshtouming = Mathf.Lerp(meshtouming, 0f, Time.deltaTime * 2.5f);
            hundunmesh.GetComponent<Renderer>().material.color = new Color(hundunmesh.GetComponent<Renderer>().material.color.r, hundunmesh.GetComponent<Renderer>().material.color.g, hundunmesh.GetComponent<Renderer>().material.color.b, meshtouming);
            // Glow drains toward 0 at rate 3, slower than the fade-in rate of 8.
            hundunmesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunmesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0, Time.deltaTime * 3));
            if(meshtouming < 0.15f)
            {
                // hundunmeshglow is deactivated every frame that meshtouming is under 0.15. Only
                // the fade-in branch reactivates it.
                hundunmeshglow.SetActive(false);
            }
            // In this branch the weapon meshes use meshtouming without the 0.75 factor that the
            // fade-in branch applies.
            hundunwuqimesh.GetComponent<Renderer>().material.color = new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r, hundunwuqimesh.GetComponent<Renderer>().material.color.g, hundunwuqimesh.GetComponent<Renderer>().material.color.b, meshtouming);
            hundunwuqimesh.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0, Time.deltaTime * 3));
            hundunwuqimesh2.GetComponent<Renderer>().material.color = new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r, hundunwuqimesh.GetComponent<Renderer>().material.color.g, hundunwuqimesh.GetComponent<Renderer>().material.color.b, meshtouming);
            hundunwuqimesh2.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0, Time.deltaTime * 3));
            hundunwuqimesh3.GetComponent<Renderer>().material.color = new Color(hundunwuqimesh.GetComponent<Renderer>().material.color.r, hundunwuqimesh.GetComponent<Renderer>().material.color.g, hundunwuqimesh.GetComponent<Renderer>().material.color.b, meshtouming);
            hundunwuqimesh3.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(hundunwuqimesh.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0, Time.deltaTime * 3));
            // The light falls at rate 8.6 against the mesh alpha's 2.5, so it goes dark well
            // before the meshes become transparent.
            hundunlight.GetComponent<Light>().intensity = Mathf.Lerp(hundunlight.GetComponent<Light>().intensity,0, Time.deltaTime*8.6f);
            if (hundunlizi1.GetComponent<ParticleSystem>().isPlaying)
            {
                hundunlizi1.GetComponent<ParticleSystem>().Stop(true);
            }
            if (hundunlizi2.GetComponent<ParticleSystem>().isPlaying)
            {
                hundunlizi2.GetComponent<ParticleSystem>().Stop(true);
            }
        }
        // Cleanup for zhonglei 1. Outside attacks, every transient effect is turned off every
        // frame. During attacks, only objects whose owning state is not current are turned off,
        // and the switch below drives the current state's effects.
        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
        {
            // The hair swap runs only while zhuangtai.mod_hf_pifu is null. Otherwise toufa1 and
            // toufa2 are left as they are.
            if (zhuangtai.mod_hf_pifu == null)
            {
                toufa1.SetActive(true);
                toufa2.SetActive(false);
            }
            // Outside the attack state, texiaostop runs every frame. For zhonglei 1 the
            // pofangcaizhi effect can therefore appear only during attacks.
            if (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.attack)
            {
                texiaostop();
                gongji2_1.SetActive(false);
                gongji6.SetActive(false);
                xuli2.SetActive(false);
                wuqifire.SetActive(false);
                wuqifire.GetComponent<ParticleSystem>().Stop();
                wuqifirexuli.SetActive(false);
                wuqifirexuli.GetComponent<ParticleSystem>().Stop();
                hundun2fire.SetActive(false);
                hundun2fire.GetComponent<ParticleSystem>().Stop();
            }
            else
            {
                // Every attack state that has its own texiaostart and texiaostop handling in the
                // switch below appears in this list. Any other attack state, such as shouzhao,
                // hundun1 to hundun4, qiehuan2 or qiankongfan, gets texiaostop every frame. A new
                // state that should keep the effect on must be added both here and to the switch.
                if ((gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack1_1) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack1_2) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack1_3) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack2) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack3) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack4) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack5) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack6) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack7) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.fangfan) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xiapi1) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xiapi2) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xiapi3) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli1) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli2) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli3) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.dazhao1) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.dazhao2) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.dazhao3) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xishou) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.duoshan_you) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.duoshan_zuo) && (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.houkongfan))
                {
                    texiaostop();
                }
                // gongji2_1 belongs to attack2, gongji6 to attack6, and xuli2 to xuli1 and xuli2.
                // Each is cleared here while another state is current. The xuli cases only ever
                // switch xuli2 on, so this line is what turns it off once those states end.
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack2)
                {
                    gongji2_1.SetActive(false);
                }
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack6)
                {
                    gongji6.SetActive(false);
                }
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli2 && gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli1)
                {
                    xuli2.SetActive(false);
                }
            }
        }
        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
        {
            // zhonglei 2 and 3 show toufa2 instead of toufa1. Like the zhonglei 1 branch, this
            // swap is skipped whenever zhuangtai.mod_hf_pifu is set.
            if (zhuangtai.mod_hf_pifu == null)
            {
                toufa1.SetActive(false);
                toufa2.SetActive(true);
            }
            // Outside attacks, zhonglei 2 and 3 keep the pofangcaizhi effect on during idle and
            // the six run states. Every other non-attack state, such as hit, fades it out.
            if (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.attack)
            {
                if ((gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.idle)  && (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.runqian) && (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.runqiankuai) && (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.runqianman) && (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.runhou) && (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.runyou) && (gameObject.GetComponent<HfAnimation>().state != HfAnimation.Hero_State.runzuo))
                {
                    texiaostop();
                }
                else
                {
                    texiaostart();
                }

                // All weapon and hundun attack effects are cleared every frame outside attacks,
                // matching what the zhonglei 1 branch does. The SetActive(false) and Stop calls
                // repeat without harm once the objects are already off.
                gongji2_1.SetActive(false);
                gongji6.SetActive(false);
                xuli2.SetActive(false);
                wuqifire.SetActive(false);
                wuqifire.GetComponent<ParticleSystem>().Stop();
                wuqifirexuli.SetActive(false);
                wuqifirexuli.GetComponent<ParticleSystem>().Stop();
                hundun2fire.SetActive(false);
                hundun2fire.GetComponent<ParticleSystem>().Stop();
                // hundun is put back to a fixed local pose every non-attack frame: Euler angles
                // (0, 9, 0) and position (0, -1.875, 0.5). Any change to its transform during an
                // attack is undone once the attack ends.
                hundun.transform.localEulerAngles = new Vector3(0, 9, 0);
                hundun.transform.localPosition = new Vector3(0, -1.875f, 0.5f);
                // Outside attacks, the weapon mesh shown is hundunwuqimesh alone. hundun3texiao is
                // also turned off here.
                hundunwuqimesh.SetActive(true);
                hundunwuqimesh2.SetActive(false);
                hundunwuqimesh3.SetActive(false);
                hundun3texiao.SetActive(false);
            }
            else
            {
                // During attacks, only shouzhao fades the effect out. Every other attack state
                // calls texiaostart here, and the switch below may then override that with its own
                // clip-time check.
                if (gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.shouzhao)
                {
                    texiaostop();
                }
                else
                {
                    texiaostart();
                }
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack2)
                {
                    gongji2_1.SetActive(false);
                }
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.attack6)
                {
                    gongji6.SetActive(false);
                }
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli2 && gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli1)
                {
                    xuli2.SetActive(false);
                }
                // wuqifirexuli belongs to xuli3, hundun2fire to hundun2, and hundun3texiao to
                // hundun3 and qiehuan2. Each is cleared whenever its owning state is not current,
                // so the switch only has to turn it on.
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.xuli3)
                {
                    wuqifirexuli.SetActive(false);
                    wuqifirexuli.GetComponent<ParticleSystem>().Stop();
                }
                if (gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.hundun2)
                {
                    hundun2fire.SetActive(false);
                    hundun2fire.GetComponent<ParticleSystem>().Stop();
                }
                if(gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.hundun3 && gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.qiehuan2)
                {
                    hundun3texiao.SetActive(false);
                }
                // This block chooses the weapon mesh per hundun state. hundun1 and hundun4 show
                // mesh 2, hundun2 shows mesh 1, and hundun3 hides all three. Other attack states
                // keep whatever was last chosen, and hundunwuqimesh3 is off in every branch here.
                if (gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.hundun1)
                {
                    hundunwuqimesh.SetActive(false);
                    hundunwuqimesh2.SetActive(true);
                    hundunwuqimesh3.SetActive(false);
                }
                else if (gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.hundun2)
                {
                    hundunwuqimesh.SetActive(true);
                    hundunwuqimesh2.SetActive(false);
                    hundunwuqimesh3.SetActive(false);
                }
                else if (gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.hundun3)
                {
                    hundunwuqimesh.SetActive(false);
                    hundunwuqimesh2.SetActive(false);
                    hundunwuqimesh3.SetActive(false);
                }
                else if (gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.hundun4)
                {
                    hundunwuqimesh.SetActive(false);
                    hundunwuqimesh2.SetActive(true);
                    hundunwuqimesh3.SetActive(false);
                }
            }
        }
        // zhujueyingzi is hidden only while HfAttack reports xiapi1, xiapi2 or xiapi3. This check
        // reads HfAttack directly and does not first test whether HfAnimation is in the attack
        // state.
        if (gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.xiapi1 || gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.xiapi2 || gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.xiapi3)
        {
            zhujueyingzi.SetActive(false);
        }
        else
        {
            zhujueyingzi.SetActive(true);
        }
        // Attack effects are timed from clip playback. Each case reads AnimationState.time for its
        // clip and compares it with fixed windows in seconds. Three patterns repeat: texiaostart
        // until a cut-off time and texiaostop after it; wuqifire on inside a window for zhonglei 2
        // or 3; and one-shot spawns guarded by chufa.
        if (gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack)
        {
            // Attack states without a case here, such as attack4 or shouzhao, get no timed
            // effects. Their effect state comes only from the cleanup stage above.
            switch (gameObject.GetComponent<HfAttack>().state)
            {
                case HfAttack.Hero_Attack.attack1_1:
                    // The cut-off is 3.5 seconds of clip time. Before it the effect keeps fading
                    // in, and from 3.5 seconds on texiaostop overrides whatever the cleanup stage
                    // set this frame.
                    if(GetComponent<Animation>()["putonggongji01"].time < 3.5f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        // For zhonglei 2 and 3 the weapon fire covers 0.2 to 0.8 seconds, which
                        // encloses the 0.25 to 0.45 second spawn window below. The object is
                        // activated before Play, and outside the window it is both deactivated and
                        // stopped.
                        if (GetComponent<Animation>()["putonggongji01"].time > 0.2f && GetComponent<Animation>()["putonggongji01"].time < 0.8f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    // At 60 fps this 0.2 second window spans about 12 frames. The first frame
                    // inside it spawns and sets chufa; later frames see chufa true and fall
                    // through. The reset branch clears chufa once the time leaves the window. A
                    // time exactly equal to 0.25 or 0.45 matches neither branch and leaves chufa
                    // unchanged.
                    if (GetComponent<Animation>()["putonggongji01"].time > 0.25f && GetComponent<Animation>()["putonggongji01"].time < 0.45f && !chufa)
                    {
                        chufa = true;
                        // The slash rotation is the character's Euler angles plus (14, 0, 127).
                        // For a character at yaw 90, that gives (14, 90, 127).
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(14f, 0, 127);
                        cc.eulerAngles = aa;
                        if(gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji1, gongji1_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if(gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji1big, gongji1_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        
                        // aa is rebuilt from the transform before adding +270 on X for the dust,
                        // so the dust tilt does not include the slash offset. The slash has
                        // already been spawned with the earlier value of cc.
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        // The dust spawns 0.2 above the character's pivot and one unit ahead along
                        // transform.forward.
                        Instantiate(chentugongji1_1, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        // The shake pair (2, 5) is the lightest of the three combo hits. attack1_2
                        // uses (2.3, 6) and attack1_3 uses (3.6, 8).
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
                    }
                    else if (GetComponent<Animation>()["putonggongji01"].time < 0.25f || GetComponent<Animation>()["putonggongji01"].time > 0.45f)
                    {
                        // The latch clears whenever the time is outside 0.25 to 0.45 seconds, so
                        // the slash can fire again once the clip time comes back into the window.
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack1_2:
                    // attack1_2 has two hits with separate weapon-fire spans, 0 to 0.9 seconds and
                    // 1 to 1.7 seconds. The fire switches off for the 0.1 seconds between them.
                    if (GetComponent<Animation>()["putonggongji02"].time < 3.5f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if ((GetComponent<Animation>()["putonggongji02"].time > 0f && GetComponent<Animation>()["putonggongji02"].time < 0.9f) || (GetComponent<Animation>()["putonggongji02"].time > 1f && GetComponent<Animation>()["putonggongji02"].time < 1.7f))
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    // The two hit windows, 0.4 to 0.6 seconds and 1.1 to 1.3 seconds, share one
                    // chufa. The reset needs at least one frame with the time strictly between 0.6
                    // and 1.1. A single frame step from 0.55 to 1.15 would skip both the reset and
                    // the second hit.
                    if (GetComponent<Animation>()["putonggongji02"].time > 0.4f && GetComponent<Animation>()["putonggongji02"].time < 0.6f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        // The first swing uses the offset (20, 6, 45) at gongji1_2target's
                        // position without a vertical shift. It spawns no dust.
                        aa += new Vector3(20f, 6f, 45f);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji1, gongji1_2target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji1big, gongji1_2target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.3f, 6);
                    }
                    else if (GetComponent<Animation>()["putonggongji02"].time > 1.1f && GetComponent<Animation>()["putonggongji02"].time < 1.3f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        // The second hit uses roll 349, which is -11 degrees, and lowers the spawn
                        // point by 0.3. It also adds chentugongji1_2 dust, which the first hit
                        // does not.
                        aa += new Vector3(3.5f, 0, 349);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji1, gongji1_2target.transform.position + new Vector3(0, -0.3f, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji1big, gongji1_2target.transform.position + new Vector3(0, -0.3f, 0), cc);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.3f, 6);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_2, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if((GetComponent<Animation>()["putonggongji02"].time < 0.4f) || (GetComponent<Animation>()["putonggongji02"].time > 0.6f && GetComponent<Animation>()["putonggongji02"].time < 1.1f) || (GetComponent<Animation>()["putonggongji02"].time > 1.3f))
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack1_3:
                    // attack1_3 is the last hit of the three-step combo. The weapon fires from 0.8
                    // to 1.9 seconds, and the single spawn window runs from 1.45 to 1.6 seconds.
                    if (GetComponent<Animation>()["putonggongji03"].time < 3.5f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["putonggongji03"].time > 0.8f && GetComponent<Animation>()["putonggongji03"].time < 1.9f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    if (GetComponent<Animation>()["putonggongji03"].time > 1.45f && GetComponent<Animation>()["putonggongji03"].time < 1.6f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        // Roll 264 applies to the slash at gongji1_1target. The next two spawns
                        // are each rebuilt from the transform, not from this value.
                        aa += new Vector3(0, 0, 264);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji1, gongji1_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji1big, gongji1_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        aa = transform.rotation.eulerAngles;
                        // An X offset of -90 here and +270 for the dust below describe the same
                        // rotation modulo 360, so gongji1zadi and the dust get equal tilts. The
                        // dust spawns three units ahead, farther than the one unit used by the
                        // earlier hits.
                        aa += new Vector3(-90, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(gongji1zadi, gongji1_3target.transform.position + new Vector3(0, 0, 0), cc);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 3, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.6f, 8);
                    }
                    else if (GetComponent<Animation>()["putonggongji03"].time < 1.45f || GetComponent<Animation>()["putonggongji03"].time > 1.6f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack2:
                    // The 10 second cut-off keeps texiaostart running for the whole of this case
                    // unless the clip time goes past 10 seconds.
                    if (GetComponent<Animation>()["zhongjieji_dimian"].time < 10)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["zhongjieji_dimian"].time > 0.6f && GetComponent<Animation>()["zhongjieji_dimian"].time < 2.8f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    // gongji2_1 is a held object, not a spawn. It is active only from 0.62 to 0.99
                    // seconds, and the cleanup stage clears it once attack2 ends.
                    if (GetComponent<Animation>()["zhongjieji_dimian"].time > 0.62f && GetComponent<Animation>()["zhongjieji_dimian"].time < 0.99f)
                    {
                        gongji2_1.SetActive(true);
                    }
                    else
                    {
                        gongji2_1.SetActive(false);
                    }
                    // The first spawn window runs from 1.65 to 1.85 seconds and spawns gongji1 or
                    // gongji1big at gongji1_2target, 0.5 lower. Roll 180 turns the slash over, and
                    // the dust goes one unit ahead.
                    if (GetComponent<Animation>()["zhongjieji_dimian"].time > 1.65f && GetComponent<Animation>()["zhongjieji_dimian"].time < 1.85f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(2, 0, 180);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji1, gongji1_2target.transform.position + new Vector3(0, -0.5f, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji1big, gongji1_2target.transform.position + new Vector3(0, -0.5f, 0), cc);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.3f, 6);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_1, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if (GetComponent<Animation>()["zhongjieji_dimian"].time > 2.35f && GetComponent<Animation>()["zhongjieji_dimian"].time < 2.55f && !chufa)
                    {
                        // The second window runs from 2.35 to 2.55 seconds. The zero offset gives
                        // gongji2_3 the character's own rotation, and the dust spawns three units
                        // ahead. The reset needs a frame between 1.85 and 2.35 seconds, which at
                        // 60 fps is about 30 frames.
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji2_3, gongji1_2target.transform.position + new Vector3(0, -0.5f, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji2_3big, gongji1_2target.transform.position + new Vector3(0, -0.5f, 0), cc);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.9f, 7);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_2, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 3, cc);
                    }
                    else if ((GetComponent<Animation>()["zhongjieji_dimian"].time < 1.65f) || (GetComponent<Animation>()["zhongjieji_dimian"].time > 1.85f && GetComponent<Animation>()["zhongjieji_dimian"].time < 2.35f) || (GetComponent<Animation>()["zhongjieji_dimian"].time > 2.55f))
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack3:
                    // attack3 has five spawn windows between 0.35 and 1.8 seconds, each 0.1 to
                    // 0.17 seconds wide, separated by reset gaps. Each window spawns a gongji3_1
                    // variant. The rolls alternate 330, 40, 320 and 45 degrees, which is -30, +40,
                    // -40 and +45.
                    if (GetComponent<Animation>()["dimianhuali2"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["dimianhuali2"].time > 0.2f && GetComponent<Animation>()["dimianhuali2"].time < 2.1f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    if (GetComponent<Animation>()["dimianhuali2"].time > 0.35f && GetComponent<Animation>()["dimianhuali2"].time < 0.5f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 5, 330);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            // Each clone is placed two units above the pivot. The clone's
                            // HouziQuantou.guai must be assigned and carry its own HouziQuantou
                            // component, whose guai is then set to this character.
                            GameObject ghh= Instantiate(gongji3_1, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            GameObject ghh = Instantiate(gongji3_1big, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 7);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                        else if (GetComponent<Animation>()["dimianhuali2"].time > 0.66f && GetComponent<Animation>()["dimianhuali2"].time < 0.8f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, -5, 40);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            GameObject ghh = Instantiate(gongji3_1, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            GameObject ghh = Instantiate(gongji3_1, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 7);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                    }
                    else if (GetComponent<Animation>()["dimianhuali2"].time > 1f && GetComponent<Animation>()["dimianhuali2"].time < 1.15f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        // The third window, 1 to 1.15 seconds, uses yaw +8 with roll 320 and adds
                        // chentugongji1_3 dust one unit ahead.
                        aa += new Vector3(0, 8, 320);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            GameObject ghh = Instantiate(gongji3_1, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            GameObject ghh = Instantiate(gongji3_1big, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 7);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if (GetComponent<Animation>()["dimianhuali2"].time > 1.25f && GetComponent<Animation>()["dimianhuali2"].time < 1.35f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        // The fourth window, 1.25 to 1.35 seconds, is only 0.1 seconds wide, about
                        // six frames at 60 fps. It pairs yaw -7 with roll 45.
                        aa += new Vector3(0, -7, 45);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            GameObject ghh = Instantiate(gongji3_1, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            GameObject ghh = Instantiate(gongji3_1big, transform.position + new Vector3(0, 2f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 7);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                    }
                    else if (GetComponent<Animation>()["dimianhuali2"].time > 1.63f && GetComponent<Animation>()["dimianhuali2"].time < 1.8f && !chufa)
                    {
                        // In the final window, 1.63 to 1.8 seconds, zhonglei 1 spawns one
                        // gongji3_1 with roll 90. zhonglei 2 and 3 spawn two gongji3_1big
                        // instances, yawed +10 and -10, one unit above the pivot instead of two.
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            aa += new Vector3(0, 0, 90);
                            cc.eulerAngles = aa;
                            GameObject ghh = Instantiate(gongji3_1, transform.position + new Vector3(0, 1f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            aa += new Vector3(0, 10, 90);
                            cc.eulerAngles = aa;
                            GameObject ghh = Instantiate(gongji3_1big, transform.position + new Vector3(0, 1f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        // aa is reset from the transform before the -10 yaw is added. That yaw is
                        // therefore relative to the character and not to the +10 clone.
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, -10, 90);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            GameObject ghh = Instantiate(gongji3_1big, transform.position + new Vector3(0, 1f, 0), cc);
                            ghh.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        }
                        
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_2, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if((GetComponent<Animation>()["dimianhuali2"].time < 0.35f) || (GetComponent<Animation>()["dimianhuali2"].time > 0.5f && GetComponent<Animation>()["dimianhuali2"].time < 0.66f) || (GetComponent<Animation>()["dimianhuali2"].time > 0.8f && GetComponent<Animation>()["dimianhuali2"].time < 1f) || (GetComponent<Animation>()["dimianhuali2"].time > 1.15f && GetComponent<Animation>()["dimianhuali2"].time < 1.25f) || (GetComponent<Animation>()["dimianhuali2"].time > 1.35f && GetComponent<Animation>()["dimianhuali2"].time < 1.63f) || GetComponent<Animation>()["dimianhuali2"].time > 1.8f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack5:
                    // attack5 keeps the effect on until 5.2 seconds. The weapon fires from 0.6 to
                    // 1.25 seconds, enclosing the 0.8 to 1.0 second spawn window.
                    if (GetComponent<Animation>()["dimianshangtiao"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["dimianshangtiao"].time > 0.6f && GetComponent<Animation>()["dimianshangtiao"].time < 1.25f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    if (GetComponent<Animation>()["dimianshangtiao"].time > 0.8f && GetComponent<Animation>()["dimianshangtiao"].time < 1 && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        // gongji5 is yawed 180 from the character and spawned 0.15 below
                        // gongji5target. The second spawn uses its own offset of (18, 30, 115).
                        aa += new Vector3(0, 180f, 0);
                        cc.eulerAngles = aa;
                        Instantiate(gongji5, gongji5target.transform.position + new Vector3(0, -0.15f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.9f, 8);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(18f, 30f, 115f);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji5_1, gongji5_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji5_1big, gongji5_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        // This dust spawns two units ahead, midway between the one-unit and
                        // three-unit distances used by the other dust spawns.
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 2, cc);
                    }
                    else if (GetComponent<Animation>()["dimianshangtiao"].time < 0.8f || GetComponent<Animation>()["dimianshangtiao"].time > 1)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack6:
                    // attack6 holds gongji6 active from 0.25 to 1.35 seconds rather than spawning
                    // it. Dust and a shake fire in three 0.2 second windows starting at 0.5, 0.9
                    // and 1.3 seconds.
                    if (GetComponent<Animation>()["dimianqishou"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["dimianqishou"].time > 0.2f && GetComponent<Animation>()["dimianqishou"].time < 1.2f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    if (GetComponent<Animation>()["dimianqishou"].time > 0.25f && GetComponent<Animation>()["dimianqishou"].time < 1.35f)
                    {
                        gongji6.SetActive(true);
                    }
                    else
                    {
                        gongji6.SetActive(false);
                    }
                    // The three windows share one spawn branch with the same dust and the same
                    // shake pair (3.2, 6). Each window fires once, provided a frame lands in the
                    // 0.2 second gaps that clear chufa.
                    if ((GetComponent<Animation>()["dimianqishou"].time > 0.5f && GetComponent<Animation>()["dimianqishou"].time < 0.7f && !chufa) || (GetComponent<Animation>()["dimianqishou"].time > 0.9f && GetComponent<Animation>()["dimianqishou"].time < 1.1f && !chufa) || (GetComponent<Animation>()["dimianqishou"].time > 1.3f && GetComponent<Animation>()["dimianqishou"].time < 1.5f && !chufa))
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 2, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 6);
                    }
                    else if ((GetComponent<Animation>()["dimianqishou"].time < 0.5f) || (GetComponent<Animation>()["dimianqishou"].time > 0.7f) && GetComponent<Animation>()["dimianqishou"].time < 0.9f || (GetComponent<Animation>()["dimianqishou"].time > 1.1f) && GetComponent<Animation>()["dimianqishou"].time < 1.3f || GetComponent<Animation>()["dimianqishou"].time > 1.5f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.attack7:
                    // attack7 drives only the pofangcaizhi fade and weapon fire from 0.25 to 0.99
                    // seconds. It spawns nothing and never touches chufa, so the latch keeps
                    // whatever value the previous state left.
                    if (GetComponent<Animation>()["pinggou"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["pinggou"].time > 0.25f && GetComponent<Animation>()["pinggou"].time <0.99f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    break;
                case HfAttack.Hero_Attack.xishou:
                    // xishou times its effects on the dazhao2new clip. One xishou2 spawns 1.5
                    // above the pivot between 0.75 and 0.9 seconds.
                    if (GetComponent<Animation>()["dazhao2new"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (GetComponent<Animation>()["dazhao2new"].time > 0.75f && GetComponent<Animation>()["dazhao2new"].time < 0.9f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0);
                        cc.eulerAngles = aa;
                        Instantiate(xishou2, transform.position + new Vector3(0, 1.5f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 6);
                    }
                    else if ((GetComponent<Animation>()["dazhao2new"].time > 2.9f && GetComponent<Animation>()["dazhao2new"].time < 3.1f && !chufa) || (GetComponent<Animation>()["dazhao2new"].time > 3.35f && GetComponent<Animation>()["dazhao2new"].time < 3.55f && !chufa) || (GetComponent<Animation>()["dazhao2new"].time > 3.8f && GetComponent<Animation>()["dazhao2new"].time < 4f && !chufa) || (GetComponent<Animation>()["dazhao2new"].time > 4.25f && GetComponent<Animation>()["dazhao2new"].time < 4.45f && !chufa) || (GetComponent<Animation>()["dazhao2new"].time > 4.7f && GetComponent<Animation>()["dazhao2new"].time < 4.9f && !chufa))
                    {
                        // Five xishou1 spawns follow, each in a 0.2 second window, with windows
                        // starting 0.45 seconds apart at 2.9, 3.35, 3.8, 4.25 and 4.7 seconds. The
                        // zero offset keeps the character's rotation, and the spawn point is 0.2
                        // above the pivot.
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0);
                        cc.eulerAngles = aa;
                        Instantiate(xishou1, transform.position + new Vector3(0, 0.2f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.2f, 6);
                    }
                    else if (GetComponent<Animation>()["dazhao2new"].time < 0.75f || (GetComponent<Animation>()["dazhao2new"].time > 0.9f && GetComponent<Animation>()["dazhao2new"].time < 2.9f) || (GetComponent<Animation>()["dazhao2new"].time > 3.1f && GetComponent<Animation>()["dazhao2new"].time < 3.35f) || (GetComponent<Animation>()["dazhao2new"].time > 3.55f && GetComponent<Animation>()["dazhao2new"].time < 3.8f) || (GetComponent<Animation>()["dazhao2new"].time > 4f && GetComponent<Animation>()["dazhao2new"].time < 4.25f) || (GetComponent<Animation>()["dazhao2new"].time > 4.45f && GetComponent<Animation>()["dazhao2new"].time < 4.7f) || (GetComponent<Animation>()["dazhao2new"].time > 4.9f))
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.xiapi1:
                    // xiapi1 has no weapon-fire block, so wuqifire stays in the state the cleanup
                    // stage gave it.
                    if (GetComponent<Animation>()["chongfengqitiao"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    // This window lasts only 0.07 seconds, about four frames at 60 fps. If a
                    // single frame lasts more than 0.07 seconds, below about 14 fps, the time can
                    // step over the window and nothing spawns.
                    if (GetComponent<Animation>()["chongfengqitiao"].time > 0.03f && GetComponent<Animation>()["chongfengqitiao"].time < 0.1f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0);
                        cc.eulerAngles = aa;
                        // The clone is spawned at the pivot with the character's rotation. Its
                        // Hfxiapitishi component must exist and receives this GameObject in its hf
                        // field.
                        GameObject ls= Instantiate(xiapitishi, transform.position + new Vector3(0, 0, 0), cc);
                        ls.GetComponent<Hfxiapitishi>().hf = gameObject;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.6f, 7);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                    }
                    else if (GetComponent<Animation>()["chongfengqitiao"].time < 0.03f || GetComponent<Animation>()["chongfengqitiao"].time > 0.1f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.xiapi2:
                    // chufa is cleared at the start of every frame in this state, and the case
                    // spawns nothing. xiapi2 therefore only drives the fade and weapon fire from 0
                    // to 1.19 seconds, and whatever state follows starts with the latch clear.
                    chufa = false;
                    if (GetComponent<Animation>()["kongzhongxiapi_2"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["kongzhongxiapi_2"].time > 0 && GetComponent<Animation>()["kongzhongxiapi_2"].time < 1.19f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    break;
                case HfAttack.Hero_Attack.xiapi3:
                    // xiapi3 fires the weapon from 0 to 0.35 seconds. The spawn window runs from 0
                    // to 0.2 seconds and places zadi at gongji1_3target with -90 on X and shake
                    // pair (3.9, 9).
                    if (GetComponent<Animation>()["kongzhongxiapi_3"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (GetComponent<Animation>()["kongzhongxiapi_3"].time > 0 && GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.35f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    // The comparison with 0 is strict, so a frame where the clip time is exactly 0
                    // spawns nothing. The first frame with a positive time does.
                    if (GetComponent<Animation>()["kongzhongxiapi_3"].time > 0f && GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.2f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(-90, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(zadi, gongji1_3target.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.9f, 9);
                    }
                    else if (GetComponent<Animation>()["kongzhongxiapi_3"].time < 0f || GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.xuli1:
                    // xuli1 and xuli2 only switch xuli2 on, between 0 and 3.35 seconds of their
                    // clips. The cleanup stage turns it off once neither state is current.
                    if (gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time > 0f && gameObject.GetComponent<Animation>()["dimianzhongji1-1"].time < 3.35f)
                    {
                        xuli2.SetActive(true);
                    }
                    break;
                case HfAttack.Hero_Attack.xuli2:
                    if (gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].time > 0f && gameObject.GetComponent<Animation>()["dimianzhongji1-xuli"].time < 3.35f)
                    {
                        xuli2.SetActive(true);
                    }
                    break;
                case HfAttack.Hero_Attack.xuli3:
                    // xuli3 keeps the effect on until 5.2 seconds of the dimianzhongji1-3 clip.
                    if (gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        // For zhonglei 2 and 3, wuqifire is forced off for the whole state and
                        // wuqifirexuli plays from 0 to 0.8 seconds in its place.
                        wuqifire.SetActive(false);
                        wuqifire.GetComponent<ParticleSystem>().Stop();
                        if (gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time > 0 && gameObject.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.8f)
                        {
                            wuqifirexuli.SetActive(true);
                            if (!wuqifirexuli.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifirexuli.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifirexuli.SetActive(false);
                            wuqifirexuli.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    if (GetComponent<Animation>()["dimianzhongji1-3"].time > 0.35f && GetComponent<Animation>()["dimianzhongji1-3"].time < 0.5f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        // The offset (358, 180, 8) is a -2 degree pitch and an 8 degree roll on a
                        // reversed yaw. The clone spawns at gongji1_1target, raised 0.06.
                        aa += new Vector3(358, 180, 8);
                        cc.eulerAngles = aa;
                        Instantiate(xuli3, gongji1_1target.transform.position + new Vector3(0, 0.06f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.9f, 8);
                    }
                    else if (GetComponent<Animation>()["dimianzhongji1-3"].time < 0.35f || GetComponent<Animation>()["dimianzhongji1-3"].time > 0.5f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.dazhao1:
                    // dazhao1 only drives the pofangcaizhi fade and has no windows. For zhonglei 2
                    // and 3, the cleanup stage switches off the objects that belong to other
                    // states.
                    if (gameObject.GetComponent<Animation>()["dazhao1"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    break;
                case HfAttack.Hero_Attack.dazhao2:
                    if (gameObject.GetComponent<Animation>()["dazhao2"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        // For zhonglei 2 and 3, weapon fire runs from 0 up to 10.99 seconds of the
                        // dazhao2 clip.
                        if (gameObject.GetComponent<Animation>()["dazhao2"].time > 0 && gameObject.GetComponent<Animation>()["dazhao2"].time < 10.99f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    // The window runs from 0.04 to 0.2 seconds. The offset (305, -230, 158) equals
                    // a pitch of -55 and a yaw of +130 modulo 360. The dust spawns one unit ahead
                    // with shake pair (2, 5).
                    if (GetComponent<Animation>()["dazhao2"].time > 0.04f && GetComponent<Animation>()["dazhao2"].time < 0.2f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(305, -230, 158);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji1, gongji1_2target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji1big, gongji1_2target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_1, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
                    }
                    else if (GetComponent<Animation>()["dazhao2"].time < 0.04f || GetComponent<Animation>()["dazhao2"].time > 0.2f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.dazhao3:
                    // dazhao3 reuses the attack1_3 spawn sequence of slash, gongji1zadi and dust
                    // three units ahead, with the same shake pair (3.6, 8). The window is 0.7 to
                    // 0.9 seconds and the weapon fires from 0 to 1.19 seconds.
                    if (gameObject.GetComponent<Animation>()["dazhao3"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                    {
                        if (gameObject.GetComponent<Animation>()["dazhao3"].time > 0 && gameObject.GetComponent<Animation>()["dazhao3"].time < 1.19f)
                        {
                            wuqifire.SetActive(true);
                            if (!wuqifire.GetComponent<ParticleSystem>().isPlaying)
                            {
                                wuqifire.GetComponent<ParticleSystem>().Play();
                            }
                        }
                        else
                        {
                            wuqifire.SetActive(false);
                            wuqifire.GetComponent<ParticleSystem>().Stop();
                        }
                    }
                    if (GetComponent<Animation>()["dazhao3"].time >0.7f && GetComponent<Animation>()["dazhao3"].time < 0.9f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 264);
                        cc.eulerAngles = aa;
                        if (gameObject.GetComponent<HfCaozuo>().zhonglei == 1)
                        {
                            Instantiate(gongji1, gongji1_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        else if (gameObject.GetComponent<HfCaozuo>().zhonglei == 2 || gameObject.GetComponent<HfCaozuo>().zhonglei == 3)
                        {
                            Instantiate(gongji1big, gongji1_1target.transform.position + new Vector3(0, 0, 0), cc);
                        }
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(-90, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(gongji1zadi, gongji1_3target.transform.position + new Vector3(0, 0, 0), cc);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 3, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.6f, 8);
                    }
                    else if (GetComponent<Animation>()["dazhao3"].time < 0.7f || GetComponent<Animation>()["dazhao3"].time > 0.9f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.fangfan:
                    // fangfan keeps the effect on until 5.2 seconds of the fanji clip.
                    if (gameObject.GetComponent<Animation>()["fanji"].time < 5.2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<Animation>()["fanji"].time > 0.8f && gameObject.GetComponent<Animation>()["fanji"].time < 0.95f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(-90, 0, 0f);
                        cc.eulerAngles = aa;
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0f, 0f, 0f);
                        cc.eulerAngles = aa;
                        // fangfan spawns with the character's own rotation, 0.2 above the pivot.
                        // zadi follows at gongji1_3target, tilted -90 on X, and the shake pair is
                        // (4.5, 9).
                        Instantiate(fangfan, transform.position + new Vector3(0, 0.2f, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4.5f, 9);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(-90, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(zadi, gongji1_3target.transform.position + new Vector3(0, 0, 0), cc);

                    }
                    else if (GetComponent<Animation>()["fanji"].time < 0.8f || GetComponent<Animation>()["fanji"].time > 0.95f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.hundun1:
                    // The hundun cases time their effects on hundun's Animation rather than this
                    // GameObject's. None of them call texiaostart or texiaostop, so the
                    // pofangcaizhi state comes from the cleanup stage: on for zhonglei 2 and 3,
                    // off for 1.
                    if (hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 0.8f && hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 0.95f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(-90, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(gongji1zadi, gongji1_3target.transform.position + new Vector3(0, 0, 0), cc);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.5f, 8);
                        // Adding 90 on X to the dust rotation still held in aa gives a total of
                        // 360, which is the character's own pitch. hundun1texiao1 spawns 3.8 below
                        // gongji1_3target.
                        aa += new Vector3(90, 0, 0f);
                        cc.eulerAngles = aa;
                        GameObject hfg = Instantiate(hundun1texiao1, gongji1_3target.transform.position + new Vector3(0, -3.8f, 0), cc);
                        // The same two-step assignment as in attack3 applies: the clone's
                        // HouziQuantou.guai must carry a HouziQuantou component, whose guai
                        // receives this character.
                        hfg.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0f);
                        cc.eulerAngles = aa;
                        // hundunxj spawns 5.2 above the pivot and three units ahead, with the
                        // character's rotation. hundun1, hundun2, qiehuan2, hundun3 and hundun4
                        // all spawn it in their hit windows.
                        Instantiate(hundunxj, transform.position + new Vector3(0, 5.2f, 0) + transform.forward * 3, cc);
                    }
                    else if (hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 0.8f || hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 0.95f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.hundun2:
                    // hundun2fire plays from 2.33 to 2.8 seconds of HF_Ghost_DMZJJ, a slightly
                    // wider span around the 2.4 to 2.6 second spawn window. The same clip times
                    // hundun1 at 0.8 to 0.95 seconds.
                    if (hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 2.33f && hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.8f)
                    {
                        hundun2fire.SetActive(true);
                        if (!hundun2fire.GetComponent<ParticleSystem>().isPlaying)
                        {
                            hundun2fire.GetComponent<ParticleSystem>().Play();
                        }
                    }
                    else
                    {
                        hundun2fire.SetActive(false);
                        hundun2fire.GetComponent<ParticleSystem>().Stop();
                    }
                    if (hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 2.4f && hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.6f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(357, 180, 3);
                        cc.eulerAngles = aa;
                        // hundun2texiao is yawed 180 from the character and placed at
                        // gongji1_3target, 1.2 lower and three units back along the character's
                        // forward direction.
                        Instantiate(hundun2texiao, gongji1_3target.transform.position + new Vector3(0, -1.2f, 0) - transform.forward * 3, cc);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4.5f, 8);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(hundunxj, transform.position + new Vector3(0, 5.2f, 0) + transform.forward * 3, cc);
                    }
                    else if (hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time < 2.4f || hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time > 2.6f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.qiehuan2:
                    // qiehuan2 and hundun3 share the same windows on HF_Ghost_DZ. They differ in
                    // the continuous shake pair: (1, 7) here and (1.5, 6) in hundun3.
                    if (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.5f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.95f)
                    {
                        hundun3texiao.SetActive(true);
                        // This Shake call runs every frame of the 1.5 to 1.95 second span, not
                        // once. The per-window shake below adds to it.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1, 7);
                    }
                    else
                    {
                        hundun3texiao.SetActive(false);
                    }
                    // There are four 0.05 second windows starting at 1.5, 1.65, 1.75 and 1.85
                    // seconds, about three frames each at 60 fps. Each 0.05 second gap needs a
                    // frame to clear chufa, so frames longer than 0.05 seconds can skip hits.
                    if ((hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.5f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.6f && !chufa) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.65f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.7f && !chufa) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.75f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.8f && !chufa) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.85f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.9f && !chufa))
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.5f, 8);
                        // Adding zero keeps the dust rotation, so hundun3texiao2 spawns at the
                        // pivot with +270 on X. Its HouziQuantou.guai is set directly, in one
                        // step, unlike the two-step assignment in hundun1.
                        aa += new Vector3(0, 0, 0f);
                        cc.eulerAngles = aa;
                        GameObject hfg = Instantiate(hundun3texiao2, transform.position + new Vector3(0, 0, 0), cc);
                        hfg.GetComponent<HouziQuantou>().guai = gameObject;
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(hundunxj, transform.position + new Vector3(0, 5.2f, 0) + transform.forward * 3, cc);
                    }
                    else if (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.5f || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.6f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.65f) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.7f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.75f) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.8f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.85f) || hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.9f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.hundun3:
                    // The spawn sequence in this case matches qiehuan2. The cleanup stage keeps
                    // hundun3texiao alive during both states, and this case shows it only from 1.5
                    // to 1.95 seconds.
                    if (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.5f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.95f)
                    {
                        hundun3texiao.SetActive(true);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
                    }
                    else
                    {
                        hundun3texiao.SetActive(false);
                    }
                    if ((hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.5f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.6f && !chufa) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.65f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.7f && !chufa) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.75f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.8f && !chufa) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.85f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.9f && !chufa))
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 5.5f, 8);
                        aa += new Vector3(0, 0, 0f);
                        cc.eulerAngles = aa;
                        GameObject hfg = Instantiate(hundun3texiao2, transform.position + new Vector3(0, 0, 0), cc);
                        hfg.GetComponent<HouziQuantou>().guai = gameObject;
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(hundunxj, transform.position + new Vector3(0, 5.2f, 0) + transform.forward * 3, cc);
                    }
                    else if (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.5f || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.6f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.65f) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.7f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.75f) || (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.8f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 1.85f) || hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 1.9f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.hundun4:
                    // hundun4 has a single window from 2.5 to 2.7 seconds of HF_Ghost_DZ. The
                    // clone needs an hdgongji4 component.
                    if (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 2.5f && hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 2.7f && !chufa)
                    {
                        chufa = true;
                        Vector3 aa = transform.rotation.eulerAngles;
                        aa += new Vector3(-90, 0, 0f);
                        cc.eulerAngles = aa;
                        GameObject hfg = Instantiate(hundun4texiao, transform.position + new Vector3(0, 0, 0), cc);
                        // The clone takes HfCaozuo.target as read at spawn time, along with this
                        // GameObject in its HF field. Later changes to HfCaozuo.target are not
                        // copied to it by this class.
                        hfg.GetComponent<hdgongji4>().target = gameObject.GetComponent<HfCaozuo>().target;
                        hfg.GetComponent<hdgongji4>().HF = gameObject;
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(270f, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 1, cc);
                        aa = transform.rotation.eulerAngles;
                        aa += new Vector3(0, 0, 0f);
                        cc.eulerAngles = aa;
                        Instantiate(hundunxj, transform.position + new Vector3(0, 5.2f, 0) + transform.forward * 3, cc);
                    }
                    else if (hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time < 2.5f || hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time > 2.7f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.duoshan_you:
                    // duoshan_you, duoshan_zuo and houkongfan all use the duoshan clip. They keep
                    // the effect on until 3.5 seconds and toggle chufa between 0.1 and 0.3 seconds
                    // with no spawn attached.
                    if (gameObject.GetComponent<Animation>()["duoshan"].time < 3.5f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f || gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.duoshan_zuo:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time < 3.5f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f || gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.houkongfan:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time < 3.5f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        texiaostop();
                    }
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f || gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
                case HfAttack.Hero_Attack.qiankongfan:
                    // qiankongfan only toggles the latch on the duoshan clip. For zhonglei 1 the
                    // cleanup stage fades the effect out, because qiankongfan is not in its list.
                    if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.1f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f && !chufa)
                    {
                        chufa = true;
                    }
                    else if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f || gameObject.GetComponent<Animation>()["duoshan"].time > 0.3f)
                    {
                        chufa = false;
                    }
                    break;
            }
        }
        else if (gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit)
        {
            // The death effect runs only while HfAnimation is in the hit state and HfHit is in
            // die. Within 0.06 to 0.2 seconds of the die clip it spawns dietexiao and dust at the
            // pivot, since the forward offset is multiplied by 0.
            if (gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.die)
            {
                if (GetComponent<Animation>()["die"].time >0.06f && GetComponent<Animation>()["die"].time < 0.2f && !chufa)
                {
                    chufa = true;
                    Vector3 aa = transform.rotation.eulerAngles;
                    aa += new Vector3(0, 0, 0);
                    cc.eulerAngles = aa;
                    Instantiate(dietexiao, transform.position + new Vector3(0, 0.2f, 0), cc);
                    aa = transform.rotation.eulerAngles;
                    aa += new Vector3(270f, 0, 0f);
                    cc.eulerAngles = aa;
                    Instantiate(chentugongji1_3, transform.position + new Vector3(0, 0.2f, 0) + transform.forward * 0, cc);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                    // dielizi.Play has no isPlaying guard, but the chufa latch limits it to one
                    // call per pass through the window.
                    dielizi.GetComponent<ParticleSystem>().Play();
                }
                else if (GetComponent<Animation>()["die"].time < 0.06f || GetComponent<Animation>()["die"].time > 0.2f)
                {
                    chufa = false;
                }
            }
        }

    }
}
