using System.Collections.Generic;
using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Save and load progress (Easy Save 2 through DataHandle), saves tied to the Steam id.</summary>
    public class MenusSaveTests : MenusWorld
    {
        const string Story = "sence_xiaozhen";
        const string Brawl = "sence_zhulindaroubo";

        UI_Menu pauseMenu;

        /// <summary>The pause menu: nine buttons (8 = quit) with their labels, the selection frame and the new-content tags.</summary>
        void BuildPauseMenu()
        {
            var root = new GameObject("UI_Menu");
            pauseMenu = root.AddComponent<UI_Menu>();
            var btns = new GameObject("btns");
            btns.transform.SetParent(root.transform);
            for (int i = 0; i < 9; i++)
            {
                Child<Text>(Child<Button>(btns, "btn" + i).gameObject, "label");
            }
            pauseMenu.btnsRoot = btns.transform;
            pauseMenu.imgBtnSelected = Child<Image>(root, "selected");
            Child<Image>(pauseMenu.imgBtnSelected.gameObject, "frame");
            pauseMenu.txtBtnRuneTag = Tag(btns, 0);
            pauseMenu.txtBtnWeaponTag = Tag(btns, 1);
            pauseMenu.txtBtnEquipTag = Tag(btns, 2);
            pauseMenu.txtBtnAchieveTag = Tag(btns, 3);
            pauseMenu.txtBtnIntroTag = Tag(btns, 5);
            root.SetActive(false);
        }

        static Text Tag(GameObject btns, int index)
        {
            return Child<Text>(btns.transform.GetChild(index).gameObject, "tag");
        }

        /// <summary>Progress made in a run, saved by the pause menu's quit, is there after a restart.</summary>
        [Fact]
        public void QuitFromPauseMenu_SavesAll_AndARestartLoadsIt()
        {
            StartGame(Story, BuildPauseMenu);
            var hero = DataMgr.Instance.HeroProperty;
            hero.SetProgress(12);
            hero.SetStage(4);
            Item.ChangeItemCount(10001, 700);
            Equipment.listDressed[0] = Equipment.PickEquip(1010102, false);
            RuneSkill.LearnSkill(10028);
            WeaponMastery.ChangeMastery(2, 15);
            int skill = WeaponSkill.ListAll[0].First(s => !s.bLearned).id;
            WeaponSkill.LearnSkill(skill);
            Achievement.IncreaseCurrent(10001);

            pauseMenu.NavigateOpen();
            PlayerLoop.Frame();
            for (int i = 0; i < 8; i++)
            {
                Press(KeyCode.DownArrow);
            }
            Press(KeyCode.Return, 3);
            Assert.True(msgBox.gameObject.activeSelf);
            Assert.Equal(MsgTips.Dic["menu_sureQuit"], msgBox.txtMsg.text);
            Answer(1);
            Assert.False(pauseMenu.gameObject.activeSelf);

            Restart(Story);
            hero = DataMgr.Instance.HeroProperty;
            Assert.Equal(12, hero.Progress);
            Assert.Equal(4, hero.StageReached);
            Assert.Equal(700, Money);
            Assert.Equal(1010102, Equipment.listDressed[0].id);
            Assert.Same(Equipment.listInBag.Single(e => e.id == 1010102), Equipment.listDressed[0]);
            Assert.Equal(1, RuneSkill.GetSkillLv(10028));
            Assert.Equal(15, WeaponMastery.dicWeaponMastery[2]);
            Assert.True(WeaponSkill.HasLearned(skill));
            Assert.Equal(1, Achievement.ListAll.SelectMany(l => l).Single(a => a.id == 10001).reachCurrent);
            Assert.Empty(Exceptions());
        }

        /// <summary>At difficulty 15 (the pause menu opens over a running game) it opens again after Escape closed it.</summary>
        [Fact]
        public void PauseMenuAtHard15_OpensAgainAfterClosing()
        {
            StartLevel();
            zhuangtai.hard = 15;
            // Past the UI root's 1.58 s block on the pause menu.
            PlayerLoop.Frames(120);
            Press(KeyCode.Escape, 10);
            Assert.True(zhuangtai.ui);
            Press(KeyCode.Escape, 10);
            Assert.False(zhuangtai.ui);
            Press(KeyCode.Escape, 10);
            Assert.True(zhuangtai.ui);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// A save whose steamID tag names another account (a save copied from another player) loads
        /// as no save: every table starts fresh and is written again under this account.
        /// </summary>
        [Fact]
        public void SaveOfAnotherSteamId_LoadsAsNoSave()
        {
            StartGame(Story);
            DataMgr.Instance.HeroProperty.SetProgress(9);
            DataMgr.Instance.HeroProperty.SetStage(5);
            Item.ChangeItemCount(10001, 300);
            Equipment.PickEquip(1010102, false);
            RuneSkill.LearnSkill(10028);
            WeaponMastery.ChangeMastery(1, 20);
            Achievement.IncreaseCurrent(10001);
            DataHandle.SaveAll();

            ulong other = ConstData.UserID + 1;
            foreach (var key in new[] { ConstData.HeroProperty, ConstData.WeaponSkill_BoughtInfo, ConstData.WeaponSkill_MasteryInfo,
                ConstData.Achievement_ReachedInfo, ConstData.RuneSkill_LevelInfo, ConstData.RuneSkill_KeySetting,
                ConstData.UnitIntro_UnlockInfo, ConstData.Items_ItemsCount, ConstData.Equipment_InBag, ConstData.Equipment_Dressed })
            {
                Assert.True(ES2.Exists(key + "?tag=steamID"), key);
                ES2.Save(other, key + "?tag=steamID");
            }

            Restart(Story);
            var hero = DataMgr.Instance.HeroProperty;
            Assert.Equal(0, hero.Progress);
            Assert.Equal(1, hero.StageReached);
            Assert.Equal(0, Money);
            Assert.False(Equipment.HasEquip(10101));
            Assert.Equal(0, RuneSkill.GetSkillLv(10028));
            Assert.Equal(0, WeaponMastery.dicWeaponMastery[1]);
            Assert.Equal(0, Achievement.ListAll.SelectMany(l => l).Single(a => a.id == 10001).reachCurrent);
            Assert.Equal(ConstData.UserID, ES2.Load<ulong>(ConstData.HeroProperty + "?tag=steamID"));
        }
    
        /// <summary>
        /// The bamboo-forest brawl (sence_zhulindaroubo) plays with a fixed kit; what it saves
        /// leaves the story save's money, runes and worn gear as they were, and keeps only the
        /// accessories won there.
        /// </summary>
        [Fact]
        public void BrawlScene_PlaysWithAFixedKit_AndLeavesTheStorySaveAlone()
        {
            StartGame(Story);
            Item.ChangeItemCount(10001, 500);
            Equipment.listDressed[0] = Equipment.PickEquip(1010102, false);
            RuneSkill.LearnSkill(10028);
            DataHandle.SaveAll();

            Restart(Brawl);
            Assert.Equal(3000101, Equipment.listDressed[3].id);
            Assert.Null(Equipment.listDressed[0]);
            Assert.Equal(0, Money);
            Assert.Equal(0, RuneSkill.GetSkillLv(10028));
            Equipment.PickEquip(6001201, false);
            Item.ChangeItemCount(10001, 50);
            DataHandle.SaveAll();

            Restart(Story);
            Assert.Equal(500, Money);
            Assert.Equal(1, RuneSkill.GetSkillLv(10028));
            Assert.Equal(1010102, Equipment.listDressed[0].id);
            Assert.Null(Equipment.listDressed[3]);
            Assert.True(Equipment.IsInBag(6001201));
            Assert.False(Equipment.IsInBag(3000101));
        }

        /// <summary>
        /// Bags saved by older versions: 6-digit ids (before re-forging) are widened, and of the
        /// old special ids 10395xx only one is kept, as 1039502.
        /// </summary>
        [Fact]
        public void OldSaveIds_AreConvertedOnLoad()
        {
            StartGame(Story);
            DataHandle.Save_EquipInBag(new List<int> { 101012, 1039501, 1039505, 202011 });

            Restart(Story);
            var saved = ES2.LoadList<int>(ConstData.Equipment_InBag);
            Assert.Contains(1010102, saved);
            Assert.Contains(2020101, saved);
            Assert.Equal(1, saved.Count(id => id / 100 == 10395));
            Assert.Contains(1039502, saved);
            Assert.True(Equipment.IsInBag(1010102));
        }
    }
}
