using UnityEngine;
using UnityEngine.AI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The other heroes (nan2 "lh", nv1 "welnetro", nv2 "qy" against Js; the legacy
    /// generic hero against the boar Zhu), switching heroes with the dash, an AI ally, the dog form
    /// and the ultimate cut-in, each from its key to its result.
    /// </summary>
    public class WorldHeroesTests : WorldTest
    {
        /// <summary>The clips nan2's scripts play or read (PersonAnimation_nan2, PersonAttack_nan2, PersonHit_nan2, caozuo_nan2*).</summary>
        const string ClipsNan2 =
            "chongfeng chongfengqitiao chongfengqitiao_xunhuan chongfengting daiji_guodu daiji_zhandou daijiguodu daodiduoshan " +
            "dazhao1 dazhao2 dazhao2new dazhao3 dazhaopose dimianhuali2 dimianhualijineng1 dimianhualijineng_2 dimianqishou " +
            "dimianqishou1_1 dimianqishou1_2 dimianqishou1_3 dimianshangtiao dimianshangtiao_1 dimianyuancheng dimianzhongji1-1 " +
            "dimianzhongji1-3 dimianzhongji1-xuli duoshan erliantiao_1 erliantiao_2 fangyu1 fangyu2 fangyu3 fanji jumpdaiji " +
            "jumpluodi jumpqitiao kongputonggongji3 kongzha kongzhonghuali_1 kongzhonghuali_2 kongzhonghualijineng_2 " +
            "kongzhonghualijineng_3 kongzhongputong1 kongzhongputong2 kongzhongputongshouji kongzhongqishou_1 kongzhongshangtiao " +
            "kongzhongshouzhongji kongzhongxiapi_1 kongzhongxiapi_2 kongzhongxiapi_3 kongzhongyuancheng_2 pinggou putongfangyui " +
            "putonggongji01=1.5 putonggongji02=3 putonggongji03=3 putonggongji_3 putonggongji_4 putongshouji run shoushi shouzhongji " +
            "shouzhongjiqishen_1 siwang_1 siwang_2 tuijiguan tuijiguanxunhuan zhanbai_1 zhanbai_2 zhanbai_3 zhanlidaiji zhengtuo " +
            "zhongjfangyui";

        /// <summary>The clips nv1's scripts play or read (PersonAnimation_nv1, PersonAttack_nv1, PersonHit_nv1, PersonEffect_nv1, caozuo_nv1*).</summary>
        const string ClipsNv1 =
            "bing1=1.5 bing2 bing3 bingdunfangyu binghuodazhao bingwu bingxiyinchang chongfeng daiji_guodu daiji_zhandou " +
            "daijiyinchang=2.2 daodiduoshan dazhao2 dazhaopose dimianqishou1_2 dimianqishou1_3 dimianyuancheng fangyu-shouji " +
            "fangyu-shouzhongji fangyu2 fangyu3 gongji01 gongji02 huo1 huo2 huo3_1 huo3_2 huoxiyinchang_1 huoxiyinchang_2 " +
            "huoxiyinchang_3 jumpluodi jumpqitiao kangjuhuohuan kongzhongdaiji kongzhongerliantiao1 kongzhongerliantiao2 " +
            "kongzhonghuali2 kongzhonghuali_1 kongzhonghuali_2 kongzhonghualijineng_3 kongzhongputonggongji kongzhongputonggongji2 " +
            "kongzhongputonggongji3 kongzhongputongshouji kongzhongqishou_1 kongzhongshangtiao kongzhongshouzhongji kongzhongxiapi_1 " +
            "kongzhongxiapi_2 kongzhongxiapi_3 kongzhongyuancheng2 putongdaiji putonggongji1 putonggongji2 putonggongji3 " +
            "putonggongji4 putonggongji5 putongshouji qishen run shanxian shoushi shouzhongji siwang_1 siwang_2 ting " +
            "xiuxiandaiji1 yinchangdaiji zhanbai_1 zhanbai_2 zhanbai_3 zhandoudaiji zhengtuo";

        /// <summary>The clips nv2's scripts play or read (PersonAnimation_nv2, PersonAttack_nv2, PersonHit_nv2, PersonEffect_nv2, caozuo_nv2*).</summary>
        const string ClipsNv2 =
            "beijidaiji buff chongfeng daiji_guodu daiji_zhandou daodiduoshan daodiqishen dazhao dazhaopose dimianhualijineng1 " +
            "dimianhualijineng2 dimianqishou dimianshangti dimianzhongji1_1 dimianzhongji1_2 dimianzhongji1_3 dimianzhongji2 duoshan " +
            "erliantiao_1 erliantiao_2 fangyu-shouji fangyu-shouzhongji gongji01 gongji02 jiasuo jumpluodi jumpqitiao kongzhong_laguai " +
            "kongzhongattack kongzhongcaita kongzhongdaiji kongzhonghuali2 kongzhonghuali_1 kongzhonghuali_2 kongzhonghualijineng_3 " +
            "kongzhongshouji kongzhongshouzhongji kongzhongxiapi_3 kongzhongzhongji kongzhongzhongji1 laguai=1.5 putongdaiji putonggongji " +
            "putonggongji-hou putonggongji-you putonggongji-zuo putonggongji_laguai=2 putonggongji_qian putongshouji qianxing_qishen " +
            "qianxing_xiadun qianxing_xiadun_xunhuan run shoushi shouzhongji siwang_1 siwang_2 ting xiuxiandaiji2 zhanbai_1 zhanbai_2 " +
            "zhanbai_3 zhengtuo";

        /// <summary>The clips the legacy hero's scripts play or read (PersonAnimation, PersonAttack, caozuo).</summary>
        const string ClipsLegacy =
            "daiji daodiduoshan dazhaopose dimianhualijineng_2 dimianhualijineng_3 dimianqishou1_1 dimianqishou1_2 dimianqishou1_3 " +
            "dimianqishou_2 dimianshangtiao2 dimianshangtiao_1 dimianshouji dimianshouzhongji dimianyuancheng dimianyuancheng_hou " +
            "dimianyuancheng_qian dimianzhongji_1 dimianzhongji_2 dimianzhongji_3 duoshan erliantiao_1 erliantiao_2 fangyu1 fangyu2 " +
            "fangyu3 jumpdaiji jumpluodi jumpqitiao kongzhonghuali_1 kongzhonghuali_2 kongzhonghualijineng_2 kongzhonghualijineng_3 " +
            "kongzhongputonggongji_1 kongzhongputonggongji_2 kongzhongputonggongji_3 kongzhongqianchong kongzhongqishou_1 " +
            "kongzhongshangtiao kongzhongshouji kongzhongshouzhongji kongzhongxiapi_1 kongzhongxiapi_2 kongzhongxiapi_3 " +
            "kongzhongyuancheng_2 luodi02 putongfangyui putonggongji_1=2 putonggongji_2 putonggongji_3=2 putonggongji_4=2.6 " +
            "putonggongji_5 run shouzhongjiqishen_1 siwang_1 siwang_2 ting xiuxiandaiji1 xiuxiandaiji2 xiuxiandaiji3 zhongjfangyui";

        /// <summary>The clips the boar Zhu's scripts play or read (ZhuAnimation, ZhuAttack, ZhuCaozuo, ZhuHit).</summary>
        const string ClipsZhu =
            "beiji01 beiji02 beiji03 beiji04 beiji06 beiji07 beiji_tiao beijidaiji dimianhualijineng_2 gongji01=2.5 kongzhonghuali_1 " +
            "kongzhonghualijineng_2 kongzhonghualijineng_3 putongdaiji putonggongji_4 zibao zouhou zouqian zouyou zouzuo";

        /// <summary>The clips the dog's scripts play or read (GouAnimation, GouAttack, GouHit, GouCaozuo).</summary>
        const string ClipsGou =
            "beiji01 beiji02 beiji03 beiji06 beiji07 beiji10 beiji_tiao beijidaiji beijiluodi fangyu_qingshouji fangyu_xunhuan " +
            "fangyu_zhongshouji gongji01=1.8 gongji02 gongji03 gongji04 gongji05 gongji06 pajinqu paqiang pomu putongdaiji siwang1 " +
            "siwang2 siwang_quan tiaoyue xuruo zouhou zouqian zouyou zouzuo";

        /// <summary>
        /// A model's Animation holding placeholder clips with the given names, of 1 s unless the
        /// name says otherwise ("clip=seconds", for the clips whose scripts wait past 1 s).
        /// </summary>
        static Animation Clips(GameObject go, string names)
        {
            var anim = go.AddComponent<Animation>();
            foreach (var entry in names.Split(' '))
            {
                var parts = entry.Split('=');
                anim.AddClip(new AnimationClip(parts[0], parts.Length > 1 ? float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture) : 1f), parts[0]);
            }
            return anim;
        }

        /// <summary>A hero's body: tag, model clips and controller, as each hero's prefab carries them.</summary>
        static GameObject Body(string name, Vector3 position, string clips)
        {
            var go = new GameObject(name);
            go.tag = "Player";
            go.transform.position = position;
            Clips(go, clips);
            var cc = go.AddComponent<CharacterController>();
            cc.height = 2f; cc.radius = 0.4f; cc.center = new Vector3(0, 1, 0);
            go.AddComponent<NavMeshAgent>();
            go.AddComponent<AudioSource>();
            return go;
        }

        /// <summary>A hero's weapon trigger in the hand, a child named as the enemies' hit scripts know it, off until a move opens it.</summary>
        static GameObject Weapon(GameObject hero, string name)
        {
            var wuqi = new GameObject(name);
            wuqi.transform.SetParent(hero.transform, false);
            wuqi.transform.localPosition = new Vector3(0, 1, 0.8f);
            var box = wuqi.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.enabled = false;
            return wuqi;
        }

        /// <summary>The path follower of a hero (xunlu_*: the rig it follows, the body it moves), which the story levels give each companion.</summary>
        static T Follower<T>(string name, GameObject hero) where T : MonoBehaviour
        {
            var follower = new GameObject(name).AddComponent<T>();
            var type = typeof(T);
            type.GetField("target").SetValue(follower, GameObject.Find("target"));
            type.GetField("ren").SetValue(follower, hero);
            return follower;
        }

        /// <summary>The nan2 hero "lh" with the components a level gives him (needs the camera rig "target" of <see cref="WorldScene.Hero"/>).</summary>
        static GameObject Lh(Vector3 position)
        {
            WorldScene.ClipAsset("xinjineng/lh@kongzhongduoshan", "kongzhongduoshan", 1f);
            WorldScene.ClipAsset("xinjineng/lh@zhongjieji_dimian", "zhongjieji_dimian", 3f);
            var lh = Body("lh", position, ClipsNan2);
            var move = lh.AddComponent<PersonAnimation_nan2>();
            move.target = GameObject.Find("target").transform;
            move.target_xunlu = move.target.gameObject;
            move.xunlu_nan2 = Follower<xunlu_nan2>("xunlu_nan2", lh).gameObject;
            move.rumo = new Material(Shader.Find("Standard"));
            move.rumonq = new Material(Shader.Find("Standard"));
            var attack = lh.AddComponent<PersonAttack_nan2>();
            attack.wuqi = Weapon(lh, "wuqi_nan2");
            lh.AddComponent<PersonHit_nan2>();
            lh.AddComponent<caozuo_nan2>();
            lh.AddComponent<caozuo_nan2ai>().enabled = false;
            return lh;
        }

        /// <summary>A child object of <paramref name="parent"/> with a renderer and its material (a model part or an effect).</summary>
        static GameObject Part(string name, GameObject parent)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            go.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Standard"));
            return go;
        }

        /// <summary>
        /// The nv1 caster "welnetro" with the components a level gives her: her staff orb, body
        /// parts, ice shield body, the charge bar art, and the spell prefabs her effects script
        /// casts (the ice spike "bing1" a trigger that hits what it lands on).
        /// </summary>
        static GameObject Welnetro(Vector3 position)
        {
            WorldScene.ClipAsset("xinjineng/welnetro@zhongjieji_dimian", "zhongjieji_dimian", 3f);
            var nv1 = Body("welnetro", position, ClipsNv1);
            var move = nv1.AddComponent<PersonAnimation_nv1>();
            move.target = GameObject.Find("target").transform;
            move.target_xunlu = move.target.gameObject;
            move.xunlu_nv1 = Follower<xunlu_nv1>("xunlu_nv1", nv1).gameObject;
            move.fazhu = Part("fazhu", nv1);
            var attack = nv1.AddComponent<PersonAttack_nv1>();
            attack.wuqi = Weapon(nv1, "wuqi_nv1");
            attack.bingwu = Weapon(nv1, "bingwu");
            attack.fazhu = move.fazhu;
            attack.body = new[] { Part("body", nv1) };
            attack.toushi = Part("toushi", nv1);
            attack.bingdongbody = Part("bingdongbody", nv1);
            var shield = attack.bingdongbody.AddComponent<nv1bingdun>();
            shield.person = nv1;
            shield.bing = new Material(Shader.Find("Standard"));
            Clips(attack.bingdongbody, "bingdunfangyu");
            attack.yinchangdi_bing = attack.yinchangtiao_bing = attack.yinchangdi_huo = attack.yinchangtiao_huo = new Texture2D();
            attack.bing1ui = attack.bing2ui = attack.bing3ui = attack.huo1ui = attack.huo2ui = attack.huo3ui = new Texture2D();
            attack.bingxuli = attack.bingxunhuan = attack.huoxuli = attack.huoxunhuan = new Texture[] { new Texture2D() };
            nv1.AddComponent<PersonHit_nv1>();
            var effect = nv1.AddComponent<PersonEffect_nv1>();
            effect.bing1 = Resources.RegisterPrefab("test/welnetro/bing1", p =>
            {
                var box = p.AddComponent<BoxCollider>();
                box.isTrigger = true;
                box.size = new Vector3(2, 4, 2);
                p.AddComponent<Rigidbody>().isKinematic = true;
            });
            // Where a spell lands with no enemy picked: a point ahead of her.
            effect.bing1target = new GameObject("bing1target");
            effect.bing1target.transform.SetParent(nv1.transform, false);
            effect.bing1target.transform.localPosition = new Vector3(0, 0, 5);
            WorldScene.Prefabs(effect);
            Part("faqiuguang", nv1);
            nv1.AddComponent<caozuo_nv1>();
            nv1.AddComponent<caozuo_nv1ai>().enabled = false;
            return nv1;
        }

        /// <summary>
        /// The nv2 rope fighter "qy" with the components a level gives her: her feet (which her
        /// attack script makes her kicking weapons), the crossbows, and the rope prefab her effects
        /// script throws from her hand: it stretches along its back (the model's length axis) and
        /// its tip "shengsuocc" is what the enemies' hit scripts know.
        /// </summary>
        static GameObject Qy(Vector3 position)
        {
            WorldScene.ClipAsset("xinjineng/qy@kongzhong_zhongjieji", "kongzhong_zhongjieji", 3f);
            var nv2 = Body("qy", position, ClipsNv2);
            nv2.AddComponent<HeadLookController>();
            nv2.AddComponent<LegAnimator>();
            var move = nv2.AddComponent<PersonAnimation_nv2>();
            move.target = GameObject.Find("target").transform;
            move.target_xunlu = move.target.gameObject;
            move.xunlu_nv2 = Follower<xunlu_nv2>("xunlu_nv2", nv2).gameObject;
            move.nu1 = Part("nu1", nv2);
            move.nu1_jian = Part("nu1_jian", nv2);
            move.nu2 = Part("nu2", nv2);
            move.nu2_jian = Part("nu2_jian", nv2);
            var attack = nv2.AddComponent<PersonAttack_nv2>();
            attack.kongjian = Part("kongjian", nv2);
            attack.bodycaizhi = new Material(Shader.Find("Standard"));
            nv2.AddComponent<PersonHit_nv2>();
            var effect = nv2.AddComponent<PersonEffect_nv2>();
            effect.zuojiaotarget = Part("zuojiaotarget", nv2);
            effect.youjiaotarget = Part("youjiaotarget", nv2);
            effect.shengzitarget = Part("shengzitarget", nv2);
            effect.shengzitarget.transform.localPosition = new Vector3(0.3f, 1.2f, 0.3f);
            effect.shengzi = Resources.RegisterPrefab("test/qy/shengzi", p =>
            {
                p.AddComponent<shengzishifang>();
                var rope = p.AddComponent<BoxCollider>();
                rope.isTrigger = true;
                rope.center = new Vector3(0, 0, -0.5f);
                rope.size = new Vector3(0.3f, 0.3f, 1f);
                p.AddComponent<Rigidbody>().isKinematic = true;
                var tip = new GameObject("shengsuocc");
                tip.transform.SetParent(p.transform, false);
                tip.transform.localPosition = new Vector3(0, 0, -1f);
                var box = tip.AddComponent<BoxCollider>();
                box.isTrigger = true;
                box.size = new Vector3(0.5f, 0.5f, 0.05f);
            });
            WorldScene.Prefabs(effect);
            nv2.AddComponent<caozuo_nv2>();
            nv2.AddComponent<caozuo_nv2ai>().enabled = false;
            return nv2;
        }

        /// <summary>
        /// The legacy generic hero (PersonAnimation, PersonAttack, its input caozuo and the key
        /// buffer jianpancc) with the sword bone "Bone01" his weapon trigger is, as the boar Zhu's
        /// hit script knows it.
        /// </summary>
        static GameObject LegacyHero(Vector3 position)
        {
            var ren = Body("ren", position, ClipsLegacy);
            ren.AddComponent<HeadLookController>();
            ren.AddComponent<LegAnimator>();
            ren.AddComponent<PersonAnimation>().target = GameObject.Find("target").transform;
            ren.AddComponent<PersonAttack>().wuqi = Weapon(ren, "Bone01");
            ren.AddComponent<jianpancc>();
            ren.AddComponent<caozuo>();
            return ren;
        }

        /// <summary>The boar Zhu (the legacy hero's enemy), aimed at <paramref name="hero"/> as its scene sets it, with its tusk trigger and loot group.</summary>
        static GameObject Zhu(Vector3 position, GameObject hero)
        {
            var group = new GameObject("guai_zhu");
            group.AddComponent<wupin>().wupincc = new GameObject[0];
            var zhu = Body("zhu", position, ClipsZhu);
            zhu.tag = "Untagged";
            zhu.transform.SetParent(group.transform, true);
            zhu.transform.rotation = Quaternion.Euler(0, 180, 0);
            zhu.AddComponent<ZhuAnimation>().target = hero.transform;
            zhu.AddComponent<ZhuCaozuo>().target = hero.transform;
            zhu.AddComponent<ZhuAttack>().wuqi = Weapon(zhu, "wuqi_zhu");
            var hit = zhu.AddComponent<ZhuHit>();
            hit.wupin = group;
            hit.xueji3 = Resources.RegisterPrefab("test/xueji3", p => p.AddComponent<xueji1>());
            WorldScene.Prefabs(hit);
            return zhu;
        }

        /// <summary>
        /// The controlled dog model fj's dog form is (the asset "bianshen/SiZuGuai_skin (caozuo)"
        /// PersonAnimation_nan1 puts on him): the dog's scripts with its AI (GouCaozuo) off, under
        /// the player's control (GouAnimation.kongzhi, Gou_kongzhi), steered from the camera rig.
        /// </summary>
        static void DogModel()
        {
            Resources.RegisterPrefab("bianshen/SiZuGuai_skin (caozuo)", gou =>
            {
                Clips(gou, ClipsGou);
                var cc = gou.AddComponent<CharacterController>();
                cc.height = 0.6f; cc.radius = 0.3f; cc.center = new Vector3(0, 0.3f, 0);
                var move = gou.AddComponent<GouAnimation>();
                move.kongzhi = true;
                move.target = GameObject.Find("target").transform;
                move.body = Part("body", gou);
                gou.AddComponent<GouCaozuo>().enabled = false;
                gou.AddComponent<GouAttack>().wuqi = Weapon(gou, "wuqi_gou");
                WorldScene.Prefabs(gou.AddComponent<GouHit>());
                gou.AddComponent<Gou_kongzhi>();
            });
        }

        /// <summary>The main camera's shake and blur scripts, which the heroes' moves drive.</summary>
        static void CameraScripts()
        {
            var cam = Camera.main.gameObject;
            cam.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
            cam.AddComponent<CameraShake>();
            cam.AddComponent<CameraShake1>();
            cam.AddComponent<MotionBlurcc>();
        }

        /// <summary>
        /// Runs frames until the next one holds a fixed step: the heroes' attack scripts read
        /// presses (GetKeyDown) in FixedUpdate, which a frame without a fixed step skips.
        /// </summary>
        static void ToFixedStep()
        {
            while (Time.fixedTime + Time.fixedDeltaTime > Time.time + PlayerLoop.frameStep * Time.timeScale + 1e-6f)
                PlayerLoop.Frame();
        }

        /// <summary>Presses and releases a key (or mouse button) in frames that run a fixed step.</summary>
        new static void Press(KeyCode key)
        {
            ToFixedStep();
            Input.SetKey(key, true);
            PlayerLoop.Frame();
            Input.SetKey(key, false);
        }

        GameObject js;

        /// <summary>
        /// A level played with <paramref name="hero"/> (built after fj, who stands aside with his
        /// input and AI off) and one Js in front of it: the camera rig follows the hero, and the
        /// group hands fj to the enemy as the nan1 ally.
        /// </summary>
        GameObject Level(System.Func<GameObject> hero, float enemyAt = 1.5f)
        {
            GameObject played = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                var fj = WorldScene.Hero(new Vector3(20, 0, 0));
                fj.GetComponent<caozuo_nan1>().enabled = false;
                played = hero();
                GameObject.Find("target").GetComponent<MouseLookcc>().person = played;
                js = WorldScene.Js(new Vector3(0, 0, enemyAt));
                CameraScripts();
                js.transform.parent.GetComponent<guai>().target_AInan1 = fj.transform;
            });
            js.GetComponent<JsCaozuo>().enabled = false;
            return played;
        }

        GameObject fj, lh, welnetro, qy;
        maincc_boss main;

        /// <summary>
        /// A boss fight (game mode 2) as the levels with maincc_boss hold it: fj played, the other
        /// three heroes his companions on their AI, Js the enemy of the fight's group (Bossguai,
        /// which hands it to the companions) and of its own guai, and maincc_boss that switches
        /// the played hero.
        /// </summary>
        void BossFight()
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                fj = WorldScene.Hero(Vector3.zero);
                var rig = GameObject.Find("target");
                rig.AddComponent<MouseLookcc1>().enabled = false;
                rig.GetComponent<MouseLookcc1>().person = fj;
                Camera.main.gameObject.AddComponent<xiangjipz>().target = rig;
                CameraScripts();
                lh = Lh(new Vector3(3, 0, -2));
                welnetro = Welnetro(new Vector3(-3, 0, -2));
                qy = Qy(new Vector3(0, 0, -4));
                lh.GetComponent<caozuo_nan2>().enabled = false;
                welnetro.GetComponent<caozuo_nv1>().enabled = false;
                qy.GetComponent<caozuo_nv2>().enabled = false;
                js = WorldScene.Js(new Vector3(0, 0, 12));
                var g = js.transform.parent.GetComponent<guai>();
                g.target_AInan2 = lh.transform;
                g.target_AInv1 = welnetro.transform;
                g.target_AInv2 = qy.transform;
                var fight = new GameObject("Bossguai").AddComponent<Bossguai>();
                fight.houzi = new[] { js };
                fight.boss = js;
                fight.targetxj = rig;
                fight.target_AInan2 = lh.transform;
                fight.target_AInv1 = welnetro.transform;
                fight.target_AInv2 = qy.transform;
                fight.zhixiang = new GameObject("zhixiang");
                fight.zhixiangjuli = new GameObject("zhixiangjuli");
                fight.zhuangqiang = Part("zhuangqiang", fight.gameObject);
                fight.zhuangqiang1 = Part("zhuangqiang1", fight.gameObject);
                foreach (var ai in new MonoBehaviour[] { lh.GetComponent<caozuo_nan2ai>(), welnetro.GetComponent<caozuo_nv1ai>(), qy.GetComponent<caozuo_nv2ai>() })
                {
                    ai.enabled = true;
                    ai.GetType().GetField("guai").SetValue(ai, g.gameObject);
                }
                main = new GameObject("main").AddComponent<maincc_boss>();
                main.Bossguai = fight.gameObject;
                main.nan1 = fj;
                main.nan2 = lh;
                main.nv1 = welnetro;
                main.nv2 = qy;
                main.ui = new GameObject("ui");
            });
            maincc.gamenum = 2;
        }

        [Fact]
        public void Nan2ComboHurtsJs()
        {
            var lh = Level(() => Lh(Vector3.zero));
            var attack = lh.GetComponent<PersonAttack_nan2>();
            var hit = js.GetComponent<JsHit>();
            PlayerLoop.Frames(30);
            float life = hit.life;

            // LMB: the first blow of the combo, whose weapon hurts the enemy.
            Press(KeyCode.Mouse0);
            Assert.True(RunUntil(() => attack.state == PersonAttack_nan2.Hero_Attack.attack1, 5), attack.state + "\n" + Errors);
            Assert.True(lh.GetComponent<Animation>().IsPlaying("putonggongji01"));
            Assert.True(RunUntil(() => hit.life < life, 60), "the first blow landed\n" + Errors);
            Assert.Equal(life - 20f, hit.life);

            // LMB again inside the first blow: the second follows it and lands too.
            life = hit.life;
            Press(KeyCode.Mouse0);
            Assert.True(RunUntil(() => attack.state == PersonAttack_nan2.Hero_Attack.attack2, 90), attack.state + "\n" + Errors);
            Assert.True(RunUntil(() => hit.life < life, 120), "the second blow landed\n" + Errors);

            // Shift: a dodge.
            PlayerLoop.Frames(200);
            Press(KeyCode.LeftShift);
            Assert.Equal(PersonAttack_nan2.Hero_Attack.miss, attack.state);
        }

        [Fact]
        public void Nv1ChargedIceSpikeHitsJs()
        {
            var attack = Level(() => Welnetro(Vector3.zero), 5f).GetComponent<PersonAttack_nv1>();
            var hit = js.GetComponent<JsHit>();
            PlayerLoop.Frames(30);
            float life = hit.life;

            // Holding Q gathers ice; LMB then casts the first ice spell, a spike ahead of her.
            Input.SetKey(KeyCode.Q, true);
            PlayerLoop.Frames(150);
            Press(KeyCode.Mouse0);
            Input.SetKey(KeyCode.Q, false);
            Assert.True(RunUntil(() => attack.state == PersonAttack_nv1.Hero_Attack.bing1, 5), attack.state + "\n" + Errors);
            Assert.True(RunUntil(() => GameObject.Find("bing1(Clone)") != null, 60), "the spike came\n" + Errors);
            Assert.True(RunUntil(() => hit.life < life, 30), "the spike hit\n" + Errors);
            Assert.Equal(life - 20f, hit.life);
        }

        /// <summary>Holds <paramref name="key"/> down for one frame that runs no fixed step.</summary>
        static void PressInAFrameWithoutAFixedStep(KeyCode key)
        {
            while (Time.fixedTime + Time.fixedDeltaTime <= Time.time + PlayerLoop.frameStep * Time.timeScale + 1e-6f)
                PlayerLoop.Frame();
            Input.SetKey(key, true);
            PlayerLoop.Frame();
            Input.SetKey(key, false);
        }

        [Fact]
        public void Nv1ClickInAFrameWithoutAFixedStepAttacks()
        {
            var attack = Level(() => Welnetro(Vector3.zero), 5f).GetComponent<PersonAttack_nv1>();
            PlayerLoop.Frames(30);

            // A click held for one frame that runs no fixed step still starts the combo.
            PressInAFrameWithoutAFixedStep(KeyCode.Mouse0);
            Assert.True(RunUntil(() => attack.state == PersonAttack_nv1.Hero_Attack.attack1, 5), attack.state + "\n" + Errors);
        }

        [Fact]
        public void Nv2RopeCatchesJsAndPullsHerIn()
        {
            var qy = Level(() => Qy(Vector3.zero), 10f);
            var hit = js.GetComponent<JsHit>();
            PlayerLoop.Frames(30);
            // A fight (game mode 2, as an engaged boss sets it) with the enemy she locks on, which
            // the boss levels' group (Bossguai) hands the played heroine; guai hands it to fj only.
            maincc.gamenum = 2;
            qy.GetComponent<PersonAnimation_nv2>().target_guai = js.transform;
            float life = hit.life;

            // F throws the rope: its tip catches the enemy and she is pulled in to it.
            Press(KeyCode.F);
            Assert.True(RunUntil(() => GameObject.Find("shengzi(Clone)") != null, 60), qy.GetComponent<PersonAttack_nv2>().state + "\n" + Errors);
            Assert.True(RunUntil(() => hit.life < life, 60), "the rope caught\n" + Errors);
            Assert.Equal(life - 4f, hit.life);
            Assert.True(RunUntil(() => qy.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin, 120), qy.GetComponent<PersonAttack_nv2>().state + "\n" + Errors);
            Assert.True(RunUntil(() => Vector3.Distance(qy.transform.position, js.transform.position) < 3f, 120), "pulled in: " + qy.transform.position + "\n" + Errors);
        }

        [Fact]
        public void Nv2GroundLaunchKillsAWeakJs()
        {
            var qy = Level(() => Qy(Vector3.zero));
            var hit = js.GetComponent<JsHit>();
            PlayerLoop.Frames(30);
            maincc.gamenum = 2;
            qy.GetComponent<PersonAnimation_nv2>().target_guai = js.transform;
            js.GetComponent<JsCaozuo>().target = qy.transform;
            hit.nv2zhua_target = qy.transform;
            hit.life = 5f;

            // F held with LMB next to the enemy: the ground launch, whose lift (dealt on the
            // enemy's fixed step, not by a trigger) takes its last life: it dies at once.
            Input.SetKey(KeyCode.F, true);
            Press(KeyCode.Mouse0);
            Assert.True(RunUntil(() => qy.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2, 5), qy.GetComponent<PersonAttack_nv2>().state + "\n" + Errors);
            Input.SetKey(KeyCode.F, false);
            Assert.True(RunUntil(() => hit.life <= 0f, 60), qy.GetComponent<PersonAttack_nv2>().state + "\n" + Errors);
            PlayerLoop.Frame();
            Assert.True(js == null, "the enemy died\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void LegacyHeroComboHurtsTheBoar()
        {
            GameObject ren = null, zhu = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                var rig = new GameObject("target");
                rig.transform.position = new Vector3(0, 1, -6);
                ren = LegacyHero(Vector3.zero);
                zhu = Zhu(new Vector3(0, 0, 1.5f), ren);
                CameraScripts();
            });
            zhu.GetComponent<ZhuCaozuo>().enabled = false;
            var attack = ren.GetComponent<PersonAttack>();
            var hit = zhu.GetComponent<ZhuHit>();
            PlayerLoop.Frames(30);

            // LMB: the first blow; its sword hurts the boar.
            Press(KeyCode.Mouse0);
            Assert.True(attack.state == PersonAttack.Hero_Attack.attack1, attack.state + "\n" + Errors);
            Assert.True(RunUntil(() => hit.life < 100, 60), "the blow landed\n" + Errors);
            Assert.Equal(90, hit.life);
        }

        /// <summary>
        /// The legacy hero with his hit script (PersonHit) in <paramref name="reaction"/>, on a
        /// camera with the overlay his counters flash.
        /// </summary>
        static GameObject LegacyHeroHit(PersonHit.Hero_Hit reaction)
        {
            GameObject ren = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                Camera.main.gameObject.AddComponent<UnityStandardAssets.ImageEffects.ScreenOverlay>();
                new GameObject("target");
                ren = LegacyHero(Vector3.zero);
                ren.AddComponent<PersonHit>();
            });
            ren.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.hit;
            ren.GetComponent<PersonHit>().state = reaction;
            return ren;
        }

        /// <summary>
        /// The legacy hero knocked down on the ground (PersonHit's hit3): a Shift press in a frame
        /// without a fixed step cancels it into the dodge.
        /// </summary>
        [Fact]
        public void LegacyHeroDodgesOutOfAHeavyHit()
        {
            var ren = LegacyHeroHit(PersonHit.Hero_Hit.hit3);
            var hit = ren.GetComponent<PersonHit>();
            PlayerLoop.Frames(15);
            PressInAFrameWithoutAFixedStep(KeyCode.LeftShift);
            Assert.True(RunUntil(() => hit.state == PersonHit.Hero_Hit.hit0, 5), hit.state + "\n" + Errors);
            Assert.Equal(PersonAttack.Hero_Attack.daodimiss, ren.GetComponent<PersonAttack>().state);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// The legacy hero in a light block (PersonHit's putongfangyu): a click in a frame without
        /// a fixed step counters into the third blow.
        /// </summary>
        [Fact]
        public void LegacyHeroCountersOutOfABlock()
        {
            var ren = LegacyHeroHit(PersonHit.Hero_Hit.putongfangyu);
            var hit = ren.GetComponent<PersonHit>();
            PlayerLoop.Frames(5);
            PressInAFrameWithoutAFixedStep(KeyCode.Mouse0);
            Assert.True(RunUntil(() => ren.GetComponent<PersonAttack>().state == PersonAttack.Hero_Attack.attack3, 5), ren.GetComponent<PersonAttack>().state + " " + hit.state + "\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void LegacyHeroComboReachesItsThirdBlow()
        {
            GameObject ren = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                new GameObject("target").transform.position = new Vector3(0, 1, -6);
                ren = LegacyHero(Vector3.zero);
                CameraScripts();
            });
            var attack = ren.GetComponent<PersonAttack>();
            var anim = ren.GetComponent<Animation>();
            PlayerLoop.Frames(30);

            // LMB inside each blow's follow-up window chains the next blow.
            Press(KeyCode.Mouse0);
            Assert.Equal(PersonAttack.Hero_Attack.attack1, attack.state);
            Assert.True(RunUntil(() => anim["putonggongji_1"].time > 0.8f, 120), Errors);
            Press(KeyCode.Mouse0);
            Assert.Equal(PersonAttack.Hero_Attack.attack2, attack.state);
            Assert.True(RunUntil(() => anim["putonggongji_2"].time > 0.7f, 120), Errors);
            Press(KeyCode.Mouse0);
            Assert.Equal(PersonAttack.Hero_Attack.attack3, attack.state);
        }

        [Fact]
        public void BoarGetsUpAfterAKnockBack()
        {
            GameObject zhu = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                new GameObject("target").transform.position = new Vector3(0, 1, -6);
                zhu = Zhu(new Vector3(0, 0, 1.5f), LegacyHero(Vector3.zero));
                CameraScripts();
            });
            zhu.GetComponent<ZhuCaozuo>().enabled = false;
            PlayerLoop.Frames(10);

            // A heavy blow (beiji06) knocks it back; once the clip is over it stands again.
            zhu.GetComponent<ZhuHit>().Houzihit6();
            Assert.True(RunUntil(() => zhu.GetComponent<ZhuAnimation>().state == ZhuAnimation.Hero_State.idle, 120), "got up\n" + Errors);
        }

        [Fact]
        public void SwitchingDashesTheNewHeroAtTheEnemy()
        {
            BossFight();
            js.GetComponent<JsCaozuo>().enabled = false;
            PlayerLoop.Frames(10);
            // The enemy fj has locked on.
            fj.GetComponent<PersonAnimation_nan1>().target_guai = js.transform;

            // The switch to nan2 (nothing in src calls it: its private pair is reached by name, the
            // way a message would): he takes over fj's target and dashes at it, the camera follows him.
            main.gameObject.SendMessage("huannan2_attack");
            main.gameObject.SendMessage("huannan2");
            Assert.True(lh.GetComponent<caozuo_nan2>().enabled && !lh.GetComponent<caozuo_nan2ai>().enabled);
            Assert.True(fj.GetComponent<caozuo_nan1ai>().enabled && !fj.GetComponent<caozuo_nan1>().enabled);
            Assert.Equal(PersonAttack_nan2.Hero_Attack.qishou2, lh.GetComponent<PersonAttack_nan2>().state);
            var look = GameObject.Find("target").GetComponent<MouseLookcc>();
            Assert.True(RunUntil(() => look.person == lh, 120), "the camera took lh\n" + Errors);
            Assert.True(RunUntil(() => !maincc_boss.huanren_bool, 120), "the dash ended\n" + Errors);
            Assert.True(Vector3.Distance(lh.transform.position, js.transform.position) < 7f, "dashed in: " + lh.transform.position + "\n" + Errors);
        }

        [Fact]
        public void SecondSwitchDashesAllTheWay()
        {
            BossFight();
            js.GetComponent<JsCaozuo>().enabled = false;
            PlayerLoop.Frames(10);
            fj.GetComponent<PersonAnimation_nan1>().target_guai = js.transform;
            // lh dashes in from 60 m; it ends near the enemy, before its 1.5 s are over.
            lh.transform.position = js.transform.position + new Vector3(0, 0, -60);
            main.gameObject.SendMessage("huannan2_attack");
            main.gameObject.SendMessage("huannan2");
            PlayerLoop.Frame();
            Assert.True(RunUntil(() => !maincc_boss.huanren_bool, 120), "the first dash ended\n" + Errors);

            // Back to fj, as far off: his dash gets its own 1.5 s, not what the first one left.
            fj.transform.position = js.transform.position + new Vector3(0, 0, -60);
            main.gameObject.SendMessage("huannan1_attack");
            main.gameObject.SendMessage("huannan1");
            PlayerLoop.Frame();
            Assert.True(RunUntil(() => !maincc_boss.huanren_bool, 120), "the second dash ended\n" + Errors);
            Assert.True(Vector3.Distance(fj.transform.position, js.transform.position) < 4f, "dashed in: " + fj.transform.position + "\n" + Errors);
        }

        [Fact]
        public void AllyFollowsThenFights()
        {
            BossFight();
            js.GetComponent<JsCaozuo>().enabled = false;
            welnetro.GetComponent<caozuo_nv1ai>().enabled = false;
            qy.GetComponent<caozuo_nv2ai>().enabled = false;
            var rig = GameObject.Find("target");
            var hit = js.GetComponent<JsHit>();
            float life = hit.life;

            // Between fights (mode 1) the companion's follower walks him after the camera rig
            // when it is more than 8 m off, and stops within 6.7 m.
            maincc.gamenum = 1;
            fj.transform.position = new Vector3(-20, 0, 0);
            rig.transform.position = new Vector3(-20, 1, -6);
            Assert.True(RunUntil(() => Vector3.Distance(lh.transform.position, rig.transform.position) < 8f, 600), "followed: " + lh.transform.position + "\n" + Errors);
            PlayerLoop.Frames(30);
            Assert.Equal(PersonAnimation_nan2.Hero_State.idle, lh.GetComponent<PersonAnimation_nan2>().state);

            // In a fight (mode 2) his AI takes over: the group hands him the enemy, he runs at it and strikes.
            maincc.gamenum = 2;
            Assert.True(RunUntil(() => hit.life < life, 900), "the ally struck: " + lh.transform.position + " " + lh.GetComponent<PersonAttack_nan2>().state + "\n" + Errors);
            Assert.True(lh.GetComponent<caozuo_nan2ai>().enabled);
            Assert.Equal(js.transform, lh.GetComponent<PersonAnimation_nan2>().target_guai);
        }

        [Fact]
        public void Nv2AllyAttacksInAOneToOneBossFight()
        {
            BossFight();
            js.GetComponent<JsCaozuo>().enabled = false;
            lh.GetComponent<caozuo_nan2ai>().enabled = false;
            welnetro.GetComponent<caozuo_nv1ai>().enabled = false;
            var attack = qy.GetComponent<PersonAttack_nv2>();

            // A one-to-one boss fight (what shuaguai's bosspk sets): qy's AI picks its combos too;
            // the chain opens with attack1.
            qy.GetComponent<caozuo_nv2ai>().pkboss = true;
            Assert.True(RunUntil(() => attack.state == PersonAttack_nv2.Hero_Attack.attack1, 900), "qy's combo: " + qy.transform.position + " " + attack.state + "\n" + Errors);
        }

        [Fact]
        public void DogFormRunsAndBites()
        {
            GameObject fj = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                DogModel();
                new GameObject("maincc").AddComponent<maincc>().nan1 = fj;
            });
            var gou = fj.GetComponent<PersonAnimation_nan1>().gouobj;
            // fj turns into the dog (what the altar or the finisher on a dog sets).
            fj.GetComponent<PersonAnimation_nan1>().biangoupd = true;
            PlayerLoop.Frames(10);
            Assert.True(zhuangtai.biangou);
            Assert.Contains("轻攻击：鼠标左键（手柄X）", GUI.DrawnTexts);
            Assert.Contains("变回苏叶锦：键盘E（手柄RT）", GUI.DrawnTexts);

            // W runs the dog.
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(30);
            Assert.Equal(GouAnimation.Hero_State.runqian, gou.GetComponent<GouAnimation>().state);
            Assert.True(gou.transform.position.z > 1f, "ran: " + gou.transform.position + "\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            Assert.True(RunUntil(() => gou.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.idle, 30), "stopped\n" + Errors);

            // Its bite (the form's press is not in src: the state is set as it would be) opens the
            // form's larger jaw box, then ends.
            var jaw = gou.GetComponent<GouAttack>().wuqi.GetComponent<BoxCollider>();
            gou.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.attack;
            gou.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.attack1;
            Assert.True(RunUntil(() => jaw.enabled, 60), "bit\n" + Errors);
            Assert.Equal(new Vector3(1.6f, 1.5f, 1.6f), jaw.size);
            Assert.True(RunUntil(() => gou.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.idle, 120), "the bite ended\n" + Errors);
        }

        [Fact]
        public void UltimateCutInPlaysAndTheStrikeHits()
        {
            GameObject fj = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                fj = WorldScene.Hero(Vector3.zero);
                js = WorldScene.Js(new Vector3(0, 0, 4));
                CameraScripts();
                Start.Scenes.LevelState(Camera.main.gameObject);
                new GameObject("UI").AddComponent<dazhao_fj>();
                // The model's ultimate clip (its strikes fall between 1.6 s and 4.4 s).
                fj.GetComponent<Animation>().AddClip(new AnimationClip("dazhao", 4.7f), "dazhao");
            });
            js.GetComponent<JsCaozuo>().enabled = false;
            var hit = js.GetComponent<JsHit>();
            PlayerLoop.Frames(30);
            float life = hit.life;

            // P plays the cut-in: the banner holds the screen, then fades and lets it go.
            Press(KeyCode.P);
            Assert.True(zhuangtai.dazhaoui, Errors);
            Assert.True(RunUntil(() => !zhuangtai.dazhaoui, 300), "the cut-in ended\n" + Errors);

            // The ultimate's strike (nothing in src starts it and its pose stage cannot hand on:
            // set as it would be) sweeps its wide blade box through the enemy.
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.dazhao1_2;
            Assert.True(RunUntil(() => hit.life < life, 180), "the strike hit\n" + Errors);
        }
    }
}
