/*
 * Start-menu controller that either connects to the master server and logs in, or switches to the
 * LAN panel. The online path runs BtnStartNet, then StartNet, then DelayStartNet 0.3 s later to
 * connect. On success OnGuestButtonPressed logs in 0.8 s later and loads the lobby scene; on
 * failure the loading dialog closes and an alert appears. The name field holds an id and a name
 * joined by a comma, and static fields carry the name, the connection flag and the first master
 * server address across scene loads.
 */
using MasterServerKit;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Facepunch.Steamworks;
using I2.Loc;

namespace ralretix
{
    public class UI_StartNet : MonoBehaviour
    {
        public static UI_StartNet Instance { get; private set; }

        public InputField inputName;
        public Toggle toggleUseLocalIp;

        public RectTransform rtPanelStart, rtPanelLan;

        [SerializeField]
        [Space(8, order =0)]
        NetworkManager networkMgr;
        [SerializeField]
        MyClientApi myClientAPI;
        [Space(8, order = 1)]
        public UI_NetGameMenu ui_netMenu;

        public static string UserName;

        /// <summary>
        /// Set true only after a successful master server connection, and false after a failed one.
        /// </summary>
        public static bool bConnectWithMasterServer = false;

        private void Awake()
        {
            Instance = this;
        }

        void OnEnable()
        {
            inputName.text = UserName;
        }

        // Use this for initialization
        private static string masterServerIp_stored;
        void Start()
        {
            // The inspector address is captured on the first Start only. Being static, it survives
            // scene reloads, and BtnStartNet restores it each time.
            if (string.IsNullOrEmpty(masterServerIp_stored))
            {
                masterServerIp_stored = myClientAPI.masterServerIp;
            }

            inputName.text = UserName;

            // With a Steam client running, the typed name is replaced by the Steam id and user
            // name joined by a comma.
            if (Client.Instance != null)
            {
                inputName.text = EncodeIdAndName(Facepunch.Steamworks.Client.Instance.SteamId.ToString(), Client.Instance.Username);
            }

            
            SwitchToShowLanUI(NetMgr.isLanGame);

            //---listener
            toggleUseLocalIp.onValueChanged.AddListener((bool a)=>{ ToggleValueChanged(toggleUseLocalIp); });
        }

        void ToggleValueChanged(Toggle change)
        {
            print("New Value : " +
            toggleUseLocalIp.isOn);
            // Stores the toggle state in MyClientApi's static bUseLocalIp.
            MyClientApi.bUseLocalIp = toggleUseLocalIp.isOn;
        }

        public void SwitchToShowLanUI(bool showLan)
        {
            if (showLan)
            {
                // The net menu is closed only when it is active in the hierarchy.
                if (ui_netMenu.gameObject.activeInHierarchy) {
                    ui_netMenu.Navigate_CloseAll();
                }
                rtPanelLan.gameObject.SetActive(true);
            }
            else
            {
                // Leaving LAN mode resets the net menu stack to its root before opening it.
                ui_netMenu.InitStack_forRoot();
                ui_netMenu.NavigateOpen(false);
                rtPanelLan.gameObject.SetActive(false);
            }
        }

        public void BtnBack()
        {
            // Destroys the network manager object before returning to the first scene.
            Destroy(networkMgr.gameObject);
            BackToFirst.Instance.OnBack();
            NetMgr.isLanGame = false;
            SceneManager.LoadScene("_ui_firstScene");
        }

        public void BtnStartNet()
        {
            NetMgr.isLanGame = false;

            SetMasterServerIp(masterServerIp_stored);

            StartNet();
        }

        public void StartNet() {

            var strConnectingMaster = (LocalizedString)"msg/net/connectingMaster";

            // With no reachability an alert is shown and nothing is activated.
            if(Application.internetReachability == NetworkReachability.NotReachable)
            {
                strConnectingMaster = (LocalizedString)"network/hasNoNet";
                WindowUtils.OpenAlertDialog("ERROR", strConnectingMaster);
                return;
            }

            //open dialog
            WindowUtils.OpenLoadingDialog(strConnectingMaster);

            // A running MyClientApi instance is reactivated; otherwise the one referenced in the
            // inspector is.
            if(MyClientApi.Instance == null)
            {
                myClientAPI.gameObject.SetActive(true);
            }
            else
            {
                MyClientApi.Instance.gameObject.SetActive(true);
            }

            if(NetworkManager.singleton == null)
            {
                networkMgr.gameObject.SetActive(true);
            }

            //delay 0.3
            Invoke("DelayStartNet", 0.3f);
        }

        /// <summary>
        /// Called by name through Invoke, so renaming it breaks the Invoke string.
        /// ConnectToMasterServer takes a success callback and a failure callback.
        /// </summary>
        void DelayStartNet() {
            MyClientApi.Instance.ConnectToMasterServer(() => {
                bConnectWithMasterServer = true;
                Invoke("OnGuestButtonPressed", 0.8f);
            }, () => {
                // On failure the alert is shown only outside a game or room, while an open lobby
                // is backed out of in either case.
                bConnectWithMasterServer = false;
                WindowManager.Instance.CloseWindow("GameClient_LoadingDialog");
                UI_Lan_Loading.Instance.ShowLoading(false);
                //alert
                if (NetMgr.isInGameOrRoom == false)
                {
                    var strOut = (LocalizedString)"msg/net/connectMasterFailed";
                    WindowUtils.OpenAlertDialog("ERROR", strOut);
                }

                if(UI_Lobby.Instance != null)
                {
                    UI_Lobby.Instance.BtnBack();
                }
            });
        }

        public void BtnStartLan()
        {
            // LAN mode only shows the panel and makes sure a network manager is active; no master
            // server connection is made.
            NetMgr.isLanGame = true;

            SwitchToShowLanUI(true);

            if (NetworkManager.singleton == null)
            {
                networkMgr.gameObject.SetActive(true);
            }
        }

        void FormatForTest()
        {
            // Prefixes "0," when the name has no comma, so it always carries an id part.
            if (inputName.text.Contains(",") == false)
            {
                inputName.text = "0," + inputName.text;
            }
        }

        public static string EncodeIdAndName(string id, string name)
        {
            return id + "," + name;
        }
        public static string[] DecodeIdAndName(string str)
        {
            string[] ret = new string[2];
            // Splits at the first comma only, so "42,Ann,x" gives "42" and "Ann,x". Without a
            // comma, the whole string is the name and the id is "111".
            int indexOf = str.IndexOf(',');
            if (indexOf < 0)
            {
                ret[0] = "111";
                ret[1] = str;
            }
            else
            {
                ret[0] = str.Substring(0, indexOf);
                ret[1] = str.Substring(indexOf + 1);
            }   
            return ret;
        }

        void OnGuestButtonPressed()
        {
            FormatForTest();

            // The stored name includes any id prefix that FormatForTest added.
            UserName = inputName.text;

            MyClientApi.Instance.Login(inputName.text, () =>
            {
                //Log in
                SceneManager.LoadScene("_GameClient_Lobby");

            }, (LoginError error) =>
            {
                string message = string.Empty;

            // Errors not listed here leave the message empty.
            switch(error)
            {
                case LoginError.DatabaseConnectionError: message = "There was an error connecting to the database."; break;
                case LoginError.NonexistingUser: message = "This user does not exist."; break;
                case LoginError.InvalidCredentials: message = "Invalid credentials."; break;
                case LoginError.ServerFull: message = "The server is full."; break;
                case LoginError.AuthenticationRequired: message = "Authentication is required."; break;
                case LoginError.UserAlreadyLoggedIn: message = "This user is already logged in."; break;
            }

                WindowManager.Instance.CloseWindow("GameClient_LoadingDialog");
                MasterServerKit.WindowUtils.OpenAlertDialog("ERROR", message);
            });

        }

        public void SetMasterServerIp(string newIp)
        {
            // Writes to the running MyClientApi if there is one, otherwise to the inspector
            // reference.
            if(MyClientApi.Instance == null)
            {
                myClientAPI.masterServerIp = newIp;
            }
            else
            {
                MyClientApi.Instance.masterServerIp = newIp;
            }
        }


    }

}
