/*
 * Remembers which workshop section was confirmed, so UI_WorkshopMonster can choose its data.
 */
using UnityEngine;
using UnityEngine.UI;


namespace ralretix
{
    public class UI_WorkshopMain : UI_Setting
    {
        public static int index;

        protected override void Action_Button1()
        {
            base.Action_Button1();
            index = indexSelected;
        }
    }
}
