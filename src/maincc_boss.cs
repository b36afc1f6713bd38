/*
 * Coordinates a four-hero team in a boss fight. It moves player control from one hero to another,
 * glides the incoming hero onto the current enemy point and hands the camera over. It also eases
 * Time.timeScale back to 1 after slow motion. A switch takes two calls: the incoming hero's
 * _attack method reads Bossguai.target to find the outgoing hero and copy its target_guai, then
 * the matching huan method moves control and points the boss at the new hero. The _attack call
 * raises a per-hero flag, and Update serves it each frame until the hero is close enough, 1.5 s
 * pass, or no target exists.
 */
using UnityEngine;

public class maincc_boss : MonoBehaviour
{
    /// <summary>
    /// When true, every switch skips the glide: Update takes the else branch, clears the flag and
    /// gives the camera to the incoming hero in the same frame.
    /// </summary>
    public bool shujingpd;
    /// <summary>
    /// Progress toward ending slow motion; Update adds to it while Time.timeScale is not 1 and
    /// resets it to 0 once it passes 1.
    /// </summary>
    public static float timepd = 0;
    /// <summary>
    /// When set, slow motion unwinds ten times faster per scaled second; Update clears it when the
    /// time scale returns to 1.
    /// </summary>
    public static bool tanfan;
    /// <summary>
    /// Update reads nan1's PersonAttack_nan1 every frame, so nan1 must be assigned before the first
    /// frame; the other heroes and Bossguai are read only during a switch call or while a glide is
    /// active.
    /// </summary>
    public GameObject Bossguai, nan1, nan2, nv2, nv1;
    /// <summary>
    /// Reference time for the countdown in OnGUI; num reaches 0 twelve seconds of Time.time after
    /// this value.
    /// </summary>
    public static float huanren_time;
    public Texture yutian;
    /// <summary>
    /// Countdown written by OnGUI and mirrored into maincc.num in the same step.
    /// </summary>
    public static float num;
    /// <summary>
    /// Hidden while maincc.gamenum is 4 and shown again in any other mode.
    /// </summary>
    public GameObject ui;
    public GUISkin skin;
    public Texture jingyuandi;


    private void OnGUI()
    {
        // While zhuangtai.dazhaoui is true nothing below runs, including the ui toggle and the
        // countdown, so num keeps its last value.
        if (zhuangtai.dazhaoui == true)
            return;
        GUI.skin = skin;
        float bili = Screen.width * 1.0f / 1920 * 1;
        // Mode 4 hides the ui object and stops before the countdown; any other mode makes it
        // active again on every GUI event.
        if (maincc.gamenum == 4)
        {
            ui.SetActive(false);
            return;
        }
        else
            ui.SetActive(true);
        // Skipped while paused, so num and maincc.num stay at the values from the last unpaused
        // call.
        if (Time.timeScale == 0)
        {
            return;
        }
        else
        {
            // Counts down from 6 at half a unit per second: 4 s after huanren_time gives 6 - 4 ×
            // 0.5 = 4, and after 12 s it is 0; nothing clamps it, so it goes negative after that.
            num = 6 - (Time.time - huanren_time) * 0.5f;
            maincc.num = 6 - (Time.time - huanren_time) * 0.5f;
        }
        GUI.contentColor = new Color(0, 0, 0, 1);
        if (Input.GetKey(KeyCode.Tab))
        {
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Gives every shader that reads the global _Num1 a value rising by 0.5 per second of
        // scaled time, so it stops changing while paused.
        Shader.SetGlobalFloat("_Num1", Time.time * 0.5f);
        // Recovery runs only when the time scale is not 1 and nan1 is not in touji1; while nan1
        // stays in touji1 the altered scale is kept.
        if (Time.timeScale != 1 && nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.touji1)
        {
            if (tanfan == true)
            {
                // Time.deltaTime is already scaled by Time.timeScale, so at a scale of 0.1 and 60
                // fps each frame adds about 0.1 / 60 × 10 ≈ 0.017, and recovery takes about 60
                // frames, roughly one real second.
                timepd += Time.deltaTime * 10;
            }
            // During nan1's dazhao1_0 to dazhao1_2 states the step is scaled deltaTime × 3, added
            // on top of the tanfan step when both apply.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_0 || nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1 || nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_2)
            {
                timepd += Time.deltaTime * 3;
            }
            else if (Time.timeScale != 0)
            {
                // Otherwise the step is zhuangtai.time_ui × 3. The timeScale check, together with
                // deltaTime being 0 at a scale of 0, means a full pause never ends here.
                timepd += zhuangtai.time_ui * 3;
            }
            // Crossing 1 snaps time back to normal speed and resets both the accumulator and
            // tanfan for the next slow-motion episode.
            if (timepd > 1)
            {
                Time.timeScale = 1;
                timepd = 0;
                tanfan = false;
            }
        }
        // Glide for nan1, started by huannan1_attack. huanren_bool is public static and is set
        // again on every frame the flag is up.
        if (huannan1pd == true)
        {
            huanren_bool = true;
            if (nan1.GetComponent<PersonAnimation_nan1>().target_guai != null && shujingpd == false)
            {
                // A Lerp factor of deltaTime × 2 closes that fraction of the remaining gap each
                // frame, about 3% at 60 fps, so the hero slows as it nears a point 2 units above
                // the target.
                nan1.transform.position = Vector3.Lerp(nan1.transform.position, nan1.GetComponent<PersonAnimation_nan1>().target_guai.position + new Vector3(0, 2, 0), Time.deltaTime * 2);
                // lookat_pd limits the LookAt to the first frame of the glide, so the facing stays
                // fixed while the hero moves; every exit path resets it for the next switch.
                if (lookat_pd == false)
                {
                    nan1.transform.LookAt(nan1.GetComponent<PersonAnimation_nan1>().target_guai);
                    lookat_pd = true;
                }

                // Keeps only the yaw, so a target above or below the hero does not tilt it.
                nan1.transform.eulerAngles = new Vector3(0, nan1.transform.eulerAngles.y, 0);
                // The distance is measured to the target point itself, not to the raised aim
                // point. Within 6 units (36 squared), both look scripts on the camera target
                // follow nan1, and this is reapplied every frame while in range.
                if (Vector3.SqrMagnitude(nan1.transform.position - nan1.GetComponent<PersonAnimation_nan1>().target_guai.position) < 36 && shujingpd == false)
                {
                    // MouseLookcc and MouseLookcc1 always receive the same person, so both look
                    // scripts track the same hero.
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nan1;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nan1;
                }
                // Within 2 units (4 squared) the glide ends and the flags clear; the camera was
                // already handed over at 6 units.
                if (Vector3.SqrMagnitude(nan1.transform.position - nan1.GetComponent<PersonAnimation_nan1>().target_guai.position) < 4)
                {
                    lookat_pd = false;
                    huannan1pd = false;
                    huanren_bool = false;
                }
                // huanrentime is one field shared by all four heroes. It is zeroed when a switch
                // starts and when the 1.5 s timeout fires.
                huanrentime += Time.deltaTime;
                // The 1.5 s limit counts scaled time, so it lasts longer in real time during slow
                // motion. When it expires the camera is handed over even if the 6-unit range was
                // never reached.
                if (huanrentime > 1.5f)
                {
                    huanrentime = 0;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nan1;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nan1;
                    lookat_pd = false;
                    huannan1pd = false;
                    huanren_bool = false;
                }

            }
            else
            {
                // No enemy point, or shujingpd is set: the switch finishes at once and the camera
                // moves to nan1 in the same frame.
                lookat_pd = false;
                huannan1pd = false;
                huanren_bool = false;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nan1;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nan1;
            }

        }

        // The same glide for nan2, with a 7-unit camera range (49 squared).
        if (huannan2pd == true)
        {
            huanren_bool = true;
            if (nan2.GetComponent<PersonAnimation_nan2>().target_guai != null && shujingpd == false)
            {
                nan2.transform.position = Vector3.Lerp(nan2.transform.position, nan2.GetComponent<PersonAnimation_nan2>().target_guai.position + new Vector3(0, 2, 0), Time.deltaTime * 2);
                if (lookat_pd == false)
                {
                    nan2.transform.LookAt(nan2.GetComponent<PersonAnimation_nan2>().target_guai);
                    lookat_pd = true;
                }
                nan2.transform.eulerAngles = new Vector3(0, nan2.transform.eulerAngles.y, 0);
                if (Vector3.SqrMagnitude(nan2.transform.position - nan2.GetComponent<PersonAnimation_nan2>().target_guai.position) < 49 && shujingpd == false)
                {
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nan2;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nan2;
                }
                // End radius is 3 units (9 squared) by default and 6 units (36 squared) when the
                // target is named hit_youshou or hit_zuoshou, so a glide to those points stops
                // farther away.
                int a = 3;
                if (nan2.GetComponent<PersonAnimation_nan2>().target_guai.name == "hit_youshou" || nan2.GetComponent<PersonAnimation_nan2>().target_guai.name == "hit_zuoshou")
                {
                    a = 6;
                }
                if (Vector3.SqrMagnitude(nan2.transform.position - nan2.GetComponent<PersonAnimation_nan2>().target_guai.position) < (a * a))
                {
                    lookat_pd = false;
                    huannan2pd = false;
                    huanren_bool = false;
                }
                huanrentime += Time.deltaTime;
                if (huanrentime > 1.5f)
                {
                    huanrentime = 0;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nan2;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nan2;
                    lookat_pd = false;
                    huannan2pd = false;
                    huanren_bool = false;
                }

            }
            else
            {
                lookat_pd = false;
                huannan2pd = false;
                huanren_bool = false;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nan2;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nan2;
            }

        }
        // nv2's glide uses wider radii: the camera switches within 20 units (400 squared) and the
        // glide ends within 18 units (324 squared), well short of the target.
        if (huannv2pd == true)
        {
            huanren_bool = true;
            if (nv2.GetComponent<PersonAnimation_nv2>().target_guai != null && shujingpd == false)
            {
                nv2.transform.position = Vector3.Lerp(nv2.transform.position, nv2.GetComponent<PersonAnimation_nv2>().target_guai.position + new Vector3(0, 2, 0), Time.deltaTime * 2);
                if (lookat_pd == false)
                {
                    nv2.transform.LookAt(nv2.GetComponent<PersonAnimation_nv2>().target_guai);
                    lookat_pd = true;
                }
                nv2.transform.eulerAngles = new Vector3(0, nv2.transform.eulerAngles.y, 0);
                if (Vector3.SqrMagnitude(nv2.transform.position - nv2.GetComponent<PersonAnimation_nv2>().target_guai.position) < 400 && shujingpd == false)
                {
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nv2;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nv2;
                }
                if (Vector3.SqrMagnitude(nv2.transform.position - nv2.GetComponent<PersonAnimation_nv2>().target_guai.position) < 324)
                {
                    lookat_pd = false;
                    huannv2pd = false;
                    huanren_bool = false;
                }
                huanrentime += Time.deltaTime;
                if (huanrentime > 1.5f)
                {
                    huanrentime = 0;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nv2;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nv2;
                    lookat_pd = false;
                    huannv2pd = false;
                    huanren_bool = false;
                }

            }
            else
            {
                lookat_pd = false;
                huannv2pd = false;
                huanren_bool = false;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nv2;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nv2;
            }

        }
        // nv1's glide: the camera switches within 15 units (225 squared) and the glide ends within
        // 12 units (144 squared).
        if (huannv1pd == true)
        {
            huanren_bool = true;
            if (nv1.GetComponent<PersonAnimation_nv1>().target_guai != null && shujingpd == false)
            {
                nv1.transform.position = Vector3.Lerp(nv1.transform.position, nv1.GetComponent<PersonAnimation_nv1>().target_guai.position + new Vector3(0, 2, 0), Time.deltaTime * 2);
                if (lookat_pd == false)
                {
                    nv1.transform.LookAt(nv1.GetComponent<PersonAnimation_nv1>().target_guai);
                    lookat_pd = true;
                }
                nv1.transform.eulerAngles = new Vector3(0, nv1.transform.eulerAngles.y, 0);
                if (Vector3.SqrMagnitude(nv1.transform.position - nv1.GetComponent<PersonAnimation_nv1>().target_guai.position) < 225 && shujingpd == false)
                {
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nv1;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nv1;
                }
                if (Vector3.SqrMagnitude(nv1.transform.position - nv1.GetComponent<PersonAnimation_nv1>().target_guai.position) < 144)
                {
                    lookat_pd = false;
                    huannv1pd = false;
                    huanren_bool = false;
                }
                huanrentime += Time.deltaTime;
                if (huanrentime > 1.5f)
                {
                    huanrentime = 0;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nv1;
                    Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nv1;
                    lookat_pd = false;
                    huannv1pd = false;
                    huanren_bool = false;
                }

            }
            else
            {
                lookat_pd = false;
                huannv1pd = false;
                huanren_bool = false;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc>().person = nv1;
                Camera.main.GetComponent<xiangjipz>().target.GetComponent<MouseLookcc1>().person = nv1;
            }

        }
    }



    /// <summary>
    /// Gives player control to nan1: caozuo_nan1 is enabled and caozuo_nan1ai disabled, the reverse
    /// for the other three heroes, and the boss targets nan1. target_AInan1 is cleared while nan1
    /// is the direct target, and huanrenfuzhi1 runs only after both fields are set.
    /// </summary>
    private void huannan1()
    {
        nan1.GetComponent<caozuo_nan1ai>().enabled = false;
        nan1.GetComponent<caozuo_nan1>().enabled = true;
        nan2.GetComponent<caozuo_nan2ai>().enabled = true;
        nan2.GetComponent<caozuo_nan2>().enabled = false;
        nv2.GetComponent<caozuo_nv2ai>().enabled = true;
        nv2.GetComponent<caozuo_nv2>().enabled = false;
        nv1.GetComponent<caozuo_nv1ai>().enabled = true;
        nv1.GetComponent<caozuo_nv1>().enabled = false;
        Bossguai.GetComponent<Bossguai>().target = nan1.transform;
        Bossguai.GetComponent<Bossguai>().target_AInan1 = null;
        Bossguai.GetComponent<Bossguai>().huanrenfuzhi1();
    }
    /// <summary>
    /// One flag per hero; while a flag is set, Update runs that hero's glide, and every exit from
    /// the glide clears the flag.
    /// </summary>
    private bool huannan1pd;
    private bool huannan2pd, huannv2pd, huannv1pd;
    /// <summary>
    /// Starts nan1's entry attack. It must run before huannan1: afterwards Bossguai.target is nan1
    /// itself, no branch below matches, and no outgoing hero is handled.
    /// </summary>
    private void huannan1_attack()
    {
        // The outgoing hero's enemy point becomes nan1's. If the boss targets nan1 or none of the
        // other three, nan1 keeps its own target_guai.
        if (Bossguai.GetComponent<Bossguai>().target == nan2.transform)
        {
            nan1.GetComponent<PersonAnimation_nan1>().target_guai = nan2.GetComponent<PersonAnimation_nan2>().target_guai;
        }
        else if (Bossguai.GetComponent<Bossguai>().target == nv2.transform)
        {
            nan1.GetComponent<PersonAnimation_nan1>().target_guai = nv2.GetComponent<PersonAnimation_nv2>().target_guai;

        }
        else if (Bossguai.GetComponent<Bossguai>().target == nv1.transform)
        {
            nan1.GetComponent<PersonAnimation_nan1>().target_guai = nv1.GetComponent<PersonAnimation_nv1>().target_guai;
        }
        // Raising the flag and zeroing the shared timer hands the rest to Update, which also ends
        // the switch at once when there is no target.
        huannan1pd = true;
        huanrentime = 0;
        // With no target, no attack state is set and the outgoing hero keeps its state and boss
        // slot.
        if (nan1.GetComponent<PersonAnimation_nan1>().target_guai != null)
        {
            nan1.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            // nan1 always opens with konghuali2.
            nan1.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.konghuali2;
            if (Bossguai.GetComponent<Bossguai>().target == nan2.transform)
            {
                // The outgoing hero goes back to the boss as an AI-held target, and its _aisuiji
                // routine is called.
                Bossguai.GetComponent<Bossguai>().target_AInan2 = nan2.transform;
                Bossguai.GetComponent<Bossguai>().nan2_aisuiji();
                // A dead outgoing hero still gets its boss slot and _aisuiji call but no new state
                // or facing; a living one enters attack with the miss state and turns toward nan1.
                if (zhuangtai.life_nan2 > 0)
                {
                    nan2.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                    nan2.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                    nan2.transform.LookAt(nan1.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nv2.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInv2 = nv2.transform;
                Bossguai.GetComponent<Bossguai>().nv2_aisuiji();
                if (zhuangtai.life_nv2 > 0)
                {
                    nv2.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                    nv2.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                    nv2.transform.LookAt(nan1.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nv1.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInv1 = nv1.transform;
                Bossguai.GetComponent<Bossguai>().nv1_aisuiji();
                if (zhuangtai.life_nv1 > 0)
                {
                    // nv1 stays in fangyu1 if it is already there; in both cases its animation
                    // state becomes attack.
                    if (nv1.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1)
                    {
                        nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        nv1.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                    }
                    else
                    {
                        nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        nv1.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu1;
                    }
                    nv1.transform.LookAt(nan1.transform);
                }
            }
        }
    }

    /// <summary>
    /// The nan2 counterpart of huannan1: only nan2 is player-driven, and the boss targets it with
    /// target_AInan2 cleared.
    /// </summary>
    private void huannan2()
    {
        nan1.GetComponent<caozuo_nan1ai>().enabled = true;
        nan1.GetComponent<caozuo_nan1>().enabled = false;
        nan2.GetComponent<caozuo_nan2ai>().enabled = false;
        nan2.GetComponent<caozuo_nan2>().enabled = true;
        nv2.GetComponent<caozuo_nv2ai>().enabled = true;
        nv2.GetComponent<caozuo_nv2>().enabled = false;
        nv1.GetComponent<caozuo_nv1ai>().enabled = true;
        nv1.GetComponent<caozuo_nv1>().enabled = false;
        Bossguai.GetComponent<Bossguai>().target = nan2.transform;
        Bossguai.GetComponent<Bossguai>().target_AInan2 = null;
        Bossguai.GetComponent<Bossguai>().huanrenfuzhi1();
    }

    /// <summary>
    /// The nan2 counterpart of huannan1_attack, with the same need to run before huannan2.
    /// </summary>
    private void huannan2_attack()
    {
        if (Bossguai.GetComponent<Bossguai>().target == nan1.transform)
        {
            nan2.GetComponent<PersonAnimation_nan2>().target_guai = nan1.GetComponent<PersonAnimation_nan1>().target_guai;
        }
        else if (Bossguai.GetComponent<Bossguai>().target == nv2.transform)
        {
            nan2.GetComponent<PersonAnimation_nan2>().target_guai = nv2.GetComponent<PersonAnimation_nv2>().target_guai;

        }
        else if (Bossguai.GetComponent<Bossguai>().target == nv1.transform)
        {
            nan2.GetComponent<PersonAnimation_nan2>().target_guai = nv1.GetComponent<PersonAnimation_nv1>().target_guai;
        }
        huannan2pd = true;
        huanrentime = 0;
        if (nan2.GetComponent<PersonAnimation_nan2>().target_guai != null)
        {
            nan2.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
            // nan2 opens with kongattack3 when the target is more than 10 units above it or is one
            // of the two named hit points, otherwise with qishou2; a target 12 units higher picks
            // kongattack3.
            if (nan2.GetComponent<PersonAnimation_nan2>().target_guai.position.y - nan2.transform.position.y > 10 || nan2.GetComponent<PersonAnimation_nan2>().target_guai.name == "hit_youshou" || nan2.GetComponent<PersonAnimation_nan2>().target_guai.name == "hit_zuoshou")
            {
                nan2.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.kongattack3;
            }
            else
            {
                nan2.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.qishou2;
            }
            if (Bossguai.GetComponent<Bossguai>().target == nan1.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInan1 = nan1.transform;
                Bossguai.GetComponent<Bossguai>().nan1_aisuiji();
                if (zhuangtai.life_nan1 > 0)
                {
                    nan1.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                    nan1.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                    nan1.transform.LookAt(nan2.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nv2.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInv2 = nv2.transform;
                Bossguai.GetComponent<Bossguai>().nv2_aisuiji();
                if (zhuangtai.life_nv2 > 0)
                {
                    nv2.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                    nv2.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                    nv2.transform.LookAt(nan2.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nv1.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInv1 = nv1.transform;
                Bossguai.GetComponent<Bossguai>().nv1_aisuiji();
                if (zhuangtai.life_nv1 > 0)
                {
                    if (nv1.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1)
                    {
                        nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        nv1.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                    }
                    else
                    {
                        nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        nv1.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu1;
                    }
                    nv1.transform.LookAt(nan2.transform);
                }
            }
        }
    }

    /// <summary>
    /// The nv2 counterpart of huannan1; the enable calls come in a different order, but only nv2
    /// ends up player-driven.
    /// </summary>
    private void huannv2()
    {
        nan1.GetComponent<caozuo_nan1ai>().enabled = true;
        nan1.GetComponent<caozuo_nan1>().enabled = false;
        nan2.GetComponent<caozuo_nan2ai>().enabled = true;
        nan2.GetComponent<caozuo_nan2>().enabled = false;
        nv1.GetComponent<caozuo_nv1ai>().enabled = true;
        nv1.GetComponent<caozuo_nv1>().enabled = false;
        nv2.GetComponent<caozuo_nv2ai>().enabled = false;
        nv2.GetComponent<caozuo_nv2>().enabled = true;
        Bossguai.GetComponent<Bossguai>().target = nv2.transform;
        Bossguai.GetComponent<Bossguai>().target_AInv2 = null;
        Bossguai.GetComponent<Bossguai>().huanrenfuzhi1();
    }

    /// <summary>
    /// The nv2 counterpart of huannan1_attack, opening with jiguanqiang; an outgoing nv1 keeps
    /// fangyu1 as in the other switches.
    /// </summary>
    private void huannv2_attack()
    {
        if (Bossguai.GetComponent<Bossguai>().target == nan2.transform)
        {
            nv2.GetComponent<PersonAnimation_nv2>().target_guai = nan2.GetComponent<PersonAnimation_nan2>().target_guai;
        }
        else if (Bossguai.GetComponent<Bossguai>().target == nan1.transform)
        {
            nv2.GetComponent<PersonAnimation_nv2>().target_guai = nan1.GetComponent<PersonAnimation_nan1>().target_guai;

        }
        else if (Bossguai.GetComponent<Bossguai>().target == nv1.transform)
        {
            nv2.GetComponent<PersonAnimation_nv2>().target_guai = nv1.GetComponent<PersonAnimation_nv1>().target_guai;
        }
        huannv2pd = true;
        huanrentime = 0;
        if (nv2.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            nv2.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
            nv2.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.jiguanqiang;
            if (Bossguai.GetComponent<Bossguai>().target == nan2.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInan2 = nan2.transform;
                Bossguai.GetComponent<Bossguai>().nan2_aisuiji();
                if (zhuangtai.life_nan2 > 0)
                {
                    nan2.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                    nan2.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                    nan2.transform.LookAt(nv2.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nan1.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInan1 = nan1.transform;
                Bossguai.GetComponent<Bossguai>().nan1_aisuiji();
                if (zhuangtai.life_nan1 > 0)
                {
                    nan1.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                    nan1.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                    nan1.transform.LookAt(nv2.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nv1.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInv1 = nv1.transform;
                Bossguai.GetComponent<Bossguai>().nv1_aisuiji();
                if (zhuangtai.life_nv1 > 0)
                {
                    if (nv1.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1)
                    {
                        nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        nv1.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                    }
                    else
                    {
                        nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        nv1.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu1;
                    }
                    nv1.transform.LookAt(nv2.transform);
                }
            }
        }
    }

    /// <summary>
    /// The nv1 counterpart of huannan1; target_AInv1 is cleared while nv1 is the boss's direct
    /// target.
    /// </summary>
    private void huannv1()
    {
        nan1.GetComponent<caozuo_nan1ai>().enabled = true;
        nan1.GetComponent<caozuo_nan1>().enabled = false;
        nan2.GetComponent<caozuo_nan2ai>().enabled = true;
        nan2.GetComponent<caozuo_nan2>().enabled = false;
        nv2.GetComponent<caozuo_nv2ai>().enabled = true;
        nv2.GetComponent<caozuo_nv2>().enabled = false;
        nv1.GetComponent<caozuo_nv1ai>().enabled = false;
        nv1.GetComponent<caozuo_nv1>().enabled = true;
        Bossguai.GetComponent<Bossguai>().target = nv1.transform;
        Bossguai.GetComponent<Bossguai>().target_AInv1 = null;
        Bossguai.GetComponent<Bossguai>().huanrenfuzhi1();
    }

    /// <summary>
    /// The nv1 counterpart of huannan1_attack, opening with bing1. There is no fangyu1 check here
    /// because nv1 is the incoming hero, and every outgoing hero gets attack and miss.
    /// </summary>
    private void huannv1_attack()
    {
        if (Bossguai.GetComponent<Bossguai>().target == nan2.transform)
        {
            nv1.GetComponent<PersonAnimation_nv1>().target_guai = nan2.GetComponent<PersonAnimation_nan2>().target_guai;
        }
        else if (Bossguai.GetComponent<Bossguai>().target == nan1.transform)
        {
            nv1.GetComponent<PersonAnimation_nv1>().target_guai = nan1.GetComponent<PersonAnimation_nan1>().target_guai;

        }
        else if (Bossguai.GetComponent<Bossguai>().target == nv2.transform)
        {
            nv1.GetComponent<PersonAnimation_nv1>().target_guai = nv2.GetComponent<PersonAnimation_nv2>().target_guai;
        }
        huannv1pd = true;
        huanrentime = 0;
        if (nv1.GetComponent<PersonAnimation_nv1>().target_guai != null)
        {
            nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
            nv1.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.bing1;
            if (Bossguai.GetComponent<Bossguai>().target == nan2.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInan2 = nan2.transform;
                Bossguai.GetComponent<Bossguai>().nan2_aisuiji();
                if (zhuangtai.life_nan2 > 0)
                {
                    nan2.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
                    nan2.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
                    nan2.transform.LookAt(nv1.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nan1.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInan1 = nan1.transform;
                Bossguai.GetComponent<Bossguai>().nan1_aisuiji();
                if (zhuangtai.life_nan1 > 0)
                {
                    nan1.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                    nan1.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                    nan1.transform.LookAt(nv1.transform);
                }
            }
            else if (Bossguai.GetComponent<Bossguai>().target == nv2.transform)
            {
                Bossguai.GetComponent<Bossguai>().target_AInv2 = nv2.transform;
                Bossguai.GetComponent<Bossguai>().nv2_aisuiji();
                if (zhuangtai.life_nv2 > 0)
                {
                    nv2.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                    nv2.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.miss;
                    nv2.transform.LookAt(nv1.transform);
                }
            }
        }
    }
    /// <summary>
    /// True from the first frame a glide flag is served until that glide ends; one value shared by
    /// all four heroes.
    /// </summary>
    public static bool huanren_bool;
    /// <summary>
    /// One-shot LookAt guard shared by all four glides, reset on every exit path.
    /// </summary>
    private bool lookat_pd;
    private float huanrentime;
    private Transform nan2pos;

}
