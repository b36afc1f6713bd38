/*
 * Drives the nan1 hero in a loaded test scene by holding and releasing keys through Input.SetKey,
 * stepping PlayerLoop frames, then checking his animation state and position. LoadHero builds the
 * scene and State reads the hero's current state, so each test starts from a fresh hero at the
 * origin. The second test also sets the shared zhuangtai flags for an open dialogue and for zero
 * life, and expects them to block the same keys that moved him before.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The nan1 hero "fj" moves with WASD and jumps with Space (caozuo_nan1 → PersonAnimation_nan1 → CharacterController).</summary>
    public class WorldHeroTests : WorldTest
    {
        /// <summary>
        /// Returns the hero created inside the load callback, so fj is only read after Load has run
        /// that callback.
        /// </summary>
        static GameObject LoadHero()
        {
            GameObject fj = null;
            WorldScene.Load("sence_test", () => { WorldScene.Basics(); fj = WorldScene.Hero(Vector3.zero); });
            return fj;
        }

        static PersonAnimation_nan1.Hero_State State(GameObject fj) => fj.GetComponent<PersonAnimation_nan1>().state;

        [Fact]
        public void HeroRunsWithWStopsAndJumpsWithSpace()
        {
            var fj = LoadHero();
            // Ground height taken before any input: the jump's highest point is later measured
            // against it.
            float ground = fj.transform.position.y;

            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(30);
            Assert.Equal(PersonAnimation_nan1.Hero_State.run, State(fj));
            Assert.True(fj.transform.position.z > 2f, "ran forward: " + fj.transform.position);
            Assert.True(Mathf.Abs(fj.transform.position.x) < 0.01f);

            Input.SetKey(KeyCode.W, false);
            PlayerLoop.Frames(30);
            // Thirty frames let the run wind down; the next ten must then leave z unchanged to two
            // decimals.
            float stoppedAt = fj.transform.position.z;
            PlayerLoop.Frames(10);
            Assert.NotEqual(PersonAnimation_nan1.Hero_State.run, State(fj));
            Assert.Equal(stoppedAt, fj.transform.position.z, 2);

            // Space is held for a single frame, so the take-off state is checked right after one
            // press.
            Input.SetKey(KeyCode.Space, true);
            PlayerLoop.Frame();
            Input.SetKey(KeyCode.Space, false);
            Assert.Equal(PersonAnimation_nan1.Hero_State.jumpqitiao, State(fj));
            // Both a peak above ground and one ungrounded frame are required, so reaching the
            // landing state without lifting off fails.
            float top = ground;
            bool left = false;
            Assert.True(RunUntil(() =>
            {
                top = Mathf.Max(top, fj.transform.position.y);
                left |= !fj.GetComponent<CharacterController>().isGrounded;
                return State(fj) == PersonAnimation_nan1.Hero_State.jumpluodi;
            }, 120), "landed");
            Assert.True(left && top > ground + 0.005f, "left the ground: top " + top);
            Assert.True(fj.GetComponent<CharacterController>().isGrounded);
        }

        [Fact]
        public void WalkAndInputLocks()
        {
            var fj = LoadHero();
            // Shift walks: slower than a run over the same time.
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(30);
            float run = fj.transform.position.z;
            Input.SetKey(KeyCode.W, false);
            PlayerLoop.Frames(60);
            // A Shift press dodges (it binds LT, the dodge); held after the dodge, it walks.
            Input.SetKey(KeyCode.LeftShift, true);
            Assert.True(RunUntil(() => State(fj) == PersonAnimation_nan1.Hero_State.attack, 10), "dodges");
            Assert.True(RunUntil(() => State(fj) != PersonAnimation_nan1.Hero_State.attack, 120), "dodged");
            // Back at the origin, the walk starts where the run did, so their distances compare
            // directly.
            fj.transform.position = Vector3.zero;
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(30);
            Assert.True(fj.GetComponent<PersonAnimation_nan1>().zoulu);
            // For example, a run of 3.0 allows a walk only between 0.2 and 2.4.
            Assert.True(fj.transform.position.z > 0.2f && fj.transform.position.z < run * 0.8f, "walked " + fj.transform.position.z + " ran " + run);
            Input.ReleaseAll();
            PlayerLoop.Frames(60);

            // An open dialogue takes the hero's input.
            zhuangtai.duihuapd = true;
            // The dead-hero block reuses this position, so the hero must stay put through both
            // locks.
            var before = fj.transform.position;
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(20);
            Assert.NotEqual(PersonAnimation_nan1.Hero_State.run, State(fj));
            Assert.Equal(before.z, fj.transform.position.z, 2);
            zhuangtai.duihuapd = false;
            Input.ReleaseAll();

            // A dead hero neither runs nor jumps.
            zhuangtai.life_nan1 = 0f;
            Input.SetKey(KeyCode.W, true);
            Input.SetKey(KeyCode.Space, true);
            PlayerLoop.Frames(20);
            Assert.NotEqual(PersonAnimation_nan1.Hero_State.run, State(fj));
            Assert.NotEqual(PersonAnimation_nan1.Hero_State.jumpqitiao, State(fj));
            Assert.Equal(before.z, fj.transform.position.z, 2);
        }
    }
}
