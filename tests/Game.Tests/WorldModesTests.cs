using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Modes: W59 the leitai arena (leitai_huixue refills the hero; jishiqi_leitai times the run
    /// and posts it to the Steam board), W61 hell floors (diyu_nandu), W62 the roguelike layout
    /// (roguelikesuiji: chest, enemies, traps, starting weapon), W63 the secret realm (jinrumimi,
    /// shuaguai's rating, mimiguanqia_over / _shibai, mimitanchukuang), W64 the chase run
    /// (paoku_chufa, paoku_fangli), W65 goddess defence (yadianna_guanqia, shouhuyadianna,
    /// yadianna_shibai_ui), W66 the duel (PK_guanqia best of five; the trial dilaojingsu) and its
    /// anti-cheat notice (waiguajiance), W68 the results screen (pingjia).
    /// </summary>
    public class WorldModesTests : WorldTest
    {
        [Fact]
        public void LeitaiArenaRefillsTheHeroAndPostsItsTimeToTheBoard()
        {
            GameObject end = null;
            zhuangtai.life_nan1 = 10;
            zhuangtai.nuqi_nan1 = 0;
            zhuangtai.pingjia_siwang = 3;
            WorldScene.Load("sence_leitainew", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                new GameObject("leitai_huixue").AddComponent<leitai_huixue>();
                new GameObject("jishiqi_start").AddComponent<jishiqi_leitai>().jishi_start = true;
                end = new GameObject("jishiqi_over");
                end.SetActive(false);
                end.AddComponent<jishiqi_leitai>().jishi_over = true;
            });
            Assert.Equal(zhuangtai.lifemax_nan1, zhuangtai.life_nan1);
            Assert.Equal(zhuangtai.nuqimax_nan1, zhuangtai.nuqi_nan1);
            Assert.Equal(0, zhuangtai.pingjia_siwang);

            PlayerLoop.Frames(600);
            end.SetActive(true);
            PlayerLoop.Frames(2);
            Facepunch.Steamworks.Leaderboard.Entry[] mine = null;
            Facepunch.Steamworks.Client.Instance.GetLeaderboard("hell_time")
                .FetchUsersScores(Facepunch.Steamworks.Leaderboard.RequestType.Global, new[] { ralretix.ConstData.UserID }, r => mine = r);
            Assert.True(RunUntil(() => mine != null, 5), Errors);
            Assert.Single(mine);
            Assert.InRange(mine[0].Score, 9900, 10100);
            Assert.True(Errors == "", Errors);
        }
        [Fact]
        public void HellFloorLocksItsDifficultyAndShowsTheFloor()
        {
            zhuangtai.hard = 1;
            WorldScene.Load("sence_diyu3", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                var panel = new GameObject("diyu_nandu").AddComponent<diyu_nandu>();
                panel.numceng = 3;
                panel.skin = new GUISkin();
                panel.wenzidi = new Texture2D();
                panel.wenzidi1 = new Texture2D();
            });
            Assert.Equal(4, zhuangtai.hard);
            Assert.Contains("地狱关卡：第 3 层", GUI.DrawnTexts);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void RoguelikeLayoutKeepsOneChestEnemyGroupAndWeapon()
        {
            var chests = new GameObject[3];
            var groups = new GameObject[3];
            var traps = new GameObject[3];
            var weapons = new GameObject[3];
            WorldScene.Load("sence_shiwan_roguelike", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                LevelState();
                for (int i = 0; i < 3; i++)
                {
                    chests[i] = Inactive("baoxiang" + i);
                    groups[i] = Inactive("guai" + i);
                    traps[i] = new GameObject("jiguan" + i);
                    weapons[i] = Inactive("wuqi" + i);
                }
                var layout = new GameObject("roguelike");
                layout.AddComponent<roguelike_baoxiang>().baoxiang = chests;
                var enemies = layout.AddComponent<roguelike_guai>();
                enemies.guai1 = new[] { groups[0] };
                enemies.guai2 = new[] { groups[1] };
                enemies.guai3 = new[] { groups[2] };
                var jg = layout.AddComponent<roguelike_jg>();
                jg.Destory_jg1 = new[] { traps[0] };
                jg.Destory_jg2 = new[] { traps[1] };
                jg.Destory_jg3 = new[] { traps[2] };
                layout.AddComponent<roguelike_chushiwuqi>().wuqi = weapons;
            });
            PlayerLoop.Frames(2);
            int chosen = zhuangtai.roguelikesuiji;
            Assert.InRange(chosen, 0, 2);
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(i == chosen, chests[i] != null && chests[i].activeSelf);
                Assert.Equal(i == chosen, groups[i] != null && groups[i].activeSelf);
                Assert.Equal(i != chosen, traps[i] != null);
                Assert.Equal(i == roguelike_chushiwuqi.suiji, weapons[i].activeSelf);
            }
            Assert.InRange(roguelike_chushiwuqi.suiji, 0, 2);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void SecretRealmIsEnteredWonOnItsRatingAndLeft()
        {
            GameObject group = null, over = null, lost = null;
            tanchukuang notice = null;
            SceneManager.RegisterScene("sence_mimi_6", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                WorldScene.Hero(Vector3.zero);
                var main = new GameObject("main");
                main.AddComponent<maincc>();
                main.AddComponent<maincc_boss>().enabled = false;
                main.AddComponent<mimi_start>();
                group = WorldScene.Js(new Vector3(0, 0, 6)).transform.parent.gameObject;
                group.SetActive(false);
                notice = new GameObject("tck_mimi", typeof(AudioSource)).AddComponent<tanchukuang>();
                notice.tcktexture = new Texture2D();
                notice.wenzistyle = new GUIStyle();
                over = Inactive("mimiguanqia_over");
                var win = over.AddComponent<mimiguanqia_over>();
                win.changjingname = "sence_finish6";
                win.tck = notice.gameObject;
                lost = Inactive("mimiguanqia_shibai");
                // The realm's fight: entering it sends in the group; once cleared, the best rating decides.
                var fight = WorldScene.Trigger("shuaguai", new Vector3(0, 1, 0), new Vector3(4, 2, 4));
                fight.AddComponent<MeshRenderer>();
                var spawn = fight.AddComponent<shuaguai>();
                spawn.xuegong_guai = group;
                spawn.mimipd = true;
                spawn.shuadongxi = over;
                spawn.mimiguanqia_shibai = lost;
            });
            SceneManager.RegisterScene("sence_finish6", () => { });
            WorldScene.Load("sence_finish6_mimirukou", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                WorldScene.Trigger("jinrumimi", new Vector3(0, 1, 3), new Vector3(3, 2, 1)).AddComponent<jinrumimi>().miminame = "sence_mimi_6";
            });
            Input.SetKey(KeyCode.W, true);
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "sence_mimi_6", 120), "ran into the entrance\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            PlayerLoop.Frames(5);
            Assert.True(group.activeSelf, "the realm's fight starts\n" + Errors);

            // Fought to the top rating, the group cleared: the win notice, then back to the story after 20 s.
            lianjicc.pingfen = 70;
            Object.Destroy(group.GetComponent<guai>().houzi[0]);
            Assert.True(RunUntil(() => over.activeSelf, 240), "won\n" + Errors);
            Assert.False(lost.activeSelf);
            PlayerLoop.Frames(2);
            Assert.True(notice.open);
            Assert.StartsWith("挑战成功！即将离开该场景", notice.wenzi);
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "sence_finish6", 1260), "left after 20 s\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void SecretRealmLostOffersARetryAndItsExitLeaves()
        {
            GameObject lost = null;
            tanchukuang_mimifangqi retry = null;
            mimitanchukuang exit = null;
            SceneManager.RegisterScene("sence_finish6", () => { });
            WorldScene.Load("sence_mimi_6", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                new GameObject("shoubing_shake").AddComponent<shoubing_shake>();
                // The pop-ups' sounds, found by name.
                foreach (var name in new[] { "tck", "huiche_muisc", "esc_muisc" }) new GameObject(name, typeof(AudioSource));
                retry = Inactive("fangqi").AddComponent<tanchukuang_mimifangqi>();
                retry.fanhuijuqing = "sence_finish6";
                retry.tcktexture = retry.quedingtexture = retry.quedingtexture1 = retry.quxiaotexture = retry.quxiaotexture1 = new Texture2D();
                retry.wenzistyle = new GUIStyle();
                lost = Inactive("mimiguanqia_shibai");
                var lose = lost.AddComponent<mimiguanqia_shibai>();
                lose.fangqi = retry.gameObject;
                lose.changjingname = "sence_mimi_6";
                exit = Inactive("tuichu").AddComponent<mimitanchukuang>();
                exit.changjingname = "sence_finish6";
                exit.tcktexture = exit.quedingtexture = exit.quedingtexture1 = exit.quxiaotexture = exit.quxiaotexture1 = new Texture2D();
            });
            // The fight ended below the realm's rating (shuaguai): the screen darkens, then time stops on the give-up box.
            lost.SetActive(true);
            Assert.True(RunUntil(() => retry.gameObject.activeSelf, 240), "the give-up box\n" + Errors);
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal("sence_mimi_6", retry.jixutiaozhan);
            PlayerLoop.Frames(5);
            Press(KeyCode.Return);
            Assert.Equal("sence_mimi_6", SceneManager.GetActiveScene().name);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(lost.activeSelf, "the realm starts again\n" + Errors);

            // The realm's exit box: confirm leaves for the story.
            exit.gameObject.SetActive(true);
            exit.tanchukuang_open();
            PlayerLoop.Frames(5);
            Press(KeyCode.Return);
            Assert.Equal("sence_finish6", SceneManager.GetActiveScene().name);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>
        /// The level's state object (zhuangtai, whose Start reads the scene's name, with the
        /// area's image settings) and the image effects those settings switch on the main camera.
        /// </summary>
        static void LevelState()
        {
            var cam = Camera.main.gameObject;
            cam.AddComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
            cam.AddComponent<AmplifyOcclusionEffect>();
            cam.AddComponent<BeautifyEffect.Beautify>();
            var state = new GameObject("zhuangtai");
            state.AddComponent<huamianshizhe_shixueyin>().camera_main = cam;
            state.AddComponent<zhuangtai>();
        }

        static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            PlayerLoop.Frame();
            Input.SetKey(key, false);
            PlayerLoop.Frame();
        }

        static GameObject Inactive(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }
    }
}
