/*
 * Password prompt for a chosen room: SetMatchData stores the room id, which OnJoinButtonPressed
 * joins with the typed password.
 */
using UnityEngine;
using UnityEngine.UI;
using MasterServerKit;

namespace ralretix
{
	public class UI_Password : MonoBehaviour
	{
		public InputField passwordInputField;

		private int matchId;

		public void SetMatchData( int matchId )
		{
			this.matchId = matchId;
		}

		public void OnJoinButtonPressed()
		{
			string psw = passwordInputField.text;
			// A null or empty password stops with an alert and no join request is sent.
			if(string.IsNullOrEmpty(psw))
			{
				WindowUtils.OpenAlertDialog("ERROR", "Please enter a password.");
				return;
			}
			MyMatchBtn.JoinGameRoom(matchId, psw, null, true);
		}

		public void BtnClose()
		{
			WindowManager.Instance.CloseWindow("_GameClient_Password");
		}
	}
}
