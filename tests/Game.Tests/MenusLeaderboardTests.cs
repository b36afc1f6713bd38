using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Steam leaderboards: results posted by the modes, shown on the title's leaderboard screen.</summary>
    public class MenusLeaderboardTests : MenusWorld
    {
        UI_Leaderboards screen;

        /// <summary>The title's leaderboard screen as the start builds it: a tab a board, cells (rank, avatar, name, value), the player's own rank, avatar, name and value.</summary>
        void BuildScreen()
        {
            screen = Start.Scenes.Leaderboards(new GameObject("Canvas").transform);
        }

        /// <summary>
        /// A duel result changes the PK score by its delta (never below 0); an escape time is kept
        /// only when it beats the stored one; the screen shows both with the player's own rank.
        /// </summary>
        [Fact]
        public void PostedResults_ShowOnTheLeaderboardScreen()
        {
            StartGame(build: BuildScreen);
            // A won duel (PK_guanqia): make sure the player is on the board, then add the points.
            DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);
            PlayerLoop.Frames(2);
            DataMgr.Instance.Leaderboard_ChangePKScore(9);
            PlayerLoop.Frames(3);
            DataMgr.Instance.Leaderboard_ChangePKScore(-20);
            PlayerLoop.Frames(3);
            DataMgr.Instance.Leaderboard_ChangePKScore(6);
            PlayerLoop.Frames(3);
            // Escape mode times (jishiqi_jingsu): the slower second run does not replace the first.
            DataMgr.Instance.Leaderboard_AddScore("escape_time", 83000, true);
            DataMgr.Instance.Leaderboard_AddScore("escape_time", 95000, true);
            PlayerLoop.Frames(2);

            screen.InitStack_forRoot();
            screen.NavigateOpen(false, null);
            PlayerLoop.Frames(3);
            Assert.Equal(steam.Username, screen.txtName.text);
            Assert.Equal(1, screen.rtCellsRoot.childCount);
            var cell = screen.rtCellsRoot.GetChild(0);
            Assert.Equal("1", cell.GetChild(0).GetComponent<Text>().text);
            Assert.Equal(steam.SteamId, cell.GetChild(1).GetComponent<SteamAvatar>().SteamId);
            Assert.Equal("6", cell.GetChild(3).GetComponent<Text>().text);
            Assert.Equal("1", screen.txtRank.text);
            Assert.Equal("6", screen.txtTime.text);

            Press(KeyCode.RightArrow, 2);
            Assert.Equal(MyTimer.FormatTime(83000), screen.rtCellsRoot.GetChild(0).GetChild(3).GetComponent<Text>().text);
            Assert.Equal(MyTimer.FormatTime(83000), screen.txtTime.text);

            Press(KeyCode.RightArrow, 2);
            Assert.Equal(0, screen.rtCellsRoot.childCount);
            Assert.Equal("-", screen.txtTime.text);
            Assert.Empty(Exceptions());
        }
    }
}
