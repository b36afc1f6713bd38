using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The enemies' jobs in a level, through the game's scripts placed as a
    /// scene places them.
    /// </summary>
    public class WorldEnemiesTests : WorldTest
    {
        GameObject fj;
        /// <summary>
        /// The seed each test starts the random sequence from, so the enemies' rolls come out the
        /// same each run; at the killing blow its first draws roll a loot drop.
        /// </summary>
        const int Seed = 26;

        /// <summary>
        /// What a level gives each kind beyond its scripts (XxxAnimation, XxxAttack, XxxCaozuo,
        /// XxxEffect, XxxHit): the clips its scripts play besides those of
        /// <see cref="WorldScene.Animated"/> (1 s long, or as long as "name:seconds" says), and its
        /// other parts.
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
            // The rival fighter (Fj_renji) with its gear and skins (zhuangtai_zhuangbei_renji): the hero's scripts
            // on its model only hold its weapons and effects; its crown, shown near the hero; its
            // two patrol points, 10 apart on its right.
            { "Fj", ("attack01_1 attack01_2 attack01_3 attack02 attack03 cundang daiji_shangtizi daiji_xiatizi " +
                "dajian_kongzhonggongji1 dajian_kongzhonggongji2 dajian_putonggongji1 dajian_putonggongji2 " +
                "dajian_putonggongji3 dajian_xuligongji1 dajian_xuligongji2 dajian_zhongduangongji1 " +
                "dajian_zhongduangongji2 dajian_zhonggongji1 dajian_zhonggongji2 dajian_zhonggongji3 daodiduoshan " +
                "dazhaopose dimianzhongji_1 dmyuancheng_feibiao dmyuancheng_feibiao1 dmyuancheng_feibiao2 fangyu_over " +
                "fangyu_xunhuan feibiao1_1 feibiao1_2 feibiao1_3 feibiao_dimian feibiao_kong1_1 feibiao_kongzhong " +
                "gongji03 gongji06 hejiu jian_xulinew kaixiangzi kongzhongZgongji kongzhong_gj1 kongzhong_gj2 " +
                "kongzhongputonggongji1 kongzhongputonggongji2 kongzhongputonggongji3 kongzhongqianchong " +
                "kongzhongxiapi_1 kongzhongxiapi_2 kongzuhe1 pomu qiang_fangfan qiang_kongzhonggongji1 " +
                "qiang_kongzhonggongji1_1 qiang_kongzhonggongji2 qiang_kongzhongji qiang_putonggongji1 " +
                "qiang_putonggongji2 qiang_putonggongji3 qiang_putonggongji4 qiang_shunyigongji " +
                "qiang_tingdungongji1_1 qiang_tingdungongji1_2 qiang_tingdungongji1_3 qiang_tingdungongji2_1 " +
                "qiang_tingdungongji2_2 qiang_tingdungongji3_1 qiang_xuli qiang_xuligongji qiang_zhonggongji " +
                "qiangfangyu_over quan_kongputonggongji1 quan_putonggongji1 quan_putonggongji2 quan_putonggongji3 " +
                "quan_putonggongji4 quan_zhonggongji1 quan_zhonggongji2 quan_zhonggongji3 quan_zhua quan_zuhe2_1 " +
                "quan_zuhe2_2 quan_zuhe2_3 quan_zuhe3 quan_zuhe4 quan_zuhe5_1 quan_zuhe5_2 shangtizi_loop " +
                "shangtizi_loop2 shangtizi_over shiqu shiqu_fl shuangchi_fangyu_xunhuan shuangchi_kongputonggongji1 " +
                "shuangchi_kongputonggongji2 shuangchi_kongputonggongji3 shuangchi_kongqingbianxing " +
                "shuangchi_kongzhongbianxing shuangchi_kongzhonggongji1 shuangchi_kongzhonggongji2 " +
                "shuangchi_kongzuhe1 shuangchi_kongzuhe2 shuangchi_kongzuhe3 shuangchi_putonggongji1 " +
                "shuangchi_putonggongji2 shuangchi_putonggongji3 shuangchi_putonggongji4 shuangchi_qingbianxing " +
                "shuangchi_zhonggongji1 shuangchi_zuhe1_1 shuangchi_zuhe1_2 shuangchi_zuhe1_3 shuangchi_zuhe2_1 " +
                "shuangchi_zuhe2_2 shuangchi_zuhe3 shuangchi_zuhe4 shunyi_gj shunyi_gongji tiaoyue_zhongluodi " +
                "tizidaiji1 tizidaiji2 xiahua xiatizi_loop xiatizi_loop2 xiatizi_over xuli_fangli zhonggongji_3 " +
                "zhonggongji_4 zhonggongji_5 zhongji1 zhongjie_beihou zhongjie_qian1 zhouyin_baozou zhouyin_dieying " +
                "zhouyin_fenshen zhouyin_gaosu zhouyin_nuhou zhouyin_zhanting zhouyindiehai1 zuhe2_1 zuhe2_2 zuhe2_3 " +
                "zuhe3 zuhe3_2 zuhe4_1 zuhe4_2 zuhe4_3",
                go =>
                {
                    go.GetComponent<FjCaozuo>().renjipd = true;
                    Fill(go.AddComponent<PersonAttack_nan1>(), go).enabled = false;
                    Fill(go.AddComponent<PersonEffect_nan1>(), go).enabled = false;
                    // Its skins: the model placed in the scene and the ones it loads.
                    Fill(go.AddComponent<zhuangtai_zhuangbei_renji>(), go).meimei.AddComponent<Person_muounan1>();
                    foreach (var skin in new[] { "meimei_dudou 1_renji", "meimei_jiangshi 1_renji", "meimei_baowen 1_renji", "meimei_nvjunzhuang_renji", "meimei_hushi_renji" })
                        Resources.RegisterPrefab("juese/" + skin, p => p.AddComponent<Person_muounan1>());
                    var rival = Fill(go.AddComponent<Fj_renji>(), go);
                    rival.huangguan = WorldScene.Child<MeshRenderer>(go.transform, "huangguan").gameObject;
                    rival.pos = new[] { go.transform.position, go.transform.position + new Vector3(10, 0, 0) }
                        .Select(p => { var t = new GameObject("pos").transform; t.position = p; return t; }).ToArray();
                    rival.pos2 = rival.pos.ToArray();
                    rival.xunluopd = true;
                }) },
            // The mesh its hit flash colours.
            { "Taldenix", ("", go => WorldScene.Child<SkinnedMeshRenderer>(WorldScene.Child<Transform>(go.transform, "dijimoyao_new"), "XiaoMoYao")) },
            // Only the clip of its back flip.
            { "Mhxhq", ("kongzhongzhengtuo", go => { }) },
            // The prefabs of its spells: the blades know it through HouziQuantou, the pulling field through xishou.
            { "Fenggongzi", ("dimianqishou1_2 fangyu fangyushouji gongji03 gongji04 gongji05:5 kongzhongzhengtuo:2 yunxuan",
                go =>
                {
                    var effect = go.GetComponent<FenggongziEffect>();
                    effect.gongji1 = Resources.RegisterPrefab("test/fenggongzi_gongji1", p => p.AddComponent<HouziQuantou>());
                    effect.xishou = Resources.RegisterPrefab("test/fenggongzi_xishou", p => p.AddComponent<xishou>());
                }) },
        };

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

        /// <summary>
        /// An enemy of <paramref name="kind"/> at <paramref name="at"/> facing -z, in an enemy group
        /// (guai, with its loot table and essence orbs), its targets the hero "fj", as a level
        /// places it. Its scripts' empty object fields get parts of the model (<see cref="Part"/>), its
        /// entrance effect is a prefab with its script.
        /// </summary>
        GameObject Kind(string kind, Vector3 at)
        {
            var group = WorldScene.Group();
            var g = group.GetComponent<guai>();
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
            foreach (var clip in Kinds[kind].clips.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(c => c.Split(':')))
                anim.AddClip(new AnimationClip(clip[0], clip.Length > 1 ? float.Parse(clip[1]) : 1f), clip[0]);
            var cc = enemy.AddComponent<CharacterController>();
            cc.height = 2f; cc.radius = 0.5f; cc.center = new Vector3(0, 1, 0);
            enemy.AddComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            enemy.AddComponent<AudioSource>();
            WorldScene.Child<Transform>(enemy.transform, "Bip01 Spine1");
            var orbs = WorldScene.Child<jinghua_open>(group.transform, "jingyuan");
            orbs.jinghua_num = 3;
            orbs.jinghua_obj = Resources.RegisterPrefab("test/jinghua", p => { });
            orbs.jinghua_objlv = Resources.RegisterPrefab("test/jinghualv", p => { });
            var scripts = new[] { "Animation", "Attack", "Caozuo", "Effect", "Hit" }
                .Select(part => typeof(zhuangtai).Assembly.GetType(kind + part)).Where(t => t != null)
                .Select(t => enemy.AddComponent(t)).ToArray();
            var hit = scripts.Last();
            foreach (var script in scripts)
                Fill(script, enemy);
            hit.GetType().GetField("wupin").SetValue(hit, group);
            hit.GetType().GetField("jingyuan").SetValue(hit, orbs.gameObject);
            ((GameObject)hit.GetType().GetField("shoujiyinxiao").GetValue(hit)).AddComponent<shouji_muisc>();
            hit.GetType().GetField("xueji3").SetValue(hit, Resources.RegisterPrefab("test/xueji3", p => p.AddComponent<xueji1>()));
            Kinds[kind].parts(enemy);
            g.houzi = new[] { enemy };
            return enemy;
        }

        /// <summary>
        /// Gives a script of an enemy what the scene would: its empty object fields parts of the
        /// model (<see cref="Part"/>; three for an array), the entrance effect a prefab with its
        /// script, the camera rig, materials, the spine bone, and the heroes as its targets.
        /// </summary>
        static T Fill<T>(T script, GameObject enemy) where T : Component
        {
            var fj = GameObject.Find("fj");
            var spine = enemy.transform.Find("Bip01 Spine1");
            var qy = fj.transform.parent.Find("qy");
            foreach (var f in script.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                if (f.FieldType == typeof(GameObject) && (f.Name == "xjtarget" || f.Name == "xiangjitarget"))
                    f.SetValue(script, GameObject.Find("target"));
                else if (f.FieldType == typeof(GameObject) && f.Name == "fj")
                    f.SetValue(script, fj);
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
                    f.SetValue(script, qy);
                else if (f.FieldType == typeof(Transform) && f.Name.StartsWith("Bip01"))
                    f.SetValue(script, spine);
            }
            return script;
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
        /// A level with one enemy group (guai) holding a Js at each of <paramref name="positions"/>,
        /// each with the attack interval (JsCaozuo.cc) given.
        /// </summary>
        GameObject[] JsGroup(Vector3[] positions, float[] intervals)
        {
            var js = new GameObject[positions.Length];
            Level(() =>
            {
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


        /// <summary>
        /// The boss Xuanni and the kind Ys come at the hero and swing at him; then, standing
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
                WorldScene.Swing(fj);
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
        /// On the hardest level a back flip (houkongfan) of Xuanni or Mhxhq, ending with the hero
        /// 20 or more away, has no follow-up there and goes back to idle.
        /// </summary>
        [Theory]
        [InlineData("Xuanni")]
        [InlineData("Mhxhq")]
        public void BackFlipFarFromTheHeroGoesIdle(string kind)
        {
            zhuangtai.hard = 3;
            GameObject enemy = null;
            Level(() => enemy = Kind(kind, new Vector3(0, 0, 25f)));
            PlayerLoop.Frames(2);
            ((Behaviour)enemy.GetComponent(kind + "Caozuo")).enabled = false;
            dynamic anim = enemy.GetComponent(kind + "Animation"), attack = enemy.GetComponent(kind + "Attack");
            anim.state = Enum.Parse(anim.state.GetType(), "attack");
            attack.state = Enum.Parse(attack.state.GetType(), "houkongfan");
            Assert.True(RunUntil(() => anim.state.ToString() == "idle", 180), anim.state + " " + enemy.transform.position + "\n" + Errors);
        }

        /// <summary>
        /// Three Js stand round the hero. The one straight ahead of the camera is the hero's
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
        /// A guard (xunluo) with his two vision cones (shiye, each with its sight line) walks
        /// to his first point, stands there through his gongji01 clip, walks to the second and
        /// turns back, while the hero is far away.
        /// </summary>
        [Fact]
        public void GuardWalksHisPatrol()
        {
            xunluo guard = null;
            Level(() =>
            {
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

        /// <summary>
        /// A forest monster (xunluo_zhulin) guarding a single point: it walks there and stands; lured
        /// off by the hero, who then runs far away, it gives up and walks back to its point.
        /// </summary>
        [Fact]
        public void ForestMonsterWithOnePointReturnsToItAfterAChase()
        {
            xunluo_zhulin patrol = null;
            Level(() =>
            {
                patrol = Kind("Taldenix", new Vector3(20, 0, 20)).AddComponent<xunluo_zhulin>();
                patrol.fj = new[] { fj };
                patrol.pos = new[] { new GameObject("pos").transform };
                patrol.pos[0].position = new Vector3(20, 0, 26);
                patrol.xunluopd = true;
            });
            var post = patrol.pos[0].position;
            Assert.True(RunUntil(() => Vector3.Distance(patrol.transform.position, post) < 2f, 600), "reached its point: " + patrol.transform.position + "\n" + Errors);
            PlayerLoop.Frames(300);
            fj.transform.position = patrol.transform.position + new Vector3(0, 0, -4);
            Assert.True(RunUntil(() => !patrol.xunluopd, 30), "saw the hero\n" + Errors);
            fj.transform.position = new Vector3(-40, 0, -40);
            Assert.True(RunUntil(() => patrol.xunluopd, 300), "gave up\n" + Errors);
            patrol.transform.position = post + new Vector3(0, 0, -8);
            Assert.True(RunUntil(() => Vector3.Distance(patrol.transform.position, post) < 2f, 600), "walked back to its point: " + patrol.transform.position + "\n" + Errors);
        }

        /// <summary>
        /// An assassin (Xlx) waits in ambush, idle with its AI off (cikemaifu); as the hero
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
        /// The rival fighter (Fj with Fj_renji) walks its patrol, out of the fight, while the
        /// hero is far; when the hero comes near it takes him on (its AI, FjCaozuo, on and aimed at
        /// him) and swings at him.
        /// </summary>
        [Fact]
        public void RivalPatrolsThenTakesOnTheHero()
        {
            UnityEngine.Random.InitState(Seed);
            GameObject rival = null;
            Level(() => rival = Kind("Fj", new Vector3(0, 0, 40)));
            var renji = rival.GetComponent<Fj_renji>();
            // It stops within 2 of a point.
            Assert.True(RunUntil(() => rival.transform.position.x > 7.9f, 300), "walked to its second point: " + rival.transform.position + "\n" + Errors);
            Assert.True(RunUntil(() => rival.transform.position.x < 2.1f, 300), "and back to the first: " + rival.transform.position + "\n" + Errors);
            Assert.True(renji.xunluopd);
            Assert.False(rival.GetComponent<FjCaozuo>().enabled);

            fj.transform.position = rival.transform.position + new Vector3(0, 0, -5);
            Assert.True(RunUntil(() => !renji.xunluopd, 10), "took on the hero\n" + Errors);
            PlayerLoop.Frame();
            Assert.True(rival.GetComponent<FjCaozuo>().enabled);
            Assert.Equal(fj.transform, rival.GetComponent<FjCaozuo>().target);
            Assert.True(RunUntil(() => rival.GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack, 600), "swung at him: " + rival.GetComponent<FjAnimation>().state + "\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// The boss Fenggongzi, brought under 200 life, calls its mist (attack5 → miwu with
        /// miwuxiaoshi): the mist thickens, the boss leaps from one of its four points to another
        /// in it, and when the mist has cleared again the boss is left stunned for the hero.
        /// </summary>
        [Fact]
        public void MistSetPiecePlaysAndLeavesTheBossStunned()
        {
            zhuangtai.hard = 2;
            UnityEngine.Random.InitState(Seed);
            GameObject boss = null;
            miwuxiaoshi mist = null;
            Level(() =>
            {
                boss = Kind("Fenggongzi", new Vector3(0, 0, 6));
                // The arena's mist, clear and off until the boss calls it, with its four points.
                var go = new GameObject("miwu");
                go.AddComponent<ParticleSystem>().startColor = new Color(1, 1, 1, 0);
                mist = go.AddComponent<miwuxiaoshi>();
                mist.boss = boss;
                var points = new[] { new Vector3(-8, 0, 8), new Vector3(8, 0, 8), new Vector3(8, 0, -8), new Vector3(-8, 0, -8) }
                    .Select(p => { var t = new GameObject("pos"); t.transform.position = p; return t; }).ToArray();
                mist.posa = points[0]; mist.posb = points[1]; mist.posc = points[2]; mist.posd = points[3];
                go.SetActive(false);
                boss.GetComponent<FenggongziAttack>().miwu = go;
            });
            PlayerLoop.Frames(30);
            FenggongziHit.life = 150f;
            Assert.True(RunUntil(() => mist.gameObject.activeSelf, 300), "the mist came\n" + Errors);
            var particles = mist.GetComponent<ParticleSystem>();
            Assert.True(RunUntil(() => particles.startColor.a >= 1f, 300), "the mist thickened\n" + Errors);
            var points = new[] { mist.posa, mist.posb, mist.posc, mist.posd };
            var reached = new HashSet<GameObject>();
            Assert.True(RunUntil(() =>
            {
                reached.UnionWith(points.Where(p => Vector3.Distance(boss.transform.position, p.transform.position) < 3f));
                return !mist.gameObject.activeSelf;
            }, 1500), "the mist cleared\n" + Errors);
            Assert.True(reached.Count >= 2, "leapt from point to point: " + reached.Count);
            Assert.Equal(FenggongziAnimation.Hero_State.hit, boss.GetComponent<FenggongziAnimation>().state);
            Assert.Equal(FenggongziHit.Hero_Hit.yunxuan, boss.GetComponent<FenggongziHit>().state);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// The health bar of a Ys (xuetiao_ys) is drawn while the hero's target is that Ys:
        /// its frame, and over it the life left, as long as the frame when whole (the easiest
        /// level's 400); a sword hit shortens it by the life it took.
        /// </summary>
        [Fact]
        public void HealthBarDrawsTheLockedEnemysLife()
        {
            zhuangtai.hard = 1;
            UnityEngine.Random.InitState(Seed);
            GameObject ys = null;
            Level(() => ys = Kind("Ys", new Vector3(0, 0, 1.2f)));
            var bar = ys.GetComponent<xuetiao_ys>();
            bar.xt_boss = new Texture2D { width = 800, height = 40 };
            bar.xt_life = new Texture2D { width = 800, height = 20 };
            // It makes its entrance, then stands (its AI off, as in WorldEnemyTests).
            Assert.True(RunUntil(() => !ys.GetComponent<YsCaozuo>().chuchang, 300), "came in\n" + Errors);
            ys.GetComponent<YsCaozuo>().enabled = false;
            PlayerLoop.Frames(30);
            Assert.DoesNotContain(GUI.DrawnTextures, d => d.image == bar.xt_life);

            // A fight is on (the level's spawn trigger, shuaguai, says so) and the hero locks on the Ys.
            maincc.gamenum = 3;
            fj.GetComponent<PersonAnimation_nan1>().target_guai = ys.transform;
            PlayerLoop.Frames(2);
            float scale = Screen.width / 1920f;
            Assert.Contains(GUI.DrawnTextures, d => d.image == bar.xt_boss);
            Assert.Equal(800 * scale, GUI.DrawnTextures.Single(d => d.image == bar.xt_life).position.width, 3);

            float life = ys.GetComponent<YsHit>().life;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => ys.GetComponent<YsHit>().life < life, 30), "the swing landed\n" + Errors);
            PlayerLoop.Frame();
            float left = ys.GetComponent<YsHit>().life / 400f;
            Assert.True(left < 1f);
            Assert.Equal(800 * scale * left, GUI.DrawnTextures.Single(d => d.image == bar.xt_life).position.width, 3);
            Assert.True(Errors == "", Errors);
        }
    }
}
