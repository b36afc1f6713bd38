/*
 * Lets the player choose between subscribed workshop items (entry 0) and local mods (any other
 * entry). It stores the choice in a static flag that the workshop screens read, and sets it before
 * the base action runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



namespace ralretix
{
    public class UI_WorkshopMenu : UI_Setting
    {
        public static bool isWorkshopOrLocal;

        IEnumerator Start()
        {
            yield return null;
        }

        protected override void Action_Button1()
        {
            if (indexSelected == 0)
            {
                isWorkshopOrLocal = true;
            }
            else
            {
                isWorkshopOrLocal = false;
            }

            base.Action_Button1();
        }
    }
}
