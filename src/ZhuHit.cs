/*
 * Drives one character's reactions to being hit. Trigger contacts choose a reaction, and each
 * physics step plays that reaction's clip while feeding movement back to ZhuAnimation.
 * OnTriggerEnter reads the attacker's PersonAttack state through ZhuAnimation.target, and
 * sometimes the attacker's clip time. It then sets the push fields z and y and the re-hit delay
 * mintime, and calls a Houzihit method, which puts ZhuAnimation into its hit state and stores a
 * Hero_Hit value. While ZhuAnimation stays in hit, FixedUpdate runs the matching method each step
 * until that clip nears its end, when both components return to idle and hit0. The tm/tmpd pair
 * limits how often Bone01 and jianqi1 contacts count, and each counted hit takes 10 from life.
 */
using System;
using UnityEngine;
public class ZhuHit : MonoBehaviour
{
    /// <summary>
    /// Current reaction. hit0 means none: AttackUpdate's switch has no case for it, so nothing
    /// plays until a Houzihit method picks another value.
    /// </summary>
    public ZhuHit.Hero_Hit state;
    /// <summary>
    /// Horizontal push factor. The reaction methods read it on every step as movez =
    /// -Time.deltaTime * z, so a value set by OnTriggerEnter changes the push from the next step
    /// on. It starts at 0, so nothing moves sideways until a contact branch sets it.
    /// </summary>
    private float z;
    /// <summary>
    /// Vertical factor read only by hitfukong, hit6 and hit7. Those use -Time.deltaTime * y or
    /// +Time.deltaTime * k * y, so a negative y turns a downward push upward and the reverse.
    /// </summary>
    private float y = 1f;
    /// <summary>
    /// Destination for the position snaps in several airborne contact branches; it is looked up
    /// once in Start.
    /// </summary>
    private Transform target_ren;
    /// <summary>
    /// Playback speed of beiji01 during hitdazhao. AttackUpdate sets it to 0.1 while the attacker
    /// is in dazhao1_0 and this character is grounded, and to 1 while the attacker is in any other
    /// state.
    /// </summary>
    private float dazhaosudu = 1f;
    /// <summary>
    /// Seconds that must pass after a counted Bone01 or jianqi1 contact before another can count.
    /// Contact branches set it to 0.1, 0.3 or 0.5 to fit the attack.
    /// </summary>
    private float mintime = 0.3f;
    /// <summary>
    /// Time gathered since the last counted contact. FixedUpdate stops adding to it once it passes
    /// mintime.
    /// </summary>
    private float tm;
    /// <summary>
    /// True when a Bone01 or jianqi1 contact may count. It starts false, so the first such contact
    /// can count only after tm first exceeds mintime.
    /// </summary>
    private bool tmpd;
    public bool qianhoupd;
    private float luodilianzhao = 0.35f;
    /// <summary>
    /// Effect prefab spawned through dajitexiao on most counted hits, with a Z angle offset that
    /// differs by attack.
    /// </summary>
    public GameObject texiao1;
    /// <summary>
    /// Effect prefab spawned only when hitxiapi reaches the ground.
    /// </summary>
    public GameObject texiao2;
    /// <summary>
    /// The first of two prefabs that are spawned as a pair through dajitexiao, usually behind a
    /// Random.Range(0, 10) roll.
    /// </summary>
    public GameObject xueji1;
    public GameObject xueji2;
    /// <summary>
    /// This object is not cloned. Its xueji1 component's chuxue is called with this character as
    /// the argument.
    /// </summary>
    public GameObject xueji3;
    /// <summary>
    /// Starts at 100 and drops by 10 per counted hit. At 80 or less the character is put into its
    /// attack2 state, and at 0 or less the death steps run. With no early returns, the tenth
    /// counted hit reaches 0.
    /// </summary>
    public int life = 100;
    /// <summary>
    /// Prefab spawned at the character's position when it dies.
    /// </summary>
    public GameObject siwang;
    /// <summary>
    /// Its wupin component's open is called with this transform and 0.4, on death or on a jianqi1
    /// hit at low life.
    /// </summary>
    public GameObject wupin;
    /// <summary>
    /// GameObject.Find returns null when no active object has the name, and reading .transform on
    /// that throws. The scene therefore needs an active object named gongjimubiao when Start runs.
    /// </summary>
    private void Start()
    {
        this.state = ZhuHit.Hero_Hit.hit0;
        this.target_ren = GameObject.Find("gongjimubiao").transform;
    }
    /// <summary>
    /// The reaction update runs before the timer, so a contact counted in OnTriggerEnter is already
    /// reflected in the state this step dispatches on. Inside FixedUpdate, Time.deltaTime is the
    /// fixed step length.
    /// </summary>
    private void FixedUpdate()
    {
        this.AttackUpdate();
        // The check comes before the add, so tm stops at the first value above mintime. Example
        // with a 0.02 s step and mintime 0.3: tm climbs 0.02 per step after a reset, and tmpd
        // turns true on the step after tm passes 0.3, about 0.32 s later. With mintime 0.1 this is
        // about 0.12 s.
        if (this.tm > this.mintime)
        {
            this.tmpd = true;
        }
        else
        {
            this.tm += Time.deltaTime;
        }
    }
    /// <summary>
    /// Runs the per-state reaction while ZhuAnimation is in hit, then checks whether the attacker
    /// is in dazhao1_0 and, if so, holds the character in hitdazhao.
    /// </summary>
    private void AttackUpdate()
    {
        // The GetComponent lookups repeat on each call, and they require ZhuAnimation (and, below,
        // CharacterController and Animation) on the same object.
        if (base.gameObject.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.hit)
        {
            // Exactly one reaction method runs per step. Each method decides from its own clip
            // time when to hand back to hit0 and idle.
            switch (this.state)
            {
                case ZhuHit.Hero_Hit.hit1:
                    this.hit1();
                    break;
                case ZhuHit.Hero_Hit.hit2:
                    this.hit2();
                    break;
                case ZhuHit.Hero_Hit.hit3:
                    this.hit3();
                    break;
                case ZhuHit.Hero_Hit.hit4:
                    this.hit4();
                    break;
                case ZhuHit.Hero_Hit.hitfukong:
                    this.hitfukong();
                    break;
                case ZhuHit.Hero_Hit.hit6:
                    this.hit6();
                    break;
                case ZhuHit.Hero_Hit.hit7:
                    this.hit7();
                    break;
                case ZhuHit.Hero_Hit.hitxiapi:
                    this.hitxiapi();
                    break;
                case ZhuHit.Hero_Hit.hitdazhao:
                    this.hitdazhao();
                    break;
            }
        }
        // A Unity object tests false when it is null or destroyed, so the dazhao check is skipped
        // while ZhuAnimation has no target.
        if (base.gameObject.GetComponent<ZhuAnimation>().target)
        {
            if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_0)
            {
                // While the attacker is in dazhao1_0 but this character is airborne, neither
                // assignment runs, so dazhaosudu keeps its last value.
                if (base.gameObject.GetComponent<CharacterController>().isGrounded)
                {
                    this.dazhaosudu = 0.1f;
                    // This call repeats on every grounded step of dazhao1_0. If hitdazhao's end
                    // check sets hit0 and idle, this call puts them back into hit and hitdazhao on
                    // the same step.
                    this.Houzihitdazhao();
                }
            }
            else
            {
                this.dazhaosudu = 1f;
            }
        }
    }
    /// <summary>
    /// Used through Houzihit2. Calling Play on a clip that is already playing does not rewind it,
    /// so calling it on every step lets beiji01 run on; the Houzihit methods rewind it when a
    /// repeat hit needs a restart.
    /// </summary>
    private void hit1()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        // A steady downward value every step. With a 0.02 s step, movey is -0.1 per step whatever
        // y holds.
        base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 5f;
        // The push lasts only while the clip time is strictly between 0 and 0.3 s. Example: z = 3
        // and a 0.02 s step give movez = -0.06 per step for about 15 steps, then 0.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<ZhuAnimation>().movez = 0f;
        }
        // Ends shortly before the clip does. Example: a 1.0 s clip with fps.ccyanchi at 0.05 ends
        // once time passes 0.85 s.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            // hit0 is set with idle, so on the next step neither the switch nor this method runs
            // unless a new contact arrives.
            this.state = ZhuHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Reaction held during the attacker's dazhao1_0. It plays beiji01 at dazhaosudu, so at 0.1 the
    /// clip advances ten times slower, and it ignores z and y in favour of a fixed small push.
    /// </summary>
    private void hitdazhao()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        base.gameObject.GetComponent<Animation>()["beiji01"].speed = this.dazhaosudu;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        base.GetComponent<ZhuAnimation>().movey = 0f;
        // Example with a 0.02 s step: movez is -0.004 per step, while movey stays at 0.
        base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 0.2f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ZhuHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Used through Houzihit1 and works like hit1, but on beiji02.
    /// </summary>
    private void hit2()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji02");
        base.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<ZhuAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ZhuHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same pattern as hit1 on beiji03, with the push held a little longer, until 0.35 s of clip
    /// time.
    /// </summary>
    private void hit3()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji03");
        base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<ZhuAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > base.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ZhuHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same pattern on beiji04, with the longest push of the four ground reactions: until 0.55 s.
    /// Example: z = 8 and a 0.02 s step give -0.16 per step for about 27 steps.
    /// </summary>
    private void hit4()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji04");
        base.gameObject.GetComponent<Animation>()["beiji04"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji04"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji04"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji04"].time < 0.55f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<ZhuAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji04"].time > base.gameObject.GetComponent<Animation>()["beiji04"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ZhuHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Airborne reaction. Clip time is cut into windows that hand ZhuAnimation a rising and then
    /// falling vertical value, a steady backward push and a slowing playback speed.
    /// </summary>
    private void hitfukong()
    {
        // Sets the static MouseLookcc.layuan flag on every step of this reaction. Nothing in this
        // class sets it back.
        MouseLookcc.layuan = true;
        base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
        // The controller height stays at this value until this method's end check sets it to 0.04.
        base.GetComponent<CharacterController>().height = 1E-05f;
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        // Each window below assigns movey again, and so does the fallback, so this value does not
        // reach ZhuAnimation by the end of the method.
        base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 5f;
        // movey multipliers by window are 18.5, 13.5, 10.5, 5.5, 2, 0 and -1, with speeds of 1, 1,
        // 0.9, 0.8, 0.7, 0.6 and 0.5. With y = 1 and a 0.02 s step, movey runs 0.37, 0.27, 0.21,
        // 0.11, 0.04, 0 and -0.02 per step. movez stays -0.03 * z throughout.
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<ZhuAnimation>().movey = Time.deltaTime * 18.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<ZhuAnimation>().movey = Time.deltaTime * 13.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<ZhuAnimation>().movey = Time.deltaTime * 10.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.9f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<ZhuAnimation>().movey = Time.deltaTime * 5.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<ZhuAnimation>().movey = Time.deltaTime * 2f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.7f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<ZhuAnimation>().movey = 0f;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.6f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 1f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else
        {
            // This branch leaves speed at its last value, which is 0.5 after a full arc, until the
            // first window sets it back to 1.
            base.GetComponent<ZhuAnimation>().movez = 0f;
            base.GetComponent<ZhuAnimation>().movey = 0f;
        }
        // Besides hit0 and idle, this end check also gives the controller back its 0.04 height.
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ZhuHit.Hero_Hit.hit0;
            base.GetComponent<CharacterController>().height = 0.04f;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Used through Houzihit6. Both push values apply only while the clip time is strictly between
    /// 0 and 0.1 s, and both scale with the fields.
    /// </summary>
    private void hit6()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji06");
        base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            // A negative y flips the sign. Example: y = -12 (set in dmhuali3) with a 0.02 s step
            // gives movey = +0.24 per step.
            base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * this.y;
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<ZhuAnimation>().movey = 0f;
            base.GetComponent<ZhuAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ZhuHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same pattern as hit6 on beiji07, used through Houzihit7.
    /// </summary>
    private void hit7()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji07");
        base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * this.y;
            base.GetComponent<ZhuAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<ZhuAnimation>().movey = 0f;
            base.GetComponent<ZhuAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            this.state = ZhuHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Handles a character that is still in the air. It falls fast until grounded and then hands
    /// off to hitfukong, which is the only way this reaction ends; this method never sets idle
    /// itself.
    /// </summary>
    private void hitxiapi()
    {
        // The speed is set before CrossFade on every step, so beijidaiji blends in over 0.2 s and
        // plays at one tenth speed.
        base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            base.GetComponent<ZhuAnimation>().zhuan();
        }
        // Example: with a 0.02 s step, movey is -1.16 per step while the controller reports no
        // ground contact.
        if (!base.GetComponent<CharacterController>().isGrounded)
        {
            base.GetComponent<ZhuAnimation>().movey = -Time.deltaTime * 58f;
            return;
        }
        // Landing values for the arc that follows. With y = 0.5 the first hitfukong window gives
        // 0.02 * 18.5 * 0.5 = 0.185 per step, and z = 1 gives movez -0.03.
        this.y = 0.5f;
        this.z = 1f;
        base.GetComponent<ZhuAnimation>().movey = 0f;
        base.GetComponent<ZhuAnimation>().movez = 0f;
        // The landing runs only once, because the state switch below means the next step
        // dispatches to hitfukong.
        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.8f, 25f);
        this.dajitexiao(this.texiao2, 0f, 0f, -5f, 1.5f);
        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
        this.state = ZhuHit.Hero_Hit.hitfukong;
    }
    /// <summary>
    /// Selects hit2 (beiji02). A repeat hit2 rewinds beiji02 to 0, because Play alone would carry
    /// on from the current time.
    /// </summary>
    public void Houzihit1()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hit2)
        {
            base.gameObject.GetComponent<Animation>()["beiji02"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hit2;
    }
    /// <summary>
    /// Selects hit1 (beiji01), rewinding that clip when hit1 was already active.
    /// </summary>
    public void Houzihit2()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hit1)
        {
            base.gameObject.GetComponent<Animation>()["beiji01"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hit1;
    }
    /// <summary>
    /// Selects hit3 (beiji03). A repeat hit restarts the clip so the push window of the first 0.35
    /// s plays again.
    /// </summary>
    public void Houzihit3()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hit3)
        {
            base.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hit3;
    }
    /// <summary>
    /// Selects hit4 (beiji04), rewinding it on a repeat so the 0.55 s push starts over.
    /// </summary>
    public void Houzihit4()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hit4)
        {
            base.gameObject.GetComponent<Animation>()["beiji04"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hit4;
    }
    /// <summary>
    /// Starts the airborne arc. Rewinding beiji_tiao on a repeat sends the arc back to its first
    /// window.
    /// </summary>
    public void Houzihitfukong()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hitfukong)
        {
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hitfukong;
    }
    /// <summary>
    /// Selects hit6 (beiji06), rewinding on a repeat.
    /// </summary>
    public void Houzihit6()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hit6)
        {
            base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hit6;
    }
    /// <summary>
    /// Selects hit7 (beiji07), rewinding on a repeat.
    /// </summary>
    public void Houzihit7()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hit7)
        {
            base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hit7;
    }
    /// <summary>
    /// Rewinds beiji_tiao, the clip that hitfukong plays after hitxiapi lands. hitxiapi itself
    /// cross-fades beijidaiji.
    /// </summary>
    public void Houzihitxiapi()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        if (this.state == ZhuHit.Hero_Hit.hitxiapi)
        {
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = ZhuHit.Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// No rewind here, so the per-step calls from AttackUpdate leave beiji01 running from wherever
    /// it is.
    /// </summary>
    public void Houzihitdazhao()
    {
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.hit;
        this.state = ZhuHit.Hero_Hit.hitdazhao;
    }
    /// <summary>
    /// Sorts contacts by the other collider's object name. Bone01 and jianqi1 count only while tmpd
    /// is true. xiapitarget has no such check. Other names are ignored.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "Bone01" && this.tmpd)
        {
            // Closing the gate and zeroing tm before anything else means later contacts in this
            // window are ignored until FixedUpdate lets tm pass mintime again.
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            // The default delay. Most branches below assign it again to suit the attack.
            this.mintime = 0.3f;
            // Random.Range with int bounds excludes the upper one, so it yields 0 to 9, and > 5
            // holds for 6 to 9: a 40% chance of adding 0.6 when BloodAmount is below 0.2.
            if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
            {
                BleedBehavior.BloodAmount += 0.6f;
            }
            BleedBehavior.minBloodAmount = 0f;
            // While this character is itself in attack with ZhuAttack at attack2, a contact only
            // spawns effects: no reaction, counter or life loss. The life-80 rule below puts the
            // character into this very state.
            if (base.gameObject.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.attack && base.gameObject.GetComponent<ZhuAttack>().state == ZhuAttack.Hero_Attack.attack2)
            {
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                // < 6 holds for 0 to 5, a 60% chance of the extra effects.
                if (UnityEngine.Random.Range(0, 10) < 6)
                {
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                return;
            }
            // At most one branch of this chain runs. If none matches, the code after the chain
            // still takes 10 life with no reaction.
            if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack1)
            {
                this.mintime = 0.3f;
                this.z = 3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 6f);
                // Houzihit2 selects hit1, so with z = 3 and a 0.02 s step the push is -0.06 per
                // step for the first 0.3 s of beiji01.
                this.Houzihit2();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 6)
                {
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack2)
            {
                this.mintime = 0.3f;
                this.z = 5f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 6f);
                // z = 5 with hit2 gives -0.1 per step for the first 0.3 s of beiji02. The effect
                // roll < 7 is a 70% chance.
                this.Houzihit1();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 7)
                {
                    this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack3)
            {
                this.mintime = 0.3f;
                this.z = 6f;
                // The first Shake argument here, 2.3, is the largest used in this method. The
                // effect roll < 8 is an 80% chance.
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.3f, 8f);
                this.Houzihit3();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 8)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack4)
            {
                // Sorts the contact by the attacker's putonggongji_4 clip time into four windows.
                // A contact between them, such as at 0.35 s, only shakes and sets mintime; no
                // reaction starts, but life is still reduced. The short 0.1 delay lets several
                // windows of the one swing count.
                this.mintime = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.12f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.32f)
                {
                    // z = 0.01 makes the push almost nil: -0.0002 per step at a 0.02 s step.
                    this.z = 0.01f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit2();
                    this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
                else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.42f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.62f)
                {
                    this.z = 0.01f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit1();
                    this.dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.72f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.92f)
                {
                    this.z = 0.01f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit2();
                    this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
                else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 1.2f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 1.4f)
                {
                    // The last window pushes for real: z = 4 with hit2 gives -0.08 per step.
                    this.z = 4f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit1();
                    this.dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack5)
            {
                // The longest re-hit delay, 0.5 s, together with slow motion.
                this.mintime = 0.5f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
                // Time.timeScale is global, so this slows every object in the game, not just this
                // one.
                Time.timeScale = 0.3f;
                this.z = 6f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.Houzihit4();
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmshangtiao1)
            {
                this.mintime = 0.3f;
                this.y = 1f;
                this.z = 3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                this.Houzihit3();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
                this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmshangtiao2)
            {
                // The only attack branch that calls no camera shake. z = 8.23 with hit4 gives
                // about -0.165 per step for 0.55 s of clip at a 0.02 s step.
                this.mintime = 0.3f;
                this.y = 0.6f;
                this.z = 8.23f;
                this.Houzihit4();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmhuali2)
            {
                // These are default values. A contact in the 1.55 to 1.8 s window of the
                // attacker's dimianhualijineng_2 replaces them with a motionless hit4 in slow
                // motion; any other time uses Houzihit2, the beiji01 reaction.
                this.z = 6f;
                this.y = 0.5f;
                this.mintime = 0.1f;
                if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["dimianhualijineng_2"].time > 1.55f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["dimianhualijineng_2"].time < 1.8f)
                {
                    this.z = 0f;
                    this.y = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    this.Houzihit4();
                }
                else
                {
                    this.Houzihit2();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmhuali3)
            {
                this.z = 5f;
                // Random.Range(0, 3) gives 0, 1 or 2. Below, 0 and 2 both pick hit7 and 1 picks
                // hit6, so hit7 comes two times in three.
                int hitIndex = UnityEngine.Random.Range(0, 3);
                this.mintime = 0.1f;
                // The 1.75 to 2 s window launches the airborne arc with y = 0.4. Its first window
                // then gives 0.02 * 18.5 * 0.4 = 0.148 per step, with no backward push because z =
                // 0.
                if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.75f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 2f)
                {
                    this.y = 0.4f;
                    this.z = 0f;
                    Time.timeScale = 0.3f;
                    this.Houzihitfukong();
                }
                else
                {
                    // Earlier windows of kongzhonghualijineng_3 set y more negative over time: -2,
                    // -6, then -12. hit6 and hit7 turn these into upward movey, because they
                    // multiply by -Time.deltaTime.
                    if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 0.4f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 0.8f)
                    {
                        this.y = -2f;
                        if (base.gameObject.GetComponent<ZhuAnimation>().target.transform.position.y > base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAnimation>().height)
                        {
                            // Vector3.Lerp clamps its t to 0..1, and Time.deltaTime * 100 is 2 at
                            // a 0.02 s step, so this puts the character straight onto target_ren's
                            // position.
                            base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.target_ren.position, Time.deltaTime * 100f);
                        }
                    }
                    else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 0.8f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.2f)
                    {
                        this.y = -6f;
                    }
                    else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time > 1.2f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_3"].time < 1.65f)
                    {
                        this.y = -12f;
                    }
                    if (hitIndex == 0)
                    {
                        this.Houzihit7();
                    }
                    else if (hitIndex == 1)
                    {
                        this.Houzihit6();
                    }
                    else if (hitIndex == 2)
                    {
                        this.Houzihit7();
                    }
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.qishou1_2)
            {
                // y = 0 means a hit6 reaction here has no vertical push. On the ground a 50/50
                // roll picks the beiji02 or beiji01 reaction.
                this.y = 0f;
                this.z = 5.8f;
                this.mintime = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
                else
                {
                    this.Houzihit6();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.qishou2)
            {
                this.y = 0f;
                this.z = 3f;
                this.mintime = 0.3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                this.Houzihit1();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 6)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dmzhongji3)
            {
                // A heavy ground hit: hit4 with z = 8 gives -0.16 per step for 0.55 s at a 0.02 s
                // step, and no re-hit for 0.5 s.
                this.mintime = 0.5f;
                this.z = 8f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                this.Houzihit4();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongshangtiao)
            {
                this.y = 1.5f;
                this.z = 3.5f;
                this.mintime = 0.3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                this.Houzihit4();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongattack1)
            {
                // The three kongattack branches use a light push (z = 1, y = 0.5) and a 0.1 s
                // re-hit delay so a string of air hits can each count.
                this.mintime = 0.1f;
                this.z = 1f;
                this.y = 0.5f;
                this.Houzihit1();
                // The snap to target_ren happens only while the attacker stands higher than its
                // PersonAnimation.height.
                if (base.gameObject.GetComponent<ZhuAnimation>().target.transform.position.y > base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAnimation>().height)
                {
                    base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.target_ren.position, Time.deltaTime * 100f);
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongattack2)
            {
                this.mintime = 0.1f;
                this.z = 1f;
                this.y = 0.5f;
                this.Houzihit2();
                if (base.gameObject.GetComponent<ZhuAnimation>().target.transform.position.y > base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAnimation>().height)
                {
                    base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.target_ren.position, Time.deltaTime * 100f);
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongattack3)
            {
                this.mintime = 0.1f;
                this.z = 1f;
                this.y = 0.5f;
                this.Houzihit3();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.konghuali2)
            {
                // Defaults for konghuali2. The 1.65 to 1.85 s window of kongzhonghualijineng_2
                // replaces them with a motionless hit4 in slow motion, and any other time gives
                // hit3.
                this.z = 3f;
                this.y = 0.5f;
                this.mintime = 0.1f;
                if (base.gameObject.GetComponent<ZhuAnimation>().target.transform.position.y > base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAnimation>().height)
                {
                    base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.target_ren.position, Time.deltaTime * 100f);
                }
                if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    this.y = 0.8f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    this.Houzihit4();
                }
                else
                {
                    this.Houzihit3();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.konghuali1)
            {
                this.z = 0f;
                this.y = 0f;
                // Gives an int from 0 to 349, used outside the 0.2 to 0.6 s window as the angle
                // offset for all three spawned effects.
                int randomAngle = UnityEngine.Random.Range(0, 350);
                // Inside this window of kongzhonghuali_1 the contact gives a beiji01 reaction with
                // the strongly negative y = -8. Outside it, the character snaps to target_ren and
                // gets hit3.
                if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    this.mintime = 0.3f;
                    this.y = -8f;
                    this.z = 3f;
                    this.Houzihit1();
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
                else
                {
                    this.mintime = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    if (base.gameObject.GetComponent<ZhuAnimation>().target.transform.position.y > base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAnimation>().height)
                    {
                        // t = Time.deltaTime * 200 is 4 at a 0.02 s step, which Lerp clamps to 1,
                        // so this is a full snap.
                        base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.target_ren.position, Time.deltaTime * 200f);
                    }
                    this.Houzihit3();
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, randomAngle, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, randomAngle, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, randomAngle, 0f, 1.5f);
                    }
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.konghuali1_2)
            {
                // Ends in hit4 with no backward push and a slow motion of 0.4 instead of 0.3.
                this.y = 0.3f;
                this.z = 0f;
                this.mintime = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.Houzihit4();
                Time.timeScale = 0.4f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_1)
            {
                // Reads putonggongji_4 with the same four windows as attack4, but reacts with
                // Houzihit1, Houzihit2, Houzihit1 and finally Houzihit3 plus slow motion.
                this.mintime = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.12f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.32f)
                {
                    this.z = 0.01f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit1();
                    this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
                else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.42f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.62f)
                {
                    this.z = 0.01f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit2();
                    this.dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 0.72f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 0.92f)
                {
                    this.z = 0.01f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit1();
                    this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
                else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time > 1.2f && base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<Animation>()["putonggongji_4"].time < 1.4f)
                {
                    // The final window pushes hard: z = 8.5 with hit3 gives -0.17 per step for
                    // 0.35 s of clip at a 0.02 s step.
                    this.z = 8.5f;
                    this.y = 0.2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.Houzihit3();
                    this.dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
                    Time.timeScale = 0.3f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_2)
            {
                // The dazhao1_2 to dazhao1_4 branches give little or no push, negative y values
                // and slow motion on every contact.
                this.mintime = 0.1f;
                this.z = 1f;
                this.y = -0.2f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.Houzihit1();
                this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_3)
            {
                this.mintime = 0.1f;
                this.z = 1f;
                this.y = -0.3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                this.Houzihit2();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.dazhao1_4)
            {
                this.mintime = 0.1f;
                this.z = 0f;
                this.y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                this.Houzihit3();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            // Runs for every Bone01 contact that passed the gate and the early return. Example:
            // from 100, the second counted hit leaves 80, which switches this character to
            // attack2. Further Bone01 contacts then take the early return at the top while that
            // state holds.
            this.life -= 10;
            if (this.life <= 80)
            {
                base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.attack;
                base.gameObject.GetComponent<ZhuAttack>().state = ZhuAttack.Hero_Attack.attack2;
            }
            // Checked after the 80 rule, so on death the idle set here replaces the attack state
            // set just above.
            if (this.life <= 0)
            {
                this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.4f);
                this.dajitexiao(this.siwang, 0f, 195f, -5f, 0.5f);
                guai.chouhen = 0;
                // Instead of being destroyed, the character is moved to these far-off coordinates,
                // the same ones die uses.
                base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
                base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
                Time.timeScale = 0.3f;
            }
        }
        else if (other.gameObject.name == "xiapitarget")
        {
            // Counts on every entry, since tmpd is not checked. It still closes the gate for
            // Bone01 and jianqi1 contacts.
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack.dazhong = true;
            this.mintime = 0.3f;
            // A reaction starts only while the attacker is in kongxiapi_2 or its PersonAnimation
            // is in xiapiluodi. Otherwise only the counters and life change.
            if (base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.kongxiapi_2 || base.gameObject.GetComponent<ZhuAnimation>().target.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.xiapiluodi)
            {
                this.Houzihit3();
            }
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            this.life -= 10;
            if (this.life <= 80)
            {
                base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.attack;
                base.gameObject.GetComponent<ZhuAttack>().state = ZhuAttack.Hero_Attack.attack2;
            }
            if (this.life <= 0)
            {
                this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.4f);
                this.dajitexiao(this.siwang, 0f, 195f, -5f, 0.5f);
                guai.chouhen = 0;
                base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
                base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
                Time.timeScale = 0.3f;
            }
        }
        else
        {
            // A fixed reaction that does not depend on the attacker's state: hit3 with a light
            // push and a 0.1 s re-hit delay.
            if (other.gameObject.name == "jianqi1" && this.tmpd)
            {
                this.tmpd = false;
                this.tm = 0f;
                PersonAttack.dazhong = true;
                this.mintime = 0.1f;
                this.y = 0.5f;
                this.z = 1f;
                this.Houzihit3();
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 3.5f);
                // > 4 holds for 5 to 9, a 50% chance.
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                this.life -= 10;
                if (this.life <= 80)
                {
                    // In this branch wupin.open runs inside the 80-or-less block, so it is called
                    // on every counted jianqi1 hit from 80 down, and the death block below does
                    // not call it.
                    this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.4f);
                    base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.attack;
                    base.gameObject.GetComponent<ZhuAttack>().state = ZhuAttack.Hero_Attack.attack2;
                }
                if (this.life <= 0)
                {
                    this.dajitexiao(this.siwang, 0f, 195f, -5f, 0.5f);
                    guai.chouhen = 0;
                    base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
                    base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
                    Time.timeScale = 0.3f;
                }
            }
        }
    }
    /// <summary>
    /// Spawns a prefab at this character's position raised by posy, turned by this character's
    /// Euler angles plus the given offsets. Example: a yaw of 90 with offsets (0, 195, -5) gives
    /// angles (0, 285, -5).
    /// </summary>
    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // Setting eulerAngles on a default quaternion gives the rotation for those angles.
        Quaternion quaternion = default(Quaternion);
        Vector3 eulerAngles = base.transform.rotation.eulerAngles;
        eulerAngles += new Vector3(x, y, z);
        quaternion.eulerAngles = eulerAngles;
        // The clone is spawned without a parent, and it is not kept here.
        UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy, 0f), quaternion);
    }
    /// <summary>
    /// Public death path. It spawns siwang, zeroes guai.chouhen, moves the character away and sets
    /// idle. It leaves life, wupin and Time.timeScale as they are.
    /// </summary>
    public void die()
    {
        this.dajitexiao(this.siwang, 0f, 195f, -5f, 0.5f);
        guai.chouhen = 0;
        base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
        base.gameObject.GetComponent<ZhuAnimation>().state = ZhuAnimation.Hero_State.idle;
    }
    /// <summary>
    /// Reaction states stored in state. Each value except hit0 maps to one method in AttackUpdate's
    /// switch, and hitxiapi leads into hitfukong when it lands.
    /// </summary>
    public enum Hero_Hit : int {
        hit0,
        hit1,
        hit2,
        hit3,
        hit4,
        hitfukong,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao
    }
}
