/*
 * Plays the character's attack moves while ShitouAnimation is in its attack state, switching on
 * this.state among three attacks and fangyu. Each frame the chosen move crossfades its clip and
 * turns toward the target during an early window. It writes movey and movez for ShitouAnimation to
 * turn into motion and scales clip speed by bingdongtime. Near the clip's end it sets the state
 * back to idle. The weapon collider wuqi is enabled only during attack1's active window and is
 * disabled on every fixed step outside the attack state. Nothing here changes this.state after
 * Start sets attack1.
 */
using UnityEngine;
public class ShitouAttack : MonoBehaviour
{
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack3,
		fangyu
	}

	public ShitouAttack.Hero_Attack state;

	public GameObject wuqi;

    void Start()
    {
        state = ShitouAttack.Hero_Attack.attack1;
    }

    void FixedUpdate()
    {
        // Returning here skips the collider reset too, so during hit wuqi keeps whatever state it
        // had.
        if (base.gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.hit)
        {
            return;
        }
        if (base.gameObject.GetComponent<ShitouAnimation>().state != ShitouAnimation.Hero_State.attack)
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        this.AttackUpdate();
    }

    private void AttackUpdate()
    {
        if (base.gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
        {
            switch (this.state)
            {
                case ShitouAttack.Hero_Attack.attack1:
                    {
                        this.attack1();
                        break;
                    }
                case ShitouAttack.Hero_Attack.attack2:
                    {
                        this.attack2();
                        break;
                    }
                case ShitouAttack.Hero_Attack.attack3:
                    this.attack3();
                    break;
                case ShitouAttack.Hero_Attack.fangyu:
                    {
                        this.fangyu();
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Phases by clip time: before 2.3 s there is no forward step and the clip plays at 0.9; from
    /// 2.3 to 6.3 comes a strong shake with movez deltaTime × 5.6; from 6.3 to 8 a lighter shake
    /// with 2.8. At exactly 2.3 or 6.3 no range matches, so the else branch gives zero. With a
    /// fixed step of 0.02, movez 0.112 becomes 67.2 after ShitouAnimation's speed.
    /// </summary>
    private void attack1()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // Tracking lasts 7 s into the clip, so it keeps turning through most of the lunge.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 7f)
        {
            base.GetComponent<ShitouAnimation>().zhuan();
        }
        // Time.deltaTime inside FixedUpdate is the fixed step, so these values do not follow the
        // render frame rate.
        base.GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.3f)
        {
            base.GetComponent<ShitouAnimation>().movez = Time.deltaTime * 0f;
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 2.3f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 6.3f)
        {
            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 4f);
            base.GetComponent<ShitouAnimation>().movez = Time.deltaTime * 5.6f;
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 6.3f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 8f)
        {
            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
            base.GetComponent<ShitouAnimation>().movez = Time.deltaTime * 2.8f;
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        }
        else
        {
            base.GetComponent<ShitouAnimation>().movez = 0f;
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        }
        // The end is 0.1 s plus fps.ccyanchi before the clip length; the clip itself is not
        // stopped here, and ShitouAnimation's idle crossfades away from it.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
        // This runs after the end check, so inside 2.3 to 8 s the collider is turned on again in
        // the same step; FixedUpdate's non-attack branch turns it off on the next step.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 2.3f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 8f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
    }

    /// <summary>
    /// attack2, attack3 and fangyu never turn wuqi on, and each sets movez to 0, so they stay in
    /// place apart from movey.
    /// </summary>
    private void attack2()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        // Turns only before 3 s; the shake plays between 3 and 5 s, and at exactly 3 neither
        // branch runs.
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 3f)
        {
            base.GetComponent<ShitouAnimation>().zhuan();
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 3f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 5f)
        {
            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.2f, 5f);
        }
        base.GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5f;
        base.GetComponent<ShitouAnimation>().movez = 0f;
        base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
    }

    private void attack3()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        // Both tests pass only once time is past 0.9, so from then the clip plays at half speed.
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.5 && base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.9)
        {
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 0.5f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 2f)
        {
            base.GetComponent<ShitouAnimation>().zhuan();
        }
        base.GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5f;
        base.GetComponent<ShitouAnimation>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
    }

    private void fangyu()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
        // Turns toward the target only during the first 0.5 s of the clip.
        if (base.gameObject.GetComponent<Animation>()["fangyu"].time < 0.5f)
        {
            base.GetComponent<ShitouAnimation>().zhuan();
        }
        base.GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5f;
        base.GetComponent<ShitouAnimation>().movez = 0f;
        base.gameObject.GetComponent<Animation>()["fangyu"].speed = 1f * base.gameObject.GetComponent<ShitouAnimation>().bingdongtime;
        if (base.gameObject.GetComponent<Animation>()["fangyu"].time > base.gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
    }

    private void Lookat_Target()
	{
	}
}
