using System.IO;
using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Ownership and per-account rewards: DLC gear, SpecialReward by Steam id, the event file, the Steam achievement reward.</summary>
    public class MenusLicenceTests : MenusWorld
    {
        /// <summary>The Mono DLC (app 1121970) gives the accessory 61201 (as 6120102) and the weapon 1010602.</summary>
        const uint MonoDlc = 1121970;

        /// <summary>
        /// DLC gear is in the bag only while the DLC is installed: not owned by default, added
        /// (marked new) once installed, taken out again when it no longer is.
        /// </summary>
        [Fact]
        public void DlcGear_OnlyWhileTheDlcIsInstalled()
        {
            StartGame();
            Assert.False(steam.App.IsDlcInstalled(MonoDlc));
            Assert.DoesNotContain(6120102, DataHandle.Load_EquipInBag());
            Assert.DoesNotContain(1010602, DataHandle.Load_EquipInBag());

            steam.App.SetDlcInstalledForTest(MonoDlc, true);
            DataMgr.Instance.Init();
            Assert.Contains(6120102, DataHandle.Load_EquipInBag());
            Assert.Contains(1010602, DataHandle.Load_EquipInBag());
            Assert.Contains(6120102, Equipment.listNewEquipId_lv);

            steam.App.SetDlcInstalledForTest(MonoDlc, false);
            DataMgr.Instance.Init();
            Assert.DoesNotContain(6120102, DataHandle.Load_EquipInBag());
            Assert.DoesNotContain(1010602, DataHandle.Load_EquipInBag());
        }

        /// <summary>The SpecialReward table gives its gear to the Steam ids it lists, and to no one else.</summary>
        [Fact]
        public void SpecialReward_GoesToTheListedSteamIdsOnly()
        {
            StartGame(build: () => Resources.Register("xml/SpecialReward", new TextAsset(
                "<root><reward id=\"6001202\"><steamId>" + ConstData.UserID + "</steamId><steamId>76561190000000777</steamId></reward>" +
                "<reward id=\"6001201\"><steamId>76561190000000777</steamId></reward></root>")));
            Assert.True(Equipment.IsInBag(6001202));
            Assert.False(Equipment.IsInBag(6001201));
        }

        /// <summary>The event file rewardFor601312.txt beside the game gives 6013102 while it is there.</summary>
        [Fact]
        public void EventRewardFile_GivesItsGear()
        {
            StartGame();
            Assert.DoesNotContain(6013102, DataHandle.Load_EquipInBag());
            string file = Application.streamingAssetsPath + "/rewardFor601312.txt";
            File.WriteAllText(file, string.Empty);
            try
            {
                DataMgr.Instance.Init();
                Assert.Contains(6013102, DataHandle.Load_EquipInBag());
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Earning Steam achievement 10007 (the whole story) gives the accessory 6001202 at start-up, once.</summary>
        [Fact]
        public void SteamAchievement10007_GivesItsAccessory()
        {
            StartGame();
            Assert.False(Equipment.HasEquip(60012));
            steam.Achievements.Trigger("10007");
            DataMgr.Instance.Init();
            Assert.True(Equipment.IsInBag(6001202));
            DataMgr.Instance.Init();
            Assert.Single(Equipment.listInBag, e => e.id / 100 == 60012);
        }
    }
}
