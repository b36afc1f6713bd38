/*
 * A three-choice guessing minigame built on UI_GameBase. Controller buttons pick slot 1, 2 or 3,
 * and each pick is checked against game.CorrectSlot and scored. game.CanFind limits each round to
 * one answer, and pauseInput blocks all input during prompts and the one-second reveal. A correct
 * pick grants a reward and offers another round. A wrong pick shows the game-over text and quits.
 */
using System;
using System.Collections;
using InControl;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

namespace ralretix
{
    public class UI_GameWhich : UI_GameBase
    {
        [Space(10)]
        public Game_Which game;
        public Text txtGameOverInfo;
        public static UI_GameWhich Instance { get; private set; }
        void OnEnable()
        {
            // Instance always points at the most recently enabled object.
            Instance = this;
        }

        void Update()
        {
            if (pauseInput)
                return;

            if (InputManager.ActiveDevice.Action4.WasPressed || Input.GetKeyDown(KeyCode.Escape))
            {
                ShowQuitAsk();
            }

            // The quit check runs before this gate, so quitting stays possible while picks are
            // blocked.
            if (!game.CanFind)
                return;


            if (InputManager.ActiveDevice.Action3.WasPressed)
            {
                Btn_CheckCorrect(1);
            }

            if (InputManager.ActiveDevice.Action1.WasPressed)
            {
                Btn_CheckCorrect(2);
            }

            if (InputManager.ActiveDevice.Action2.WasPressed)
            {
                Btn_CheckCorrect(3);
            }
        }

        protected override Action<object> GetActStartGame()
        {
            return (o) => this.game.StartGame();
        }

        protected override bool GetBoolShowStartMsgBox()
        {
            return true;
        }

        public void Btn_CheckCorrect(int slot)
        {
            if (!game.CanFind)
                return;
          
            // Cleared first so that a second button in the same Update call is ignored.
            game.CanFind = false;
            int correctSlot = game.CorrectSlot();
            if (slot == correctSlot)
            {
                Score++;
                txtScore.text = Score + string.Empty;
            }
            StartCoroutine(OnSelectCorrect(slot, correctSlot));
        }

        IEnumerator OnSelectCorrect(int slot, int correctSlot)
        {
            bool correct = slot == correctSlot;
            game.OnCorrect(correct);
            pauseInput = true;
            game.ShowSelected(slot);
            yield return new WaitForSeconds(1);

            if (correct)//right
            {
                this.Reward();
                // isWin stays true after any correct round, so a later quit reports a win.
                isWin = true;
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["gameWhich_continue"], false,
                    (n) =>
                    {
                        // Answer 2 quits. Any other answer resumes input and starts a new round.
                        if (n == 2)
                            this.QuitGame();
                        else
                        {
                            this.pauseInput = false;
                            this.game.StartGame();
                        }
                    });
            }
            else
            {
                txtGameOverInfo.GetComponent<Localize>().OnLocalize(true);
                MsgBoxMgr.ShowMsg_1or2Btn(txtGameOverInfo.text, true
                    , n =>
                    {
                        QuitGame();
                    });
            }
        }

        const int kEquipId = 6013302;
        void Reward()
        {
            bool hasPukeWithSoul = false;
            foreach (var v in Equipment.listInBag)
            {
                if (v.id == kEquipId)
                {
                    hasPukeWithSoul = true;
                    break;
                }
            }
            bool reward = false;
            int rewardId = 0;
            // Range(0, 100) on ints returns 0 to 99, so a value below 33 is a 33-in-100 chance. It
            // needs a score of at least 8 and this item not already in the bag.
            if (!hasPukeWithSoul && Score >= 8 && UnityEngine.Random.Range(0, 100) < 33)
            {
                reward = true;
                rewardId = kEquipId;
            }
            if (!reward)
            {
                if(NetMgr.isNetGame)
                reward = RandomMgr.RandomEquipOrItem_forGameWhichReward_ProtectLi(Score, out rewardId);
                else
                    reward = RandomMgr.RandomEquipOrItem_forGameWhichReward(Score, out rewardId);
            }

            // rewardId is an equipment id when reward is true and an item id otherwise. One item
            // of it is added.
            if (reward)
            {
                Equipment.PickEquip(rewardId, true);
            }
            else
            {
                Item.ChangeItemCount(rewardId, 1, true, false);
            }
        }
    }


}
