/*
 * Runs a stack of menu screens where only the topmost one reads Enter/Escape/right-click, arrow
 * keys and the active InControl device's face buttons and D-pad, passing them to virtual Action_
 * hooks that subclasses override. NavigateOpen pushes a screen, and either hides the screen below
 * it or, for a modal, keeps it visible but blocks its input. NavigateBack hides and pops the top
 * screen, re-shows the new top and runs the close callback. The stack is static, so every
 * UI_Navigate instance of any subclass shares one navigation history.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InControl;
using System;

namespace ralretix
{
    public class UI_Navigate : MonoBehaviour
    {
        /// <summary>
        /// Shared by all instances; null until the first NavigateOpen or InitStack_forRoot, and set
        /// back to null by Navigate_CloseAll.
        /// </summary>
        protected static Stack<UI_Navigate> stackUI;
        private Action OnCloseCallback;
        protected InputDevice device;

        /// <summary>
        /// True after this screen was opened by NavigateOpen, false after it was shown again
        /// because a screen above it went back.
        /// </summary>
        protected bool IsEnterOrBack { get; private set; }///deeper in or auto close middle for modal   
        protected bool isOpenModal = false;

        private bool inactiveOperate = false;

        public bool IsFrontUI
        {
            get { return stackUI != null && stackUI.Count > 0 && stackUI.Peek() == this; }
        }

        public bool CanOperate()
        {
            // A screen takes input only when it is on top of the stack, no modal is open above it
            // and input has not been switched off through SetInactiveOperate.
            return !isOpenModal && IsFrontUI && !inactiveOperate;
        }

        /// <summary>
        /// 取消UI操作，可用于禁止UI上下左右键操作线下3D的输入键
        /// </summary>
        /// <param name="inactive"></param>
        public void SetInactiveOperate(bool inactive)
        {
            // The flag changes one frame later, so this frame's Update still uses the old value.
            StartCoroutine(DelaySetInactiveOperate(inactive));
        }

        private IEnumerator DelaySetInactiveOperate(bool inactive)
        {
            yield return null;
            inactiveOperate = inactive;
        }

        protected virtual void Update()
        {
            // Set before the CanOperate check so that subclass Update overrides can read device
            // after calling base.Update.
            device = InputManager.ActiveDevice;

            if (!CanOperate())
            {
                return;
            }

            if (Input.GetKeyDown(KeyCode.Return) || device.Action1.WasPressed)
            {
                Action_Button1();
            }

            if (Input.GetKeyDown(KeyCode.Escape) || device.Action2.WasPressed || Input.GetKeyDown(KeyCode.Mouse1))
            {
                Action_Button2();
            }

            if (Input.GetKeyDown(KeyCode.UpArrow) || device.DPadUp.WasPressed )
            {
                Action_Up();
            }

            if (Input.GetKeyDown(KeyCode.DownArrow) || device.DPadDown.WasPressed )
            {
                Action_Down();
            }

            if (Input.GetKeyDown(KeyCode.LeftArrow) || device.DPadLeft.WasPressed )
            {
                Action_Left();
            }

            if (Input.GetKeyDown(KeyCode.RightArrow) || device.DPadRight.WasPressed)
            {
                Action_Right();
            }
        }

        protected virtual void Action_Button1()
        {
        }
        protected virtual void Action_Button2()
        {
        }

        protected virtual void Action_Up()
        {
        }

        protected virtual void Action_Down()
        {
        }

        protected virtual void Action_Left()
        {
        }

        protected virtual void Action_Right()
        {
        }

        public void InitStack_forRoot()
        {
            stackUI = new Stack<UI_Navigate>();
        }

        private void Open()
        {
            this.gameObject.SetActive(true);

            // isOpenModal is cleared only on the next frame, so the screen that is shown again
            // reads no input this frame and does not act on the key that closed the screen above
            // it.
            StartCoroutine(DelayResetOpenModal());
        }

        private void Close()
        {
            this.gameObject.SetActive(false);
        }

        private IEnumerator DelayResetOpenModal()
        {
            yield return null;
            isOpenModal = false;
        }

        public void NavigateOpen(bool isModal = false, Action OnClose = null)
        {
            IsEnterOrBack = true;

            OnCloseCallback = OnClose;

            if (stackUI == null)
            {
                InitStack_forRoot();
            }

            // A modal open leaves the screen below active but reading no input until it is shown
            // again. A normal open hides it. Both push this screen.
            if (stackUI.Count > 0)
            {
                // Only the screen directly below is changed, and it ends up flagged only when this
                // open is modal.
                var lastUI = stackUI.Peek();
                if (!isModal) lastUI.Close();
                lastUI.isOpenModal = isModal;
            }

            stackUI.Push(this);
            Open();
        }

        public void NavigateBack()
        {
            if (SoundMgr.Instance && !bCloseAll)
            {
                SoundMgr.Instance.PLay_AB();
            }
            // Reset here so the sound is skipped just once, for the call made by
            // Navigate_CloseAll.
            bCloseAll = false;

            // The screen is hidden even when the stack has been dropped, which is how
            // Navigate_CloseAll hides the current screen.
            Close();

            if (stackUI == null)
            {
                return;
            }

            if (stackUI.Count > 0)
            {
                // Pops whatever is on top, without checking that it is this screen.
                stackUI.Pop();
            }

            if (stackUI.Count > 0)
            {
                var currentUI = stackUI.Peek();
                currentUI.IsEnterOrBack = false;
                // Open also starts the delayed reset of isOpenModal, so a screen under a closed
                // modal reads input again from the next frame on.
                currentUI.Open();
            }

            if (OnCloseCallback != null)
            {
                OnCloseCallback();
            }
        }

        private bool bCloseAll = false;
        /// <summary>
        /// this will close all ui and return to root ui
        /// </summary>
        public void Navigate_CloseAll()
        {
            // Dropping the stack makes NavigateBack skip the pop and the re-show. The next
            // NavigateOpen starts a new stack with no history.
            stackUI = null;
            bCloseAll = true;
            NavigateBack();
        }
    }
}
