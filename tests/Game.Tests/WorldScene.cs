using System;
using ralretix;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game.Tests
{
    /// <summary>
    /// Builds the few objects a story level gives the scripts (hero "fj", an enemy group, camera,
    /// input mapping, message box), the way a scene would: fields are set before Awake, then the
    /// scene's first frames run.
    /// </summary>
    public static class WorldScene
    {
        static bool loadTables;

        /// <summary>Registers the builder as scene <paramref name="name"/>, loads it and runs its first frame.</summary>
        public static void Load(string name, Action build)
        {
            loadTables = false;
            SceneManager.RegisterScene(name, build);
            SceneManager.LoadScene(name);
            PlayerLoop.Frame();
            if (loadTables) DataMgr.Instance.Init();
            loadTables = false;
            PlayerLoop.Frame();
        }

        /// <summary>
        /// The clip names the hero's and the enemy's scripts play or read (caozuo_nan1,
        /// PersonAnimation_nan1, PersonAttack_nan1 moves, PersonHit_nan1, Js*): the models' clips,
        /// here placeholders of 1 s unless <see cref="ClipLengths"/> says otherwise.
        /// </summary>
        const string ClipNames =
            "SXKM_QTE_shibai01 beiji01 beiji01new beiji02 beiji02new beiji03 beiji03new beiji04new beiji06 beiji07 beiji10 " +
            "beiji10new beiji_tiao beijidaiji beijiluodi beiwuqi_daiji beiwuqi_daijimm beiwuqi_daijinvjisi beiwuqipao " +
            "binghuodazhao bingwu chongfeng cikejiaohu_chenggong cikejiaohu_shibai daiji daiji_guodu daiji_zhandou " +
            "dajianfangyufanji dazhao dazhao1_4 dazhao2new dazhao3 dazhaorush dimianhuali2 dimianhualijineng1 " +
            "dimianshangti dimianshouji dimianshouzhongji duoshan fangun fangyu_start fuhuo gongji01 gongji02 hit " +
            "jian_daiji jian_daijimm jian_daijinvjisi jianfangyuduoshan jianfangyuqingshouji jianfangyuzhongshouji " +
            "jipao_kongshou jipao_najian jumpdaiji jumpluodi jumpqitiao kaijiguan kaijiguanxunhuan kongshouzou " +
            "kongshouzoumm kongzhong_zhongjieji kongzhongcaita kongzhongdaiji kongzhongerliantiao1 kongzhongerliantiao2 " +
            "kongzhonghuali2 kongzhonghuali_1 kongzhonghualijineng_2 kongzhongshouji kongzhongshouzhongji kongzhongxiapi_3 " +
            "laguai luanwu_01 luanwu_02 luodi najianpao najianzou najianzoumm pajinqu paobu_jiting paoting paozhuanshen " +
            "paqiang putongdaiji putonggongji1 putonggongji2 putonggongji3 putonggongji4 putonggongji5 qiangfangyu_xunhuan " +
            "qiangfangyufanji qiangfangyuqingshouji qiangfangyuzhongshouji quan_shanbi quan_zuhe5_3 run shoushi " +
            "shouzhongjiqishen1 shuangchi_fangyu_start shuangchi_fangyuqingshouji shuangchi_fangyuzhongshouji " +
            "shuangchi_zhonggongji2 siwang2 siwang_quan sizu_touji stand tiaoyue tiaoyuefangun touji tufutouji tuimen walk " +
            "xiahua_hit xiuxiandaiji xuanyun xuligongji_01 zhanbai_1 zhanbai_2 zhanbai_3 zhengtuo zhonggongji_1 " +
            "zhongjieji_KongZhong_1 zhouyin_xueyong zouhou zoulufl zouqian zouyou zouzuo zuhe3_1 siwang1";

        /// <summary>Clips whose scripts wait past 1 s (Js's swing hits at 1.1–1.25 s of gongji01).</summary>
        static readonly System.Collections.Generic.Dictionary<string, float> ClipLengths = new System.Collections.Generic.Dictionary<string, float>
        {
            { "gongji01", 1.6f }, { "gongji02", 3.3f }, { "putonggongji2", 1.3f }, { "putonggongji3", 2.1f },
            { "paobu_jiting", 1.2f }, { "zhengtuo", 1.7f }, { "tuimen", 3.5f },
            { "siwang1", 2.5f }, { "siwang2", 2.5f }, { "siwang_quan", 2.5f },
        };

        /// <summary>Placeholder art for an animation asset the scripts load (Resources.Load(path)'s Animation clip), of the given length.</summary>
        public static void ClipAsset(string path, string clip, float length)
        {
            Resources.RegisterPrefab(path, p =>
            {
                var anim = p.AddComponent<Animation>();
                anim.clip = new AnimationClip(clip, length);
            });
        }

        /// <summary>An Animation with the placeholder clips a model would carry.</summary>
        public static Animation Animated(GameObject go)
        {
            var anim = go.AddComponent<Animation>();
            foreach (var name in ClipNames.Split(' '))
            {
                float length;
                anim.AddClip(new AnimationClip(name, ClipLengths.TryGetValue(name, out length) ? length : 1f), name);
            }
            return anim;
        }

        /// <summary>A new child object of <paramref name="parent"/> carrying a <typeparamref name="T"/>.</summary>
        public static T Child<T>(Transform parent, string name) where T : Component
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent, false);
            return go.GetComponent<T>() ?? go.AddComponent<T>();
        }

        /// <summary>
        /// What the title scene leaves running (the Steam user, DataMgr with the tables loaded after the build, and the
        /// input bindings on its object), the message box of the in-game UI and the level's main camera.
        /// </summary>
        public static void Basics()
        {
            loadTables = true;
            new Facepunch.Steamworks.Client(Start.Program.SteamAppId);
            ConstData.SetUserId(Facepunch.Steamworks.Client.Instance.SteamId);
            var dm = new GameObject("DataMgr");
            dm.AddComponent<DataMgr>();
            dm.AddComponent<Setting_Input>();
            dm.AddComponent<JoyStickMapping>();
            MessageBox();
            var cam = new GameObject("Main Camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.transform.position = new Vector3(0, 3, -8);
        }

        /// <summary>The nan1 hero "fj" with the components a story level gives it.</summary>
        public static GameObject Hero(Vector3 position)
        {
            var zhujue = new GameObject("zhujue");
            var go = new GameObject("fj");
            go.transform.SetParent(zhujue.transform, false);
            go.tag = "Player";
            go.transform.position = position;
            Animated(go);
            var cc = go.AddComponent<CharacterController>();
            cc.height = 2f; cc.radius = 0.4f; cc.center = new Vector3(0, 1, 0);
            go.AddComponent<NavMeshAgent>();
            go.AddComponent<AudioSource>();
            go.AddComponent<LegAnimator>();
            go.AddComponent<PersonAnimation_nan1>();
            go.AddComponent<PersonAttack_nan1>();
            go.AddComponent<PersonHit_nan1>();
            go.AddComponent<caozuo_nan1>();
            go.AddComponent<caozuo_nan1ai>().enabled = false;
            var wuqi = new GameObject("wuqi_nan1");
            wuqi.transform.SetParent(go.transform, false);
            var box = wuqi.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.enabled = false;
            var attack = go.GetComponent<PersonAttack_nan1>();
            attack.wuqi = wuqi;
            attack.wuqi_model = new GameObject("wuqi_model");
            attack.wuqi_model.transform.SetParent(go.transform, false);
            attack.wuqijianqiao_model = new GameObject("wuqijianqiao_model");
            attack.wuqijianqiao_model.transform.SetParent(go.transform, false);
            attack.fangli_model = new GameObject("fangli_model");
            attack.fangli_model.transform.SetParent(zhujue.transform, false);
            attack.fangli_model.SetActive(false);
            // The camera rig: guai finds it by name and reads the played hero from MouseLookcc.person.
            var target = new GameObject("target");
            target.transform.position = position + new Vector3(0, 1, -6);
            target.AddComponent<MouseLookcc>().person = go;
            target.GetComponent<MouseLookcc>().enabled = false;
            go.GetComponent<PersonAnimation_nan1>().target = target.transform;
            go.GetComponent<PersonAnimation_nan1>().target_xunlu = target;
            return go;
        }

        /// <summary>
        /// An enemy group (guai) holding one sword-and-shield enemy Js at <paramref name="position"/>,
        /// facing -z; guai's Start hands the enemy its targets and registers it in zhuangtai.houzi_all.
        /// </summary>
        public static GameObject Js(Vector3 position)
        {
            var group = new GameObject("guai");
            var g = group.AddComponent<guai>();
            group.AddComponent<lianjicc>();
            // The group's loot table (wupin.open rolls it when one of its enemies dies).
            group.AddComponent<wupin>().wupincc = new[]
            {
                Resources.RegisterPrefab("test/diaoluo_jiaxue", p => { }),
                Resources.RegisterPrefab("test/diaoluo_nuqi", p => { }),
            };
            g.nojishi = true;
            var js = new GameObject("js");
            js.transform.SetParent(group.transform, false);
            js.transform.position = position;
            js.transform.rotation = Quaternion.Euler(0, 180, 0);
            Animated(js);
            var body = new GameObject("body");
            body.transform.SetParent(js.transform, false);
            body.AddComponent<SkinnedMeshRenderer>();
            var cc = js.AddComponent<CharacterController>();
            cc.height = 2f; cc.radius = 0.5f; cc.center = new Vector3(0, 1, 0);
            // The agent is off in the prefab: JsCaozuo switches it on only to path-find from afar.
            js.AddComponent<NavMeshAgent>().enabled = false;
            js.AddComponent<AudioSource>();
            js.AddComponent<JsAnimation>().body = body;
            js.AddComponent<JsAttack>();
            js.AddComponent<JsCaozuo>();
            var hit = js.AddComponent<JsHit>();
            hit.xiangjitarget = GameObject.Find("target");
            hit.shoujiyinxiao = new GameObject("shoujiyinxiao");
            hit.shoujiyinxiao.AddComponent<AudioSource>();
            hit.shoujiyinxiao.AddComponent<shouji_muisc>();
            js.AddComponent<xuetiao_js_dao>();
            // The essence orbs the enemy lets out when it dies (jinghua_open), aimed at its target.
            var orbs = new GameObject("jingyuan");
            orbs.transform.SetParent(group.transform, false);
            var open = orbs.AddComponent<jinghua_open>();
            open.jinghua_num = 3;
            open.jinghua_obj = Resources.RegisterPrefab("test/jinghua", p => { });
            open.jinghua_objlv = Resources.RegisterPrefab("test/jinghualv", p => { });
            hit.jingyuan = orbs;
            hit.qteanniu = new GameObject("qteanniu");
            hit.qteanniu.transform.SetParent(js.transform, false);
            hit.xueji3 = Resources.RegisterPrefab("test/xueji3", p => p.AddComponent<xueji1>());
            Prefabs(hit);
            g.zhixiang = new GameObject("zhixiang");
            g.zhixiang.transform.SetParent(group.transform, false);
            g.zhixiangjuli = new GameObject("zhixiangjuli");
            g.zhixiangjuli.transform.SetParent(g.zhixiang.transform, false);
            g.zhuangqiang = new GameObject("zhuangqiang");
            g.zhuangqiang.AddComponent<MeshRenderer>();
            g.zhuangqiang1 = new GameObject("zhuangqiang1");
            g.zhuangqiang1.AddComponent<MeshRenderer>();
            var wuqi = new GameObject("wuqi_js");
            wuqi.transform.SetParent(js.transform, false);
            var box = wuqi.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.enabled = false;
            js.GetComponent<JsAttack>().wuqi = wuqi;
            g.houzi = new[] { js };
            return js;
        }

        /// <summary>
        /// The effect prefabs a scene assigns to a script (its still-empty GameObject fields): blank
        /// prefabs here, one per field.
        /// </summary>
        public static void Prefabs(Component c)
        {
            foreach (var f in c.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                if (f.FieldType == typeof(GameObject) && f.GetValue(c) as GameObject == null)
                    f.SetValue(c, Resources.RegisterPrefab("test/" + c.GetType().Name + "/" + f.Name, p => { }));
        }

        /// <summary>A trigger box named <paramref name="name"/> (world size <paramref name="size"/>) at <paramref name="position"/>.</summary>
        public static GameObject Trigger(string name, Vector3 position, Vector3 size)
        {
            var go = new GameObject(name);
            go.transform.position = position;
            var box = go.AddComponent<BoxCollider>();
            box.size = size;
            box.isTrigger = true;
            return go;
        }

        /// <summary>A progress count of an achievement (Achievement.ListAll).</summary>
        public static int AchievementCount(int id)
        {
            foreach (var list in Achievement.ListAll)
                foreach (var a in list)
                    if (a.id == id) return a.reachCurrent;
            return -1;
        }

        /// <summary>
        /// The message box every UI scene holds (MsgBoxMgr/MsgBox): a one- and a two-button row and
        /// the auto-hiding notice (child 0 text, 1 quality frame, 2 image with its text). Inactive.
        /// </summary>
        public static MsgBox MessageBox()
        {
            return Start.Scenes.MessageBox(new GameObject("Canvas").transform);
        }

        /// <summary>
        /// From the spot in front of the enemy, starts nan1's first sword swing (as the AI and the
        /// combos set it). The step each swing takes is undone first: the stand-in's controllers do
        /// not stop at each other.
        /// </summary>
        public static void Swing(GameObject fj)
        {
            fj.transform.position = Vector3.zero;
            fj.transform.rotation = Quaternion.identity;
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack1;
            fj.GetComponent<Animation>()["putonggongji1"].time = 0f;
        }

        /// <summary>An enemy group (guai, with its combo count and its loot table of one drop) and the walls and markers it shows.</summary>
        public static GameObject Group()
        {
            var group = new GameObject("guai");
            var g = group.AddComponent<guai>();
            g.nojishi = true;
            group.AddComponent<lianjicc>();
            group.AddComponent<wupin>().wupincc = new[] { Resources.RegisterPrefab("test/diaoluo_jiaxue", p => { }) };
            g.zhixiang = Child<Transform>(group.transform, "zhixiang").gameObject;
            g.zhixiangjuli = Child<Transform>(g.zhixiang.transform, "zhixiangjuli").gameObject;
            g.zhuangqiang = Child<MeshRenderer>(group.transform, "zhuangqiang").gameObject;
            g.zhuangqiang1 = Child<MeshRenderer>(group.transform, "zhuangqiang1").gameObject;
            return group;
        }

        /// <summary>The object enemies aim at (GameObject.Find("gongjimubiao")).</summary>
        public static void AttackMarker() { new GameObject("gongjimubiao"); }
    }
}
