/*
 * Turns the player character and drives its vertical jump motion, one step per call, through
 * fields shared across the partial class. zhuan builds a target heading pointing away from target,
 * sets its yaw from the WASD keys plus an optional random sway, and eases the transform toward it.
 * The easing rate depends on time scale, the three mode flags, walking or running, and attack
 * state; a roll lean is added while running. jump1, jump2ci and jump2ci2 read the playback time of
 * a legacy Animation clip and set moveDirection.y from fixed time windows, switching state to
 * jumpdaiji near the clip end or to jumpluodi on landing. jump2 keeps the airborne idle clip
 * playing and, on ground contact, chooses a landing, a landing attack or idle, then clears
 * luodipd.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;
using ralretix;
using DG.Tweening;

public partial class PersonAnimation_nan1 : MonoBehaviour
{
    /// <summary>
    /// Does nothing while the caozuo_nan1 component on this object is disabled. It uses
    /// Time.deltaTime, so each call advances the sway timer, the turn and the lean by one frame's
    /// worth.
    /// </summary>
    public void zhuan()
    {
        if (this.gameObject.GetComponent<caozuo_nan1>().enabled == true)
        {
            // Uses the target's x and z at this object's own height, so the look direction stays
            // horizontal and a height difference adds no pitch.
            Vector3 targetpos = new Vector3(target.position.x, this.transform.position.y, target.position.z);
            // This starting value is never used as is, because each of the nine input branches
            // below assigns lookRotation.
            Quaternion lookRotation = new Quaternion();
            // Sway only applies while zhuangtai.zuijiutime is positive. Otherwise the offset is
            // zeroed, so the keys give exact headings.
            if (zhuangtai.zuijiutime > 0)
            {

                // Counts seconds of sway. Each time the count passes 2 it restarts at 0 and a new
                // yaw offset is drawn, so the heading jumps to a new random angle about every two
                // seconds.
                timezuijiucc += Time.deltaTime;
                if (timezuijiucc > 2)
                {
                    timezuijiucc = 0;
                    // The integer Range(0, 100) yields 0..99, so the offset lies in -50..49
                    // degrees; e.g. a roll of 80 gives +30.
                    zuijiusuiji = UnityEngine.Random.Range(0, 100) - 50;
                }
            }
            else
            {
                zuijiusuiji = 0;
            }
            // The two-key checks come before the single-key ones. If they did not, holding W and A
            // would match the plain W case and lose its 45-degree turn.
            if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))
            {
                // LookRotation of (own position minus target) faces away from target. Every input
                // branch starts from this heading, passes it through qingxieshenti, then adds a
                // yaw offset.
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                // W+A subtracts 45 degrees of yaw, halfway between the W heading (0) and the A
                // heading (-90).
                lookRotation.eulerAngles = lookRotation.eulerAngles - new Vector3(0, 45, 0);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))
            {
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, 45, 0);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A))
            {
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                // The back diagonals use ±135, halfway between S at 180 and A or D at ∓90.
                lookRotation.eulerAngles = lookRotation.eulerAngles - new Vector3(0, 135, 0);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D))
            {
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, 135, 0);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else if (Input.GetKey(KeyCode.W))
            {
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                // W keeps the base heading and adds only the sway offset.
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else if (Input.GetKey(KeyCode.S))
            {
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                // S turns the heading 180 degrees, toward target.
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, 180, 0);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else if (Input.GetKey(KeyCode.A))
            {
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                lookRotation.eulerAngles = lookRotation.eulerAngles - new Vector3(0, 90, 0);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else if (Input.GetKey(KeyCode.D))
            {
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, 90, 0);
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }
            else
            {
                // With no movement key, the heading computed here is then replaced by whole Euler
                // angles from one of the two lines below.
                lookRotation = Quaternion.LookRotation(this.transform.position - targetpos);
                lookRotation = qingxieshenti(lookRotation, targetpos);
                if (angularVelocity == Vector3.zero)
                {
                    // Zero angularVelocity keeps the current facing, so the Slerp below leaves the
                    // rotation where it is apart from any sway.
                    lookRotation.eulerAngles = transform.rotation.eulerAngles;
                }
                else
                {
                    // Scales angularVelocity by 30/9 and uses it directly as Euler angles; e.g.
                    // (0, 9, 0) gives a heading of (0, 30, 0).
                    lookRotation.eulerAngles = angularVelocity * 30f / 9f;
                }
                lookRotation.eulerAngles = lookRotation.eulerAngles + new Vector3(0, zuijiusuiji, 0);
            }

            // A time scale under 0.8 uses the slowest shared rate: at 60 fps, t = 0.0167 × 1.2 ≈
            // 0.02, so each frame covers about 2% of the remaining angle. Slerp clamps t to 0..1.
            // This branch neither leans the body nor sets zhuanshen_ok.
            if (zhuangtai.shijianzanting_shadan < 0.8f)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 12f / 10f);
            }
            else if (qibosspd == false && biangoupd == false && biandagoupd == false)
            {

                // Outside attack, walking (zoulu) is checked first, then paoku at or below zero,
                // and any positive paoku falls to the last else.
                if (state != Hero_State.attack)
                {
                    if (zoulu)
                    {
                        // While walking, a runtime1 above 0.8 turns slowly at 2.88 per second.
                        // Otherwise the rate is 15.8, which at 60 fps moves about 26% of the
                        // remaining angle per frame.
                        if (runtime1 > 0.8)
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 2.88f);
                        }
                        else
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 158f / 10f);
                        }
                    }
                    else if (zhuangtai.paoku <= 0)
                    {
                        // When not parkouring, runtime1 above 0.2 gives rate 6. At or below 0.2,
                        // running turns fast at 18 and other states turn at 6.
                        if (runtime1 > 0.2)
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 6f);
                        }
                        else if (state == Hero_State.run)
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 18f);
                        }
                        else
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 6f);
                        }
                    }
                    else
                    {
                        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 6f);
                    }
                }
                else
                {
                    // During an attack, zhuanshen and the listed dajian states turn slowly at 6.8;
                    // every other attack state uses one of the faster rates below.
                    if (this.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhuanshen && this.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong1 && this.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong2 && this.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 && this.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1 && this.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji1 && this.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji2)
                    {
                        // The miss states turn at 38.8. At 30 fps, t = 0.033 × 38.8 ≈ 1.29, which
                        // Slerp clamps to 1, so the character snaps straight to the new heading.
                        if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss || this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.daodimiss || this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongmiss || this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss_fangli || this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongmiss_fangli)
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 38.8f);
                        }
                        else
                        {
                            transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 18.8f);
                        }
                    }
                    else
                    {
                        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 6.8f);
                    }
                }


                // The lean on the z axis is computed only on this no-mode path and only when paoku
                // is at or below zero; zhuanshen_ok is set on both sides.
                if (zhuangtai.paoku <= 0)
                {
                    zhuanshen_ok = true;
                    // The lean only builds while running with jitingpd above 0.8. Any other state
                    // clears it at once in the else below.
                    if (state == Hero_State.run && jitingpd > 0.8)
                    {
                        // A missing JoyStickMapping instance counts as x = 0, so keyboard play
                        // relies on the yaw test alone. That test subtracts the raw Euler y values
                        // (each 0..360) and needs a difference above 8.8 degrees.
                        if ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) < -0.5f || transform.rotation.eulerAngles.y - lookRotation.eulerAngles.y > 8.8f)
                        {
                            // The lean grows in three bands with falling rates (18, 5.8 and 3.8
                            // per second) and stops growing at 16.18; the branch below mirrors
                            // this for negative lean.
                            if (qingxiez < 12)
                            {
                                qingxiez += Time.deltaTime * 18f;
                            }
                            else if (qingxiez < 14.18f)
                            {
                                qingxiez += Time.deltaTime * 5.8f;
                            }
                            else if (qingxiez < 16.18f)
                            {
                                qingxiez += Time.deltaTime * 3.8f;
                            }
                        }
                        else if ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightJoy_XY.x : 0) > 0.5f || lookRotation.eulerAngles.y - transform.rotation.eulerAngles.y > 8.8f)
                        {
                            if (qingxiez > -12)
                            {
                                qingxiez -= Time.deltaTime * 18f;
                            }
                            else if (qingxiez > -14.18f)
                            {
                                qingxiez -= Time.deltaTime * 5.8f;
                            }
                            else if (qingxiez > -16.18f)
                            {
                                qingxiez -= Time.deltaTime * 3.8f;
                            }
                        }
                        else
                        {
                            // With neither side signalled, the lean decays toward 0 at 5.8 per
                            // second until it lies within ±0.5.
                            if (qingxiez > 0.5f)
                            {
                                qingxiez -= Time.deltaTime * 5.8f;
                            }
                            else if (qingxiez < -0.5f)
                            {
                                qingxiez += Time.deltaTime * 5.8f;
                            }
                        }
                        // This decay runs after every branch above, so the net rates are
                        // different. Below 12 the lean climbs at 18 − 5.8 = 12.2 per second. From
                        // 12 to 14.18 the gain and decay cancel, and above 14.18 it falls at 2 per
                        // second, so it settles near 12. With no input it recenters at 11.6 per
                        // second.
                        if (qingxiez > 0.5f)
                        {
                            qingxiez -= Time.deltaTime * 5.8f;
                        }
                        else if (qingxiez < -0.5f)
                        {
                            qingxiez += Time.deltaTime * 5.8f;
                        }
                        // Rebuilds the local angles from the current yaw and the lean, which also
                        // clears any x tilt the Slerp produced this frame.
                        gameObject.transform.localEulerAngles = new Vector3(0, gameObject.transform.localEulerAngles.y, qingxiez);

                    }
                    else
                    {
                        // Clears the stored lean as well as the applied roll, so the next run
                        // starts upright.
                        qingxiez = 0;
                        gameObject.transform.localEulerAngles = new Vector3(0, gameObject.transform.localEulerAngles.y, 0);
                    }
                }
                else
                {
                    zhuanshen_ok = true;
                }
            }
            else if (qibosspd)
            {
                // When several mode flags are set, qibosspd wins over biangoupd, and biangoupd
                // wins over biandagoupd. Each of these mode paths sets zhuanshen_ok and applies no
                // lean.
                zhuanshen_ok = true;
                if (state != Hero_State.attack)
                {
                    // In this mode, turning outside attack is very slow (0.8 per second, about
                    // 1.3% per frame at 60 fps) and faster while attacking (3.5).
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 0.8f);
                }
                else
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 3.5f);
                }
            }
            else if (biangoupd)
            {
                zhuanshen_ok = true;
                if (state != Hero_State.attack)
                {
                    // In the biangoupd mode the turn rate is 6.8 outside attack and 8.5 while
                    // attacking.
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 6.8f);
                }
                else
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 8.5f);
                }
            }
            else if (biandagoupd)
            {
                zhuanshen_ok = true;
                if (state != Hero_State.attack)
                {
                    // In the biandagoupd mode the turn rate is 3.8 outside attack and 5.5 while
                    // attacking.
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 3.8f);
                }
                else
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 5.5f);
                }
            }

        }
    }

    /// <summary>
    /// Handles the rising part of a jump by reading clip time. zhonglei 1 selects tiaoyue or, when
    /// paotiao is set, tiaoyuefangun; zhonglei 2 selects jumpqitiao. Any other zhonglei does
    /// nothing.
    /// </summary>
    void jump1()
    {
        if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            if (paotiao == false)
            {
                this.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", qitiaosudu);
                // Playback speed follows the time scale: 0.85 × 0.818 ≈ 0.695 times
                // zhuangtai.shijianzanting_shadan.
                this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.85f * zhuangtai.shijianzanting_shadan * 0.818f;

                // The windows use strict comparisons. Clip time at or below 0.05, and any time
                // exactly on a window edge, falls to the final else, which sets a downward value.
                if (GetComponent<Animation>()["tiaoyue"].time > 0.05f && GetComponent<Animation>()["tiaoyue"].time < 0.15f)
                {
                    // In the first window, y = jumpSpeed × dt × 4.5 × 0.58 × 0.818 ≈ jumpSpeed ×
                    // dt × 2.135. Each later window assigns a smaller value in place of this one,
                    // since the value is set rather than accumulated.
                    moveDirection.y = jumpSpeed * Time.deltaTime * 4.5f * 0.58f * 0.818f;
                }
                else if (GetComponent<Animation>()["tiaoyue"].time > 0.15f && GetComponent<Animation>()["tiaoyue"].time < 0.2f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 2.5f * 0.58f * 0.818f;
                }
                else if (GetComponent<Animation>()["tiaoyue"].time > 0.2f && GetComponent<Animation>()["tiaoyue"].time < 0.3f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 1f * 0.58f * 0.818f;
                }
                else if (GetComponent<Animation>()["tiaoyue"].time > 0.3f && GetComponent<Animation>()["tiaoyue"].time < 0.35f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 0.5f * 0.5f * 0.818f;
                }
                else if (GetComponent<Animation>()["tiaoyue"].time > 0.35f && GetComponent<Animation>()["tiaoyue"].time < 0.4f)
                {
                    // From 0.35 to 0.4 the factor is 0, the top of the arc; after it the sign
                    // flips and the downward values grow.
                    moveDirection.y = jumpSpeed * Time.deltaTime * 0 * 0.5f * 0.818f;
                }
                else if (GetComponent<Animation>()["tiaoyue"].time > 0.4f && GetComponent<Animation>()["tiaoyue"].time < 0.45f)
                {
                    // The downward values run about −0.61, then −1.64, then −2.045 times jumpSpeed
                    // × dt.
                    moveDirection.y = jumpSpeed * Time.deltaTime * 1.5f * 0.5f * -1 * 0.818f;
                }
                else if (GetComponent<Animation>()["tiaoyue"].time > 0.45f && GetComponent<Animation>()["tiaoyue"].time < 0.5f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 4 * 0.5f * -1 * 0.818f;
                }
                else
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 5 * 0.5f * -1 * 0.818f;
                }
                // fps.ccyanchi moves the switch to jumpdaiji earlier than the clip's true end.
                if (GetComponent<Animation>()["tiaoyue"].time > GetComponent<Animation>()["tiaoyue"].length - fps.ccyanchi)
                {
                    state = Hero_State.jumpdaiji;
                }
                // This check comes after the end check, so ground contact past 0.4 seconds
                // overrides jumpdaiji and stops the clip. Before 0.4, touching ground does not end
                // the jump.
                if (controller.isGrounded && GetComponent<Animation>()["tiaoyue"].time > 0.4f)
                {
                    this.gameObject.GetComponent<Animation>().Stop("tiaoyue");
                    state = Hero_State.jumpluodi;
                }
            }
            else
            {
                this.gameObject.GetComponent<Animation>().CrossFade("tiaoyuefangun", qitiaosudu);
                // The roll variant plays slower: 0.75 × 0.858 ≈ 0.644 times the time scale.
                this.gameObject.GetComponent<Animation>()["tiaoyuefangun"].speed = 0.75f * zhuangtai.shijianzanting_shadan * 0.858f;

                if (GetComponent<Animation>()["tiaoyuefangun"].time > 0.05f && GetComponent<Animation>()["tiaoyuefangun"].time < 0.15f)
                {
                    // Every roll value carries an extra 0.88 × 0.858. The first window is 4.5 ×
                    // 0.58 × 0.88 × 0.858 ≈ 1.97 times jumpSpeed × dt, lower than the 2.135 for
                    // tiaoyue.
                    moveDirection.y = jumpSpeed * Time.deltaTime * 4.5f * 0.58f * 0.88f * 0.858f;
                }
                else if (GetComponent<Animation>()["tiaoyuefangun"].time > 0.15f && GetComponent<Animation>()["tiaoyuefangun"].time < 0.2f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 2.8f * 0.58f * 0.88f * 0.858f;
                }
                else if (GetComponent<Animation>()["tiaoyuefangun"].time > 0.2f && GetComponent<Animation>()["tiaoyuefangun"].time < 0.3f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 1.5f * 0.58f * 0.88f * 0.858f;
                }
                else if (GetComponent<Animation>()["tiaoyuefangun"].time > 0.3f && GetComponent<Animation>()["tiaoyuefangun"].time < 0.35f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 0.2f * 0.5f * 0.88f * 0.858f;
                }
                else if (GetComponent<Animation>()["tiaoyuefangun"].time > 0.35f && GetComponent<Animation>()["tiaoyuefangun"].time < 0.4f)
                {
                    // Unlike tiaoyue, the roll starts moving down at 0.35 with no zero-speed
                    // window.
                    moveDirection.y = jumpSpeed * Time.deltaTime * 2.8f * 0.5f * -1 * 0.88f * 0.858f;
                }
                else if (GetComponent<Animation>()["tiaoyuefangun"].time > 0.4f && GetComponent<Animation>()["tiaoyuefangun"].time < 0.45f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 3.5f * 0.5f * -1 * 0.88f * 0.858f;
                }
                else if (GetComponent<Animation>()["tiaoyuefangun"].time > 0.45f && GetComponent<Animation>()["tiaoyuefangun"].time < 0.5f)
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 5 * 0.5f * -1 * 0.88f * 0.858f;
                }
                else
                {
                    moveDirection.y = jumpSpeed * Time.deltaTime * 5 * 0.5f * -1 * 0.88f * 0.858f;
                }
                if (GetComponent<Animation>()["tiaoyuefangun"].time > GetComponent<Animation>()["tiaoyuefangun"].length - fps.ccyanchi)
                {
                    state = Hero_State.jumpdaiji;
                }
                if (controller.isGrounded && GetComponent<Animation>()["tiaoyuefangun"].time > 0.4f)
                {
                    this.gameObject.GetComponent<Animation>().Stop("tiaoyuefangun");
                    state = Hero_State.jumpluodi;
                }
            }
        }
        else if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            // zhonglei 2 fades in 0.1 seconds faster than qitiaosudu and plays at 0.6 times the
            // time scale, without the extra factors used for zhonglei 1.
            this.gameObject.GetComponent<Animation>().CrossFade("jumpqitiao", qitiaosudu - 0.1f);
            this.gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 0.6f * zhuangtai.shijianzanting_shadan;
            // The windows here start 0.05 seconds earlier than tiaoyue, so the top of the arc
            // (factor 0) falls between 0.25 and 0.3.
            if (GetComponent<Animation>()["jumpqitiao"].time > 0.05f && GetComponent<Animation>()["jumpqitiao"].time < 0.1f)
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 4.5f * 0.58f * 0.918f;
            }
            else if (GetComponent<Animation>()["jumpqitiao"].time > 0.1f && GetComponent<Animation>()["jumpqitiao"].time < 0.15f)
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 2.5f * 0.58f * 0.918f;
            }
            else if (GetComponent<Animation>()["jumpqitiao"].time > 0.15f && GetComponent<Animation>()["jumpqitiao"].time < 0.2f)
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 1f * 0.58f * 0.918f;
            }
            else if (GetComponent<Animation>()["jumpqitiao"].time > 0.2f && GetComponent<Animation>()["jumpqitiao"].time < 0.25f)
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 0.5f * 0.5f * 0.918f;
            }
            else if (GetComponent<Animation>()["jumpqitiao"].time > 0.25f && GetComponent<Animation>()["jumpqitiao"].time < 0.3f)
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 0 * 0.5f * 0.858f;
            }
            else if (GetComponent<Animation>()["jumpqitiao"].time > 0.3f && GetComponent<Animation>()["jumpqitiao"].time < 0.35f)
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 1.5f * 0.5f * -1 * 0.818f;
            }
            else if (GetComponent<Animation>()["jumpqitiao"].time > 0.35f && GetComponent<Animation>()["jumpqitiao"].time < 0.4f)
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 4 * 0.5f * -1 * 0.818f;
            }
            else
            {
                moveDirection.y = jumpSpeed * Time.deltaTime * 5 * 0.5f * -1 * 0.818f;
            }
            // The handoff to jumpdaiji comes a further 0.05 seconds before the clip end than in
            // the zhonglei 1 branches.
            if (GetComponent<Animation>()["jumpqitiao"].time > GetComponent<Animation>()["jumpqitiao"].length - 0.05f - fps.ccyanchi)
            {
                state = Hero_State.jumpdaiji;
            }
            // As above, landing only counts past 0.4 seconds of clip time and takes priority over
            // jumpdaiji.
            if (controller.isGrounded && GetComponent<Animation>()["jumpqitiao"].time > 0.4f)
            {
                this.gameObject.GetComponent<Animation>().Stop("jumpqitiao");
                state = Hero_State.jumpluodi;
            }
        }
    }

    /// <summary>
    /// Second mid-air jump. The speed of 1.6 ignores zhuangtai.shijianzanting_shadan, and no ground
    /// check is made here.
    /// </summary>
    void jump2ci()
    {
        this.gameObject.GetComponent<Animation>()["kongzhongerliantiao1"].speed = 1.6f;
        GetComponent<Animation>().Play("kongzhongerliantiao1");
        // Before 0.3 seconds y gets a small 0.1 factor, and the main lift of 3 comes between 0.3
        // and 0.6. After 0.8, and on exact edges, nothing is assigned, so moveDirection.y keeps
        // its last value.
        if (GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.3f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 0.1f;
        }
        else if (GetComponent<Animation>()["kongzhongerliantiao1"].time > 0.3f && GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.6f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 3;
        }
        else if (GetComponent<Animation>()["kongzhongerliantiao1"].time > 0.6f && GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.7f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.8f;
        }
        else if (GetComponent<Animation>()["kongzhongerliantiao1"].time > 0.7f && GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.8f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.4f;
        }
        // Hands off to jumpdaiji 0.1 seconds plus fps.ccyanchi before the clip ends.
        if (GetComponent<Animation>()["kongzhongerliantiao1"].time > GetComponent<Animation>()["kongzhongerliantiao1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Same timing and handoff as jump2ci, using the kongzhongerliantiao2 clip.
    /// </summary>
    void jump2ci2()
    {
        this.gameObject.GetComponent<Animation>()["kongzhongerliantiao2"].speed = 1.6f;
        GetComponent<Animation>().Play("kongzhongerliantiao2");
        if (GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.3f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 0.1f;
        }
        else if (GetComponent<Animation>()["kongzhongerliantiao2"].time > 0.3f && GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.6f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 3;
        }
        else if (GetComponent<Animation>()["kongzhongerliantiao2"].time > 0.6f && GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.7f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.8f;
        }
        else if (GetComponent<Animation>()["kongzhongerliantiao2"].time > 0.7f && GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.8f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.4f;
        }
        if (GetComponent<Animation>()["kongzhongerliantiao2"].time > GetComponent<Animation>()["kongzhongerliantiao2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Airborne idle. Each call adds a downward step of 0.1 × dt to moveDirection.y before checking
    /// the grounded state.
    /// </summary>
    void jump2()
    {
        moveDirection += new Vector3(0, -Time.deltaTime * 0.1f, 0);
        if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            this.gameObject.GetComponent<Animation>()["kongzhongdaiji"].speed = 1f * zhuangtai.shijianzanting_shadan;
            this.gameObject.GetComponent<Animation>().CrossFade("kongzhongdaiji", 0.2f);
            if (controller.isGrounded)
            {
                // Landing sets qitiaopd to 1 in both zhonglei branches.
                qitiaopd = 1f;
                if (qibosspd == false && biangoupd == false && biandagoupd == false)
                {

                    // A landing attack needs luodipd above 0.36, fjwuqi not equal to 4, and an
                    // object not named fj_fenshen. Failing any of these gives a plain landing.
                    if (luodipd > 0.36f && zhuangtai.fjwuqi != 4 && this.gameObject.name != "fj_fenshen")
                    {
                        state = Hero_State.attack;
                        // Sets both the movement state and the attack component's state, so the
                        // attack logic starts the luodi_big landing.
                        this.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.luodi_big;
                    }
                    else
                    {
                        this.gameObject.GetComponent<Animation>().Stop("kongzhongdaiji");
                        state = Hero_State.jumpluodi;
                    }

                }
                else
                {
                    // In any of the three modes a landing skips the landing clip and goes straight
                    // to idle.
                    state = Hero_State.idle;
                }
                // Cleared on every landing in this branch, so the next jump builds luodipd up from
                // zero.
                luodipd = 0;
            }
        }
        else if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            // zhonglei 2 has no landing attack and no mode checks: touching ground always stops
            // jumpdaiji and goes to jumpluodi.
            this.gameObject.GetComponent<Animation>()["jumpdaiji"].speed = 1f * zhuangtai.shijianzanting_shadan;
            this.gameObject.GetComponent<Animation>().CrossFade("jumpdaiji", 0.2f);
            if (controller.isGrounded)
            {
                qitiaopd = 1f;
                this.gameObject.GetComponent<Animation>().Stop("jumpdaiji");
                state = Hero_State.jumpluodi;
                luodipd = 0;
            }
        }
    }
}
