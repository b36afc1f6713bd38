/*
 * Exercises each level trap by building its pieces in a test scene and then driving it. Some traps
 * are set off by walking the hero into their trigger; others just run on their own clock as frames
 * are stepped. The tests assert on the objects each trap switches, moves, spawns or animates. The
 * static helpers Part and HitBox build the child objects the traps are wired to, and CameraShakes
 * adds the shake components that the meteor's blast is checked against. Timings are read from
 * Time.time after frame steps, so the ranges in the assertions leave a few frames either side of
 * each trap's schedule.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Traps of the levels, from their trigger or clock to what they do: spikes, flame vent,
    /// blades, arrows, meteor and iron ball, pull, dropping slab and glass.
    /// </summary>
    public class WorldTrapsTests : WorldTest
    {
        /// <summary>
        /// Holds the object WorldScene.Hero returns, in the tests that have a hero.
        /// </summary>
        GameObject fj;

        /// <summary>
        /// Holds W for the given number of frames, then releases it so later steps run without
        /// input.
        /// </summary>
        static void Walk(int frames)
        {
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(frames);
            Input.SetKey(KeyCode.W, false);
        }

        /// <summary>A child object of <paramref name="parent"/>, active or not.</summary>
        static GameObject Part(GameObject parent, string name, bool active = true)
        {
            var go = new GameObject(name);
            // Passing false for worldPositionStays keeps the child at its parent's origin, so each
            // piece starts where its trap is.
            go.transform.SetParent(parent.transform, false);
            go.SetActive(active);
            return go;
        }

        /// <summary>A trigger box of the trap's hit (switched on by the trap) under <paramref name="parent"/>.</summary>
        static GameObject HitBox(GameObject parent, string name, bool active)
        {
            // Built inactive when the trap is expected to switch it on, so activeSelf shows
            // whether the hit happened.
            var go = Part(parent, name, active);
            go.AddComponent<BoxCollider>().isTrigger = true;
            return go;
        }

        /// <summary>The level's main camera carries the shake the projectiles' blasts call (CameraShake on CameraShake_new).</summary>
        static void CameraShakes()
        {
            // Finds the camera by name, so the scene built by WorldScene.Basics must contain an
            // object called Main Camera.
            var cam = GameObject.Find("Main Camera");
            cam.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
            cam.AddComponent<CameraShake>();
        }

        [Fact]
        public void SpikesStrikeWhenTheHeroStepsOffTheBrick()
        {
            GameObject brick = null, spikes = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // The trigger sits 2 ahead of the hero, so holding W carries the hero onto the
                // brick and then past it.
                var go = WorldScene.Trigger("jiguan_dici", new Vector3(0, 0.5f, 2), new Vector3(1.5f, 1, 1.5f));
                go.AddComponent<AudioSource>();
                brick = Part(go, "dizhuan");
                spikes = Part(go, "dici");
                var box = spikes.AddComponent<BoxCollider>();
                box.isTrigger = true;
                // The collider starts off and the trap enables it only for the strike, which is
                // what the test watches.
                box.enabled = false;
                spikes.AddComponent<AudioSource>();
                var trap = go.AddComponent<jiguan_dici>();
                trap.dici = spikes;
                trap.dizhuan = brick;
            });
            // Part created the spikes at local y 0, so reading -3.15 right after load shows the
            // trap has sunk them.
            Assert.Equal(-3.15f, spikes.transform.localPosition.y, 2);
            Input.SetKey(KeyCode.W, true);
            // The key is held directly rather than through Walk, so the hero keeps moving across
            // the trigger while both conditions are polled.
            Assert.True(RunUntil(() => brick.transform.localPosition.y < 0f, 60), "the brick sinks under the hero\n" + Errors);
            Assert.False(spikes.GetComponent<BoxCollider>().enabled);
            Assert.True(RunUntil(() => spikes.GetComponent<BoxCollider>().enabled, 120), "stepping off fires the spikes\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            // The brick is back at 0 once the hero has stepped off.
            Assert.Equal(0f, brick.transform.localPosition.y);
            // 12 frames (0.2 s at 60 a second) after the strike, the hit collider is already off
            // while the spikes are still up.
            PlayerLoop.Frames(12);
            Assert.False(spikes.GetComponent<BoxCollider>().enabled);
            Assert.True(spikes.transform.localPosition.y > -1.2f, "risen: " + spikes.transform.localPosition.y);
            // 0.3 s after the strike they sink back and wait for the next step.
            PlayerLoop.Frames(90);
            // 90 frames is 1.5 s, well past the 0.3 s hold, so the spikes are back below -3.
            Assert.True(spikes.transform.localPosition.y < -3f, "sunk: " + spikes.transform.localPosition.y);
        }

        [Fact]
        public void FlameVentBurnsFromFourPointThreeToFivePointFiveSeconds()
        {
            GameObject flames = null, hit = null;
            // Kept so the test can check that the vent switches emission on and off, not just the
            // object.
            ParticleEmitter emitter = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var go = new GameObject("jiguan_penhuo");
                go.transform.position = new Vector3(0, 0, 2);
                var vent = go.AddComponent<jiguan_penhuo>();
                vent.xiaba = Part(go, "xiaba");
                vent.texiao1 = Part(go, "texiao1");
                flames = vent.texiao2 = Part(go, "texiao2");
                flames.AddComponent<AudioSource>();
                vent.texiao2_1 = Part(flames, "texiao2_1");
                emitter = vent.texiao2_1.AddComponent<ParticleEmitter>();
                vent.texiao2_2 = Part(flames, "texiao2_2");
                vent.texiao2_2.AddComponent<ParticleEmitter>();
                vent.texiao2_3 = Part(flames, "texiao2_3");
                vent.texiao2_3.AddComponent<ParticleEmitter>();
                vent.texiao2_4 = Part(flames, "texiao2_4");
                vent.texiao2_4.AddComponent<ParticleEmitter>();
                hit = vent.pengzhuang = HitBox(go, "pengzhuang", false);
                var light = Part(go, "light");
                // The light starts dark, and the vent is handed it inside an array.
                light.AddComponent<Light>().intensity = 0f;
                vent.light = new[] { light };
            });
            // With no trigger involved, the vent runs on its own clock from load; 400 frames allow
            // up to about 6.7 s.
            Assert.True(RunUntil(() => hit.activeSelf, 400), "the flames' hit comes on\n" + Errors);
            // The burn starts at 4.3 s, and the range allows a frame or so either way.
            Assert.InRange(Time.time, 4.2f, 4.5f);
            Assert.True(flames.activeSelf && emitter.emit);
            Assert.True(flames.GetComponent<AudioSource>().volume > 0f);
            // The hit goes off at 5.5 s, which the next line checks within 5.4 to 5.7.
            Assert.True(RunUntil(() => !hit.activeSelf, 120), "and goes off");
            Assert.InRange(Time.time, 5.4f, 5.7f);
            Assert.False(emitter.emit);
        }

        [Fact]
        public void BladesSwingAndThrustOnTheirCycle()
        {
            // Each name serves as both clip name and state name, so IsPlaying and the indexer find
            // the clips under it.
            const string Swing = "DTP_CeilingTraps_SwingingBlade_Damaged_Swinging_Anim";
            const string Impale = "DTP_WallTraps_WallBlade_Impale_Anim", Retract = "DTP_WallTraps_WallBlade_Retract_Anim";
            Animation swing = null, wall = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                var pendulum = new GameObject("liandao");
                pendulum.transform.position = new Vector3(0, 3, 4);
                swing = pendulum.AddComponent<Animation>();
                // A looping 2.4 s clip; setting zhonglei to 2 below selects the start offset that
                // the test checks.
                swing.clip = new AnimationClip(Swing, 2.4f) { wrapMode = WrapMode.Loop };
                swing.AddClip(swing.clip, Swing);
                pendulum.AddComponent<AudioSource>().volume = 0f;
                pendulum.AddComponent<jiguan_liandao>().zhonglei = 2;
                var blade = new GameObject("liandao1");
                blade.transform.position = new Vector3(2, 1, 4);
                wall = blade.AddComponent<Animation>();
                wall.AddClip(new AnimationClip(Impale, 0.5f), Impale);
                wall.AddClip(new AnimationClip(Retract, 0.5f), Retract);
                blade.AddComponent<AudioSource>();
                blade.AddComponent<jiguan_liandao1>();
            });
            // The pendulum (type 2) swings from 0.8 s into its clip; the wall blade thrusts at once.
            Assert.True(swing.IsPlaying(Swing));
            // Right after load the swing stands at 0.8 s into its clip, the offset for type 2.
            Assert.InRange(swing[Swing].time, 0.8f, 0.9f);
            Assert.True(wall.IsPlaying(Impale), "thrust\n" + Errors);
            // The impale runs for about 1 s before the retract starts.
            Assert.True(RunUntil(() => wall.IsPlaying(Retract), 90), "retracts after 1 s");
            Assert.InRange(Time.time, 1f, 1.2f);
            // The next thrust comes about 2.3 s after the retract, at roughly 3.3 to 3.5 s.
            Assert.True(RunUntil(() => wall.IsPlaying(Impale), 240), "thrusts again");
            Assert.InRange(Time.time, 3.3f, 3.5f);
            // The hero at the origin is 5 from the pendulum at (0, 3, 4), and the volume set to 0
            // at setup has been raised by the trap.
            Assert.True(swing.GetComponent<AudioSource>().volume > 0f, "the swing is heard near the hero");
            // Time stopped (shijianzanting 0) holds the pendulum.
            zhuangtai.shijianzanting = 0f;
            // One frame lets the trap apply the stop before the clip time is sampled; then 10 more
            // frames must leave it unchanged.
            PlayerLoop.Frame();
            float at = swing[Swing].time;
            PlayerLoop.Frames(10);
            Assert.Equal(at, swing[Swing].time);
        }

        [Fact]
        public void ArrowTrapFiresOnceWhenTheHeroEnters()
        {
            jiguan_shejian trap = null;
            GameObject arrows = null, cover = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // The trigger is 2 ahead and 2 wide, so the hero enters it within the 30-frame
                // walk.
                var go = WorldScene.Trigger("jiguan_shejian", new Vector3(0, 0.5f, 2), new Vector3(2, 1, 1));
                go.AddComponent<AudioSource>();
                go.AddComponent<Animation>().AddClip(new AnimationClip("Bow_trap_Arm|C_Attack", 1f), "Bow_trap_Arm|C_Attack");
                trap = go.AddComponent<jiguan_shejian>();
                cover = trap.yincang = Part(go, "yincang");
                // The hit box starts inactive; firing turns it on and hides the cover.
                arrows = trap.pengzhuang = HitBox(go, "pengzhuang", false);
            });
            Walk(30);
            Assert.True(arrows.activeSelf, "the arrows fly\n" + Errors);
            Assert.False(cover.activeSelf);
            Assert.True(trap.GetComponent<Animation>().IsPlaying("Bow_trap_Arm|C_Attack"));
            // The trigger collider and the component are both switched off, so the arrows fire
            // only once.
            Assert.False(trap.GetComponent<BoxCollider>().enabled);
            Assert.False(trap.enabled);
        }

        [Fact]
        public void MeteorFallsOnTheMarkAndIronBallRollsOut()
        {
            GameObject mark = null, ballTrigger = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                CameraShakes();
                fj = WorldScene.Hero(Vector3.zero);
                // This trigger and the iron ball's below sit at the same spot ahead of the hero,
                // so one walk sets off both traps.
                var go = WorldScene.Trigger("yunshi_chufa", new Vector3(0, 0.5f, 2), new Vector3(2, 1, 3));
                var meteor = go.AddComponent<yunshi_chufa>();
                mark = new GameObject("yunshi_target");
                mark.transform.position = new Vector3(0, 0, 6);
                mark.AddComponent<ParticleSystem>().playOnAwake = false;
                meteor.target = mark;
                meteor.chushengdian = new GameObject("chushengdian");
                meteor.chushengdian.transform.position = new Vector3(0, 30, 20);
                // The meteor prefab carries yunshi_jiguan, whose baopo is the blast prefab; the
                // blast's clone name is what the test later looks for.
                meteor.yunshi = Resources.RegisterPrefab("test/yunshi", p =>
                    p.AddComponent<yunshi_jiguan>().baopo = Resources.RegisterPrefab("test/yunshi_baopo", b => { }));
                // The iron ball's trigger is a child of the ramp piece it removes.
                var ramp = new GameObject("tieqiu_jiguan");
                ballTrigger = WorldScene.Trigger("tieqiu_chufa", new Vector3(0, 0.5f, 2), new Vector3(2, 1, 1));
                // Passing true for worldPositionStays keeps the trigger where it was placed when
                // it moves under the ramp.
                ballTrigger.transform.SetParent(ramp.transform, true);
                ballTrigger.AddComponent<tieqiu_shengcheng>().shengcheng = Resources.RegisterPrefab("test/tieqiu", p =>
                {
                    var cc = p.AddComponent<CharacterController>();
                    cc.radius = 0.5f; cc.height = 1f; cc.center = new Vector3(0, 0.5f, 0);
                    p.AddComponent<tieqiu>();
                });
                // A 90° yaw turns the trigger's forward to +x, the direction the ball is expected
                // to roll.
                ballTrigger.transform.rotation = Quaternion.Euler(0, 90, 0);
            });
            Assert.False(mark.GetComponent<ParticleSystem>().isPlaying);
            Walk(30);
            Assert.True(RunUntil(() => mark.GetComponent<ParticleSystem>().isPlaying, 60), "the mark glows\n" + Errors);
            Assert.True(RunUntil(() => Object.FindObjectOfType<yunshi_jiguan>() != null, 40), "a meteor comes\n" + Errors);
            // Allows up to 600 frames for the meteor to fall from its spawn point onto the mark.
            Assert.True(RunUntil(() => GameObject.Find("yunshi_baopo(Clone)") != null, 600), "it hits\n" + Errors);
            // The blast appears within 0.1 of the mark.
            Assert.True((GameObject.Find("yunshi_baopo(Clone)").transform.position - mark.transform.position).sqrMagnitude < 0.01f);
            // The meteor object is gone once it has burst.
            Assert.Null(Object.FindObjectOfType<yunshi_jiguan>());
            Assert.True(Camera.main.GetComponent<Thinksquirrel.CShake.CameraShake_new>().IsShaking());

            // The iron ball came out where the hero stepped, heading +x, and rolls on; its ramp piece is gone.
            Assert.Null(GameObject.Find("tieqiu_jiguan"));
            // Removing the ramp also removes its child trigger, so the ball is found by its
            // component type.
            var ball = Object.FindObjectOfType<tieqiu>();
            Assert.NotNull(ball);
            // Passing x = 1 shows the ball moving along the trigger's forward.
            Assert.True(RunUntil(() => ball.transform.position.x > 1f, 120), "rolled: " + ball.transform.position);
        }

        /// <summary>At 30 frames a second the iron ball rolls as far as at 60: 0.5 a second, gaining 0.5 each second.</summary>
        [Fact]
        public void IronBallRollsAsFarAtAnyFrameRate()
        {
            GameObject ball = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                ball = new GameObject("tieqiu");
                var cc = ball.AddComponent<CharacterController>();
                cc.radius = 0.5f; cc.height = 1f; cc.center = new Vector3(0, 0.5f, 0);
                ball.AddComponent<tieqiu>();
            });
            // Half the 60-frame rate, so 60 frames cover 2 s.
            PlayerLoop.frameStep = 1f / 30f;
            PlayerLoop.Frames(60);
            // At a speed of 0.5 + 0.5t, 2 s covers 0.5·2 + 0.25·2² = 2, so z should be near 2
            // whatever the frame rate.
            Assert.InRange(ball.transform.position.z, 1.8f, 2.2f);
        }

        [Fact]
        public void WhirlPullsTheHeroInFromItsRing()
        {
            GameObject whirl = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                whirl = new GameObject("jiguan_xiren");
                // The hero starts 7.5 from the whirl, outside its 6.29 ring.
                whirl.transform.position = new Vector3(0, 0, 7.5f);
                whirl.AddComponent<jiguan_xiren>().target = fj;
            });
            float Distance() => (whirl.transform.position - fj.transform.position).magnitude;
            // The hero has up to 120 frames to be pulled within 6.4.
            Assert.True(RunUntil(() => Distance() < 6.4f, 120), "pulled in: " + Distance() + "\n" + Errors);
            // Inside the ring (8.5 × 0.74) the pull lets go.
            PlayerLoop.Frames(60);
            // 8.5 × 0.74 = 6.29, so a further second later the hero is still just inside 6.4 and
            // is drawn no closer.
            Assert.InRange(Distance(), 6.2f, 6.4f);
            // Whirl and hero both lie on x = 0, so the pull runs straight along z.
            Assert.Equal(0f, fj.transform.position.x, 3);
        }

        [Fact]
        public void SlabDropsUnderTheHeroAndGlassFadesAway()
        {
            GameObject slab = null, splash = null, glass = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(new Vector3(0, 5, 0));
                var floor = new GameObject("floor");
                floor.transform.position = new Vector3(0, 4.5f, -1);
                floor.AddComponent<BoxCollider>().size = new Vector3(4, 1, 3);
                slab = new GameObject("shiban");
                // The slab's top at 4.75 + 0.25 = 5 is level with the floor's top (4.5 + 0.5),
                // where the hero stands, so the hero walks straight onto it.
                slab.transform.position = new Vector3(0, 4.75f, 1.5f);
                slab.AddComponent<BoxCollider>().size = new Vector3(2, 0.5f, 2);
                var touch = slab.AddComponent<BoxCollider>();
                touch.isTrigger = true;
                // The touch trigger sits above the slab's top, where the hero's feet will be.
                touch.center = new Vector3(0, 0.5f, 0);
                touch.size = new Vector3(2, 1, 2);
                // The slab stays kinematic until the trap drops it; the test watches this flag.
                slab.AddComponent<Rigidbody>().isKinematic = true;
                splash = Resources.RegisterPrefab("test/luoshui", p => { });
                slab.AddComponent<shibandiaoluo>().luoshui = splash;

                glass = new GameObject("bolitai");
                glass.transform.position = new Vector3(10, 0, 0);
                // The fade check reads the alpha of this material's _TintColor.
                glass.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Particles/Additive"));
                glass.AddComponent<MeshCollider>();
                glass.AddComponent<Xft.SimpleRotate>();
                var core = Part(glass, "zhongxin");
                core.AddComponent<MeshRenderer>().material = new Material(Shader.Find("Particles/Additive"));
                core.AddComponent<Xft.SimpleRotate>();
                glass.AddComponent<jiguan_bolitai>().zhongxin = core;
            });
            // Touches in the slab's first 3 s don't count; then the hero walks on.
            PlayerLoop.Frames(200);
            Walk(20);
            Assert.True(RunUntil(() => !slab.GetComponent<Rigidbody>().isKinematic, 90), "the slab lets go\n" + Errors);
            // The splash prefab is instantiated when the slab lets go.
            Assert.NotNull(GameObject.Find("luoshui(Clone)"));
            // The slab falls from 4.75 to below 1.
            Assert.True(RunUntil(() => slab.transform.position.y < 1f, 120), "and falls: " + slab.transform.position);

            // The glass platform holds for 5 s, then fades and drops its collider, and comes back after 10 s.
            Assert.True(glass.GetComponent<MeshCollider>().enabled);
            // The glass at x = 10 is never touched by the hero, so it runs on its own clock from
            // load.
            Assert.True(RunUntil(() => !glass.GetComponent<MeshCollider>().enabled, 300), "the glass gives way\n" + Errors);
            // The 5 s hold plus the fade ends within 7.5 s of load.
            Assert.InRange(Time.time, 5f, 7.5f);
            // Alpha is near 0 by the time the collider goes.
            Assert.True(glass.GetComponent<Renderer>().material.GetColor("_TintColor").a < 0.02f);
            Assert.True(RunUntil(() => glass.GetComponent<MeshCollider>().enabled, 300), "and comes back");
            // The glass is back about 10 s after load.
            Assert.InRange(Time.time, 10f, 10.5f);
        }
    }
}
