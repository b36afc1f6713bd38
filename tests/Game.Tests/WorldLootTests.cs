using System.Linq;
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Loot: picking up a drop (wupindiaoluo: E near a glowing drop, the hero stoops, the item
    /// is counted), essence orbs flying to the hero (money), the loot roll (wupin.open),
    /// chests (kaibaoxiang: E in front of a chest, the hero opens it, out come its orbs and
    /// its ambush), the shield bubble's glow (welnetro_fanghuzhao).
    /// </summary>
    public class WorldLootTests : WorldTest
    {
        GameObject fj;

        void Level()
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
            });
        }

        /// <summary>A drop prefab as the levels have them: body, box, glow and burst effects, the reward named by its field "name".</summary>
        static GameObject DropPrefab(string reward, bool essence)
        {
            return Resources.RegisterPrefab("test/diaoluo_" + reward, p =>
            {
                p.AddComponent<Rigidbody>();
                p.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
                var drop = p.AddComponent<wupindiaoluo>();
                drop.name = reward;
                drop.jingyuan = essence;
                drop.jingyuanpd = essence;
                drop.texiao = new GameObject("texiao");
                drop.texiao.transform.SetParent(p.transform, false);
                drop.texiaoyouhua = new GameObject("texiaoyouhua");
                drop.texiaoyouhua.transform.SetParent(p.transform, false);
                drop.baofa = Resources.RegisterPrefab("test/baofa", b => { });
                drop.ui_jianqi = new Texture2D();
            });
        }

        [Fact]
        public void PickingUpAKeyCountsIt()
        {
            Level();
            var key = Object.Instantiate(DropPrefab("yaoshi", false), new Vector3(0, 0.2f, 0.8f), Quaternion.identity);
            // It glows once it has settled; then E picks it up.
            Assert.True(RunUntil(() => key.GetComponent<wupindiaoluo>().texiao.activeSelf, 120), "the drop glows\n" + Errors);
            int keys = zhuangtai.menyaoshi;
            Input.SetKey(KeyCode.E, true);
            PlayerLoop.Frame();
            Input.SetKey(KeyCode.E, false);
            Assert.Equal(PersonAttack_nan1.Hero_Attack.shiqu, fj.GetComponent<PersonAttack_nan1>().state);
            Assert.True(RunUntil(() => key == null, 60), "picked up\n" + Errors);
            Assert.Equal(keys + 1, zhuangtai.menyaoshi);
            Assert.Equal(1, Item.GetItemCount(10009));

            // Out of reach, E does not stoop.
            var far = Object.Instantiate(DropPrefab("yaoshi", false), new Vector3(0, 0.2f, 4f), Quaternion.identity);
            PlayerLoop.Frames(120);
            Input.SetKey(KeyCode.E, true);
            PlayerLoop.Frame();
            Input.SetKey(KeyCode.E, false);
            PlayerLoop.Frames(60);
            Assert.True(far != null);
            Assert.Equal(1, Item.GetItemCount(10009));
        }

        [Fact]
        public void EssenceOrbsFlyToTheHeroAsMoney()
        {
            Level();
            int money = Item.GetItemCount(10001);
            var orb = Object.Instantiate(DropPrefab("jingyuan", true), new Vector3(2, 0.5f, 2), Quaternion.identity);
            Assert.True(RunUntil(() => orb == null, 900), "the orb reached the hero: " + (orb ? orb.transform.position.ToString() : "") + "\n" + Errors);
            Assert.Equal(money + 5, Item.GetItemCount(10001));
        }

        [Fact]
        public void OpeningAChestLetsOutItsOrbsAndAmbush()
        {
            // The opening clip runs past the lid's 1.05 s moment; the chest's map marker follows it.
            WorldScene.ClipAsset("dongzuo/zhujuenew/fangjin@kaixiangzi", "kaixiangzi", 1.6f);
            Resources.RegisterPrefab("ditunew/ditu_baoxiang", p => p.AddComponent<gensui_new>());
            kaibaoxiang chest = null;
            GameObject ambush = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                Camera.main.gameObject.AddComponent<CameraShake>();
                fj = WorldScene.Hero(Vector3.zero);
                var go = new GameObject("baoxiang");
                go.transform.position = new Vector3(0, 0, 1.5f);
                go.transform.eulerAngles = new Vector3(0, 180, 0);
                go.AddComponent<AudioSource>();
                chest = go.AddComponent<kaibaoxiang>();
                chest.kaiqipos = new GameObject("kaiqipos");
                chest.kaiqipos.transform.position = new Vector3(0, 0, 0.5f);
                chest.xiangzigai_open = new GameObject("xiangzigai_open");
                chest.xiangzigai_open.SetActive(false);
                chest.xiangzigai_close = new GameObject("xiangzigai_close");
                chest.jinghua_obj = Resources.RegisterPrefab("test/jinghuaqishou", p => { });
                chest.jinghua_num = 4;
                chest.jinghua_dis = 0.2f;
                ambush = new GameObject("shuaguai");
                ambush.SetActive(false);
                chest.shuaguai = ambush;
            });
            // Standing behind the chest (facing its way) there is no prompt: E does nothing.
            fj.transform.eulerAngles = new Vector3(0, 180, 0);
            Input.SetKey(KeyCode.E, true);
            PlayerLoop.Frame();
            Input.SetKey(KeyCode.E, false);
            PlayerLoop.Frames(100);
            Assert.False(chest.xiangzigai_open.activeSelf);

            fj.transform.eulerAngles = Vector3.zero;
            PlayerLoop.Frame();
            Input.SetKey(KeyCode.E, true);
            PlayerLoop.Frame();
            Input.SetKey(KeyCode.E, false);
            Assert.Equal(PersonAttack_nan1.Hero_Attack.kaixiangzi, fj.GetComponent<PersonAttack_nan1>().state);
            Assert.True(RunUntil(() => chest.xiangzigai_open.activeSelf, 120), "the lid opens\n" + Errors);
            Assert.False(chest.xiangzigai_close.activeSelf);
            Assert.True(ambush.activeSelf);
            Assert.Equal(4, Object.FindObjectsOfType<Transform>().Count(t => t.name == "jinghuaqishou(Clone)"));
        }

        /// <summary>A shield bubble (welnetro_fanghuzhao) faded out while there is no shield; a new shield glows again as its material does.</summary>
        [Fact]
        public void ShieldGlowsAgainAfterFadingOut()
        {
            Level();
            var shield = new GameObject("fanghuzhao").AddComponent<welnetro_fanghuzhao>();
            shield.qiu = WorldScene.Child<MeshRenderer>(shield.transform, "qiu").gameObject;
            var glow = shield.qiu.GetComponent<Renderer>().material;
            glow.SetFloat("_GlowStrength", 0.5f);
            shield.lizi1 = WorldScene.Child<ParticleEmitter>(shield.transform, "lizi1").gameObject;
            shield.lizi2 = WorldScene.Child<ParticleEmitter>(shield.transform, "lizi2").gameObject;
            shield.lizibaofa = WorldScene.Child<ParticleSystem>(shield.transform, "lizibaofa").gameObject;
            shield.lizibaofaloop = WorldScene.Child<ParticleSystem>(shield.transform, "lizibaofaloop").gameObject;
            shield.targetfj = shield.targetfl = fj;
            PlayerLoop.Frames(60);
            Assert.True(glow.GetFloat("_GlowStrength") < 0.01f, "faded out");
            zhuangtai.fanghuzhaonum = 3;
            PlayerLoop.Frames(60);
            Assert.InRange(glow.GetFloat("_GlowStrength"), 0.45f, 0.5f);
        }

        [Fact]
        public void LootRoll()
        {
            Level();
            var table = new GameObject("guai").AddComponent<wupin>();
            table.wupincc = new[] { DropPrefab("yaoshi", false), Resources.RegisterPrefab("test/wupin1", p => { }), DropPrefab("canye", false) };
            int Drops() => Object.FindObjectsOfType<wupindiaoluo>().Length;

            // A sure roll drops from the table each time, except that the entry "wupin1" drops nothing; the last entry drops too.
            Random.InitState(1);
            for (int i = 0; i < 20; i++) table.open(fj.transform, 1f);
            var dropped = Object.FindObjectsOfType<wupindiaoluo>();
            Assert.InRange(dropped.Length, 1, 19);
            Assert.All(dropped, d => Assert.Contains(d.name, new[] { "yaoshi", "canye" }));
            Assert.Contains(dropped, d => d.name == "canye");
            Assert.DoesNotContain(Object.FindObjectsOfType<Transform>(), t => t.name == "wupin1(Clone)");

            // A zero chance or a table marked budiao drops nothing.
            int before = Drops();
            for (int i = 0; i < 20; i++) table.open(fj.transform, 0f);
            table.budiao = true;
            for (int i = 0; i < 20; i++) table.open(fj.transform, 1f);
            Assert.Equal(before, Drops());
        }
    }
}
