using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Rune skills: learn a level with rune books, bind a learned rune to a quick-use button.</summary>
    public class MenusRuneTests : MenusWorld
    {
        UI_Rune screen;

        void Open()
        {
            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(3);
        }

        /// <summary>A level costs the books its level info asks; the cell and the info show the new level.</summary>
        [Fact]
        public void LearnALevel_SpendsRuneBooks()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.RuneScreen(null));
            var rune = RuneSkill.ListAll[0];
            int price = rune.listLevelInfo[0].Value;
            int book = Item.ItemIdByRuneSkill(rune);
            Item.ChangeItemCount(book, price + 1, false);
            Open();
            Assert.Equal(rune.title, screen.txtTitle.text);

            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_sureLearn"], msgBox.txtMsg.text);
            Answer(1);
            Assert.Equal(1, rune.level);
            Assert.Equal(1, Item.GetItemCount(book));
            Assert.Equal(MsgTips.Dic["rune_level"] + 1, screen.rtBtnSkillRoot.GetChild(0).GetChild(2).GetComponent<Text>().text);
            Assert.Equal("1", screen.txtLevel.text);

            // Too few books for the next level: refused, nothing spent.
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_noEnoughPoint"], msgBox.txtMsg.text);
            Answer(1);
            Assert.Equal(1, rune.level);
            Assert.Equal(1, Item.GetItemCount(book));

            // A rune at its top level can't be learned further.
            while (!RuneSkill.HasLearnedMax(rune.id))
            {
                RuneSkill.LearnSkill(rune.id);
            }
            Item.ChangeItemCount(book, 99, false);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["rune_levelMax"], msgBox.txtMsg.text);
            Answer(1);
            Assert.Equal(100, Item.GetItemCount(book));

            DataHandle.SaveAll();
            Restart("sence_chengzhen1");
            Assert.Equal(rune.listLevelInfo.Count, RuneSkill.GetSkillLv(rune.id));
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// Up from the top row enters key setting; a slot is chosen, then a learned, bindable rune
        /// for it. The binding is saved at once, and forgetting the rune frees the slot.
        /// </summary>
        [Fact]
        public void BindALearnedRune_ToAQuickUseSlot()
        {
            StartGame("sence_chengzhen1", () => screen = Start.Scenes.RuneScreen(null));
            Open();
            Assert.Equal(-1, UI_Rune_btnSetting.RuneSkillIDBy(0));

            Press(KeyCode.UpArrow, 2);
            Assert.True(screen.btnSetting.IsKeySetting);
            Press(KeyCode.Return, 2);       // slot 0 (left); the list jumps to the first bindable rune
            Assert.Equal(10005, screen.GetSkill().id);
            Press(KeyCode.Return, 2);       // bind it
            Assert.False(screen.btnSetting.IsKeySetting);
            Assert.Equal(10005, UI_Rune_btnSetting.RuneSkillIDBy(0));
            Assert.Equal(10005, DataHandle.Load_RuneSkillKeySetting()[0, 1]);
            Assert.Equal("1", screen.rtBtnSkillRoot.GetChild(4).GetChild(4).GetComponent<Text>().text);

            // A rune not learned yet can't be bound.
            Press(KeyCode.UpArrow, 2);
            Press(KeyCode.RightArrow, 2);   // slot 1
            Press(KeyCode.Return, 2);
            for (int i = 0; i < 6 && screen.GetSkill().id != 10008; i++)
            {
                Press(KeyCode.RightArrow);
            }
            Assert.Equal(10008, screen.GetSkill().id);
            Press(KeyCode.Return, 2);
            Assert.Equal(MsgTips.Dic["skill_LearnFirst"], msgBox.txtMsg.text);
            Assert.Equal(-1, UI_Rune_btnSetting.RuneSkillIDBy(1));

            RuneSkill.LearnSkill(10005, false);
            Assert.Equal(-1, UI_Rune_btnSetting.RuneSkillIDBy(0));
            Assert.Equal(-1, DataHandle.Load_RuneSkillKeySetting()[0, 1]);
        }
    }
}
