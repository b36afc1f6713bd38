/*
 * Plays the attack clips on each physics step and steers HouziAnimation through its shared fields.
 * While HouziAnimation is in attack, the clip chosen by state sets movez and movey from clip time,
 * and HouziAnimation.Update turns those into motion. The clip also opens the wuqi BoxCollider in a
 * short window and hands the state back to idle near the clip end. Outside attack, the collider is
 * shrunk and disabled each step. The hit state and a bingdongtime of exactly 0.1f skip all of
 * this.
 */
using UnityEngine;

public class HouziAttack : MonoBehaviour
{
    public enum Hero_Attack
    {
        attack1,
        attack2
    }

    /// <summary>
    /// Selects which clip runs; Start sets attack1, and nothing in this class changes it.
    /// </summary>
    public HouziAttack.Hero_Attack state;

    /// <summary>
    /// Its BoxCollider is the hit area, kept at 0.01 size and disabled except inside the clip
    /// windows below.
    /// </summary>
    public GameObject wuqi;

    private void Start()
    {
        this.state = HouziAttack.Hero_Attack.attack1;
    }

    private void FixedUpdate()
    {
        if (base.gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)
        {
            return;
        }

        // This returns before the collider reset too, so wuqi keeps whatever collider state it had
        // when bingdongtime became 0.1f.
        if (base.gameObject.GetComponent<HouziAnimation>().bingdongtime == 0.1f)
        {
            return;
        }

        if (base.gameObject.GetComponent<HouziAnimation>().state != HouziAnimation.Hero_State.attack)
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(0.01f, 0.01f, 0.01f);

            this.wuqi.GetComponent<BoxCollider>().enabled = false;
        }

        this.AttackUpdate();
    }

    private void AttackUpdate()
    {
        if (base.gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.attack)
        {
            switch (this.state)
            {
                case HouziAttack.Hero_Attack.attack1:
                    this.attack1();
                    break;
                case HouziAttack.Hero_Attack.attack2:
                    this.attack2();
                    break;
            }
        }
    }

    private void attack1()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);

        // Clip speed follows bingdongtime, so the time windows below stretch with it; at 0.5, the
        // 1.5 s collider window is reached after 3 s.
        base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;

        if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
        {
            base.GetComponent<HouziAnimation>().zhuan();
        }

        // Time.deltaTime inside FixedUpdate is the fixed step, so these are per-step values. With
        // a 0.02 step, movez in the 1.3 to 2.5 s window is 0.17, which Update scales to 102 before
        // its deltaTime * 0.3 factor.
        base.GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5f;

        // Forward push grows through the swing, with factors 3.8, then 8.5, then 3; it is zero
        // before 0.2 s and after 2.6 s of clip time.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.2f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
        {
            base.GetComponent<HouziAnimation>().movez = Time.deltaTime * 3.8f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.5f)
        {
            base.GetComponent<HouziAnimation>().movez = Time.deltaTime * 8.5f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 2.5f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.6f)
        {
            base.GetComponent<HouziAnimation>().movez = Time.deltaTime * 3f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;
        }
        else
        {
            base.GetComponent<HouziAnimation>().movez = 0f;
        }

        // Ends the attack 0.1 s plus fps.ccyanchi before the clip length, disabling the collider
        // before handing back to idle.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;

            base.gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }

        // The collider is live only between 1.5 s and 1.8 s of clip time, at twice its resting
        // size.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.5f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.8f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;

            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(0.02f, 0.02f, 0.02f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;

            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(0.01f, 0.01f, 0.01f);
        }
    }

    private void attack2()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);

        base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;

        if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.3f)
        {
            base.GetComponent<HouziAnimation>().zhuan();
        }

        base.GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5f;

        // A lunge with upward movey runs from 1.4 s to 1.95 s, then a faster push with a steep
        // downward movey runs to 2.1 s. Outside these windows movez is zero and movey falls back
        // to the default downward value.
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.95f)
        {
            base.GetComponent<HouziAnimation>().movez = Time.deltaTime * 13.5f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;

            base.GetComponent<HouziAnimation>().movey = Time.deltaTime * 5f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.95f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.1f)
        {
            base.GetComponent<HouziAnimation>().movez = Time.deltaTime * 18.2f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;

            base.GetComponent<HouziAnimation>().movey = -Time.deltaTime * 18f * base.gameObject.GetComponent<HouziAnimation>().bingdongtime;
        }
        else
        {
            base.GetComponent<HouziAnimation>().movez = 0f;

            base.GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5f;
        }

        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;

            base.gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }

        // A wider and later window than attack1, from 1.9 s to 2.3 s at size 0.05.
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.9f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.3f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;

            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(0.05f, 0.05f, 0.05f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;

            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(0.01f, 0.01f, 0.01f);
        }
    }

    private void Lookat_Target()
    {
    }
}
