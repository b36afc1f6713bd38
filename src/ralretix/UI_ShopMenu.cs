/*
 * Runs a vertical menu of buttons found under btnsRoot. Up/down input or pointer hover moves
 * indexSelected, and SetImageEnable moves the highlight image and restyles each button. Confirming
 * plays a Pressed trigger, then after 0.1 s either opens the matching entry of UIs or goes back.
 * Open stores ShopIndex before opening, and the static Instance lets the shop panels read that
 * index. hasClick is set on confirm and cleared in OnEnable, so hover and click input is ignored
 * until the menu is shown again.
 */
using DG.Tweening;
using InControl;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_ShopMenu : UI_Navigate
    {
        public int ShopIndex { get; private set; }

        public Transform btnsRoot;
        public Image imgBtnSelected;

        [Space]
        public UI_Navigate[] UIs;

        int indexSelected;
        Button[] btns;
        bool hasClick;

        public static UI_ShopMenu Instance { get; private set; }

        /// <summary>
        /// Instance points at the most recently awakened menu. The order of buttons under btnsRoot
        /// gives their indices, so it must match the order of UIs.
        /// </summary>
        void Awake()
        {
            Instance = this;

            btns = btnsRoot.GetComponentsInChildren<Button>();
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;
        }

        void OnEnable()
        {
            // DelayAction waits with WaitForSeconds, which uses scaled time, so the wait would
            // never end if timeScale were left at 0.
            UnityEngine.Time.timeScale = 1f;
            SetImageEnable();
            hasClick = false;
        }

        void Start()
        {
            SetImageEnable();
        }

        protected override void Update()
        {
            base.Update();

            // Invoke finds NavigateBack by its string name, so renaming that method breaks this
            // call and the one in Action_Button2.
            if (InputManager.ActiveDevice.CommandWasPressed ||
                UnityEngine.Input.GetKeyDown(KeyCode.Escape) ||
                UnityEngine.Input.GetKeyDown(KeyCode.Mouse1))
                Invoke("NavigateBack", 0.01f);
        }

        public void Open(int index, Action OnClose = null)
        {
            ShopIndex = index;
            NavigateOpen(false, OnClose);
        }

        public void OnPointerInter(int index)
        {
            if (hasClick)
                return;

            if (indexSelected != index)
            {
                indexSelected = index;
                SetImageEnable();

                SoundMgr.Instance.Play_UpDown();
            }
        }

        /// <summary>
        /// A positive result means up, which moves to the previous index and wraps. With 5 buttons,
        /// up from 0 goes to 4 and down from 4 goes to 0.
        /// </summary>
        void Action_UpDown(int result)
        {
            if (result > 0)
            {
                if (--indexSelected < 0)
                    indexSelected = btns.Length - 1;
            }
            else
            {
                if (++indexSelected >= btns.Length)
                    indexSelected = 0;
            }

            SetImageEnable();

            SoundMgr.Instance.Play_UpDown();
        }

        protected override void Action_Up()
        {
            Action_UpDown(1);
        }

        protected override void Action_Down()
        {
            Action_UpDown(-1);
        }

        protected override void Action_Button1()
        {
            hasClick = true;
            StartCoroutine(DelayAction());

            SoundMgr.Instance.PLay_AB();
        }

        protected override void Action_Button2()
        {
            Invoke("NavigateBack", 0.01f);
        }

        /// <summary>
        /// A pointer click selects the button and moves the highlight first, so the confirm acts on
        /// the clicked index.
        /// </summary>
        public void BtnDown(int index)
        {
            if (hasClick)
                return;

            indexSelected = index;
            SetBtnBgAndTips();

            Action_Button1();
        }

        void SetBtnBgAndTips()
        {
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;
        }

        void SetImageEnable()
        {
            var colorNormal = new Color(1, 1, 1, 0.5f);
            SetBtnBgAndTips();

            for (int i = 0; i < btns.Length; i++)
            {
                // In a net game button 0 is greyed out and never gets its Highlighted trigger or
                // white text, and DelayAction also stops early for it.
                if (NetMgr.isNetGame && i == 0)
                {
                    btns[0].interactable = false;
                    btns[0].GetComponentInChildren<Text>().color = UI_Menu.colorNotEnable;
                    continue;
                }

                var anim = btns[i].GetComponent<Animator>();
                if (anim)
                    anim.SetTrigger(i == indexSelected ? "Highlighted" : "Normal");

                btns[i].GetComponentInChildren<Text>().color = i == indexSelected ? Color.white : colorNormal;
            }
        }

        IEnumerator DelayAction()
        {
            if (indexSelected == 0 && NetMgr.isNetGame)
                yield break;

            Animator anim = btns[indexSelected].GetComponent<Animator>();
            if (anim)
                anim.SetTrigger("Pressed");

            yield return new WaitForSeconds(0.1f);

            // Index 4 closes this menu instead of opening UIs[4].
            if (indexSelected == 4)
            {
                NavigateBack();
            }
            else
            {
                UIs[indexSelected].NavigateOpen(false);
            }
        }
    }
}
