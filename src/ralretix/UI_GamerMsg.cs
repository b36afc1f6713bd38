using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    /// <summary>
    /// Gamer card panel (formerly gamerardPage), opened with Caps Lock or both stick buttons: it
    /// lists the player's name, hero level and dressed mods, and in a net game every gamer in the
    /// room with their life. GameMgr activates it on Awake so its Start runs; it then hides
    /// itself until opened. RegisterGamerMsgReceiver is called once the net-game scene has
    /// loaded: from then on the panel reads the gamers' sync objects (DataForSync).
    /// </summary>
    public class UI_GamerMsg : UI_Navigate
    {
        public Text txtMsg;

        static bool receiverRegistered;

        public static void RegisterGamerMsgReceiver()
        {
            receiverRegistered = true;
        }

        void Start()
        {
            // Hidden unless it was opened through NavigateOpen before its first frame.
            if (stackUI == null || stackUI.Count == 0 || stackUI.Peek() != this)
            {
                gameObject.SetActive(false);
            }
        }

        void OnEnable()
        {
            Refresh();
        }

        protected override void Update()
        {
            base.Update();
            Refresh();
        }

        protected override void Action_Button1()
        {
            NavigateBack();
        }

        protected override void Action_Button2()
        {
            NavigateBack();
        }

        public string GetMsg()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(ConstData.UserID.ToString());
            if (DataMgr.Instance != null && DataMgr.Instance.HeroProperty != null)
            {
                sb.AppendLine("Lv " + DataMgr.Instance.HeroProperty.level);
                foreach (KeyValuePair<int, string> mod in DataMgr.Instance.HeroProperty.dicModSelected)
                {
                    sb.AppendLine("mod " + mod.Key + ": " + mod.Value);
                }
            }
            if (receiverRegistered && NetMgr.isNetGame)
            {
                foreach (DataForSync d in FindObjectsOfType<DataForSync>())
                {
                    if (d.isPlayerOrEnemy)
                    {
                        sb.AppendLine(d.userName + "  " + Mathf.CeilToInt(d.life));
                    }
                }
            }
            return sb.ToString();
        }

        void Refresh()
        {
            if (txtMsg != null)
            {
                txtMsg.text = GetMsg();
            }
        }
    }
}
