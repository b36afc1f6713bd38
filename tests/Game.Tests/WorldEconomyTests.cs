using System;
using System.Linq;
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Economy, settings, tutorial, pop-ups and gear in the world: picking up a life or rage
    /// drop (wupindiaoluo), buying a trap (jiguan_fangzhi_bushoujia) or a furnace
    /// (jiguan_fangzhi_fangyuta), the altar trade (lingxujitan_zhulin), the in-level
    /// settings (huamianshezhi, huamianshezhi_gaoji, xiangjishezhi, bjyinyueshezhi), a tutorial
    /// prompt (xinshoujiaoxue), a pop-up (tanchukuang_mimifangqi), the worn outfit on the
    /// hero (zhuangtai_zhuangbei).
    /// </summary>
    public class WorldEconomyTests : WorldTest
    {
        GameObject fj;

        void Level(Action build = null)
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                build?.Invoke();
            });
        }

        /// <summary>One push of the pad's stick along <paramref name="axis"/>, back to the centre.</summary>
        static void Stick(string axis, float value)
        {
            Input.SetAxis(axis, value);
            PlayerLoop.Frame();
            Input.SetAxis(axis, 0f);
            PlayerLoop.Frame();
        }

        /// <summary>A life or rage drop as an enemy's loot table holds it: thrown up, glowing once settled, then drawn to the hero.</summary>
        static GameObject Orb(string reward, bool life)
        {
            return Resources.RegisterPrefab("test/diaoluo_" + reward, p =>
            {
                p.AddComponent<Rigidbody>();
                p.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
                var drop = p.AddComponent<wupindiaoluo>();
                drop.name = reward;
                drop.jingyuan = true;
                drop.jiaxuepd = life;
                drop.nuqipd = !life;
                drop.texiao = WorldScene.Child<Transform>(p.transform, "texiao").gameObject;
                drop.texiaoyouhua = WorldScene.Child<Transform>(p.transform, "texiaoyouhua").gameObject;
                drop.baofa = Resources.RegisterPrefab("test/baofa", b => { });
                drop.ui_jianqi = new Texture2D();
            });
        }

        [Fact]
        public void LifeAndRageDropsRefillTheHero()
        {
            Level();
            zhuangtai.life_nan1 = 10f;
            zhuangtai.nuqi_nan1 = 0f;
            var life = UnityEngine.Object.Instantiate(Orb("jiaxue", true), new Vector3(0.5f, 0.3f, 0.5f), Quaternion.identity);
            var rage = UnityEngine.Object.Instantiate(Orb("nuqi", false), new Vector3(3f, 0.3f, 3f), Quaternion.identity);
            Assert.True(RunUntil(() => life == null && rage == null, 900), "both drops reached the hero\n" + Errors);
            Assert.Equal(13.5f, zhuangtai.life_nan1);
            Assert.Equal(4f, zhuangtai.nuqi_nan1);
        }

        /// <summary>Blood (item 10001) as the save holds it, mirrored in zhuangtai.jingyuan as the level's start does.</summary>
        static void Blood(int count)
        {
            Item.ChangeItemCount(10001, count - Item.GetItemCount(10001), false);
            zhuangtai.jingyuan = Item.GetItemCount(10001);
        }

        [Fact]
        public void BuyingATrapOrAFurnaceSpendsBloodAndPlacesIt()
        {
            // The trap bar: key 1 (Left) while idle, the trap appears in front once the stoop passes 0.3 s.
            Level(() => WorldScene.Prefabs(fj.AddComponent<jiguan_fangzhi_bushoujia>()));
            var bar = fj.GetComponent<jiguan_fangzhi_bushoujia>();
            Blood(120);
            Press(KeyCode.Alpha1);
            Assert.True(RunUntil(() => zhuangtai.jingyuan < 120, 60), "bought\n" + Errors);
            Assert.Equal(70, zhuangtai.jingyuan);
            Assert.Equal(70, Item.GetItemCount(10001));
            var trap = GameObject.Find(bar.bushoujia1.name + "(Clone)");
            Assert.NotNull(trap);
            Assert.Equal(1.58f, trap.transform.position.z, 2);
            // The next costs 65: with 70 left it still sells, then 80 is more than 5.
            PlayerLoop.Frames(60);
            Press(KeyCode.Alpha1);
            Assert.True(RunUntil(() => zhuangtai.jingyuan == 5, 60), "second trap\n" + Errors);
            PlayerLoop.Frames(60);
            Press(KeyCode.Alpha1);
            PlayerLoop.Frames(60);
            Assert.Equal(5, zhuangtai.jingyuan);
            Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == trap.name));

            // The furnace: hold key 1, the hero prays (cundang) and past 1.38 s the furnace stands
            // in front of him, its scripts told its kind and lifetime; 250 paid.
            WorldScene.ClipAsset("dongzuo/zhujuenew/fangjin@cundang", "cundang", 2.5f);
            var furnace = Resources.RegisterPrefab("test/wanfalu", p =>
            {
                p.AddComponent<YaoluCaozuo>().enabled = false;
                p.AddComponent<jiguan_fangyuta>().enabled = false;
            });
            Level(() =>
            {
                var tower = fj.AddComponent<jiguan_fangzhi_fangyuta>();
                tower.red = new GameObject("red"); tower.blue = new GameObject("blue"); tower.green = new GameObject("green");
                tower.red_caizhi = new Material(); tower.blue_caizhi = new Material(); tower.green_caizhi = new Material();
                tower.shengcheng = furnace;
                tower.jiangdinandu = new GameObject("jiangdinandu");
                tower.jiangdinandu.SetActive(false);
            });
            Blood(300);
            Input.SetKey(KeyCode.Alpha1, true);
            Assert.True(RunUntil(() => zhuangtai.jingyuan < 300, 150), "summoned\n" + Errors);
            Input.SetKey(KeyCode.Alpha1, false);
            Assert.Equal(50, Item.GetItemCount(10001));
            var placed = GameObject.Find("wanfalu(Clone)");
            Assert.Equal(new Vector3(0, -0.4f, 1.18f).ToString(), placed.transform.position.ToString());
            Assert.Equal(1, placed.GetComponent<YaoluCaozuo>().zhonglei);
            Assert.Equal(50f, placed.GetComponent<jiguan_fangyuta>().xiaoshitime);
        }

        [Fact]
        public void TheAltarTradesARuneForAStatBoost()
        {
            // The prayer clip runs past the altar's 1–1.25 s moment.
            WorldScene.ClipAsset("dongzuo/zhujuenew/fangjin@cundang", "cundang", 2.5f);
            lingxujitan_zhulin altar = null;
            Level(() =>
            {
                var go = new GameObject("lingxujitan");
                go.transform.position = new Vector3(0, 0, 1.5f);
                altar = go.AddComponent<lingxujitan_zhulin>();
                altar.fj = fj;
                altar.lizi = WorldScene.Child<ParticleSystem>(go.transform, "lizi").gameObject;
                altar.light1 = WorldScene.Child<Light>(go.transform, "light1").gameObject;
                altar.light2 = WorldScene.Child<Light>(go.transform, "light2").gameObject;
                altar.light2.AddComponent<LightShake>();
                altar.muisc1 = WorldScene.Child<AudioSource>(go.transform, "muisc1").gameObject;
                altar.muisc2 = WorldScene.Child<AudioSource>(go.transform, "muisc2").gameObject;
                altar.zhouyin_xjtarget = WorldScene.Child<Transform>(go.transform, "zhouyin_xjtarget").gameObject;
                WorldScene.Prefabs(altar);
            });
            RuneSkill.LearnSkill(10028);
            var levels = RuneSkill.ListAll.ToDictionary(r => r, r => r.level);
            float life = zhuangtai.lifemax_nan1, rage = zhuangtai.nuqimax_nan1, attack = zhuangtai.gongji_shixue2, defence = zhuangtai.fangyu_shixue2;

            // E at the altar: the hero prays; this roll of the altar's 18 effects is 0, a stat boost.
            UnityEngine.Random.InitState(11);
            Press(KeyCode.E);
            Assert.Equal(PersonAttack_nan1.Hero_Attack.qidao, fj.GetComponent<PersonAttack_nan1>().state);
            Assert.True(RunUntil(() => MsgBoxMgr.Instance.msgBox.gameObject.activeSelf, 120), "the offer\n" + Errors);
            Assert.StartsWith("随机减少某个嗜血印技能1级", MsgBoxMgr.Instance.msgBox.txtMsg.text);
            Assert.True(zhuangtai.ui);

            // Accept: the rune loses its level and the next box names the boost; OK applies it.
            Press(KeyCode.Return);
            Assert.True(RunUntil(() => MsgBoxMgr.Instance.msgBox.gameObject.activeSelf, 30), "the result\n" + Errors);
            var rune = Assert.Single(RuneSkill.ListAll, r => r.level != levels[r]);
            Assert.Equal(levels[rune] - 1, rune.level);
            string result = MsgBoxMgr.Instance.msgBox.txtMsg.text;
            Assert.StartsWith("减少嗜血印：" + rune.title + "1级\n获得", result);
            Press(KeyCode.Return);
            float gained = (zhuangtai.lifemax_nan1 - life) + (zhuangtai.nuqimax_nan1 - rage) + (zhuangtai.gongji_shixue2 - attack) + (zhuangtai.fangyu_shixue2 - defence);
            Assert.Contains("获得" + gained + "点", result);
            Assert.InRange(gained, 10f, 79f);
            Assert.False(zhuangtai.ui);
            // The altar dims and is spent.
            Assert.True(RunUntil(() => !altar.enabled, 120), "the altar is used up\n" + Errors);
        }

        /// <summary>The art a scene gives a screen script (its still-empty texture, style and skin fields): blank ones here.</summary>
        static T Art<T>(T c) where T : Component
        {
            foreach (var f in typeof(T).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                if (f.GetValue(c) != null) continue;
                if (f.FieldType == typeof(Texture2D) || f.FieldType == typeof(Texture)) f.SetValue(c, new Texture2D());
                else if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle { hover = new GUIStyleState { background = new Texture2D() } });
                else if (f.FieldType == typeof(GUISkin)) f.SetValue(c, ScriptableObject.CreateInstance<GUISkin>());
            }
            return c;
        }

        /// <summary>
        /// A level (its scene state zhuangtai) with the in-level settings screen (huamianshezhi with
        /// its quality row huamianshezhi_gaoji, closed), the camera's graphics script xiangjishezhi,
        /// the menu sounds and a music source that follows the music volume.
        /// </summary>
        GameObject SettingsLevel(out AudioSource music)
        {
            GameObject screen = null;
            AudioSource source = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                Camera.main.gameObject.AddComponent<xiangjishezhi>();
                Start.Scenes.LevelState(Camera.main.gameObject);
                new GameObject("huiche_muisc").AddComponent<AudioSource>();
                new GameObject("esc_muisc").AddComponent<AudioSource>();
                var bgm = new GameObject("bjyinyue");
                source = bgm.AddComponent<AudioSource>();
                bgm.AddComponent<bjyinyueshezhi>().yinyue = true;
                screen = new GameObject("huamianshezhi");
                screen.SetActive(false);
                Art(screen.AddComponent<huamianshezhi>()).xitongcaidan = new GameObject("xitongcaidan");
                Art(screen.AddComponent<huamianshezhi_gaoji>());
            });
            music = source;
            return screen;
        }

        [Fact]
        public void SettingsAreSavedAndReadBackNextTime()
        {
            QualitySettings.SetQualityLevel(3);
            AudioSource music;
            var screen = SettingsLevel(out music);
            // The system menu opens the screen; rows (stepped with the pad's stick): 1 brightness,
            // 2 quality, … 7 subtitles.
            screen.SetActive(true);
            PlayerLoop.Frame();
            Assert.Contains("画面品质:优良的", GUI.DrawnTexts);
            Stick("Vertical", -1);
            Stick("Horizontal", -1);
            Assert.Contains("画面品质:普通", GUI.DrawnTexts);
            for (int i = 0; i < 5; i++) Stick("Vertical", -1);
            Press(KeyCode.Return);
            // Esc saves and goes back to the system menu.
            Press(KeyCode.Escape);
            Assert.False(screen.activeSelf);
            Assert.True(screen.GetComponent<huamianshezhi>().xitongcaidan.activeSelf);
            Assert.Equal(2, zhuangtai.shezhi);
            Assert.True(zhuangtai.zimu);
            Assert.Equal("true", PlayerPrefs.GetString("zimu"));
            // The camera applies the quality; the music plays at the music setting.
            PlayerLoop.Frame();
            Assert.Equal(2, QualitySettings.GetQualityLevel());
            Assert.Equal(0.958f * UI_SettingDetail.BackgroundMusic, music.volume, 3);

            // The next level starts on the saved quality and its screen shows it.
            screen = SettingsLevel(out music);
            Assert.Equal(2, zhuangtai.shezhi);
            screen.SetActive(true);
            PlayerLoop.Frame();
            Assert.Contains("画面品质:普通", GUI.DrawnTexts);
        }

        [Fact]
        public void ASlowFrameRateLowersTheQualityOnceWithANotice()
        {
            // Ultra on a machine that runs at 18 frames a second, the option ticked in the settings (zimu).
            QualitySettings.SetQualityLevel(5);
            AudioSource music;
            SettingsLevel(out music);
            var tck = new GameObject("tck");
            tck.AddComponent<AudioSource>();
            Art(tck.AddComponent<tanchukuang>());
            Camera.main.GetComponent<xiangjishezhi>().tck = tck;
            new GameObject("fps").AddComponent<fps>();
            zhuangtai.zimu = true;
            PlayerLoop.frameStep = 1f / 18f;
            Assert.Equal(5, zhuangtai.shezhi);

            // Some 700 frames below 32 fps (the level also slows the game to 0.6): the quality drops
            // three steps and the banner says why.
            Assert.True(RunUntil(() => zhuangtai.shezhi != 5, 800), "lowered\n" + Errors);
            Assert.Equal(2, zhuangtai.shezhi);
            Assert.True(RunUntil(() => GUI.DrawnTexts.Contains("当前帧数低于35帧，系统自动降低了您的游戏画质~"), 30), "the notice\n" + Errors);
            Assert.Equal(2, QualitySettings.GetQualityLevel());
            // Once only: the banner goes and the quality stays.
            PlayerLoop.Frames(400);
            Assert.Equal(2, zhuangtai.shezhi);
            Assert.False(tck.GetComponent<tanchukuang>().open);
        }

        [Fact]
        public void ATutorialPromptPausesUntilItIsAnswered()
        {
            GameObject next = null;
            Level(() =>
            {
                var go = WorldScene.Trigger("xinshoujiaoxue", new Vector3(0, 1, 3), new Vector3(4, 2, 1));
                go.AddComponent<AudioSource>();
                var lesson = Art(go.AddComponent<xinshoujiaoxue>());
                lesson.hardccccccc = true;
                lesson.wenzi = "按ESC继续";
                next = new GameObject("jiaoxuenew");
                next.SetActive(false);
                lesson.jiaoxuenew = next;
            });
            // Walking in: a second later the game stops and the lesson shows.
            Input.SetKey(KeyCode.W, true);
            Assert.True(RunUntil(() => Time.timeScale == 0f, 180), "paused\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            PlayerLoop.Frame();
            Assert.True(zhuangtai.ui);
            Assert.Contains("按ESC继续", GUI.DrawnTexts);
            PlayerLoop.Frames(30);
            Assert.Equal(0f, Time.timeScale);

            // Esc passes it: the game goes on, the next lesson comes, this one is gone.
            Press(KeyCode.Escape);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(zhuangtai.ui);
            Assert.True(next.activeSelf);
            Assert.Null(GameObject.Find("xinshoujiaoxue"));
            Assert.DoesNotContain("按ESC继续", GUI.DrawnTexts);
        }

        [Fact]
        public void LosingASecretRealmAsksToRetryOrGoBack()
        {
            bool story = false;
            UnityEngine.SceneManagement.SceneManager.RegisterScene("sence_test_juqing", () => story = true);
            GameObject popup = null, lost = null;
            Level(() =>
            {
                Start.Scenes.LevelState(Camera.main.gameObject);
                new GameObject("tck").AddComponent<AudioSource>();
                new GameObject("huiche_muisc").AddComponent<AudioSource>();
                new GameObject("esc_muisc").AddComponent<AudioSource>();
                popup = new GameObject("tanchukuang_mimifangqi");
                var box = Art(popup.AddComponent<tanchukuang_mimifangqi>());
                box.wenzi = "挑战失败，是否重新挑战？";
                box.fanhuijuqing = "sence_test_juqing";
                popup.SetActive(false);
                // The level turns its failure object on when the hero loses.
                lost = new GameObject("mimiguanqia_shibai");
                lost.SetActive(false);
                var shibai = lost.AddComponent<mimiguanqia_shibai>();
                shibai.fangqi = popup;
                shibai.changjingname = "sence_test";
            });
            lost.SetActive(true);

            // The screen darkens; after 3 s the game stops and asks.
            Assert.True(RunUntil(() => popup.activeSelf, 240), "asked\n" + Errors);
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal("sence_test", popup.GetComponent<tanchukuang_mimifangqi>().jixutiaozhan);
            Assert.True(RunUntil(() => GUI.DrawnTexts.Contains("挑战失败，是否重新挑战？"), 30), "the question shows\n" + Errors);

            // The second choice goes back to the story.
            Press(KeyCode.RightArrow);
            Assert.Equal(2, popup.GetComponent<tanchukuang_mimifangqi>().num);
            Press(KeyCode.Return);
            PlayerLoop.Frame();
            Assert.True(story, "back in the story\n" + Errors);
            Assert.Equal("sence_test_juqing", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void TheWornOutfitShowsOnTheHero()
        {
            // The title has loaded the tables; the save dresses the chain mail (30002, 锁子甲).
            WorldScene.Load("title_test", WorldScene.Basics);
            Equipment.listDressed[3] = Equipment.PickEquip(3000201, false);
            Resources.RegisterPrefab("juese/youhuantaozhuangnew", Outfit);
            Resources.RegisterPrefab("juese/fangjin_junzhuang", Outfit);
            zhuangtai_zhuangbei gear = null;
            GameObject plain = null, chainMail = null;
            WorldScene.Load("sence_test", () =>
            {
                var cam = new GameObject("Main Camera");
                cam.tag = "MainCamera";
                cam.AddComponent<Camera>();
                fj = WorldScene.Hero(Vector3.zero);
                // The hero's model: the plain outfit with its body parts, the set models beside it.
                var anim = fj.GetComponent<PersonAnimation_nan1>();
                anim.fjshamate = WorldScene.Child<Transform>(fj.transform, "fjhz_shamate").gameObject;
                plain = anim.fjmeimei = WorldScene.Child<Transform>(fj.transform, "meimei").gameObject;
                chainMail = anim.fjyexing = WorldScene.Child<Transform>(fj.transform, "yexing").gameObject;
                chainMail.SetActive(false);
                anim.qiboss = WorldScene.Child<Transform>(fj.transform, "qiboss").gameObject;
                anim.qiboss.SetActive(false);
                anim.gouobj = WorldScene.Child<Transform>(fj.transform, "gou").gameObject;
                anim.gouobj.SetActive(false);
                gear = fj.AddComponent<zhuangtai_zhuangbei>();
                gear.meimei = plain;
                foreach (var f in typeof(zhuangtai_zhuangbei).GetFields())
                    if (f.FieldType == typeof(GameObject[])) f.SetValue(gear, new GameObject[0]);
                foreach (var part in "toufa jiao shou shenzi bianzi hair face eyes_nei eyes_wai".Split(' '))
                    typeof(zhuangtai_zhuangbei).GetField(part).SetValue(gear, WorldScene.Child<Transform>(plain.transform, part).gameObject);
            });
            // The plain model's own hair, face and limbs are hidden; the worn set's model shows instead of it.
            Assert.False(gear.toufa.activeSelf);
            Assert.False(gear.shenzi.activeSelf);
            Assert.True(RunUntil(() => chainMail.activeSelf, 30), "the chain mail shows: " + zhuangtai.zhuangbei_fuzhuang + "\n" + Errors);
            Assert.False(plain.activeSelf);
            Assert.Equal(3000201, zhuangtai.zhuangbei_fuzhuang);
        }

        /// <summary>A costume model prefab (the casual and the uniform set): its bones follow the hero's, its parts listed per slot.</summary>
        static void Outfit(GameObject p)
        {
            p.AddComponent<Person_muounan1>();
            var parts = p.AddComponent<youhuan_fuzhi>();
            parts.youhuan_fuzhuang = parts.youhuan_shoutao = parts.youhuan_xiezi = parts.youhuan_maozi = new GameObject[0];
        }
    }
}
