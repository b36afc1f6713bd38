/*
 * Room-list entry button shared by the LAN and online lobbies, plus static helpers that join a
 * room through the master server. SetMatchData stores the room's name, id, ip and flags, and
 * Update shows the ping to that ip every frame. Pressing a room that is already in play asks for
 * confirmation before EnterGame. On LAN, EnterGame connects to the room host as master server.
 * Online, a private room opens the create-game dialog and a public one calls JoinGameRoom, whose
 * success callback fills NetMgr and connects to the game server.
 */
using System;
using MasterServerKit;

using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ralretix
{
    public class MyMatchBtn : MonoBehaviour
    {
        public Button btnDelete;
        public Text txtIndex;
        public Text txtPing;
        public Text txtPlaying;
        public Text txtGameMode;
        public Text labelTop;
        public Text labelBottom;
        public Image lockImage;

        int matchId;
        string ip;
        bool isPrivate;
        string gameName;
        bool isPlaying;

        void Awake()
        {

        }

        void Update()
        {
            // （根据需求1）现在不播了，ping结果显示10
            int t = 10;
            // Online, the ping MyPing measured for this ip is tripled for display, so 30 becomes
            // 90ms, and the color is picked from that tripled value.
            if (!NetMgr.isLanGame)
                t = MyPing.Instance[ip] * 3;
            txtPing.text = t + "ms";
            txtPing.color = MyPing.GetColor(t);
        }
        static Action buz = null;
        /// <summary>主要设置是否上锁</summary>
        public void SetMatchData(string name, int id, string ip, bool isPrivate, bool isPlaying)
        {
            this.gameName = name;
            this.matchId = id;
            this.ip = ip;
            this.isPrivate = isPrivate;
            this.isPlaying = isPlaying;
            lockImage.gameObject.SetActive(isPrivate);
        }
        // 侧边sub按钮被点击了
        public void OnButtonPressed()
        {
            if (isPlaying)
            {
                string message = I2.Loc.ScriptLocalization.Get("msg/net/sureToInvade");
                // Only button index 1 of the two-button box enters the game; any other choice
                // leaves the entry as it was.
                MsgBoxMgr.ShowMsg_1or2Btn(message, false, (int index) =>
                {
                    if (index == 1)
                    {
                        EnterGame();
                    }
                });
            }
            else
            {
                EnterGame();
            }
        }
        void EnterGame()
        {
            // Unity's overloaded equality makes a destroyed component compare equal to null, so
            // the button is disabled only while this entry still exists; disabling it blocks
            // repeated presses.
            if (this != null)
            {
                GetComponent<Button>().interactable = false;
            }
            if (NetMgr.isLanGame)
            {
                UI_Lan_Loading.Instance.ShowLoading(true);
                UI_LanLobby_msk.isRoomCreater = false;
                NetMgr.isPrivateRoom = isPrivate;
                NetMgr.roomName = gameName;
                // The LAN room host runs the master server itself, so the room's ip is used as the
                // master server address.
                UI_StartNet.Instance.SetMasterServerIp(ip);
                UI_StartNet.Instance.StartNet();
                // This return skips the isEnterPlayingGame assignment below, so that flag is set
                // only for online rooms.
                return;
            }
            else
            {
                if (isPrivate)
                {
                    // open Room
                    UI_Lobby.Instance.ui_CreateGame.Open(true, gameName, matchId);

                }
                else
                {
                    // Public rooms are joined by id and name with no password and joinOrCreate
                    // set.
                    JoinGameRoom(matchId, null, gameName, true);
                }
            }
            NetMgr.isEnterPlayingGame = isPlaying;
        }
        public static void JoinGameRoom(int roomId, string password, string roomNameFormat, bool bJoinOrCreate)
        {
            // 1.弹出一个菊花图
            string strMutiLanguage = I2.Loc.ScriptLocalization.Get("msg/net/joiningRoom");
            WindowUtils.OpenLoadingDialog(strMutiLanguage);
            MyClientApi.Instance.JoinGameRoom(
                MyClientApi.Instance.masterServerClient.username,
                roomId,// must
                password,
                roomNameFormat,
                bJoinOrCreate,// 创建或者加入都可以
                //--jionSuccessAct
                (string ip, int port, string name, int gameMode, bool allowInvade) =>
                {
                    NetMgr.roomName = name;
                    NetMgr.gameMode = gameMode;
                    NetMgr.roomIp = ip;
                    NetMgr.roomPort = port;
                    NetMgr.gameAllowedInvade = allowInvade;
                    // Privacy comes from the password used to join: a null or empty one, as public
                    // rooms send, marks the room public.
                    NetMgr.isPrivateRoom = !string.IsNullOrEmpty(password);

                    JoinGameServer(ip, port);
                },
                //--jionErrorAct
                (MasterServerKit.JoinGameRoomError error) =>
                {
                    // On any failure, the playing-game flag set by EnterGame is cleared and the
                    // loading window is closed before the alert is shown.
                    NetMgr.isEnterPlayingGame = false;
                    WindowManager.Instance.CloseWindow("GameClient_LoadingDialog");
                    string strTmp = string.Empty;
                    switch (error)
                    {
                        case MasterServerKit.JoinGameRoomError.GameFull:
                            strMutiLanguage = I2.Loc.ScriptLocalization.Get("msg/net/roomFull");
                            strTmp = strMutiLanguage;
                            break;
                        case MasterServerKit.JoinGameRoomError.GameExpired:
                            strMutiLanguage = I2.Loc.ScriptLocalization.Get("msg/net/roomNotExist");
                            strTmp = strMutiLanguage;
                            break;
                        case MasterServerKit.JoinGameRoomError.InvalidPassword:
                            strMutiLanguage = I2.Loc.ScriptLocalization.Get("msg/net/invalidPassword");
                            strTmp = strMutiLanguage;
                            break;
                        case MasterServerKit.JoinGameRoomError.CantCreateNewRoom:
                            strMutiLanguage = I2.Loc.ScriptLocalization.Get("msg/net/cantCreateRoom");
                            strTmp = strMutiLanguage;
                            break;
                        case MasterServerKit.JoinGameRoomError.NoRoomToJoin:
                            strMutiLanguage = I2.Loc.ScriptLocalization.Get("msg/net/noRoomToJoin");
                            strTmp = strMutiLanguage;
                            break;
                        // Any error not listed above falls back to the generic undefined-error
                        // text.
                        default:
                            strMutiLanguage = I2.Loc.ScriptLocalization.Get("msg/undefinedError");
                            strTmp = strMutiLanguage;
                            break;
                    }
                    if (NetMgr.isLanGame)
                        AlertDialog.Act_OnBtnPressed = UI_Lobby.Instance.BtnBack;
                    WindowUtils.OpenAlertDialog("ERROR", strTmp);
                });
        }

        /// <summary>
        /// Join a game server with the specified ip and port.
        /// </summary>
        /// <param name="ip">Game server ip</param>
        /// <param name="port">Game server port</param>
        public static void JoinGameServer(string ip, int port)
        {
            // With a network manager no completion callback is passed; without one, the callback
            // closes the loading window and loads the _GameClient_Room scene when it is invoked.
            if (MyClientApi.Instance.useNetworkManager)
            {
                MyClientApi.Instance.JoinGameServer(ip, port);
            }
            else
            {
                MyClientApi.Instance.JoinGameServer(ip, port, () =>
                {
                    WindowManager.Instance.CloseWindow("GameClient_LoadingDialog");
                    SceneManager.LoadScene("_GameClient_Room");
                });
            }
        }
    }
}
