/*
 * Drives the title menu. It collects the active buttons under a root and moves a highlight image
 * between them with the keyboard, an InControl device or the pointer. By index, it opens one of
 * four sub-menus or starts a save-and-quit. On the first entry, input during the intro movie stops
 * it and runs a one-time Steam check and cloud data load, then opens the adv panel, whose close
 * callback sets the static inputReady flag. Update moves the selection only when inputReady is
 * set, no quit delay is running and a one-second timer has passed. The hasClick flag admits one
 * activation per enable, and each sub-menu re-enables this object from its close callback, which
 * runs OnEnable again and clears the flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using InControl;
using DG.Tweening;
using Facepunch.Steamworks;

namespace ralretix
{
    public class UI_FirstScene : MonoBehaviour
    {
        /// <summary>
        /// Only active Button components among the direct children become selectable, kept in child
        /// order; that order is the index used by BtnDown, OnPointerInter and LoadScene_ByBtnIndx.
        /// </summary>
        public Transform btnsRoot;
        /// <summary>
        /// Moved onto the selected button; its first child is shown 0.1 s after each enable and
        /// hidden when a button is activated.
        /// </summary>
        public Image imgBtnSelected;


        [Space]
        public UI_Setting setting;
        public UI_EnterGameMenu enterGame;
        public UI_Leaderboards leaderboard;
        public UI_WorkshopMenu workshop;
        [Space]
        public UI_ADv adv;
        /// <summary>
        /// Checked by Update before any navigation; set on later entries, when the adv panel
        /// closes, or after a cloud load, and cleared while dialogs or loads are running.
        /// </summary>
        public static bool inputReady;
        /// <summary>
        /// When set, the next OnEnable clears it, drops the owned item list and runs DataMgr.Init
        /// again.
        /// </summary>
        public static bool quitFromBambooMode;

        /// <summary>
        /// imgFrontBlack lives only through the first entry and is destroyed on the first
        /// navigation or confirm; imgBgSync is shown during a save before quitting, and its first
        /// child is hidden once upload waiting ends.
        /// </summary>
        public Image imgFrontBlack, imgBgSync;
        /// <summary>
        /// Static, so it keeps its value across instances; OnDisable or the first run of
        /// DelayShowDownFromCloud clears it, which makes the Steam check run once.
        /// </summary>
        public static bool isFirstTimeEnter = true;

        private int indexSelected;
        private Button[] btns;
        private bool hasClick;
        /// <summary>
        /// Seconds since enable; navigation waits until this passes 1. Adding deltaTime to
        /// float.MaxValue leaves it at MaxValue, so later entries never wait.
        /// </summary>
        private float timeTemp;
        /// <summary>
        /// True while SetDataSync(true) shows the sync overlay; Update returns early, so nothing
        /// can be selected during the quit save.
        /// </summary>
        private bool isInQuitDelay;
        /// <summary>
        /// Loads an AssetBundle from a file under the persistent data path and instantiates the
        /// prefab it holds; returns early when the bundle cannot be loaded.
        /// </summary>
        void InstallMod()
        {
            string path1 = Path.Combine(Application.persistentDataPath, "w3_sword");
            print("path:" + path1);
            //加载AssetBundle
            AssetBundle bundle = AssetBundle.LoadFromFile(path1);
            if (bundle == null)
            {
                Debug.Log("Failed to load AssetBundle!");
                return;
            }

            //加载资源
            GameObject prefab = bundle.LoadAsset<GameObject>("w3_sword");
            Sprite spr = bundle.LoadAsset<Sprite>("w3_pic");
            //实例化到场景中
            Instantiate(prefab);

        }
        /// <summary>
        /// Set in Awake; the static SaveBeforeQuit reads it, after a null check, to show the sync
        /// overlay.
        /// </summary>
        public static UI_FirstScene Instance { get; private set; }

        void Awake()
        {
            Instance = this;
            List<Button> listBtns_1 = new List<Button>();
            // Inactive children and children without a Button are skipped, so pointer indices must
            // count only the kept buttons.
            for (int i = 0; i < btnsRoot.childCount; i++)
            {
                Button btn = btnsRoot.GetChild(i).GetComponent<Button>();
                if (btn != null)
                {
                    if (btn.gameObject.activeInHierarchy)
                    {
                        listBtns_1.Add(btn);
                    }
                }
            }
            btns = listBtns_1.ToArray();
            // Needs at least one kept button, because indexSelected starts at 0.
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;

        }
        void OnEnable()
        {
            // After a networked game, owned items are cleared and DataMgr.Init runs again before
            // the menu shows.
            if (NetMgr.isNetGame)
            {
                NetMgr.isNetGame = false;
                Item.listItemsOwned = null;
                DataMgr.Instance.Init();
            }
            if (quitFromBambooMode)
            {
                quitFromBambooMode = false;
                Item.listItemsOwned = null;
                DataMgr.Instance.Init();
            }
            // WaitForSeconds uses scaled time, so a time scale left at 0 would stall every delay
            // used here.
            Time.timeScale = 1;
            SetImageEnable();
            hasClick = false;

            // On later entries the black cover is removed and input opens at once; on the first
            // entry both wait for the intro and the cloud flow.
            if (!isFirstTimeEnter)
            {
                Destroy(imgFrontBlack);
                inputReady = true;
            }
            // Example: the first entry starts at 0, so arrows act after one second of frames;
            // later entries start at float.MaxValue and act on the first frame.
            timeTemp = isFirstTimeEnter ? 0 : float.MaxValue;
            StartCoroutine(DelayShow());
        }

        /// <summary>
        /// Re-shows the highlight's first child, which LoadScene_ByBtnIndx hid when a sub-menu was
        /// opened.
        /// </summary>
        IEnumerator DelayShow()
        {
            yield return new WaitForSeconds(0.1f);
            imgBtnSelected.transform.GetChild(0).gameObject.SetActive(true);
        }
        /// <summary>
        /// Any disable, including opening a sub-menu, ends the first-entry state.
        /// </summary>
        private void OnDisable()
        {
            isFirstTimeEnter = false;
        }
        // Use this for initialization
        void Start()
        {

            SetImageEnable();
        }
        /// <summary>
        /// One second after input during the first entry, tells MoviePlay_FirstS to stop showing
        /// its movie.
        /// </summary>
        IEnumerator DelayDo()
        {
            yield return new WaitForSeconds(1);
            MoviePlay_FirstS.Instance.NotShowMovie();
        }
        // Update is called once per frame
        void Update()
        {
            // Any button on the active InControl device, an arrow key, K or either mouse button
            // counts as activity: it resets the idle timer read by MoviePlay_FirstS and shows the
            // cursor.
            InputDevice activeDevice = InputManager.ActiveDevice;
            if (
                activeDevice.AnyButtonWasPressed || Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow)
                || Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1) || Input.GetKeyDown(KeyCode.K)
                )
            {
                MoviePlay_FirstS.timeHasNoInput = 0;
                Cursor.visible = true;

                if (isFirstTimeEnter)
                {
                    StartCoroutine(DelayDo());
                }
                // Input while the movie plays only stops it and starts the first-entry cloud flow;
                // the return keeps that same press from also moving the selection.
                if (MoviePlay_FirstS.isMoviePlaying)
                {
                    MoviePlay_FirstS.isMoviePlaying = false;
                    StartCoroutine(DelayShowDownFromCloud());
                    MoviePlay_FirstS.Instance.ShowMovie(false);
                    return;
                }
                else
                {
                    MoviePlay_FirstS.isMoviePlaying = false;
                }
            }
            // These locks come after the activity block, so input still resets the idle timer and
            // stops the movie while the menu is locked.
            if (isInQuitDelay)
            {
                return;
            }
            if (!inputReady)
            {
                return;
            }
            timeTemp += Time.deltaTime;
            // Up and Down wrap around the list, and Return or Action1 goes through DelayAction,
            // which ignores presses once hasClick is set. Each of these inputs also removes the
            // black cover if it is still there.
            if (!MoviePlay_FirstS.isMoviePlaying && timeTemp > 1)
            {
                if (Input.GetKeyDown(KeyCode.UpArrow) || activeDevice.DPadUp.WasPressed)
                {
                    Action_UpDown(1);
                    if(imgFrontBlack!=null)
                        Destroy(imgFrontBlack);
                }
                if (Input.GetKeyDown(KeyCode.DownArrow) || activeDevice.DPadDown.WasPressed)
                {
                    Action_UpDown(-1);
                    if (imgFrontBlack != null)
                        Destroy(imgFrontBlack);
                }

                if (Input.GetKeyDown(KeyCode.Return) || activeDevice.Action1.WasPressed)
                {
                    StartCoroutine(DelayAction());
                    if (imgFrontBlack != null)
                        Destroy(imgFrontBlack);
                }
            }


        }

        /// <summary>
        /// Pointer hover selects the button at index and plays the move sound only when the
        /// selection changes; it is ignored after a click.
        /// </summary>
        public void OnPointerInter(int index)
        {
            if (hasClick)
            {
                return;
            }
            if (indexSelected != index)
            {
                indexSelected = index;
                SetImageEnable();
                SoundMgr.Instance.Play_UpDown();
            }
        }
        /// <summary>
        /// A positive result moves up to a lower index, anything else moves down, and both wrap.
        /// Example with 5 buttons: up from 0 gives 4, and down from 4 gives 0.
        /// </summary>
        private void Action_UpDown(int result)
        {
            MoviePlay_FirstS.timeHasNoInput = 0;
            if (hasClick)
            {
                return;
            }
            if (result > 0)
            {
                if (--indexSelected < 0)
                {
                    indexSelected = btns.Length - 1;
                }
            }
            else
            {
                if (++indexSelected >= btns.Length)
                {
                    indexSelected = 0;
                }
            }
            SetImageEnable();
            SoundMgr.Instance.Play_UpDown();
        }
        void Action_Button0()
        {
            hasClick = true;
            MoviePlay_FirstS.timeHasNoInput = 0;
            StartCoroutine(DelayAction());
            SoundMgr.Instance.PLay_AB();
        }
        void SetBtnBgAndTips()
        {
            imgBtnSelected.transform.position = btns[indexSelected].transform.position;
        }
        /// <summary>
        /// Pointer click: selects index, moves the highlight and starts DelayAction; repeat clicks
        /// are ignored once hasClick is set.
        /// </summary>
        public void BtnDown(int index)
        {
            if (hasClick)
            {
                return;
            }
            indexSelected = index;
            SetBtnBgAndTips();
            StartCoroutine(DelayAction());
        }
        /// <summary>
        /// Moves the highlight, fires Highlighted on the selected button's Animator and Normal on
        /// the others, and sets each label colour.
        /// </summary>
        void SetImageEnable()
        {
            Color color = new Color(1, 1, 1, 1);
            SetBtnBgAndTips();
            for (int i = 0; i < btns.Length; i++)
            {
                Animator anim = btns[i].GetComponent<Animator>();
                if (anim)
                {
                    anim.SetTrigger(i == indexSelected ? "Highlighted" : "Normal");
                }
                btns[i].GetComponentInChildren<Text>().color = (i == indexSelected) ? Color.white : color;

            }
        }
        /// <summary>
        /// hasClick is set before the wait, so only the first activation per enable opens a screen;
        /// the Pressed trigger fires, then after 0.01 s the screen for the selected index opens.
        /// </summary>
        IEnumerator DelayAction()
        {
            if (hasClick)
            {
                yield break;
            }
            hasClick = true;
            SoundMgr.Instance.PLay_AB();
            Animator anim = btns[indexSelected].GetComponent<Animator>();
            if (anim)
            {
                anim.SetTrigger("Pressed");
            }
            yield return new WaitForSeconds(0.01f);
            LoadScene_ByBtnIndx(indexSelected);
        }

        /// <summary>
        /// Indices 0 to 3 hide this menu, reset the target panel's navigation stack as root and
        /// open it; the callback given to NavigateOpen re-enables this object, which runs OnEnable
        /// again. Index 4 saves and quits, and other indices do nothing.
        /// </summary>
        void LoadScene_ByBtnIndx(int index)
        {
            imgBtnSelected.transform.GetChild(0).gameObject.SetActive(false);
            switch (index)
            {
                case 0:
                    gameObject.SetActive(false);
                    enterGame.InitStack_forRoot();
                    enterGame.NavigateOpen(false, () => { gameObject.SetActive(true); });
                    break;
                case 1:
                    gameObject.SetActive(false);
                    workshop.InitStack_forRoot();
                    workshop.NavigateOpen(false, () => { gameObject.SetActive(true); });
                    break;
                case 2:
                    gameObject.SetActive(false);
                    leaderboard.InitStack_forRoot();
                    leaderboard.NavigateOpen(false, () => { gameObject.SetActive(true); });
                    break;
                case 3:
                    gameObject.SetActive(false);
                    setting.InitStack_forRoot();
                    setting.NavigateOpen(false, () => { gameObject.SetActive(true); });
                    break;
                case 4:
                    // Items are saved before the cloud upload is attempted.
                    Item.Save();
                    StartCoroutine(SaveBeforeQuit(true));//退出游戏
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Static, so it can run without this menu; a null Instance only skips the overlay. It
        /// requests a cloud save and, if uploadState is 3, waits a little over 10 seconds at most
        /// before forcing it to 0. A final state of 0 or 1 shows the saved message and, when
        /// quitting, exits after 2 s. A state of 2 shows the not-saved message and, when quitting,
        /// exits once the dialog returns. Other states show nothing and do not quit.
        /// </summary>
        public static IEnumerator SaveBeforeQuit(bool isQuitGame)
        {
            if (isQuitGame&&Instance != null)
            {
                Instance.SetDataSync(true);
            }
            NetServer.SaveCloud_IfNeed();
            float time0 = 0;
            // Timeout example: at 60 fps, about 600 frames pass before time0 exceeds 10; the state
            // is then forced to 0, which counts as saved below.
            while (NetServer.uploadState == 3)
            {
                yield return null;

                time0 += Time.deltaTime;
                if (time0 > 10)
                {
                    NetServer.uploadState = 0;
                }
            }
            if (isQuitGame && Instance != null)
            {
                Instance.imgBgSync.transform.GetChild(0).gameObject.SetActive(false);
            }
            yield return null;
            if (NetServer.uploadState == 1 || NetServer.uploadState == 0)
            {
                string msg = MsgTips.SpecialValueByKey(MsgTips.StrUsedBeforeXML.cloud_SaveToCloudSucc);//"文件已保存到云端";
                MsgBoxMgr.ShowMsg_0Btn(msg, null, -1, false);
                if (isQuitGame)
                {
                    yield return new WaitForSeconds(2);
                    Application.Quit();
                    print("Application.Quit();");
                }
            }
            else if (NetServer.uploadState == 2)
            {
                string msg = MsgTips.SpecialValueByKey(MsgTips.StrUsedBeforeXML.cloud_NotSavedToCloud);
                if (isQuitGame)
                {
                    // When quitting, any result from the dialog quits.
                    MsgBoxMgr.ShowMsg_1or2Btn(msg, true, (int ok) =>
                      {
                          Application.Quit();
                          print("Application.Quit();");
                      });
                }
                else
                {
                    MsgBoxMgr.ShowMsg_0Btn(msg, null, -1, false);
                }
            }
        }

        /// <summary>
        /// Shows or hides the sync overlay and sets the flag that freezes Update's navigation.
        /// </summary>
        public void SetDataSync(bool isSync)
        {

            imgBgSync.gameObject.SetActive(isSync);
            isInQuitDelay = isSync;
        }

        public void ShowDownFromCloud()
        {
            StartCoroutine(DelayShowDownFromCloud());
        }
        /// <summary>
        /// Runs the first-entry flow once: clearing isFirstTimeEnter makes later calls only wait a
        /// frame. It locks input, waits 0.6 s and requires a Steam client whose id text is longer
        /// than 7 characters; otherwise it shows a message whose button quits. On success it stores
        /// the id, waits for DataMgr's Steam data load and opens the adv panel.
        /// </summary>
        IEnumerator DelayShowDownFromCloud()
        {
            if (isFirstTimeEnter)
            {
                inputReady = false;
                isFirstTimeEnter = false;
                yield return new WaitForSeconds(0.6f);
                bool steamReady = false;
                if (Client.Instance != null)
                {
                    if (Client.Instance.SteamId.ToString() != string.Empty)
                    {
                        if (Client.Instance.SteamId.ToString().Length > 7)
                        {
                            ConstData.SetUserId(Client.Instance.SteamId);
                            steamReady = true;
                        }
                    }
                }

                if (!steamReady)
                {
                    string msg = MsgTips.SpecialValueByKey(MsgTips.StrUsedBeforeXML.steam_initFailed);//初始化Steam环境失败,退出游戏
                    MsgBoxMgr.ShowMsg_1or2Btn(msg, true, (int x) =>
                    {
                        Application.Quit();
                    });
                    yield break;
                }

                yield return StartCoroutine(DataMgr.Instance.InitData_ForSteam());

                adv.InitStack_forRoot();
                adv.NavigateOpen(true, () =>
                {
                    inputReady = true;
                    print("++++++++++++++----------******");
                });
                // Input stays locked until the adv panel's callback sets inputReady.
                inputReady = false;
            }

            yield return null;
        }
        /// <summary>
        /// Waits for DataMgr's Steam data load to finish before reopening input.
        /// </summary>
        IEnumerator LoadFromCloud()
        {
            yield return StartCoroutine(DataMgr.Instance.InitData_ForSteam());

            inputReady = true;
        }
        /// <summary>
        /// Locks input and asks for confirmation; only a result of 1 starts the cloud load, and any
        /// other result reopens input.
        /// </summary>
        public void Btn_LoadFromCloud()
        {
            inputReady = false;

            string msg = MsgTips.SpecialValueByKey(MsgTips.StrUsedBeforeXML.cloud_IfDownloadFromCloud);
            MsgBoxMgr.ShowMsg_1or2Btn(msg, false, (int ok) =>
            {
                if (ok == 1)
                {
                    StartCoroutine(LoadFromCloud());
                }
                else
                {
                    inputReady = true;
                }
            });
        }
    }
}
