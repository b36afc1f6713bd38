/*
 * Checks the cutscene trigger and the dialogue box by building small levels and driving them with
 * key presses and frame runs. Level wires a trigger 3 units ahead of the hero to an inactive
 * two-picture cutscene, an inactive camera and an inactive spawn object. WalkIn walks the hero in
 * and checks that it is frozen and that the cutscene and camera come on. AssertBackInControl holds
 * the end state both cutscene tests share. Dialogue builds a dialogue box for table entry 1, which
 * the dialogue tests step with E, skip with Q or leave to its timer.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Cutscene trigger (juqing_chufanew): walking in fades to black, freezes the hero and
    /// starts the picture cutscene (juqing_main: Enter skips a picture); when the last picture is
    /// gone, or on Esc, control comes back and what the scene spawns after it appears.
    /// Dialogue (juqing_duihua): the lines of a Dialog table entry (DialogForMirovio), E for the
    /// next line, Q to skip; a prologue dialogue holds the hero meanwhile.
    /// </summary>
    public class WorldStoryTests : WorldTest
    {
        /// <summary>
        /// Filled inside the build callbacks, which Load runs, and read by the tests and helpers
        /// afterwards; each test builds its own level.
        /// </summary>
        GameObject fj, cutscene, camera, after;
        GameObject[] pictures;
        /// <summary>
        /// Kept so AssertBackInControl can see it destroyed (Unity's == null holds for a destroyed
        /// object).
        /// </summary>
        juqing_chufanew trigger;

        void Level()
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // A 4×2×1 box centred at z 3 spans z 2.5 to 3.5, in the path of the hero walking
                // +z from the origin.
                var go = WorldScene.Trigger("juqing_chufa", new Vector3(0, 1, 3), new Vector3(4, 2, 1));
                trigger = go.AddComponent<juqing_chufanew>();
                trigger.hei = new Texture2D();
                cutscene = new GameObject("juqing");
                var main = cutscene.AddComponent<juqing_main>();
                pictures = new[] { new GameObject("tu1"), new GameObject("tu2") };
                foreach (var p in pictures) p.transform.SetParent(cutscene.transform, false);
                main.tu = pictures;
                // Cutscene, camera and spawn object all start inactive, so activeSelf turning true
                // shows the trigger switched them on.
                cutscene.SetActive(false);
                camera = new GameObject("juqingcamera");
                camera.SetActive(false);
                after = new GameObject("shengcheng");
                after.SetActive(false);
                // One object serves as both juqing and juqingmain.
                trigger.juqing = cutscene;
                trigger.juqingmain = cutscene;
                trigger.juqingcamera = camera;
                trigger.shengcheng = after;
            });
        }

        /// <summary>
        /// With escapeDuringFade, Esc is tapped three frames after the trigger fires, during the
        /// fade and before the cutscene shows.
        /// </summary>
        void WalkIn(bool escapeDuringFade = false)
        {
            Input.SetKey(KeyCode.W, true);
            // duihuapd turning true marks the frame the trigger fires; W is released then.
            Assert.True(RunUntil(() => zhuangtai.duihuapd, 60), "walked into the trigger\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            PlayerLoop.Frames(3);
            if (escapeDuringFade) Press(KeyCode.Escape);
            Assert.False(fj.GetComponent<caozuo_nan1>().enabled);
            Assert.True(RunUntil(() => cutscene.activeSelf && camera.activeSelf, 120), "the cutscene starts after the fade\n" + Errors);
            // The tests set gamenum to 1 before walking in, so 4 here shows the cutscene changed
            // it; AssertBackInControl expects 1 again.
            Assert.Equal(4, maincc.gamenum);
        }

        /// <summary>
        /// Builds a level with a dialogue box for table entry 1: two pictures of 3 s each, lines
        /// advanced by button, and xuzhangpd set.
        /// </summary>
        juqing_duihua Dialogue()
        {
            juqing_duihua talk = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var canvas = new GameObject("Canvas").transform;
                talk = WorldScene.Child<juqing_duihua>(canvas, "duihua");
                talk.talkid = 1;
                talk.xiayiju_anniu = true;
                talk.xuzhangpd = true;
                talk.tu = new GameObject[2];
                talk.tutime = new[] { 3f, 3f };
                // With the inline lines empty, the first test expects DialogBy's table lines on
                // screen; the timed test sets its own lines instead.
                talk.talk = new[] { "", "" };
                talk.talkpc = new string[0];
                talk.heibian = WorldScene.Child<UnityEngine.UI.Image>(canvas, "heibian").gameObject;
                talk.talkobj1 = WorldScene.Child<UnityEngine.UI.Text>(canvas, "talk1").gameObject;
                talk.talkobj2 = WorldScene.Child<UnityEngine.UI.Text>(canvas, "talk2").gameObject;
                talk.talkobj3 = WorldScene.Child<UnityEngine.UI.Text>(canvas, "talk3").gameObject;
                talk.talkobj4 = WorldScene.Child<UnityEngine.UI.Text>(canvas, "talk4").gameObject;
                talk.talkobj5 = WorldScene.Child<UnityEngine.UI.Text>(canvas, "talk5").gameObject;
                talk.talkobj6 = WorldScene.Child<UnityEngine.UI.Text>(canvas, "talk6").gameObject;
            });
            return talk;
        }

        /// <summary>
        /// The shown line is read from talkobj4's Text; the other text objects go unchecked.
        /// </summary>
        static string Line(juqing_duihua talk) => talk.talkobj4.GetComponent<UnityEngine.UI.Text>().text;

        [Fact]
        public void DialogueShowsTheTableLinesOneByOne()
        {
            var talk = Dialogue();
            // The first line appears only after some frames, so the test waits up to 60.
            Assert.True(RunUntil(() => Line(talk) != "", 60), "the first line shows\n" + Errors);
            Assert.Equal(ralretix.DialogForMirovio.DialogBy(1, 0), Line(talk));
            Assert.True(zhuangtai.duihuapd);
            // While the dialogue runs, 20 frames of W must leave the hero where it stood.
            var at = fj.transform.position;
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(20);
            Input.SetKey(KeyCode.W, false);
            Assert.Equal(at, fj.transform.position);

            // E moves to the second table line. A second E after 30 frames ends the dialogue: the
            // line empties and kaiguan, duihuapd and ui clear.
            Press(KeyCode.E);
            Assert.Equal(ralretix.DialogForMirovio.DialogBy(1, 1), Line(talk));
            PlayerLoop.Frames(30);
            Press(KeyCode.E);
            Assert.Equal("", Line(talk));
            Assert.False(talk.kaiguan);
            Assert.False(zhuangtai.duihuapd);
            Assert.False(zhuangtai.ui);
        }

        [Fact]
        public void QSkipsTheDialogue()
        {
            var talk = Dialogue();
            Assert.True(RunUntil(() => Line(talk) != "", 60));
            // A single Q tap ends it: kaiguan and duihuapd must be false right after.
            Press(KeyCode.Q);
            Assert.False(talk.kaiguan);
            Assert.False(zhuangtai.duihuapd);
        }

        [Fact]
        public void TimedDialogueGivesControlBackAtItsEnd()
        {
            var talk = Dialogue();
            // Changed after the load: lines now advance on the 0.5 s timers rather than on E, and
            // these inline lines are what must show.
            talk.xiayiju_anniu = false;
            talk.tutime = new[] { 0.5f, 0.5f };
            talk.talk = new[] { "first", "second" };
            Assert.True(RunUntil(() => Line(talk) == "first", 60), "the first line shows\n" + Errors);
            Assert.True(zhuangtai.duihuapd);
            // Waits up to 120 frames for the timers to close the dialogue, with no key pressed.
            Assert.True(RunUntil(() => !talk.kaiguan, 120), "the dialogue ends\n" + Errors);
            Assert.False(zhuangtai.duihuapd);
            Assert.False(zhuangtai.ui);
        }

        /// <summary>
        /// The shared end state of both cutscene tests. The trigger is only expected gone later,
        /// within 300 frames after its fade-out.
        /// </summary>
        void AssertBackInControl()
        {
            Assert.True(cutscene == null, "the cutscene is gone");
            Assert.True(fj.GetComponent<caozuo_nan1>().enabled);
            Assert.False(zhuangtai.duihuapd);
            Assert.Equal(1, maincc.gamenum);
            Assert.True(after.activeSelf);
            Assert.True(RunUntil(() => trigger == null, 300), "the trigger goes after the fade-out");
        }

        [Fact]
        public void CutscenePlaysItsPicturesThenGivesControlBack()
        {
            Level();
            maincc.gamenum = 1;
            WalkIn();
            // The first picture shows alone; after 40 frames, Enter hides it and shows the second.
            Assert.True(pictures[0].activeSelf);
            PlayerLoop.Frames(40);
            Press(KeyCode.Return);
            Assert.False(pictures[0].activeSelf);
            Assert.True(pictures[1].activeSelf);
            // With no further key, the last picture passes on its own and the cutscene object is
            // destroyed within 400 frames.
            Assert.True(RunUntil(() => cutscene == null, 400), "ends after the last picture\n" + Errors);
            AssertBackInControl();

            // It plays once.
            fj.transform.position = Vector3.zero;
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(40);
            Input.SetKey(KeyCode.W, false);
            Assert.False(zhuangtai.duihuapd);
        }

        [Fact]
        public void EscapeSkipsTheCutscene()
        {
            Level();
            maincc.gamenum = 1;
            // Esc counts only once the cutscene shows, not during the fade to black.
            WalkIn(true);
            // Fifteen frames on, the cutscene still shows despite the earlier Esc. Only this
            // second Esc skips it, and the end state must match a full play.
            PlayerLoop.Frames(15);
            Assert.True(cutscene.activeSelf);
            Press(KeyCode.Escape);
            AssertBackInControl();
        }
    }
}
