using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Achievements: progress, the reward claimed on the achievement screen, the Steam unlock.</summary>
    public class MenusAchievementTests : MenusWorld
    {
        UI_Achievement screen;

        void Open()
        {
            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
        }

        Transform Cell(int index)
        {
            return screen.rtCellsRoot.GetChild(index);
        }

        static Achievement Get(int id)
        {
            return Achievement.ListAll.SelectMany(l => l).Single(a => a.id == id);
        }

        /// <summary>
        /// Reaching an achievement says so; on the achievement screen it is claimable, and
        /// claiming gives its reward once and unlocks it on Steam.
        /// </summary>
        [Fact]
        public void ReachedAchievement_IsClaimedOnce_AndUnlockedOnSteam()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.AchievementScreen(null));
            Assert.True(Achievement.IncreaseCurrent(10001));
            PlayerLoop.Frames(2);
            Assert.Equal(MsgTips.Dic["achieve_Reach"] + Get(10001).title, msgBox.msgAutoHide.transform.GetChild(0).GetComponent<Text>().text);

            Open();
            Assert.Equal("1", screen.txtNums[0].text);
            Assert.True(Cell(0).GetChild(6).gameObject.activeSelf);
            Assert.Equal("1/1", Cell(0).GetChild(5).GetComponent<Text>().text);
            Assert.False(steam.Achievements.Find("10001").State);

            Press(KeyCode.Return, 2);
            Assert.Equal(100, Money);
            Assert.Equal(int.MaxValue, Get(10001).reachCurrent);
            Assert.True(steam.Achievements.Find("10001").State);
            Assert.True(Cell(0).GetChild(4).gameObject.activeSelf);
            Assert.Equal(string.Empty, screen.txtNums[0].text);

            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["achieve_receivedReward"], msgBox.txtMsg.text);
            Answer(1);
            Assert.Equal(100, Money);

            // Received stays received after a restart, and Steam remembers the unlock.
            DataHandle.SaveAll();
            Restart("sence_chengzhen1");
            Assert.Equal(int.MaxValue, Get(10001).reachCurrent);
            Assert.True(steam.Achievements.Find("10001").State);
            Assert.Empty(Exceptions());
        }

        /// <summary>Unreached achievements give nothing; mastery and equipment rewards go where they belong.</summary>
        [Fact]
        public void RewardKinds_AndUnreached()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.AchievementScreen(null));
            Open();
            Press(KeyCode.DownArrow);           // 10002: defeat 10 enemies, rewards sword mastery
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["achieve_notReach"], msgBox.txtMsg.text);
            Answer(1);

            Achievement.IncreaseCurrent(10002, 10);
            Achievement.IncreaseCurrent(10005, 5);
            Press(KeyCode.Return, 2);
            Assert.Equal(10, WeaponMastery.dicWeaponMastery[1]);
            for (int i = 0; i < 3; i++)
            {
                Press(KeyCode.DownArrow);       // 10005: open 5 chests, rewards a sword
            }
            Assert.Equal(10005, screen.GetSelectedObj().id);
            Press(KeyCode.Return, 2);
            Assert.True(Equipment.IsInBag(1010102));
            Assert.True(steam.Achievements.Find("10005").State);
        }

        /// <summary>Progress adds up to the goal and no further; set mode overwrites; unknown ids are refused.</summary>
        [Fact]
        public void IncreaseCurrent_Rules()
        {
            StartGame("sence_chengzhen1");
            Assert.True(Achievement.IncreaseCurrent(10002, 9));
            Assert.True(Achievement.IncreaseCurrent(10002));
            Assert.False(Achievement.IncreaseCurrent(10002));
            Assert.Equal(10, Get(10002).reachCurrent);
            Assert.True(Achievement.IncreaseCurrent(10002, 3, false));
            Assert.Equal(3, Get(10002).reachCurrent);
            Assert.False(Achievement.IncreaseCurrent(99999));

            Achievement.SetHasReceivedReward(10002);
            Assert.False(Achievement.IncreaseCurrent(10002, 1, false));
            Assert.Equal(int.MaxValue, Get(10002).reachCurrent);
        }
    }
}
