/*
 * Drives the weapon skill screen with key presses to check that learning a skill is refused while
 * its weapon kind's mastery is short. Once enough is added, learning spends exactly the skill's
 * price, and only from that kind. Mastery is granted through WeaponMastery.ChangeMastery before
 * and during the run. DataHandle.SaveAll followed by Restart checks that the learned skill and the
 * remaining mastery carry over to the next run.
 */
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Weapon skills: learned with the mastery points of their weapon kind.</summary>
    public class MenusWeaponSkillTests : MenusWorld
    {
        UI_WeaponSkill screen;

        [Fact]
        public void LearnASkill_SpendsItsKindsMastery()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.WeaponSkillScreen(null));
            WeaponMastery.ChangeMastery(1, 50);
            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            // The money text shows the selected kind's mastery, here the 50 just granted to kind
            // 1.
            Assert.Equal("50", screen.txtMoney.text);

            // The first sword skill is learned from the start.
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["skill_hasLearned"], msgBox.txtMsg.text);
            Answer(1);

            Press(KeyCode.DownArrow);
            Press(KeyCode.DownArrow);
            var skill = screen.GetSelectedObj();
            Assert.False(skill.bLearned);
            Assert.True(skill.price > 50);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["skill_noEnoughMastery"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(WeaponSkill.HasLearned(skill.id));

            // Kind 1 now holds 50 + price, so once learning spends the price, 50 must remain.
            WeaponMastery.ChangeMastery(1, skill.price);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_sureLearn"], msgBox.txtMsg.text);
            Answer(1);
            Assert.True(WeaponSkill.HasLearned(skill.id));
            Assert.Equal(50, WeaponMastery.dicWeaponMastery[1]);
            Assert.Equal("50", screen.txtMoney.text);

            // Another kind has its own mastery.
            Press(KeyCode.RightArrow);
            Assert.Equal(WeaponSkill.ListAll[1][0].weaponTitle, screen.txtCategory.text);
            // Kind 1's points are not shared, so the next kind shows 0.
            Assert.Equal("0", screen.txtMoney.text);

            DataHandle.SaveAll();
            Restart("sence_chengzhen1");
            Assert.True(WeaponSkill.HasLearned(skill.id));
            Assert.Equal(50, WeaponMastery.dicWeaponMastery[1]);
            Assert.Empty(Exceptions());
        }
    }
}
