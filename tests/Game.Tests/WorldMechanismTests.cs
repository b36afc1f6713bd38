/*
 * Runs world-mechanism components through whole frames of a test scene. Every test calls Level,
 * which loads the scene, adds the basic objects, both camera-shake components and the hero, and
 * then runs the test's build callback to place the mechanism under test. Each test then drives the
 * hero with simulated keys and mouse buttons, or moves him or other bodies directly. It advances
 * the player loop and polls with RunUntil for a visible result, such as a door's height, a flag,
 * an object's active state or the value of maincc.gamenum. The helpers Go, Dust and Fall share the
 * fj field, which is valid only after Level has run.
 */
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// World mechanisms: pressure plate (caishiban), gem statue (jiguan_baoshi → baoshikaimen),
    /// lever (tuijiguan), multi-hero switch (jiguanjiechu), lift (jiguan_dizhuan1 → jiguan_dianti),
    /// ladder (tizi), grapple point (guagoujihuo, guagoujiance), boat escort (chuan_move,
    /// feixingdaoju_daqiang), zones (xjupdate_new, zhongli_chufa, jiansu_chufa, zoulu_chufa).
    /// </summary>
    public class WorldMechanismTests : WorldTest
    {
        /// <summary>
        /// Holds the hero returned by WorldScene.Hero inside Level. It is assigned before build
        /// runs, so build callbacks can use it too, as the ladder test does when it hangs weapon
        /// models on the hero.
        /// </summary>
        GameObject fj;

        /// <summary>A level with the hero at <paramref name="hero"/> and what <paramref name="build"/> places.</summary>
        void Level(Vector3 hero, System.Action build)
        {
            // The tests use fj and the objects built here straight after Level returns, so they
            // rely on this callback having run by then.
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                // The main camera gets both shake components whatever the mechanism, and before
                // the hero and the mechanism exist.
                Camera.main.gameObject.AddComponent<Thinksquirrel.CShake.CameraShake_new>();
                Camera.main.gameObject.AddComponent<CameraShake>();
                fj = WorldScene.Hero(hero);
                // build runs last, after fj is set and the camera is equipped.
                build();
            });
        }

        /// <summary>
        /// Creates a bare named object. With a parent, it is attached first and only then given its
        /// position, so position is always in world space. For example, Go("dizhuan", (0, 0.1, 0),
        /// plate) sits at world y 0.1 wherever the plate is.
        /// </summary>
        static GameObject Go(string name, Vector3 position, Transform parent = null)
        {
            var go = new GameObject(name);
            // SetParent with false keeps the new object's local values; the world position set on
            // the next line overrides them anyway.
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.position = position;
            return go;
        }

        /// <summary>
        /// Gives back the object of a ParticleSystem child named name under parent, obtained from
        /// WorldScene.Child. Mechanisms get it wherever they take a dust or effect object.
        /// </summary>
        static GameObject Dust(string name, Transform parent) { return WorldScene.Child<ParticleSystem>(parent, name).gameObject; }

        [Fact]
        public void StandingOnThePlateRaisesTheDoorAndLeavingLowersIt()
        {
            GameObject door = null;
            // The hero starts at z -4, clear of the plate, whose trigger spans x and z from -1 to
            // 1.
            Level(new Vector3(0, 0, -4), () =>
            {
                var plate = WorldScene.Trigger("caishiban", new Vector3(0, 0.5f, 0), new Vector3(2, 1, 2));
                plate.AddComponent<AudioSource>();
                var c = plate.AddComponent<caishiban>();
                c.dizhuan = Go("dizhuan", new Vector3(0, 0.1f, 0), plate.transform);
                door = Go("men", new Vector3(0, 0, 5));
                // The door's mencc lists this plate as its dizhuan, and the plate's men points
                // back at the door, so the two reference each other.
                door.AddComponent<mencc>().dizhuan = new[] { plate };
                c.men = door;
                c.chentulizi_kaimen = Dust("chentulizi_kaimen", plate.transform);
                c.chentulizi_guanmen = Resources.RegisterPrefab("test/chentulizi_guanmen", p => { });
                c.chentulizi_guanmentarget = Go("chentulizi_guanmentarget", new Vector3(0, 0, 5));
                c.caishiban_muisc = new AudioClip();
                c.shimenxunhuan_muisc = new AudioClip();
                c.shimenluodi_muisc = new AudioClip();
            });
            Input.SetKey(KeyCode.W, true);
            // z -0.3 is already inside the plate's trigger, which begins at z -1, so W is released
            // as soon as he is on it.
            Assert.True(RunUntil(() => fj.transform.position.z > -0.3f, 120), "on the plate\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            // The door has no parent, so its local y is its world height. The test waits up to 900
            // frames for it to reach 6.
            Assert.True(RunUntil(() => door.transform.localPosition.y >= 6f, 900), "the door rises its height: " + door.transform.localPosition.y + "\n" + Errors);

            // Teleporting the hero back to his start takes him off the plate without walking. The
            // door must then come back down to 0.1 or lower.
            fj.transform.position = new Vector3(0, 0, -4);
            Assert.True(RunUntil(() => door.transform.localPosition.y <= 0.1f, 600), "the door falls back: " + door.transform.localPosition.y + "\n" + Errors);
        }

        [Fact]
        public void APressedPlateTurnsTheDoorOfItsIdleTwin()
        {
            GameObject door = null;
            caiyuanzhu pressed = null;
            Level(new Vector3(0, 0, -4), () =>
            {
                // Both plates share this one door, and the door's mencc lists them both.
                door = Go("men", new Vector3(0, 0, 5));
                var plates = new GameObject[2];
                for (int i = 0; i < 2; i++)
                {
                    // i gives x = 4 + 3i, so the plates sit at x 4 and x 7, both away from the
                    // hero.
                    plates[i] = Go("caiyuanzhu" + i, new Vector3(4 + 3 * i, 0, 0));
                    var c = plates[i].AddComponent<caiyuanzhu>();
                    c.dizhuan = Go("dizhuan", new Vector3(4 + 3 * i, 0.1f, 0), plates[i].transform);
                    c.men = door;
                    // Only the second plate is kept; the first stays idle throughout.
                    if (i == 1) pressed = c;
                }
                door.AddComponent<mencc>().dizhuan = plates;
            });
            // The press is simulated by setting cai directly; nobody walks onto the plate.
            pressed.cai = true;
            // Only a turn of more than one degree about y is required.
            Assert.True(RunUntil(() => door.transform.localEulerAngles.y > 1f, 300), "the door turns\n" + Errors);
            // The test also fails if any error was collected while the pressed plate and its idle
            // twin worked on the shared door.
            Assert.True(Errors == "", Errors);
        }

        [Fact]
        public void PushingTheWallPlateWithXRaisesTheDoor()
        {
            anshiban plate = null;
            GameObject door = null;
            Level(new Vector3(0, 0, 0), () =>
            {
                // A plate in the wall west of the hero, pushed in along its own forward (world -x).
                var go = WorldScene.Trigger("anshiban", new Vector3(-0.5f, 1, 0), new Vector3(2, 2, 2));
                go.AddComponent<AudioSource>();
                plate = go.AddComponent<anshiban>();
                // dizhuan is placed in world space and given yaw -90, so its forward is world -x,
                // the push direction the comment above names.
                plate.dizhuan = Go("dizhuan", new Vector3(-1.2f, 1.2f, -2f), go.transform);
                plate.dizhuan.transform.eulerAngles = new Vector3(0, -90, 0);
                plate.moxing = Go("moxing", new Vector3(-1.2f, 1.2f, -2f), go.transform);
                // target sits at world (-0.4, 0, 0), between the hero at the origin and the plate.
                plate.target = Go("target", new Vector3(-0.4f, 0, 0), go.transform);
                door = Go("men", new Vector3(0, 0, 6));
                plate.men = door;
                plate.chentulizi_kaimen = Dust("chentulizi_kaimen", go.transform);
            });
            // The hero's Animation gets a 3 s kaijiguan clip, so the push has a clip to play and a
            // length to run.
            fj.GetComponent<Animation>().AddClip(new AnimationClip("kaijiguan", 3f), "kaijiguan");
            // Mouse button 0 is held for exactly one frame as the press.
            Input.SetMouseButton(0, true);
            PlayerLoop.Frame();
            Input.SetMouseButton(0, false);
            // cai must already be true after that single frame.
            Assert.True(plate.cai, "pressed\n" + Errors);
            Assert.Equal(PersonHit_nan1.Hero_Hit.tuijiguan, fj.GetComponent<PersonHit_nan1>().state);
            // After the press the hero faces yaw 270, which is world -x, toward the plate. The
            // comparison is rounded to one decimal place.
            Assert.Equal(270f, fj.transform.eulerAngles.y, 1);
            // The door has no parent here either, so its world height must reach 6.
            Assert.True(RunUntil(() => door.transform.position.y >= 6f, 600), "the door rises: " + door.transform.position.y + "\n" + Errors);
        }

        [Fact]
        public void GemInTheStatueOpensTheGate()
        {
            jiguan_baoshi statue = null;
            GameObject gate = null;
            Level(Vector3.zero, () =>
            {
                // The statue stands 1.5 m ahead of the hero at the origin, and its zhongxindian is
                // 1 m ahead.
                var s = Go("diaoxiang", new Vector3(0, 0, 1.5f));
                statue = s.AddComponent<jiguan_baoshi>();
                statue.zhongxindian = Go("zhongxindian", new Vector3(0, 0, 1f), s.transform);
                // The gem object starts hidden; showing it is the sign that a gem was placed.
                statue.baoshiobj = Go("baoshi", new Vector3(0, 1.5f, 1.5f), s.transform);
                statue.baoshiobj.SetActive(false);
                var g = Go("baoshikaimen", new Vector3(0, 0, 6));
                g.AddComponent<MeshRenderer>();
                g.AddComponent<AudioSource>();
                var open = g.AddComponent<baoshikaimen>();
                gate = Go("men", new Vector3(0, 0, 6), g.transform);
                open.men = gate;
                open.chentu = Dust("chentu", g.transform);
                // Three separate empty objects fill the gate's xjupdate references.
                open.tuimenxjupdate = Go("tuimenxjupdate", Vector3.zero);
                open.kaimenxjupdate = Go("kaimenxjupdate", Vector3.zero);
                open.huanyuanxjupdate = Go("huanyuanxjupdate", Vector3.zero);
                // baoshidizuo lists the statue object.
                open.baoshidizuo = new[] { s };
            });
            // Without a gem: a notice, nothing shows.
            Press(KeyCode.E);
            Assert.False(statue.baoshiobj.activeSelf);
            // The auto-hiding message box must become active within 5 frames.
            Assert.True(RunUntil(() => MsgBoxMgr.Instance.msgBox.msgAutoHide.activeSelf, 5), "a notice shows\n" + Errors);

            // Both zhuangtai.lingxubaoshi and the count of item 10013 are set before the second E.
            zhuangtai.lingxubaoshi = 1;
            Item.ChangeItemCount(10013, 1, false);
            Press(KeyCode.E);
            Assert.True(statue.baoshiobj.activeSelf, "the gem sits in the statue\n" + Errors);
            // The item count must drop back to 0, so exactly one was used.
            Assert.Equal(0, Item.GetItemCount(10013));
            // The check reads the first Text found, including inactive ones, under the notice's
            // third child.
            var spent = MsgBoxMgr.Instance.msgBox.msgAutoHide.transform.GetChild(2).GetComponentInChildren<UnityEngine.UI.Text>(true);
            // That Text must end with "×1", the count spent.
            Assert.True(RunUntil(() => spent.text.EndsWith("×1"), 300), "the gem's notice shows\n" + Errors);
            // The gate is a child of the baoshikaimen object at height 0, so its local y is its
            // rise and must reach 7.
            Assert.True(RunUntil(() => gate.transform.localPosition.y >= 7f, 600), "the gate rises: " + gate.transform.localPosition.y + "\n" + Errors);
        }

        [Fact]
        public void PullingTheLeverRaisesTheGate()
        {
            GameObject gate = null, handle = null;
            Level(Vector3.zero, () =>
            {
                // The lever stands 1 m ahead of the hero, and the handle 1 m up on it.
                var lever = Go("tuijiguan", new Vector3(0, 0, 1));
                lever.AddComponent<MeshRenderer>();
                lever.AddComponent<AudioSource>();
                var t = lever.AddComponent<tuijiguan>();
                gate = Go("men", new Vector3(0, 0, 6));
                handle = Go("tuigan", new Vector3(0, 1, 1), lever.transform);
                t.men = gate;
                t.tuigan = handle;
                // The dust object is parented to the gate, not the lever.
                t.chentu = Dust("chentu", gate.transform);
            });
            // The model's push clip outlasts the 1.58 s at which the gate starts.
            fj.GetComponent<Animation>().AddClip(new AnimationClip("kaijiguan", 2.5f), "kaijiguan");
            // E is pressed with the hero at the origin, facing the lever.
            Press(KeyCode.E);
            Assert.Equal(PersonHit_nan1.Hero_Hit.tuijiguan, fj.GetComponent<PersonHit_nan1>().state);
            // The gate has no parent, so its local y is its height and must reach 6 within 600
            // frames.
            Assert.True(RunUntil(() => gate.transform.localPosition.y >= 6f, 600), "the gate rises: " + gate.transform.localPosition.y + "\n" + Errors);
            // The handle ends with a negative local z relative to the lever.
            Assert.True(handle.transform.localPosition.z < 0f, "the handle is pushed");
            // The hero ends at z 1 to one decimal place, the lever's z.
            Assert.Equal(1f, fj.transform.position.z, 1);
        }

        [Fact]
        public void SwitchNeedsBothHeroesOnIt()
        {
            jiguanjiechu sw = null;
            GameObject blocker = null, lh = null;
            Level(Vector3.zero, () =>
            {
                // The switch trigger spans x -2..2 and z 2..4, and nan1 and nan2 are both set on
                // it.
                sw = WorldScene.Trigger("jiguanjiechu", new Vector3(0, 1, 3), new Vector3(4, 2, 2)).AddComponent<jiguanjiechu>();
                sw.nan1 = true;
                sw.nan2 = true;
                // The blocker stays active until the switch is satisfied.
                blocker = Go("jiguanzudang", new Vector3(0, 0, 8));
                sw.jiguanzudang = blocker;
                sw.shengcheng = Go("shengcheng", new Vector3(0, 0, 3));
                // shengcheng starts hidden; the first hero to stand on the switch shows it.
                sw.shengcheng.SetActive(false);
                // The second hero (nan2) is only a body here.
                lh = Go("lh", new Vector3(5, 0, 3));
                // The CharacterController, centred 1 m up, is all lh carries.
                lh.AddComponent<CharacterController>().center = new Vector3(0, 1, 0);
            });
            // gamenum is set to 2 before anyone reaches the switch.
            maincc.gamenum = 2;
            // (-1, 0, 3) is inside the switch.
            fj.transform.position = new Vector3(-1, 0, 3);
            PlayerLoop.Frames(3);
            Assert.True(sw.nan1pd);
            Assert.True(sw.shengcheng.activeSelf);
            Assert.True(blocker.activeSelf, "one hero is not enough");
            // With one hero on the switch, gamenum stays at 2.
            Assert.Equal(2, maincc.gamenum);

            // x 1 is inside the switch, next to the hero.
            lh.transform.position = new Vector3(1, 0, 3);
            PlayerLoop.Frames(3);
            Assert.False(blocker.activeSelf, "the way opens\n" + Errors);
            // With both on the switch, the blocker goes, gamenum becomes 1 and the switch object
            // itself is deactivated.
            Assert.Equal(1, maincc.gamenum);
            Assert.False(sw.gameObject.activeSelf);
        }

        [Fact]
        public void OneHeroSwitchWaitsForItsHero()
        {
            jiguanjiechu sw = null;
            GameObject blocker = null;
            Level(Vector3.zero, () =>
            {
                sw = WorldScene.Trigger("jiguanjiechu", new Vector3(0, 1, 3), new Vector3(4, 2, 2)).AddComponent<jiguanjiechu>();
                // danrenpd together with only nan1 set is the one-hero setup.
                sw.danrenpd = true;
                sw.nan1 = true;
                blocker = Go("jiguanzudang", new Vector3(0, 0, 8));
                sw.jiguanzudang = blocker;
            });
            maincc.gamenum = 2;
            // The hero is still at the origin, outside the z 2..4 span, so nothing may change.
            PlayerLoop.Frames(3);
            Assert.True(blocker.activeSelf, "nobody is on the switch");
            Assert.Equal(2, maincc.gamenum);

            // Moving the hero into the span is enough to open the way; no second body exists in
            // this test.
            fj.transform.position = new Vector3(-1, 0, 3);
            PlayerLoop.Frames(3);
            Assert.False(blocker.activeSelf, "the way opens\n" + Errors);
            Assert.Equal(1, maincc.gamenum);
        }

        [Fact]
        public void PlateSendsWelnetroBackToTheSwitch()
        {
            jiguanjiechu sw = null;
            GameObject blocker = null, welnetro = null;
            Level(Vector3.zero, () =>
            {
                // This switch has nan1 and nv1 set.
                sw = WorldScene.Trigger("jiguanjiechu", new Vector3(0, 1, 3), new Vector3(4, 2, 2)).AddComponent<jiguanjiechu>();
                sw.nan1 = true;
                sw.nv1 = true;
                blocker = Go("jiguanzudang", new Vector3(0, 0, 8));
                sw.jiguanzudang = blocker;
                // A second trigger, jiguanchufa, at (8, 1, -4) refers back to the switch object
                // through jiechu.
                WorldScene.Trigger("jiguanchufa", new Vector3(8, 1, -4), new Vector3(2, 2, 2)).AddComponent<jiguanchufa>().jiechu = sw.gameObject;
                // The welnetro body starts inside the switch at x 1.
                welnetro = Go("welnetro", new Vector3(1, 0, 3));
                welnetro.AddComponent<CharacterController>().center = new Vector3(0, 1, 0);
            });
            maincc.gamenum = 1;
            PlayerLoop.Frames(3);
            // nv1pd is true while only welnetro stands in the switch; the hero is still outside.
            Assert.True(sw.nv1pd);

            // Moving welnetro into the jiguanchufa trigger makes gamenum 3.
            welnetro.transform.position = new Vector3(8, 0, -4);
            PlayerLoop.Frames(3);
            Assert.Equal(3, maincc.gamenum);
            fj.transform.position = new Vector3(-1, 0, 3);
            PlayerLoop.Frames(3);
            // With the hero alone on the switch after welnetro left, the blocker stays and gamenum
            // stays 3.
            Assert.True(blocker.activeSelf, "welnetro has to come back to the switch");
            Assert.Equal(3, maincc.gamenum);

            welnetro.transform.position = new Vector3(1, 0, 3);
            PlayerLoop.Frames(3);
            Assert.False(blocker.activeSelf, "the way opens\n" + Errors);
            // Welnetro back on the switch beside the hero opens the way and gamenum returns to 1.
            Assert.Equal(1, maincc.gamenum);
        }

        [Fact]
        public void LiftCarriesTheHeroUp()
        {
            GameObject lift = null;
            Level(Vector3.zero, () =>
            {
                // The lift's collider is 0.5 high and centred at -0.25, so its top is at y 0,
                // under the hero's feet.
                lift = Go("parent_cube", new Vector3(0, -0.25f, 0));
                lift.AddComponent<BoxCollider>().size = new Vector3(3, 0.5f, 3);
                var d = lift.AddComponent<jiguan_dianti>();
                // diantitingpos at y 6 is the lift's stopping point.
                d.diantitingpos = Go("diantitingpos", new Vector3(0, 6, 0));
                var plate = WorldScene.Trigger("jiguan_dizhuan1", new Vector3(0, 0.75f, 0), new Vector3(1.5f, 1, 1.5f));
                // The plate keeps its world pose when parented, so it sits on the lift and travels
                // with it.
                plate.transform.SetParent(lift.transform, true);
                plate.AddComponent<AudioSource>();
                var p = plate.AddComponent<jiguan_dizhuan1>();
                p.dizhuan = Go("dizhuan", new Vector3(0, 0.3f, 0), plate.transform);
                // The plate's shuaguai is the lift object itself.
                p.shuaguai = lift;
            });
            // Standing on the plate from the start must set kaishi within 120 frames.
            Assert.True(RunUntil(() => lift.GetComponent<jiguan_dianti>().kaishi, 120), "the plate starts the lift\n" + Errors);
            // The lift disabling its own component is what the test takes as arriving.
            Assert.True(RunUntil(() => !lift.GetComponent<jiguan_dianti>().enabled, 600), "the lift stops at its floor\n" + Errors);
            // Only y above 3 is required, half the stop height.
            Assert.True(fj.transform.position.y > 3f, "the hero rode up: " + fj.transform.position);
        }

        [Fact]
        public void LadderClimbsOnEAndWFasterWithShift()
        {
            Level(Vector3.zero, () =>
            {
                // The step-off clip: it lifts the hero until 1.1 s and carries him forward until 1.3 s.
                WorldScene.ClipAsset("dongzuo/tizi/fangjin@shangtizi_daiji", "shangtizi_over", 2f);
                // Go positions are world positions, so shangtizi_pos and ziwuti stand at z 0.6,
                // between the hero and the ladder.
                var ladder = Go("tizi", new Vector3(0, 0, 1));
                var t = ladder.AddComponent<tizi>();
                t.shangtizi_pos = Go("shangtizi_pos", new Vector3(0, 0, 0.6f), ladder.transform);
                // shangtiziover_pos and xiatizi_pos are at y 10, level with the top of the floor
                // placed below.
                t.shangtiziover_pos = Go("shangtiziover_pos", new Vector3(0, 10, 1.5f), ladder.transform);
                t.xiatizi_pos = Go("xiatizi_pos", new Vector3(0, 10, 1.8f), ladder.transform);
                t.ziwuti = Go("ziwuti", new Vector3(0, 0, 0.6f), ladder.transform);
                // 24 rungs, jie1 to jie24, 0.4 apart, reach from y 0.4 to 9.6.
                for (int i = 1; i <= 24; i++) Go("jie" + i, new Vector3(0, i * 0.4f, 0.6f), t.ziwuti.transform);
                // The spear and great sword models the hero carries (drawn and on his back); the ladder stows them.
                var attack = fj.GetComponent<PersonAttack_nan1>();
                // All four weapon models hang on the hero, so the ladder finds them whatever it
                // stows.
                attack.wuqiqiang_model = Go("wuqiqiang_model", Vector3.zero, fj.transform);
                attack.wuqiqianghb_model = Go("wuqiqianghb_model", Vector3.zero, fj.transform);
                attack.wuqidajian_model = Go("wuqidajian_model", Vector3.zero, fj.transform);
                attack.wuqidajianhb_model = Go("wuqidajianhb_model", Vector3.zero, fj.transform);
                // The floor at the top of the ladder.
                Go("louban", new Vector3(0, 9.75f, 4)).AddComponent<BoxCollider>().size = new Vector3(4, 0.5f, 4);
            });
            // E is pressed with the hero at the origin, facing the ladder 1 m ahead.
            Press(KeyCode.E);
            Assert.Equal(PersonAttack_nan1.Hero_Attack.shangtizi, fj.GetComponent<PersonAttack_nan1>().state);
            // The state must move from shangtizi to tizidaiji1 within 120 frames.
            Assert.True(RunUntil(() => fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji1, 120), "on the ladder\n" + Errors);

            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(90);
            // walked is the height after 90 frames of W alone, since he started at y 0.
            float walked = fj.transform.position.y;
            Input.SetKey(KeyCode.LeftShift, true);
            PlayerLoop.Frames(90);
            Input.SetKey(KeyCode.LeftShift, false);
            // hurried is the extra height gained in the next 90 frames with LeftShift held as
            // well.
            float hurried = fj.transform.position.y - walked;
            // The first stretch must climb over 1 m, and the shifted stretch must climb more than
            // the first.
            Assert.True(walked > 1f && hurried > walked, "climbs, faster with LT: " + walked + " then " + hurried + "\n" + Errors);

            // At the top he steps off onto the floor.
            Assert.True(RunUntil(() => fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack, 300), "off the ladder\n" + Errors);
            // W stays held until the state leaves attack, then 30 frames let him settle on the
            // floor.
            Input.SetKey(KeyCode.W, false);
            PlayerLoop.Frames(30);
            // The floor's top is at y 10 (centre 9.75, half height 0.25), so y above 9.9 while
            // grounded means he stands on it.
            Assert.True(fj.transform.position.y > 9.9f && fj.GetComponent<CharacterController>().isGrounded, "stands at the top: " + fj.transform.position);
        }

        [Fact]
        public void GrapplePointHintsAsTheHeroNears()
        {
            guagoujihuo point = null;
            GameObject hook = null, qy = null;
            Level(Vector3.zero, () =>
            {
                // The point is 11 m ahead of the hero.
                point = Go("guagoudian", new Vector3(0, 0, 11)).AddComponent<guagoujihuo>();
                point.gameObject.AddComponent<MeshRenderer>();
                point.texiao1 = Dust("texiao1", point.transform);
                // texiao1 and uitishi both start hidden; showing them is the hint.
                point.texiao1.SetActive(false);
                point.uitishi = Go("uitishi", Vector3.zero);
                point.uitishi.SetActive(false);
                point.texiao3 = Resources.RegisterPrefab("test/guagou_texiao3", p => { });
                // The levels with the large hint mark themselves with a fog start of 1.
                RenderSettings.fogStartDistance = 1f;
                // The nv2 heroine's hook hangs over a trigger; standing under it takes it down.
                hook = Go("guagou", new Vector3(20, 3, 0));
                // The trigger is centred 2 m below the hook and spans y 0..2, so a body standing
                // at x 20 is inside it.
                var under = WorldScene.Trigger("guagoujiance", new Vector3(20, 1, 0), new Vector3(2, 2, 2)).AddComponent<guagoujiance>();
                under.guagou = hook;
                // qy starts 10 m past the hook trigger.
                qy = Go("qy", new Vector3(30, 0, 0));
                qy.AddComponent<CharacterController>().center = new Vector3(0, 1, 0);
            });
            PlayerLoop.Frames(2);
            // At 11 m the hint must still be off after two frames.
            Assert.False(point.texiao1.activeSelf, "too far for the hint");
            Input.SetKey(KeyCode.W, true);
            // Walking forward with W brings the hero within 9 m, where both hint objects show.
            Assert.True(RunUntil(() => point.texiao1.activeSelf && point.uitishi.activeSelf, 120), "the hint shows within 9 m\n" + Errors);
            // The hint's particle system must be playing as well, not only active.
            Assert.True(point.texiao1.GetComponent<ParticleSystem>().isPlaying);
            // Still walking, he gets close enough for both hint objects to hide again.
            Assert.True(RunUntil(() => !point.texiao1.activeSelf && !point.uitishi.activeSelf, 120), "the hint goes within reach\n" + Errors);
            // The point's own mesh renderer is disabled by then too.
            Assert.False(point.GetComponent<MeshRenderer>().enabled);
            Input.SetKey(KeyCode.W, false);

            // The hero's air finisher (its state set, as no button starts it) lands at the point: the hook effect.
            var attack = fj.GetComponent<PersonAttack_nan1>();
            // The finisher needs these four effect objects on the hero.
            attack.hundun = Go("hundun", Vector3.zero, fj.transform);
            attack.hundunlight = Go("hundunlight", Vector3.zero, fj.transform);
            attack.hunduntexiao1 = Dust("hunduntexiao1", fj.transform);
            attack.hunduntexiao2 = Dust("hunduntexiao2", fj.transform);
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            // Both the animation state and the attack state are set by hand, with no input.
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhongjie1;
            PlayerLoop.Frame();
            // One frame is enough for a clone of the texiao3 prefab to exist.
            Assert.NotNull(GameObject.Find("guagou_texiao3(Clone)"));

            // Standing qy under the hook puts it inside the guagoujiance trigger.
            qy.transform.position = new Vector3(20, 0, 0);
            PlayerLoop.Frames(3);
            // The hook is deactivated within three frames.
            Assert.False(hook.activeSelf);
        }

        [Fact]
        public void BoatSailsOnceTheChainIsCutAndBurnsWhenHit()
        {
            chuan_move boat = null;
            GameObject chain = null, hull = null;
            Level(Vector3.zero, () =>
            {
                // The boat starts at z 3, 3 m ahead of the hero.
                boat = Go("chuan", new Vector3(0, 0, 3)).AddComponent<chuan_move>();
                chain = Go("suolian", new Vector3(0, 1, 2));
                // One chain is listed in suolian.
                boat.suolian = new[] { chain };
                boat.fire1 = Go("fire1", Vector3.zero, boat.transform);
                boat.fire2 = Go("fire2", Vector3.zero, boat.transform);
                boat.fire3 = Go("fire3", Vector3.zero, boat.transform);
                boat.fire4 = Go("fire4", Vector3.zero, boat.transform);
                boat.fire5 = Go("fire5", Vector3.zero, boat.transform);
                boat.fire6 = Go("fire6", Vector3.zero, boat.transform);
                // Only fire1 to fire6 exist under the boat at this point, so only they are hidden.
                // The hull is created afterwards and stays active.
                foreach (Transform f in boat.transform) f.gameObject.SetActive(false);
                boat.tishikanshengzi = Go("tishikanshengzi", Vector3.zero);
                // chuantishi starts hidden; it shows only when the hero is left behind.
                boat.chuantishi = Go("chuantishi", Vector3.zero);
                boat.chuantishi.SetActive(false);
                hull = Go("yc_xiaochuan_collide", new Vector3(0, 0.5f, 3), boat.transform);
                // The hull uses layer 10, with a 3 by 1 by 6 box collider.
                hull.layer = 10;
                hull.AddComponent<BoxCollider>().size = new Vector3(3, 1, 6);
            });
            PlayerLoop.Frames(30);
            // After 30 frames with the chain intact, the boat has not moved from z 3.
            Assert.Equal(3f, boat.transform.position.z);
            // chuanlife is a static and reads 70 before any hit.
            Assert.Equal(70, chuan_move.chuanlife);

            // Destroying the chain object is the cut.
            Object.Destroy(chain);
            PlayerLoop.Frames(120);
            Assert.True(boat.transform.position.z > 3.1f, "the boat sails: " + boat.transform.position + "\n" + Errors);
            // The cut prompt tishikanshengzi is hidden once the boat sails.
            Assert.False(boat.tishikanshengzi.activeSelf);

            // Two spears hit the hull: the first fire lights.
            for (int i = 0; i < 2; i++)
            {
                // Each spear is a small trigger placed right on the hull.
                var spear = WorldScene.Trigger("feixingdaoju", hull.transform.position, new Vector3(0.2f, 0.2f, 1));
                // A thrown spear: a moving body.
                spear.AddComponent<Rigidbody>().isKinematic = true;
                // shengcheng1 is the prefab the spear spawns.
                spear.AddComponent<feixingdaoju_daqiang>().shengcheng1 = Resources.RegisterPrefab("test/baozha", p => { });
                PlayerLoop.Frames(3);
                // The spear object must be gone within three frames of touching the hull.
                Assert.True(spear == null, "the spear is spent");
            }
            // Two hits take chuanlife from 70 to 64, 3 per hit.
            Assert.Equal(64, chuan_move.chuanlife);
            PlayerLoop.Frame();
            // At 64 life fire6 burns while fire2 stays dark.
            Assert.True(boat.fire6.activeSelf && !boat.fire2.activeSelf, "the first fire burns\n" + Errors);

            // A hero left behind by more than 45 m is brought back on board after 3.5 s.
            fj.transform.position = boat.transform.position + new Vector3(0, 0, -60);
            // The prompt must show within 5 frames of the hero being 60 m behind.
            Assert.True(RunUntil(() => boat.chuantishi.activeSelf, 5));
            // "Back on board" means within 2 m of the boat's origin (squared distance below 4),
            // within 300 frames.
            Assert.True(RunUntil(() => (fj.transform.position - boat.transform.position).sqrMagnitude < 4f, 300), "back on board\n" + Errors);
        }

        /// <summary>
        /// A reusable monster-entrance zone (notone): the hero walks in, is held while the camera
        /// shows the monster, then goes free and the zone switches off. Switched on again with the
        /// hero elsewhere, it holds no one until he walks in.
        /// </summary>
        [Fact]
        public void AReusedEntranceZoneHoldsTheHeroOnlyWhenHeEnters()
        {
            GameObject zone = null;
            Level(Vector3.zero, () =>
            {
                // The entrance zone spans x -2..2 and z 2..4, ahead of the hero at the origin.
                zone = WorldScene.Trigger("xjupdate_new", new Vector3(0, 1, 3), new Vector3(4, 2, 2));
                var cam = zone.AddComponent<xjupdate_new>();
                cam.guaiwuchuchang = true;
                cam.guaiwutarget = Go("guai", new Vector3(0, 0, 10));
                // timegaga is 4.
                cam.timegaga = 4f;
                cam.notone = true;
                // Empty arrays mean the zone switches and destroys nothing else.
                cam.activtrue = cam.activfalse = cam.destoryobj = new GameObject[0];
            });
            Input.SetKey(KeyCode.W, true);
            // Holding W walks him in; zhuangtai.duihuapd turning true is the hold.
            Assert.True(RunUntil(() => zhuangtai.duihuapd, 60), "held at the entrance\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            // W is released; within 240 frames the zone object deactivates itself.
            Assert.True(RunUntil(() => !zone.activeSelf, 240), "the zone switched off\n" + Errors);
            // Once the zone is off the hold is cleared.
            Assert.False(zhuangtai.duihuapd);

            // The hero is put 20 m behind, well outside the zone, before it is switched back on.
            var away = fj.transform.position = new Vector3(0, 0, -20);
            PlayerLoop.Frames(10);
            // Turning the zone on here must not hold the hero, who is nowhere near it.
            zone.SetActive(true);
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(30);
            Input.SetKey(KeyCode.W, false);
            // After 30 frames of W he must have moved more than 2 m from where he was put.
            Assert.True(Vector3.Distance(away, fj.transform.position) > 2f, "the hero runs on: " + fj.transform.position + "\n" + Errors);
        }

        /// <summary>Drops the standing hero from <paramref name="from"/>; the frames until he stands again.</summary>
        int Fall(Vector3 from)
        {
            // 90 frames first let him finish landing and any earlier motion.
            PlayerLoop.Frames(90);
            fj.transform.position = from;
            // The first frame after the teleport counts as frame 1.
            PlayerLoop.Frame();
            int frames = 1;
            // Capped at 300 frames, so a fall that never lands returns 300 instead of looping
            // forever.
            while (!fj.GetComponent<CharacterController>().isGrounded && frames < 300) { PlayerLoop.Frame(); frames++; }
            return frames;
        }

        [Fact]
        public void ZonesTurnTheCameraSlowTheHeroMakeHimWalkAndLightenHim()
        {
            GameObject eye = null, gravity = null;
            Level(Vector3.zero, () =>
            {
                // The camera zone spans z 2..4, with lookcc 2.
                var cam = WorldScene.Trigger("xjupdate_new", new Vector3(0, 1, 3), new Vector3(4, 2, 2)).AddComponent<xjupdate_new>();
                cam.lookcc = 2;
                eye = Go("xiangjipos", new Vector3(6, 4, 3));
                cam.xiangjipos = eye;
                cam.xiangjirot = Go("xiangjirot", new Vector3(0, 1, 8));
                cam.activtrue = cam.activfalse = cam.destoryobj = new GameObject[0];
                // The slow zone spans z 16..40.
                WorldScene.Trigger("jiansu_chufa", new Vector3(0, 1, 28), new Vector3(4, 2, 24)).AddComponent<jiansu_chufa>();
                // The walk zone spans z 58..62.
                WorldScene.Trigger("zoulu_chufa", new Vector3(0, 1, 60), new Vector3(4, 2, 4)).AddComponent<zoulu_chufa>();
                // The gravity zone spans x -2..2, y 0..40 and z 78..82, so a drop from y 40 at z
                // 80 falls through it.
                gravity = WorldScene.Trigger("zhongli_chufa", new Vector3(0, 20, 80), new Vector3(4, 40, 4));
                gravity.AddComponent<zhongli_chufa>();
            });
            // Slow: a third of the pace inside (half the speed, time at 0.66).
            fj.transform.position = new Vector3(0, 0, 6);
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(30);
            float z = fj.transform.position.z;
            PlayerLoop.Frames(10);
            // outside is the distance covered in 10 frames of running before the slow zone.
            float outside = fj.transform.position.z - z;
            // zhuangtai.fjjiansu reads 0.5 once he is inside.
            Assert.True(RunUntil(() => zhuangtai.fjjiansu == 0.5f, 60), "in the slow zone\n" + Errors);
            // Two frames pass before measuring, so the speed change has taken effect.
            PlayerLoop.Frames(2);
            z = fj.transform.position.z;
            PlayerLoop.Frames(10);
            float inside = fj.transform.position.z - z;
            // Inside he must cover less than 40% of the outside distance.
            Assert.True(inside < outside * 0.4f, "slowed: " + outside + " then " + inside);
            Input.SetKey(KeyCode.W, false);
            // z 45 is past the slow zone's end at 40, and fjjiansu must be back to 1.
            fj.transform.position = new Vector3(0, 0, 45);
            PlayerLoop.Frames(3);
            Assert.Equal(1f, zhuangtai.fjjiansu);

            // Walk: inside, the hero walks and cannot jump.
            fj.transform.position = new Vector3(0, 0, 60);
            Input.SetKey(KeyCode.W, true);
            PlayerLoop.Frames(5);
            // Both zhuangtai.zoulupd and the animation's zoulu flag must be set.
            Assert.True(zhuangtai.zoulupd && fj.GetComponent<PersonAnimation_nan1>().zoulu, "walks\n" + Errors);
            Press(KeyCode.Space);
            // After Space the state must not be jumpqitiao.
            Assert.NotEqual(PersonAnimation_nan1.Hero_State.jumpqitiao, fj.GetComponent<PersonAnimation_nan1>().state);
            Input.SetKey(KeyCode.W, false);

            // Gravity: dropped into the zone, the hero falls far slower than beside it; after a second the zone goes.
            int outsideFall = Fall(new Vector3(0, 40, 90)), insideFall = Fall(new Vector3(0, 40, 80));
            // After the inside drop the hero's gravity reads 70.
            Assert.Equal(70f, fj.GetComponent<PersonAnimation_nan1>().gravity);
            // The drop through the zone must take more than 1.5 times as many frames as the drop
            // beside it.
            Assert.True(insideFall > outsideFall * 1.5f, "falls slower: " + outsideFall + " then " + insideFall + " frames");
            Assert.True(RunUntil(() => !gravity.activeSelf, 120), "the zone goes\n" + Errors);

            // Camera: the rig leaves the hero for the zone's point.
            var rig = GameObject.Find("target");
            rig.GetComponent<MouseLookcc>().enabled = true;
            // Back at the origin, the camera zone lies just ahead at z 2..4.
            fj.transform.position = Vector3.zero;
            Input.SetKey(KeyCode.W, true);
            // MouseLookcc.lookcc is a static that takes the zone's value of 2 when he enters.
            Assert.True(RunUntil(() => MouseLookcc.lookcc == 2, 60), "in the camera zone\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            // 120 frames give the rig time to move.
            PlayerLoop.Frames(120);
            // head is the hero's position raised 1.9 and moved back 0.07.
            Vector3 head = fj.transform.position + new Vector3(0, 1.9f, -0.07f);
            // The rig's xiangjipos1 must be the zone's own eye object, not a copy.
            Assert.Same(eye, rig.GetComponent<MouseLookcc>().xiangjipos1);
            // The expected point is 2 m from head along the line toward the eye at (6, 4, 3).
            // MoveTowards stops there because the eye is further away, and the rig must be within
            // 0.2 of that point.
            Assert.True((rig.transform.position - Vector3.MoveTowards(head, eye.transform.position, 2f)).magnitude < 0.2f, "the rig moved to the point: " + rig.transform.position);
        }
    }
}
