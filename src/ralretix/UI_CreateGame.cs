/*
 * Dialog for creating or joining a room, opened through Open with a join flag, a room name and a
 * room id. While visible, Update rebuilds the server dropdown every frame from the ping table,
 * keeping listIp sorted in step with the options so that dropdown entry i+1 is always listIp[i].
 * Btn_CreateOrJoin validates the input and passes it to MyMatchBtn.JoinGameRoom: a join sends the
 * stored room id and name, and a create sends id -1 and a space-separated room string that encodes
 * the server, the mode and the invade flag.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MasterServerKit;

namespace ralretix
{
	public class UI_CreateGame : MonoBehaviour
	{
		public Text txtTitle;
		public InputField roomNameInput;
		public InputField passwordInputField;
		public Dropdown dropdown;
		public Dropdown dropdownMode;
		public Toggle toggleAllowedInvade;
		[Space]
		public Transform tfOnlyForCreate;
		private int roomId = -1;
		private bool bJoinOrCreate;
		public string ipForLan;
		private I2.Loc.LocalizedString strMutiLanguage;
		public string passwordForLan = string.Empty;
		private static I2.Loc.LocalizedString mode_pestilence = "network/pestilence";
		private static I2.Loc.LocalizedString mode_protectLi = "network/protectLi";
		private static I2.Loc.LocalizedString mode_pk = "network/pk";
		//								  0,				  1,				   2
		public static string[] ArrGameMode { get { return new string[] { mode_pestilence, mode_protectLi, mode_pk }; } }
		/// <summary>
		/// Dropdown display order, which differs from ArrGameMode; Btn_CreateOrJoin remaps the
		/// selected index back to the mode number.
		/// </summary>
		public static string[] ArrGameMode_forDropDown { get { return new string[] { mode_protectLi, mode_pk, mode_pestilence }; } }

		public static UI_CreateGame Instance { get; private set; }

		private void Awake()
		{
			Instance = this;
		}

		void OnEnable()
		{
			passwordInputField.text = string.Empty;
			MyClientApi.Instance.GetAllowedZoneServer();
			dropdown.value = 0;
			// In a LAN game the server choice is hidden because Update forces it to the first
			// server, and a join reuses the LAN room name.
			if(NetMgr.isLanGame)
			{
				dropdown.gameObject.SetActive(false);
				if(bJoinOrCreate)
					roomNameInput.text = NetMgr.roomName;
			}
		}

		void Start()
		{
			if(NetMgr.isLanGame)
				UI_Lan_Loading.Instance.ShowLoading(false);
            dropdownMode.ClearOptions();
            dropdownMode.AddOptions(new List<string>(ArrGameMode_forDropDown));
		}

		void Update()
		{
			SetOptions();
			// Keeps the first real server selected in LAN games; entry 0 is the "select server"
			// placeholder.
			if(NetMgr.isLanGame)
				dropdown.value = 1;
		}

		void SetOptions()
		{
			int selected = dropdown.value;
			// Remembers the selected server by IP rather than by index, because the rebuild below
			// can reorder the list. The bounds check guards against a stale index from a shorter
			// previous list.
			string selectedIp = selected > 0 && selected - 1 < listIp.Count ? listIp[selected - 1] : null;
			dropdown.ClearOptions();
			var options = new List<string>();
			listIp = new List<string>(MyPing.Instance.dicIpPing.Keys);
			var optionByIp = new Dictionary<string, string>();
			foreach(var item in listIp)
			{
				// The stored ping is tripled before it is coloured and shown; a stored 20 is
				// displayed as 60ms.
				int ping = MyPing.Instance.dicIpPing[item] * 3;
				string color = MyPing.GetColor_hex(ping);
				string str = string.Format("{0}    <color={1}>{2}ms</color>", UI_Lobby.IpToZone(item), color, ping);
				options.Add(str);
				optionByIp[item] = str;
			}
			// Both lists are sorted by the same display strings, so option k and listIp[k] name
			// the same server before the placeholder is inserted at 0.
			options.Sort();
			listIp.Sort((x, y) => string.Compare(optionByIp[x], optionByIp[y]));
			strMutiLanguage = "network/selectServer";
			options.Insert(0, strMutiLanguage);
			dropdown.AddOptions(options);
			// Restores the old selection at its new position; if that IP has disappeared, IndexOf
			// gives -1, so the value becomes 0, the placeholder.
			dropdown.value = selectedIp != null ? listIp.IndexOf(selectedIp) + 1 : 0;
		}

		public static List<string> listIp = new List<string>();

		public void OnValueChanged()
		{
			print(dropdown.captionText.text);
		}

		/// <summary>
		/// 加入或创建房间界面
		/// </summary>
		/// <param name="roomName">房间名</param>
		public void Open(bool bJoin, string roomName = "", int roomId = -1)
		{
			gameObject.SetActive(true);
			bJoinOrCreate = bJoin;
			roomNameInput.text = roomName;
			this.roomId = roomId;
			if(bJoin)
			{
				tfOnlyForCreate.gameObject.SetActive(false);
				strMutiLanguage = "network/joinRoom";
				txtTitle.text = strMutiLanguage;
				if(NetMgr.isLanGame)
					roomNameInput.text = NetMgr.roomName;
			}
			else
			{
				tfOnlyForCreate.gameObject.SetActive(true);
				strMutiLanguage = "network/createRoom";
				txtTitle.text = strMutiLanguage;
			}
		}

		public void OnCloseButtonPressed()
		{
			gameObject.SetActive(false);
			if(NetMgr.isLanGame)
			{
				UI_Lan_Loading.Instance.ShowLoading(true);
				UI_Lobby.Instance.BtnBack();
			}
		}

		/// <summary>
		/// Validation order is: empty name, then a server chosen (create only), then name length
		/// over 20. Each failure shows a localized alert and returns without joining.
		/// </summary>
		public void Btn_CreateOrJoin()
		{
			if(roomNameInput.text == string.Empty)
			{
				strMutiLanguage = "msg/net/roomNameEmpty";
				WindowUtils.OpenAlertDialog("Warning", strMutiLanguage);
				return;
			}
			if(!bJoinOrCreate)
			{
				if(dropdown.captionText.text == string.Empty || dropdown.value == 0)
				{
					strMutiLanguage = "msg/net/selectServerFirst";
					WindowUtils.OpenAlertDialog("Warning", strMutiLanguage);
					return;
				}
			}
			if(Common.StrLength(roomNameInput.text) > 20)
			{
				strMutiLanguage = "msg/net/inputTooLong";
				WindowUtils.OpenAlertDialog("Warning", strMutiLanguage);
				return;
			}
			string psw = passwordInputField.text;
			if(bJoinOrCreate)//加入
			{
				strMutiLanguage = "msg/net/joiningRoom";
				WindowUtils.OpenLoadingDialog(strMutiLanguage);
				MyMatchBtn.JoinGameRoom(roomId, passwordInputField.text, roomNameInput.text, true);
			}
			else
			{
				NetMgr.gameAllowedInvade = toggleAllowedInvade.isOn;
				strMutiLanguage = "msg/net/creatingRoom";
				WindowUtils.OpenLoadingDialog(strMutiLanguage);
				// Subtracting 1 skips the placeholder entry; the check above guarantees a value of
				// at least 1.
				string ip = listIp[dropdown.value - 1];
				int m = dropdownMode.value;
                // Maps dropdown positions to mode numbers: 0 becomes 1 (protectLi), 1 becomes 2
                // (pk) and 2 becomes 0 (pestilence). For example, choosing "pestilence", shown
                // third, sends mode 0.
                switch(dropdownMode.value)
                {
                    case 0:
                        m = 1;
                        break;
                    case 1:
                        m = 2;
                        break;
                    case 2:
                        m = 0;
                        break;
                }
                // Format is "ip mode invade name". With protectLi and invading allowed, a room
                // named Alpha becomes the server IP followed by " 1 1 Alpha". The name is last, so
                // it may itself contain spaces.
                string room = ip + " " + m + " " + (NetMgr.gameAllowedInvade ? 1 : 0) + " " + roomNameInput.text;
				print("roomNameFormat:"+room);
				MyMatchBtn.JoinGameRoom(-1, psw, room, false);
			}
		}
	}
}
