/*
 * Settings screen whose only added behaviour sends its second action button back.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    /// <summary>
    /// 有返回按钮的，设置UI
    /// </summary>
    public class UI_Setting_simple : UI_Navigate
    {

        protected override void Action_Button2()
        {
            NavigateBack();
        }

    }
}
