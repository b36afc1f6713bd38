/*
 * Abstract base for a minigame UI. Subclasses supply the start action and decide whether a start
 * prompt appears, and this class handles start, quit confirmation and teardown. StartGame reads
 * both choices through InitPara, then blocks input until the prompt closes and runs the start
 * action with obj. ShowQuitAsk pauses time and input while asking. QuitGame reports isWin and
 * Score to the callback given to StartGame and destroys the whole root object.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using I2.Loc;

namespace ralretix
{
    public abstract class UI_GameBase : MonoBehaviour
    {
        public Text txtScore;
        public int Score { get; protected set; }

        protected bool isWin = false;
        protected bool pauseInput = false;
        private Action<bool, int> OnQuitCallback;
        Action<object> Action_StartGame;
        bool bShowStartMsgBox;
        bool joyCtlActiveSave;

        void InitPara()
        {
            this.Action_StartGame = GetActStartGame();
            this.bShowStartMsgBox = this.GetBoolShowStartMsgBox();
        }

        protected abstract Action<object> GetActStartGame();

        protected abstract bool GetBoolShowStartMsgBox();

        public void StartGame(Action<bool, int> OnQuitCallback , string msgToShow = null, object obj = null)
        {
            this.InitPara();
            this.OnQuitCallback = OnQuitCallback;
            // When the subclass returns false, StartGame only stores the callback and nothing
            // starts here.
            if (bShowStartMsgBox)
            {
                var msg = msgToShow == null ? "开始游戏" : msgToShow;
                pauseInput = true;
                MsgBoxMgr.ShowMsg_1or2Btn(msg, true, (n) =>
                {
           
                    pauseInput = false;
                    if (this.Action_StartGame != null)
                        this.Action_StartGame(obj);
                });
            }
        }

        public void ShowQuitAsk(Action act_WhenCancel = null)
        {
            pauseInput = true;
            Time.timeScale = 0;
            var str = MsgTips.Dic["menu_sureQuit"];
            MsgBoxMgr.ShowMsg_1or2Btn(str, false, (okOrCancel) =>
            {
                pauseInput = false;
                Time.timeScale = 1;
                // Once isWin is set, either button quits. Otherwise only answer 1 quits.
                if (isWin || okOrCancel == 1) //win or click ok
                {
         
                    QuitGame();
                }
                else
                {
                    if (act_WhenCancel != null)
                        act_WhenCancel();
                }
            });
        }

        public void QuitGame()
        {
            if (OnQuitCallback != null)
                OnQuitCallback(isWin, this.Score);

            this.gameObject.SetActive(false);
            Destroy(this.transform.root.gameObject);
        }
    }
}
