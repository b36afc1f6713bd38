/*
 * Switches button prompt sprites and visible hints between two input modes from
 * DataMgr.LastInputIsJoystickOrKeyboard. Update polls the flag each frame and on a change
 * re-applies the sprites and fires both callbacks; the workshop callback also fires once in the
 * first LateUpdate after each enable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_BtnTips : MonoBehaviour
    {
        public Image[] imgA;
        public Image[] imgB;
        public Image imgUpDown;
        public Sprite[] sprA;
        public Sprite[] sprB;
        public Sprite[] sprUpDown;
        public GameObject joystickShow;
        public GameObject keyboardShow;

        public System.Action OnChangeInputDevice;
        public System.Action OnChangeInputDevice_forUIWorkshop;
        /// <summary>
        /// True when the last input was neither joystick nor keyboard.
        /// </summary>
        bool lastCursorVisible;
        List<Image> listImgs;
        /// <summary>
        /// Reset on enable so LateUpdate fires the workshop callback once per enable.
        /// </summary>
        bool isNotOnEnable;

        private void OnEnable()
        {
            OnChangeInputType();
            isNotOnEnable = false;
        }
        private void Start()
        {
            OnChangeInputType();
        }

        private void LateUpdate()
        {
            if (!isNotOnEnable)
            {
                isNotOnEnable = true;
                if (OnChangeInputDevice_forUIWorkshop != null)
                {
                    OnChangeInputDevice_forUIWorkshop.Invoke();
                }
            }
        }

        private void Update()
        {
            bool currentCursorVisible = !DataMgr.LastInputIsJoystickOrKeyboard;
            if (currentCursorVisible != this.lastCursorVisible)
            {
                OnChangeInputType();

                if (this.OnChangeInputDevice != null)
                {
                    this.OnChangeInputDevice();
                }
                if (OnChangeInputDevice_forUIWorkshop != null)
                {
                    this.OnChangeInputDevice_forUIWorkshop();
                }
            }
        }


        void OnChangeInputType()
        {
            this.lastCursorVisible = !DataMgr.LastInputIsJoystickOrKeyboard;
            // Index 0 is for joystick or keyboard and 1 for other input; on a UI_Setting_simple
            // with more than two up-down sprites and a language other than zh-CN, 2 is added, so
            // sprA, sprB and sprUpDown then need four entries.
            int i = this.lastCursorVisible ? 1 : 0;

            if (GetComponent<UI_Setting_simple>() != null && sprUpDown.Length > 2 && I2.Loc.LocalizationManager.CurrentLanguageCode != "zh-CN")
            {
                i += 2;
            }

            foreach (var itemImage in this.imgA)
            {
                itemImage.sprite = this.sprA[i];
            }
            foreach (var itemImage in this.imgB)
            {
                itemImage.sprite = this.sprB[i];
            }
            if (imgUpDown)
            {
                imgUpDown.sprite = sprUpDown[i];
            }

            // The child images are collected once, on the first call, from those active then,
            // excluding this object's own Image; later calls toggle the same set.
            if (this.listImgs == null)
            {
                this.listImgs = new List<Image>(this.GetComponentsInChildren<Image>(false));
                this.listImgs.Remove(this.GetComponent<Image>());
            }
            foreach (Image img in this.listImgs)
            {
                img.gameObject.SetActive(!this.lastCursorVisible);
            }

            if (keyboardShow)
            {
                keyboardShow.SetActive(this.lastCursorVisible);
            }
            if (joystickShow)
            {
                joystickShow.SetActive(!this.lastCursorVisible);
            }
        }
    }

}
