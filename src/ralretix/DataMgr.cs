/*
 * A scene-persistent singleton that sets up game data and tracks input, display and leaderboard
 * state around it. Awake keeps the first instance across scene loads and destroys later copies.
 * Start applies settings and, on Windows players, screen fixes read from a text file.
 * InitData_ForSteam waits for Client.Instance, lets the cloud load finish or time out, then calls
 * Init. Init parses each XML table into its subsystem, starts workshop loading and fires
 * Act_AfterDataInit after a short delay. ClearAllGameData resets subsystems and then runs Init
 * again.
 */
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using InControl;
using I2.Loc;

using Facepunch.Steamworks;

namespace ralretix
{
    public partial class DataMgr : MonoBehaviour
    {
        #region property
        /// <summary>
        /// A new object is created on every Init call, replacing the previous one.
        /// </summary>
        public HeroProperty HeroProperty { get; private set; }
        public Canvas ui_loading;       //点击开始游戏后出现的loading界面
        Vector3 lastMousePosition;
        /// <summary>
        /// Reparenting under this persistent object keeps the loading canvas alive through scene
        /// loads. When loading starts and UI_FirstScene exists, the object two levels above it is
        /// destroyed.
        /// </summary>
        public void OnLoading(bool loading)
        {
            ui_loading.gameObject.SetActive(loading);
            ui_loading.transform.parent = transform;
            if (UI_FirstScene.Instance && loading)     //如果场景中有UI_FirstScene实例，说明是从FirstScene第一个场景加载进来的，要删掉相机
            {
                Destroy(UI_FirstScene.Instance.transform.parent.parent.gameObject);
            }
        }
        public void Test()
        {
            print("**********------------test");
        }
        #endregion

        #region instance

        public static DataMgr Instance { get; private set; }
        private void Awake()
        {
            // The first instance survives scene changes. Any later copy destroys itself and stops
            // before touching shared state.
            if (Instance == null)
            {
                Instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else
            {
                Destroy(gameObject);
                return;
            }
        }
        #endregion

        #region unity event
        //触发非unity的任何初始化语句，确保在Awake和Onenable之后，Start和Update之前
        public System.Action Act_AfterDataInit;     //当achievementDetail产生之后，需要触发

        public MyTimer myTimer;

        /// <summary>
        /// UI_SettingDetail.Init runs before DealWithScreenResolutionError because that method
        /// reads UI_SettingDetail.myToggles[0].
        /// </summary>
        void Start()
        {
            myTimer = new MyTimer();

            UI_SettingDetail.Init();
            UI_SettingChat.Init();

            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                DealWithScreenResolutionError();
            }
        }

        /// <summary>
        /// Reads the second line (index 1) of ResolutionReset.txt. Returns true only when that line
        /// starts with "DisplayMovie_false", and false when the file is missing.
        /// </summary>
        public static bool DontDisplayMoviePlayByTxt()
        {
            string filePath = Application.streamingAssetsPath + "/ResolutionReset.txt";
            if (File.Exists(filePath))
            {
                string[] content_arr = File.ReadAllLines(filePath);
                string txt2 = content_arr[1];
                if (txt2.StartsWith("DisplayMovie_false"))
                {
                    return true;
                }
            }
            return false;
        }

        void DealWithScreenResolutionError()
        {
            print("Screen Resolution:" + Screen.width + "×" + Screen.height);

            bool doneResolution = false;

            // The file is read by line: index 0 holds the resolution and index 2 the quality, so
            // it needs at least three lines.
            string filePath = Application.streamingAssetsPath + "/ResolutionReset.txt";
            if (File.Exists(filePath))
            {
                string[] content_arr = File.ReadAllLines(filePath);
                string txt0 = content_arr[0];
                if (txt0.StartsWith("Resolution"))
                {
                    // "Resolution_1920_1080" splits into three parts and gives 1920 by 1080.
                    // Values below 800 by 600 are ignored.
                    string[] arr = txt0.Split('_');
                    int width, height;
                    if (arr.Length == 3 && int.TryParse(arr[1], out width) && int.TryParse(arr[2], out height))
                    {
                        print("ResolutionReset.txt:" + width + "_" + height);
                        if (width >= 800 && height >= 600)
                        {
                            // Fullscreen is used only when the first settings toggle is off.
                            Screen.SetResolution(width, height, ! UI_SettingDetail.myToggles[0].IsOn);
                            doneResolution = true;
                        }
                    }
                }
                string txt1 = content_arr[2];
                if (txt1.StartsWith("Quality_low"))
                {
                    print("set Quality_low by txt");
                    // Quality level 0 is the lowest entry in the project's quality list.
                    QualitySettings.SetQualityLevel(0, true);
                }
            }

            // Falls back to 1280 by 720 only when the file set no resolution and the current
            // screen is below 800 by 600.
            if (! doneResolution)
            {
                if (Screen.width < 800 || Screen.height < 600)
                {
                    Screen.SetResolution(1280, 720, ! UI_SettingDetail.myToggles[0].IsOn);
                }
            }
        }

        /// <summary>
        /// Polls once per frame until Client.Instance exists, runs the load once, then breaks out
        /// of the loop.
        /// </summary>
        public IEnumerator InitData_ForSteam()
        {
            while(true)
            {
                yield return null;
                if (Client.Instance != null)   
                {
                    NetServer.isLoading = true;
                    UI_FirstScene.Instance.SetDataSync(true);
                    NetServer.LoadFromCloud_IfNeed();
                    float time0 = 0f;
                    while (NetServer.isLoading)
                    {
                        yield return null;
                        // Time only accumulates while no message box is shown, so a prompt waiting
                        // on the player does not use up the 10-second limit.
                        if (!NetServer.IsShowingMsgBox)
                        {
                            time0 += Time.deltaTime;
                        }
                        // After 10 counted seconds the load is treated as finished and Init
                        // proceeds anyway.
                        if (time0 > 10f)
                            NetServer.isLoading = false;
                    }
                    UI_FirstScene.Instance.SetDataSync(false);
                    yield return null;
                    yield return null;

                    DataMgr.Instance.Init();    //放在loading为false之后才initData
                    break;
                }
            }
        }

        #region Leaderboard
        /// <summary>
        /// onlyBetter is passed straight to AddScore. Results arrive later in OnSucc or OnFailure.
        /// </summary>
        public void Leaderboard_AddScore(string name, int score, bool onlyBetter = true)
        {
            var board = Client.Instance.GetLeaderboard(name, Client.LeaderboardSortMethod.None, Client.LeaderboardDisplayType.None);
            board.AddScore(onlyBetter, score, null, OnSucc, OnFailure);
            print(board.Name + " leaderboard TotalEntries:" + board.TotalEntries);
        }

        void OnSucc(Leaderboard.AddScoreResult result)
        {
            print("OnSucc:" + result.Score + result.ScoreChanged + result.GlobalRankNew);
        }

        void OnFailure(Callbacks.Result result)
        {
            Debug.LogWarning(result.ToString());
        }
        #endregion

        

        /// <summary>
        /// Works in two asynchronous steps: fetch this user's current score, then submit the
        /// adjusted score from OnSucc_self.
        /// </summary>
        public void Leaderboard_ChangePKScore(int deltaValue)
        {
            this.deltaValue = deltaValue;
            var board = Client.Instance.GetLeaderboard("pk_score", Client.LeaderboardSortMethod.None, Client.LeaderboardDisplayType.None);
            board.FetchUsersScores(Leaderboard.RequestType.GlobalAroundUser, new ulong[] { ConstData.UserID }, OnSucc_self, OnFailure_self);
        }


        /// <summary>
        /// Holds the delta until the fetch callback runs. A second call before then replaces it.
        /// </summary>
        int deltaValue;
        /// <summary>
        /// The new score is clamped at zero: current 5 with delta -8 gives -3, which becomes 0. It
        /// is submitted with onlyBetter false so a lower score can replace a higher one.
        /// </summary>
        void OnSucc_self(Leaderboard.Entry[] results)
        {
            print("FetchScores OnSucc_self");
            // With no entry for this user, nothing is submitted.
            if (results.Length > 0)
            {
                Leaderboard.Entry result = results[0];
                int currentScore = result.Score; 
                int finalScore = currentScore + deltaValue;
                if (finalScore < 0)
                    finalScore = 0;

                Leaderboard_AddScore("pk_score", finalScore, false);
            }
        }


        void OnFailure_self(Callbacks.Result reason)
        {
            Debug.LogWarning("FetchScores OnFailure_self:" + reason.ToString());
        }


        void Update()
        {
            // IME is disabled on Windows whenever neither lobby nor room UI exists, so text input
            // composition only works there.
            if (UI_Lobby.Instance == null && UI_Room.Instance == null)
            {
                if (Application.platform == RuntimePlatform.WindowsEditor ||
                    Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    Win32Help.SetImeEnable(false);
                }
            }

            InputDevice inputDevice = InputManager.ActiveDevice;

            // Controller input is checked first and takes precedence over keyboard and mouse in
            // the same frame.
            if (inputDevice.AnyButtonWasPressed || 
                inputDevice.Direction.WasPressed ||
                inputDevice.RightStick.WasPressed ||
                inputDevice.LeftStick.WasPressed ||
                inputDevice.LeftTrigger.WasPressed ||
                inputDevice.RightTrigger.WasPressed ||
                inputDevice.LeftBumper.WasPressed ||
                inputDevice.RightBumper.WasPressed ||
                inputDevice.LeftStick.Vector != Vector2.zero ||
                inputDevice.RightStick.Vector != Vector2.zero)
            {
                if (UI_Lobby.Instance != null || UI_Room.Instance != null)
                {
                    
                }
                else
                {
                    // The cursor is hidden here but never shown again in this method.
                    Cursor.visible = false;
                }
                
                LastInputIsJoystickOrKeyboard = true;
            }
            else if ( Input.GetKeyDown(KeyCode.UpArrow) || 
                 Input.GetKeyDown(KeyCode.DownArrow) ||
                 Input.GetKeyDown(KeyCode.RightArrow) ||
                 Input.GetKeyDown(KeyCode.LeftArrow) ||

                Input.GetKeyDown(KeyCode.W) ||
                Input.GetKeyDown(KeyCode.A) ||
                Input.GetKeyDown(KeyCode.S) ||
                Input.GetKeyDown(KeyCode.D) ||

                Input.GetKeyDown(KeyCode.Space) ||
                Input.GetKeyDown(KeyCode.Return) ||
                Input.GetKeyDown(KeyCode.Escape) ||
                
                Input.GetKeyDown(KeyCode.LeftShift) ||
                Input.GetKeyDown(KeyCode.RightShift) ||

                Input.GetKeyDown(KeyCode.LeftControl) ||
                Input.GetKeyDown(KeyCode.RightControl) ||

                Input.GetMouseButtonDown(0) ||
                Input.GetMouseButtonDown(1))      // 鼠标输入
            {
                lastMousePosition = Input.mousePosition;
                // The listed keys and mouse buttons mark the last input as keyboard and mouse.
                LastInputIsJoystickOrKeyboard = false;
            }
        }
        #endregion

        #region data
            public static bool LastInputIsJoystickOrKeyboard;

        /// <summary>
        /// Each XML table is read from Resources and handed to its subsystem's Init. The
        /// SpecialReward table uses the overload without a language suffix. Workshop queries,
        /// mastery and rune button setup run after all tables are parsed.
        /// </summary>
        public void Init()
        {
            print("[DataMsg] Init");

            HeroProperty = new HeroProperty();
            //读取xml
            print("==============Read xml from /Resources");
            ReadXML("SpecialReward", SpecialReward.Init);

            ReadXML(XmlName.HeroProperty, HeroProperty.Init);
            ReadXML(XmlName.weaponSkill, WeaponSkill.Init);
            ReadXML(XmlName.runeSkill, RuneSkill.Init);
            ReadXML(XmlName.UnitIntro, UnitIntro.Init);
            ReadXML(XmlName.item, Item.Init);
            ReadXML(XmlName.MsgTips, MsgTips.Init);
            ReadXML(XmlName.equipment, Equipment.Init);
            ReadXML(XmlName.achievement, Achievement.Init);
            ReadXML(XmlName.Dialog, DialogForMirovio.Init);


            WorkshopHelp.Query_ForAllData();
            WorkshopHelp.FindLocal();
            WeaponMastery.Init();
            UI_Rune_btnSetting.InitData();

            //------xml结束

            if (Act_AfterDataInit != null)
            {
                // Invoke looks up the method by name, so renaming InvokeAfterDataInit breaks this
                // delayed call.
                Invoke("InvokeAfterDataInit", 0.1f);        //解决achievementDetail为null
            }

            // Runs as a coroutine on this persistent object.
            StartCoroutine(WorkshopHelp.InitLoadABs());


            //只有联机的时候才主动发送数据到服务器
            if (NetMgr.isNetGame || SceneManager.GetActiveScene().name == "sence_zhulindaroubo")     
            {
                NetMgr.DealWithEquipAndItem();
            }

            Init_Special();
        }

        void InvokeAfterDataInit()
        {
            if (Act_AfterDataInit != null)
                Act_AfterDataInit();
        }

        #region Special
        /// <summary>
        /// Runs at the end of every Init. It grants 6001202 when achievement 10007 is earned and
        /// HasEquip(60012) reports false.
        /// </summary>
        void Init_Special()
        {
            if (Achievement.HasEarned(10007) && Equipment.HasEquip(60012) == false)      //如果成就满足且没有装备可以通关获得装备
            {
                Equipment.PickEquip(6001202, true);    
            }
        }
        #endregion

        #endregion

        #region help function

        /// <summary>
        /// For language code "en", XmlName.item loads "xml/item_en". For "zh-CN" there is no
        /// suffix, so it loads "xml/item".
        /// </summary>
        void ReadXML(XmlName xmlName, Action<StringBuilder> OnComplete)
        {
            string path = string.Format("xml/{0}{1}", xmlName, GetLang_Suffix());
            string content = Resources.Load<TextAsset>(path).text;      //路径下文件的后缀名不能为xml
            StringBuilder strB = new StringBuilder(content);
            OnComplete(strB);
        }
        /// <summary>
        /// Loads the table by plain name without a language suffix.
        /// </summary>
        void ReadXML(string onlyName, Action<StringBuilder> OnComplete)
        {
            string path = string.Format("xml/{0}", onlyName);
            string content = Resources.Load<TextAsset>(path).text;      //路径下文件的后缀名不能为xml
            StringBuilder strB = new StringBuilder(content);
            OnComplete(strB);
        }

        //参数没有后缀
        public static string FileFullPath_StreamingAssets(string fileNameDefault)
        {
            // Example: "item" with language "en" gives streamingAssets/xml/item_en.xml.
            return Application.streamingAssetsPath + "/xml/" + fileNameDefault + GetLang_Suffix() + ".xml";
        }

        /// <summary>
        /// "zh-CN" maps to the unsuffixed file. Every other language appends "_" plus its code.
        /// </summary>
        public static string GetLang_Suffix()
        {
            if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
            {
                return string.Empty;
            }
            else
            {
                return "_" + LocalizationManager.CurrentLanguageCode;
            }
        }
        #endregion

        #region Delete SaveDir

        /// <summary>
        /// Deletes the SavesDir folder and everything in it. The SavesDir_bak folder is left alone.
        /// </summary>
        public static void DeleteSavesDirFolder()
        {
            string pathDir = Application.dataPath + "/../SavesDir";
            print("delete:" + pathDir);
            System.IO.DirectoryInfo folder = new System.IO.DirectoryInfo(pathDir);
            if (folder.Exists)
            {
                folder.Delete(true);
            }
        }
        #endregion

        #region Clear
        /// <summary>
        /// Passes false to the resets, clears shop data, then calls Instance.Init so all tables are
        /// parsed again. This needs a live DataMgr instance.
        /// </summary>
        public static void ClearAllGameData()
        {
            HeroProperty.ResetHeroProperty(false);
            Item.ResetData(false);
            Equipment.ResetData(false);
            UI_Shop_BuyRuneBook.ClearData();
            UI_Shop_BuyEquip.ClearData();
            Achievement.ResetData();
            RuneSkill.ResetData();
            UnitIntro.ResetData();
            WeaponSkill.ResetData();
            WeaponMastery.ResetData();
            UI_Rune_btnSetting.ResetData();
            Instance.Init();
        }

        /// <summary>
        /// Passes true to the hero, item and equipment resets and forwards remainAllEquipDressed to
        /// Equipment.ResetData.
        /// </summary>
        public static void ClearItemAndEquip(bool remainAllEquipDressed = false)
        {
            print("--------ClearItemAndEquip");
            HeroProperty.ResetHeroProperty(true);
            Item.ResetData(true);
            Equipment.ResetData(true, remainAllEquipDressed);
            UI_Shop_BuyRuneBook.ClearData();
            UI_Shop_BuyEquip.ClearData();
        }

        /// <summary>
        /// Same as ClearItemAndEquip but leaves equipment untouched.
        /// </summary>
        public static void ClearItem()
        {
            HeroProperty.ResetHeroProperty(true);
            Item.ResetData(true);
            UI_Shop_BuyRuneBook.ClearData();
            UI_Shop_BuyEquip.ClearData();
        }


        /// <summary>
        /// Clears only the two shop data sets.
        /// </summary>
        public static void OnStageChanged()
        {
            UI_Shop_BuyRuneBook.ClearData();
            UI_Shop_BuyEquip.ClearData();
        }
        #endregion
    }
}
