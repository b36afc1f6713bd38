using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// W13: the enemy kinds that had no damage intake take the hero's weapon hits
    /// (XxxHit.OnTriggerEnter on "wuqi_nan1"): each, placed in an enemy group as a level places it,
    /// loses life to nan1's swing; one is struck until it dies and drops its group's loot.
    /// </summary>
    public class WorldEnemyKindsTests : WorldTest
    {
        /// <summary>
        /// Each kind's scripts, its Hit last (a script not of the kind starts off: the hero's scripts
        /// on Fj's model only hold its weapons and effects, BGou turns its head-look on itself), the
        /// clips of its model beyond those <see cref="WorldScene.Animated"/> gives, and the named
        /// parts of its model its scripts look up.
        /// </summary>
        static readonly Dictionary<string, (Type[] scripts, string clips, string parts)> Kinds = new Dictionary<string, (Type[] scripts, string clips, string parts)>
        {
            { "BGou", (new[] { typeof(HeadLookController), typeof(BGouAnimation), typeof(BGouAttack), typeof(BGouCaozuo), typeof(BGouEffect), typeof(BGouHit) },
                "duoshan_hou enter001 fangyu_qingshouji fangyu_xunhuan fangyu_zhongshouji gongji03 gongji04 gongji05 gongji06 pomu runqiankuai xuruo", "") },
            { "BTaldenix", (new[] { typeof(BTaldenixAnimation), typeof(BTaldenixAttack), typeof(BTaldenixCaozuo), typeof(BTaldenixEffect), typeof(BTaldenixHit) },
                "chongfeng_qishou enter001 fangyu_qingshouji fangyu_xunhuan gongji03 gongji04 gongji05 gongji06 gongji07 gongji08 gongji09 gongji10 gongji11 pomu xuruo", "gaojimoyao_new/Damoyao_body") },
            { "Bianfu", (new[] { typeof(BianfuAnimation), typeof(BianfuAttack), typeof(BianfuCaozuo), typeof(BianfuEffect), typeof(BianfuHit) },
                "fangyu_qingshouji fangyu_xunhuan fangyu_zhongshouji gongji04 gongji05 gongji06 pomu xuruo", "") },
            { "Fj", (new[] { typeof(FjAnimation), typeof(FjAttack), typeof(FjCaozuo), typeof(FjEffect), typeof(PersonAttack_nan1), typeof(PersonEffect_nan1), typeof(FjHit) },
                "dajian_putonggongji1 dajian_putonggongji2 dajian_putonggongji3 dajian_xuligongji1 dajian_zhongduangongji1 dajian_zhongduangongji2 dajian_zhonggongji1 dajian_zhonggongji2 dajian_zhonggongji3 daodiduoshan dmyuancheng_feibiao fangyu_over fangyu_xunhuan hejiu jian_xulinew kongzhongZgongji pomu qiang_kongzhongji qiang_putonggongji1 qiang_putonggongji2 qiang_putonggongji3 qiang_putonggongji4 qiang_tingdungongji2_1 qiang_tingdungongji2_2 qiang_tingdungongji3_1 qiang_xuli qiang_xuligongji qiang_zhonggongji qiangfangyu_over quan_putonggongji1 quan_putonggongji2 quan_putonggongji3 quan_putonggongji4 quan_zhonggongji1 quan_zhonggongji2 quan_zhonggongji3 quan_zhua quan_zuhe2_1 quan_zuhe2_2 quan_zuhe2_3 quan_zuhe4 shuangchi_fangyu_xunhuan shuangchi_kongzhonggongji2 shuangchi_putonggongji1 shuangchi_putonggongji2 shuangchi_putonggongji3 shuangchi_putonggongji4 shuangchi_zhonggongji1 shuangchi_zuhe1_1 shuangchi_zuhe1_2 shuangchi_zuhe1_3 shuangchi_zuhe2_1 shuangchi_zuhe2_2 shuangchi_zuhe3 shuangchi_zuhe4 zhonggongji_3 zhonggongji_4 zhouyin_baozou zhouyin_nuhou zuhe4_2", "") },
            { "Fl", (new[] { typeof(FlAnimation), typeof(FlAttack), typeof(FlCaozuo), typeof(FlEffect), typeof(FlHit) },
                "daijiguodu fangyu fangyu_qingshouji fangyu_zhongshouji huixue pomu xuli_fangli xuruo zhongji1 zhongjie_beihou zhongjie_qian1 zhouyin_gaosu zhouyindiehai1 zoulu1 zuhe3", "") },
            { "Garrovel", (new[] { typeof(GarrovelAnimation), typeof(GarrovelAttack), typeof(GarrovelCaozuo), typeof(GarrovelEffect), typeof(GarrovelHit) },
                "chongfeng_qishou daqipao duoshan_you duoshan_zuo enter001 fangfan fangyu_qingshouji1 fangyu_qingshouji2 fangyu_xunhuan1 fangyu_xunhuan2 gongji03 gongji04 gongji05 gongji06 gongji07 gongji08 gongji09 gongji10 gongji11 gongji13 gongji14 gongji15 gongji16 jiaxue mubei pomu putongdaiji1 putongdaiji2 putongdaiji3 putongdaiji4 xuligongji xuruo zhaohuan zhaohuan2 zouqian1 zouqian2 zouqian3 zouqian_slow zouyou_slow zouzuo_slow", "gaojilingxu/body") },
            { "Gou", (new[] { typeof(GouAnimation), typeof(GouAttack), typeof(GouCaozuo), typeof(GouEffect), typeof(GouHit) },
                "fangyu_qingshouji fangyu_xunhuan fangyu_zhongshouji gongji03 gongji04 gongji05 gongji06 pomu xuruo", "") },
            { "Hf", (new[] { typeof(HfAnimation), typeof(HfAttack), typeof(HfCaozuo), typeof(HfEffect), typeof(HfHit) },
                "HF_Ghost_DMZJJ HF_Ghost_DZ chongfengqitiao daijiguodu dazhao1 dazhao2 die dimianqishou dimianshangtiao dimianzhongji1-1 dimianzhongji1-3 dimianzhongji1-xuli fangyu fangyu_qingshouji fangyu_zhongshouji fanji huixue kongzhongxiapi_2 mubei pinggou pomu putonggongji01 putonggongji02 putonggongji03 qiankongfan xiuxiandaiji2 xuruo zhanlidaiji zhaohuan zhongjieji_dimian zoulu", "") },
            { "Nvyao", (new[] { typeof(NvyaoAnimation), typeof(NvyaoAttack), typeof(NvyaoCaozuo), typeof(NvyaoEffect), typeof(NvyaoHit) },
                "fangyu_qingshouji fangyu_xunhuan fangyu_zhongshouji gongji03 gongji04 pomu shunyi xuruo", "") },
            { "Shadan", (new[] { typeof(ShadanAnimation), typeof(ShadanAttack), typeof(ShadanCaozuo), typeof(ShadanEffect), typeof(ShadanHit) },
                "attack01 attack02 attack03 attack04 attack05 attack06 attack07_1 beiji01qing beiji02qing beiji03qing die enter001 fangfan fangyu_qingshouji fangyu_xunhuan fangyu_zhongshouji gongji03 gongji04 pomu xuligongji zouyou_walk zouzuo_walk", "") },
        };

        GameObject fj, enemy;
        Component hit;

        /// <summary>
        /// The hero and, 1.2 m in front of him and facing him, an enemy of the kind in its group
        /// (guai, with the group's loot table and essence orbs), under the level's shaking camera.
        /// Its scripts' empty object fields get parts of the model (<see cref="Part"/>).
        /// </summary>
        void Load(string kind)
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                Camera.main.gameObject.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
                Camera.main.gameObject.AddComponent<CameraShake>();
                Resources.RegisterPrefab("ditunew/ditu_guai", p => p.AddComponent<gensui_new>());
                Resources.RegisterPrefab("ditunew/ditu_boss", p => p.AddComponent<gensui_new>());
                fj = WorldScene.Hero(Vector3.zero);
                var group = new GameObject("guai");
                var g = group.AddComponent<guai>();
                group.AddComponent<lianjicc>();
                group.AddComponent<wupin>().wupincc = new[] { Resources.RegisterPrefab("test/diaoluo_jiaxue", p => { }) };
                g.nojishi = true;
                g.zhixiang = new GameObject("zhixiang");
                g.zhixiangjuli = new GameObject("zhixiangjuli");
                g.zhuangqiang = new GameObject("zhuangqiang");
                g.zhuangqiang.AddComponent<MeshRenderer>();
                g.zhuangqiang1 = new GameObject("zhuangqiang1");
                g.zhuangqiang1.AddComponent<MeshRenderer>();
                enemy = new GameObject(kind);
                enemy.transform.SetParent(group.transform, false);
                enemy.transform.position = new Vector3(0, 0, 1.2f);
                enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
                var anim = WorldScene.Animated(enemy);
                foreach (var clip in Kinds[kind].clips.Split(' '))
                    anim.AddClip(new AnimationClip(clip, 1f), clip);
                var cc = enemy.AddComponent<CharacterController>();
                cc.height = 2f; cc.radius = 0.5f; cc.center = new Vector3(0, 1, 0);
                enemy.AddComponent<NavMeshAgent>().enabled = false;
                enemy.AddComponent<AudioSource>();
                new GameObject("Bip01 Spine1").transform.SetParent(enemy.transform, false);
                var orbs = new GameObject("jingyuan");
                orbs.transform.SetParent(group.transform, false);
                var open = orbs.AddComponent<jinghua_open>();
                open.jinghua_num = 3;
                open.jinghua_obj = Resources.RegisterPrefab("test/jinghua", p => { });
                open.jinghua_objlv = Resources.RegisterPrefab("test/jinghualv", p => { });
                foreach (var path in Kinds[kind].parts.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                {
                    var part = enemy.transform;
                    foreach (var name in path.Split('/'))
                        part = part.Find(name) ?? Part(name, part).transform;
                    part.gameObject.SetActive(true);
                }
                foreach (var t in Kinds[kind].scripts)
                {
                    hit = enemy.AddComponent(t);
                    ((Behaviour)hit).enabled = t.Name.StartsWith(kind);
                    var fields = t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                    foreach (var f in fields.Where(f => f.FieldType == typeof(GameObject) && f.GetValue(hit) == null))
                        f.SetValue(hit, Part(f.Name, enemy.transform));
                }
                hit.GetType().GetField("jingyuan").SetValue(hit, orbs);
                hit.GetType().GetField("xueji3").SetValue(hit, Resources.RegisterPrefab("test/xueji3", p => p.AddComponent<xueji1>()));
                g.houzi = new[] { enemy };
            });
        }

        /// <summary>
        /// A part of the model (an inactive child, but for the body and the weapon): a renderer, the
        /// particles and light of an effect, and an off trigger box (a weapon's or an effect's hit box).
        /// The entrance effect is a prefab with its script.
        /// </summary>
        static GameObject Part(string name, Transform model)
        {
            if (name == "chuchangxl") return Resources.RegisterPrefab("test/chuchangxl", p => p.AddComponent<TongYong_Appear>());
            var go = new GameObject(name);
            go.transform.SetParent(model, false);
            go.AddComponent<SkinnedMeshRenderer>().material = new Material(Shader.Find("Standard"));
            go.AddComponent<ParticleSystem>();
            go.AddComponent<ParticleEmitter>();
            go.AddComponent<Light>();
            var box = go.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.enabled = false;
            go.SetActive(name == "body" || name == "wuqi");
            return go;
        }

        /// <summary>From the spot in front of the enemy, starts nan1's first sword swing.</summary>
        void Swing()
        {
            fj.transform.position = Vector3.zero;
            fj.transform.rotation = Quaternion.identity;
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack1;
            fj.GetComponent<Animation>()["putonggongji1"].time = 0f;
        }

        /// <summary>
        /// Runs the kind's entrance until it stands on the ground, then stops its AI (XxxCaozuo) and
        /// puts it back on its spot before the hero.
        /// </summary>
        void Settle(string kind)
        {
            Assert.True(RunUntil(() => Time.time > 0.5f && enemy.GetComponent<CharacterController>().isGrounded, 300), "landed " + enemy.transform.position + "\n" + Errors);
            ((Behaviour)enemy.GetComponent(Kinds[kind].scripts.First(t => t.Name == kind + "Caozuo"))).enabled = false;
            enemy.transform.position = new Vector3(0, 0, 1.2f);
        }

        float Life => (float)hit.GetType().GetField("life").GetValue(hit);

        /// <summary>nan1's swing enters the kind's collider: 18 off its life, the combo and a rage point.</summary>
        [Theory]
        [InlineData("BGou")]
        [InlineData("BTaldenix")]
        [InlineData("Bianfu")]
        [InlineData("Fj")]
        [InlineData("Fl")]
        [InlineData("Garrovel")]
        [InlineData("Gou")]
        [InlineData("Hf")]
        [InlineData("Nvyao")]
        [InlineData("Shadan")]
        public void SwingHurts(string kind)
        {
            Load(kind);
            Settle(kind);
            float life = Life;
            float rage = zhuangtai.nuqi_nan1;
            Swing();
            Assert.True(RunUntil(() => Life < life, 30), "the swing landed\n" + Errors);
            Assert.Equal(life - 18f, Life);
            Assert.Equal(1, lianjicc.lianji);
            Assert.Equal(rage + 1f, zhuangtai.nuqi_nan1);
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
            Settle("Fl");
            var anim = enemy.GetComponent<Animation>();
            // Its model's death clip outlasts the 1.48 s the drop waits for.
            anim.AddClip(new AnimationClip("zhanbai_1", 2f), "zhanbai_1");
            hit.GetType().GetField("life").SetValue(hit, 30f);
            for (int swing = 1; Life > 0f; swing++)
            {
                float life = Life;
                Swing();
                Assert.True(swing < 4 && RunUntil(() => Life < life, 30), "swing " + swing + " landed\n" + Errors);
                PlayerLoop.Frames(20);
            }
            Assert.True(RunUntil(() => anim.IsPlaying("zhanbai_1") && anim["zhanbai_1"].time > 1.475f, 300), "dying\n" + Errors);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name == "diaoluo_jiaxue(Clone)"));
            UnityEngine.Random.InitState(10728870);
            Assert.True(RunUntil(() => UnityEngine.Object.FindObjectsOfType<Transform>().Any(t => t.name == "diaoluo_jiaxue(Clone)"), 30), "the loot dropped\n" + Errors);
            Assert.Equal(3, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == "diaoluo_jingyuan(Clone)"));
            Assert.True(Errors == "", Errors);
        }
    }
}
