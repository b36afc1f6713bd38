/*
 * Drives the game's special and online stage modes end to end. Each test registers the scenes it
 * will move to and builds its stage in a WorldScene.Load or SceneManager.RegisterScene callback,
 * with components wired by hand. It then steps frames and presses keys while asserting on statics,
 * drawn GUI text, active objects, the active scene name and Steam board scores. Online tests call
 * OnlineSession after the scene is loaded; this starts a host on a free loopback port and adds the
 * network and client objects, while Fighter and Rival make extra hero copies. Most tests end by
 * requiring Errors to be empty, so any logged error fails them.
 */
using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Modes: the leitai arena (leitai_huixue refills the hero; jishiqi_leitai times the run
    /// and posts it to the Steam board), hell floors (diyu_nandu), the roguelike layout
    /// (roguelikesuiji: chest, enemies, traps, starting weapon), the secret realm (jinrumimi,
    /// shuaguai's rating, mimiguanqia_over / _shibai, mimitanchukuang), the chase run
    /// (paoku_chufa, paoku_fangli), goddess defence (yadianna_guanqia, shouhuyadianna,
    /// yadianna_shibai_ui), the duel (PK_guanqia best of five; the trial dilaojingsu) and its
    /// anti-cheat notice (waiguajiance), the results screen (pingjia).
    /// </summary>
    public class WorldModesTests : WorldTest
    {
        [Fact]
        public void LeitaiArenaRefillsTheHeroAndPostsItsTimeToTheBoard()
        {
            GameObject end = null;
            // Low life, no rage and three deaths are set before the load, so the refill on
            // entering shows in the asserts after it.
            zhuangtai.life_nan1 = 10;
            zhuangtai.nuqi_nan1 = 0;
            zhuangtai.pingjia_siwang = 3;
            WorldScene.Load("sence_leitainew", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                new GameObject("leitai_huixue").AddComponent<leitai_huixue>();
                // One timer object starts timing at once; the other, marked jishi_over, starts
                // inactive so the run ends only when the test switches it on.
                new GameObject("jishiqi_start").AddComponent<jishiqi_leitai>().jishi_start = true;
                end = new GameObject("jishiqi_over");
                end.SetActive(false);
                end.AddComponent<jishiqi_leitai>().jishi_over = true;
            });
            Assert.Equal(zhuangtai.lifemax_nan1, zhuangtai.life_nan1);
            Assert.Equal(zhuangtai.nuqimax_nan1, zhuangtai.nuqi_nan1);
            Assert.Equal(0, zhuangtai.pingjia_siwang);

            // After 600 frames of run the end timer is switched on; the posted hell_time score is
            // expected near 10000.
            PlayerLoop.Frames(600);
            end.SetActive(true);
            PlayerLoop.Frames(2);
            Assert.InRange(BoardScore("hell_time"), 9900, 10100);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void HellFloorLocksItsDifficultyAndShowsTheFloor()
        {
            // Starting from difficulty 1, the floor panel is expected to have forced it to 4 by
            // the time Load returns.
            zhuangtai.hard = 1;
            WorldScene.Load("sence_diyu3", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                var panel = new GameObject("diyu_nandu").AddComponent<diyu_nandu>();
                // The floor number 3 appears in the title text the test looks for.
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
                Start.Scenes.LevelState(Camera.main.gameObject);
                for (int i = 0; i < 3; i++)
                {
                    // Chests, groups and weapons start inactive and traps start active. The chosen
                    // index is expected to switch on its chest and group and to lose its trap,
                    // while the other two traps remain.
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
                // Weapons are picked by their own index, roguelike_chushiwuqi.suiji, not by
                // roguelikesuiji.
                layout.AddComponent<roguelike_chushiwuqi>().wuqi = weapons;
            });
            // Two frames let the layout scripts make their picks before those picks are read.
            PlayerLoop.Frames(2);
            int chosen = zhuangtai.roguelikesuiji;
            Assert.InRange(chosen, 0, 2);
            for (int i = 0; i < 3; i++)
            {
                // The null checks accept a non-chosen chest or group that was destroyed, as well
                // as one left inactive.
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
            // The realm's scene is registered before the entrance scene loads, since jinrumimi is
            // given only its name.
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
                // On a win, the over object is expected to lead to sence_finish6, registered
                // below, and to open the notice given as tck.
                win.changjingname = "sence_finish6";
                win.tck = notice.gameObject;
                lost = Inactive("mimiguanqia_shibai");
                // The realm's fight: entering it sends in the group; once cleared, the best rating decides.
                var fight = WorldScene.Trigger("shuaguai", new Vector3(0, 1, 0), new Vector3(4, 2, 4));
                fight.AddComponent<MeshRenderer>();
                var spawn = fight.AddComponent<shuaguai>();
                spawn.xuegong_guai = group;
                // mimipd is set, and the win and loss outcomes are the over and lost objects.
                spawn.mimipd = true;
                spawn.shuadongxi = over;
                spawn.mimiguanqia_shibai = lost;
            });
            SceneManager.RegisterScene("sence_finish6", () => { });
            WorldScene.Load("sence_finish6_mimirukou", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                // The entrance trigger sits 3 m ahead, so holding W walks the hero into it.
                WorldScene.Trigger("jinrumimi", new Vector3(0, 1, 3), new Vector3(3, 2, 1)).AddComponent<jinrumimi>().miminame = "sence_mimi_6";
            });
            Input.SetKey(KeyCode.W, true);
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "sence_mimi_6", 120), "ran into the entrance\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            // In the realm the hero stands at the origin, inside the shuaguai trigger's 4 m box,
            // so these frames are expected to send the group in.
            PlayerLoop.Frames(5);
            Assert.True(group.activeSelf, "the realm's fight starts\n" + Errors);

            // Fought to the top rating, the group cleared: the win notice, then back to the story after 20 s.
            lianjicc.pingfen = 70;
            // Destroying the group's first houzi entry is what clears it here.
            Object.Destroy(group.GetComponent<guai>().houzi[0]);
            Assert.True(RunUntil(() => over.activeSelf, 240), "won\n" + Errors);
            Assert.False(lost.activeSelf);
            // Two more frames let the notice open and set its text.
            PlayerLoop.Frames(2);
            Assert.True(notice.open);
            Assert.StartsWith("挑战成功！即将离开该场景", notice.wenzi);
            // Allows up to 1260 frames for the 20 s wait before sence_finish6 becomes active.
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "sence_finish6", 1260), "left after 20 s\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void SecretRealmLostOffersARetryAndItsExitLeaves()
        {
            GameObject lost = null;
            tanchukuang_mimifangqi retry = null;
            mimitanchukuang exit = null;
            // The exit box loads sence_finish6, so that scene must be registered before the box is
            // confirmed.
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
                // One texture object fills every texture field of the box.
                retry.tcktexture = retry.quedingtexture = retry.quedingtexture1 = retry.quxiaotexture = retry.quxiaotexture1 = new Texture2D();
                retry.wenzistyle = new GUIStyle();
                lost = Inactive("mimiguanqia_shibai");
                var lose = lost.AddComponent<mimiguanqia_shibai>();
                lose.fangqi = retry.gameObject;
                // The loss screen's scene name is the realm itself, which the retry box is
                // expected to take on as jixutiaozhan.
                lose.changjingname = "sence_mimi_6";
                exit = Inactive("tuichu").AddComponent<mimitanchukuang>();
                exit.changjingname = "sence_finish6";
                exit.tcktexture = exit.quedingtexture = exit.quedingtexture1 = exit.quxiaotexture = exit.quxiaotexture1 = new Texture2D();
            });
            // The fight ended below the realm's rating (shuaguai): the screen darkens, then time stops on the give-up box.
            lost.SetActive(true);
            Assert.True(RunUntil(() => retry.gameObject.activeSelf, 240), "the give-up box\n" + Errors);
            // Time is stopped while the give-up box is up; confirming is expected to set timeScale
            // back to 1.
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal("sence_mimi_6", retry.jixutiaozhan);
            PlayerLoop.Frames(5);
            // Return on the give-up box reloads the realm: the scene name stays the same, time
            // runs again, and lost is inactive.
            Press(KeyCode.Return);
            Assert.Equal("sence_mimi_6", SceneManager.GetActiveScene().name);
            Assert.Equal(1f, Time.timeScale);
            Assert.False(lost.activeSelf, "the realm starts again\n" + Errors);

            // The realm's exit box: confirm leaves for the story.
            exit.gameObject.SetActive(true);
            // The exit box is activated and opened directly, then given 5 frames before Return
            // confirms it.
            exit.tanchukuang_open();
            PlayerLoop.Frames(5);
            Press(KeyCode.Return);
            Assert.Equal("sence_finish6", SceneManager.GetActiveScene().name);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void ChaseRunStartsTheRunnerFleesAndTheEndTriggerStopsIt()
        {
            GameObject fj = null, start = null, runner = null;
            WorldScene.Load("sence_paoku", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                start = WorldScene.Trigger("paoku_start", new Vector3(0, 1, 2), new Vector3(4, 2, 1));
                // once is set, and the start trigger is expected to be inactive after it fires.
                start.AddComponent<paoku_chufa>().once = true;
                // The stop trigger sits 30 m ahead, on the hero's path while W is held.
                WorldScene.Trigger("paoku_stop", new Vector3(0, 1, 30), new Vector3(4, 2, 1)).AddComponent<paoku_chufa>().stop = true;
                // The fleeing girl and her waypoints.
                runner = new GameObject("fangli");
                runner.transform.position = new Vector3(0, 0, 10);
                WorldScene.Animated(runner);
                // The runner's NavMeshAgent starts disabled; the chase is expected to enable it,
                // and reaching the last waypoint to disable it again.
                runner.AddComponent<NavMeshAgent>().enabled = false;
                runner.AddComponent<paoku_fangli>().targetpos = new[] { new GameObject("pos1"), new GameObject("pos2") };
                runner.GetComponent<paoku_fangli>().targetpos[0].transform.position = new Vector3(0, 0, 25);
                // Waypoints sit at z = 25 and z = 60; she is expected to stop with z between 58
                // and 60.5.
                runner.GetComponent<paoku_fangli>().targetpos[1].transform.position = new Vector3(0, 0, 60);
            });
            Input.SetKey(KeyCode.W, true);
            // The test takes paoku at 10 as the chase running and at 0 as the chase stopped.
            Assert.True(RunUntil(() => zhuangtai.paoku == 10, 60), "the chase starts\n" + Errors);
            Assert.False(start.activeSelf);
            PlayerLoop.Frames(30);
            Assert.True(runner.GetComponent<NavMeshAgent>().enabled && runner.transform.position.z > 10.5f, "she flees: " + runner.transform.position);
            Assert.True(RunUntil(() => zhuangtai.paoku == 0, 300), "the end trigger stops the chase: hero at " + fj.transform.position + "\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            // At her last waypoint, the goal, she stops for good.
            Assert.True(RunUntil(() => !runner.GetComponent<NavMeshAgent>().enabled, 600), "she stops: " + runner.transform.position);
            Assert.InRange(runner.transform.position.z, 58f, 60.5f);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void ResultsScreenRatesTheStageAndMovesOnAfterItsReveal()
        {
            pingjia screen = null;
            // These are the figures the results screen reads: rating 5, time 125, 8 hits and 0
            // wipes. Easy progress starts at 1 and is expected to be 2 after the load.
            zhuangtai.hard = 1;
            zhuangtai_guanqia.Progress_easy = 1;
            zhuangtai.pingjia_zhandou = 5;
            zhuangtai.shijianleijia = 125.2f;
            zhuangtai.pingjia_shijian = 125;
            zhuangtai.pingjia_shouji = 8;
            zhuangtai.pingjia_mietuan = 0;
            SceneManager.RegisterScene("sence_finish2_1", () => { });
            WorldScene.Load("sence_finish1_3", () =>
            {
                WorldScene.Basics();
                WorldScene.Hero(Vector3.zero);
                Start.Scenes.LevelState(Camera.main.gameObject);
                screen = new GameObject("pingjia").AddComponent<pingjia>();
                screen.xiayiguan_name = "sence_finish2_1";
                screen.skin = new GUISkin();
                // Every public Texture2D field of pingjia gets a fresh texture by reflection, so
                // none is left null.
                foreach (var f in typeof(pingjia).GetFields().Where(f => f.FieldType == typeof(Texture2D))) f.SetValue(screen, new Texture2D());
            });
            Assert.Equal(2, zhuangtai_guanqia.Progress_easy);
            Assert.Equal(0f, Time.timeScale);
            // Confirm waits for the reveal (5 s of its clock).
            Press(KeyCode.Return);
            Assert.Equal("sence_finish1_3", SceneManager.GetActiveScene().name);
            // After 30 frames the screen must draw exactly four texts: a name, the time 125 s as
            // minutes and seconds, then 8 and 0.
            PlayerLoop.Frames(30);
            Assert.Equal(new[] { "腾龙", "2分5秒", "8", "0" }, GUI.DrawnTexts);
            // Rating 5 - 1, under 2000 s +1, under 10 hits +1, no wipe +1: SSS.
            Assert.Same(screen.sss, typeof(pingjia).GetField("finishtu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen));
            PlayerLoop.Frames(20);
            Press(KeyCode.Return);
            Assert.Equal("sence_finish2_1", SceneManager.GetActiveScene().name);
            Assert.Equal(1f, Time.timeScale);
            // Moving on resets the hit count to 0 and the rating to 1.
            Assert.Equal(0, zhuangtai.pingjia_shouji);
            Assert.Equal(1, zhuangtai.pingjia_zhandou);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void DuelCountsRoundsToThreeWinsAndPostsThePoints()
        {
            PK_guanqia duel = null;
            GameObject fj = null, rival = null, wall = null;
            // The duel runs as host; isHost is set before the scene is built.
            NetMgr.isHost = true;
            WorldScene.Load("_GameClient_Game_pk", () =>
            {
                WorldScene.Basics();
                rival = Rival(new Vector3(0, 0, 6));
                fj = WorldScene.Hero(Vector3.zero);
                var overlay = new GameObject("fuhuo_ui").AddComponent<fuhuo_ui>();
                overlay.hei = overlay.xt_fuhuodi = overlay.xt_fuhuo = overlay.xt_fuhuo1 = new Texture2D();
                // The fuhuo_ui overlay, with all its textures sharing one object, becomes the
                // hero's siwang object.
                fj.GetComponent<PersonHit_nan1>().siwang = overlay.gameObject;
                duel = new GameObject("PK_guanqia").AddComponent<PK_guanqia>();
                duel.fj = fj;
                duel.fj_wanjia = rival;
                duel.xj = GameObject.Find("target");
                duel.host_pos = new GameObject("host_pos");
                duel.feihost_pos = new GameObject("feihost_pos");
                // The non-host start point is at z = 6, where the rival stands, while host_pos
                // stays at the origin with the hero.
                duel.feihost_pos.transform.position = new Vector3(0, 0, 6);
                wall = duel.kongqiqiang = new GameObject("kongqiqiang");
                duel.kongqiqiang_zb = new GameObject("kongqiqiang_zb");
                duel.jiangdinandu = Inactive("jiangdinandu");
                // Fields are set by name through reflection; a name missing from PK_guanqia makes
                // GetField return null and SetValue throw, which fails setup.
                foreach (var f in new[] { "audio_san", "audio_er", "audio_yi", "audio_kaishi", "changjingyinyue" })
                    typeof(PK_guanqia).GetField(f).SetValue(duel, new GameObject(f, typeof(AudioSource)));
                foreach (var f in new[] { "xiangzi1_host", "xiangzi2_host", "xiangzi1_feihost", "xiangzi2_feihost", "muisc", "muisc1" })
                    typeof(PK_guanqia).GetField(f).SetValue(duel, Inactive(f));
                duel.skin = new GUISkin();
                duel.wenzidi = duel.wenzidi1 = new Texture2D();
            });
            OnlineSession();
            PlayerLoop.frameStep = 0.1f;
            // With frameStep at 0.1, 40 frames give 4 s for both fighters to be present and the
            // wall to drop.
            Assert.True(RunUntil(() => !wall.activeSelf, 40), "both fighters there: the wall drops\n" + Errors);
            // Rounds: the rival falls, the hero falls, the rival falls twice (the rival's state comes by sync).
            foreach (var hero in new[] { rival, fj, rival, rival })
            {
                // A round starts once time_daojishi falls below 0; 220 frames make 22 s.
                Assert.True(RunUntil(() => duel.time_daojishi < 0, 220), "the round starts\n" + Errors);
                hero.GetComponent<PersonHit_nan1>().Persondie();
                int before = duel.fj_win + duel.fjwanjia_win;
                Assert.True(RunUntil(() => duel.fj_win + duel.fjwanjia_win > before, 70), "the round is counted\n" + Errors);
                // The rival is set back to hit0 so the next round does not find it already down.
                rival.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.hit0;
            }
            Assert.Equal(3, duel.fj_win);
            Assert.Equal(1, duel.fjwanjia_win);
            // After a 3–1 win, both host chests and the first non-host chest are expected to be
            // active.
            Assert.True(duel.xiangzi1_host.activeSelf && duel.xiangzi2_host.activeSelf && duel.xiangzi1_feihost.activeSelf);
            Assert.True(RunUntil(() => GameObject.Find("MsgBox") != null, 140), "the result box\n" + Errors);
            // The result box reports 9 points, which BoardScore then expects to find on pk_score.
            Assert.Equal("您获得了9积分\n您的积分已录入排行榜，恭喜！", GameObject.Find("MsgBox").GetComponent<MsgBox>().txtMsg.text);
            Assert.True(duel.muisc.activeSelf);
            PlayerLoop.Frames(10);
            Assert.Equal(9, BoardScore("pk_score"));
            Press(KeyCode.Return);
            // Return leaves the game; the lobby is the NetworkManager's offlineScene set in
            // OnlineSession.
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "_GameClient_Lobby", 10), "back to the lobby\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void AntiCheatSendsARageFreezerBackToTheLobby()
        {
            GameObject fj = null;
            WorldScene.Load("_GameClient_Game_pk", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // The break-free's effects, children of the hero in the scene.
                var attack = fj.GetComponent<PersonAttack_nan1>();
                // The break-free effects are created as children of the hero and assigned to its
                // attack component.
                attack.hundun = WorldScene.Child<Transform>(fj.transform, "hundun").gameObject;
                attack.hunduntexiao1 = WorldScene.Child<ParticleSystem>(fj.transform, "hunduntexiao1").gameObject;
                attack.hunduntexiao2 = WorldScene.Child<ParticleSystem>(fj.transform, "hunduntexiao2").gameObject;
                attack.hundunlight = WorldScene.Child<Light>(fj.transform, "hundunlight").gameObject;
                new GameObject("waiguajiance").AddComponent<waiguajiance>().fj = fj;
            });
            OnlineSession();
            // An honest break-free (zhengtuo) spends 25 rage.
            BreakFree(fj);
            // 120 frames in all pass with no notice after an honest spend.
            PlayerLoop.Frames(60);
            Assert.Null(GameObject.Find("MsgBox"));
            PlayerLoop.Frames(60);
            // With a freezer holding the rage full, the spend shows only in the mirrored value.
            BreakFree(fj);
            // The predicate refills rage on every frame it is checked, acting as the freezer; the
            // notice must appear within 60 frames.
            Assert.True(RunUntil(() => { zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1; return GameObject.Find("MsgBox") != null; }, 60), "the notice\n" + Errors);
            Assert.True(waiguajiance.wuxianshixue);
            Assert.StartsWith("请不要使用修改器进行擂台切磋", GameObject.Find("MsgBox").GetComponent<MsgBox>().txtMsg.text);
            Press(KeyCode.Return);
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "_GameClient_Lobby", 10), "back to the lobby\n" + Errors);
            // After the return to the lobby, zhuangtai.ui is expected to be false.
            Assert.False(zhuangtai.ui);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void GoddessDefenceSendsWavesAndIsLostWithTheGoddess()
        {
            yadianna_guanqia waves = null;
            GameObject wall = null;
            // 32 spawners and 32 groups go by reflection into the fields shuaguai1 to shuaguai32
            // and guai1 to guai32, and all start inactive.
            var spawners = new GameObject[32];
            var groups = new GameObject[32];
            WorldScene.Load("_GameClient_Game", () =>
            {
                WorldScene.Basics();
                var goddess = Fighter("fj_yadianna", new Vector3(0, 0, 3));
                // The goddess is another hero copy, given its effects through
                // Start.Scenes.Effects.
                Start.Scenes.Effects(goddess.AddComponent<PersonEffect_nan1>(), goddess.transform, "Ghost", "Ghost_dazhao");
                var rival = Rival(new Vector3(2, 0, 0));
                var fj = WorldScene.Hero(Vector3.zero);
                wall = new GameObject("kongqiqiang");
                var guard = new GameObject("shouhuyadianna").AddComponent<shouhuyadianna>();
                guard.yadianna = goddess;
                guard.fj = fj;
                guard.fj_wanjia = rival;
                guard.guaiobj = new GameObject[0];
                guard.putong_meimei = new GameObject("putong_meimei");
                guard.dudou_meimei = new GameObject("dudou_meimei");
                guard.kongqiqiang = wall;
                guard.skin = new GUISkin();
                waves = new GameObject("yadianna_guanqia").AddComponent<yadianna_guanqia>();
                waves.kongqiqiang = wall;
                for (int i = 0; i < 32; i++)
                {
                    spawners[i] = Inactive("shuaguai" + (i + 1));
                    groups[i] = Inactive("guai" + (i + 1));
                    typeof(yadianna_guanqia).GetField("shuaguai" + (i + 1)).SetValue(waves, spawners[i]);
                    typeof(yadianna_guanqia).GetField("guai" + (i + 1)).SetValue(waves, groups[i]);
                }
                waves.jiangdinandu = Inactive("jiangdinandu");
                waves.skin = new GUISkin();
                waves.wenzidi = waves.wenzidi1 = new Texture2D();
                var lose = new GameObject("yadianna_shibai_ui").AddComponent<yadianna_shibai_ui>();
                lose.fj = fj;
                lose.fj_wanjia = rival;
                lose.hei = new Texture2D();
            });
            OnlineSession();
            PlayerLoop.frameStep = 0.1f;
            Assert.True(RunUntil(() => !wall.activeSelf, 40), "both players there: the wall drops\n" + Errors);
            // One frame after the wall drops, the first countdown text is expected to show 19 s.
            PlayerLoop.Frame();
            Assert.Contains("距离第 1 波敌人进攻还有19秒", GUI.DrawnTexts);
            // 210 frames, 21 s at 0.1 s each, cover the 20 s before wave 1's spawner turns on.
            Assert.True(RunUntil(() => spawners[0].activeSelf, 210), "wave 1 comes after 20 s\n" + Errors);
            // The players meet the spawner: its group comes (shuaguai), is fought and cleared.
            groups[0].SetActive(true);
            PlayerLoop.Frames(2);
            Assert.Contains("当前关卡数: 1/28", GUI.DrawnTexts);
            groups[0].SetActive(false);
            PlayerLoop.Frame();
            Assert.Contains("距离第 2 波敌人进攻还有19秒", GUI.DrawnTexts);

            // The goddess falls: the defeat screen, then back to the lobby.
            shouhuyadianna.life_yadianna = 0;
            Assert.True(RunUntil(() => yadianna_shibai_ui.yadianna_shibaipd, 70), "defeat\n" + Errors);
            Assert.True(RunUntil(() => SceneManager.GetActiveScene().name == "_GameClient_Lobby", 400), "back to the lobby\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        /// <summary>The hero breaks free (zhengtuo) from full rage; the move spends 25 and mirrors it to the anti-cheat.</summary>
        static void BreakFree(GameObject fj)
        {
            // Starts from full rage, sets both state fields to the break-free attack, then steps
            // one frame; nuqipd must then read 25 below the maximum, to one decimal place.
            zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhengtuo;
            PlayerLoop.Frame();
            Assert.Equal(zhuangtai.nuqimax_nan1 - 25f, waiguajiance.nuqipd, 1);
        }

        /// <summary>
        /// A fighter on the nan1 hero's model and scripts that the player does not steer
        /// (its camera rig renamed, so "fj" and "target" stay the hero's).
        /// </summary>
        static GameObject Fighter(string name, Vector3 position)
        {
            var go = WorldScene.Hero(position);
            go.name = name;
            go.GetComponent<caozuo_nan1>().enabled = false;
            // Renaming the copy's camera target and root parent keeps lookups of target and of the
            // hero's root from landing on the copy.
            go.GetComponent<PersonAnimation_nan1>().target.name = "target_" + name;
            go.transform.parent.name = "zhujue_" + name;
            return go;
        }

        /// <summary>The other player's fighter in an online game, driven by the sync.</summary>
        static GameObject Rival(Vector3 position)
        {
            var go = Fighter("fj_wanjia(Clone)", position);
            go.AddComponent<Person_lianwang_wanjia>();
            return go;
        }

        /// <summary>
        /// What an online game's scene holds once the room has started, as host: the network
        /// manager's host (its client connected to its own server; leaving loads the lobby), the
        /// client API, NetMgr and the voice chat root. Added after the scene's first frames, as
        /// NetMgr wakes on the tables the title loaded.
        /// </summary>
        static void OnlineSession()
        {
            SceneManager.RegisterScene("_GameClient_Lobby", () => { });
            // autoCreatePlayer is off, so the host spawns no player object; offlineScene is the
            // lobby registered just above, and the port comes from FreePort.
            var nm = new GameObject("NetworkManager").AddComponent<NetworkManager>();
            nm.autoCreatePlayer = false;
            nm.offlineScene = "_GameClient_Lobby";
            nm.networkPort = FreePort();
            nm.StartHost();
            new GameObject("MyClientApi").AddComponent<MyClientApi>().useNetworkManager = true;
            // NetMgr's goPlayer is the hero found by name, so this must run after the scene has
            // built the hero.
            new GameObject("NetMgr").AddComponent<NetMgr>().goPlayer = GameObject.Find("fj");
            new GameObject("MyGME").AddComponent<MyGME>();
        }

        /// <summary>
        /// Binds a listener to port 0 on loopback so the system picks an unused port, reads that
        /// port, then releases it for StartHost to use.
        /// </summary>
        static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int p = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        /// <summary>The player's own score on a Steam board (-1 when not on it).</summary>
        static int BoardScore(string board)
        {
            Facepunch.Steamworks.Leaderboard.Entry[] mine = null;
            Facepunch.Steamworks.Client.Instance.GetLeaderboard(board)
                .FetchUsersScores(Facepunch.Steamworks.Leaderboard.RequestType.Global, new[] { ConstData.UserID }, r => mine = r);
            // The score request answers through its callback, so up to 5 frames are stepped while
            // waiting for it.
            for (int i = 0; i < 5 && mine == null; i++) PlayerLoop.Frame();
            return mine.Length == 0 ? -1 : mine[0].Score;
        }

        /// <summary>
        /// Creates a named GameObject that is already inactive, for objects the code under test is
        /// expected to switch on.
        /// </summary>
        static GameObject Inactive(string name)
        {
            var go = new GameObject(name);
            go.SetActive(false);
            return go;
        }
    }
}
