/*
 * Difficulty menu that records the choice in the static Difficulty and then acts on the entry
 * chosen earlier in UI_EnterGameMenu. Entry 0 asks before wiping progress, entry 1 loads the game
 * scene directly, and any other entry opens the first child UI. Highlighting an entry swaps the
 * difficulty picture and shows only the matching info text.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

namespace ralretix
{
    /// <summary>
    /// 选择难度
    /// </summary>
    public class UI_SelectDifficulty : UI_Setting
    {
        public static int Difficulty { get; private set; }

        [Space]
        public Image imgDifficulty;
        public Sprite[] sprDifficulties;
        public Text[] txtInfos;

        public UI_SelectDifficulty()
        {
        }
        protected override int GetInitSelectedIndex()
        {
            if (UI_Navigate.stackUI.Count > 1)
            {
                // Expects the second element of the navigation stack's array to be a
                // UI_EnterGameMenu and starts on that menu's highlighted entry. With one or no
                // entries on the stack, it starts at 0.
                var ui_psp = UI_Navigate.stackUI.ToArray()[1] as UI_EnterGameMenu;

                return ui_psp.indexSelected;
            }
            else
            {
                return 0;
            }
        }

        protected override void OnClick(int index)
        {
            //难度也取决于 UI_EnterGameMenu.selectedIndex
            print("difficulty:" + index);
            // The difficulty is stored one-based, so the first entry gives 1.
            Difficulty = index + 1;

            if (UI_EnterGameMenu.selectedIndex == 0)//新开梦境
            {
                ClearDataWarning();
            }
            else if (UI_EnterGameMenu.selectedIndex == 1)//继续前进
            {
                JumpScene();
            }
            else//其他章节
            {
                UIs[0].NavigateOpen(false, null);
            }
        }



        /// <summary>
        /// 选中难度后，变化的难度图片
        /// </summary>
        protected override void OnSelected()
        {
            base.OnSelected();
            //难度图片
            if (indexSelected >= sprDifficulties.Length)
            {
                // Entries past the sprite list hide the picture and leave the info texts as they
                // were; with three sprites, for example, index 3 hides it.
                imgDifficulty.gameObject.SetActive(false);
            }
            else
            {
                imgDifficulty.gameObject.SetActive(true);
           
                imgDifficulty.sprite = sprDifficulties[indexSelected];
                imgDifficulty.enabled = true;

                for (int i = 0; i < txtInfos.Length; i++)
                {
                    txtInfos[i].gameObject.SetActive(indexSelected == i);
                }
            }
        }

        private void ClearDataWarning()
        {
            MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["newGame_ClearDataAsk"], false,
                (n) =>
                {
                    if (n == 1)
                    {
                        //清档
                        HeroProperty.SaveGameProgress(0);
                        // Invoke looks the method up by its name string, so it must keep matching
                        // JumpScene. The 0.8 s delay runs after progress has been reset to 0.
                        Invoke("JumpScene", 0.8f);
                    }
                    else
                    {
                        //不开始游戏
                        hasClick = false;
                        // Declining clears hasClick so the menu accepts clicks again, and shows
                        // the selected button's first child again.
                        imgBtnSelected.transform.GetChild(0).gameObject.SetActive(true);
                    }
                });
        }

        private void JumpScene()
        {
            Navigate_CloseAll();
            SceneManager.LoadScene(UI_EnterGameMenu.sceneName);
        }
    }
}
