using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    public class UI_Base : MonoBehaviour
    {
        /// <summary>
        /// Static, so one stack of open screens is shared by every subclass; the top is the visible
        /// screen.
        /// </summary>
        protected static Stack<UI_Base> stackUI = new Stack<UI_Base>();
        private Action OnCloseCallback;
        protected virtual void Open()
        {
            this.gameObject.SetActive(true);
        }

        protected virtual void Close()
        {
            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the current top screen, makes sure the joystick controller is active, shows this
        /// screen and pushes it. The callback replaces any set by an earlier open of the same
        /// screen.
        /// </summary>
        public void NavigateOpen(Action OnClose = null)
        {
            this.OnCloseCallback = OnClose;
            if (stackUI.Count > 0)
            {
                var top = stackUI.Peek();
                top.Close();
            }
            JoyStickCtl.Instance.gameObject.SetActive(true);
            
            Open();
            
            stackUI.Push(this);
        }

        public void NavigateBack()
        {
            print("NavigateBack");
            JoyStickCtl.Instance.Reset(true);
            Close();
            if (stackUI.Count>0)
            {
                // Pops whatever is on top, which is this screen only if it was the last one
                // opened.
                stackUI.Pop();
            }
            if (stackUI.Count>0)
            {
                var top = stackUI.Peek();
                top.Open();
            }
            else
            {
                // With no screen left, the joystick controller is turned off.
                JoyStickCtl.Instance.gameObject.SetActive(false);
            }
            // The callback runs after the previous screen has been reopened.
            if (this.OnCloseCallback != null)
            {
                this.OnCloseCallback();
            }
        }

    }
}
