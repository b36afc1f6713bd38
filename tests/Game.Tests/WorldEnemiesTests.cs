using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The enemies' jobs in a level (jobs.md W12, W14–W19), through the game's scripts placed as a
    /// scene places them.
    /// </summary>
    public class WorldEnemiesTests : WorldTest
    {
        GameObject fj;
        public int Seed = 26;

        /// <summary>
        /// What a level gives each kind beyond its scripts (XxxAnimation, XxxAttack, XxxCaozuo,
        /// XxxEffect, XxxHit): the clips its scripts play besides those of
        /// <see cref="WorldScene.Animated"/>, and its other parts.
        /// </summary>
        static readonly Dictionary<string, (string clips, Action<GameObject> parts)> Kinds = new Dictionary<string, (string clips, Action<GameObject> parts)>
        {
            // The boss's fight camera, which it pulls back as the fight starts, and the prefabs of
            // its spells: the bolts and the lightning know it through HouziQuantou, the pulling
            // fields through xishou_xuanni.
            { "Xuanni", ("dimianqishou1_2 fangyu fangyushouji gongji03 gongji04 gongji05 gongji05_1 gongji05_2 gongji05_3 kongzhongzhengtuo yunxuan",
                go =>
                {
                    go.GetComponent<XuanniCaozuo>().zhuxiangji.AddComponent<xiangjipz>();
                    var effect = go.GetComponent<XuanniEffect>();
                    effect.gongji1 = Resources.RegisterPrefab("test/xuanni_gongji1", p => p.AddComponent<HouziQuantou>());
                    effect.gongji2 = Resources.RegisterPrefab("test/xuanni_gongji2", p => p.AddComponent<HouziQuantou>());
                    effect.gongji3texiao = Resources.RegisterPrefab("test/xuanni_gongji3texiao", p => p.AddComponent<HouziQuantou>());
                    effect.gongji4 = Resources.RegisterPrefab("test/xuanni_gongji4", p => p.AddComponent<xishou_xuanni>());
                    effect.xiren1 = Resources.RegisterPrefab("test/xuanni_xiren1", p => p.AddComponent<xishou_xuanni>());
                }) },
            // Its entrance effect and its spells, prefabs with their scripts, and its health bar.
            { "Ys", ("fangyu fangyushouji gongji03",
                go =>
                {
                    var ai = go.GetComponent<YsCaozuo>();
                    ai.chuchangxl = Resources.RegisterPrefab("test/chuchangys", p => p.AddComponent<YuanSu_Appear>());
                    var effect = go.GetComponent<YsEffect>();
                    effect.gongji1 = Resources.RegisterPrefab("test/ys_gongji1", p => p.AddComponent<ysgongji1>());
                    effect.shandian = Resources.RegisterPrefab("test/ys_shandian", p => p.AddComponent<ysgongji1>());
                    effect.gongji2 = Resources.RegisterPrefab("test/ys_gongji2", p => p.AddComponent<HouziQuantou>());
                    go.AddComponent<xuetiao_ys>();
                }) },
            // The mesh its hit flash colours.
            { "Xlx", ("enter001 fangfan fangyu_qingshouji fangyu_xunhuan fangyu_zhongshouji gongji03 gongji04 gongji05 gongji06 gongji07 gongji09 gongji10 gongji11 jiaohu_chenggong pomu xuruo zouqian_slow zouyou_slow zouzuo_slow",
                go => WorldScene.Child<SkinnedMeshRenderer>(WorldScene.Child<Transform>(go.transform, "xlx_new"), "LXchujibody_01")) },
        };

        /// <summary>
        /// An enemy of <paramref name="kind"/> at <paramref name="at"/> facing -z, in an enemy group
        /// (guai, with its loot table and essence orbs), its targets the hero "fj", as a level
        /// places it. Its scripts' empty object fields get parts of the model (<see cref="Part"/>), its
        /// entrance effect is a prefab with its script.
        /// </summary>
        GameObject Kind(string kind, Vector3 at)
        {
            var group = new GameObject("guai");
            var g = group.AddComponent<guai>();
            g.nojishi = true;
            group.AddComponent<lianjicc>();
            group.AddComponent<wupin>().wupincc = new[] { Resources.RegisterPrefab("test/diaoluo_jiaxue", p => { }) };
            g.zhixiang = WorldScene.Child<Transform>(group.transform, "zhixiang").gameObject;
            g.zhixiangjuli = WorldScene.Child<Transform>(g.zhixiang.transform, "zhixiangjuli").gameObject;
            g.zhuangqiang = WorldScene.Child<MeshRenderer>(group.transform, "zhuangqiang").gameObject;
            g.zhuangqiang1 = WorldScene.Child<MeshRenderer>(group.transform, "zhuangqiang1").gameObject;
            // The heroine the level also holds (off while fj is played): the enemies' scripts read her target.
            var qy = new GameObject("qy");
            qy.transform.SetParent(fj.transform.parent, false);
            qy.SetActive(false);
            qy.AddComponent<PersonAnimation_nv2>();
            var enemy = new GameObject(kind);
            enemy.transform.SetParent(group.transform, false);
            enemy.transform.position = at;
            enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
            var anim = WorldScene.Animated(enemy);
            foreach (var clip in Kinds[kind].clips.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                anim.AddClip(new AnimationClip(clip, 1f), clip);
            var cc = enemy.AddComponent<CharacterController>();
            cc.height = 2f; cc.radius = 0.5f; cc.center = new Vector3(0, 1, 0);
            enemy.AddComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            enemy.AddComponent<AudioSource>();
            var spine = WorldScene.Child<Transform>(enemy.transform, "Bip01 Spine1");
            var orbs = WorldScene.Child<jinghua_open>(group.transform, "jingyuan");
            orbs.jinghua_num = 3;
            orbs.jinghua_obj = Resources.RegisterPrefab("test/jinghua", p => { });
            orbs.jinghua_objlv = Resources.RegisterPrefab("test/jinghualv", p => { });
            var scripts = new[] { "Animation", "Attack", "Caozuo", "Effect", "Hit" }
                .Select(part => typeof(zhuangtai).Assembly.GetType(kind + part)).Where(t => t != null)
                .Select(t => enemy.AddComponent(t)).ToArray();
            var hit = scripts.Last();
            foreach (var script in scripts)
                foreach (var f in script.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                {
                    if (f.FieldType == typeof(GameObject) && (f.Name == "xjtarget" || f.Name == "xiangjitarget"))
                        f.SetValue(script, GameObject.Find("target"));
                    else if (f.FieldType == typeof(GameObject) && f.Name == "chuchangxl")
                        f.SetValue(script, Resources.RegisterPrefab("test/chuchangxl", p => p.AddComponent<TongYong_Appear>()));
                    else if (f.FieldType == typeof(GameObject) && f.GetValue(script) as GameObject == null)
                        f.SetValue(script, Part(f.Name, enemy.transform));
                    else if (f.FieldType == typeof(GameObject[]) && ((GameObject[])f.GetValue(script) ?? new GameObject[0]).Length == 0)
                        f.SetValue(script, Enumerable.Range(0, 3).Select(i => Part(f.Name + i, enemy.transform)).ToArray());
                    else if (f.FieldType == typeof(Material))
                        f.SetValue(script, new Material(Shader.Find("Standard")));
                    else if (f.FieldType == typeof(Transform) && (f.Name == "target" || f.Name == "nan1"))
                        f.SetValue(script, fj.transform);
                    else if (f.FieldType == typeof(Transform) && f.Name == "nv2")
                        f.SetValue(script, qy.transform);
                    else if (f.FieldType == typeof(Transform) && f.Name.StartsWith("Bip01"))
                        f.SetValue(script, spine);
                }
            hit.GetType().GetField("wupin").SetValue(hit, group);
            hit.GetType().GetField("jingyuan").SetValue(hit, orbs.gameObject);
            ((GameObject)hit.GetType().GetField("shoujiyinxiao").GetValue(hit)).AddComponent<shouji_muisc>();
            hit.GetType().GetField("xueji3").SetValue(hit, Resources.RegisterPrefab("test/xueji3", p => p.AddComponent<xueji1>()));
            Kinds[kind].parts(enemy);
            g.houzi = new[] { enemy };
            return enemy;
        }

        /// <summary>
        /// A part of the model (an inactive child, but for the body and the weapon): a renderer, the
        /// particles and light of an effect, and an off trigger box (a weapon's or an effect's hit box).
        /// </summary>
        static GameObject Part(string name, Transform model)
        {
            var go = new GameObject(name);
            go.transform.SetParent(model, false);
            go.AddComponent<SkinnedMeshRenderer>().material = new Material(Shader.Find("Standard"));
            go.AddComponent<ParticleSystem>();
            go.AddComponent<ParticleEmitter>();
            go.AddComponent<Light>();
            go.AddComponent<AudioSource>();
            var box = go.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.enabled = false;
            go.SetActive(name.StartsWith("body") || name == "wuqi");
            return go;
        }

        /// <summary>
        /// A level: the hero "fj" at the origin under the level's shaking camera, the prefabs the
        /// enemies load (minimap markers, the weakness effect), and what <paramref name="build"/> adds.
        /// </summary>
        void Level(Action build)
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                Camera.main.gameObject.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
                Camera.main.gameObject.AddComponent<CameraShake>();
                Resources.RegisterPrefab("ditunew/ditu_guai", p => p.AddComponent<gensui_new>());
                Resources.RegisterPrefab("ditunew/ditu_boss", p => p.AddComponent<gensui_new>());
                Resources.RegisterPrefab("texiao/tuxue", p => p.AddComponent<tuxue_powu>().dimiantexiao = WorldScene.Child<ParticleEmitter>(p.transform, "dimiantexiao").gameObject);
                fj = WorldScene.Hero(Vector3.zero);
                // The sword's hit box in his hand, at waist height (a boss floats above the ground).
                fj.GetComponent<PersonAttack_nan1>().wuqi.transform.localPosition = new Vector3(0, 1, 0);
                build();
            });
        }

        /// <summary>From the spot in front of the enemy, starts nan1's first sword swing (as in WorldEnemyTests).</summary>
        void Swing()
        {
            fj.transform.position = Vector3.zero;
            fj.transform.rotation = Quaternion.identity;
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack1;
            fj.GetComponent<Animation>()["putonggongji1"].time = 0f;
        }

        /// <summary>
        /// W12: the boss Xuanni and the kind Ys come at the hero and swing at him; then, standing
        /// before him, struck by nan1's sword until their life is gone, they die: the group's loot
        /// table is rolled at them, their essence orbs come out and they are gone.
        /// </summary>
        [Theory]
        [InlineData("Xuanni")]
        [InlineData("Ys")]
        public void FightsTheHeroAndDies(string kind)
        {
            zhuangtai.hard = 1;
            UnityEngine.Random.InitState(Seed);
            GameObject enemy = null;
            Level(() => enemy = Kind(kind, new Vector3(0, 0, 8f)));
            var state = enemy.GetComponent(kind + "Animation").GetType().GetField("state");
            Assert.True(RunUntil(() => state.GetValue(enemy.GetComponent(kind + "Animation")).ToString() == "attack", 900),
                "it swung: " + state.GetValue(enemy.GetComponent(kind + "Animation")) + " " + enemy.transform.position + "\n" + Errors);

            // Then it stands (its AI would dodge the sword), its swing over, as in WorldEnemyTests.
            ((Behaviour)enemy.GetComponent(kind + "Caozuo")).enabled = false;
            Assert.True(RunUntil(() => state.GetValue(enemy.GetComponent(kind + "Animation")).ToString() == "idle", 600), "the swing ended\n" + Errors);
            enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
            dynamic hit = enemy.GetComponent(kind + "Hit");
            var life = hit.GetType().GetField("life");
            life.SetValue(hit, 30f);
            var sword = fj.GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>();
            for (int swing = 1; enemy != null; swing++)
            {
                float before = (float)life.GetValue(hit);
                // Each hit throws it back: it is put back before the hero.
                enemy.transform.position = new Vector3(0, 0, 1.2f);
                Swing();
                Assert.True(RunUntil(() => sword.enabled, 30), "the sword came out\n" + Errors);
                // The loot roll is 10% (Ys) or 30%: the random sequence starts, as the sword meets
                // it, from a seed whose first draws are low.
                UnityEngine.Random.InitState(Seed);
                Assert.True(swing < 6 && RunUntil(() => enemy == null || (float)life.GetValue(hit) < before, 30), "swing " + swing + " landed\n" + Errors);
                PlayerLoop.Frames(20);
            }
            PlayerLoop.Frames(2);
            var names = UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.name).ToList();
            Assert.Contains("diaoluo_jingyuan(Clone)", names);
            Assert.Contains("diaoluo_jiaxue(Clone)", names);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// W16: an assassin (Xlx) waits in ambush, idle with its AI off (cikemaifu); as the hero
        /// steps into the ambush's trigger it springs at him with its lunge (attack7, gongji07),
        /// turned to him, and a second later the ambush is over and the assassin fights on its own.
        /// </summary>
        [Fact]
        public void AmbushSpringsWhenTheHeroStepsIn()
        {
            GameObject cike = null, ambush = null;
            Level(() =>
            {
                cike = Kind("Xlx", new Vector3(4, 0, 14));
                // Lying in wait, it makes no entrance: it stands there from the start.
                cike.GetComponent<XlxCaozuo>().chuchangpd = true;
                ambush = WorldScene.Trigger("maifu", new Vector3(0, 1, 10), new Vector3(6, 3, 4));
                ambush.AddComponent<cikemaifu>().cike = cike;
            });
            var anim = cike.GetComponent<XlxAnimation>();
            PlayerLoop.Frames(60);
            Assert.Equal(XlxAnimation.Hero_State.idle, anim.state);
            Assert.False(cike.GetComponent<XlxCaozuo>().enabled);

            fj.transform.position = new Vector3(0, 0, 10);
            Assert.True(RunUntil(() => anim.state == XlxAnimation.Hero_State.attack, 5), "sprang\n" + Errors);
            Assert.Equal(XlxAttack.Hero_Attack.attack7, cike.GetComponent<XlxAttack>().state);
            PlayerLoop.Frames(10);
            Assert.True(cike.GetComponent<Animation>().IsPlaying("gongji07"));
            Assert.True(Vector3.Angle(cike.transform.forward, fj.transform.position - cike.transform.position) < 5f, "turned to the hero");
            Assert.True(RunUntil(() => !ambush.activeSelf, 90), "the ambush ended\n" + Errors);
            Assert.True(cike.GetComponent<XlxCaozuo>().enabled);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// The hero "fj" at the origin and one enemy group (guai) holding a Js at each of
        /// <paramref name="positions"/>, each with the attack interval (JsCaozuo.cc) given.
        /// </summary>
        GameObject[] JsGroup(Vector3[] positions, float[] intervals)
        {
            var js = new GameObject[positions.Length];
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                fj = WorldScene.Hero(Vector3.zero);
                for (int i = 0; i < js.Length; i++)
                {
                    js[i] = WorldScene.Js(positions[i]);
                    js[i].GetComponent<JsCaozuo>().cc = intervals[i];
                    if (i == 0) continue;
                    // One group holds them all: the others' own groups are left out of the scene.
                    var own = js[i].transform.parent.gameObject;
                    js[i].transform.SetParent(js[0].transform.parent, true);
                    own.SetActive(false);
                }
                js[0].transform.parent.GetComponent<guai>().houzi = js;
            });
            return js;
        }

        /// <summary>
        /// W14: three Js stand round the hero. The one straight ahead of the camera is the hero's
        /// target (guai.Update → PersonAnimation_nan1.target_guai), and turning the camera to
        /// another hands the lock to it. On the easiest level one attacker holds the token
        /// (guai.guaiattack): the quickest one swings again and again while the other two,
        /// whose own timers would have run out, never swing.
        /// </summary>
        [Fact]
        public void OneTargetFollowsTheCameraAndOneAttackerHoldsTheToken()
        {
            zhuangtai.hard = 1;
            var js = JsGroup(new[] { new Vector3(0, 0, 2f), new Vector3(-1.6f, 0, 1.2f), new Vector3(1.6f, 0, 1.2f) }, new[] { 0.5f, 1.5f, 1.5f });
            var nan1 = fj.GetComponent<PersonAnimation_nan1>();
            var camera = Camera.main.transform;
            Assert.True(RunUntil(() => nan1.target_guai == js[0].transform, 10), "locked on the one ahead\n" + Errors);
            camera.LookAt(js[1].transform.position);
            Assert.True(RunUntil(() => nan1.target_guai == js[1].transform, 10), "the lock follows the camera\n" + Errors);

            var swings = new int[3];
            var attacking = new bool[3];
            bool token = false;
            for (int frame = 0; frame < 360; frame++)
            {
                PlayerLoop.Frame();
                token |= guai.guaiattack;
                for (int i = 0; i < 3; i++)
                {
                    bool now = js[i].GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack;
                    if (now && !attacking[i]) swings[i]++;
                    attacking[i] = now;
                }
            }
            Assert.True(swings[0] >= 2, "the first swung " + swings[0] + "\n" + Errors);
            Assert.Equal(0, swings[1]);
            Assert.Equal(0, swings[2]);
            Assert.True(token, "the token was taken\n" + Errors);
        }

        /// <summary>
        /// W15: a guard (xunluo) with his two vision cones (shiye, each with its sight line) walks
        /// to his first point, stands there through his gongji01 clip, walks to the second and
        /// turns back, while the hero is far away.
        /// </summary>
        [Fact]
        public void GuardWalksHisPatrol()
        {
            xunluo guard = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var go = new GameObject("shouwei");
                go.transform.position = new Vector3(20, 0, 20);
                WorldScene.Animated(go);
                go.AddComponent<CharacterController>();
                go.AddComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                go.AddComponent<AudioSource>();
                guard = go.AddComponent<xunluo>();
                guard.targetxj = GameObject.Find("target");
                guard.nv2 = fj;
                guard.pos1 = new GameObject("pos1");
                guard.pos1.transform.position = new Vector3(20, 0, 30);
                guard.pos2 = new GameObject("pos2");
                guard.pos2.transform.position = new Vector3(30, 0, 30);
                guard.shiye1 = Cone("shiye1", go);
                guard.shiye2 = Cone("shiye2", go);
                guard.fanhuihei = WorldScene.Child<Transform>(go.transform, "fanhuihei").gameObject;
                guard.ei = WorldScene.Child<AudioSource>(go.transform, "ei").gameObject;
                guard.gantanhao = WorldScene.Child<Transform>(go.transform, "gantanhao").gameObject;
            });
            var anim = guard.GetComponent<Animation>();
            Func<GameObject, bool> at = point => Vector3.Distance(guard.transform.position, point.transform.position) < 1f;
            Assert.True(RunUntil(() => at(guard.pos1), 600), "reached the first point: " + guard.transform.position + "\n" + Errors);
            Assert.True(RunUntil(() => anim.IsPlaying("gongji01"), 30), "stands at the point\n" + Errors);
            Assert.True(RunUntil(() => at(guard.pos2), 600), "reached the second point: " + guard.transform.position + "\n" + Errors);
            Assert.True(RunUntil(() => Vector3.Distance(guard.transform.position, guard.pos2.transform.position) > 2f, 600), "turned back\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>A guard's vision cone (shiye) with its sight line (shouweilook on the hero), as a child of the guard.</summary>
        GameObject Cone(string name, GameObject guard)
        {
            var cone = WorldScene.Trigger(name, guard.transform.position + new Vector3(0, 1, 4), new Vector3(6, 3, 8)).AddComponent<shiye>();
            cone.transform.SetParent(guard.transform, true);
            cone.shouwei = guard;
            cone.targetxj = GameObject.Find("target");
            cone.shexian = WorldScene.Child<shouweilook>(guard.transform, "shexian" + name).gameObject;
            cone.shexian.GetComponent<shouweilook>().target = fj;
            return cone.gameObject;
        }
    }
}
