using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The prologue's hero nan1 ("fj") in the scene the program builds (sence_xu): button presses
    /// start his moves (PersonAttack_nan1 queues them in state_yushe and starts them), and the
    /// enemy Js's swings strike him (PersonHit_nan1.OnTriggerEnter).
    /// </summary>
    public class WorldNan1Tests : WorldTest
    {
        GameObject fj, js;
        PersonAttack_nan1 attack;

        /// <summary>The prologue as the program loads it, with what the title leaves running (the Steam user, DataMgr).</summary>
        void Prologue()
        {
            Start.Scenes.RegisterAll();
            new Facepunch.Steamworks.Client(Start.Program.SteamAppId);
            ConstData.SetUserId(Facepunch.Steamworks.Client.Instance.SteamId);
            new GameObject("DataMgr").AddComponent<DataMgr>();
            SceneManager.LoadScene("sence_xu");
            PlayerLoop.Frame();
            DataMgr.Instance.Init();
            PlayerLoop.Frames(120);
            fj = GameObject.Find("fj");
            js = GameObject.Find("Js");
            attack = fj.GetComponent<PersonAttack_nan1>();
            // The armour's potential equals its base, so the damage factor (fangyuadd_nan1) is not
            // rolled anew each frame.
            zhuangtai.zhuangbei_fangyuqianli = zhuangtai.zhuangbei_fangyuli;
        }

        /// <summary>The hero just in front of Js, the two facing each other; Js stands still.</summary>
        void FaceJs()
        {
            js.GetComponent<JsCaozuo>().enabled = false;
            js.transform.rotation = Quaternion.Euler(0, 180, 0);
            fj.transform.position = js.transform.position - new Vector3(0, 0, 1.2f);
            fj.transform.rotation = Quaternion.identity;
        }

        new static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            PlayerLoop.Frame();
            Input.SetKey(key, false);
        }

        PersonAttack_nan1.Hero_Attack Move => attack.state;

        [Fact]
        public void ClickSwingsAtJsAndItsLifeFalls()
        {
            Prologue();
            FaceJs();
            var hit = js.GetComponent<JsHit>();
            float life = hit.life;
            Press(KeyCode.Mouse0);
            PlayerLoop.Frame();
            Assert.Equal(PersonAttack_nan1.Hero_Attack.quan_attack1, Move);
            Assert.True(fj.GetComponent<Animation>().IsPlaying("quan_putonggongji1"));
            Assert.True(RunUntil(() => hit.life < life, 60), "the fist landed\n" + Errors);

            // Another weapon set opens with its own move: the sword's first cut.
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.attack0, 120));
            zhuangtai.fjwuqi = 1;
            FaceJs();
            life = hit.life;
            Press(KeyCode.Mouse0);
            PlayerLoop.Frame();
            Assert.Equal(PersonAttack_nan1.Hero_Attack.attack1, Move);
            Assert.True(fj.GetComponent<Animation>().IsPlaying("putonggongji1"));
            Assert.True(RunUntil(() => hit.life < life, 60), "the sword landed\n" + Errors);

            // Hit on, Js dies and lets out its essence orbs.
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.attack0, 120));
            hit.life = 10f;
            FaceJs();
            Press(KeyCode.Mouse0);
            Assert.True(RunUntil(() => js == null, 60), "Js died\n" + Errors);
            Assert.Contains(Object.FindObjectsOfType<Transform>(), t => t.name == "diaoluo_jingyuan(Clone)");
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void PressesOpenTheWeaponSetsMovesAndCarryTheChain()
        {
            Prologue();
            FaceJs();
            // Per weapon set (zhuangtai.fjwuqi): the light, heavy and dodge presses.
            var sets = new[]
            {
                (0, PersonAttack_nan1.Hero_Attack.quan_attack1, PersonAttack_nan1.Hero_Attack.quan_attackzhong1, PersonAttack_nan1.Hero_Attack.quan_shanbi),
                (1, PersonAttack_nan1.Hero_Attack.attack1, PersonAttack_nan1.Hero_Attack.dmzhongji1, PersonAttack_nan1.Hero_Attack.miss),
                (2, PersonAttack_nan1.Hero_Attack.qiang_attack1, PersonAttack_nan1.Hero_Attack.qiang_xuli, PersonAttack_nan1.Hero_Attack.miss),
                (3, PersonAttack_nan1.Hero_Attack.dajian_attack1, PersonAttack_nan1.Hero_Attack.dajian_attackzhong1, PersonAttack_nan1.Hero_Attack.miss),
                (5, PersonAttack_nan1.Hero_Attack.shuangchi_attack1, PersonAttack_nan1.Hero_Attack.shuangchi_attackzhong1, PersonAttack_nan1.Hero_Attack.shuangchi_shanbi),
            };
            foreach (var (set, light, heavy, dodge) in sets)
            {
                zhuangtai.fjwuqi = set;
                foreach (var (key, move) in new[] { (KeyCode.Mouse0, light), (KeyCode.Mouse1, heavy), (KeyCode.LeftShift, dodge) })
                {
                    Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.attack0, 600), "set " + set + " back at rest");
                    Input.SetKey(key, true);
                    Assert.True(RunUntil(() => Move == move, 30), "set " + set + " " + key + ": " + Move);
                    Input.SetKey(key, false);
                }
            }

            // A press while a hit of the chain plays queues the next hit; the last one starts over.
            zhuangtai.fjwuqi = 0;
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.attack0, 600));
            foreach (var next in new[] { PersonAttack_nan1.Hero_Attack.quan_attack2, PersonAttack_nan1.Hero_Attack.quan_attack3, PersonAttack_nan1.Hero_Attack.quan_attack4, PersonAttack_nan1.Hero_Attack.quan_attack1 })
            {
                Press(KeyCode.Mouse0);
                PlayerLoop.Frames(15);
                Press(KeyCode.Mouse0);
                Assert.True(RunUntil(() => Move == next, 120), "then " + next + ": " + Move);
            }

            // The guard (F binds LB) holds while F is down, with the sets fangyu1 has; a jump rises
            // clearly (the jumpSpeed the start gives) and up there a light press opens the air chain.
            zhuangtai.fjwuqi = 1;
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.attack0, 600));
            Input.SetKey(KeyCode.F, true);
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.fangyu2, 120), "guarding: " + Move);
            PlayerLoop.Frames(30);
            Assert.Equal(PersonAttack_nan1.Hero_Attack.fangyu2, Move);
            Input.SetKey(KeyCode.F, false);
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.attack0, 300), "guard let go");
            float ground = fj.transform.position.y;
            Press(KeyCode.Space);
            Assert.True(RunUntil(() => fj.transform.position.y > ground + 0.8f, 30), "the jump rose to " + fj.transform.position.y);
            Press(KeyCode.Mouse0);
            PlayerLoop.Frame();
            Assert.Equal(PersonAttack_nan1.Hero_Attack.kongattack1, Move);
            Assert.False(fj.GetComponent<CharacterController>().isGrounded);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void ThrowThatLandsChainsIntoTheFinisher()
        {
            Prologue();
            FaceJs();
            zhuangtai.fjwuqi = 1;
            // Outside game mode 1 the hero keeps the enemy he aims at (target_guai).
            maincc.gamenum = 2;
            // R (B): the throw on the ground; once it has struck Js (whose hit sets dazhong), its
            // end chains into the finisher.
            Press(KeyCode.R);
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi, 30), "the throw: " + Move);
            PersonAttack_nan1.dazhong = true;
            Assert.True(RunUntil(() => Move != PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi, 300), "the throw ended");
            Assert.Equal(PersonAttack_nan1.Hero_Attack.zhongjie1, Move);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void OnlyThePlayersLiveHeroOfflineAndOutOfAChaseReadsPresses()
        {
            Prologue();
            FaceJs();
            System.Action<string> ignored = why =>
            {
                Press(KeyCode.Mouse0);
                PlayerLoop.Frames(3);
                Assert.True(attack.state_yushe == PersonAttack_nan1.Hero_Attack_yushe.attack0 && Move == PersonAttack_nan1.Hero_Attack.attack0, why + ": " + Move);
            };
            fj.GetComponent<caozuo_nan1>().enabled = false;
            ignored("not the player's hero");
            fj.GetComponent<caozuo_nan1>().enabled = true;
            NetMgr.isNetGame = true;
            ignored("online");
            NetMgr.isNetGame = false;
            zhuangtai.paoku = 10f;
            ignored("in a chase");
            zhuangtai.paoku = 0f;
            Press(KeyCode.Mouse0);
            PlayerLoop.Frame();
            Assert.Equal(PersonAttack_nan1.Hero_Attack.quan_attack1, Move);
        }

        [Fact]
        public void WRunsAlongTheCamerasHeading()
        {
            Prologue();
            var rig = GameObject.Find("target").transform;
            Input.SetAxis("mouse x", 0.1f);
            PlayerLoop.Frames(50);
            Input.SetAxis("mouse x", 0f);
            PlayerLoop.Frames(30);
            float heading = rig.eulerAngles.y;
            Assert.InRange(heading, 45f, 135f);
            Vector3 from = fj.transform.position;
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(30);
            Input.SetKey(KeyCode.W, false);
            Vector3 run = fj.transform.position - from;
            Assert.InRange(Mathf.DeltaAngle(heading, fj.transform.eulerAngles.y), -5f, 5f);
            Assert.InRange(Vector3.Angle(new Vector3(run.x, 0f, run.z), rig.forward), 0f, 10f);
        }

        [Fact]
        public void JsSwingLowersLifeAndStaggersTheHero()
        {
            Prologue();
            float life = zhuangtai.life_nan1;
            fj.transform.position = js.transform.position - new Vector3(0, 0, 3f);
            Assert.True(RunUntil(() => zhuangtai.life_nan1 < life, 900), "Js's swing landed\n" + Errors);
            // fangyuadd_nan1 × Js's first swing (6) × the difficulty (hard 3 counts 2).
            Assert.Equal(life - zhuangtai.fangyuadd_nan1 * 6 * (zhuangtai.hard != 3 ? zhuangtai.hard : 2), zhuangtai.life_nan1, 3);
            Assert.Equal(PersonAnimation_nan1.Hero_State.hit, fj.GetComponent<PersonAnimation_nan1>().state);
            Assert.Equal(PersonHit_nan1.Hero_Hit.hit1, fj.GetComponent<PersonHit_nan1>().state);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void PerfectDodgeCountersAndTakesNothing()
        {
            Prologue();
            fj.transform.position = js.transform.position - new Vector3(0, 0, 3f);
            var swing = js.GetComponent<Animation>()["gongji01"];
            Assert.True(RunUntil(() => js.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && swing.time > 0.95f, 900), "Js swings");
            float life = zhuangtai.life_nan1;
            Press(KeyCode.LeftShift);
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3, 30), "the fist's dodge (quan_shanbi) turns into the counter: " + Move);
            PlayerLoop.Frames(30);
            Assert.Equal(life, zhuangtai.life_nan1);
        }

        /// <summary>Js's first swing (JsAttack.attack1) from just before its hit window (1.1–1.25 s).</summary>
        void Swing()
        {
            FaceJs();
            js.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.attack;
            js.GetComponent<JsAttack>().state = JsAttack.Hero_Attack.attack1;
            js.GetComponent<Animation>()["gongji01"].time = 1.05f;
        }

        /// <summary>A whole swing from just before its hit window to its end.</summary>
        void Blow()
        {
            Swing();
            RunUntil(() => js.GetComponent<JsAnimation>().state != JsAnimation.Hero_State.attack, 120);
        }

        [Fact]
        public void BlowRules()
        {
            Prologue();
            FaceJs();
            PlayerLoop.Frames(60);
            float one = zhuangtai.fangyuadd_nan1 * 6 * (zhuangtai.hard != 3 ? zhuangtai.hard : 2);
            float life = zhuangtai.life_nan1;
            Blow();
            Assert.Equal(life - one, zhuangtai.life_nan1, 3);

            // Within the gate (mintime after a blow) the next contact takes nothing: the swing's
            // window is left and entered again at once.
            PlayerLoop.Frames(60);
            Swing();
            var swing = js.GetComponent<Animation>()["gongji01"];
            life = zhuangtai.life_nan1;
            Assert.True(RunUntil(() => zhuangtai.life_nan1 < life, 20));
            life = zhuangtai.life_nan1;
            swing.time = 1.3f;
            PlayerLoop.Frames(2);
            swing.time = 1.1f;
            PlayerLoop.Frames(4);
            Assert.Equal(life, zhuangtai.life_nan1);

            // Under a guard buff a blow takes buff_fangyuadd of it.
            PlayerLoop.Frames(60);
            zhuangtai.buff_fangyutime_nan1 = 10f;
            life = zhuangtai.life_nan1;
            Blow();
            Assert.Equal(life - one * zhuangtai.buff_fangyuadd, zhuangtai.life_nan1, 3);
            zhuangtai.buff_fangyutime_nan1 = 0f;

            // The sword's guard (fangyu2) blocks: no loss, the block reaction.
            PlayerLoop.Frames(60);
            zhuangtai.fjwuqi = 1;
            Input.SetKey(KeyCode.F, true);
            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.fangyu2, 120));
            life = zhuangtai.life_nan1;
            Swing();
            Assert.True(RunUntil(() => fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.putongfangyu, 30), "blocked");
            Assert.Equal(life, zhuangtai.life_nan1);
            Input.SetKey(KeyCode.F, false);

            Assert.True(RunUntil(() => Move == PersonAttack_nan1.Hero_Attack.attack0, 300));

            // Enough blows bring the death, and the defeat overlay (fuhuo_ui) takes over.
            zhuangtai.life_nan1 = one / 2;
            PlayerLoop.Frames(60);
            Blow();
            Assert.True(zhuangtai.life_nan1 <= 0f);
            Assert.True(RunUntil(() => fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die, 300), "dies");
            Assert.True(RunUntil(() => zhuangtai.ui, 600), "the defeat overlay\n" + Errors);
        }
    }
}
