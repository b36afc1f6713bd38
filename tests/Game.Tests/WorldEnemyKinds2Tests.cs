using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// W13, nine of the kinds with no damage intake until now: the hero's sword ("wuqi_nan1")
    /// hurts Shixue, Taldenix, Torvero, Tufu, Wm, Xlx, Xn, Yaolu and Zlx (XxxHit.OnTriggerEnter),
    /// and a Tufu struck until its life is gone dies in its own way and drops its loot.
    /// </summary>
    public class WorldEnemyKinds2Tests : WorldTest
    {
        /// <summary>
        /// The clips the nine kinds' scripts play or read, besides those of <see cref="WorldScene.Animated"/>:
        /// placeholders of 1 s, "die" of 5 s (the loot drops 2.5 to 4.3 s into it).
        /// </summary>
        const string Clips =
            "QTE_shibai01 baofa beiji60 chongfeng_qishou daqipao die duoshan_hou duoshan_qian duoshan_you duoshan_zuo enter001 " +
            "fangfan fangfan1 fangfan2 fangyu fangyu_qingshouji fangyu_xunhuan fangyu_zhongshouji fazhen gongji02_1 gongji02_2 " +
            "gongji02_5 gongji03 gongji04 gongji04new gongji05 gongji06 gongji07 gongji08 gongji08_shibai gongji09 gongji10 " +
            "gongji11 gongji12 huixue idle jiaohu_chenggong jiaxue kongzhongzhengtuo mubei paqiang pomu qiankongfan runqian " +
            "xuligongji xuruo yinshen zhadan zhaohuan zoulu zouqian zouqian_slow zouqian_walk zouyou zouyou_slow zouyou_walk " +
            "zouzuo zouzuo_slow zouzuo_walk";

        /// <summary>What a level gives each kind beyond its four scripts (XxxAnimation, XxxAttack, XxxCaozuo, XxxHit).</summary>
        static readonly Dictionary<string, Action<GameObject>> Kinds = new Dictionary<string, Action<GameObject>>
        {
            { "Shixue", go => { Model(go, "shixuekuangmo_new/SXKM_01"); go.AddComponent<HeadLookController>(); } },
            { "Taldenix", go => Model(go, "dijimoyao_new/XiaoMoYao") },
            { "Torvero", go => { } },
            { "Tufu", go => { } },
            { "Wm", go => WorldScene.Prefabs(go.GetComponent<WmAttack>()) },
            { "Xlx", go => Model(go, "xlx_new/LXchujibody_01") },
            { "Xn", go => go.GetComponent<XnHit>().baoyi = new Material(Shader.Find("Standard")) },
            // Its controller stands 5.32 ahead of its origin (YaoluAnimation): that is where the sword meets it.
            { "Yaolu", go => go.transform.position += new Vector3(0, 0, 5.32f) },
            // Linked to no Torvero boss (xhqboss).
            { "Zlx", go => { Model(go, "zlx_new/body", "zlx_new/qunbai"); go.GetComponent<ZlxHit>().xhqboss = null; go.GetComponent<ZlxCaozuo>().kaichangover = true; } },
        };

        GameObject fj, enemy;
        dynamic hit;

        /// <summary>
        /// The hero "fj" and, 1.2 ahead facing him, an enemy of <paramref name="kind"/> in an enemy
        /// group (guai, with its loot table and essence orbs) as a level places it.
        /// </summary>
        void Load(string kind)
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                // The minimap markers and the weakness effect the kinds' scripts load.
                Resources.RegisterPrefab("ditunew/ditu_guai", p => p.AddComponent<gensui_new>());
                Resources.RegisterPrefab("ditunew/ditu_boss", p => p.AddComponent<gensui_new>());
                Resources.RegisterPrefab("texiao/tuxue", p => p.AddComponent<tuxue_powu>().dimiantexiao = WorldScene.Child<ParticleEmitter>(p.transform, "dimiantexiao").gameObject);
                fj = WorldScene.Hero(Vector3.zero);
                var group = new GameObject("guai");
                var g = group.AddComponent<guai>();
                g.nojishi = true;
                group.AddComponent<lianjicc>();
                group.AddComponent<wupin>().wupincc = new[] { Resources.RegisterPrefab("test/diaoluo_nuqi", p => { }) };
                g.zhixiang = WorldScene.Child<Transform>(group.transform, "zhixiang").gameObject;
                g.zhixiangjuli = WorldScene.Child<Transform>(g.zhixiang.transform, "zhixiangjuli").gameObject;
                g.zhuangqiang = WorldScene.Child<MeshRenderer>(group.transform, "zhuangqiang").gameObject;
                g.zhuangqiang1 = WorldScene.Child<MeshRenderer>(group.transform, "zhuangqiang1").gameObject;
                enemy = new GameObject(kind);
                enemy.transform.SetParent(group.transform, false);
                enemy.transform.position = new Vector3(0, 0, 1.2f);
                enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
                var anim = WorldScene.Animated(enemy);
                foreach (var clip in Clips.Split(' ')) anim.AddClip(new AnimationClip(clip, clip == "die" ? 5f : 1f), clip);
                var cc = enemy.AddComponent<CharacterController>();
                cc.height = 2f; cc.radius = 0.5f; cc.center = new Vector3(0, 1, 0);
                enemy.AddComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                enemy.AddComponent<AudioSource>();
                var scripts = new[] { "Animation", "Attack", "Caozuo", "Hit" }
                    .Select(part => enemy.AddComponent(typeof(zhuangtai).Assembly.GetType(kind + part))).ToArray();
                hit = scripts[3];
                // The model, and the enemy's weapon, which the heroes' hit scripts know through HouziQuantou.
                var body = WorldScene.Child<SkinnedMeshRenderer>(enemy.transform, "body").gameObject;
                var weapon = WorldScene.Child<BoxCollider>(enemy.transform, "wuqi");
                weapon.isTrigger = true;
                weapon.enabled = false;
                weapon.gameObject.AddComponent<HouziQuantou>().guai = enemy;
                foreach (var script in scripts)
                {
                    Give(script, "body", body);
                    Give(script, "wuqi", weapon.gameObject);
                }
                hit.shoujiyinxiao = WorldScene.Child<AudioSource>(enemy.transform, "shoujiyinxiao").gameObject;
                hit.shoujiyinxiao.AddComponent<shouji_muisc>();
                var orbs = WorldScene.Child<jinghua_open>(group.transform, "jingyuan");
                orbs.jinghua_num = 3;
                hit.jingyuan = orbs.gameObject;
                WorldScene.Prefabs(hit);
                Kinds[kind](enemy);
                g.houzi = new[] { enemy };
            });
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

        /// <summary>Sets a scene reference as the inspector does: <paramref name="field"/> of <paramref name="c"/>, an object or an array of one.</summary>
        static void Give(Component c, string field, GameObject value)
        {
            var f = c.GetType().GetField(field);
            if (f != null) f.SetValue(c, f.FieldType == typeof(GameObject[]) ? (object)new[] { value } : value);
        }

        /// <summary>Starts nan1's first sword swing from the spot in front of the enemy (as in WorldEnemyTests).</summary>
        void Swing()
        {
            fj.transform.position = Vector3.zero;
            fj.transform.rotation = Quaternion.identity;
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack1;
            fj.GetComponent<Animation>()["putonggongji1"].time = 0f;
        }

        [Theory]
        [InlineData("Shixue")]
        [InlineData("Taldenix")]
        [InlineData("Torvero")]
        [InlineData("Tufu")]
        [InlineData("Wm")]
        [InlineData("Xlx")]
        [InlineData("Xn")]
        [InlineData("Yaolu")]
        [InlineData("Zlx")]
        public void TheSwordHurtsIt(string kind)
        {
            Load(kind);
            // The enemy stands (its AI would dodge or swing first), as in WorldEnemyTests.
            ((Behaviour)enemy.GetComponent(kind + "Caozuo")).enabled = false;
            PlayerLoop.Frames(30);
            float life = hit.life;
            Swing();
            Assert.True(RunUntil(() => hit.life < life, 30), "the swing landed\n" + Errors);
            Assert.Equal(life - 18f, (float)hit.life);
            Assert.Equal(1, lianjicc.lianji);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void AGuardTakesTheHit()
        {
            // A Tufu on guard keeps the damage, as a blocking Js does, but only flinches on its guard: no combo.
            Load("Tufu");
            enemy.GetComponent<TufuCaozuo>().enabled = false;
            PlayerLoop.Frames(30);
            var tufu = enemy.GetComponent<TufuHit>();
            float life = tufu.life;
            enemy.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.attack;
            enemy.GetComponent<TufuAttack>().state = TufuAttack.Hero_Attack.fangyu;
            Swing();
            Assert.True(RunUntil(() => tufu.life < life, 30), "the swing landed\n" + Errors);
            Assert.Equal(life - 18f, tufu.life);
            Assert.Equal(TufuHit.Hero_Hit.fangyushouji, tufu.state);
            Assert.Equal(0, lianjicc.lianji);

            // Xn on guard takes the hit on its wings (life_dunpai), whose end breaks its guard.
            Load("Xn");
            enemy.GetComponent<XnCaozuo>().enabled = false;
            PlayerLoop.Frames(30);
            var xn = enemy.GetComponent<XnHit>();
            life = xn.life;
            float wings = xn.life_dunpai;
            enemy.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
            enemy.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.fangyu;
            Swing();
            Assert.True(RunUntil(() => xn.life_dunpai < wings, 30), "the swing landed\n" + Errors);
            Assert.Equal(wings - 18f, xn.life_dunpai);
            Assert.Equal(life, xn.life);
        }

        [Fact]
        public void StruckUntilItsLifeIsGoneTufuDiesAndDropsItsLoot()
        {
            Load("Tufu");
            enemy.GetComponent<TufuCaozuo>().enabled = false;
            PlayerLoop.Frames(30);
            var tufu = enemy.GetComponent<TufuHit>();
            tufu.life = 30f;
            while (tufu.life > 0)
            {
                float life = tufu.life;
                Swing();
                Assert.True(RunUntil(() => tufu.life < life, 30), "the swing landed\n" + Errors);
                PlayerLoop.Frames(40);
            }
            Assert.Equal(TufuHit.Hero_Hit.die, tufu.state);
            // Well into its death clip the essence orbs come out, with the loot roll (wupin.open).
            Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "diaoluo_jingyuan(Clone)" || t.name == "diaoluo_jiaxue(Clone)") == 3, 600), "the orbs came out\n" + Errors);
        }
    }
}
