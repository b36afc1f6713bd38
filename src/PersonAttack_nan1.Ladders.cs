/*
 * Runs the hero through a timed action clip, a capture move and a ladder climb, with one handler
 * per Hero_Attack state. Every handler starts the same way: it sets state_yushe to attack0, raises
 * attackLock and attackLockjn, calls huanyuanjiaodu, cross-fades its clip at a speed scaled by
 * zhuangtai.shijianzanting_shadan, and writes that call's displacement into
 * PersonAnimation_nan1.movez and movey. Each handler reads its clip's current time to choose the
 * displacement and to decide when to leave, so it only makes progress when it is called again and
 * again while its state is current. Leaving a state means writing the next Hero_Attack value into
 * state. The ladder loop clips end in tizidaiji2 or tizidaiji1, and every exit threshold subtracts
 * fps.ccyanchi, so a larger value ends each clip earlier.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Plays zhouyin_xueyong with no forward motion and releases the locks in stages. With a 2 s
    /// clip and ccyanchi 0, attackLockjn clears past 1.35 s, attackLock clears past 1.6 s, and the
    /// state returns to attack0/idle past 1.9 s.
    /// </summary>
    void kaixiangzifl()
    {
        // The clamp runs before CrossFade, so a clip that starts at 0 skips its first 0.18 s.
        // Later calls find the time already past 0.18 and leave it alone.
        if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.18f)
        {
            gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time = 0.18f;
        }
        state_yushe = Hero_Attack_yushe.attack0;
        // Both locks are raised again at the top of every call, so the releases further down only
        // last while their time checks keep passing.
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.1f);
        gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 1 * zhuangtai.shijianzanting_shadan;
        GetComponent<PersonAnimation_nan1>().movez = 0f;
        // A small downward push that scales with frame time: at deltaTime 0.02 movey is -0.1.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.4f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // attackLockjn has the widest margin, so it is released before attackLock and before the
        // state reset.
        if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.65f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
    }

    /// <summary>
    /// Capture move. The clip and capture time depend on zhuangtai.fjwuqi, and when the clip passes
    /// that time it absorbs the current target_guai_zhongjie according to which animation component
    /// the target carries.
    /// </summary>
    void zhouyin_bianshen()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        // Any fjwuqi other than 4 plays zhouyin_zhanting and captures only after 1.35 s. The value
        // 4 plays zhouyin_xueyong and captures after 0.75 s. Apart from that, the two branches do
        // the same work.
        if (zhuangtai.fjwuqi != 4)
        {
            gameObject.GetComponent<Animation>().CrossFade("zhouyin_zhanting", 0.1f);
            gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1 * zhuangtai.shijianzanting_shadan;
            GetComponent<PersonAnimation_nan1>().movez = 0f;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
            // The state reset does not return early, so the rest of this call still runs in the
            // same pass.
            if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            // On every call in this state, qiboss is forced into its stand clip and the wuqi
            // BoxCollider is switched off, so the weapon collider stays inactive for the whole
            // move.
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().Play("stand");
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // The target test uses Unity's object-to-bool conversion, so a destroyed target counts
            // as absent. Once the target has been destroyed, later calls skip this block unless
            // target_guai_zhongjie is assigned again.
            if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 1.35f && gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie)
            {
                // The three component checks are independent. Destroy only takes effect after the
                // current update, so a target that carries more than one of these components would
                // trigger more than one branch in the same call.
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<GouAnimation>())
                {
                    gameObject.GetComponent<PersonAnimation_nan1>().biangoupd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                    // The target's wupin is copied onto gouobj and its life is set to 0 before the
                    // object is destroyed.
                    gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouHit>().wupin = gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<GouHit>().wupin;
                    gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<GouHit>().life = 0;
                    Destroy(gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject);
                }
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<BGouAnimation>())
                {
                    // For a BGouAnimation target, dagouobj is put into its putongdaiji clip and
                    // idle state and takes over the target's wupin.
                    gameObject.GetComponent<PersonAnimation_nan1>().biandagoupd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
                    gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouHit>().wupin = gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<BGouHit>().wupin;
                    Destroy(gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject);
                }
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<ShixueAnimation>())
                {
                    // For a ShixueAnimation target, two flags are set and qiboss restarts its
                    // stand clip. No wupin is copied here.
                    gameObject.GetComponent<PersonAnimation_nan1>().qibosspd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().bianshixuepd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
                    gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().Play("stand");
                    Destroy(gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject);
                }
            }
        }
        else
        {
            // This branch mirrors the one above with zhouyin_xueyong and the shorter 0.75 s
            // capture point.
            gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.1f);
            gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 1 * zhuangtai.shijianzanting_shadan;
            GetComponent<PersonAnimation_nan1>().movez = 0f;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
            gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().Play("stand");
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // This is the same capture block as above, gated at 0.75 s instead of 1.35 s.
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.75f && gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie)
            {
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<GouAnimation>())
                {
                    gameObject.GetComponent<PersonAnimation_nan1>().biangoupd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                    gameObject.GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouHit>().wupin = gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<GouHit>().wupin;
                    gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<GouHit>().life = 0;
                    Destroy(gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject);
                }
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<BGouAnimation>())
                {
                    gameObject.GetComponent<PersonAnimation_nan1>().biandagoupd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                    gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
                    gameObject.GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouHit>().wupin = gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<BGouHit>().wupin;
                    Destroy(gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject);
                }
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject.GetComponent<ShixueAnimation>())
                {
                    gameObject.GetComponent<PersonAnimation_nan1>().qibosspd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().bianshixuepd = true;
                    gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
                    gameObject.GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().Play("stand");
                    Destroy(gameObject.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Starts the ladder climb. It plays daiji_shangtizi in place with no forward motion, swaps the
    /// weapon models, and moves to tizidaiji1 once the clip is 0.01 s plus ccyanchi from its end.
    /// </summary>
    void shangtizi()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("daiji_shangtizi", 0.2f);
        gameObject.GetComponent<Animation>()["daiji_shangtizi"].speed = 1 * zhuangtai.shijianzanting_shadan;
        GetComponent<PersonAnimation_nan1>().movez = 0f;
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["daiji_shangtizi"].time > gameObject.GetComponent<Animation>()["daiji_shangtizi"].length - 0.01f - fps.ccyanchi)
        {
            state = Hero_Attack.tizidaiji1;
        }
        // Three weapon objects are hidden and their paired objects shown on every call. xiatizi
        // applies the same set.
        wuqi_model.SetActive(false);
        wuqijianqiao_model.SetActive(true);
        wuqiqiang_model.SetActive(false);
        wuqiqianghb_model.SetActive(true);
        wuqidajian_model.SetActive(false);
        wuqidajianhb_model.SetActive(true);
    }
    /// <summary>
    /// Steps onto the ladder downward. Vertical and backward motion apply only inside fixed
    /// clip-time windows, and then the state moves to tizidaiji1.
    /// </summary>
    void xiatizi()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("daiji_xiatizi", 0.2f);
        gameObject.GetComponent<Animation>()["daiji_xiatizi"].speed = 1 * zhuangtai.shijianzanting_shadan;
        // The downward rate is 0.95 × 1.22 = 1.159 units per second times shijianzanting_shadan,
        // and it applies only strictly between 0.45 and 1.4 s. At deltaTime 0.02 and scale 1,
        // movey is about -0.0232.
        if (gameObject.GetComponent<Animation>()["daiji_xiatizi"].time > 0.45f && gameObject.GetComponent<Animation>()["daiji_xiatizi"].time < 1.4f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.95f * 1.22f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
        }

        if (gameObject.GetComponent<Animation>()["daiji_xiatizi"].time > 0.8f && gameObject.GetComponent<Animation>()["daiji_xiatizi"].time < 1.5f)
        {
            // Negative z at 0.15 units per second, strictly between 0.8 and 1.5 s. Outside that
            // window movez is zero.
            GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 0.15f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        // The threshold uses the same small 0.01 s margin as shangtizi, so the hand-off to
        // tizidaiji1 comes at the very end of the clip.
        if (gameObject.GetComponent<Animation>()["daiji_xiatizi"].time > gameObject.GetComponent<Animation>()["daiji_xiatizi"].length - 0.01f - fps.ccyanchi)
        {
            state = Hero_Attack.tizidaiji1;
        }
        wuqi_model.SetActive(false);
        wuqijianqiao_model.SetActive(true);
        wuqiqiang_model.SetActive(false);
        wuqiqianghb_model.SetActive(true);
        wuqidajian_model.SetActive(false);
        wuqidajianhb_model.SetActive(true);
    }

    /// <summary>
    /// Climbs off the top of the ladder in phases: it rises, pauses, steps forward, then pushes
    /// down, and returns to attack0/idle well before the clip ends.
    /// </summary>
    void shangtizi_over()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("shangtizi_over", 0.2f);
        gameObject.GetComponent<Animation>()["shangtizi_over"].speed = 1 * zhuangtai.shijianzanting_shadan;
        // The lower bound is strict, so at time exactly 0 neither of the first two windows matches
        // and the else branch applies the -5 downward push. The same push applies from 1.2 s on.
        if (gameObject.GetComponent<Animation>()["shangtizi_over"].time > 0f && gameObject.GetComponent<Animation>()["shangtizi_over"].time < 1.1f)
        {
            // Rising speed is 1.2 units per second times shijianzanting_shadan, up to 1.1 s.
            GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 1.2f * zhuangtai.shijianzanting_shadan;
        }
        else if (gameObject.GetComponent<Animation>()["shangtizi_over"].time >= 1.1f && gameObject.GetComponent<Animation>()["shangtizi_over"].time < 1.2f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        }

        // Forward speed is 2.3 units per second from 0.8 s until 1.3 s. Between 0.8 and 1.1 s the
        // body rises and moves forward at the same time.
        if (gameObject.GetComponent<Animation>()["shangtizi_over"].time > 0f && gameObject.GetComponent<Animation>()["shangtizi_over"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        else if (gameObject.GetComponent<Animation>()["shangtizi_over"].time >= 0.8f && gameObject.GetComponent<Animation>()["shangtizi_over"].time < 1.3f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.3f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        // With a 0.58 s margin, a 2 s clip at ccyanchi 0 hands back to idle past 1.42 s, while
        // movey is already in its downward push.
        if (gameObject.GetComponent<Animation>()["shangtizi_over"].time > gameObject.GetComponent<Animation>()["shangtizi_over"].length - 0.58f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
    }
    /// <summary>
    /// Steps off the bottom of the ladder. Downward motion is constant, backward motion starts at
    /// 0.5 s, and the state returns to attack0/idle 0.18 s plus ccyanchi before the clip ends.
    /// </summary>
    void xiatizi_over()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("xiatizi_over", 0.2f);
        gameObject.GetComponent<Animation>()["xiatizi_over"].speed = 1 * zhuangtai.shijianzanting_shadan;
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2f * zhuangtai.shijianzanting_shadan;
        // At time exactly 0 neither branch matches, so movez keeps whatever value the previous
        // handler left in it.
        if (gameObject.GetComponent<Animation>()["xiatizi_over"].time > 0f && gameObject.GetComponent<Animation>()["xiatizi_over"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 0f;
        }
        else if (gameObject.GetComponent<Animation>()["xiatizi_over"].time >= 0.5f)
        {
            // From 0.5 s onward movez is -0.8 units per second times shijianzanting_shadan.
            GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * 0.8f * zhuangtai.shijianzanting_shadan;
        }
        if (gameObject.GetComponent<Animation>()["xiatizi_over"].time > gameObject.GetComponent<Animation>()["xiatizi_over"].length - 0.18f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
    }

    /// <summary>
    /// One upward rung step. A held left trigger speeds up both the clip and the rise, and the clip
    /// end hands over to tizidaiji2.
    /// </summary>
    void shangtizi_loop()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("shangtizi_loop", 0.2f);
        // The boost needs a JoyStickMapping instance, the trigger held and life_nan1 above 0. With
        // it the clip plays 1.38 times faster.
        if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
        {
            gameObject.GetComponent<Animation>()["shangtizi_loop"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed * 1.38f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["shangtizi_loop"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed;
        }
        GetComponent<PersonAnimation_nan1>().movez = 0f;
        // The rise only happens in the first 0.45 s of the clip. It is 0.95 × 1.05 = 0.9975 units
        // per second, or about 1.3766 with the boost, so the climb keeps pace with the faster
        // clip.
        if (gameObject.GetComponent<Animation>()["shangtizi_loop"].time < 0.45f)
        {
            if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
            {
                GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0.95f * 1.05f * zhuangtai.shijianzanting_shadan * patizi_speed * 1.38f;
            }
            else
            {
                GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0.95f * 1.05f * zhuangtai.shijianzanting_shadan * patizi_speed;
            }
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0f;
        }
        // The hand-off resets tizidaiji2 to time 0 so that clip starts from its beginning rather
        // than where it last stopped.
        if (gameObject.GetComponent<Animation>()["shangtizi_loop"].time > gameObject.GetComponent<Animation>()["shangtizi_loop"].length - 0.055f - fps.ccyanchi)
        {
            state = Hero_Attack.tizidaiji2;
            gameObject.GetComponent<Animation>()["tizidaiji2"].time = 0;
        }
        // tizi.up is set to true by both ascending loops and to false by both descending loops.
        tizi.up = true;
    }
    /// <summary>
    /// Works the same as shangtizi_loop except for its clip and its exit, which goes to tizidaiji1
    /// with that clip rewound to 0.
    /// </summary>
    void shangtizi_loop2()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("shangtizi_loop2", 0.2f);
        if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
        {
            gameObject.GetComponent<Animation>()["shangtizi_loop2"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed * 1.38f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["shangtizi_loop2"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed;
        }
        GetComponent<PersonAnimation_nan1>().movez = 0f;
        if (gameObject.GetComponent<Animation>()["shangtizi_loop2"].time < 0.45f)
        {
            if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
            {
                GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0.95f * 1.05f * zhuangtai.shijianzanting_shadan * patizi_speed * 1.38f;
            }
            else
            {
                GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0.95f * 1.05f * zhuangtai.shijianzanting_shadan * patizi_speed;
            }
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0f;
        }
        // The margin of 0.055 s plus ccyanchi matches the other loop clips.
        if (gameObject.GetComponent<Animation>()["shangtizi_loop2"].time > gameObject.GetComponent<Animation>()["shangtizi_loop2"].length - 0.055f - fps.ccyanchi)
        {
            state = Hero_Attack.tizidaiji1;
            gameObject.GetComponent<Animation>()["tizidaiji1"].time = 0;
        }
        tizi.up = true;
    }
    /// <summary>
    /// One downward rung step. The left-trigger boost factor is 1.258, and the clip end hands over
    /// to tizidaiji2.
    /// </summary>
    void xiatizi_loop()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("xiatizi_loop", 0.2f);
        if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
        {
            gameObject.GetComponent<Animation>()["xiatizi_loop"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed * 1.258f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["xiatizi_loop"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed;
        }
        GetComponent<PersonAnimation_nan1>().movez = 0f;
        // Downward motion never stops in this state. It is 0.95 × 1.83 = 1.7385 units per second
        // strictly between 0.13 and 0.35 s, and 0.35 × 1.15 = 0.4025 units per second elsewhere.
        // The boost factor only applies inside the window.
        if (gameObject.GetComponent<Animation>()["xiatizi_loop"].time > 0.13f && gameObject.GetComponent<Animation>()["xiatizi_loop"].time < 0.35f)
        {
            if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
            {
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.95f * 1.83f * zhuangtai.shijianzanting_shadan * patizi_speed * 1.258f;
            }
            else
            {
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.95f * 1.83f * zhuangtai.shijianzanting_shadan * patizi_speed;
            }
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.35f * 1.15f * zhuangtai.shijianzanting_shadan * patizi_speed;
        }
        // tizidaiji2 is rewound so it plays from the start after this step.
        if (gameObject.GetComponent<Animation>()["xiatizi_loop"].time > gameObject.GetComponent<Animation>()["xiatizi_loop"].length - 0.055f - fps.ccyanchi)
        {
            state = Hero_Attack.tizidaiji2;
            gameObject.GetComponent<Animation>()["tizidaiji2"].time = 0;
        }
        tizi.up = false;
    }
    /// <summary>
    /// Mirrors xiatizi_loop, but exits to tizidaiji1 with that clip rewound.
    /// </summary>
    void xiatizi_loop2()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("xiatizi_loop2", 0.2f);
        if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
        {
            gameObject.GetComponent<Animation>()["xiatizi_loop2"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed * 1.258f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["xiatizi_loop2"].speed = 1 * zhuangtai.shijianzanting_shadan * patizi_speed;
        }
        GetComponent<PersonAnimation_nan1>().movez = 0f;
        if (gameObject.GetComponent<Animation>()["xiatizi_loop2"].time > 0.13f && gameObject.GetComponent<Animation>()["xiatizi_loop2"].time < 0.35f)
        {
            if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.LeftTrigger_IsPressed && zhuangtai.life_nan1 > 0)
            {
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.95f * 1.83f * zhuangtai.shijianzanting_shadan * patizi_speed * 1.258f;
            }
            else
            {
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.95f * 1.83f * zhuangtai.shijianzanting_shadan * patizi_speed;
            }
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.35f * 1.15f * zhuangtai.shijianzanting_shadan * patizi_speed;
        }
        // The exit threshold is the same as in xiatizi_loop. Only the target state differs.
        if (gameObject.GetComponent<Animation>()["xiatizi_loop2"].time > gameObject.GetComponent<Animation>()["xiatizi_loop2"].length - 0.055f - fps.ccyanchi)
        {
            state = Hero_Attack.tizidaiji1;
            gameObject.GetComponent<Animation>()["tizidaiji1"].time = 0;
        }
        tizi.up = false;
    }

    /// <summary>
    /// Idle pose on the ladder with no movement. It waits for up or down input and repeats its own
    /// clip until input arrives.
    /// </summary>
    void tizidaiji1()
    {
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        huanyuanjiaodu();
        gameObject.GetComponent<Animation>().CrossFade("tizidaiji1", 0.2f);
        gameObject.GetComponent<Animation>()["tizidaiji1"].speed = 1 * zhuangtai.shijianzanting_shadan;
        GetComponent<PersonAnimation_nan1>().movez = 0f;
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0f;
        // Up input is W or a stick y value above 0.5, and a missing JoyStickMapping counts as 0.
        // The climb is refused while shangtizino is true. The loop clip starts at 0.02 s.
        if (Input.GetKey(KeyCode.W) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.y : 0f) > 0.5f)
        {
            if (!shangtizino)
            {
                state = Hero_Attack.shangtizi_loop;
                gameObject.GetComponent<Animation>()["shangtizi_loop"].time = 0.02f;
            }
        }
        // The down check runs after the up check and is not gated by shangtizino, so holding both
        // directions ends in xiatizi_loop.
        if (Input.GetKey(KeyCode.S) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.y : 0f) < -0.5f)
        {
            state = Hero_Attack.xiatizi_loop;
            gameObject.GetComponent<Animation>()["xiatizi_loop"].time = 0.02f;
        }
        // The clip is rewound to 0 by hand near its end, so the idle pose repeats whatever wrap
        // mode the clip has.
        if (gameObject.GetComponent<Animation>()["tizidaiji1"].time > gameObject.GetComponent<Animation>()["tizidaiji1"].length - 0.01f - fps.ccyanchi)
        {
            gameObject.GetComponent<Animation>()["tizidaiji1"].time = 0;
        }
    }
}
