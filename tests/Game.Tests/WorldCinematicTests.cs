/*
 * Builds a small scene by hand for each cinematic component and checks what the player sees and
 * the static state left behind. Each test loads a scene through WorldScene.Load with a setup
 * callback that creates the hero, the component and the objects it is wired to; the test then
 * advances frames, presses keys and reads static flags on zhuangtai and xuetiao_zhujue. Model and
 * Actor make objects with named Animation clips of fixed length, and PressAt waits on a clip's
 * time before pressing, so QTE windows are hit by clip position rather than frame count. Every
 * test ends by requiring Errors to be empty.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Story, QTE, finishers: NPC talk (kandizi: E near an NPC starts its dialogue while its
    /// camera zone holds the hero), a timeline cutscene (juqing_chufanew1 → powu_juqing, Q
    /// skips) and the ending movie (tuichuCG), an execution cinematic (powu_jianqianci with
    /// jianqianci_texiao, keyed to its hero model's clip), the directional QTE (QTE), a
    /// boss QTE (QTE_shaerdan1), the finisher (QTEzhongjie, P).
    /// </summary>
    public class WorldCinematicTests : WorldTest
    {
        /// <summary>
        /// The hero of the current test, set inside each setup callback that creates one; the
        /// ending-movie and directional QTE tests leave it unset.
        /// </summary>
        GameObject fj;

        /// <summary>A blank prefab (effect art the scene assigns).</summary>
        static GameObject Blank(string name) { return Resources.RegisterPrefab("test/" + name, p => { }); }

        /// <summary>A model of the cinematic: an Animation whose default clip plays when it shows.</summary>
        static GameObject Model(string name, Transform parent, string clip, float length)
        {
            var go = new GameObject(name);
            // With worldPositionStays false the model keeps a zero local position, so it sits at
            // the parent's origin; a null parent, as the finisher camera uses, leaves it at the
            // scene root.
            go.transform.SetParent(parent, false);
            var anim = go.AddComponent<Animation>();
            // The clip is both the default and registered under its own name, so anim.clip and
            // anim[clip] reach the same clip; the tests read anim[clip].time and IsPlaying(clip)
            // later.
            anim.clip = new AnimationClip(clip, length);
            anim.AddClip(anim.clip, clip);
            return go;
        }

        /// <summary>An actor of a QTE set: an Animation holding the given clips (name, length) and a voice.</summary>
        static GameObject Actor(string name, params (string clip, float length)[] clips)
        {
            var go = new GameObject(name);
            var anim = go.AddComponent<Animation>();
            // Clips are only added by name and none is made the default, so nothing plays until
            // the QTE asks for a clip by name.
            foreach (var c in clips) anim.AddClip(new AnimationClip(c.clip, c.length), c.clip);
            go.AddComponent<AudioSource>();
            return go;
        }

        /// <summary>Presses <paramref name="key"/> once the clip <paramref name="clip"/> of <paramref name="actor"/> passes <paramref name="at"/> s.</summary>
        static void PressAt(GameObject actor, string clip, float at, KeyCode key)
        {
            // The 2000 limit allows for a whole success clip before the key; for example with at
            // 1.5 on nan1's chenggong, the press comes once that clip is past 1.5 s, inside the
            // 1.2–2.2 s window. If the clip never gets there, the assertion fails with the clip
            // name and time.
            Assert.True(RunUntil(() => actor.GetComponent<Animation>()[clip].time > at, 2000), clip + " reaches " + at);
            Press(key);
        }

        /// <summary>A dialogue canvas as the levels have it: juqing_duihua on a child, lines advanced by E (RT).</summary>
        static GameObject DialogueCanvas(params string[] lines)
        {
            // The talk test later waits for this object to compare equal to null, which in Unity
            // means it was destroyed when the dialogue closed.
            var canvas = new GameObject("juqing");
            canvas.AddComponent<UnityEngine.UI.CanvasScaler>();
            var talk = WorldScene.Child<juqing_duihua>(canvas.transform, "duihua");
            talk.xiayiju_anniu = true;
            // tu and tutime are sized to the line count so index i of each array lines up with
            // line i; their entries stay null and zero.
            talk.tu = new GameObject[lines.Length];
            talk.tutime = new float[lines.Length];
            talk.talk = lines;
            // An empty array rather than null.
            talk.talkpc = new string[0];
            talk.heibian = WorldScene.Child<UnityEngine.UI.Image>(canvas.transform, "heibian").gameObject;
            talk.talkobj1 = WorldScene.Child<UnityEngine.UI.Text>(canvas.transform, "talk1").gameObject;
            talk.talkobj2 = WorldScene.Child<UnityEngine.UI.Text>(canvas.transform, "talk2").gameObject;
            // talkobj4 is the text the talk test reads: empty before the talk, then each line in
            // turn.
            talk.talkobj3 = WorldScene.Child<UnityEngine.UI.Text>(canvas.transform, "talk3").gameObject;
            talk.talkobj4 = WorldScene.Child<UnityEngine.UI.Text>(canvas.transform, "talk4").gameObject;
            talk.talkobj5 = WorldScene.Child<UnityEngine.UI.Text>(canvas.transform, "talk5").gameObject;
            talk.talkobj6 = WorldScene.Child<UnityEngine.UI.Text>(canvas.transform, "talk6").gameObject;
            return canvas;
        }

        [Fact]
        public void TalkingToAnNpcHoldsTheHeroUntilTheDialogueEnds()
        {
            kandizi npc = null;
            GameObject zone = null, canvas = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // The camera rig follows the hero (MouseLookcc, off here).
                GameObject.Find("target").transform.position = new Vector3(0, 1, 0);
                // Must exist before the talk: at the end the camera target is expected to be
                // parented under huxi_xj2.
                new GameObject("huxi_xj2");
                var go = new GameObject("laoyeye");
                go.transform.position = new Vector3(0, 0, 2);
                npc = go.AddComponent<kandizi>();
                npc.npc = true;
                npc.lookfj = true;
                npc.jishuname = "jishu_shangu_laoyeye";
                // The NPC's button prompt, a child object of the NPC.
                npc.qteanniu = WorldScene.Child<Transform>(go.transform, "qteanniu").gameObject;
                // The NPC's camera zone: off until the talk starts; it holds the hero until kandizi ends it.
                zone = WorldScene.Trigger("xjupdate", go.transform.position, new Vector3(6, 3, 6));
                var camera = zone.AddComponent<xjupdate_new>();
                camera.guaiwuchuchang = true;
                camera.guaiwutarget = go;
                camera.timegaga = 999f;
                camera.notone = true;
                // Inactive at the start, so the check after the first E proves the press is what
                // turned it on.
                zone.SetActive(false);
                npc.xjupdate = zone;
                npc.juqingxj = new GameObject("juqingxj");
                npc.juqingxj.SetActive(false);
                canvas = DialogueCanvas("老人家，这是哪里？", "山谷。");
                npc.juqing = canvas;
            });
            var talk = canvas.GetComponentInChildren<juqing_duihua>();
            // With the hero 2 units from the NPC, 30 frames are enough for the talk prompt flag to
            // come up.
            PlayerLoop.Frames(30);
            Assert.True(xuetiao_zhujue.jiaohuui, "the talk prompt shows\n" + Errors);
            Assert.Equal("", talk.talkobj4.GetComponent<UnityEngine.UI.Text>().text);

            Press(KeyCode.E);
            Assert.True(zone.activeSelf);
            // jishuname names this static counter, and the first E sets it to 1.
            Assert.Equal(1, zhuangtai.jishu_shangu_laoyeye);
            Assert.True(RunUntil(() => talk.talkobj4.GetComponent<UnityEngine.UI.Text>().text == "老人家，这是哪里？", 120), "the first line shows\n" + Errors);
            Assert.True(zhuangtai.duihuapd, "the zone holds the hero");
            Assert.True(npc.juqingxj.activeSelf);
            var at = fj.transform.position;
            // W held for 20 frames must leave the position exactly unchanged while duihuapd holds
            // the hero.
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(20);
            Input.SetKey(KeyCode.W, false);
            Assert.Equal(at, fj.transform.position);
            // A gap of frames before the second E, which must show the second line at once.
            PlayerLoop.Frames(10);
            Press(KeyCode.E);
            Assert.Equal("山谷。", talk.talkobj4.GetComponent<UnityEngine.UI.Text>().text);
            PlayerLoop.Frames(30);
            // The third E, after the last line, closes the dialogue.
            Press(KeyCode.E);
            Assert.True(RunUntil(() => canvas == null, 120), "the dialogue closes\n" + Errors);
            // Two frames let the close run through before the npc, zone and flag checks.
            PlayerLoop.Frames(2);
            Assert.False(npc.enabled);
            Assert.False(zone.activeSelf);
            Assert.False(zhuangtai.duihuapd);
            // After the talk the camera target hangs under huxi_xj2 again.
            Assert.Equal("huxi_xj2", GameObject.Find("target").transform.parent.name);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void TimelineCutscenePlaysAndQSkipsToItsEnd()
        {
            GameObject cutscene = null, timeline = null, after = null, skipped = null;
            juqing_chufanew1 trigger = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // A box 3 units ahead of the hero, 4 wide, 2 high and 1 deep, so walking along +z
                // with W enters it.
                trigger = WorldScene.Trigger("juqing_chufa", new Vector3(0, 1, 3), new Vector3(4, 2, 1)).AddComponent<juqing_chufanew1>();
                trigger.hei = new Texture2D();
                cutscene = new GameObject("juqing_timeline");
                var play = cutscene.AddComponent<powu_juqing>();
                timeline = WorldScene.Child<UnityEngine.Playables.PlayableDirector>(cutscene.transform, "timeline").gameObject;
                play.timelineobj = timeline;
                play.qtecamera = WorldScene.Child<Transform>(timeline.transform, "qtecamera").gameObject;
                play.qtecamera.transform.position = new Vector3(5, 2, 5);
                play.hei = new Texture2D();
                skipped = new GameObject("skipped");
                // Skipping must remove what destory_obj lists; skipped is checked for null after
                // the second Q.
                play.destory_obj = new[] { skipped };
                play.shengcheng = new GameObject("shengcheng_timeline");
                play.shengcheng.SetActive(false);
                // Starts inactive; the trigger shows it only after its fade.
                cutscene.SetActive(false);
                trigger.juqing = cutscene;
                after = new GameObject("shengcheng");
                after.SetActive(false);
                trigger.shengcheng = after;
            });
            Input.SetKey(KeyCode.W, true);
            // Entering the trigger turns off the hero's caozuo_nan1, which is the sign to release
            // W.
            Assert.True(RunUntil(() => !fj.GetComponent<caozuo_nan1>().enabled, 60), "walked into the trigger\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            // Kept to check that the hero comes back to this exact place, though during the
            // cutscene y drops below -50.
            var at = fj.transform.position;
            Assert.True(RunUntil(() => cutscene.activeSelf, 120), "the timeline starts after the fade\n" + Errors);
            Assert.True(zhuangtai.QTEpd);
            PlayerLoop.Frames(2);
            // Two frames after the start the main camera sits at qtecamera's place (5,2,5).
            Assert.Equal(new Vector3(5, 2, 5), Camera.main.transform.position);
            Assert.True(fj.transform.position.y < -50, "the hero is out of view");

            // Q skips only after 2 s of the timeline, to 1.58 s before its end.
            Press(KeyCode.Q);
            // The first Q comes before 2 s of the timeline, so nothing is skipped and this object
            // still exists.
            Assert.True(skipped != null);
            // Waits until the director's time passes 2.1, just beyond the 2 s after which Q skips.
            Assert.True(RunUntil(() => timeline.GetComponent<UnityEngine.Playables.PlayableDirector>().time > 2.1, 200));
            Press(KeyCode.Q);
            Assert.True(skipped == null, "skipping removes what the skipped part would");
            Assert.True(RunUntil(() => !cutscene.activeSelf, 120), "the timeline ends\n" + Errors);
            // One frame after the cutscene goes inactive, the trigger's shengcheng object shows.
            PlayerLoop.Frame();
            Assert.True(after.activeSelf);
            Assert.Equal(at, fj.transform.position);
            Assert.True(fj.GetComponent<caozuo_nan1>().enabled);
            // The QTE and UI flags must both be cleared, or the hero would stay locked.
            Assert.False(zhuangtai.QTEpd);
            Assert.False(zhuangtai.ui);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void EndingMovieGoesOnToTheLoadingScreenOfItsEnding()
        {
            // loadname picks the ending; with sence_finish4_2 the movie leads to the loading scene
            // below, registered with an empty setup so only the active scene name changes.
            PlayerPrefs.SetString("loadname", "sence_finish4_2");
            UnityEngine.SceneManagement.SceneManager.RegisterScene("load _jiemian_qy", () => { });
            WorldScene.Load("sence_CG", () =>
            {
                WorldScene.Basics();
                new GameObject("CG").AddComponent<tuichuCG>();
            });
            // A key still held from the level does not skip in the first 2 s.
            Press(KeyCode.Escape);
            // The early Escape leaves the movie scene active.
            Assert.Equal("sence_CG", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            // Takes the movie past its first 2 s, so the next Escape is accepted.
            PlayerLoop.Frames(120);
            Press(KeyCode.Escape);
            // The second Escape switches straight to the registered loading scene.
            Assert.Equal("load _jiemian_qy", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void SwordThrustExecutionPlaysOnHeroAndEnemyAndKillsIt()
        {
            GameObject root = null, enemy = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                // Unlike the back-stab test, the main camera here carries shake components and
                // DepthOfField.
                Camera.main.gameObject.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
                Camera.main.gameObject.AddComponent<CameraShake>();
                Camera.main.gameObject.AddComponent<UnityStandardAssets.ImageEffects.DepthOfField>();
                fj = WorldScene.Hero(Vector3.zero);
                // The cinematic set (QTE_qianci): its own hero model, the enemy models of each kind,
                // the camera model; the first frame readies it and hides it.
                root = new GameObject("QTE_qianci");
                var play = root.AddComponent<powu_jianqianci>();
                play.fj = Model("fj_qte", root.transform, "qianci_new", 3.5f);
                play.taldenix1 = Model("taldenix1", root.transform, "qianci_jian", 3.5f);
                play.taldenix2 = Model("taldenix2", root.transform, "qianci_jian", 3.5f);
                play.taldenix3 = Model("taldenix3", root.transform, "qianci_jian", 3.5f);
                play.taldenix4 = Model("taldenix4", root.transform, "qianci_jian", 3.5f);
                play.xlx1 = Model("xlx1", root.transform, "qianci_jian_new", 3.5f);
                play.xlx2 = Model("xlx2", root.transform, "qianci_jian_new", 3.5f);
                play.xlx3 = Model("xlx3", root.transform, "qianci_jian_new", 3.5f);
                play.xlx4 = Model("xlx4", root.transform, "qianci_jian_new", 3.5f);
                play.zlx1 = Model("zlx1", root.transform, "qianci_jian_new", 3.5f);
                play.zlx2 = Model("zlx2", root.transform, "qianci_jian_new", 3.5f);
                play.zlx3 = Model("zlx3", root.transform, "qianci_jian_new", 3.5f);
                play.zlx4 = Model("zlx4", root.transform, "qianci_jian_new", 3.5f);
                // Only taldenix1 stays active, so it is the enemy model that plays, is checked and
                // is killed.
                foreach (var other in new[] { play.taldenix2, play.taldenix3, play.taldenix4, play.xlx1, play.xlx2, play.xlx3, play.xlx4, play.zlx1, play.zlx2, play.zlx3, play.zlx4 })
                    other.SetActive(false);
                enemy = play.taldenix1;
                // The camera model holds three clips; xiangji01_new is its default and the one
                // checked as playing.
                play.xj = Model("xiangji", root.transform, "xiangji01_new", 3.5f);
                play.xj.GetComponent<Animation>().AddClip(new AnimationClip("xiangji02_new", 3.5f), "xiangji02_new");
                play.xj.GetComponent<Animation>().AddClip(new AnimationClip("xiangji03_new", 3.5f), "xiangji03_new");
                play.qtecamera = WorldScene.Child<UnityStandardAssets.ImageEffects.DepthOfField>(play.xj.transform, "qtecamera").gameObject;
                // The far clip plane the main camera must have when the cinematic ends.
                play.farcam = 800f;
                play.fj_caozuo = fj;
                var effects = root.AddComponent<jianqianci_texiao>();
                effects.fj = play.fj;
                effects.jian = WorldScene.Child<Transform>(play.fj.transform, "jian").gameObject;
                effects.jianqiao = WorldScene.Child<Transform>(play.fj.transform, "jianqiao").gameObject;
                // All five targets are the enemy model, so every spawned effect is placed at it.
                effects.xue1target = effects.xue2target = effects.xue3target = effects.shititarget = effects.jiantexiao1target = enemy;
                // The three xue effects share one blank prefab.
                effects.xue1 = effects.xue2 = effects.xue3 = Blank("xueji");
                effects.shiti1 = Blank("shiti_taldenix");
                effects.jiantexiao1 = Blank("jiantexiao");
                // The sound prefab gets an AudioSource and yinxiaoover.
                effects.yinxiao = Resources.RegisterPrefab("test/yinxiao", p => { p.AddComponent<AudioSource>(); p.AddComponent<yinxiaoover>(); });
                var orbs = WorldScene.Child<jinghua_open>(root.transform, "jingyuan");
                // Three orbs aimed at the hero; after the kill, diaoluo_jingyuan clones must
                // exist.
                orbs.jinghua_num = 3;
                orbs.target = fj;
                effects.jingyuan = orbs.gameObject;
            });
            // Inactive after setup, since the first frame readied the set and hid it.
            Assert.False(root.activeSelf);

            // The execution starts where the hero stands (as its caller would start it: the hero's
            // place kept, the scene frozen, the set shown).
            fj.transform.position = new Vector3(1, 0, 2);
            var play = root.GetComponent<powu_jianqianci>();
            // oldpos (1,0,2) is where the hero must stand again after the cinematic.
            play.oldpos = fj.transform.position;
            play.oldrot = fj.transform.eulerAngles;
            root.transform.position = fj.transform.position;
            zhuangtai.QTEpd = true;
            // Rage read before the kill; afterwards it must equal this value plus zhongjie_huinuqi
            // exactly.
            float rage = zhuangtai.nuqi_nan1;
            root.SetActive(true);
            PlayerLoop.Frames(30);
            Assert.True(fj.transform.position.y < -50, "the hero is out of view");
            // After 30 frames both the hero model's and the enemy model's 3.5 s clips must be past
            // 0.3 s.
            Assert.True(play.fj.GetComponent<Animation>()["qianci_new"].time > 0.3f, "the hero model plays\n" + Errors);
            Assert.True(enemy.GetComponent<Animation>()["qianci_jian"].time > 0.3f, "the enemy model plays");
            Assert.True(play.xj.GetComponent<Animation>().IsPlaying("xiangji01_new"));

            Assert.True(RunUntil(() => !enemy.activeSelf, 120), "the enemy model goes at the killing thrust\n" + Errors);
            // Exactly one corpse clone, so the corpse prefab is spawned once.
            Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "shiti_taldenix(Clone)");
            Assert.NotEmpty(Object.FindObjectsOfType<Transform>().Where(t => t.name == "diaoluo_jingyuan(Clone)"));
            Assert.Equal(rage + zhuangtai.zhongjie_huinuqi, zhuangtai.nuqi_nan1);
            Assert.True(RunUntil(() => !root.activeSelf, 180), "the cinematic ends\n" + Errors);
            // The hero is returned from below -50 to the stored oldpos.
            Assert.Equal(new Vector3(1, 0, 2), fj.transform.position);
            Assert.False(zhuangtai.QTEpd);
            Assert.Equal(800f, Camera.main.farClipPlane);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void SpearThrustExecutionWithAWallBehindPlaysTheThirdCameraClip()
        {
            GameObject root = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                root = new GameObject("QTE_qianci_qiang");
                var play = root.AddComponent<powu_qiangqianci2>();
                // Every model here uses the same 3 s clip.
                play.fj = Model("fj_qte", root.transform, "qianci_qiang02", 3f);
                play.taldenix1 = Model("taldenix1", root.transform, "qianci_qiang02", 3f);
                play.taldenix2 = Model("taldenix2", root.transform, "qianci_qiang02", 3f);
                play.taldenix3 = Model("taldenix3", root.transform, "qianci_qiang02", 3f);
                play.taldenix4 = Model("taldenix4", root.transform, "qianci_qiang02", 3f);
                play.xlx1 = Model("xlx1", root.transform, "qianci_qiang02", 3f);
                play.xlx2 = Model("xlx2", root.transform, "qianci_qiang02", 3f);
                play.xlx3 = Model("xlx3", root.transform, "qianci_qiang02", 3f);
                play.xlx4 = Model("xlx4", root.transform, "qianci_qiang02", 3f);
                play.zlx1 = Model("zlx1", root.transform, "qianci_qiang02", 3f);
                play.zlx2 = Model("zlx2", root.transform, "qianci_qiang02", 3f);
                play.zlx3 = Model("zlx3", root.transform, "qianci_qiang02", 3f);
                play.zlx4 = Model("zlx4", root.transform, "qianci_qiang02", 3f);
                play.xj = Model("xiangji", root.transform, "xiangji01", 3f);
                play.xj.GetComponent<Animation>().AddClip(new AnimationClip("xiangji02", 3f), "xiangji02");
                play.xj.GetComponent<Animation>().AddClip(new AnimationClip("xiangji03", 3f), "xiangji03");
                play.qtecamera = new GameObject("qtecamera");
                play.fj_caozuo = fj;
            });

            // The set away from the hero, a wall 3 units behind its hero model (facing +z).
            root.transform.position = new Vector3(10, 0, 0);
            var wall = new GameObject("qiang");
            wall.transform.position = new Vector3(10, 1.5f, -3);
            // The box is 4 wide, 3 high and 0.5 deep, centred at z -3 behind the model at
            // (10,0,0), so its near face is at z -2.75.
            wall.AddComponent<BoxCollider>().size = new Vector3(4, 3, 0.5f);
            // No oldpos or QTEpd is set here; only the camera clip choice is checked.
            root.SetActive(true);
            PlayerLoop.Frames(10);
            // Within 10 frames the camera plays xiangji03 rather than its default xiangji01.
            Assert.True(root.GetComponent<powu_qiangqianci2>().xj.GetComponent<Animation>().IsPlaying("xiangji03"), "the camera clip turns away from the wall\n" + Errors);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void BackStabExecutionEndsAndHandsTheHeroBackOnAPlainMainCamera()
        {
            // The level's main camera has no DepthOfField; the zlx models play beici_jian_new.
            GameObject root = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                root = new GameObject("QTE_beici");
                var play = root.AddComponent<powu>();
                play.fj = Model("fj_qte", root.transform, "beici_new", 2f);
                play.taldenix1 = Model("taldenix1", root.transform, "beici_jian", 2f);
                play.taldenix2 = Model("taldenix2", root.transform, "beici_jian", 2f);
                play.taldenix3 = Model("taldenix3", root.transform, "beici_jian", 2f);
                play.taldenix4 = Model("taldenix4", root.transform, "beici_jian", 2f);
                play.xlx1 = Model("xlx1", root.transform, "beici_jian_new", 2f);
                play.xlx2 = Model("xlx2", root.transform, "beici_jian_new", 2f);
                play.xlx3 = Model("xlx3", root.transform, "beici_jian_new", 2f);
                play.xlx4 = Model("xlx4", root.transform, "beici_jian_new", 2f);
                play.zlx1 = Model("zlx1", root.transform, "beici_jian_new", 2f);
                play.zlx2 = Model("zlx2", root.transform, "beici_jian_new", 2f);
                play.zlx3 = Model("zlx3", root.transform, "beici_jian_new", 2f);
                play.zlx4 = Model("zlx4", root.transform, "beici_jian_new", 2f);
                play.xj = Model("xiangji", root.transform, "xiangji01_new", 2f);
                play.xj.GetComponent<Animation>().AddClip(new AnimationClip("xiangji02_new", 2f), "xiangji02_new");
                play.xj.GetComponent<Animation>().AddClip(new AnimationClip("xiangji03_new", 2f), "xiangji03_new");
                // DepthOfField sits on the cinematic's own camera, while the main camera has none.
                play.qtecamera = WorldScene.Child<UnityStandardAssets.ImageEffects.DepthOfField>(play.xj.transform, "qtecamera").gameObject;
                play.farcam = 800f;
                play.fj_caozuo = fj;
            });
            Assert.False(root.activeSelf);

            fj.transform.position = new Vector3(1, 0, 2);
            var play = root.GetComponent<powu>();
            play.oldpos = fj.transform.position;
            play.oldrot = fj.transform.eulerAngles;
            zhuangtai.QTEpd = true;
            root.SetActive(true);
            PlayerLoop.Frames(30);
            Assert.True(fj.transform.position.y < -50, "the hero is out of view");
            // A 240 limit, which covers the 2 s clips and the hand-back.
            Assert.True(RunUntil(() => !root.activeSelf, 240), "the execution ends\n" + Errors);
            Assert.Equal(new Vector3(1, 0, 2), fj.transform.position);
            Assert.False(zhuangtai.QTEpd);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void DirectionalQteFailsOnAMissAndSucceedsOnTheRightKeys()
        {
            QTE qte = null;
            GameObject nan1 = null, xiangji = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                // Gives the main camera the level's state before the QTE is added.
                Start.Scenes.LevelState(Camera.main.gameObject);
                var go = new GameObject("QTE");
                qte = go.AddComponent<QTE>();
                qte.muisc_chenggong = new AudioClip();
                // The three failure sounds share one clip.
                qte.muisc_shibai1 = qte.muisc_shibai2 = qte.muisc_shibai3 = new AudioClip();
                go.AddComponent<AudioSource>().clip = qte.muisc_chenggong;
                // The camera and boss actors carry all three failure clips, nan1 the first two and
                // nan2 only the third, each beside a 20 s success clip.
                xiangji = Actor("xiangji", ("chenggong", 20f), ("shibai01", 2f), ("shibai02", 2f), ("shibai03", 2f));
                qte.xiangji = xiangji;
                qte.boss = Actor("boss", ("chenggong", 20f), ("shibai01", 2f), ("shibai02", 2f), ("shibai03", 2f));
                nan1 = Actor("nan1", ("chenggong", 20f), ("shibai01", 2f), ("shibai02", 2f));
                qte.nan1 = nan1;
                qte.nan2 = Actor("nan2", ("chenggong", 20f), ("shibai03", 2f));
                qte.pingjia = new GameObject("pingjia");
                qte.pingjia.SetActive(false);
                qte.wupinkuaijie = new GameObject("wupinkuaijie");
                qte.xuetiao = new GameObject("xuetiao");
                qte.zhujue = new GameObject("zhujue_qte");
                // One texture serves every prompt and fade.
                qte.hei = qte.w = qte.s = qte.a = qte.d = qte.tu_timedi = qte.tu_time = qte.chenggong = new Texture2D();
                WorldScene.Prefabs(qte);
            });
            // Missing the first prompt (1.2–2.2 s of the hero's clip) plays the failure and starts over.
            Assert.True(RunUntil(() => nan1.GetComponent<Animation>().IsPlaying("shibai01"), 400), "the first prompt is missed\n" + Errors);
            // Starting over shows as the hero's success clip back under 0.1 s.
            Assert.True(RunUntil(() => nan1.GetComponent<Animation>()["chenggong"].time < 0.1f, 300), "it starts over\n" + Errors);
            // Time scale is back to 1 once the failure is over.
            Assert.Equal(1f, Time.timeScale);
            // The failure's slowed end (0.3) is not kept for the next failure.
            Assert.True(RunUntil(() => !xiangji.GetComponent<Animation>().IsPlaying("shibai01"), 600), "the failure ends\n" + Errors);
            // The camera's shibai01 speed is back to 1 after it ends, so the failure's 0.3
            // slowdown does not carry over.
            Assert.Equal(1f, xiangji.GetComponent<Animation>()["shibai01"].speed);

            // W, A, S in their windows: the set plays to its end and the rating shows.
            PressAt(nan1, "chenggong", 1.5f, KeyCode.W);
            // Each press time is read on nan1's 20 s success clip, just as with the first window
            // of 1.2–2.2 s.
            PressAt(nan1, "chenggong", 8.6f, KeyCode.A);
            PressAt(nan1, "chenggong", 14.7f, KeyCode.S);
            Assert.True(RunUntil(() => qte.pingjia.activeSelf, 600), "the rating shows\n" + Errors);
            // None of the failure clips is playing once the rating shows.
            Assert.False(nan1.GetComponent<Animation>().IsPlaying("shibai01") || nan1.GetComponent<Animation>().IsPlaying("shibai02") || xiangji.GetComponent<Animation>().IsPlaying("shibai03"));
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void BossQteHandsTheFightBackToTheHeroWithTheNextBoss()
        {
            QTE_shaerdan1 qte = null;
            GameObject nan1 = null, nextboss = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                Start.Scenes.LevelState(Camera.main.gameObject);
                fj = WorldScene.Hero(Vector3.zero);
                var rig = GameObject.Find("target");
                // Added disabled; at the end GetComponent<MouseLookcc> on the same rig must be
                // enabled.
                rig.AddComponent<MouseLookcc1>().enabled = false;
                var go = new GameObject("QTE_shaerdan1");
                go.AddComponent<AudioSource>();
                qte = go.AddComponent<QTE_shaerdan1>();
                qte.muisc_chenggong = qte.muisc_shibai1 = qte.muisc_shibai2 = new AudioClip();
                qte.targetcc = rig;
                qte.target = new GameObject("target_qte");
                qte.fj = fj;
                qte.lh = new GameObject("lh");
                qte.qy = new GameObject("qy");
                qte.welnetro = new GameObject("welnetro");
                nextboss = new GameObject("shaerdan2");
                // Inactive until the QTE succeeds.
                nextboss.SetActive(false);
                qte.nextboss = nextboss;
                // The success clips are 14 s and the failure clips 2 s.
                qte.xiangji = Actor("xiangji", ("Camera01_chenggong", 14f), ("shibai_130", 2f), ("shibai_325", 2f));
                qte.boss = Actor("shaerdan", ("shaerdan_chenggong", 14f), ("shibai_130", 2f), ("shibai_325", 2f));
                nan1 = Actor("fangjin", ("fangjin_chenggong", 14f), ("shibai_130", 2f));
                qte.nan1 = nan1;
                qte.nan2 = Actor("huangfu", ("huangfu_chenggong", 14f), ("shibai_325", 2f));
                qte.nv2 = Actor("qingyue", ("qingyue_chenggong", 14f));
                qte.nv1 = Actor("yeningyi", ("yeningyi_chenggong", 14f));
                qte.pingjia = new GameObject("pingjia");
                qte.hei = qte.w = qte.s = qte.a = qte.d = qte.tu_timedi = qte.tu_time = qte.chenggong = new Texture2D();
            });
            // Right after loading the hero is already inactive.
            Assert.False(fj.activeSelf, "the heroes leave the stage to the QTE set");

            // A in the first window (3.5–4.5 s of the hero's clip), W in the second (9.6–11 s).
            PressAt(nan1, "fangjin_chenggong", 3.8f, KeyCode.A);
            // 9.9 s lies in the 9.6–11 s window, just as 3.8 s lay in 3.5–4.5 s.
            PressAt(nan1, "fangjin_chenggong", 9.9f, KeyCode.W);
            // The set ends when its object goes inactive; the next boss, the hero and the camera
            // control then come back.
            Assert.True(RunUntil(() => !qte.gameObject.activeSelf, 600), "the set ends\n" + Errors);
            Assert.False(nan1.GetComponent<Animation>().IsPlaying("shibai_130"));
            Assert.True(nextboss.activeSelf);
            Assert.True(fj.activeSelf);
            Assert.True(qte.targetcc.GetComponent<MouseLookcc>().enabled);
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void FinisherOnPKillsTheBossOnceTheMinionsAreDead()
        {
            QTEzhongjie finisher = null;
            GameObject[] minions = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // The finisher is a component on the hero itself.
                finisher = fj.AddComponent<QTEzhongjie>();
                finisher.qteanniu = new GameObject("qteanniu_zhongjie");
                finisher.qiboss = Actor("huolongguo_qte", ("huolongguo_zhongjie", 6f));
                finisher.qifj = Actor("fangjin_qte", ("fangjin_zhongjie", 6f));
                // A null parent leaves the camera at the scene root; it starts hidden until P.
                finisher.xj = Model("xiangji_zhongjie", null, "xiangji_zhongjie", 6f);
                finisher.xj.SetActive(false);
                finisher.jian_ob = new GameObject("jian");
                finisher.jianqiao_ob = new GameObject("jianqiao");
                finisher.jianqiao_ob.SetActive(false);
                // Seven minions, all of which must be gone before the prompt shows.
                minions = new GameObject[7];
                for (int i = 0; i < minions.Length; i++) minions[i] = new GameObject("xiaoguai" + i);
                finisher.xiaoguai = minions;
                finisher.gu1 = new GameObject("gu1");
                finisher.caidan = new GameObject("caidan");
                finisher.caidan.AddComponent<tanchukuang1>();
                finisher.caidan.SetActive(false);
                WorldScene.Prefabs(finisher);
            });
            // 90 frames with the minions alive bring no prompt.
            PlayerLoop.Frames(90);
            Assert.False(finisher.qteanniu.activeSelf, "no prompt while minions live");
            // Destroy takes effect at the end of a frame, so the prompt is awaited over up to 90
            // frames.
            foreach (var m in minions) Object.Destroy(m);
            Assert.True(RunUntil(() => finisher.qteanniu.activeSelf, 90), "the prompt shows\n" + Errors);

            Press(KeyCode.P);
            // Right after P the prompt hides, the hero's control stops, the camera shows, gu1 is
            // destroyed and the boss plays its clip.
            Assert.False(finisher.qteanniu.activeSelf);
            Assert.False(fj.GetComponent<caozuo_nan1>().enabled);
            Assert.True(finisher.xj.activeSelf);
            Assert.True(finisher.gu1 == null);
            Assert.True(finisher.qiboss.GetComponent<Animation>().IsPlaying("huolongguo_zhongjie"));
            // A 600 limit over the 6 s clips.
            Assert.True(RunUntil(() => finisher.caidan.activeSelf, 600), "the finisher ends\n" + Errors);
            Assert.True(finisher.jianqiao_ob.activeSelf, "the sword is sheathed");
            Assert.NotEmpty(Object.FindObjectsOfType<Transform>().Where(t => t.name == "xue4(Clone)"));
            // Time scale 0 with caidan open leaves the game paused on the menu.
            Assert.Equal(0f, Time.timeScale);
            Assert.True(zhuangtai.ui, "the menu after the finisher is open");
            Assert.True(Errors == "", Errors);
        }
    }
}
