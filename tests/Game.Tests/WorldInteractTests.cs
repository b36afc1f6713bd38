/*
 * Builds small scenes through WorldScene.Load, then drives them with simulated keys and stepped
 * frames to check two world interactions. The first is a door whose two animated leaves swing open
 * when E is pressed near it, tried both with and without a key requirement. The second is a
 * trigger pad that sends the hero and the camera target to set points. DoorScene fills the fj,
 * door, left and right fields inside the Load callback, and the door tests read those fields
 * afterwards. The leaves' default clips are set after Load returns, so that step relies on the
 * callback having already built the scene.
 */
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>World interaction: push doors (tuimen, E = RT near the door, a key door spends a key), teleporter (jiguan_chuansong).</summary>
    public class WorldInteractTests : WorldTest
    {
        GameObject fj;
        tuimen door;
        GameObject left, right;

        /// <summary>
        /// The door is placed 1.5 m ahead of the hero, who stands at the origin, so E reaches it
        /// without moving; needsKey is copied to yaoshipd.
        /// </summary>
        void DoorScene(bool needsKey)
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                Camera.main.gameObject.AddComponent<CameraShake>();
                fj = WorldScene.Hero(Vector3.zero);
                var go = new GameObject("tuimen");
                go.transform.position = new Vector3(0, 0, 1.5f);
                go.AddComponent<MeshRenderer>();
                go.AddComponent<AudioSource>().clip = new AudioClip();
                door = go.AddComponent<tuimen>();
                door.yaoshipd = needsKey;
                left = Leaf("zuomen", "kaimenzuo", go);
                right = Leaf("youmen", "kaimenyou", go);
                door.zuomen = left;
                door.youmen = right;
                door.chentu = WorldScene.Child<ParticleSystem>(go.transform, "chentu").gameObject;
                // PushingOpensTheDoor expects tuimienxjupdate to end up inactive after a push, so
                // both objects are supplied here rather than left null.
                door.tuimienxjupdate = new GameObject("tuimienxjupdate");
                door.butuimenxjupdate = new GameObject("butuimenxjupdate");
            });
            // The leaves' default clip, which the door plays; it does not play by itself at the
            // start (the stand-in plays a default clip present on the first frame).
            left.GetComponent<Animation>().clip = new AnimationClip("kaimenzuo", 1.5f);
            right.GetComponent<Animation>().clip = new AnimationClip("kaimenyou", 1.5f);
        }

        /// <summary>
        /// Adds an Animation child under the door with one 1.5 s clip registered under the clip's
        /// own name, and returns the child's GameObject.
        /// </summary>
        static GameObject Leaf(string name, string clip, GameObject door)
        {
            var leaf = WorldScene.Child<Animation>(door.transform, name);
            leaf.AddClip(new AnimationClip(clip, 1.5f), clip);
            return leaf.gameObject;
        }

        [Fact]
        public void PushingOpensTheDoor()
        {
            DoorScene(false);
            // The assertions right after Press expect the hero already in the hit state with
            // tuimen as its hit kind, so the push must start within that press.
            Press(KeyCode.E);
            Assert.Equal(PersonAnimation_nan1.Hero_State.hit, fj.GetComponent<PersonAnimation_nan1>().state);
            Assert.Equal(PersonHit_nan1.Hero_Hit.tuimen, fj.GetComponent<PersonHit_nan1>().state);
            // Allows up to 240 frames for both leaves to start playing; Errors is appended so a
            // failure also shows what was logged.
            Assert.True(RunUntil(() => left.GetComponent<Animation>().isPlaying && right.GetComponent<Animation>().isPlaying, 240), "the leaves swing open\n" + Errors);
            Assert.True(door.tuimienxjupdate != null && !door.tuimienxjupdate.activeSelf);
        }

        [Fact]
        public void KeyDoorNeedsAndSpendsAKey()
        {
            DoorScene(true);
            // Out of reach (over 2 m), E does nothing.
            fj.transform.position = new Vector3(0, 0, -3);
            Press(KeyCode.E);
            Assert.NotEqual(PersonAnimation_nan1.Hero_State.hit, fj.GetComponent<PersonAnimation_nan1>().state);

            // Without a key: a notice, no push.
            fj.transform.position = Vector3.zero;
            // Steps one frame with the hero back at the origin before E is pressed.
            PlayerLoop.Frame();
            Press(KeyCode.E);
            Assert.True(zhuangtai.kaimen1, "the first failed push unlocks hint 1");
            Assert.NotEqual(PersonAnimation_nan1.Hero_State.hit, fj.GetComponent<PersonAnimation_nan1>().state);
            Assert.True(RunUntil(() => MsgBoxMgr.Instance.msgBox.msgAutoHide.activeSelf, 5), "a notice shows\n" + Errors);
            // 200 frames later the left leaf must still be idle, so the refused push is not merely
            // late.
            PlayerLoop.Frames(200);
            Assert.False(left.GetComponent<Animation>().isPlaying);

            // With one: it is spent and the door opens.
            zhuangtai.menyaoshi = 1;
            // The key count is raised both in menyaoshi and in item 10009; the push is expected to
            // take the one key from each, leaving both at 0.
            Item.ChangeItemCount(10009, 1, false);
            Press(KeyCode.E);
            Assert.Equal(0, zhuangtai.menyaoshi);
            Assert.Equal(0, Item.GetItemCount(10009));
            Assert.True(RunUntil(() => left.GetComponent<Animation>().isPlaying, 240), "the leaves swing open\n" + Errors);
        }

        [Fact]
        public void TeleporterMovesHeroAndCamera()
        {
            GameObject to = null, camTo = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(Vector3.zero);
                // The pad's box sits 2 m ahead of the hero, so holding W walks the hero into it.
                var pad = WorldScene.Trigger("chuansong", new Vector3(0, 1, 2), new Vector3(2, 2, 1)).AddComponent<jiguan_chuansong>();
                to = new GameObject("chuansong_renpos");
                to.transform.position = new Vector3(30, 5, 30);
                // A yaw of 90 degrees, which the hero is expected to take on, checked to one
                // decimal place further down.
                to.transform.eulerAngles = new Vector3(0, 90, 0);
                camTo = new GameObject("chuansong_xjpos");
                camTo.transform.position = new Vector3(30, 6, 24);
                pad.chuansong_renpos = to;
                pad.chuansong_xjpos = camTo;
            });
            Input.SetKey(KeyCode.W, true);
            // W walks the hero along z, so an x above 29 shows the move to the point at x = 30 has
            // happened.
            Assert.True(RunUntil(() => fj.transform.position.x > 29f, 60), "teleported\n" + Errors);
            Input.SetKey(KeyCode.W, false);
            Assert.Equal(90f, fj.transform.eulerAngles.y, 1);
            // The scene's camera target, found by name, must sit exactly at camTo's position.
            Assert.Equal(camTo.transform.position, GameObject.Find("target").transform.position);
        }
    }
}
