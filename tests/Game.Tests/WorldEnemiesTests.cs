using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The enemies' jobs in a level (jobs.md W12, W14–W19), through the game's scripts placed as a
    /// scene places them.
    /// </summary>
    public class WorldEnemiesTests : WorldTest
    {
        GameObject fj;

        /// <summary>
        /// The hero "fj" at the origin and one enemy group (guai) holding a Js at each of
        /// <paramref name="positions"/>, each with the attack interval (JsCaozuo.cc) given.
        /// </summary>
        GameObject[] JsGroup(Vector3[] positions, float[] intervals)
        {
            var js = new GameObject[positions.Length];
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                fj = WorldScene.Hero(Vector3.zero);
                for (int i = 0; i < js.Length; i++)
                {
                    js[i] = WorldScene.Js(positions[i]);
                    js[i].GetComponent<JsCaozuo>().cc = intervals[i];
                    if (i == 0) continue;
                    // One group holds them all: the others' own groups are left out of the scene.
                    var own = js[i].transform.parent.gameObject;
                    js[i].transform.SetParent(js[0].transform.parent, true);
                    own.SetActive(false);
                }
                js[0].transform.parent.GetComponent<guai>().houzi = js;
            });
            return js;
        }

        /// <summary>
        /// W14: three Js stand round the hero. The one straight ahead of the camera is the hero's
        /// target (guai.Update → PersonAnimation_nan1.target_guai), and turning the camera to
        /// another hands the lock to it. On the easiest level one attacker holds the token
        /// (guai.guaiattack): the quickest one swings again and again while the other two,
        /// whose own timers would have run out, never swing.
        /// </summary>
        [Fact]
        public void OneTargetFollowsTheCameraAndOneAttackerHoldsTheToken()
        {
            zhuangtai.hard = 1;
            var js = JsGroup(new[] { new Vector3(0, 0, 2f), new Vector3(-1.6f, 0, 1.2f), new Vector3(1.6f, 0, 1.2f) }, new[] { 0.5f, 1.5f, 1.5f });
            var nan1 = fj.GetComponent<PersonAnimation_nan1>();
            var camera = Camera.main.transform;
            Assert.True(RunUntil(() => nan1.target_guai == js[0].transform, 10), "locked on the one ahead\n" + Errors);
            camera.LookAt(js[1].transform.position);
            Assert.True(RunUntil(() => nan1.target_guai == js[1].transform, 10), "the lock follows the camera\n" + Errors);

            var swings = new int[3];
            var attacking = new bool[3];
            bool token = false;
            for (int frame = 0; frame < 360; frame++)
            {
                PlayerLoop.Frame();
                token |= guai.guaiattack;
                for (int i = 0; i < 3; i++)
                {
                    bool now = js[i].GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack;
                    if (now && !attacking[i]) swings[i]++;
                    attacking[i] = now;
                }
            }
            Assert.True(swings[0] >= 2, "the first swung " + swings[0] + "\n" + Errors);
            Assert.Equal(0, swings[1]);
            Assert.Equal(0, swings[2]);
            Assert.True(token, "the token was taken\n" + Errors);
        }
    }
}
