/*
 * On a click, unless GetNotActiveIndex reports the entry inactive, calls Navigate_CloseAll and
 * loads the scene named in sceneName; a null list lets every entry through.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
namespace ralretix
{
    public class UI_HellMode : UI_Setting
    {
        [Space]
        public string sceneName = string.Empty;

        protected override int GetInitSelectedIndex()
        {
            return 0;
        }

        protected override void OnClick(int index)
        {
            print("---****" + index);
            var list = GetNotActiveIndex();

            if (list == null || !list.Contains(index))
            {
                Navigate_CloseAll();
                SceneManager.LoadScene(sceneName);
            }
        }
    }
}
