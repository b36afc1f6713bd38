/*
 * Drives this character's attack visuals each frame from the states in BGouAnimation and
 * BGouAttack and the play time of named animation clips. The pofangcaizhi1 overlay is faded toward
 * an _Alpha of 0.2 early in each handled attack, then reset to 0 and deactivated. In "touji" and
 * "gongji06", timed windows spawn prefabs once each, with the chufa flag set on a spawn and
 * cleared when the clip time falls outside every window. In "gongji06", two zhaoxiaogou copies are
 * created and given this character's references, and in one branch they are also registered and
 * parented.
 */
using UnityEngine;

public class BGouEffect : MonoBehaviour
{

    /// <summary>
    /// Overlay object whose material "_Alpha" is faded in and out; Start disables its
    /// SkinnedMeshRenderer, and nothing in this class enables that renderer again.
    /// </summary>
    public GameObject pofangcaizhi1;
    /// <summary>
    /// Spawn latch shared by the touji, attack2 and attack6 cases: set true when a window fires,
    /// cleared only while the clip time is outside all windows of the case being run.
    /// </summary>
    bool chufa;

    public GameObject gongji1;
    public GameObject zhaoxiaogou, toujixue, toujixue_target1, toujixue_target2, toujixue_target3;
    public GameObject xuetouying;
    public GameObject xue_dimian;

    /// <summary>
    /// Reused spawn rotation; each spawn path overwrites its Euler angles before use.
    /// </summary>
    Quaternion cc;

    /// <summary>
    /// Filled with every CharacterController under wupin when attack6 spawns, then copied into
    /// guai.houzi.
    /// </summary>
    CharacterController[] houzicc;
    // Use this for initialization
    void Start()
    {
        // Start disables only this renderer; Update controls the overlay through SetActive and the
        // material alpha.
        pofangcaizhi1.GetComponent<SkinnedMeshRenderer>().enabled = false;



    }
    /// <summary>
    /// While zhuangtai.shijianzanting is below 1, forces the alpha to 0 and leaves the active state
    /// alone; otherwise eases alpha toward 0.2 and activates the object. Example: alpha 0 at
    /// deltaTime 0.02 gives t = 0.04, so 0.008, then about 0.0157 the next frame, approaching but
    /// never passing 0.2.
    /// </summary>
    void texiaostart()
    {
        if (zhuangtai.shijianzanting < 1)
        {
            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        }
        else
        {
            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha",
                Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2f));
            pofangcaizhi1.SetActive(true);
        }

    }
    // Update is called once per frame
    void Update()
    {
        // Resets for zhonglei 1 only: outside the attack state the overlay and ground particles
        // are switched off, and in an attack state not in the list below the overlay is hidden.
        if (gameObject.GetComponent<BGouCaozuo>().zhonglei == 1)
        {
            if (gameObject.GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.attack)
            {

                pofangcaizhi1.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                // Turning emit off stops new particles on this legacy emitter; particles already
                // emitted run out on their own.
                xue_dimian.GetComponent<ParticleEmitter>().emit = false;

            }
            else
            {
                if (gameObject.GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.attack2
                        && gameObject.GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.attack3
                        && gameObject.GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.attack1
                        && gameObject.GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.attack4
                        && gameObject.GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.attack5
                        && gameObject.GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.attack6
                        && gameObject.GetComponent<BGouAttack>().state != BGouAttack.Hero_Attack.touji)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);


                }
            }
        }



        // Per-attack timing; attack4 and attack5 have no case, so this switch does nothing for
        // them.
        if (gameObject.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack)
        {


            switch (gameObject.GetComponent<BGouAttack>().state)
            {
                case BGouAttack.Hero_Attack.touji:
                    // The overlay fades in only during the first 1.3 seconds of "touji".
                    if (gameObject.GetComponent<Animation>()["touji"].time < 1.3f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                    }
                    // The ground particles emit only between 6.4 and 7 seconds. Between 6.0 and
                    // 6.4 the emit flag is left unchanged, and since it was switched off before
                    // 6.0, it stays off.
                    if (gameObject.GetComponent<Animation>()["touji"].time > 6f &&
                gameObject.GetComponent<Animation>()["touji"].time < 7f)
                    {
                        if (gameObject.GetComponent<Animation>()["touji"].time > 6.4f)
                        {
                            xue_dimian.GetComponent<ParticleEmitter>().emit = true;

                        }

                    }
                    else
                    {
                        xue_dimian.GetComponent<ParticleEmitter>().emit = false;
                    }

                    // Three windows (6.0–6.15, 6.3–6.45, 6.7–6.85) each fire one toujixue at its
                    // own target. Example: a frame at 6.05 spawns and sets chufa, a frame at 6.1
                    // does nothing, a frame at 6.2 clears chufa, and a frame at 6.35 spawns again.
                    // A second spawn needs at least one frame in the gap between windows.
                    if (gameObject.GetComponent<Animation>()["touji"].time > 6.0f &&
                        gameObject.GetComponent<Animation>()["touji"].time < 6.15f && chufa == false)
                    {
                        chufa = true;


                        // The spawn takes the character's current Euler rotation; a zero offset
                        // keeps it unchanged.
                        Vector3 jjj1 = transform.rotation.eulerAngles;


                        jjj1 = jjj1 + new Vector3(0, 0, 0);

                        // Assigning eulerAngles rebuilds the quaternion from degrees in Unity's Z,
                        // X, Y order.
                        cc.eulerAngles = jjj1;

                        Instantiate(toujixue, toujixue_target1.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["touji"].time > 6.3f &&
                gameObject.GetComponent<Animation>()["touji"].time < 6.45f
                && chufa == false)
                    {
                        chufa = true;


                        Vector3 jjj1 = transform.rotation.eulerAngles;


                        // Turns the second spawn 60 degrees in yaw and −15 degrees in roll
                        // relative to the character.
                        jjj1 = jjj1 + new Vector3(0, 60, -15);

                        cc.eulerAngles = jjj1;

                        Instantiate(toujixue, toujixue_target2.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["touji"].time > 6.7f &&
                        gameObject.GetComponent<Animation>()["touji"].time < 6.85f && chufa == false)
                    {
                        chufa = true;


                        Vector3 jjj1 = transform.rotation.eulerAngles;


                        // The third spawn is offset by 30 degrees in yaw and 8 degrees in roll.
                        jjj1 = jjj1 + new Vector3(0, 30, 8);

                        cc.eulerAngles = jjj1;

                        Instantiate(toujixue, toujixue_target3.transform.position + new Vector3(0, 0, 0), cc);
                    }

                    else if (gameObject.GetComponent<Animation>()["touji"].time < 6.0f ||
                        (gameObject.GetComponent<Animation>()["touji"].time > 6.15f &&
                        gameObject.GetComponent<Animation>()["touji"].time < 6.3f) ||
                        ((gameObject.GetComponent<Animation>()["touji"].time > 6.45f &&
                        gameObject.GetComponent<Animation>()["touji"].time < 6.7) ||
                        gameObject.GetComponent<Animation>()["touji"].time > 6.85f))
                    {
                        // Gap and outside times clear the latch so the next window can fire.
                        chufa = false;
                    }

                    break;

                case BGouAttack.Hero_Attack.attack1:
                    // The overlay shows for the first 2 seconds of "gongji01".
                    if (gameObject.GetComponent<Animation>()["gongji01"].time < 2f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                    }
                    break;

                case BGouAttack.Hero_Attack.attack2:

                    // Same easing as texiaostart but with no shijianzanting check, so this fade
                    // runs whatever that value is.
                    if (gameObject.GetComponent<Animation>()["gongji02"].time < 3f)
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha",
                        Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2f));
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                    }

                    // Between 1 and 1.2 seconds the latch is set once and cc gets a rotation
                    // turned 180 degrees in yaw.
                    if (gameObject.GetComponent<Animation>()["gongji02"].time > 1f &&
                gameObject.GetComponent<Animation>()["gongji02"].time < 1.2f && chufa == false)
                    {
                        chufa = true;

                        Vector3 jjj1 = transform.rotation.eulerAngles;

                        jjj1 = jjj1 + new Vector3(0, 180, 0);

                        cc.eulerAngles = jjj1;

                    }
                    else
                        if (gameObject.GetComponent<Animation>()["gongji02"].time < 1f ||
                            gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f)
                    {
                        chufa = false;
                    }


                    break;



                case BGouAttack.Hero_Attack.attack3:

                    // The overlay shows for the first 2.25 seconds of "gongji03".
                    if (gameObject.GetComponent<Animation>()["gongji03"].time < 2.25f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);

                    }


                    break;

                case BGouAttack.Hero_Attack.attack6:

                    // The same 2.25-second overlay window, applied to "gongji06".
                    if (gameObject.GetComponent<Animation>()["gongji06"].time < 2.25f)
                    {
                        texiaostart();
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);

                    }

                    // One window from 1.88 to 2.1 seconds spawns two zhaoxiaogou copies; chufa
                    // stops any further spawns until the time leaves the window.
                    if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.88f &&
                        gameObject.GetComponent<Animation>()["gongji06"].time < 2.1f
                        && chufa == false)
                    {
                        // When kongzhi is false, the copies are fully wired, registered and
                        // parented; the else branch passes only wupin and xueji3.
                        if (gameObject.GetComponent<BGouAnimation>().kongzhi == false)
                        {
                            chufa = true;


                            Vector3 jjj1 = transform.rotation.eulerAngles;


                            jjj1 = jjj1 + new Vector3(0, 0, 0);

                            cc.eulerAngles = jjj1;

                            // The int overload of Random.Range excludes its maximum, so the X and
                            // Z offsets are whole numbers from −2 to 1, and the spawn is raised
                            // 0.2 units.
                            GameObject c = Instantiate(zhaoxiaogou, transform.position
                                + new Vector3(Random.Range(-2, 2), 0.2f, Random.Range(-2, 2)), cc);


                            // Each copy shares this character's wupin and xueji3 and receives the
                            // animation and control targets; nan1 gets the BGouCaozuo target.
                            c.GetComponent<GouHit>().wupin = gameObject.GetComponent<BGouHit>().wupin;
                            c.GetComponent<GouHit>().xueji3 = gameObject.GetComponent<BGouHit>().xueji3;
                            c.GetComponent<GouAnimation>().target = gameObject.GetComponent<BGouAnimation>().target;
                            c.GetComponent<GouCaozuo>().target = gameObject.GetComponent<BGouCaozuo>().target;
                            c.GetComponent<GouHit>().nan1 = gameObject.GetComponent<BGouCaozuo>().target;

                            // A Unity object is false here when it is null or destroyed, so the
                            // copy is parented only under a live wupin.
                            if (gameObject.GetComponent<BGouHit>().wupin)
                            {
                                c.transform.parent = gameObject.GetComponent<BGouHit>().wupin.transform;
                            }



                            // Adds the copy to the shared zhuangtai.houzi_all list.
                            zhuangtai.houzi_all.Add(c);


                            GameObject d = Instantiate(zhaoxiaogou, transform.position
                                + new Vector3(Random.Range(-2, 2), 0.2f, Random.Range(-2, 2)), cc);

                            d.GetComponent<GouHit>().wupin = gameObject.GetComponent<BGouHit>().wupin;
                            d.GetComponent<GouHit>().xueji3 = gameObject.GetComponent<BGouHit>().xueji3;
                            d.GetComponent<GouAnimation>().target = gameObject.GetComponent<BGouAnimation>().target;
                            d.GetComponent<GouCaozuo>().target = gameObject.GetComponent<BGouCaozuo>().target;
                            d.GetComponent<GouHit>().nan1 = gameObject.GetComponent<BGouCaozuo>().target;

                            if (gameObject.GetComponent<BGouHit>().wupin)
                            {
                                d.transform.parent = gameObject.GetComponent<BGouHit>().wupin.transform;
                            }

                            zhuangtai.houzi_all.Add(d);


                            // Rebuilds guai.houzi from every CharacterController under wupin,
                            // including the two new copies. For example, with 3 existing ones the
                            // array becomes 5 long. By default, inactive children are skipped.
                            if (gameObject.GetComponent<BGouHit>().wupin)
                            {
                                houzicc = gameObject.GetComponent<BGouHit>().wupin.GetComponentsInChildren<CharacterController>();

                                gameObject.GetComponent<BGouHit>().wupin.GetComponent<guai>().houzi = new GameObject[houzicc.Length];


                                for (int k = 0; k < houzicc.Length; k++)
                                {
                                    gameObject.GetComponent<BGouHit>().wupin.GetComponent<guai>().houzi[k] = houzicc[k].gameObject;
                                }

                            }
                        }

                        else
                        {
                            // The latch is set the same way, so this branch also spawns only once
                            // per window.
                            chufa = true;


                            Vector3 jjj1 = transform.rotation.eulerAngles;


                            jjj1 = jjj1 + new Vector3(0, 0, 0);

                            cc.eulerAngles = jjj1;

                            GameObject c = Instantiate(zhaoxiaogou, transform.position
                                + new Vector3(Random.Range(-2, 2), 0.2f, Random.Range(-2, 2)), cc);


                            c.GetComponent<GouHit>().wupin = gameObject.GetComponent<BGouHit>().wupin;
                            c.GetComponent<GouHit>().xueji3 = gameObject.GetComponent<BGouHit>().xueji3;


                            GameObject d = Instantiate(zhaoxiaogou, transform.position
                            + new Vector3(Random.Range(-2, 2), 0.2f, Random.Range(-2, 2)), cc);

                            d.GetComponent<GouHit>().wupin = gameObject.GetComponent<BGouHit>().wupin;
                            d.GetComponent<GouHit>().xueji3 = gameObject.GetComponent<BGouHit>().xueji3;
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time < 1.88f ||
                        gameObject.GetComponent<Animation>()["gongji06"].time > 2.1f)
                    {
                        // Times outside 1.88–2.1 clear the latch for the next pass through the
                        // clip.
                        chufa = false;
                    }
                    break;


            }
        }
    }
}
