/*
 * Start menu that stores the chosen index, a new-game flag and the scene to enter in static
 * fields, then passes the click to UI_Setting. Entry 0 takes the new-game scene name from Common
 * and entry 1 takes the continue one. Entry 4 instead calls Navigate_CloseAll and loads the start
 * scene directly.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ralretix
{
    public class UI_EnterGameMenu : UI_Setting
    {

        public static int selectedIndex;
        public static bool isNewGame;
        public static string sceneName = string.Empty;

        protected override int GetInitSelectedIndex(){
            return 1;
        }

        protected override void OnClick(int index)
        {
            selectedIndex = index;
            UI_EnterGameMenu.isNewGame = (index == 0);

            switch (index)
            {
                case 0:
                    UI_EnterGameMenu.sceneName = Common.GetRightSceneName_scene0();
                    break;
                case 1:
                    UI_EnterGameMenu.sceneName = Common.GetRightSceneName_continue();
                    break;
                case 4:
                    Navigate_CloseAll();
                    SceneManager.LoadScene("_GameClient_Start");
                    // Returning here keeps base.OnClick from running for entry 4; other entries
                    // such as 2 and 3 reach it with sceneName unchanged.
                    return;
            }
            if(index == 0 || index == 1)
            {
                print("will enter sceneName:" + sceneName);
            }

            base.OnClick(index);
        }

        protected override List<int> GetNotActiveIndex()
        {
            string s = DataMgr.Instance.HeroProperty.stage_SceneName;
            // When there is no saved stage scene name, entry 1 (continue) is reported inactive.
            if (s == null || s == string.Empty)
                return new List<int>() { 1 };
            else
                return new List<int>() { };
        }

    }

}
