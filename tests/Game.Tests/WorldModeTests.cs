/*
 * Loads the blood-palace and escape-race scenes, wires their components by hand in the Load
 * callback, then steps frames and presses keys to check how each mode paces itself. In the palace,
 * twenty enemy groups start inactive. The test expects one group to arrive per Enter press, and
 * only once the group before it has been cleared. In the race, nothing happens while the air wall
 * stands; then a countdown runs before the spawner turns on and the race clock falls toward
 * defeat. Ally creates the palace's allies in an inactive state.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Modes: blood-palace rounds (xuegong: Enter sends in the next enemy group, only once the
    /// group before is cleared); the escape race (jingsu_guanqia: when the air wall drops, a
    /// 20 s countdown, then the enemies and the race clock; jingsu_shibai_ui: time up is defeat).
    /// </summary>
    public class WorldModeTests : WorldTest
    {
        [Fact]
        public void BloodPalaceRoundsComeOnEnterOneAtATime()
        {
            xuegong palace = null;
            // Each group holds one enemy: every group is the parent of the single enemy Js
            // creates, and the whole array becomes xuegong_guai.
            var groups = new GameObject[20];
            var enemies = new GameObject[20];
            WorldScene.Load("sence_xuegong1", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                var fj = WorldScene.Hero(Vector3.zero);
                var go = new GameObject("xuegong");
                go.AddComponent<maincc>();
                palace = go.AddComponent<xuegong>();
                palace.nan1 = fj;
                palace.nan2 = Ally<caozuo_nan2ai>("lh");
                palace.nv1 = Ally<caozuo_nv1ai>("welnetro");
                palace.nv2 = Ally<caozuo_nv2ai>("qy");
                for (int i = 0; i < 20; i++)
                {
                    enemies[i] = WorldScene.Js(new Vector3(0, 0, 8 + i));
                    groups[i] = enemies[i].transform.parent.gameObject;
                    // Groups start inactive, because the test expects Enter to be what switches
                    // them on.
                    groups[i].SetActive(false);
                }
                palace.xuegong_guai = groups;
            });
            Press(KeyCode.Return);
            Assert.True(groups[0].activeSelf, "round 1 comes\n" + Errors);
            Assert.Equal(groups[0], GameObject.Find("fj").GetComponent<caozuo_nan1ai>().guai);
            Assert.Equal(2, maincc.gamenum);

            // Not while round 1 is being fought.
            PlayerLoop.Frames(10);
            // Only 10 frames in, enemy 0 is still alive, so this press must not bring group 1.
            Press(KeyCode.Return);
            Assert.False(groups[1].activeSelf);

            // Round 1 cleared: its group closes and Enter brings round 2.
            Object.Destroy(enemies[0]);
            Assert.True(RunUntil(() => !groups[0].activeSelf, 240), "round 1 cleared (checked every 3 s)\n" + Errors);
            Assert.True(groups[0].GetComponent<guai>().qingguaicc);
            Press(KeyCode.Return);
            Assert.True(groups[1].activeSelf, "round 2 comes\n" + Errors);
            Assert.False(groups[2].activeSelf);
        }

        /// <summary>Each cleared round prompts for the next (round 5 too); after round 20 the prompt is gone.</summary>
        [Fact]
        public void BloodPalacePromptsForEachNextRound()
        {
            xuegong palace = null;
            var groups = new GameObject[20];
            WorldScene.Load("sence_xuegong1", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                var go = new GameObject("xuegong");
                go.AddComponent<maincc>();
                palace = go.AddComponent<xuegong>();
                palace.nan1 = WorldScene.Hero(Vector3.zero);
                palace.nan2 = Ally<caozuo_nan2ai>("lh");
                palace.nv1 = Ally<caozuo_nv1ai>("welnetro");
                palace.nv2 = Ally<caozuo_nv2ai>("qy");
                palace.pingjia = new GameObject("pingjia");
                for (int i = 0; i < 20; i++)
                {
                    groups[i] = WorldScene.Js(new Vector3(0, 0, 8 + i)).transform.parent.gameObject;
                    groups[i].SetActive(false);
                }
                palace.xuegong_guai = groups;
            });
            // Each pass brings round i + 1, kills its one enemy, waits for the group to close,
            // then steps a frame so the GUI draws the next prompt.
            for (int i = 0; i < 20; i++)
            {
                Press(KeyCode.Return);
                Object.Destroy(groups[i].GetComponentInChildren<JsAnimation>().gameObject);
                Assert.True(RunUntil(() => !groups[i].activeSelf, 240), "round " + (i + 1) + " cleared\n" + Errors);
                PlayerLoop.Frame();
                // At i == 3, round 4 has just been cleared, so the prompt drawn is the one for
                // round 5.
                if (i == 3) Assert.Contains("按回车键进入第5轮", GUI.DrawnTexts);
            }
            // Once round 20 has been cleared, no text starting with the prompt's opening is drawn.
            Assert.DoesNotContain(GUI.DrawnTexts, t => t.StartsWith("按回车键进入"));
        }

        [Fact]
        public void EscapeRaceCountsDownThenTimesOut()
        {
            jingsu_guanqia race = null;
            GameObject wall = null, spawner = null;
            WorldScene.Load("sence_jingsu", () =>
            {
                WorldScene.Basics();
                var fj = WorldScene.Hero(Vector3.zero);
                race = new GameObject("jingsu").AddComponent<jingsu_guanqia>();
                wall = new GameObject("kongqiqiang");
                race.kongqiqiang = wall;
                race.kongqiqiang_zb = new GameObject("kongqiqiang_zb");
                race.jishiqi_start = new GameObject("jishiqi_start");
                race.audio_san = new GameObject("san", typeof(AudioSource));
                race.audio_er = new GameObject("er", typeof(AudioSource));
                race.audio_yi = new GameObject("yi", typeof(AudioSource));
                race.audio_kaishi = new GameObject("kaishi", typeof(AudioSource));
                spawner = new GameObject("shuaguai1");
                spawner.SetActive(false);
                race.shuaguai1 = spawner;
                var lose = new GameObject("jingsu_shibai_ui").AddComponent<jingsu_shibai_ui>();
                lose.fj = fj;
                lose.target = GameObject.Find("target");
                lose.hei = new Texture2D();
            });
            // Each frame here steps 0.1 s: 150 frames make 15 s, short of the 20 s countdown, and
            // the next 80 frames allow up to 8 s more.
            PlayerLoop.frameStep = 0.1f;
            // Nothing runs while the air wall stands.
            PlayerLoop.Frames(50);
            Assert.False(spawner.activeSelf);
            Assert.Equal(900, jingsu_shibai_ui.jingsu_time);

            wall.SetActive(false);
            PlayerLoop.Frames(150);
            Assert.False(spawner.activeSelf);
            Assert.True(RunUntil(() => spawner.activeSelf, 80), "the enemies come after 20 s\n" + Errors);
            // 52 frames make 5.2 s of clock after the spawner starts, so 900 is expected near 895;
            // the range allows for frame edges.
            PlayerLoop.Frames(52);
            Assert.InRange(jingsu_shibai_ui.jingsu_time, 894, 896);

            // Time up: the defeat screen.
            jingsu_shibai_ui.jingsu_time = 2;
            Assert.True(RunUntil(() => jingsu_shibai_ui.jingsu_shibaipd, 40), "time ran out\n" + Errors);
            Assert.True(zhuangtai.ui);
        }

        /// <summary>
        /// The object is made inactive before T is added, so in Unity the component's Awake does
        /// not run until something activates it.
        /// </summary>
        static GameObject Ally<T>(string name) where T : Component
        {
            var go = new GameObject(name);
            go.SetActive(false);
            go.AddComponent<T>();
            return go;
        }
    }
}
