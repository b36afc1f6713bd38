using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The nineteen enemy kinds that had no damage intake take the heroes' weapons
    /// (XxxHit.OnTriggerEnter, guaishouji): each, placed in an enemy group as a level places it,
    /// loses life to nan1's sword; one struck until its life is gone dies and drops its loot; a
    /// hero's gate lets in one blow a mintime; Xn on guard takes the blow on its wings.
    /// </summary>
    public class WorldEnemyKindsTests : WorldTest
    {
        /// <summary>What a level gives each kind beyond its four scripts (XxxAnimation, XxxAttack, XxxCaozuo, XxxHit).</summary>
        static readonly Dictionary<string, Action<GameObject>> Kinds = new Dictionary<string, Action<GameObject>>
        {
            // Its head-look, which it turns on itself.
            { "BGou", go => go.AddComponent<HeadLookController>().enabled = false },
            { "BTaldenix", go => Model(go, "gaojimoyao_new/Damoyao_body") },
            { "Bianfu", go => { } },
            // The hero's attack script on its model only holds its weapons.
            { "Fj", go => Parts(go.AddComponent<PersonAttack_nan1>()).enabled = false },
            { "Fl", go => { } },
            { "Garrovel", go => Model(go, "gaojilingxu/body") },
            { "Gou", go => { } },
            { "Hf", go => { } },
            { "Nvyao", go => { } },
            { "Shadan", go => { } },
            { "Shixue", go => { Model(go, "shixuekuangmo_new/SXKM_01"); go.AddComponent<HeadLookController>(); } },
            { "Taldenix", go => Model(go, "dijimoyao_new/XiaoMoYao") },
            { "Torvero", go => { } },
            { "Tufu", go => { } },
            { "Wm", go => { } },
            { "Xlx", go => Model(go, "xlx_new/LXchujibody_01") },
            { "Xn", go => go.GetComponent<XnHit>().baoyi = new Material(Shader.Find("Standard")) },
            // Its controller stands 5.32 ahead of its origin (YaoluAnimation): that is where the sword meets it.
            { "Yaolu", go => go.transform.position += new Vector3(0, 0, 5.32f) },
            // Linked to no Torvero boss (xhqboss).
            { "Zlx", go => { Model(go, "zlx_new/body", "zlx_new/qunbai"); go.GetComponent<ZlxHit>().xhqboss = null; } },
        };

        GameObject fj, enemy;
        dynamic hit;

        /// <summary>
        /// The hero "fj" and, 1.2 ahead facing him, an enemy of <paramref name="kind"/> in an enemy
        /// group (guai, with its loot table and essence orbs) as a level places it; its scripts' empty
        /// object fields get parts of the model (<see cref="Part"/>). Its AI (XxxCaozuo) is stopped,
        /// as in WorldEnemyTests, so that it stands (it would dodge or swing first).
        /// </summary>
        void Load(string kind)
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                // The weakness effect the kinds' scripts load.
                Resources.RegisterPrefab("texiao/tuxue", p => p.AddComponent<tuxue_powu>().dimiantexiao = WorldScene.Child<ParticleEmitter>(p.transform, "dimiantexiao").gameObject);
                fj = WorldScene.Hero(Vector3.zero);
                var group = WorldScene.Group();
                var g = group.GetComponent<guai>();
                enemy = new GameObject(kind);
                enemy.transform.SetParent(group.transform, false);
                enemy.transform.position = new Vector3(0, 0, 1.2f);
                enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
                var anim = WorldScene.Animated(enemy);
                // The clips of its model its scripts play here, besides those of WorldScene.Animated.
                foreach (var clip in new[] { "fangyu_qingshouji", "gongji03", "putongdaiji1" }) anim.AddClip(new AnimationClip(clip, 1f), clip);
                var cc = enemy.AddComponent<CharacterController>();
                cc.height = 2f; cc.radius = 0.5f; cc.center = new Vector3(0, 1, 0);
                enemy.AddComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                enemy.AddComponent<AudioSource>();
                var orbs = WorldScene.Child<jinghua_open>(group.transform, "jingyuan");
                orbs.jinghua_num = 3;
                foreach (var part in new[] { "Animation", "Attack", "Caozuo", "Hit" })
                    hit = Parts(enemy.AddComponent(typeof(zhuangtai).Assembly.GetType(kind + part)));
                Kinds.GetValueOrDefault(kind)?.Invoke(enemy);
                ((Behaviour)enemy.GetComponent(kind + "Caozuo")).enabled = false;
                hit.jingyuan = orbs.gameObject;
                g.houzi = new[] { enemy };
            });
            PlayerLoop.Frames(30);
        }

        /// <summary>Gives the script's empty object fields parts of its model, as the model's prefab does.</summary>
        static T Parts<T>(T script) where T : Component
        {
            foreach (var f in script.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                if (f.FieldType == typeof(GameObject) && f.GetValue(script) as GameObject == null) f.SetValue(script, Part(f.Name, script.transform));
            return script;
        }

        /// <summary>A part of the model: a child with a renderer and an off trigger box (a weapon's or an effect's hit box).</summary>
        static GameObject Part(string name, Transform model)
        {
            var go = model.Find(name)?.gameObject ?? WorldScene.Child<SkinnedMeshRenderer>(model, name).gameObject;
            var box = go.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.enabled = false;
            return go;
        }

        /// <summary>The parts of the kind's model its scripts find by path (the meshes that flash when hit).</summary>
        static void Model(GameObject go, params string[] paths)
        {
            foreach (var path in paths)
            {
                var parent = go.transform;
                foreach (var part in path.Split('/'))
                    parent = parent.Find(part) ?? WorldScene.Child<Transform>(parent, part);
                parent.gameObject.AddComponent<SkinnedMeshRenderer>();
            }
        }


        public static IEnumerable<object[]> KindNames => Kinds.Keys.Select(kind => new object[] { kind });

        /// <summary>
        /// A workshop skin for Taldenix (its model without the ragdoll link Person_muou_xg): the
        /// skin takes the body's place, which is hidden.
        /// </summary>
        [Fact]
        public void AWorkshopSkinReplacesTaldenixsBody()
        {
            var skin = new GameObject("skin");
            WorldScene.Child<Transform>(skin.transform, "Bip01");
            UnityEngine.Object.DontDestroyOnLoad(skin);
            zhuangtai.mod_taldenix_pifu = skin;
            Load("Taldenix");
            var body = enemy.transform.Find("dijimoyao_new").gameObject;
            Assert.False(body.activeSelf, Errors);
            Assert.Equal(body.transform.parent, enemy.transform.Cast<Transform>().Single(t => t.name == "skin(Clone)").parent);
        }

        /// <summary>nan1's swing enters the kind's collider: 18 off its life, the combo and a rage point.</summary>
        [Theory]
        [MemberData(nameof(KindNames))]
        public void TheSwordHurtsIt(string kind)
        {
            Load(kind);
            float life = hit.life;
            float rage = zhuangtai.nuqi_nan1;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => hit.life < life, 30), "the swing landed\n" + Errors);
            Assert.Equal(life - 18f, (float)hit.life);
            Assert.Equal(1, lianjicc.lianji);
            Assert.Equal(rage + 1f, zhuangtai.nuqi_nan1);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>A hit the sync shows on its networked copy (Gou_lianwang) is held: a sync 0.1 s later leaves it in hit.</summary>
        [Fact]
        public void ASyncedHitIsHeldAgainstTheNextSync()
        {
            Load("Gou");
            var copy = enemy.AddComponent<Gou_lianwang>();
            PlayerLoop.Frame();
            copy.RefreshState(new ralretix.HeroState((int)GouAnimation.Hero_State.hit, 0, (int)GouHit.Hero_Hit.hit1));
            PlayerLoop.Frames(6);
            copy.RefreshState(new ralretix.HeroState((int)GouAnimation.Hero_State.idle, 0, 0));
            Assert.Equal(GouAnimation.Hero_State.hit, enemy.GetComponent<GouAnimation>().state);
        }

        /// <summary>
        /// The bat (Bianfu) with no hero to follow yet (no target, no height taken from one) hovers
        /// at its own height, not at its heading's degrees (180).
        /// </summary>
        [Fact]
        public void TheBatHoversAtItsOwnHeight()
        {
            Load("Bianfu");
            enemy.GetComponent<BianfuCaozuo>().target = null;
            enemy.GetComponent<BianfuAnimation>().shishigaodu = 0f;
            PlayerLoop.Frames(300);
            Assert.InRange(enemy.transform.position.y, -1f, 1f);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// Struck until it dies: at no life Fl plays its death and, 1.48 s into it, rolls its group's
        /// loot table and lets out its essence orbs at its target. The roll is 5%; the random
        /// sequence is started just before it from a seed whose first five draws are all low.
        /// </summary>
        [Fact]
        public void StruckUntilItDiesAndDropsItsLoot()
        {
            Load("Fl");
            var anim = enemy.GetComponent<Animation>();
            // Its model's death clip outlasts the 1.48 s the drop waits for.
            anim.AddClip(new AnimationClip("zhanbai_1", 2f), "zhanbai_1");
            hit.life = 30f;
            for (int swing = 1; hit.life > 0f; swing++)
            {
                float life = hit.life;
                WorldScene.Swing(fj);
                Assert.True(swing < 4 && RunUntil(() => hit.life < life, 30), "swing " + swing + " landed\n" + Errors);
                PlayerLoop.Frames(20);
            }
            Assert.True(RunUntil(() => anim.IsPlaying("zhanbai_1") && anim["zhanbai_1"].time > 1.475f, 300), "dying\n" + Errors);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name == "diaoluo_jiaxue(Clone)"));
            UnityEngine.Random.InitState(10728870);
            Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<Transform>().Any(t => t.name == "diaoluo_jiaxue(Clone)"), 30), "the loot dropped\n" + Errors);
            Assert.Equal(3, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "diaoluo_jingyuan(Clone)"));
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// In the bamboo-forest arena (fuhuopd) a fallen Taldenix comes back after 15 s with the
        /// full life it started with, at every difficulty (here 5).
        /// </summary>
        [Fact]
        public void AFallenTaldenixComesBackWithFullLife()
        {
            zhuangtai.hard = 5;
            Load("Taldenix");
            float full = hit.life;
            enemy.AddComponent<xunluo_zhulin>().enabled = false;
            hit.fuhuopd = true;
            zhulinroubo_luoji.daojishi_zhulin = 600;
            hit.life = -3f;
            // Parked where its death puts it, off the stand-ins' ground plane.
            enemy.GetComponent<CharacterController>().enabled = false;
            enemy.transform.position = new Vector3(10000f, -10000f, 100000f);
            Assert.True(RunUntil(() => enemy.transform.position.y > -8888, 1000), "it came back\n" + Errors);
            Assert.Equal(full, (float)hit.life);
            Assert.Equal(full, (float)hit.lifemax);
        }

        /// <summary>
        /// The fighter Fj credits its death to the one whose blow landed last (die_target): killed by
        /// the player's hero, 1.8 s into its death it lets out its essence orbs at him.
        /// </summary>
        [Fact]
        public void AFighterKilledByTheHeroLetsOutItsOrbs()
        {
            Load("Fj");
            hit.life = 10f;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => hit.life <= 0f, 30), "the swing landed\n" + Errors);
            Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "diaoluo_jingyuan(Clone)") == 3, 300), "the orbs came out\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// Fj in its rage (baohuopd) swinging the axe's second blow (fuzi_attack2): in its wind-up
        /// (0.15 to 0.38 s) the clip slows, easing toward 0.618 x 1.15, not speeding up.
        /// </summary>
        [Fact]
        public void TheRagingFighterSlowsInItsAxeWindUp()
        {
            Load("Fj");
            var anim = enemy.GetComponent<Animation>();
            anim.AddClip(new AnimationClip("dajian_zhonggongji2", 1.5f), "dajian_zhonggongji2");
            enemy.GetComponent<FjCaozuo>().baohuopd = true;
            enemy.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
            enemy.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_attack2;
            var clip = anim["dajian_zhonggongji2"];
            Assert.True(RunUntil(() => clip.time > 0.3f, 60), "winding up\n" + Errors);
            Assert.InRange(clip.speed, 0.6f, 0.9f);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// nan1's gate (tmpd): a sword wave (jianqi1) meeting the enemy right after the sword's blow
        /// finds it shut and does nothing; one coming after the sword's 0.2 s deals its 5.
        /// </summary>
        [Fact]
        public void TheGateLetsInOneBlowAMintime()
        {
            Load("Hf");
            float life = hit.life;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => hit.life < life, 30), "the swing landed\n" + Errors);
            // The hero steps back out of reach, his swing going on.
            fj.transform.position = new Vector3(0, 0, -5);
            var wave = WorldScene.Trigger("jianqi1", enemy.transform.position + Vector3.up, Vector3.one);
            PlayerLoop.Frame();
            Assert.Equal(life - 18f, (float)hit.life);
            UnityEngine.Object.Destroy(wave);
            PlayerLoop.Frames(30);
            WorldScene.Trigger("jianqi1", enemy.transform.position + Vector3.up, Vector3.one);
            PlayerLoop.Frame();
            Assert.Equal(life - 18f - 5f, (float)hit.life);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// BTaldenix of type 2 or 3 staggered with its counter gauge (fytime) full while the hero
        /// charges his heavy blow (dmzhongji2): it counters with its combo, not with a block.
        /// </summary>
        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        public void BTaldenixDoesNotBlockAChargingHero(int zhonglei)
        {
            Load("BTaldenix");
            var ai = enemy.GetComponent<BTaldenixCaozuo>();
            ai.zhonglei = zhonglei;
            ai.target = fj.transform;
            ai.enabled = true;
            PlayerLoop.Frames(60);
            hit.Houzihit1();
            ai.fytime = 5f;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.dmzhongji2;
            PlayerLoop.Frame();
            Assert.Equal(0f, ai.fytime);
            Assert.True(ai.fycishu == 0f, "it blocked\n" + Errors);
        }

        /// <summary>
        /// The boss's small form (smallniubi) on the easiest difficulty starts with its full life:
        /// its health bar (xuetiao_boss_small) shows about 100.
        /// </summary>
        [Fact]
        public void TheSmallBossStartsWithAFullBarOnEasy()
        {
            zhuangtai.hard = 1;
            Load("Boss");
            var bar = enemy.AddComponent<xuetiao_boss_small>();
            var ai = enemy.GetComponent<BossCaozuo>();
            ai.smallniubi = true;
            enemy.GetComponent<BossAnimation>().target = fj.transform;
            ai.enabled = true;
            PlayerLoop.Frames(2);
            Assert.InRange(bar.life, 99f, 101f);
        }

        /// <summary>
        /// A light stagger (Houzihit1, which nv2's rope grab also holds) plays beiji01 on Mhxhq and
        /// on the practice dummy's hit script (Torvero111Hit, on Torvero's model), not beiji02.
        /// </summary>
        [Theory]
        [InlineData("Mhxhq")]
        [InlineData("Torvero")]
        public void ALightStaggerPlaysBeiji01(string kind)
        {
            Load(kind);
            if (kind == "Torvero")
            {
                hit = Parts(enemy.AddComponent<Torvero111Hit>());
                hit.shoujiyinxiaopeiyin.AddComponent<AudioSource>();
                hit.shoujiyinxiaopeiyin.AddComponent<shouji_muiscpeiyin>();
                PlayerLoop.Frame();
            }
            hit.Houzihit1();
            PlayerLoop.Frames(3);
            Assert.True(enemy.GetComponent<Animation>().IsPlaying("beiji01"), Errors);
        }

        /// <summary>
        /// Xn on guard (fangyu) only flinches on its guard, with no combo, and takes the blow on its
        /// wings (life_dunpai), whose end its Update turns into a stun, not on its life.
        /// </summary>
        [Fact]
        public void OnGuardXnTakesTheBlowOnItsWings()
        {
            Load("Xn");
            var xn = enemy.GetComponent<XnHit>();
            float life = xn.life;
            float wings = xn.life_dunpai;
            enemy.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
            enemy.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.fangyu;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => xn.life_dunpai < wings, 30), "the swing landed\n" + Errors);
            Assert.Equal(wings - 18f, xn.life_dunpai);
            Assert.Equal(life, xn.life);
            Assert.Equal(XnHit.Hero_Hit.fangyushouji, xn.state);
            Assert.Equal(0, lianjicc.lianji);
        }
    }
}
