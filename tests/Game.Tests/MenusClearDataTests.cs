using System.IO;
using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Clear all game data (settings) and restore a back-up of the saves.</summary>
    public class MenusClearDataTests : MenusWorld
    {
        /// <summary>
        /// Clear data takes effect only after its 3 s wait; then money, gear, runes, skills,
        /// mastery, achievements, quick-use keys and progress start over, in the running game too (a
        /// later full save doesn't write the old progress back; the next run loads a new save).
        /// </summary>
        [Fact]
        public void ClearData_AfterTheWait_StartsTheSaveOver()
        {
            UI_Setting_ClearData screen = null;
            StartGame(build: () => screen = (UI_Setting_ClearData)Settings().UIs[3]);
            HeroProperty.SaveSceneName("sence_fenjidi2");
            Item.ChangeItemCount(10001, 800);
            Equipment.PickEquip(1010102, false);
            RuneSkill.LearnSkill(10028);
            WeaponMastery.ChangeMastery(1, 30);
            Achievement.IncreaseCurrent(10002, 4);
            DataHandle.SaveAll();

            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Assert.False(screen.btnOK.interactable);
            Press(KeyCode.Return);
            Assert.Equal(800, Money);

            PlayerLoop.Frames(180);
            Assert.True(screen.btnOK.interactable);
            Press(KeyCode.Return);
            Assert.False(screen.gameObject.activeSelf);
            Assert.Equal(0, Money);
            Assert.False(Equipment.IsInBag(1010102));
            Assert.Equal(0, RuneSkill.GetSkillLv(10028));
            Assert.Equal(1, RuneSkill.GetSkillLv(10005));
            Assert.Equal(0, WeaponMastery.dicWeaponMastery[1]);
            Assert.Equal(0, Achievement.ListAll.SelectMany(l => l).Single(a => a.id == 10002).reachCurrent);
            Assert.Equal(string.Empty, DataMgr.Instance.HeroProperty.stage_SceneName);
            DataHandle.SaveAll();

            Restart();
            var hero = DataMgr.Instance.HeroProperty;
            Assert.Equal(string.Empty, hero.stage_SceneName);
            Assert.Equal(1, hero.StageReached);
            Assert.Equal(0, Money);
            Assert.False(Equipment.IsInBag(1010102));
            Assert.Equal(0, RuneSkill.GetSkillLv(10028));
            Assert.Equal(0, WeaponMastery.dicWeaponMastery[1]);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// A back-up the cloud download made of the save folder is listed by its time; restoring
        /// it brings that save back into the running game.
        /// </summary>
        [Fact]
        public void RestoreBackup_BringsTheOlderSaveBack()
        {
            // The game fixed its save folders (ConstData.localPath, localPath_backup) when its code
            // loaded: this run uses that folder.
            Application.SetDataRoot(Path.GetFullPath(Path.Combine(ConstData.localPath, "..")));
            ClearSaveFolders();
            try
            {
                UI_RecoverData screen = null;
                StartGame(build: () => screen = (UI_RecoverData)Settings().UIs[4]);
                HeroProperty.SaveSceneName("sence_fenjidi2");
                Item.ChangeItemCount(10001, 500);
                DataHandle.SaveAll();
                Common.CopyDir(ConstData.localPath, ConstData.localPath_backup + "26_12_14_09_30_00");

                HeroProperty.SaveSceneName("sence_fenjidi4");
                Item.ChangeItemCount(10001, -450);
                DataHandle.SaveAll();

                screen.InitStack_forRoot();
                screen.NavigateOpen(false, null);
                PlayerLoop.Frames(2);
                Assert.Equal("26-12-14_09:30:00", screen.rtCellsRoot.GetChild(0).GetChild(0).GetComponent<Text>().text);
                Press(KeyCode.Return, 2);
                Answer(1);
                Assert.Equal("恢复数据成功!", msgBox.txtMsg.text);
                Assert.Equal("stage_sence_fenjidi2", DataMgr.Instance.HeroProperty.stage_SceneName);
                Assert.Equal(500, Money);
            }
            finally
            {
                ClearSaveFolders();
            }
        }

        /// <summary>The settings menu as the start builds it, with the player's bindings beside it.</summary>
        static UI_Setting Settings()
        {
            Start.Scenes.InputMgr();
            return Start.Scenes.SettingMenu(new GameObject("Canvas").transform);
        }

        static void ClearSaveFolders()
        {
            foreach (var dir in new[] { ConstData.localPath, ConstData.localPath_backup })
            {
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
