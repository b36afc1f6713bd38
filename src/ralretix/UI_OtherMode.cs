/*
 * Mode menu that opens with entry 2 highlighted. Entry 1 loads scene mod 80, and every other entry
 * falls back to UI_Setting's handling.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    /// <summary>
    /// 其他模式选择界面
    /// </summary>
    public class UI_OtherMode : UI_Setting
    {
        public UI_OtherMode()
        {
        }

        protected override int GetInitSelectedIndex()
        {
            return 2;
        }

        protected override void OnClick(int index)
        {
            if (index == 1)
            {
                // The coroutine is hosted on DataMgr.Instance, so it does not stop when this
                // menu's GameObject is deactivated.
                DataMgr.Instance.StartCoroutine(WorkshopHelp.LoadSceneMod(80));
            }
            else
            {
                base.OnClick(index);
            }
        }

    }
}
