/*
 * Spawns and toggles one character's effect and projectile prefabs by polling, on every physics
 * step, the states held by PersonAnimation_nv1 and PersonAttack_nv1 and the playback time of the
 * matching Animation clip. Each attack, run or landing state reads one clip and spawns its prefabs
 * once per time window, using the chufa latch, which is cleared only when the time is seen outside
 * that clip's windows. Camera shake, MouseLookcc flags, time-scale changes and the
 * GrassForce2_houzi.person hand-off mostly apply only while caozuo_nv1 on the same object is
 * enabled. The private Quaternion cc is scratch space rewritten before each spawn.
 */
using UnityEngine;

public partial class PersonEffect_nv1 : MonoBehaviour
{
    /// <summary>
    /// Unity creates MonoBehaviours itself, so this runs before Start. default(Quaternion) has all
    /// four components at zero, which is not the identity rotation. Every spawn below sets
    /// cc.eulerAngles first, which replaces the whole value, so the zero quaternion never reaches
    /// Instantiate.
    /// </summary>
    public PersonEffect_nv1()
    {
        this.cc = default(Quaternion);
    }

    /// <summary>
    /// Runs once before the first Update and FixedUpdate of this component. It hides one scene
    /// object and fills in any of the five zhongjie-related prefab slots left empty in the
    /// Inspector. The zhongjie case of FixedUpdate reads those five fields.
    /// </summary>
    private void Start()
    {
        // GameObject.Find searches by name and only returns active objects, so faqiuguang must be
        // active in the scene when this runs. After this call it stays hidden as far as this class
        // is concerned.
        GameObject gameObject = GameObject.Find("faqiuguang");
        gameObject.SetActive(false);
        // An Inspector assignment always wins, and only a null slot is loaded from a Resources
        // folder. Resources.Load gives null for a path that does not exist, and the as cast gives
        // null for an asset that is not a GameObject. In either case the field stays null until
        // the zhongjie case tries to spawn it.
        if (this.zhongjie_fx_01 == null)
        {
            this.zhongjie_fx_01 = (Resources.Load("texiao/welnetro_zhongjie_fx_01") as GameObject);
        }
        if (this.zhongjie_fx_02 == null)
        {
            this.zhongjie_fx_02 = (Resources.Load("texiao/welnetro_zhongjie_fx_02") as GameObject);
        }
        if (this.huolong_fx == null)
        {
            this.huolong_fx = (Resources.Load("texiao/welnetro_huolong_fx") as GameObject);
        }
        if (this.ball_fx == null)
        {
            this.ball_fx = (Resources.Load("texiao/welnetro_ball_fx") as GameObject);
        }
        if (this.lefthand_fx == null)
        {
            this.lefthand_fx = (Resources.Load("texiao/welnetro_lefthand_fx") as GameObject);
        }
    }

    /// <summary>
    /// Runs once per rendered frame. While caozuo_nv1 is enabled, the main camera's MotionBlurcc is
    /// switched off every frame, so anything that turns it back on is undone by the next frame.
    /// </summary>
    private void Update()
    {
        if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            Camera.main.GetComponent<MotionBlurcc>().enabled = false;
        }
    }

    /// <summary>
    /// Runs at physics rate. The attack branch first toggles the four long-lived effects that
    /// follow the attack sub-state, then runs a switch that spawns one-shot prefabs at set clip
    /// times. The other branch turns those long-lived effects off and handles footstep and landing
    /// dust. Because clip times are polled rather than driven by events, a window narrower than one
    /// physics step can be skipped entirely.
    /// </summary>
    private void FixedUpdate()
    {
        // This repeats the motion-blur shutdown from Update at physics rate, and it checks first
        // that the main camera carries MotionBlurcc.
        if (Camera.main.GetComponent<MotionBlurcc>() != null && base.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            Camera.main.GetComponent<MotionBlurcc>().enabled = false;
        }
        // The attack branch covers every PersonAttack_nv1 sub-state. A sub-state with no case in
        // the switch below only gets the effect toggling above the switch.
        if (base.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
        {
            // huoxiyinchang, huo3texiao and bingxiyinchang are persistent objects that are toggled
            // rather than spawned. Each one is active exactly while the sub-state equals its
            // paired value and is switched off on any other attack sub-state.
            if (base.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.huoxiyinchang2)
            {
                this.huoxiyinchang.SetActive(true);
            }
            else
            {
                this.huoxiyinchang.SetActive(false);
            }
            if (base.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.huo3_2)
            {
                this.huo3texiao.SetActive(true);
            }
            else
            {
                this.huo3texiao.SetActive(false);
            }
            if (base.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.bingxiyinchang2)
            {
                this.bingxiyinchang.SetActive(true);
            }
            else
            {
                this.bingxiyinchang.SetActive(false);
            }
            // The shield bingdun stays active for the whole fangyu1 sub-state. The dunpd latch
            // makes the reset of its four texture layers and its two huanyuan calls happen once
            // per entry, not on every physics step.
            if (base.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu1)
            {
                // dunpd is 0 on the first step inside fangyu1 after any time outside it. The block
                // then sets it to 1, so the following steps skip the reset.
                if (this.dunpd == 0)
                {
                    // num is set to the last index of tex, and that frame is shown straight away.
                    // For example, a tex array of 6 frames gives num 5 and mainTexture tex[5]. An
                    // empty tex array would give index -1, which throws, so each dun layer needs
                    // at least one frame.
                    this.dun1.GetComponent<ArrayTexture_nv1>().num = this.dun1.GetComponent<ArrayTexture_nv1>().tex.Length - 1;
                    // Renderer.material returns this renderer's own material instance. The texture
                    // swap therefore affects only this layer and not other objects that share the
                    // material asset.
                    this.dun1.GetComponent<Renderer>().material.mainTexture = this.dun1.GetComponent<ArrayTexture_nv1>().tex[this.dun1.GetComponent<ArrayTexture_nv1>().num];
                    this.dun2.GetComponent<ArrayTexture_nv1>().num = this.dun2.GetComponent<ArrayTexture_nv1>().tex.Length - 1;
                    this.dun2.GetComponent<Renderer>().material.mainTexture = this.dun2.GetComponent<ArrayTexture_nv1>().tex[this.dun2.GetComponent<ArrayTexture_nv1>().num];
                    this.dun3.GetComponent<ArrayTexture_nv1>().num = this.dun3.GetComponent<ArrayTexture_nv1>().tex.Length - 1;
                    this.dun3.GetComponent<Renderer>().material.mainTexture = this.dun3.GetComponent<ArrayTexture_nv1>().tex[this.dun3.GetComponent<ArrayTexture_nv1>().num];
                    this.dun4.GetComponent<ArrayTexture_nv1>().num = this.dun4.GetComponent<ArrayTexture_nv1>().tex.Length - 1;
                    this.dun4.GetComponent<Renderer>().material.mainTexture = this.dun4.GetComponent<ArrayTexture_nv1>().tex[this.dun4.GetComponent<ArrayTexture_nv1>().num];
                    // Setting the latch here keeps the texture reset and the huanyuan calls from
                    // running again until fangyu1 is left.
                    this.dunpd = 1;
                    // Both restore calls run once per shield entry, after the textures are reset
                    // and before the shield is made active.
                    this.bingdun.GetComponent<bingxiaoshi>().huanyuan();
                    this.bingdun.GetComponent<bingxiaoshi1>().huanyuan();
                }
                // This is set on every step in fangyu1, not only on entry, so the shield is
                // re-enabled even if something else turns it off during the block.
                this.bingdun.SetActive(true);
            }
            else
            {
                // Clearing dunpd on any other attack sub-state arms the one-time reset for the
                // next fangyu1 entry.
                this.bingdun.SetActive(false);
                this.dunpd = 0;
            }
            // Every case follows one pattern. While the clip time is strictly inside a window and
            // chufa is false, it spawns, sets chufa and returns. Once the time is seen outside all
            // of that clip's windows, it clears chufa. The bounds are strict, so a time of exactly
            // 0.3 neither fires nor clears. Nothing follows the switch, so each return here acts
            // like break.
            PersonAttack_nv1.Hero_Attack state = base.gameObject.GetComponent<PersonAttack_nv1>().state;
            switch (state)
            {
                // The miss case has two windows on the shanxian clip, 0.3 to 0.5 and 0.6 to 0.8,
                // with a clearing gap between them. For example, time 0.35 spawns, 0.45 is
                // latched, 0.55 clears, 0.65 spawns a second shunyi and 0.85 clears again.
                case PersonAttack_nv1.Hero_Attack.miss:
                    {
                        if (base.gameObject.GetComponent<Animation>()["shanxian"].time > 0.3f && base.gameObject.GetComponent<Animation>()["shanxian"].time < 0.5f && !this.chufa)
                        {
                            this.chufa = true;
                            // The pitch is raised by 90 degrees on top of the character's current
                            // Euler angles, so shunyi comes out tilted a quarter turn about its x
                            // axis while keeping the character's yaw.
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            euler += new Vector3(90f, 0f, 0f);
                            this.cc.eulerAngles = euler;
                            // The spawn point is 1.8 units above the character's pivot, in world
                            // space, whatever way it faces.
                            UnityEngine.Object.Instantiate<GameObject>(this.shunyi, base.transform.position + new Vector3(0f, 1.8f, 0f), this.cc);
                            return;
                        }
                        if (base.gameObject.GetComponent<Animation>()["shanxian"].time > 0.6f && base.gameObject.GetComponent<Animation>()["shanxian"].time < 0.8f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            euler += new Vector3(90f, 0f, 0f);
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.shunyi, base.transform.position + new Vector3(0f, 1.8f, 0f), this.cc);
                            return;
                        }
                        // The clearing test lists only the gaps and the ends of the clip. A
                        // latched time still inside either window leaves chufa set, and the case
                        // falls through to break.
                        if (base.gameObject.GetComponent<Animation>()["shanxian"].time < 0.3f || (base.gameObject.GetComponent<Animation>()["shanxian"].time > 0.5f && base.gameObject.GetComponent<Animation>()["shanxian"].time < 0.6f) || base.gameObject.GetComponent<Animation>()["shanxian"].time > 0.8f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // attack1 fires one jian from jiantarget, facing the character's current rotation,
                // between 0.6 and 0.8 on putonggongji1. Only the player-controlled character, with
                // caozuo_nv1 enabled, also hands off the projectile, shakes the camera and sets
                // the MouseLookcc flags.
                case PersonAttack_nv1.Hero_Attack.attack1:
                    {
                        if (base.gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.6f && base.gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.8f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            GameObject arrow = UnityEngine.Object.Instantiate<GameObject>(this.jian, this.jiantarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                // The static GrassForce2_houzi.person now points at the newest
                                // projectile of the controlled character. Each later spawn from
                                // attack2, attack3, qishou1 or huo1 replaces it.
                                GrassForce2_houzi.person = arrow;
                            }
                            // The projectile's qigong.target is set to the current target_guai
                            // only while the static guai.chouhen is nonzero. Otherwise target is
                            // left as the clone came.
                            if (guai.chouhen != 0)
                            {
                                arrow.GetComponent<qigong>().target = base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai;
                            }
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                // The same arguments appear in kongattack1. Heavier attacks below
                                // pass larger values.
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
                                // This raises the static MouseLookcc.layuan flag with direction
                                // value -1. Other attacks use 2 or -2.
                                MouseLookcc.layuan = true;
                                MouseLookcc.layuanfx = -1f;
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.8f || base.gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.6f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // kongattack1 uses the same jian spawn from jiantarget, in the 0.4 to 0.6 window
                // of kongzhongputonggongji. It neither hands the projectile to GrassForce2_houzi
                // nor touches MouseLookcc. It shakes the camera only for the controlled character.
                case PersonAttack_nv1.Hero_Attack.kongattack1:
                    {
                        if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji"].time > 0.4f && base.gameObject.GetComponent<Animation>()["kongzhongputonggongji"].time < 0.6f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            GameObject arrow = UnityEngine.Object.Instantiate<GameObject>(this.jian, this.jiantarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            if (guai.chouhen != 0)
                            {
                                arrow.GetComponent<qigong>().target = base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai;
                            }
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["kongzhongputonggongji"].time > 0.6f || base.gameObject.GetComponent<Animation>()["kongzhongputonggongji"].time < 0.4f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // attack2 fires jian between 0.3 and 0.5 on putonggongji2. It makes the
                // GrassForce2_houzi hand-off and the target assignment, but it has no camera shake
                // and no MouseLookcc change.
                case PersonAttack_nv1.Hero_Attack.attack2:
                    {
                        if (base.gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.3f && base.gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.5f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            GameObject arrow = UnityEngine.Object.Instantiate<GameObject>(this.jian, this.jiantarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                GrassForce2_houzi.person = arrow;
                            }
                            if (guai.chouhen != 0)
                            {
                                arrow.GetComponent<qigong>().target = base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai;
                            }
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                // For the controlled character this return only ends the step
                                // early. The uncontrolled path reaches break with the same effect.
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.5f || base.gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.3f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // attack3 fires jian between 0.5 and 0.7 on putonggongji3. It shakes harder on the
                // second Shake argument than attack1 does, 3 against 2.
                case PersonAttack_nv1.Hero_Attack.attack3:
                    {
                        if (base.gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.5f && base.gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.7f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            GameObject arrow = UnityEngine.Object.Instantiate<GameObject>(this.jian, this.jiantarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                GrassForce2_houzi.person = arrow;
                            }
                            if (guai.chouhen != 0)
                            {
                                arrow.GetComponent<qigong>().target = base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai;
                            }
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.7f || base.gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.5f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // qishou1 fires between 0.6 and 0.8 on kangjuhuohuan. It places the qishou1 prefab
                // at the character's feet and its qishou1texiao one unit above, both facing the
                // character's current yaw and pitch.
                case PersonAttack_nv1.Hero_Attack.qishou1:
                    {
                        if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time > 0.6f && base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time < 0.8f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                // Only the controlled character's clone is stored in
                                // GrassForce2_houzi.person. The uncontrolled branch spawns the
                                // same prefab without keeping a reference.
                                GrassForce2_houzi.person = UnityEngine.Object.Instantiate<GameObject>(this.qishou1, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            }
                            else
                            {
                                UnityEngine.Object.Instantiate<GameObject>(this.qishou1, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            }
                            UnityEngine.Object.Instantiate<GameObject>(this.qishou1texiao, base.transform.position + new Vector3(0f, 1f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                // This is one of the strongest shakes in the class, with arguments
                                // 3 and 10 and MouseLookcc direction 2.
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 10f);
                                MouseLookcc.layuan = true;
                                MouseLookcc.layuanfx = 2f;
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time > 0.8f || base.gameObject.GetComponent<Animation>()["kangjuhuohuan"].time < 0.6f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // qishou2 spawns only qishou2texiao, 1.3 units above the pivot, between 0.3 and
                // 0.5 on bingwu. It has no controlled-only extras.
                case PersonAttack_nv1.Hero_Attack.qishou2:
                    {
                        if (base.gameObject.GetComponent<Animation>()["bingwu"].time > 0.3f && base.gameObject.GetComponent<Animation>()["bingwu"].time < 0.5f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.qishou2texiao, base.transform.position + new Vector3(0f, 1.3f, 0f), this.cc);
                            return;
                        }
                        if (base.gameObject.GetComponent<Animation>()["bingwu"].time > 0.5f || base.gameObject.GetComponent<Animation>()["bingwu"].time < 0.3f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // bing1 fires between 0.6 and 0.8 on the bing1 clip. It drops bing1 onto the
                // target when one is close enough, or onto the bing1target marker otherwise. It
                // adds a random yaw so repeated casts do not line up.
                case PersonAttack_nv1.Hero_Attack.bing1:
                    {
                        if (base.gameObject.GetComponent<Animation>()["bing1"].time > 0.6f && base.gameObject.GetComponent<Animation>()["bing1"].time < 0.8f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            // The int overload of Random.Range excludes its upper bound, so
                            // between 0 and 349 whole degrees are added to the yaw.
                            euler += new Vector3(0f, Random.Range(0, 350), 0f);
                            this.cc.eulerAngles = euler;
                            // Three cases pick the spawn point: a target within range, a target
                            // out of range, or no target. The last two both fall back to
                            // bing1target.
                            if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                            {
                                // SqrMagnitude avoids a square root, so 400 compares against a
                                // distance of 20 units. For example, a target 12 units to the side
                                // and 16 ahead gives 144 + 256 = 400, which is not less than 400
                                // and takes the fallback.
                                if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position) < 400f)
                                {
                                    UnityEngine.Object.Instantiate<GameObject>(this.bing1, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position + new Vector3(0f, 0f, 0f), this.cc);
                                    // bing1texiao takes the target's x and z but the character's
                                    // own height minus 4.9. The effect is therefore placed
                                    // relative to the caster's ground level rather than the
                                    // target's.
                                    UnityEngine.Object.Instantiate<GameObject>(this.bing1texiao, new Vector3(base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.x, base.gameObject.transform.position.y - 4.9f, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.z), this.cc);
                                }
                                else
                                {
                                    // The fallback keeps the same 4.9 unit drop for the effect,
                                    // measured from the marker instead of from the character.
                                    UnityEngine.Object.Instantiate<GameObject>(this.bing1, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                                    UnityEngine.Object.Instantiate<GameObject>(this.bing1texiao, this.bing1target.transform.position + new Vector3(0f, -4.9f, 0f), this.cc);
                                }
                            }
                            else
                            {
                                UnityEngine.Object.Instantiate<GameObject>(this.bing1, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                                UnityEngine.Object.Instantiate<GameObject>(this.bing1texiao, this.bing1target.transform.position + new Vector3(0f, -4.9f, 0f), this.cc);
                            }
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["bing1"].time > 0.8f || base.gameObject.GetComponent<Animation>()["bing1"].time < 0.6f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // bing2 spawns bing2 one unit up and bing2texiao 0.8 units up at the character,
                // between 0.95 and 1.15 on its clip. The controlled character also gets a shake
                // and MouseLookcc direction 2.
                case PersonAttack_nv1.Hero_Attack.bing2:
                    {
                        if (base.gameObject.GetComponent<Animation>()["bing2"].time > 0.95f && base.gameObject.GetComponent<Animation>()["bing2"].time < 1.15f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.bing2, base.transform.position + new Vector3(0f, 1f, 0f), this.cc);
                            UnityEngine.Object.Instantiate<GameObject>(this.bing2texiao, base.transform.position + new Vector3(0f, 0.8f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 8f);
                                MouseLookcc.layuan = true;
                                MouseLookcc.layuanfx = 2f;
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["bing2"].time > 1.15f || base.gameObject.GetComponent<Animation>()["bing2"].time < 0.95f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // bing3 fires between 1.15 and 1.35. Only the controlled character's projectile is
                // turned toward the target and then levelled. Uncontrolled casters fire straight
                // along their facing. Both add bing3fazhao at bing3target.
                case PersonAttack_nv1.Hero_Attack.bing3:
                    {
                        if (base.gameObject.GetComponent<Animation>()["bing3"].time > 1.15f && base.gameObject.GetComponent<Animation>()["bing3"].time < 1.35f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                GameObject projectile = UnityEngine.Object.Instantiate<GameObject>(this.bing3, base.transform.position + new Vector3(0f, 1.5f, 0f), this.cc);
                                if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                                {
                                    // LookAt turns the projectile's forward axis from its spawn
                                    // point toward the target's pivot, replacing the rotation it
                                    // was spawned with.
                                    projectile.transform.LookAt(base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai);
                                }
                                // eulerAngles.x reads back in the range 0 to 360, and values just
                                // above 0 mean the nose points downward. A downward pitch under 60
                                // degrees is flattened to level flight with the same yaw. Upward
                                // aims, which read back as values near 360, and steep dives of 60
                                // degrees or more are kept.
                                if (projectile.transform.eulerAngles.x > 0f && projectile.transform.eulerAngles.x < 60f)
                                {
                                    projectile.transform.eulerAngles = new Vector3(0f, projectile.transform.eulerAngles.y, 0f);
                                }
                            }
                            else
                            {
                                UnityEngine.Object.Instantiate<GameObject>(this.bing3, base.transform.position + new Vector3(0f, 1.5f, 0f), this.cc);
                            }
                            // bing3fazhao is spawned for every caster at bing3target plus 1.5
                            // units, facing the character's own rotation rather than the levelled
                            // projectile's.
                            UnityEngine.Object.Instantiate<GameObject>(this.bing3fazhao, this.bing3target.transform.position + new Vector3(0f, 1.5f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
                                MouseLookcc.layuan = true;
                                MouseLookcc.layuanfx = -2f;
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["bing3"].time > 1.35f || base.gameObject.GetComponent<Animation>()["bing3"].time < 1.15f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // huo1 has two windows that are tested in reverse order. From 1.2 to 1.4 it drops
                // huo1 and the huo1texiao_zadi effect. From 0.7 to 0.9, in the else branch, it
                // drops the huo1texiao_huoqiu effect from 15 units up. The same 20 unit range rule
                // as bing1 chooses between the target and bing1target.
                case PersonAttack_nv1.Hero_Attack.huo1:
                    {
                        if (base.gameObject.GetComponent<Animation>()["huo1"].time > 1.2f && base.gameObject.GetComponent<Animation>()["huo1"].time < 1.4f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                            {
                                // A target within 20 units is used. Both the projectile and the
                                // ground effect then go to the target's x and z.
                                if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position) < 400f)
                                {
                                    if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                                    {
                                        GrassForce2_houzi.person = UnityEngine.Object.Instantiate<GameObject>(this.huo1, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position + new Vector3(0f, 0f, 0f), this.cc);
                                    }
                                    else
                                    {
                                        UnityEngine.Object.Instantiate<GameObject>(this.huo1, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position + new Vector3(0f, 0f, 0f), this.cc);
                                    }
                                    // The ground effect takes the character's height, not the
                                    // target's, like bing1texiao but without a vertical offset.
                                    UnityEngine.Object.Instantiate<GameObject>(this.huo1texiao_zadi, new Vector3(base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.x, base.gameObject.transform.position.y, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.z), this.cc);
                                }
                                else
                                {
                                    if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                                    {
                                        GrassForce2_houzi.person = UnityEngine.Object.Instantiate<GameObject>(this.huo1, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                                    }
                                    else
                                    {
                                        UnityEngine.Object.Instantiate<GameObject>(this.huo1, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                                    }
                                    UnityEngine.Object.Instantiate<GameObject>(this.huo1texiao_zadi, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                                }
                            }
                            else
                            {
                                if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                                {
                                    GrassForce2_houzi.person = UnityEngine.Object.Instantiate<GameObject>(this.huo1, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                                }
                                else
                                {
                                    UnityEngine.Object.Instantiate<GameObject>(this.huo1, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                                }
                                UnityEngine.Object.Instantiate<GameObject>(this.huo1texiao_zadi, this.bing1target.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            }
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 5f, 5f);
                                return;
                            }
                        }
                        else
                        {
                            // This earlier window is reached only when the later window's test
                            // failed. A latched chufa from this window therefore also blocks
                            // nothing in the later one, because the gap from 0.9 to 1.2 clears it
                            // first.
                            if (base.gameObject.GetComponent<Animation>()["huo1"].time > 0.7f && base.gameObject.GetComponent<Animation>()["huo1"].time < 0.9f && !this.chufa)
                            {
                                this.chufa = true;
                                Vector3 euler = base.transform.rotation.eulerAngles;
                                this.cc.eulerAngles = euler;
                                if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                                {
                                    if (Vector3.SqrMagnitude(base.gameObject.transform.position - base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position) < 400f)
                                    {
                                        // The huoqiu effect starts 15 units above the caster's
                                        // height, over the target's x and z, giving it room to
                                        // fall onto the impact point spawned later in the clip.
                                        UnityEngine.Object.Instantiate<GameObject>(this.huo1texiao_huoqiu, new Vector3(base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.x, base.gameObject.transform.position.y + 15f, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.z), this.cc);
                                        return;
                                    }
                                    // This is the out-of-range fallback above bing1target, with
                                    // the same 15 unit height.
                                    UnityEngine.Object.Instantiate<GameObject>(this.huo1texiao_huoqiu, this.bing1target.transform.position + new Vector3(0f, 15f, 0f), this.cc);
                                    return;
                                }
                                else
                                {
                                    UnityEngine.Object.Instantiate<GameObject>(this.huo1texiao_huoqiu, this.bing1target.transform.position + new Vector3(0f, 15f, 0f), this.cc);
                                }
                            }
                            else if (base.gameObject.GetComponent<Animation>()["huo1"].time < 0.7f || (base.gameObject.GetComponent<Animation>()["huo1"].time > 0.9f && base.gameObject.GetComponent<Animation>()["huo1"].time < 1.2f) || base.gameObject.GetComponent<Animation>()["huo1"].time > 1.4f)
                            {
                                // chufa clears only in the stretches outside both windows, so each
                                // play of huo1 spawns each window's prefabs once.
                                this.chufa = false;
                                return;
                            }
                        }
                        break;
                    }
                // huo2 fires between 1.1 and 1.3. It places huo2 at the feet and huo2texiao 0.7
                // units below them. The controlled character also gets slow motion, a shake and
                // MouseLookcc direction 2.
                case PersonAttack_nv1.Hero_Attack.huo2:
                    {
                        if (base.gameObject.GetComponent<Animation>()["huo2"].time > 1.1f && base.gameObject.GetComponent<Animation>()["huo2"].time < 1.3f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.huo2, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            UnityEngine.Object.Instantiate<GameObject>(this.huo2texiao, base.transform.position + new Vector3(0f, -0.7f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                // The global Time.timeScale is set to 0.4, which slows every
                                // scaled clock, including animation time and the rate of these
                                // physics steps in real time, to 40 percent. This class never sets
                                // it back.
                                Time.timeScale = 0.4f;
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 10f);
                                MouseLookcc.layuan = true;
                                MouseLookcc.layuanfx = 2f;
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["huo2"].time > 1.3f || base.gameObject.GetComponent<Animation>()["huo2"].time < 1.1f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // zhongjie runs three windows over one zhongjieji_dimian play, at 0.6 to 0.8, 3.1
                // to 3.3 and 3.9 to 4.1. The first uses prefabs that Start may have loaded from
                // Resources, so Start has to have run before this state occurs.
                case PersonAttack_nv1.Hero_Attack.zhongjie:
                    {
                        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.6f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.8f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            // Quaternion.identity spawns zhongjie_fx_01 aligned to the world axes
                            // whatever the character's facing. ball_fx on the next line uses the
                            // facing.
                            UnityEngine.Object.Instantiate<GameObject>(this.zhongjie_fx_01, base.transform.position + new Vector3(0f, 0f, 0f), Quaternion.identity);
                            GameObject ballEffect = UnityEngine.Object.Instantiate<GameObject>(this.ball_fx, this.zuoshoutarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            return;
                        }
                        // The second window adds three effects: two at the pivot and the lefthand
                        // effect at the zuoshoutarget hand marker, each lifted slightly except
                        // zhongjie_fx_02.
                        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.1f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.3f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.zhongjie_fx_02, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            UnityEngine.Object.Instantiate<GameObject>(this.huolong_fx, base.transform.position + new Vector3(0f, 0.1f, 0f), this.cc);
                            GameObject handEffect = UnityEngine.Object.Instantiate<GameObject>(this.lefthand_fx, this.zuoshoutarget.transform.position + new Vector3(0f, 0.1f, 0f), this.cc);
                            return;
                        }
                        // The last window reuses the huo2 prefab and the same controlled-only slow
                        // motion and shake as the huo2 case.
                        if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.9f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 4.1f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.huo2, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                            {
                                Time.timeScale = 0.4f;
                                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 10f);
                                MouseLookcc.layuan = true;
                                MouseLookcc.layuanfx = 2f;
                                return;
                            }
                        }
                        else if (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 0.6f || (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 0.8f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.1f) || (base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 3.3f && base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time < 3.9f) || base.gameObject.GetComponent<Animation>()["zhongjieji_dimian"].time > 4.1f)
                        {
                            // chufa clears in the gaps from 0.8 to 3.1 and from 3.3 to 3.9, which
                            // lets all three windows fire once each per play.
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // dazhao1_1 is the longest sequence on binghuodazhao. It starts with an opening
                // effect at 0.1 to 0.3, guarded by its own chufadazhao latch. It then spawns
                // dazhaoi1 at 1.2 to 1.4, six paired volleys between 4.2 and 5.3, a falling huoqiu
                // at 6.3 to 6.7 and an impact at 7.5 to 7.7.
                case PersonAttack_nv1.Hero_Attack.dazhao1_1:
                    {
                        if (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 0.3f && !this.chufadazhao)
                        {
                            this.chufadazhao = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.dazhaotexiao, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            // This shake is not limited to the controlled character, unlike every
                            // other shake in the switch.
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.2f, 4f);
                            return;
                        }
                        if (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 1.2f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 1.4f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.dazhaoi1, base.transform.position + new Vector3(0f, 1f, 0f), this.cc);
                            UnityEngine.Object.Instantiate<GameObject>(this.dazhaotexiaocc, base.transform.position + new Vector3(0f, -0.2f, 0f), this.cc);
                            return;
                        }
                        // The six windows are each 0.1 long and separated by 0.1 gaps that clear
                        // chufa. Each volley fires one qigongdazhao from each hand, so a full play
                        // can produce up to twelve orbs.
                        if ((base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.2f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.3f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.4f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.5f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.6f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.7f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.8f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.9f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 5f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 5.1f && !this.chufa) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 5.2f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 5.3f && !this.chufa))
                        {
                            this.chufa = true;
                            // Each orb takes its hand marker's world rotation plus 50 degrees of
                            // pitch and 90 of yaw. The right-hand orb uses jiantarget and the
                            // left-hand orb uses zuoshoutarget.
                            Vector3 rightEuler = this.jiantarget.transform.rotation.eulerAngles;
                            rightEuler += new Vector3(50f, 90f, 0f);
                            this.cc.eulerAngles = rightEuler;
                            GameObject rightBall = UnityEngine.Object.Instantiate<GameObject>(this.qigongdazhao, this.jiantarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            if (guai.chouhen != 0)
                            {
                                rightBall.GetComponent<qigong>().target = base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai;
                            }
                            Vector3 leftEuler = this.zuoshoutarget.transform.rotation.eulerAngles;
                            leftEuler += new Vector3(50f, 90f, 0f);
                            this.cc.eulerAngles = leftEuler;
                            GameObject leftBall = UnityEngine.Object.Instantiate<GameObject>(this.qigongdazhao, this.zuoshoutarget.transform.position + new Vector3(0f, 0f, 0f), this.cc);
                            // Only the left orb's target assignment returns early. Without a
                            // target the case falls to break, with the same effect.
                            if (guai.chouhen != 0)
                            {
                                leftBall.GetComponent<qigong>().target = base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai;
                                return;
                            }
                        }
                        else
                        {
                            // Unlike bing1 and huo1, there is no distance limit here. Any target,
                            // however far, gets the huoqiu 22 units above bing1target's height at
                            // the target's x and z.
                            if (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 6.3f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 6.7f && !this.chufa)
                            {
                                this.chufa = true;
                                Vector3 euler = base.transform.rotation.eulerAngles;
                                this.cc.eulerAngles = euler;
                                if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                                {
                                    UnityEngine.Object.Instantiate<GameObject>(this.dazhaotexiaohuoqiu, new Vector3(base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.x, this.bing1target.transform.position.y, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.z) + new Vector3(0f, 22f, 0f), this.cc);
                                    return;
                                }
                                UnityEngine.Object.Instantiate<GameObject>(this.dazhaotexiaohuoqiu, this.bing1target.transform.position + new Vector3(0f, 22f, 0f), this.cc);
                                return;
                            }
                            else
                            {
                                if (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 7.5f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 7.7f && !this.chufa)
                                {
                                    this.chufa = true;
                                    Vector3 euler = base.transform.rotation.eulerAngles;
                                    this.cc.eulerAngles = euler;
                                    if (base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
                                    {
                                        // Both impact prefabs use the target's x and z but the
                                        // caster's height, with zadi 5.8 units and huo2 5 units
                                        // below it. Without a target they land under the caster.
                                        UnityEngine.Object.Instantiate<GameObject>(this.dazhaotexiaozadi, new Vector3(base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.x, base.transform.position.y - 5.8f, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.z), this.cc);
                                        UnityEngine.Object.Instantiate<GameObject>(this.huo2, new Vector3(base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.x, base.transform.position.y - 5f, base.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position.z), this.cc);
                                    }
                                    else
                                    {
                                        UnityEngine.Object.Instantiate<GameObject>(this.dazhaotexiaozadi, base.transform.position + new Vector3(0f, -5.8f, 0f), this.cc);
                                        UnityEngine.Object.Instantiate<GameObject>(this.huo2, base.transform.position + new Vector3(0f, -5f, 0f), this.cc);
                                    }
                                    if (base.gameObject.GetComponent<caozuo_nv1>().enabled)
                                    {
                                        // The sequence ends with the same controlled-only slow
                                        // motion, shake and MouseLookcc direction 2 as huo2.
                                        Time.timeScale = 0.4f;
                                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 10f);
                                        MouseLookcc.layuan = true;
                                        MouseLookcc.layuanfx = 2f;
                                        return;
                                    }
                                }
                                else if (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 0.1f || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 0.3f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 1.2f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 1.4f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.2f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.3f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.4f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.5f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.6f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.7f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 4.8f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 4.9f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 5f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 5.1f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 5.2f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 5.3f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 6.3f) || (base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 6.7f && base.gameObject.GetComponent<Animation>()["binghuodazhao"].time < 7.5f) || base.gameObject.GetComponent<Animation>()["binghuodazhao"].time > 7.7f)
                                {
                                    // Both latches are cleared in any gap, so chufadazhao is
                                    // re-armed by the 0.3 to 1.2 stretch of each play and by a
                                    // restart below 0.1.
                                    this.chufa = false;
                                    this.chufadazhao = false;
                                    return;
                                }
                            }
                        }
                        break;
                    }
                // fangyu1 spawns the bingdunjiansu field once, between 0.5 and 0.9 on
                // bingdunfangyu, 0.8 units up. This is separate from the persistent bingdun shield
                // toggled above the switch.
                case PersonAttack_nv1.Hero_Attack.fangyu1:
                    {
                        if (base.gameObject.GetComponent<Animation>()["bingdunfangyu"].time > 0.5f && base.gameObject.GetComponent<Animation>()["bingdunfangyu"].time < 0.9f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            GameObject slowField = UnityEngine.Object.Instantiate<GameObject>(this.bingdunjiansu, base.transform.position + new Vector3(0f, 0.8f, 0f), this.cc);
                            // The clone's ren field receives this character's GameObject, which
                            // links the field back to its caster.
                            slowField.GetComponent<bingdunjiansupd>().ren = base.gameObject;
                            return;
                        }
                        if (base.gameObject.GetComponent<Animation>()["bingdunfangyu"].time > 0.9f || base.gameObject.GetComponent<Animation>()["bingdunfangyu"].time < 0.5f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
                // zhengtuo has the narrowest window in the class, only 0.1 wide from 0.6 to 0.7.
                // It spawns two effects just under the feet, 1 and 1.2 units below the pivot.
                case PersonAttack_nv1.Hero_Attack.zhengtuo:
                    {
                        if (base.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f && base.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.7f && !this.chufa)
                        {
                            this.chufa = true;
                            Vector3 euler = base.transform.rotation.eulerAngles;
                            this.cc.eulerAngles = euler;
                            UnityEngine.Object.Instantiate<GameObject>(this.zhengtuo, base.transform.position + new Vector3(0f, -1f, 0f), this.cc);
                            UnityEngine.Object.Instantiate<GameObject>(this.qishou1zhengtuo, base.transform.position + new Vector3(0f, -1.2f, 0f), this.cc);
                            return;
                        }
                        if (base.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.7f || base.gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.6f)
                        {
                            this.chufa = false;
                            return;
                        }
                        break;
                    }
            }
        }
        else
        {
            // Outside the attack state, the persistent effects are switched off only if they are
            // active. Each therefore costs one check per step and one SetActive on the first step
            // out.
            if (this.huoxiyinchang.activeSelf)
            {
                this.huoxiyinchang.SetActive(false);
            }
            if (this.huo3texiao.activeSelf)
            {
                this.huo3texiao.SetActive(false);
            }
            if (this.bingxiyinchang.activeSelf)
            {
                this.bingxiyinchang.SetActive(false);
            }
            if (this.bingdun.activeSelf)
            {
                this.bingdun.SetActive(false);
                // Leaving the attack state also re-arms the shield reset, so the next fangyu1
                // entry restores the dun layers again.
                this.dunpd = 0;
            }
            // run has two footfall windows per loop of its clip, a right foot at 0.13 to 0.28 and
            // a left foot at 0.69 to 0.78. Each spawns chenturun dust 0.3 units below the foot
            // marker, plus a footprint when jiaoyin is set.
            if (base.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.run)
            {
                // The left footfall is tested first. When it is latched, the else branch below is
                // skipped, so chufa can only clear once the time leaves this window.
                if (base.gameObject.GetComponent<Animation>()["run"].time > 0.69f && base.gameObject.GetComponent<Animation>()["run"].time < 0.78f && !this.chufa)
                {
                    this.chufa = true;
                    Vector3 euler = base.transform.rotation.eulerAngles;
                    this.cc.eulerAngles = euler;
                    UnityEngine.Object.Instantiate<GameObject>(this.chenturun, this.zuojiaotarget.transform.position + new Vector3(0f, -0.3f, 0f), this.cc);
                    if (this.jiaoyin)
                    {
                        // The footprint sits 0.5 units above the left foot marker and faces the
                        // body's rotation, not the foot's.
                        UnityEngine.Object.Instantiate<GameObject>(this.jiaoyinzuo, this.zuojiaotarget.transform.position + new Vector3(0f, 0.5f, 0f), this.cc);
                        return;
                    }
                }
                else
                {
                    if (base.gameObject.GetComponent<Animation>()["run"].time > 0.13f && base.gameObject.GetComponent<Animation>()["run"].time < 0.28f && !this.chufa)
                    {
                        this.chufa = true;
                        Vector3 euler = base.transform.rotation.eulerAngles;
                        this.cc.eulerAngles = euler;
                        UnityEngine.Object.Instantiate<GameObject>(this.chenturun, this.youjiaotarget.transform.position + new Vector3(0f, -0.3f, 0f), this.cc);
                        if (this.jiaoyin)
                        {
                            // This mirrors the left foot with the right marker and the jiaoyinyou
                            // prefab.
                            UnityEngine.Object.Instantiate<GameObject>(this.jiaoyinyou, this.youjiaotarget.transform.position + new Vector3(0f, 0.5f, 0f), this.cc);
                            return;
                        }
                    }
                    else if (base.gameObject.GetComponent<Animation>()["run"].time < 0.13f || (base.gameObject.GetComponent<Animation>()["run"].time > 0.28f && base.gameObject.GetComponent<Animation>()["run"].time < 0.69f) || base.gameObject.GetComponent<Animation>()["run"].time > 0.78f)
                    {
                        // The clearing stretches sit between and around the two footfalls. A run
                        // clip that loops wraps its time back below 0.13, which clears chufa
                        // before the next right step.
                        this.chufa = false;
                        return;
                    }
                }
            }
            else if (base.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
            {
                // Landing from a jump spawns one chentutiao dust effect 0.4 units below the pivot,
                // between 0.05 and 0.3 on jumpluodi. In any other non-attack state the latch is
                // left as it is.
                if (base.gameObject.GetComponent<Animation>()["jumpluodi"].time > 0.05f && base.gameObject.GetComponent<Animation>()["jumpluodi"].time < 0.3f && !this.chufa)
                {
                    this.chufa = true;
                    Vector3 euler = base.transform.rotation.eulerAngles;
                    this.cc.eulerAngles = euler;
                    UnityEngine.Object.Instantiate<GameObject>(this.chentutiao, base.transform.position + new Vector3(0f, -0.4f, 0f), this.cc);
                    return;
                }
                if (base.gameObject.GetComponent<Animation>()["jumpluodi"].time > 0.3f || base.gameObject.GetComponent<Animation>()["jumpluodi"].time < 0.05f)
                {
                    // This is the last statement of the method, so no return is needed.
                    this.chufa = false;
                }
            }
        }
    }

    /// <summary>
    /// Pushes every rigidbody that has a collider within radius of this character's position away
    /// from it, using AddExplosionForce. The force fades with distance to nothing at radius, and
    /// height lifts the apparent blast point so that bodies are also thrown upward.
    /// </summary>
    private void BumpForce(float radius, float power, float height)
    {
        Vector3 vector = base.transform.position;
        // OverlapSphere returns a new array each call, and it replaces the colliders field. The
        // sphere also picks up the character's own colliders.
        this.colliders = Physics.OverlapSphere(vector, radius);
        foreach (Collider collider in this.colliders)
        {
            // GetComponent looks only on the collider's own GameObject, so a collider whose
            // Rigidbody lives on a parent is skipped. A body with two colliders on its own object
            // is pushed twice.
            if (collider.GetComponent<Rigidbody>())
            {
                // ForceMode.VelocityChange ignores mass, so light and heavy bodies get the same
                // speed change for the same power.
                collider.GetComponent<Rigidbody>().AddExplosionForce(power, vector, radius, height, ForceMode.VelocityChange);
            }
        }
    }

    /// <summary>
    /// One shared spawn latch for every clip and window. A value left set by one state is cleared
    /// only when the next clip's time is seen outside its own windows. A clip read before its first
    /// window clears it in time.
    /// </summary>
    private bool chufa;

    /// <summary>
    /// A separate latch for the opening window of dazhao1_1 only, cleared together with chufa in
    /// that case's gaps.
    /// </summary>
    private bool chufadazhao;

    private bool chufaqishou;

    /// <summary>
    /// Projectile prefab shared by attack1, kongattack1, attack2 and attack3, always spawned at
    /// jiantarget.
    /// </summary>
    public GameObject jian;

    /// <summary>
    /// Spawn point for jian, and the right-hand origin and rotation source for the dazhao1_1 orb
    /// volleys.
    /// </summary>
    public GameObject jiantarget;

    public GameObject qishou1;

    public GameObject qishou1texiao;

    public GameObject qishou2;

    public GameObject qishou2texiao;

    public GameObject bing1;

    /// <summary>
    /// Fallback drop point for bing1 and huo1 when there is no target or it is 20 or more units
    /// away. It also provides the height for the dazhao1_1 huoqiu.
    /// </summary>
    public GameObject bing1target;

    public GameObject bing2;

    public GameObject bing3;

    public GameObject huo1;

    /// <summary>
    /// Reused by the huo2 case, the last zhongjie window and the final dazhao1_1 impact.
    /// </summary>
    public GameObject huo2;

    public GameObject dazhaoi1;

    public GameObject qigongdazhao;

    /// <summary>
    /// Left-hand marker used by zhongjie's ball_fx and lefthand_fx and by the dazhao1_1 left orb.
    /// </summary>
    public GameObject zuoshoutarget;

    public GameObject dazhaotexiao;

    /// <summary>
    /// Persistent object toggled by sub-state rather than spawned, like huo3texiao and
    /// bingxiyinchang below.
    /// </summary>
    public GameObject huoxiyinchang;

    public GameObject huo1texiao_huoqiu;

    public GameObject huo1texiao_zadi;

    public GameObject huo2texiao;

    public GameObject huo3texiao;

    public GameObject bingxiyinchang;

    public GameObject bing1texiao;

    public GameObject bing2texiao;

    public GameObject bing3fazhao;

    /// <summary>
    /// Spawn point for bing3fazhao, offset 1.5 units upward.
    /// </summary>
    public GameObject bing3target;

    public GameObject dazhaotexiaocc;

    public GameObject dazhaotexiaohuoqiu;

    public GameObject dazhaotexiaozadi;

    /// <summary>
    /// Prefab spawned twice per miss dodge, tilted 90 degrees in pitch.
    /// </summary>
    public GameObject shunyi;

    /// <summary>
    /// Persistent shield object. It needs bingxiaoshi and bingxiaoshi1 components, because the
    /// fangyu1 entry calls huanyuan on both.
    /// </summary>
    public GameObject bingdun;

    /// <summary>
    /// dun1 to dun4 each need an ArrayTexture_nv1 with a non-empty tex array and a Renderer, since
    /// their last frame is applied on each shield entry.
    /// </summary>
    public GameObject dun1;

    public GameObject dun2;

    public GameObject dun3;

    public GameObject dun4;

    /// <summary>
    /// Dust prefab for both footfalls of the run clip.
    /// </summary>
    public GameObject chenturun;

    /// <summary>
    /// Left and right foot markers that decide where run dust and footprints appear.
    /// </summary>
    public GameObject zuojiaotarget;

    public GameObject youjiaotarget;

    /// <summary>
    /// When true, each run footfall also leaves a jiaoyinzuo or jiaoyinyou footprint.
    /// </summary>
    public bool jiaoyin;

    public GameObject jiaoyinzuo;

    public GameObject jiaoyinyou;

    public GameObject chentutiao;

    /// <summary>
    /// Spawned once per fangyu1 play. Its bingdunjiansu prefab needs a bingdunjiansupd component to
    /// receive ren.
    /// </summary>
    public GameObject bingdunjiansu;

    /// <summary>
    /// Shield reset latch: 0 means the next fangyu1 step resets the dun layers, 1 means they were
    /// already reset during this entry.
    /// </summary>
    private int dunpd;

    public GameObject zhengtuo;

    public GameObject qishou1zhengtuo;

    /// <summary>
    /// These five zhongjie prefabs may be left empty in the Inspector, because Start loads each
    /// missing one from Resources.
    /// </summary>
    public GameObject zhongjie_fx_01;

    public GameObject zhongjie_fx_02;

    public GameObject huolong_fx;

    public GameObject ball_fx;

    public GameObject lefthand_fx;

    /// <summary>
    /// Holds the results of the latest BumpForce overlap only. Each call replaces it.
    /// </summary>
    private Collider[] colliders;
    /// <summary>
    /// Rotation scratch reused by every spawn. It is overwritten through eulerAngles immediately
    /// before each use, so no value carries over between spawns.
    /// </summary>
    private Quaternion cc;
}
