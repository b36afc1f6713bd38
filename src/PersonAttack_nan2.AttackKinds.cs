/*
 * Per-frame handlers for several attack, defence and recovery states of a character using the
 * legacy Animation component. Each handler plays its clip, sets per-frame movement deltas on
 * PersonAnimation_nan2 (movez, movey) from the clip's current time, and turns the weapon hitbox on
 * or off. Near the end of the clip it releases attackLock and attackLockjn and writes the next
 * state into state (and sometimes PersonAnimation_nan2.state). kongattack3 also slows
 * Time.timeScale briefly while the shared static dazhong flag is set. Helper methods level the
 * body's tilt and turn the character toward input or a target.
 */
using DG.Tweening;
using InControl;
using UnityEngine;
using Debug = UnityEngine.Debug;
using UnityEngine.SceneManagement;

public partial class PersonAttack_nan2 : MonoBehaviour
{
    /// <summary>
    /// Attack states stored in state; the handlers below move state between these values as their
    /// clips finish.
    /// </summary>
    public enum Hero_Attack
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        miss,
        kongmiss,
        daodimiss,

        dmshangtiao1,
        dmshangtiao2,

        kongattack1,
        kongattack2,
        kongattack3,

        dmhuali2,
        dmhuali1,
        konghuali1,
        konghuali1_2,
        konghuali2,
        konghuali3,
        kongshangtiao,
        kongxiapi,
        kongxiapi_2,

        kongqishou_1,
        qishou1_1,
        qishou1_2,
        qishou1_3,
        qishou2,

        dmzhongji1,
        dmzhongji2,
        dmzhongji3,
        dmzhongji,

        dmyuancheng_yuandi,
        dmyuancheng_qian,
        dmyuancheng_hou,
        dmyuancheng_zuo,
        dmyuancheng_you,
        kongyuancheng1,

        dazhao1_0,
        dazhao1_1,
        dazhao1_2,
        dazhao1_3,
        dazhao1_4,
        dazhao1_5,

        fangyu1,
        fangyu2,
        fangyu3,

        zhengtuo,

        zhongjie
    }

    /// <summary>
    /// Mirrors Hero_Attack but has no dmzhongji3 or zhengtuo, so numeric casts between the two
    /// match only up to dmzhongji2 (29): fangyu1 is 44 in Hero_Attack but 43 here, and zhongjie is
    /// 48 there but 46 here.
    /// </summary>
    public enum Hero_Attack_yushe
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        miss,
        kongmiss,
        daodimiss,

        dmshangtiao1,
        dmshangtiao2,

        kongattack1,
        kongattack2,
        kongattack3,

        dmhuali2,
        dmhuali1,
        konghuali1,
        konghuali1_2,
        konghuali2,
        konghuali3,
        kongshangtiao,
        kongxiapi,
        kongxiapi_2,

        kongqishou_1,
        qishou1_1,
        qishou1_2,
        qishou1_3,
        qishou2,

        dmzhongji1,
        dmzhongji2,

        dmzhongji,

        dmyuancheng_yuandi,
        dmyuancheng_qian,
        dmyuancheng_hou,
        dmyuancheng_zuo,
        dmyuancheng_you,
        kongyuancheng1,

        dazhao1_0,
        dazhao1_1,
        dazhao1_2,
        dazhao1_3,
        dazhao1_4,
        dazhao1_5,

        fangyu1,
        fangyu2,
        fangyu3,

        zhongjie
    }

    /// <summary>
    /// Static, so one flag is shared by every instance; kongattack3 reads it and clears it once its
    /// slowdown timer runs out.
    /// </summary>
    public static bool dazhong = false;

    /// <summary>
    /// Airborne third hit: dives forward and down while the clip plays, opens two hitbox windows,
    /// and returns to attack0 / jumpdaiji at the end.
    /// </summary>
    void kongattack3()
    {
        attackLock = true;
        attackLockjn = true;

        GetComponent<Animation>().CrossFade("kongputonggongji3", 0.2F);
        GetComponent<Animation>()["kongputonggongji3"].speed = (1F);

        // During the first 0.3 s of clip time the character may still turn through lookat, and
        // state_yushe is reset to attack0 every frame.
        if (GetComponent<Animation>()["kongputonggongji3"].time < 0.3F)
        {
            lookat();
            state_yushe = Hero_Attack_yushe.attack0;
        }


        // Motion happens in three phases: forward and down at 2 units/s until 0.65, a hold from
        // 0.65 to 0.85, then a faster drop at 4 units/s until 1.5. Outside these ranges both
        // deltas are zero.
        if (GetComponent<Animation>()["kongputonggongji3"].time > 0.05F && GetComponent<Animation>()["kongputonggongji3"].time < 0.65F)
        {
            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2;
            GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2;
        }
        else if (GetComponent<Animation>()["kongputonggongji3"].time > 0.85F && GetComponent<Animation>()["kongputonggongji3"].time < 1.5F)
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
            GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 4;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
            GetComponent<PersonAnimation_nan2>().movey = 0;
        }

        // ccyanchi widens the exit margin: with a 1.6 s clip and ccyanchi 0.05, the state changes
        // once time passes 1.4.
        if (GetComponent<Animation>()["kongputonggongji3"].time > GetComponent<Animation>()["kongputonggongji3"].length - 0.15F - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
        }

        if (GetComponent<Animation>()["kongputonggongji3"].time > GetComponent<Animation>()["kongputonggongji3"].length - 0.15F - fps.ccyanchi)
        {
            attackLock = false;

        }
        // The skill lock opens 0.15 s before the attack lock. With the same 1.6 s clip it frees at
        // 1.25, so a skill can be queued before a normal attack can.
        if (GetComponent<Animation>()["kongputonggongji3"].time > GetComponent<Animation>()["kongputonggongji3"].length - 0.3F - fps.ccyanchi)
        {
            attackLockjn = false;

        }

        // && binds tighter than ||, so this condition means two separate windows: 0.28–0.45 and
        // 0.6–0.8.
        if (GetComponent<Animation>()["kongputonggongji3"].time > 0.28f && GetComponent<Animation>()["kongputonggongji3"].time < 0.45f
            || GetComponent<Animation>()["kongputonggongji3"].time > 0.6f && GetComponent<Animation>()["kongputonggongji3"].time < 0.8f)
        {
            if (GetComponent<caozuo_nan2>().enabled == true)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.2f, 3);
            }
            wuqi.GetComponent<BoxCollider>().enabled = true;

            // The enlarged 4×3×3 box applies only outside PKboss. The else branch shrinks the box
            // back to 1×1×1 on every frame outside the windows, so the size never carries over to
            // later frames.
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(4, 3, 3);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }

        if (GetComponent<caozuo_nan2>().enabled == true)
        {
            // The slowdown runs only while caozuo_nan2 is enabled, and Time.timeScale is changed
            // only when target_guai is set. dazhongtime accumulates either way.
            if (dazhong == true)
            {
                
                // Time.deltaTime is already scaled by timeScale, so at 0.17 and 60 fps each frame
                // adds about 0.0167×0.17×1.8 ≈ 0.005. That reaches the 0.07 limit after roughly 14
                // frames.
                dazhongtime = dazhongtime + Time.deltaTime * 1.8f;
                if (GetComponent<PersonAnimation_nan2>().target_guai != null)
                {
					// The stronger slowdown (0.13) applies when caozuo_nan2ai.pkboss is set and
					// the target's name is not one of the three listed. Every other case uses
					// 0.17.
					if(GetComponent<caozuo_nan2ai>().pkboss && GetComponent<PersonAnimation_nan2>().target_guai.name != "ls"
					    && GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
					{
						Time.timeScale = 0.13f;
					}	else {
						Time.timeScale = 0.17f;
					}
                }
                
            }

            // Once the timer passes 0.07, the flag, timeScale and timer are all restored together.
            // This runs even when dazhong is false, but then dazhongtime is 0 and nothing changes.
            if (dazhongtime > 0.07f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Recovery action that sinks the character down and hands control back as jumpdaiji.
    /// </summary>
    void zhengtuo()
    {
        attackLock = true;
        attackLockjn = true;

        GetComponent<Animation>().CrossFade("zhengtuo", 0.2F);
        GetComponent<Animation>()["zhengtuo"].speed = (1.05F);

        // movez is written only in the first window. In the later windows only movey is changed.
        if (GetComponent<Animation>()["zhengtuo"].time > 0.05F && GetComponent<Animation>()["zhengtuo"].time < 0.65F)
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
            GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 1.2f;
        }
        else if (GetComponent<Animation>()["zhengtuo"].time > 0.85F && GetComponent<Animation>()["zhengtuo"].time < 1.5F)
        {
            GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 4;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movey = 0;
        }

        // The state switches relative to clip length, while the two locks below open at fixed clip
        // times regardless of length.
        if (GetComponent<Animation>()["zhengtuo"].time > GetComponent<Animation>()["zhengtuo"].length - 0.15F - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
        }

        // attackLock opens at 0.8 and attackLockjn earlier at 0.7.
        if (GetComponent<Animation>()["zhengtuo"].time > 0.8F)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["zhengtuo"].time > 0.7F)
        {
            attackLockjn = false;
        }
    }

    /// <summary>
    /// First defence phase. It resets state_yushe and keeps both locks set. Neither lock is
    /// released here, so they stay held until fangyu2 opens them.
    /// </summary>
    void fangyu1()
    {
        state_yushe = Hero_Attack_yushe.attack0;

        attackLock = true;
        attackLockjn = true;

        // Play, unlike CrossFade, switches to the clip with no blend. Calling it every frame on an
        // already-playing clip does not rewind it.
        GetComponent<Animation>().Play("fangyu1");
        GetComponent<Animation>()["fangyu1"].speed = (1.2F);

        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan2>().movez = 0;

        // This hands over to fangyu2 0.25 s (plus ccyanchi) before the clip ends.
        if (GetComponent<Animation>()["fangyu1"].time > GetComponent<Animation>()["fangyu1"].length - 0.25F - fps.ccyanchi)
        {
            state = Hero_Attack.fangyu2;
        }
        // timeScale is forced to 1 every frame in this phase, which ends any slowdown still in
        // effect.
        Time.timeScale = 1f;
    }
    /// <summary>
    /// Sustained defence phase, played at 2.6× speed, that advances to fangyu3.
    /// </summary>
    void fangyu2()
    {
        attackLock = true;
        attackLockjn = true;

        GetComponent<Animation>().CrossFade("fangyu2", 0.2F);
        GetComponent<Animation>()["fangyu2"].speed = (2.6F);

        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan2>().movez = 0;

        if (GetComponent<Animation>()["fangyu2"].time > GetComponent<Animation>()["fangyu2"].length - 0.25F - fps.ccyanchi)
        {
            state = Hero_Attack.fangyu3;
        }

        // The thresholds are in clip seconds. If the clip hands over to fangyu3 before time
        // reaches 1 (or 0.8), the matching lock stays set into fangyu3.
        if (GetComponent<Animation>()["fangyu2"].time > 1F)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["fangyu2"].time > 0.8F)
        {
            attackLockjn = false;
        }

    }

    /// <summary>
    /// Final defence phase. It sets both locks and does not clear them here. At the end it returns
    /// to attack0 and idle.
    /// </summary>
    void fangyu3()
    {
        attackLock = true;
        attackLockjn = true;

        GetComponent<Animation>().Play("fangyu3");
        GetComponent<Animation>()["fangyu3"].speed = (0.7F);

        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan2>().movez = 0;

        if (GetComponent<Animation>()["fangyu3"].time > GetComponent<Animation>()["fangyu3"].length - 0.15F - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
    }

    void Lookat_Target()
    {
    }
    /// <summary>
    /// Levels the x and z tilt toward zero at 35°/s. eulerAngles reads in 0–360, so small positive
    /// tilts (0.1–90) are decreased and small negative ones (270–359.9) are increased. For example,
    /// a 10° z tilt takes about 0.29 s. Angles from 90 to 270 are left untouched.
    /// </summary>
    void huanyuanjiaodu()
    {
        if (transform.eulerAngles.z > 0.1F && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles -= new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9F && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles += new Vector3(0, 0, Time.deltaTime * 35);
        }

        if (transform.eulerAngles.x > 0.1F && transform.eulerAngles.x < 90)
        {
            transform.eulerAngles -= new Vector3(Time.deltaTime * 35, 0, 0);
        }
        else if (transform.eulerAngles.x < 359.9F && transform.eulerAngles.x > 270)
        {
            transform.eulerAngles += new Vector3(Time.deltaTime * 35, 0, 0);
        }
    }

    /// <summary>
    /// Turns the attacker. This is skipped entirely when PKboss is set. While guai.suoding is set
    /// and there is direction input from WASD or the pad flags, it calls zhuan and then
    /// attackzhuan. With no input, it calls only attackzhuan.
    /// </summary>
    void lookat()
    {
        if (!PKboss)
        {
            if (guai.suoding)
            {
                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                {
                    if (GetComponent<caozuo_nan2>().enabled == true)
                    {
                        // This is an exact float comparison, so chouhen is cleared only on a frame
                        // where zhuantimepd holds exactly 1. The increment right after it stops it
                        // from matching again on later frames.
                        if (zhuantimepd == 1f)
                        {
                            guai.chouhen = 0;
                        }
                        zhuantimepd = zhuantimepd + Time.deltaTime;
                        GetComponent<PersonAnimation_nan2>().zhuan();
                        GetComponent<PersonAnimation_nan2>().attackzhuan();
                    }

                }
                else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                {
                    if (GetComponent<caozuo_nan2>().enabled == true)
                    {
                        if (zhuantimepd == 1f)
                        {
                            guai.chouhen = 0;
                        }
                        zhuantimepd = zhuantimepd + Time.deltaTime;
                        GetComponent<PersonAnimation_nan2>().zhuan();
                        GetComponent<PersonAnimation_nan2>().attackzhuan();
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nan2>().attackzhuan();
                }
            }
            else
            {
                // Without a lock, input only turns the character. Keyboard and pad input are
                // checked separately, so zhuan can run twice in one frame when both are active.
                if (GetComponent<caozuo_nan2>().enabled == true)
                {
                    if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                    {
                        GetComponent<PersonAnimation_nan2>().zhuan();
                    }
                    if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                    {
                        GetComponent<PersonAnimation_nan2>().zhuan();
                    }
                }
            }

            // An enabled caozuo_nan2ai adds an attackzhuan call on top of whichever branch ran
            // above.
            if (GetComponent<caozuo_nan2ai>().enabled == true)
                GetComponent<PersonAnimation_nan2>().attackzhuan();
        }
    }

    /// <summary>
    /// Same turning logic as lookat, except that it never resets guai.chouhen. zhuantimepd still
    /// advances when there is input.
    /// </summary>
    void lookat1()
    {
        if (!PKboss)
        {
            if (guai.suoding)
            {
                if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                {
                    if (GetComponent<caozuo_nan2>().enabled == true)
                    {
                        zhuantimepd = zhuantimepd + Time.deltaTime;
                        GetComponent<PersonAnimation_nan2>().zhuan();
                        GetComponent<PersonAnimation_nan2>().attackzhuan();
                    }

                }
                else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                {
                    if (GetComponent<caozuo_nan2>().enabled == true)
                    {
                        zhuantimepd = zhuantimepd + Time.deltaTime;
                        GetComponent<PersonAnimation_nan2>().zhuan();
                        GetComponent<PersonAnimation_nan2>().attackzhuan();
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nan2>().attackzhuan();
                }
            }
            else
            {
                if (GetComponent<caozuo_nan2>().enabled == true)
                {
                    if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
                    {
                        GetComponent<PersonAnimation_nan2>().zhuan();
                    }
                    if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
                    {
                        GetComponent<PersonAnimation_nan2>().zhuan();
                    }
                }
            }

            if (GetComponent<caozuo_nan2ai>().enabled == true)
                GetComponent<PersonAnimation_nan2>().attackzhuan();
        }
    }
}
