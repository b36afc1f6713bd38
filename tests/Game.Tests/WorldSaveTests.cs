/*
 * Drives two save paths through small scripted levels and checks the results in the game's static
 * state and PlayerPrefs. The lamp test puts the hero at the origin and a lamp 1.5 units ahead. It
 * lowers life and rage, taps E and runs frames until life is full, then checks rage, stage,
 * progress and the lamp's use count, and that a second prayer leaves life alone. The checkpoint
 * test walks the hero into the trigger and reads the stored keys. It then resets the frame loop
 * and the game's statics, and builds the same level again through CheckpointLevel.
 */
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Saving in the world: the save lamp (cundang_deng: E near it, the hero prays, life and
    /// rage refill, the stage and progress go to the save), the checkpoint (cundangchufa →
    /// cundang2_1: positions and cleared story triggers to PlayerPrefs, restored when the level
    /// loads again).
    /// </summary>
    public class WorldSaveTests : WorldTest
    {
        /// <summary>
        /// The hero built by WorldScene.Hero; CheckpointLevel assigns it on each build, so after
        /// the reload it is the second level's hero.
        /// </summary>
        GameObject fj;

        [Fact]
        public void PrayingAtTheSaveLampRefillsAndSaves()
        {
            cundang_deng lamp = null;
            // The prayer clip runs past the lamp's 1–1.25 s moment.
            WorldScene.ClipAsset("dongzuo/zhujuenew/fangjin@cundang", "cundang", 2.5f);
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var go = new GameObject("cundang_deng");
                // The lamp is 1.5 units ahead of the hero at the origin, so E works without
                // walking: the assert right after the press expects the qidao state.
                go.transform.position = new Vector3(0, 0, 1.5f);
                lamp = go.AddComponent<cundang_deng>();
                // The asserts expect cjname to come back as stage_SceneName with a "stage_"
                // prefix, and cundangnum to come back as GameProgress.
                lamp.cjname = "sence_xu";
                lamp.cundangnum = 3;
                // Child reuses the named component if the new object already has it, else adds it,
                // so each effect object carries the kind the lamp's field is filled from.
                lamp.pohuai = WorldScene.Child<Transform>(go.transform, "pohuai").gameObject;
                lamp.texiao = WorldScene.Child<Light>(go.transform, "texiao").gameObject;
                lamp.texiao.AddComponent<AudioSource>();
                lamp.texiao1 = WorldScene.Child<ParticleSystem>(go.transform, "texiao1").gameObject;
                lamp.texiao2 = WorldScene.Child<ParticleSystem>(go.transform, "texiao2").gameObject;
                lamp.texiao3 = WorldScene.Child<Light>(go.transform, "texiao3").gameObject;
            });
            // Life 10 and rage 0 make the refill visible: the wait below ends only when life
            // equals lifemax, and rage must then equal nuqimax.
            zhuangtai.life_nan1 = 10f;
            zhuangtai.nuqi_nan1 = 0f;
            // cundang_cishu is static and shared by every lamp; one prayer must take exactly one
            // off it.
            int uses = cundang_deng.cundang_cishu;

            Press(KeyCode.E);
            Assert.Equal(PersonAttack_nan1.Hero_Attack.qidao, fj.GetComponent<PersonAttack_nan1>().state);
            // On failure the message reports life, the prayer clip's time, the attack state, the
            // position and the logged errors.
            Assert.True(RunUntil(() => zhuangtai.life_nan1 == zhuangtai.lifemax_nan1, 120), "saved after the prayer: life " + zhuangtai.life_nan1 + "/" + zhuangtai.lifemax_nan1 + " clip " + fj.GetComponent<Animation>()["cundang"].time + " " + fj.GetComponent<PersonAttack_nan1>().state + " at " + fj.transform.position + "\n" + Errors);
            Assert.Equal(zhuangtai.nuqimax_nan1, zhuangtai.nuqi_nan1);
            Assert.Equal("stage_sence_xu", DataMgr.Instance.HeroProperty.stage_SceneName);
            Assert.Equal(3, DataMgr.Instance.HeroProperty.GameProgress);
            Assert.Equal(uses - 1, cundang_deng.cundang_cishu);

            // Once per visit: praying again saves nothing more.
            PlayerLoop.Frames(120);
            // Life is lowered again. A second save would refill it, so reading 10 after 120 frames
            // shows the prayer did nothing.
            zhuangtai.life_nan1 = 10f;
            Press(KeyCode.E);
            PlayerLoop.Frames(120);
            Assert.Equal(10f, zhuangtai.life_nan1);
        }

        GameObject story;

        /// <summary>
        /// Builds the same level on both loads, so the second build meets the PlayerPrefs the first
        /// one wrote. The trigger 4 units ahead points at the keeper.
        /// </summary>
        void CheckpointLevel()
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var keeper = new GameObject("cundang").AddComponent<cundang2_1>();
                keeper.nan1 = fj;
                keeper.nan2 = new GameObject("lh");
                keeper.nv1 = new GameObject("welnetro");
                keeper.nv2 = new GameObject("qy");
                // "target" is created by WorldScene.Hero, so this Find only works after the hero
                // is built.
                keeper.target = GameObject.Find("target");
                story = new GameObject("juqing1");
                keeper.juqing1 = story;
                // A 4×2×1 box centred at z 4 spans z 3.5 to 4.5, in the path of the hero walking
                // +z.
                var trigger = WorldScene.Trigger("cundangchufa", new Vector3(0, 1, 4), new Vector3(4, 2, 1)).AddComponent<cundangchufa>();
                trigger.cundang = keeper.gameObject;
                trigger.cundangui = trigger.cundangui1 = trigger.cundangui2 = trigger.cundangui3 = new Texture2D();
            });
        }

        [Fact]
        public void CheckpointSavesAndTheLevelComesBackThere()
        {
            CheckpointLevel();
            // The story trigger was played (gone) before the checkpoint.
            Object.Destroy(story);
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(20);
            Input.SetKey(KeyCode.W, false);
            Assert.False(PlayerPrefs.HasKey("pos_nan1z"), "no save in the first 3 s");
            // Once past that window, the hero is put at z 2, 1.5 short of the box's near face, and
            // walks in.
            PlayerLoop.Frames(200);
            fj.transform.position = new Vector3(0, 0, 2);
            Input.SetKey(KeyCode.W, true);
            Assert.True(RunUntil(() => PlayerPrefs.HasKey("pos_nan1z"), 60), "saved at the checkpoint\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            float z = PlayerPrefs.GetFloat("pos_nan1z");
            // The saved z must lie in a range covering the 3.5–4.5 box with slack on both sides.
            Assert.True(z > 2.5f && z < 5f, "saved z " + z);
            Assert.Equal("sence_test", PlayerPrefs.GetString("loadname"));
            Assert.Equal("false", PlayerPrefs.GetString("chushijindu"));
            Assert.Equal(0, PlayerPrefs.GetInt("juqing1pd"));

            // Loading the level again puts the hero at the checkpoint; the played story trigger stays gone.
            PlayerLoop.Frames(2);
            // Reset clears the frame loop and Restore puts the game's statics back to their
            // load-time values. Nothing here clears PlayerPrefs, so the rebuilt level reads the
            // save.
            PlayerLoop.Reset();
            GameStatics.Restore();
            CheckpointLevel();
            // Compared to 2 decimal places.
            Assert.Equal(z, fj.transform.position.z, 2);
            // Unity's == null is true for a destroyed object, so this checks the rebuilt juqing1
            // was removed.
            Assert.True(story == null, "the played story trigger is removed");
        }
    }
}
