/*
 * Shows message popups through one MsgBox, reached via the static MsgBoxMgr facade. Short notices
 * are queued and shown one at a time by a looping coroutine that fades each one in and out.
 * Confirm dialogs with one or two buttons, and a trade dialog with a quantity slider, report the
 * pressed button (and, for trade, the slider value) through a callback on close. The coroutines
 * run on MsgBoxMgr.Instance, so its Awake must have run before any static call; OnSceneJump stops
 * them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using DG.Tweening;

namespace ralretix {
    public class MsgBoxMgr : MonoBehaviour {
        public MsgBox msgBox;
        /// <summary>
        /// Set by the last MsgBoxMgr to run Awake; every static method below dereferences it
        /// without a null check.
        /// </summary>
        public static MsgBoxMgr Instance;

        private void Awake() {
            Instance = this;
        }

        public static void Close() {
            // Closes as button 1, so a pending callback receives 1, unless buttons were disabled
            // through ActiveBtn.
            Instance.msgBox.BtnClick(1);
        }

        public static void ShowMsg_0Btn(string msg, string urlImage = null, int quality = -1, bool immediately = false) {
            Instance.msgBox.ShowMsg_0Btn(msg, urlImage, quality, immediately);
        }

        public static void ShowMsg_1or2Btn(string msg, bool oneOrTwoBtn = true, Action<int> OnClosed = null) {
            Instance.msgBox.NavigateOpen(true, null);
            Instance.msgBox.ShowMsg_1or2Btn(msg, oneOrTwoBtn, OnClosed);
        }

        public static void ActiveBtn(bool active) {
            Instance.msgBox.ActiveBtn(active);
        }

        public static void ShowMsg_Trade(string msg, int maxCount, Action<int, int> OnClosedTrade) {
            Instance.msgBox.NavigateOpen(true, null);
            Instance.msgBox.ShowMsg_Trade(msg, maxCount, OnClosedTrade);
        }

        public static void OnSceneJump() {
            Instance.msgBox.OnSceneJump();
        }
    }

    public class MsgBox : UI_Navigate {
        public GameObject msgAutoHide;
        public Text txtMsg;
        public Transform tf2btn;
        public Transform tf1btn;
        [Header("sell item")]
        public Text txtMsgTradeInfo;
        public Text txtTradeNum;
        public Slider sliderNum;

        /// <summary>
        /// When true, Close returns at once, so no button or Close call can dismiss the dialog.
        /// </summary>
        private bool notActiveBtn;
        private Action<int> OnClosed;
        private Action<int, int> OnClosedTrade;
        /// <summary>
        /// Null means no notice loop is running; ShowMsg_0Btn creates the queue and starts MsgQueue
        /// together.
        /// </summary>
        private Queue<Msg> queue;
        /// <summary>
        /// cMsg is the endless queue loop; showMsg is the notice currently on screen and is null
        /// between notices.
        /// </summary>
        private Coroutine cMsg;
        private Coroutine showMsg;

        /// <summary>
        /// Dropping the queue stops the running loop; the next notice creates a new queue and
        /// a new loop.
        /// </summary>
        public void OnSceneJump() {
            queue = null;
            if (showMsg != null) { MsgBoxMgr.Instance.StopCoroutine(showMsg); }
            if (cMsg != null) { MsgBoxMgr.Instance.StopCoroutine(cMsg); }
        }

        protected override void Action_Button1() {
            Close(1);
        }

        protected override void Action_Button2() {
            Close(2);
        }

        /// <summary>
        /// Arrow input changes the trade quantity by 1 sideways and by 10 vertically, only while
        /// the slider is shown; the slider clamps the result to its range.
        /// </summary>
        protected override void Action_Left() {
            if (sliderNum != null && sliderNum.gameObject.activeInHierarchy) {
                sliderNum.value -= 1;
            }
        }

        protected override void Action_Right() {
            if (sliderNum != null && sliderNum.gameObject.activeInHierarchy) {
                sliderNum.value += 1;
            }
        }

        protected override void Action_Up() {
            if (sliderNum != null && sliderNum.gameObject.activeInHierarchy) {
                sliderNum.value += 10;
            }
        }

        protected override void Action_Down() {
            if (sliderNum != null && sliderNum.gameObject.activeInHierarchy) {
                sliderNum.value -= 10;
            }
        }

        /// <summary>
        /// With immediately set, pending notices are discarded and the one on screen is stopped, so
        /// this message shows next; otherwise notices show in arrival order.
        /// </summary>
        public void ShowMsg_0Btn(string msg, string urlImage = null, int quality = -1, bool immediately = false) {
            if (immediately) {
                queue = null;
                if (showMsg != null) { MsgBoxMgr.Instance.StopCoroutine(showMsg); }
                if (cMsg != null) { MsgBoxMgr.Instance.StopCoroutine(cMsg); }
            }
            if (queue == null) {
                queue = new Queue<Msg>();
                cMsg = MsgBoxMgr.Instance.StartCoroutine(MsgQueue());
            }
            queue.Enqueue(new Msg() { msg = msg, urlImage = urlImage, quality = quality });
        }

        public void ShowMsg_1or2Btn(string msg, bool oneOrTwoBtn, Action<int> OnClosed = null) {
            this.OnClosed = OnClosed;
            // oneOrTwoBtn true shows the one-button group, false the two-button group.
            tf1btn.gameObject.SetActive(oneOrTwoBtn);
            tf2btn.gameObject.SetActive(!oneOrTwoBtn);
            SetMsg(msg, false);
            gameObject.SetActive(true);
        }

        public void ShowMsg_Trade(string msg, int maxCount, Action<int, int> OnClosedTrade) {
            // Trade dialogs always use the two-button group and start at quantity 1, with the
            // count label refreshed at once.
            this.OnClosedTrade = OnClosedTrade;
            tf1btn.gameObject.SetActive(false);
            tf2btn.gameObject.SetActive(true);
            sliderNum.maxValue = maxCount;
            sliderNum.value = 1;
            OnSlider();
            SetMsg(msg, true);
            gameObject.SetActive(true);
        }

        /// <summary>
        /// The plain text and the trade text are alternatives. Trade mode hides txtMsg and shows
        /// the trade text's parent panel; otherwise the reverse. txtMsgTradeInfo may be unassigned.
        /// </summary>
        private void SetMsg(string msg, bool isTrade) {
            txtMsg.text = msg;
            txtMsg.gameObject.SetActive(!isTrade);
            if (txtMsgTradeInfo) {
                txtMsgTradeInfo.text = msg;
                txtMsgTradeInfo.transform.parent.gameObject.SetActive(isTrade);
            }
        }

        /// <summary>
        /// Runs until stopped. While idle it checks once per frame; otherwise it shows one notice,
        /// waits for its 2.4 s display, then pauses 0.5 s, so consecutive notices start about 2.9 s
        /// apart.
        /// </summary>
        IEnumerator MsgQueue() {
            while (true) {
                if (queue == null || queue.Count == 0) {
                    yield return null;
                } else {
                    showMsg = MsgBoxMgr.Instance.StartCoroutine(ShowMsgAutoHide(queue.Dequeue()));
                    yield return showMsg;
                    showMsg = null;
                    yield return new WaitForSeconds(0.5f);
                }
            }
        }

        /// <summary>
        /// Expects msgAutoHide's children in order: 0 text, 1 quality background, 2 image with its
        /// own child text. With no image path the plain text shows; otherwise the sprite is loaded
        /// from Resources and the text goes into the image's child. The fade is 0.5 s in, a 1.2 s
        /// hold, then 0.5 s out, 2.2 s in total within the 2.4 s before hiding.
        /// </summary>
        IEnumerator ShowMsgAutoHide(Msg msg) {
            var go = msgAutoHide;
            go.SetActive(true);
            var txt = go.transform.GetChild(0).GetComponent<Text>();
            var img = go.transform.GetChild(2).GetComponent<Image>();
            if (string.IsNullOrEmpty(msg.urlImage)) {
                txt.gameObject.SetActive(true);
                img.gameObject.SetActive(false);
            } else {
                txt.gameObject.SetActive(false);
                txt = img.transform.GetComponentInChildren<Text>(true);
                img.gameObject.SetActive(true);
                img.sprite = Resources.Load<Sprite>(msg.urlImage);
            }
            CanvasGroup canvasGroup = img.transform.parent.GetComponent<CanvasGroup>();
            // DOKill stops any fade still running on the group from a notice that was cut short.
            canvasGroup.DOKill();
            canvasGroup.alpha = 0;
            canvasGroup.DOFade(1, 0.5f).OnComplete(() => canvasGroup.DOFade(0, 0.5f).SetDelay(1.2f));
            txt.text = msg.msg;

            var imgBg = go.transform.GetChild(1).GetComponent<Image>();
            if (msg.quality != -1) {
                imgBg.gameObject.SetActive(true);
                // quality indexes sprQualities directly; -1 means no background is shown.
                imgBg.sprite = UI_Assets.Instance.sprQualities[msg.quality];
            } else {
                imgBg.gameObject.SetActive(false);
            }

            yield return new WaitForSeconds(2.4f);
            go.SetActive(false);
        }

        public void BtnClick(int OK_Cancel) {
            Close(OK_Cancel);
        }

        /// <summary>
        /// Callbacks are copied and cleared before NavigateBack and before being invoked, so a
        /// callback that opens a new dialog can set fresh callbacks without them being wiped. The
        /// trade callback also receives the slider value as the quantity.
        /// </summary>
        private void Close(int OK_Cancel = 2) {
            if (notActiveBtn) { return; }
            var onClosed = OnClosed;
            var onClosedTrade = OnClosedTrade;
            OnClosed = null;
            OnClosedTrade = null;
            NavigateBack();
            if (onClosed != null) { onClosed(OK_Cancel); }
            if (onClosedTrade != null) { onClosedTrade(OK_Cancel, (int)sliderNum.value); }
        }

        /// <summary>
        /// Only buttons named "Image B" under the one-button group change interactable, while
        /// notActiveBtn blocks Close for every button.
        /// </summary>
        public void ActiveBtn(bool active) {
            notActiveBtn = !active;
            foreach (var item in tf1btn.GetComponentsInChildren<Button>()) {
                if (item.name == "Image B")
                {
                    item.interactable = active;
                }
            }
        }

        public void OnSlider() {
            txtTradeNum.text = "数量：" + sliderNum.value;
        }

        class Msg {
            public string msg;
            public string urlImage;
            public int quality;
        }
    }
}
