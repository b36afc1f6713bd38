using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// An enemy (Js) takes the hero's weapon hits (JsHit.OnTriggerEnter on "wuqi_nan1"): life
    /// drops, the combo counter rises, and at no life it dies, letting out its essence orbs; the
    /// enemy AI (JsCaozuo) comes at the hero and swings. A guard's vision cone (shiye with its
    /// sight line shouweilook): alertness builds while the hero stands in view and the guard
    /// notices him; a wall in the sight line or stepping out resets it.
    /// </summary>
    public class WorldEnemyTests : WorldTest
    {
        GameObject fj, js;

        void Load(Vector3 enemyAt)
        {
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                WorldScene.AttackMarker();
                fj = WorldScene.Hero(Vector3.zero);
                js = WorldScene.Js(enemyAt);
            });
        }


        [Fact]
        public void WeaponHitsHurtCountAndKill()
        {
            Load(new Vector3(0, 0, 1.2f));
            var hit = js.GetComponent<JsHit>();
            js.GetComponent<JsCaozuo>().enabled = false;
            PlayerLoop.Frames(30);
            float life = hit.life;
            float rage = zhuangtai.nuqi_nan1;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => hit.life < life, 30), "the swing landed\n" + Errors);
            Assert.Equal(life - 18f, hit.life);
            Assert.Equal(1, lianjicc.lianji);
            Assert.Equal(rage + 1f, zhuangtai.nuqi_nan1);
            Assert.Equal(JsAnimation.Hero_State.hit, js.GetComponent<JsAnimation>().state);

            // The last hit kills: the enemy goes and its three essence orbs come out.
            PlayerLoop.Frames(40);
            hit.life = 5f;
            float combo = lianjicc.lianji;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => js == null, 60), "the enemy died\n" + Errors);
            Assert.Equal(3, Object.FindObjectsOfType<Transform>().Count(t => t.name == "diaoluo_jingyuan(Clone)"));
            Assert.Equal(combo + 1, lianjicc.lianji);
        }

        [Fact]
        public void HitRules()
        {
            Load(new Vector3(0, 0, 1.2f));
            var hit = js.GetComponent<JsHit>();
            js.GetComponent<JsCaozuo>().enabled = false;
            PlayerLoop.Frames(30);

            // An idle enemy hit from behind (facing the hero's way) takes nothing: the contact
            // counts (the rage point stays) but the damage is undone, with no reaction or combo.
            js.transform.rotation = Quaternion.identity;
            js.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
            float life = hit.life;
            float rage = zhuangtai.nuqi_nan1;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => zhuangtai.nuqi_nan1 > rage, 30), "the swing touched\n" + Errors);
            PlayerLoop.Frames(10);
            Assert.Equal(life, hit.life);
            Assert.Equal(0, lianjicc.lianji);
            Assert.NotEqual(JsAnimation.Hero_State.hit, js.GetComponent<JsAnimation>().state);

            // Above the easiest level an enemy in its own swing blocks: the damage stays, no reaction, no combo.
            PlayerLoop.Frames(30);
            js.transform.rotation = Quaternion.Euler(0, 180, 0);
            zhuangtai.hard = 2;
            life = hit.life;
            js.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.attack;
            js.GetComponent<JsAttack>().state = JsAttack.Hero_Attack.attack1;
            WorldScene.Swing(fj);
            Assert.True(RunUntil(() => hit.life < life, 30), "the swing landed\n" + Errors);
            Assert.Equal(life - 18f, hit.life);
            Assert.Equal(0, lianjicc.lianji);
            Assert.NotEqual(JsAnimation.Hero_State.hit, js.GetComponent<JsAnimation>().state);
        }

        [Fact]
        public void EnemyComesAtTheHeroAndSwings()
        {
            Load(new Vector3(0, 0, 14f));
            var attack = js.GetComponent<JsAttack>();
            var weapon = attack.wuqi.GetComponent<BoxCollider>();
            bool swung = false;
            Assert.True(RunUntil(() =>
            {
                swung |= js.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack && weapon.enabled;
                return swung;
            }, 900), "the enemy swung: " + js.GetComponent<JsAnimation>().state + " " + js.transform.position + "\n" + Errors);
            Assert.True(js.transform.position.z < 4f, "came close: " + js.transform.position);
            Assert.Equal(JsAttack.Hero_Attack.attack1, attack.state);
        }

        /// <summary>At 30 frames a second the stone creature walks as far as at 60: 2.1 a second.</summary>
        [Fact]
        public void StoneCreatureWalksAsFarAtAnyFrameRate()
        {
            ShitouAnimation stone = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(new Vector3(0, 0, 20));
                var go = new GameObject("shitou");
                WorldScene.Animated(go);
                go.AddComponent<CharacterController>().center = new Vector3(0, 1.47f, 0);
                go.AddComponent<ShitouHit>().enabled = false;
                var ai = go.AddComponent<ShitouCaozuo>();
                ai.enabled = false;
                ai.target = fj.transform;
                stone = go.AddComponent<ShitouAnimation>();
                stone.target = fj.transform;
                stone.body = WorldScene.Child<SkinnedMeshRenderer>(go.transform, "body").gameObject;
            });
            PlayerLoop.Frames(60);
            stone.state = ShitouAnimation.Hero_State.runqian;
            PlayerLoop.frameStep = 1f / 30f;
            PlayerLoop.Frames(30);
            Assert.InRange(stone.transform.position.z, 1.9f, 2.3f);
        }

        [Fact]
        public void GuardNoticesTheHeroInViewUnlessAWallHidesHim()
        {
            shiye cone = null;
            GameObject wall = null;
            WorldScene.Load("sence_test", () =>
            {
                WorldScene.Basics();
                fj = WorldScene.Hero(new Vector3(0, 0, 4));
                var guard = new GameObject("shouwei");
                guard.transform.position = new Vector3(0, 1, 12);
                cone = WorldScene.Trigger("shiye1", new Vector3(0, 1, 7), new Vector3(6, 3, 8)).AddComponent<shiye>();
                cone.shouwei = guard;
                cone.targetxj = GameObject.Find("target");
                // The sight line: a thin kinematic trigger the guard stretches to the hero (length = scale z / 0.29).
                var line = new GameObject("shexian");
                line.transform.position = guard.transform.position;
                var box = line.AddComponent<BoxCollider>();
                box.isTrigger = true;
                box.center = new Vector3(0, 0, 1f / 0.29f / 2f);
                box.size = new Vector3(1, 1, 1f / 0.29f);
                line.AddComponent<Rigidbody>().isKinematic = true;
                line.AddComponent<shouweilook>().target = fj;
                cone.shexian = line;
                wall = new GameObject("qiang");
                wall.transform.position = new Vector3(0, 1, 8);
                wall.AddComponent<BoxCollider>().size = new Vector3(4, 3, 0.5f);
            });
            // Behind the wall: seen by the cone but not by the guard.
            PlayerLoop.Frames(180);
            Assert.False(cone.faxian);
            Assert.True(cone.shexian.GetComponent<shouweilook>().zhangai, "the wall blocks the sight line\n" + Errors);

            // The wall moves out of the way (a door opening).
            wall.transform.position = new Vector3(30, 1, 8);
            Assert.True(RunUntil(() => cone.faxian, 180), "noticed\n" + Errors);

            // Stepping out of the cone drops the alertness (the notice stays).
            fj.transform.position = new Vector3(20, 0, 4);
            PlayerLoop.Frames(5);
            Assert.Equal(0f, cone.jingtitime);
            Assert.True(cone.faxian);
        }
    }
}
