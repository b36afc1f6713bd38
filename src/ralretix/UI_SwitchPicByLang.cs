/*
 * Picks this object's sprite by language each time it is enabled: index 1 for "en", index 0 for
 * any other language, so a language change shows only on the next enable.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    /// <summary>
    /// 根据语言换图
    /// </summary>
    public class UI_SwitchPicByLang : MonoBehaviour
    {
        public Sprite[] sprs;
        private void OnEnable()
        {
            int picIndex = 0;
            if (I2.Loc.LocalizationManager.CurrentLanguageCode == "en")
            {
                picIndex = 1;
            }
            this.GetComponent<Image>().sprite = sprs[picIndex];
        }
    }
}
