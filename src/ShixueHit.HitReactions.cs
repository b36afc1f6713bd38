/*
 * Turns incoming hits into reaction states on the character and plays those reactions out. The
 * public Houzi* methods decide whether a hit lands, based on a random roll, the network mode and
 * ShixueCaozuo.xuruotime. They then set the Hero_Hit state and switch ShixueAnimation into its hit
 * state, rewinding the matching clip where needed. In a network game they also send the new
 * combined state through NetMgr. The private reaction methods read the current clip time each
 * call, feed per-frame movement into ShixueAnimation.movey/movez, and near the clip's end hand
 * control back to the animation or attack state.
 */
using UnityEngine;
using ralretix;
using System;
using UnityEngine.UI;
using DG.Tweening;

public partial class ShixueHit : MonoBehaviour
{
    /// <summary>
    /// Uses time windows inside "beiji07": zhuan() runs during the first 0.2 s, and movement is
    /// applied only during the first 0.1 s. Houzihit7 rewinds the clip to 0 so these windows
    /// replay.
    /// </summary>
    private void hit7()
    {

        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<ShixueAnimation>().zhuan();
        }

        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            // Multiplying by Time.deltaTime makes these per-call steps. For example, at deltaTime
            // 0.02 and y 0.2 the step is -0.02 × 0.2 × 3 = -0.012.
            GetComponent<ShixueAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<ShixueAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        }
        else
        {
            // Zeroing outside the window stops the push from carrying over into the rest of the
            // clip.
            GetComponent<ShixueAnimation>().movey = 0;
            GetComponent<ShixueAnimation>().movez = 0;
        }

        // Ends the reaction slightly before the clip finishes. With length 1.0 and fps.ccyanchi
        // 0.05, the switch happens once time passes 0.85.
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.jumpdaiji;
        }
    }
    private void hitxiapi()
    {
        // Speed is set before CrossFade, so the blended-in clip plays at 0.1 from its first frame.
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<ShixueAnimation>().zhuan();
        }
        // The grounded check splits the landing frame from the falling frames. The landing values
        // are applied only once, because state then moves to hitfukong.
        if (GetComponent<CharacterController>().isGrounded == true)
        {

            // These y and z values are the ones later sent in the network hit vector by the
            // Houzihit* methods.
            y = 0.2f;
            z = 1.8f;
            GetComponent<ShixueAnimation>().movey = 0;
            GetComponent<ShixueAnimation>().movez = 1.8f;

            Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,7);

            // Spawns three effects through dajitexiao, each with its own offsets and final
            // argument.
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);

            state = Hero_Hit.hitfukong;
        }
        else
        {
            // While airborne, the character is pulled down every call. At 60 fps (deltaTime ≈
            // 0.0167) that is about -0.97 per call.
            GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 58;
        }
    }
    /// <summary>
    /// Plays a light blocked-hit reaction. The clip runs at full speed for the first 0.2 s, then
    /// slows to 0.7. It finishes by putting the character into the defend attack state.
    /// </summary>
    private void fangyushouji()
    {

        gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<ShixueAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }

        // The downward step is applied on every call, not only inside a time window.
        GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0 && gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // The backward push lasts only for clip time between 0 and 0.1. Its factor is 1.2 × 6
            // = 7.2 times z per unit deltaTime.
            GetComponent<ShixueAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<ShixueAnimation>().movez = 0;
        }


        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {

            // Control passes to ShixueAttack in its fangyu state. This method leaves the Hero_Hit
            // state unchanged here.
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.attack;
            gameObject.GetComponent<ShixueAttack>().state = ShixueAttack.Hero_Attack.fangyu;
        }
    }
    /// <summary>
    /// Plays the heavy blocked-hit reaction in three speed phases. Speed is 1 before 0.2 s, 0.2
    /// strictly between 0.2 and 0.4 s, and 1 afterwards. A time of exactly 0.2 falls through to the
    /// last branch.
    /// </summary>
    private void fangyuzhongshouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<ShixueAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
        }


        GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0 && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            // This push window (0 to 0.2) is twice as long as in the light version.
            GetComponent<ShixueAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<ShixueAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            // Unlike the light block, this ends the hit state and returns the character to idle.
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Chooses between hit1 and hit2 from the angle between this character's forward direction and
    /// nan1's forward direction.
    /// </summary>
    public void Houzihit1()
    {
        // Hits coming from an object with this exact name are ignored completely.
        if (nan1.gameObject.name == "fj_yadianna"){return;}
        // While "beiji10" is playing and its time is below 2.3, a new hit only rewinds that clip
        // by 0.18 s instead of starting another reaction. Repeated hits therefore extend it.
        if(gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.3f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        // The int overload of Random.Range excludes its maximum, so x is 1 to 9. With xishou 5,
        // the values 1–4 land, a 4/9 chance. With 3 in a network game, the chance is 2/9.
        int x = UnityEngine.Random.Range(1, 10);

        int xishou = 5;

        if (NetMgr.isNetGame)
        {
            xishou = 3;
        }
        
        // Once xuruotime exceeds 3, the hit always lands whatever the roll.
        if(x < xishou || gameObject.GetComponent<ShixueCaozuo>().xuruotime > 3)
        {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;
        // An angle above 70° picks hit1. Houzihit2 uses the opposite mapping for the same angle
        // test.
        if (Vector3.Angle(transform.forward, nan1.forward) > 70)
        {
            state = Hero_Hit.hit1;
        }
        else
        {
            state = Hero_Hit.hit2;
        }

        // The states are assigned before being cast to int, so the HeroState sent matches the
        // reaction just chosen. The vector carries the current y and z.
        if (gameObject.GetComponent<Shixue_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Shixue_lianwang>().hit_youhuatime = 0.1f;
            int animation = (int)gameObject.GetComponent<ShixueAnimation>().state;
            int attack = (int)gameObject.GetComponent<ShixueAttack>().state;
            int hit = (int)gameObject.GetComponent<ShixueHit>().state;

            NetMgr.Instance.Do_HitEnemy(gameObject,new HeroState(animation,attack,hit), new Vector3(0, y, z));
        }
        }
    }
    /// <summary>
    /// Same gate and network sync as Houzihit1, but with hit1 and hit2 swapped on the angle test.
    /// </summary>
    public void Houzihit2()
    {
        if (nan1.gameObject.name == "fj_yadianna") { return; }
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.3f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        int x = UnityEngine.Random.Range(1, 10);
        int xishou = 5;

        if (NetMgr.isNetGame)
        {
            xishou = 3;
        }

        if (x < xishou || gameObject.GetComponent<ShixueCaozuo>().xuruotime > 3)
        {
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

            if (Vector3.Angle(transform.forward, nan1.forward) > 70)
            {
                state = Hero_Hit.hit2;
            }
            else
            {
                state = Hero_Hit.hit1;
            }

            if (gameObject.GetComponent<Shixue_lianwang>() && NetMgr.isNetGame)
            {
                gameObject.GetComponent<Shixue_lianwang>().hit_youhuatime = 0.1f;
                int animation = (int)gameObject.GetComponent<ShixueAnimation>().state;
                int attack = (int)gameObject.GetComponent<ShixueAttack>().state;
                int hit = (int)gameObject.GetComponent<ShixueHit>().state;

                NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(animation, attack, hit), new Vector3(0, y, z));
            }
        }
    }
    /// <summary>
    /// Always selects hit3. In a network game the landing threshold drops to 2, so only x = 1
    /// lands, a 1/9 chance.
    /// </summary>
    public void Houzihit3()
    {
        if (nan1.gameObject.name == "fj_yadianna") { return; }
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.3f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        int x = UnityEngine.Random.Range(1, 10);
        int xishou = 5;

        if (NetMgr.isNetGame)
        {
            xishou = 2;
        }

        if (x < xishou || gameObject.GetComponent<ShixueCaozuo>().xuruotime > 3)
        {
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

            state = Hero_Hit.hit3;

            if (gameObject.GetComponent<Shixue_lianwang>() && NetMgr.isNetGame)
            {
                gameObject.GetComponent<Shixue_lianwang>().hit_youhuatime = 0.1f;
                int animation = (int)gameObject.GetComponent<ShixueAnimation>().state;
                int attack = (int)gameObject.GetComponent<ShixueAttack>().state;
                int hit = (int)gameObject.GetComponent<ShixueHit>().state;

                NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(animation, attack, hit), new Vector3(0, y, z));
            }
        }else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.touji)
        {
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

            state = Hero_Hit.hit3;

            z = 5;

            if (gameObject.GetComponent<Shixue_lianwang>() && NetMgr.isNetGame)
            {
                gameObject.GetComponent<Shixue_lianwang>().hit_youhuatime = 0.1f;
                int animation = (int)gameObject.GetComponent<ShixueAnimation>().state;
                int attack = (int)gameObject.GetComponent<ShixueAttack>().state;
                int hit = (int)gameObject.GetComponent<ShixueHit>().state;

                NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(animation, attack, hit), new Vector3(0, y, z));
            }
        }
    }
    /// <summary>
    /// Long-hold variant. If "beiji10" is already past 1.5 s and playing, the clip is rewound by
    /// 0.35 s and nothing else happens.
    /// </summary>
    public void Houzihit10()
    {
        if (nan1.gameObject.name == "fj_yadianna") { return; }
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 1.5f && gameObject.GetComponent<Animation>().IsPlaying("beiji10"))
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.35f;
            return;
        }
        // The outcome depends on zhuangtai.fjwuqi. With 2, hit10 lands on a roll below 5 (4/9).
        // With any value other than 1 or 2, it always lands.
        if (zhuangtai.fjwuqi == 1)
        {
            int x = UnityEngine.Random.Range(1, 10);

            if (x < 0)
            {
                gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

                if (state == Hero_Hit.hit10)
                {
                    gameObject.GetComponent<Animation>()["beiji10"].time = 0;
                }

                state = Hero_Hit.hit10;
            }
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            int x = UnityEngine.Random.Range(1, 10);

            if (x < 5)
            {
                gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

                // When hit10 is already active, the clip is reset to 0 so the reaction restarts
                // instead of continuing.
                if (state == Hero_Hit.hit10)
                {
                    gameObject.GetComponent<Animation>()["beiji10"].time = 0;
                }

                state = Hero_Hit.hit10;

                if (gameObject.GetComponent<Shixue_lianwang>() && NetMgr.isNetGame)
                {
                    gameObject.GetComponent<Shixue_lianwang>().hit_youhuatime = 0.1f;
                    int animation = (int)gameObject.GetComponent<ShixueAnimation>().state;
                    int attack = (int)gameObject.GetComponent<ShixueAttack>().state;
                    int hit = (int)gameObject.GetComponent<ShixueHit>().state;

                    NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(animation, attack, hit), new Vector3(0, y, z));
                }
            }
        }
        else
        {
            gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

            if (state == Hero_Hit.hit10)
            {
                gameObject.GetComponent<Animation>()["beiji10"].time = 0;
            }

            state = Hero_Hit.hit10;

            if (gameObject.GetComponent<Shixue_lianwang>() && NetMgr.isNetGame)
            {
                gameObject.GetComponent<Shixue_lianwang>().hit_youhuatime = 0.1f;
                int animation = (int)gameObject.GetComponent<ShixueAnimation>().state;
                int attack = (int)gameObject.GetComponent<ShixueAttack>().state;
                int hit = (int)gameObject.GetComponent<ShixueHit>().state;

                NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(animation, attack, hit), new Vector3(0, y, z));
            }
        }
    }

    /// <summary>
    /// Re-entering hitfukong rewinds "beiji_tiao". Entering from another state leaves the clip time
    /// as it was.
    /// </summary>
    public void Houzihitfukong()
    {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }

        state = Hero_Hit.hitfukong;
    }
    /// <summary>
    /// Always restarts "beiji06" from 0, even when the state is already hit6.
    /// </summary>
    public void Houzihit6()
    {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        
        state = Hero_Hit.hit6;
    }
    public void Houzihit7()
    {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        state = Hero_Hit.hit7;
    }
    /// <summary>
    /// Restarts "beiji_tiao" only on repeat entry, the same clip that Houzihitfukong rewinds. The
    /// hitxiapi handler then plays "beijidaiji" until landing.
    /// </summary>
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }

        state = Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// No clip is rewound here, unlike the neighbouring entry points.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

        state = Hero_Hit.hitdazhao;
    }
    /// <summary>
    /// Resets "fangyu_qingshouji" so that fangyushouji's 0.2 s and 0.1 s windows start over.
    /// </summary>
    public void Houzifangyushouji()
    {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

        gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0;
        state = Hero_Hit.fangyushouji;
    }
    /// <summary>
    /// Resets "fangyu_zhongshouji" so that fangyuzhongshouji's speed phases and push window replay
    /// from the start.
    /// </summary>
    public void Houzifangyuzhongshouji()
    {
        gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.hit;

        gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0;
        state = Hero_Hit.fangyuzhongshouji;
    }
}
