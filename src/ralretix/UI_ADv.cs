/*
 * A UI_Setting menu that starts on entry 0, leaves its up, down and pointer handlers empty, and
 * plays the up/down sound on selection only when a SoundMgr instance exists.
 */
using UnityEngine;

namespace ralretix
{
    public class UI_ADv : UI_Setting
    {
        string url = "https://store.steampowered.com/app/991780/";


        protected override int GetInitSelectedIndex()
        {
            return 0;
        }

        protected override void Action_Up()
        {
        }

        protected override void Action_Down()
        {
        }

        protected override void OnSelected()
        {
            if (SoundMgr.Instance)
                SoundMgr.Instance.Play_UpDown();
        }

        public void OnPointerInter(int index) {
        }
    }
}
