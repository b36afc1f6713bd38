/*
 * Runs the moves of a character whose high-level state lives in NvdaoshiAnimation. On each physics
 * step, unless that component reports the hit state or a bingdongtime of 0.1, AttackUpdate runs
 * the routine chosen by the state field, and it does so only while NvdaoshiAnimation is in its
 * attack state. Each routine cross-fades its Animation clip, calls zhuan early in the clip, writes
 * movey and movez into NvdaoshiAnimation and scales the clip's speed by bingdongtime. The three
 * gongji routines end by setting NvdaoshiAnimation back to idle, while houkongfan and fangyu end
 * by rewriting state, which chains straight into another move. NvdaoshiCaozuo writes both state
 * fields to start moves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class NvdaoshiAttack : MonoBehaviour
{
    /// <summary>
    /// Picks which routine AttackUpdate runs. houkongfan and fangyu write it when they chain, and
    /// NvdaoshiCaozuo writes it when it starts a move. It only takes effect while
    /// NvdaoshiAnimation.state is attack.
    /// </summary>
    public NvdaoshiAttack.Hero_Attack state;

    public GameObject wuqi;

    public GameObject dunpai;

    public GameObject bodycaizhi;

    public GameObject jiancaizhi;

    private void Start()
    {
        // attack1 is also the enum's first (zero) value, so if the attack state is entered before
        // anything else writes state, gongji01 plays.
        state = NvdaoshiAttack.Hero_Attack.attack1;
    }

    private void FixedUpdate()
    {
        // While hit, no routine runs, so movey, movez and the clip speeds keep the values last
        // written here.
        if (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.hit)
        {
            return;
        }
        if (base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        if (base.gameObject.GetComponent<NvdaoshiAnimation>().state != NvdaoshiAnimation.Hero_State.attack)
        {
        }
        this.AttackUpdate();
    }

    private void AttackUpdate()
    {
        // Each routine is called once per physics step for as long as the attack state holds, so
        // all the timing below reads the clip's own time, not a counter.
        if (base.gameObject.GetComponent<NvdaoshiAnimation>().state == NvdaoshiAnimation.Hero_State.attack)
        {
            switch (this.state)
            {
            case NvdaoshiAttack.Hero_Attack.attack1:
                this.attack1();
                break;
            case NvdaoshiAttack.Hero_Attack.attack2:
                this.attack2();
                break;
            case NvdaoshiAttack.Hero_Attack.attack3:
                this.attack3();
                break;
            case NvdaoshiAttack.Hero_Attack.fangyu:
                this.fangyu();
                break;
            case NvdaoshiAttack.Hero_Attack.houkongfan:
                this.houkongfan();
                break;
            }
        }
    }

    /// <summary>
    /// Plays gongji01. Repeating CrossFade every step does not rewind the clip, so its time keeps
    /// advancing; that is why NvdaoshiCaozuo sets gongji01's time to 0 before starting this move.
    /// </summary>
    private void attack1()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // This window is measured in clip time, which runs at bingdongtime speed. With
        // bingdongtime 0.5, the 0.8 s window lasts 1.6 s of real time.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.8f)
        {
            base.GetComponent<NvdaoshiAnimation>().zhuan();
        }
        // movey is rewritten every step from deltaTime, which inside FixedUpdate is the fixed
        // step. At 0.02 s that gives -0.1 per step.
        base.GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
        // Both branches write zero movez and the same speed, so gongji01 has no z drift and plays
        // at 1 × bingdongtime throughout.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.4f)
        {
            base.GetComponent<NvdaoshiAnimation>().movez = Time.deltaTime * 0f;
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        else
        {
            base.GetComponent<NvdaoshiAnimation>().movez = 0f;
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        // Ends the move 0.1 s plus fps.ccyanchi of clip time before the clip ends. For example, a
        // 1.5 s clip with ccyanchi 0.05 returns to idle once time passes 1.35. Once idle is set,
        // AttackUpdate stops calling this routine.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
        }
    }

    private void attack2()
    {
        // Same pattern as attack1 on gongji02, with a shorter 0.4 s zhuan window.
        base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.4f)
        {
            base.GetComponent<NvdaoshiAnimation>().zhuan();
        }
        base.GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1f)
        {
            base.GetComponent<NvdaoshiAnimation>().movez = Time.deltaTime * 0f;
            base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        else
        {
            base.GetComponent<NvdaoshiAnimation>().movez = 0f;
            base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
        }
    }

    private void attack3()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 0.2f)
        {
            base.GetComponent<NvdaoshiAnimation>().zhuan();
        }
        base.GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
        // For the first 2 s of clip time gongji03 plays at 1.8 × bingdongtime, and after that at 1
        // ×. houkongfan enters this move with time at 1.8, so only the last 0.2 s of the fast
        // window remains, about 0.11 s of real time at bingdongtime 1.
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 2f)
        {
            base.GetComponent<NvdaoshiAnimation>().movez = Time.deltaTime * 0f;
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1.8f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        else
        {
            base.GetComponent<NvdaoshiAnimation>().movez = 0f;
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<NvdaoshiAnimation>().state = NvdaoshiAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Plays kongzhongzhengtuo. It ends by rewriting this.state instead of setting idle, so the
    /// character stays in the attack state and flows directly into the next move.
    /// </summary>
    private void houkongfan()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f)
        {
            base.GetComponent<NvdaoshiAnimation>().zhuan();
        }
        // For the first 0.8 s of clip time movey is a lighter -1 per second instead of the usual
        // -5.
        if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.8f)
        {
            base.GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 1f;
        }
        else
        {
            base.GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
        }
        // For the first 1.1 s of clip time the character moves along z at -4 per second, then
        // stops.
        if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 1.1f)
        {
            base.GetComponent<NvdaoshiAnimation>().movez = Time.deltaTime * -4f;
            base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        else
        {
            base.GetComponent<NvdaoshiAnimation>().movez = 0f;
            base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        }
        // Chains 0.45 s (plus ccyanchi) before the clip ends, earlier than the other moves. The
        // two random draws are independent, and Range(0, 10) yields 0 to 9. So 30% go to fangyu.
        // Of the rest, a target within 3 units gets attack3; a distant target gets attack2 when
        // the second draw is below 6, about 0.7 × 0.6 = 42% overall.
        if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.45f - fps.ccyanchi)
        {
            if (UnityEngine.Random.Range(0, 10) < 3)
            {
                this.state = NvdaoshiAttack.Hero_Attack.fangyu;
            }
            else if (Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<NvdaoshiCaozuo>().target.position) < 3f)
            {
                this.state = NvdaoshiAttack.Hero_Attack.attack3;
                // Skips the first 1.8 s of gongji03, so only its tail plays after this move.
                base.gameObject.GetComponent<Animation>()["gongji03"].time = 1.8f;
            }
            else if (UnityEngine.Random.Range(0, 10) < 6)
            {
                this.state = NvdaoshiAttack.Hero_Attack.attack2;
            }
            else
            {
                this.state = NvdaoshiAttack.Hero_Attack.attack1;
            }
        }
    }

    /// <summary>
    /// Plays duoshan at 0.7 × bingdongtime and, like houkongfan, chains into another attack rather
    /// than returning to idle.
    /// </summary>
    private void fangyu()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.2f)
        {
            base.GetComponent<NvdaoshiAnimation>().zhuan();
        }
        base.GetComponent<NvdaoshiAnimation>().movey = -Time.deltaTime * 5f;
        // Between 0.2 and 0.5 s of clip time the body's SkinnedMeshRenderer is disabled and the
        // character moves at -8 per second along z. Outside that window the renderer is switched
        // back on every step, so it reappears as soon as the window passes.
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time > 0.2f && base.gameObject.GetComponent<Animation>()["duoshan"].time < 0.5f)
        {
            base.GetComponent<NvdaoshiAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = false;
            base.GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 8f;
        }
        else
        {
            base.GetComponent<NvdaoshiAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = true;
            base.GetComponent<NvdaoshiAnimation>().movez = -Time.deltaTime * 0f;
        }
        base.gameObject.GetComponent<Animation>()["duoshan"].speed = 0.7f * base.gameObject.GetComponent<NvdaoshiAnimation>().bingdongtime;
        if (base.gameObject.GetComponent<Animation>()["duoshan"].time > base.gameObject.GetComponent<Animation>()["duoshan"].length - 0.1f - fps.ccyanchi)
        {
            // A 50/50 draw between attack1 and attack3, taken each step once the end threshold is
            // passed.
            if (UnityEngine.Random.Range(0, 10) < 5)
            {
                this.state = NvdaoshiAttack.Hero_Attack.attack1;
            }
            else
            {
                this.state = NvdaoshiAttack.Hero_Attack.attack3;
            }
        }
    }

    private void Lookat_Target()
    {
    }

    /// <summary>
    /// The values AttackUpdate's switch dispatches on.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,
        attack2,
        attack3,
        fangyu,
        houkongfan
    }
}
