/*
 * Drives two trap components in a loaded test scene by holding the forward key and stepping
 * frames. It then checks life, the achievement count, the fade and the hero's position for the
 * fall zone, and the hit object, collider, animation and removal for the bear trap. Each test
 * builds its scene in the Load callback and keeps references to the pieces it later inspects. It
 * also reads shared static state on zhuangtai, so the assertions follow the order in which each
 * trap acts.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Traps the hero walks into: fall-out zone (diaoluo_hei), bear trap (jiguan_bushoujia).</summary>
    public class WorldTrapTests : WorldTest
    {
        /// <summary>
        /// Set to the object WorldScene.Hero returns in each test, so later steps can move the hero
        /// or read its position.
        /// </summary>
        GameObject fj;

        /// <summary>
        /// Holds W for the given number of frames, then releases it so no held key carries into
        /// later frame steps.
        /// </summary>
        static void Walk(int frames)
        {
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(frames);
            Input.SetKey(KeyCode.W, false);
        }

        [Fact]
        public void FallingOutCostsLifeFadesAndRespawns()
        {
            diaoluo_hei zone = null;
            GameObject respawn = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var go = WorldScene.Trigger("diaoluo_hei", new Vector3(0, 1, 3), new Vector3(6, 2, 1));
                go.AddComponent<AudioSource>();
                zone = go.AddComponent<diaoluo_hei>();
                zone.nan1 = new AudioClip();
                zone.hei = new Texture2D();
                // The trap's target: after the fade the hero is checked against this position and
                // its 90° yaw.
                respawn = new GameObject("fuhuodian");
                respawn.transform.position = new Vector3(10, 0, -5);
                respawn.transform.eulerAngles = new Vector3(0, 90, 0);
                zone.target = respawn;
            });
            // Read after loading, so the drop is measured from whatever life the scene starts
            // with.
            float life = zhuangtai.life_nan1;
            int falls = WorldScene.AchievementCount(10005);
            Walk(30);
            Assert.True(RunUntil(() => zhuangtai.life_nan1 < life, 30), "fell\n" + Errors);
            // One fall costs exactly 12 life.
            Assert.Equal(life - 12f, zhuangtai.life_nan1);
            Assert.Equal(falls + 1, WorldScene.AchievementCount(10005));
            Assert.True(zhuangtai.diaoxiaqu2 == false);

            // The screen goes black (about 1.1 s), then the hero stands at the respawn point.
            Assert.True(RunUntil(() => zone.ui_colora == 0f && (fj.transform.position - respawn.transform.position).sqrMagnitude < 0.01f, 120), "respawned: " + fj.transform.position);
            // The respawn copies the target's yaw as well as its position; the last argument is
            // the decimal precision of the comparison.
            Assert.Equal(90f, fj.transform.eulerAngles.y, 1);
            Assert.True(zhuangtai.diaoxiaqu2, "the first fall unlocks hint 2");

            // A fall never kills: life stays at least 1.
            zhuangtai.life_nan1 = 5f;
            // The hero is put back at the start, facing forward, so the next walk crosses the zone
            // again.
            fj.transform.position = Vector3.zero;
            fj.transform.rotation = Quaternion.identity;
            Walk(30);
            Assert.True(RunUntil(() => zhuangtai.life_nan1 != 5f, 30));
            Assert.Equal(1f, zhuangtai.life_nan1);
        }

        [Fact]
        public void BearTrapArmsThenSnapsOnceAndGoes()
        {
            jiguan_bushoujia trap = null;
            GameObject jaws = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var go = WorldScene.Trigger("bushoujia", new Vector3(0, 0.5f, 2), new Vector3(1, 1, 1));
                go.AddComponent<AudioSource>();
                go.AddComponent<Animation>().AddClip(new AnimationClip("Arm_Bear_trap|Empty_Attack", 0.5f), "Arm_Bear_trap|Empty_Attack");
                trap = go.AddComponent<jiguan_bushoujia>();
                jaws = new GameObject("pengzhuang");
                jaws.transform.SetParent(go.transform, false);
                jaws.SetActive(false);
                trap.pengzhuang = jaws;
            });
            // Not armed in its first 1.18 s: walking through does nothing.
            Walk(30);
            Assert.False(jaws.activeSelf);
            // At 60 frames a second the first walk took 0.5 s; 60 more frames bring the trap to
            // 1.5 s, past its 1.18 s wait.
            PlayerLoop.Frames(60);
            fj.transform.position = Vector3.zero;
            Walk(30);
            Assert.True(jaws.activeSelf, "snapped\n" + Errors);
            // The trap switches its own trigger off, which is why it can only snap once.
            Assert.False(trap.GetComponent<BoxCollider>().enabled);
            Assert.True(trap.GetComponent<Animation>().IsPlaying("Arm_Bear_trap|Empty_Attack"));
            // A destroyed Unity object compares equal to null, so this waits up to 400 frames
            // (about 6.7 s at 60 a second) for the trap component to be destroyed.
            Assert.True(RunUntil(() => trap == null, 400), "the sprung trap is removed after 5 s");
        }
    }
}
