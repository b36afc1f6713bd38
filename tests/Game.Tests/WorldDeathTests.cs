using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// At no life the hero dies (PersonHit_nan1.die), the defeat overlay (fuhuo_ui) fades to
    /// black and loads the level again with life and rage full: the saved stage in the prologue
    /// and roguelike levels, the level of the last load (dudang_cc.cjname) elsewhere.
    /// </summary>
    public class WorldDeathTests : WorldTest
    {
        GameObject fj;

        void Level()
        {
            WorldScene.Basics();
            fj = WorldScene.Hero(Vector3.zero);
            var overlay = new GameObject("fuhuo_ui").AddComponent<fuhuo_ui>();
            overlay.hei = overlay.xt_fuhuodi = overlay.xt_fuhuo = overlay.xt_fuhuo1 = new Texture2D();
            fj.GetComponent<PersonHit_nan1>().siwang = overlay.gameObject;
        }

        int loads;

        void Die(string scene)
        {
            // The death clip outlasts the overlay's 1.4 s mark; the wait is long (about 30 s), so frames are longer.
            WorldScene.ClipAsset("dongzuo/zhujuenew/fangjin@siwang_quan", "siwang_quan", 2.5f);
            WorldScene.Load(scene, () => { loads++; Level(); });
            zhuangtai.cjname = scene;
            zhuangtai.fjwuqi = 1;
            zhuangtai.life_nan1 = 0f;
            zhuangtai.nuqi_nan1 = 0f;
            PlayerLoop.frameStep = 0.05f;
            Assert.True(RunUntil(() => fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die, 10), "dies\n" + Errors);
            Assert.True(RunUntil(() => zhuangtai.ui, 100), "the defeat screen takes over\n" + Errors);
        }

        [Fact]
        public void DefeatReloadsTheSavedStage()
        {
            Die("sence_xu");
            DataMgr.Instance.HeroProperty.stage_SceneName = "stage_sence_xu";
            float deaths = zhuangtai.siwangtimeleijia;
            Assert.True(RunUntil(() => loads == 2, 1000), "reloaded\n" + Errors);
            Assert.Equal("sence_xu", SceneManager.GetActiveScene().name);
            Assert.Equal(zhuangtai.lifemax_nan1, zhuangtai.life_nan1);
            Assert.Equal(zhuangtai.nuqimax_nan1, zhuangtai.nuqi_nan1);
            Assert.True(zhuangtai.dudangpd);
            Assert.Equal(deaths + 118f, zhuangtai.siwangtimeleijia);
        }

        [Fact]
        public void PracticeRevivesWithoutSpendingTheReviveCharm()
        {
            WorldScene.Load("scene_practiseDefault", Level);
            zhuangtai.cjname = "scene_practiseDefault";
            zhuangtai.fjwuqi = 1;
            zhuangtai.shipin1 = 1;
            zhuangtai.life_nan1 = 0f;
            PlayerLoop.frameStep = 0.05f;
            Assert.True(RunUntil(() => zhuangtai.life_nan1 > 0f, 100), "revived\n" + Errors);
            Assert.Equal(1, zhuangtai.shipin1);
        }

        [Fact]
        public void DefeatElsewhereGoesBackToTheLastLoadedLevel()
        {
            int back = 0;
            SceneManager.RegisterScene("sence_shangu", () => { back++; Level(); });
            dudang_cc.cjname = "sence_shangu";
            Die("sence_shangu_3");
            zhuangtai.fjwuqi = 3;
            Assert.True(RunUntil(() => back == 1, 1000), "went back\n" + Errors);
            Assert.Equal(1, zhuangtai.fjwuqi);
            Assert.Equal(zhuangtai.lifemax_nan1, zhuangtai.life_nan1);
        }
    }
}
