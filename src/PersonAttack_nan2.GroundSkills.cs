/*
 * Per-frame bodies of the character's dodges and ground skills. Each method sets both attack
 * locks, plays or cross-fades its clip at a set speed, and then reads that clip's current time.
 * From that time it chooses the movement written into PersonAnimation_nan2's movez and movey, the
 * windows in which the attacking skills turn on the wuqi BoxCollider, and when control is handed
 * back. Skills end by setting state to Hero_Attack.attack0 with an idle or jumpdaiji animation
 * state, or to qishou1_2 for qishou1_1, and release attackLock and attackLockjn at their own clip
 * times. Most end thresholds are measured back from the clip length and pulled earlier by
 * fps.ccyanchi. While caozuo_nan2 is enabled, the shared dazhong flag and dazhongtime counter
 * cause a brief slowdown of the clip or of Time.timeScale until the counter passes a threshold.
 */
using UnityEngine;
using InControl;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public partial class PersonAttack_nan2 : MonoBehaviour
{
    /// <summary>
    /// Ground dodge, handled one frame per call. zhuan() runs only while the clip is under 0.3 s,
    /// and forward movez applies only between 0.1 s and 0.55 s. Over the whole clip, movey keeps a
    /// constant downward value of 5 per second of frame time.
    /// </summary>
    private void miss()//身法技能
    {
        // Both locks are set on every call and cleared only by the time checks below, so they stay
        // set for most of the clip.
        attackLock = true;
        attackLockjn = true;

        GetComponent<Animation>().Play("duoshan");
        GetComponent<Animation>()["duoshan"].speed = 0.95f;

        if (GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nan2>().zhuan();
        }
        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["duoshan"].time > 0.1f && GetComponent<Animation>()["duoshan"].time < 0.55f)
        {
            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 9f * 1.2f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
        }

        // With nummiss above 2 the dodge hands control back much later, 0.12 s before the clip end
        // instead of 0.6 s. For example, with a 1.2 s clip and ccyanchi at 0, state returns to
        // attack0 once time passes 1.08 s here, against 0.6 s in the other branch.
        if (nummiss > 2)
        {
            if (GetComponent<Animation>()["duoshan"].time > GetComponent<Animation>()["duoshan"].length - 0.12f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
            }
            if (GetComponent<Animation>()["duoshan"].time > GetComponent<Animation>()["duoshan"].length - 0.15f - fps.ccyanchi)
            {
                attackLock = false;
            }

            // attackLockjn opens first, 0.6 s before the end, and attackLock only 0.15 s before
            // it. The jn lock is therefore free well before the ordinary one.
            if (GetComponent<Animation>()["duoshan"].time > GetComponent<Animation>()["duoshan"].length - 0.6f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        else
        {
            // In this branch the three cutoffs are close together. attackLockjn frees 0.7 s before
            // the end, attackLock 0.65 s before, and the state returns 0.6 s before.
            if (GetComponent<Animation>()["duoshan"].time > GetComponent<Animation>()["duoshan"].length - 0.6f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
            }
            if (GetComponent<Animation>()["duoshan"].time > GetComponent<Animation>()["duoshan"].length - 0.65f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (GetComponent<Animation>()["duoshan"].time > GetComponent<Animation>()["duoshan"].length - 0.7f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
        // Forces normal speed on every dodge frame, which cancels any Time.timeScale slowdown left
        // behind by the skill methods below.
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Air dodge. The clip runs at speed 1.8 for its first 0.35 s and at 1.2 afterwards, and
    /// zhuan_chong() is called only during the first 0.2 s.
    /// </summary>
    private void kongmiss()//轻功
    {
        attackLock = true;
        attackLockjn = true;


        GetComponent<Animation>().Play("kongzhongduoshan");
        if (GetComponent<Animation>()["kongzhongduoshan"].time < 0.35f)
        {
            GetComponent<Animation>()["kongzhongduoshan"].speed = 1.8f;
        }
        else
        {
            GetComponent<Animation>()["kongzhongduoshan"].speed = 1.2f;
        }

        if (GetComponent<Animation>()["kongzhongduoshan"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nan2>().zhuan_chong();

        }
        huanyuanjiaodu();
        // Movement comes in three phases. From 0 to 0.5 s: forward 10 with a light fall. From 0.5
        // to 1.0 s: forward 5 with a stronger fall. From 1.0 to 1.3 s: forward 2 with a fall of
        // 10. Any other time zeroes both values. When maincc.gamenum is 2, the fall in the first
        // two phases shrinks to 0.5 and 1 instead of 3.5 and 5.
        if (GetComponent<Animation>()["kongzhongduoshan"].time > 0.0f && GetComponent<Animation>()["kongzhongduoshan"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 10f;
            if (maincc.gamenum != 2)
                GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 3.5f;
            else
                GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 0.5f;
        }

        else if (GetComponent<Animation>()["kongzhongduoshan"].time > 0.5f && GetComponent<Animation>()["kongzhongduoshan"].time < 1.0f)
        {
            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 5f;
            if (maincc.gamenum != 2)
                GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
            else
                GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 1f;
        }
        else if (GetComponent<Animation>()["kongzhongduoshan"].time > 1.0f && GetComponent<Animation>()["kongzhongduoshan"].time < 1.3f)
        {
            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 2f;
            GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 10f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
            GetComponent<PersonAnimation_nan2>().movey = 0;
        }

        // Unlike the ground dodges, this hands back a jumpdaiji animation state rather than idle.
        if (GetComponent<Animation>()["kongzhongduoshan"].time > GetComponent<Animation>()["kongzhongduoshan"].length - 0.1f - fps.ccyanchi)
        {
            //直接结束
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
        }
        if (GetComponent<Animation>()["kongzhongduoshan"].time > GetComponent<Animation>()["kongzhongduoshan"].length - 0.6f - fps.ccyanchi)
        {
            attackLock = false;
        }

        // attackLockjn opens 1.1 s before the end, attackLock 0.6 s before, and the state 0.1 s
        // before. Both locks are therefore free before the dodge ends.
        if (GetComponent<Animation>()["kongzhongduoshan"].time > GetComponent<Animation>()["kongzhongduoshan"].length - 1.1f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
    }

    /// <summary>
    /// Dodge taken right after a ground attack. Its locks release on fixed clip times (0.8s, 0.6s)
    /// rather than relative to the clip length.
    /// </summary>
    private void daodimiss()//在地面攻击结束之后立马进行地面闪避
    {
        attackLock = true;
        attackLockjn = true;

        // Cross-fades over 0.2 s instead of calling Play, so this clip blends in from whatever
        // clip was playing.
        GetComponent<Animation>().CrossFade("daodiduoshan", 0.2f);
        GetComponent<Animation>()["daodiduoshan"].speed = 1.4f;

        // During the first 0.3 s zhuan() is called, and zhuantimepd is held at 0 on each of those
        // frames.
        if (GetComponent<Animation>()["daodiduoshan"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nan2>().zhuan();
            zhuantimepd = 0;
        }
        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        // Forward push of 9.6 per second (8 × 1.2) only between 0.1 s and 0.9 s. movey keeps its
        // constant downward value throughout.
        if (GetComponent<Animation>()["daodiduoshan"].time > 0.1f && GetComponent<Animation>()["daodiduoshan"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 8f * 1.2f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
        }

        if (GetComponent<Animation>()["daodiduoshan"].time > GetComponent<Animation>()["daodiduoshan"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
        }
        if (GetComponent<Animation>()["daodiduoshan"].time > 0.8f)
        {
            attackLock = false;
        }

        // The jn lock opens 0.2 s ahead of attackLock.
        if (GetComponent<Animation>()["daodiduoshan"].time > 0.6f)
        {
            attackLockjn = false;
        }
    }

    /// <summary>
    /// Ground launch skill. lookat() is called every frame. Between 0.3 s and 0.85 s the body moves
    /// backward (movez −2) with a small downward movey. Outside that window movez is zeroed, but
    /// movey is not assigned here, so PersonAnimation_nan2 keeps its last value.
    /// </summary>
    private void dmshangtiao1()//第一式地面挑
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("dimianshangtiao_1", 0.2f);
        GetComponent<Animation>()["dimianshangtiao_1"].speed = 1.4f;
        lookat();
        //动作分解
        huanyuanjiaodu();
        if (GetComponent<Animation>()["dimianshangtiao_1"].time > 0.3f && GetComponent<Animation>()["dimianshangtiao_1"].time < 0.85f)
        {

            GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 2f;
            GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 1f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
        }


        if (GetComponent<Animation>()["dimianshangtiao_1"].time > GetComponent<Animation>()["dimianshangtiao_1"].length - 0.3f - fps.ccyanchi)
        {
            //直接结束
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;

        }
        if (GetComponent<Animation>()["dimianshangtiao_1"].time > 0.9f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["dimianshangtiao_1"].time > 0.8f)
        {
            attackLockjn = false;
        }

        // This check runs after the end test. If the character is off the ground past 0.4 s, it
        // overrides any idle set above and hands back jumpdaiji instead.
        if (GetComponent<Animation>()["dimianshangtiao_1"].time > 0.4f && !GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
        }

        // Weapon hit window from 0.38 s to 0.65 s. With PKboss set, the box stays 3 long but only
        // 0.1 thick. Outside the window the box is disabled and reset to 2 × 0.5 × 0.5.
        if (GetComponent<Animation>()["dimianshangtiao_1"].time > 0.38f && GetComponent<Animation>()["dimianshangtiao_1"].time < 0.65f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 1.5f, 1.5f);
            else
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 0.1f, 0.1f);

            if (gameObject.GetComponent<caozuo_nan2>().enabled == true)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.6f, 4f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, .5f, .5f);
        }


        // Slowdown on dazhong: the clip drops to speed 0.1 while dazhongtime grows by 1.8 ×
        // deltaTime. Once the counter passes 0.23 (about 0.13 s of frame time, roughly 8 frames at
        // 60 fps), speed returns to 1.4 and the flag and counter clear. This block must stay after
        // the speed assignment at the top, which resets speed to 1.4 on every call.
        if (gameObject.GetComponent<caozuo_nan2>().enabled == true)
        {
            if (dazhong == true)
            {
                GetComponent<Animation>()["dimianshangtiao_1"].speed = 0.1f;

                dazhongtime += Time.deltaTime * 1.8f;
            }

            if (dazhongtime > 0.23f)
            {
                dazhong = false;
                GetComponent<Animation>()["dimianshangtiao_1"].speed = 1.4f;

                dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Rising strike on the kongzha clip. lookat() runs only during the first 0.2 s; after that the
    /// body is pitched to 20° on every frame. movey then lifts in falling steps: 12 (or 8 with
    /// caozuo_nan2ai.pkboss) until 0.6 s, 7 (or 6) until 0.7 s, 4 until 0.8 s, and 2 until 0.9 s.
    /// Before 0.35 s and from 0.9 s on, both movez and movey are zeroed.
    /// </summary>
    private void dmshangtiao2()//第二式地面挑2
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("kongzha", 0.2f);
        GetComponent<Animation>()["kongzha"].speed = 1f;

        if (GetComponent<Animation>()["kongzha"].time < 0.2f)
        {
            lookat();
        }
        gameObject.transform.eulerAngles = new Vector3(20, gameObject.transform.eulerAngles.y, gameObject.transform.eulerAngles.z);

        if (GetComponent<Animation>()["kongzha"].time > 0.35f && GetComponent<Animation>()["kongzha"].time < 0.6f)
        {

            if (!gameObject.GetComponent<caozuo_nan2ai>().pkboss)
                GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 12;
            else
                GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 8;
        }
        else if (GetComponent<Animation>()["kongzha"].time >= 0.6f && GetComponent<Animation>()["kongzha"].time < 0.7f)
        {
            if (!gameObject.GetComponent<caozuo_nan2ai>().pkboss)
                GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 7;
            else
                GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 6;
        }
        else if (GetComponent<Animation>()["kongzha"].time >= 0.7f && GetComponent<Animation>()["kongzha"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 4;
        }
        else if (GetComponent<Animation>()["kongzha"].time >= 0.8f && GetComponent<Animation>()["kongzha"].time < 0.9f)
        {
            GetComponent<PersonAnimation_nan2>().movey = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
            GetComponent<PersonAnimation_nan2>().movey = 0;
        }

        // attackLockjn opens at a fixed 0.85 s. attackLock has no earlier release; it opens only
        // in the end block below, which also stops vertical motion and hands back jumpdaiji.
        if (GetComponent<Animation>()["kongzha"].time > 0.85f)
        {
            attackLockjn = false;

        }
        if (GetComponent<Animation>()["kongzha"].time > GetComponent<Animation>()["kongzha"].length - 0.25f - fps.ccyanchi)
        {
            //直接结束
            attackLock = false;
            GetComponent<PersonAnimation_nan2>().movey = 0;
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
        }



        // Three hit windows of 0.1 s each, starting at 0.38, 0.58 and 0.78 s. The box size here
        // follows the PKboss field, while the lift above follows caozuo_nan2ai.pkboss.
        if ((GetComponent<Animation>()["kongzha"].time > 0.38f && GetComponent<Animation>()["kongzha"].time < 0.48f) ||
        (GetComponent<Animation>()["kongzha"].time > 0.58f && GetComponent<Animation>()["kongzha"].time < 0.68f) ||
        (GetComponent<Animation>()["kongzha"].time > 0.78f && GetComponent<Animation>()["kongzha"].time < 0.88f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 2.5f);
            else
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);

            if (gameObject.GetComponent<caozuo_nan2>().enabled == true)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.2f, 3f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }


        // The slowdown works through Time.timeScale: 0.15 when caozuo_nan2ai.pkboss is set and the
        // target's name is none of the three listed, otherwise 0.2. With no target_guai the scale
        // is left alone, but dazhongtime still grows. Because Time.deltaTime is itself scaled, at
        // 60 fps and a scale of 0.2 the counter gains about 0.006 per frame and passes 0.025 after
        // roughly five frames, when timeScale returns to 1.
        if (gameObject.GetComponent<caozuo_nan2>().enabled == true)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 1.8f;
                if (GetComponent<PersonAnimation_nan2>().target_guai != null)
                {
                    if (gameObject.GetComponent<caozuo_nan2ai>().pkboss == true && GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
                    {
                        Time.timeScale = 0.15f;
                    }
                    else
                    {
                        Time.timeScale = 0.2f;
                    }
                }

            }

            if (dazhongtime > 0.025f)
            {
                dazhong = false;

                Time.timeScale = 1f;
                dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Long ground skill at speed 1.15. lookat() is called until 1.55 s. Then comes a short lunge
    /// of movez 30 per second between 1.65 s and 1.85 s, with movey held at a constant downward
    /// value throughout.
    /// </summary>
    private void dmhuali2()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("dimianhuali2", 0.2f);
        GetComponent<Animation>()["dimianhuali2"].speed = 1.15f;
        if (GetComponent<Animation>()["dimianhuali2"].time < 1.55f)
            lookat();

        //动作分解
        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["dimianhuali2"].time > 1.65f && GetComponent<Animation>()["dimianhuali2"].time < 1.85f)
        {

            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 30f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
        }


        // The thresholds sit 0.2 s (state), 0.3 s (attackLock) and 1 s (attackLockjn) before the
        // clip end, so the jn lock is free long before the skill finishes.
        if (GetComponent<Animation>()["dimianhuali2"].time >= GetComponent<Animation>()["dimianhuali2"].length - 0.2f - fps.ccyanchi)
        {

            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;

        }

        if (GetComponent<Animation>()["dimianhuali2"].time >= GetComponent<Animation>()["dimianhuali2"].length - 0.3f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["dimianhuali2"].time >= GetComponent<Animation>()["dimianhuali2"].length - 1f - fps.ccyanchi)
        {
            attackLockjn = false;
        }



        // One continuous hit window from 0.2 s to 1.85 s, with a camera shake requested on every
        // frame inside it. Outside the window the disabled box is reset to 1 × 1 × 15.
        if (GetComponent<Animation>()["dimianhuali2"].time > 0.2f && GetComponent<Animation>()["dimianhuali2"].time < 1.85f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 1.5f);
            else
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);

            if (gameObject.GetComponent<caozuo_nan2>().enabled == true)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.2f, 3f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 15f);
        }

        // The slowdown only starts after 1.7 s, inside the lunge. A dazhong set earlier stays
        // pending until then. It ends once dazhongtime passes 0.08, a longer hold than in
        // dmshangtiao2.
        if (gameObject.GetComponent<caozuo_nan2>().enabled == true && GetComponent<Animation>()["dimianhuali2"].time > 1.7f)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 1.8f;
                if (GetComponent<PersonAnimation_nan2>().target_guai != null)
                {
                    if (gameObject.GetComponent<caozuo_nan2ai>().pkboss == true && GetComponent<PersonAnimation_nan2>().target_guai.name != "ls" && GetComponent<PersonAnimation_nan2>().target_guai.name != "nvdaoshi" && GetComponent<PersonAnimation_nan2>().target_guai.name != "xiashi")
                    {
                        Time.timeScale = 0.15f;
                    }
                    else
                    {
                        Time.timeScale = 0.2f;
                    }
                }

            }
            if (dazhongtime > 0.08f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// Multi-hit ground skill at speed 1.6. lookat() is called only in the first 0.3 s. There is a
    /// slight forward creep between 0.3 s and 0.7 s, and a step back (movez −2) between 3.15 s and
    /// 3.4 s.
    /// </summary>
    private void dmhuali1()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("dimianhualijineng1", 0.2f);
        GetComponent<Animation>()["dimianhualijineng1"].speed = 1.6f;
        if (GetComponent<Animation>()["dimianhualijineng1"].time < 0.3f)
            lookat();

        //动作分解
        huanyuanjiaodu();


        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["dimianhualijineng1"].time > 0.3f && GetComponent<Animation>()["dimianhualijineng1"].time < 0.7f)
        {

            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 0.8f;
        }
        else if (GetComponent<Animation>()["dimianhualijineng1"].time > 3.15f && GetComponent<Animation>()["dimianhualijineng1"].time < 3.4f)
        {
            GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * 2f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
        }


        // The state is handed back 1.4 s before the clip end, less fps.ccyanchi. Both locks
        // release only 0.3 s before the end, with no fps.ccyanchi term.
        if (GetComponent<Animation>()["dimianhualijineng1"].time > GetComponent<Animation>()["dimianhualijineng1"].length - 1.4f - fps.ccyanchi)
        {
            //直接结束
            state = Hero_Attack.attack0;
            GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;

        }
        if (GetComponent<Animation>()["dimianhualijineng1"].time > GetComponent<Animation>()["dimianhualijineng1"].length - 0.3f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["dimianhualijineng1"].time > GetComponent<Animation>()["dimianhualijineng1"].length - 0.3f)
        {
            attackLockjn = false;
        }

        // Six hit windows of 0.1 s each. With PKboss set, the size is not assigned inside a
        // window, so the box keeps the 1 × 1 × 1 written outside the windows.
        if ((GetComponent<Animation>()["dimianhualijineng1"].time > 0.8f && GetComponent<Animation>()["dimianhualijineng1"].time < 0.9f) ||
        (GetComponent<Animation>()["dimianhualijineng1"].time > 1.4f && GetComponent<Animation>()["dimianhualijineng1"].time < 1.5f) ||
        (GetComponent<Animation>()["dimianhualijineng1"].time > 1.7f && GetComponent<Animation>()["dimianhualijineng1"].time < 1.8f) ||
        (GetComponent<Animation>()["dimianhualijineng1"].time > 2.3f && GetComponent<Animation>()["dimianhualijineng1"].time < 2.4f) ||
        (GetComponent<Animation>()["dimianhualijineng1"].time > 2.8f && GetComponent<Animation>()["dimianhualijineng1"].time < 2.9f) ||
        (GetComponent<Animation>()["dimianhualijineng1"].time > 3f && GetComponent<Animation>()["dimianhualijineng1"].time < 3.1f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (!PKboss)
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.5f);
            if (gameObject.GetComponent<caozuo_nan2>().enabled == true)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.2f, 3f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }

        // This slowdown sets Time.timeScale to 0.3 whatever the target, and advances dazhongtime
        // at 2.8 × deltaTime. The 0.02 threshold is therefore reached almost at once: at 60 fps
        // and a scale of 0.3 the counter gains about 0.014 per frame, so it takes about two
        // frames.
        if (gameObject.GetComponent<caozuo_nan2>().enabled == true)
        {
            if (dazhong == true)
            {
                Time.timeScale = 0.3f;
                dazhongtime += Time.deltaTime * 2.8f;
            }
            if (dazhongtime > 0.02f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0f;
            }
        }
    }

    /// <summary>
    /// First part of a chained opener at speed 1.4. zhuan() runs for the first second. After 0.1 s
    /// a steady forward movez of 4 per second applies, on top of the constant downward movey.
    /// </summary>
    private void qishou1_1()
    {
        attackLock = true;
        attackLockjn = true;
        GetComponent<Animation>().CrossFade("dimianqishou1_1", 0.2f);
        GetComponent<Animation>()["dimianqishou1_1"].speed = 1.4f;

        if (GetComponent<Animation>()["dimianqishou1_1"].time < 1)
        {
            GetComponent<PersonAnimation_nan2>().zhuan();
        }

        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["dimianqishou1_1"].time > 0.1f)
        {
            GetComponent<PersonAnimation_nan2>().movez = Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
        }
        // 0.1 s before the end, less fps.ccyanchi, motion is zeroed and state moves straight to
        // qishou1_2. PersonAnimation_nan2's state is left untouched, so the chain continues
        // instead of returning to attack0.
        if (GetComponent<Animation>()["dimianqishou1_1"].time > GetComponent<Animation>()["dimianqishou1_1"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<PersonAnimation_nan2>().movez = 0;
            GetComponent<PersonAnimation_nan2>().movey = 0;
            //直接进入2号
            state = Hero_Attack.qishou1_2;
        }
        // The locks open at fixed clip times, attackLockjn at 2 s and attackLock at 2.2 s.
        if (GetComponent<Animation>()["dimianqishou1_1"].time > 2.2f)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["dimianqishou1_1"].time > 2f)
        {
            attackLockjn = false;
        }
    }
}
