/*
 * A selection dialog built on UI_Setting: each enable resets the static selectedIndex to -1, the
 * first entry is preselected, and a click records its index and navigates back.
 */
using UnityEngine;

namespace ralretix
{
    public class UI_InGameSelect1 : UI_Setting
    {
        public static int selectedIndex;
        protected override void OnEnable()
        {
            base.OnEnable();
            selectedIndex = -1;
        }
        protected override int GetInitSelectedIndex()
        {
            return 0;
        }
        protected override void OnClick(int index)
        {
            selectedIndex = index;
            print("---****" + index);
            NavigateBack();
        }
    }
}
