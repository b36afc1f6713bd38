/*
 * Menu of five entries, each mapped by position to a scene in SceneNames. A click on an entry that
 * the hero's BloodPalaceLevel does not lock calls Navigate_CloseAll and then loads that entry's
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ralretix
{
    public class UI_BloodPalaceMenu : UI_Setting
    {
        string[] SceneNames = new string[] { "load_xuegong1", "load_xuegong21", "load_xuegong41", "load_xuegong61", "load_xuegong81" };

        protected override int GetInitSelectedIndex()
        {
            return 3;
        }

        protected override void OnClick(int index)
        {
            print("---****" + index);
            string sceneName = SceneNames[index];
            if (!GetNotActiveIndex().Contains(index) )
            {
                Navigate_CloseAll();
                SceneManager.LoadScene(sceneName);
            }
        }

        /// <summary>
        /// Entry i unlocks once the level exceeds i*20, and entry 0 is never locked. For example,
        /// level 45 removes 1 and 2, which leaves 3 and 4 locked.
        /// </summary>
        protected override List<int> GetNotActiveIndex()
        {
            var list =  new List<int>() { 1,2,3,4};
            var level = DataMgr.Instance.HeroProperty.BloodPalaceLevel;
            for (int i = 0; i < 5; i++)
            {
                if(level > i*20)
                {
                    list.Remove(i);
                }
            }
            return list;
        }

    }
}
