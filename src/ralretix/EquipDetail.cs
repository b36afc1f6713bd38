/*
 * Equipment detail screen in the UI stack. Each time it is enabled it resets the shared joystick
 * controller and binds joystick buttons 1, 5 and 4 to the same handler, which closes this screen
 * through NavigateBack.
 */
using InControl;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ralretix
{
    public class EquipDetail : UI_Navigate
    {
        public Image img;
        public Text txtTitle;
        public Text txtDetail;


        JoyStickCtl joyCtl;

        private void OnEnable()
        {
            this.InitJoyStick();
        }

        void InitJoyStick()
        {
            this.joyCtl = JoyStickCtl.Instance;
            // The reset comes first so the bindings of the previous screen no longer fire here.
            this.joyCtl.Reset(true);
            this.joyCtl.SetButtonAction(1, new Action(this.Action_Button1));
            this.joyCtl.SetButtonAction(5, new Action(this.Action_Button1));
            this.joyCtl.SetButtonAction(4, new Action(this.Action_Button1));
        }

        void Action_Button1()
        {
            NavigateBack();
        }
    }
}
