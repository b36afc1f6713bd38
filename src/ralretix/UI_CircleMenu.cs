using System;
using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Ring-toss start menu: one button per block of ten stages (the last button goes back).
    /// Block i starts at stage i*10+1 and opens once a stage past i*10 has been reached
    /// (HeroProperty.GameCircle_Level); block 0 is always open. Choosing a block starts the
    /// ring-toss mini-game (GameMgr.prefabGames[prefabIndex]); the onClose given to Open runs
    /// when the game is quit, or at once when the menu is left without playing.
    /// </summary>
    public class UI_CircleMenu : UI_Setting
    {
        public static int selectedIndex;

        public int prefabIndex = 1;

        Action onClose;
        bool gameStarted;

        public void Open(Action onClose)
        {
            this.onClose = onClose;
            gameStarted = false;
            NavigateOpen(false, OnMenuClosed);
        }

        void OnMenuClosed()
        {
            if (!gameStarted && onClose != null)
            {
                onClose();
            }
        }

        protected override void OnClick(int index)
        {
            if (GetNotActiveIndex().Contains(index))
            {
                return;
            }
            selectedIndex = index;
            gameStarted = true;
            NavigateBack();
            GameMgr.Instance.EnterMiniGame(prefabIndex, () =>
            {
                gameStarted = false;
                if (onClose != null)
                {
                    onClose();
                }
            });
        }

        protected override List<int> GetNotActiveIndex()
        {
            var list = new List<int>();
            int level = DataMgr.Instance.HeroProperty.GameCircle_Level;
            int count = btnsRoot != null ? btnsRoot.childCount - (bLastBtnIsBack ? 1 : 0) : 0;
            for (int i = 1; i < count; i++)
            {
                if (level <= i * 10)
                {
                    list.Add(i);
                }
            }
            return list;
        }
    }
}
