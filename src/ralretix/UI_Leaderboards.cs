/*
 * Leaderboard screen built on UI_Standard that shows three Steam leaderboards as categories, with
 * the local player's own rank beside them. For each of pk_score, escape_time and hell_time,
 * OnEnable resets to the first category and sends two requests: one for the global top 100 and one
 * for the current user's entry. The callbacks arrive asynchronously in any order and store their
 * results in slots 0, 1 and 2. Each top-list result triggers ReloadData for the category on
 * screen, and each personal result refreshes the rank and score labels. Category 0 shows raw
 * scores, while the other two are formatted as times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

namespace ralretix
{
    /// <summary>
    /// Steam排行榜界面
    /// </summary>
    public class UI_Leaderboards : UI_Standard<Facepunch.Steamworks.Leaderboard.Entry>
    {
        /// <summary>
        /// Holds one entry list per category, indexed like the leaderboard slots. Awake fills it
        /// with three empty lists so that GetData has something to return before any request comes
        /// back.
        /// </summary>
        private List<List<Facepunch.Steamworks.Leaderboard.Entry>> listEntries = new List<List<Facepunch.Steamworks.Leaderboard.Entry>>();

        [Space]
        public Text txtRank;

        public SteamAvatar avatar;
        public Text txtName;
        public Text txtTime;

        /// <summary>
        /// A category's slot stays null until that board's personal request succeeds with at least
        /// one entry, and RefreshSelfInfo treats null as no data.
        /// </summary>
        private List<SelfInfo> listSelfInfo = new List<SelfInfo>();

        public UI_Leaderboards()
        {
        }

        class SelfInfo//玩家自己数据
        {
            public int rank;
            public int score;
        }

        private void Awake()
        {
            for (int i = 0; i < 3; i++)
            {
                listEntries.Add(new List<Facepunch.Steamworks.Leaderboard.Entry>());
                listSelfInfo.Add(null);
            }
            txtRank.text = "-";
            txtTime.text = "-";
        }


        protected override void OnEnable()
        {
            // Both indexes are zeroed before base.OnEnable runs, so each opening starts from the
            // first category and cell.
            categoryIndex = 0;
            cellIndex = 0;
            base.OnEnable();

            avatar.SteamId = ConstData.UserID;
            txtName.text = Facepunch.Steamworks.Client.Instance.Username;

            LoadRankData("pk_score", OnSucc_pk_time, OnSucc_self_pk_time);
            LoadRankData("escape_time", OnSucc_escape_time, OnSucc_self_escape_time);
            LoadRankData("hell_time", OnSucc_hell_time, OnSucc_self_hell_time);

        }

        private void LoadRankData(string leaderboardTitle, Facepunch.Steamworks.Leaderboard.FetchScoresCallback OnSucc, 
            Facepunch.Steamworks.Leaderboard.FetchScoresCallback OnSucc_self)
        {
            var leaderboard_escape = Facepunch.Steamworks.Client.Instance.GetLeaderboard(leaderboardTitle
                , Facepunch.Steamworks.Client.LeaderboardSortMethod.None
                , Facepunch.Steamworks.Client.LeaderboardDisplayType.None);
            // Requests global ranks 1 to 100. The failure handlers only log, so a failed board
            // keeps its previous list and self info.
            leaderboard_escape.FetchScores(Facepunch.Steamworks.Leaderboard.RequestType.Global//范围
                , 1, 100//取前1到100的数据
                , OnSucc, OnFailure);
            //OnSucc,OnFailure这两个参数是异步方法的回调函数，方法2个
            leaderboard_escape.FetchUsersScores(Facepunch.Steamworks.Leaderboard.RequestType.GlobalAroundUser, new ulong[] { ConstData.UserID }
                , OnSucc_self, OnFailure_self);
            //FetchUsersScores可以获得特定用户的排行榜数据
        }

        void OnSucc_pk_time(Facepunch.Steamworks.Leaderboard.Entry[] results)
        {
            // Slot order is 0 for pk, 1 for escape and 2 for hell, and it must match
            // GetCategoryName and IsTime.
            OnSucc(results, 0);
        }
        void OnSucc_self_pk_time(Facepunch.Steamworks.Leaderboard.Entry[] results)
        {
            OnSucc_self(results, 0);
        }
        void OnSucc_escape_time(Facepunch.Steamworks.Leaderboard.Entry[] results)
        {
            OnSucc(results, 1);
        }
        void OnSucc_self_escape_time(Facepunch.Steamworks.Leaderboard.Entry[] results)
        {
            OnSucc_self(results, 1);
        }


        void OnSucc_hell_time(Facepunch.Steamworks.Leaderboard.Entry[] results)
        {
            OnSucc(results, 2);
        }
        void OnSucc_self_hell_time(Facepunch.Steamworks.Leaderboard.Entry[] results)
        {
            OnSucc_self(results, 2);
        }


        private void OnSucc(Facepunch.Steamworks.Leaderboard.Entry[] results, int index)
        {
            print("FetchScores OnSucc");

            listEntries[index] = new List<Facepunch.Steamworks.Leaderboard.Entry>(results);
            // Each board's arrival redraws only the category currently shown, so a reply for a
            // hidden category is stored for later display.
            ReloadData(categoryIndex);//categoryIndex是指当前正在显示的类别
        }

        void OnFailure(Facepunch.Steamworks.Callbacks.Result reason)
        {
            Debug.LogWarning("FetchScores OnFailure:" + reason.ToString());
        }
        void OnSucc_self(Facepunch.Steamworks.Leaderboard.Entry[] results, int index)
        {
            print("FetchScores OnSucc_self");
            // Only the first returned entry is used; an empty result leaves the earlier value or
            // the dash placeholders in place.
            if (results.Length > 0)
            {
                var result = results[0];
                listSelfInfo[index] = new SelfInfo()
                {
                    rank = result.GlobalRank,
                    score = result.Score
                };
                RefreshSelfInfo();
            }
        }


        void OnFailure_self(Facepunch.Steamworks.Callbacks.Result reason)
        {
            Debug.LogWarning("FetchScores OnFailure_self:" + reason.ToString());
        }


        protected virtual void OnDisable()
        {
            //隐藏当前可能出现在此页面的英雄相机
            if (UI_Equipment.camHero != null) UI_Equipment.camHero.gameObject.SetActive(false);
        }


        protected override List<List<Facepunch.Steamworks.Leaderboard.Entry>> GetData()
        {
            print("---------*******//////////" + listEntries.Count);
            return listEntries;
        }


        protected override string GetCategoryName(int index)
        {
            // Each LocalizedString holds an I2 term that is converted to text on return. Index 0
            // gives the pk term, 1 the pestilence term and 2 the arena term; any other index gives
            // the literal unknown.
            LocalizedString epidemic  = "network/pestilence";
            LocalizedString arena  = "firstScene/arenaMode";
            LocalizedString pk  = "network/pk";
            switch (index)
            {
                case 0:
                    return pk;
                case 1:
                    return epidemic;
                case 2:
                    return arena;
                default:
                    return "unknown";
            }
        }

        protected override void SetCell(Transform cellRoot, Facepunch.Steamworks.Leaderboard.Entry entry)
        {
            //排名 		头像 		名称  时间
            var cell_rank = cellRoot.GetChild(0);
            var cell_avatar = cellRoot.GetChild(1);
            var cell_name = cellRoot.GetChild(2);
            var cell_time = cellRoot.GetChild(3);

            var time_rank = cell_rank.GetComponent<Text>();
            var time_avatar = cell_avatar.GetComponent<SteamAvatar>();
            var time_name = cell_name.GetComponent<Text>();
            var time_time = cell_time.GetComponent<Text>();


            // Cell children are expected in the order rank, avatar, name, score. The score column
            // uses time formatting for every category except 0.
            time_rank.text = entry.GlobalRank + string.Empty;
            time_avatar.SteamId = entry.SteamId;
            time_name.text = entry.Name;
            time_time.text = IsTime ? MyTimer.FormatTime(entry.Score) : entry.Score + string.Empty;
        }

        protected override int GetObjId(Facepunch.Steamworks.Leaderboard.Entry obj)
        {
            // The 64-bit Steam id is narrowed to int, keeping its low 32 bits, to serve as the
            // object id.
            return (int)obj.SteamId;
        }

        protected override void Toggle_OnValueChanged(bool isOn)
        {
            // After the base class switches category, the personal labels are redrawn for the
            // newly selected slot.
            base.Toggle_OnValueChanged(isOn);

            //刷新玩家自己的排名和时间
            RefreshSelfInfo();
        }

        /// <summary>
        /// 刷新玩家自己的排名和时间
        /// </summary>
        private void RefreshSelfInfo()
        {
            if (listSelfInfo[categoryIndex] != null)
            {
                txtRank.text = listSelfInfo[categoryIndex].rank + string.Empty;
                var time = listSelfInfo[categoryIndex].score;
                txtTime.text = IsTime ? MyTimer.FormatTime(time) : (time + string.Empty);
            }
            else
            {
                txtRank.text = "-";
                txtTime.text = "-";
            }
        }

        public void Btn_Publish()
        {
            Action_Button4();
        }


        protected override void ShowInfoDetail(Facepunch.Steamworks.Leaderboard.Entry obj)
        {
        }

        private bool IsTime
        {
            get
            {
                // Category 0 (pk_score) holds plain scores, while categories 1 and 2 are shown
                // through MyTimer.FormatTime.
                return categoryIndex != 0;
            }
        }
    }
}
