/*
 * Lists workshop mods in seven categories, showing either subscribed items or locally built ones
 * depending on UI_WorkshopMenu.isWorkshopOrLocal, and lets the player equip, unequip or publish
 * them. Equipping stores a folder key per mod kind in the hero's dicModSelected and saves it. It
 * then loads the model through WorkshopHelp.GetModel into WorkshopHelp.ArrWeapon and raises
 * Act_OnDress. Publishing creates a community item from the local folder; Update then polls the
 * upload each frame, shows a wait box, and on success writes the new id back into the item's
 * data.json. WorkshopHelp.modKind is set to the current category whenever the category changes.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Facepunch.Steamworks;


namespace ralretix
{
    public class UI_Workshop : UI_Standard<DataJson>
    {
        /// <summary>
        /// Raised with the mod kind and the loaded object, or with null when a mod is taken off.
        /// </summary>
        public static System.Action<int, Object> Act_OnDress;
        public UI_BtnTips btnTips;

        /// <summary>
        /// Set by a publish and kept afterwards; Update watches its progress.
        /// </summary>
        private Workshop.Editor editor;

        /// <summary>
        /// Root of locally built mods, with one subfolder per mod holding data, data.json and
        /// pic.png.
        /// </summary>
        private static string abPath_local;

        private const uint WorkshopUploadAppId = 0u;

        private void Awake()
        {
            abPath_local = Application.persistentDataPath + "/Workshop/weapon";

            // While browsing subscribed items, a change of input device hides the first child
            // Button and the "Image Y" child, since publishing only applies to local mods.
            btnTips.OnChangeInputDevice_forUIWorkshop += () =>
            {
                if (UI_WorkshopMenu.isWorkshopOrLocal)
                {
                    var btns = btnTips.GetComponentInChildren<Button>();
                    if (btns)
                    {
                        btns.gameObject.SetActive(false);
                    }

                    var tra = btnTips.transform.Find("Image Y");
                    if (tra)
                    {
                        tra.gameObject.SetActive(false);
                    }
                }
            };
        }

        protected override void OnEnable()
        {
            // Resets the selection before base.OnEnable, so each opening starts at the first
            // category and cell.
            categoryIndex = 0;
            cellIndex = 0;

            base.OnEnable();
            if (UI_Equipment.camHero != null)
            {
                UI_Equipment.camHero.gameObject.SetActive(true);
            }

            WorkshopHelp.modKind = categoryIndex;
        }

        protected virtual void OnDisable()
        {
            if (UI_Equipment.camHero != null)
            {
                UI_Equipment.camHero.gameObject.SetActive(false);
            }
        }

        protected override List<List<DataJson>> GetData()
        {
            // Only the first seven entries (kinds 0 to 6) belong to this screen, so each list must
            // hold at least seven entries.
            return UI_WorkshopMenu.isWorkshopOrLocal ? WorkshopHelp.listDataJson.GetRange(0, 7) : WorkshopHelp.listDataJson_local.GetRange(0, 7);
        }

        //dress actived
        protected override void Action_Button1()
        {
            base.Action_Button1();

            DataJson json = GetSelectedObj();
            if (json == null)
            {
                return;
            }
            print(json.title);

            // The selection key is the item id as text for subscribed mods and the folder name for
            // local ones. SetCell compares against the same keys to mark equipped items.
            string folderName = UI_WorkshopMenu.isWorkshopOrLocal ? json.id.ToString() : json.folderName;

            int modKind = WorkshopHelp.GetDataJsonType(json.type);

            // Selecting the mod already equipped for its kind takes it off; any other choice
            // replaces or adds the entry for that kind.
            if (DataMgr.Instance.HeroProperty.dicModSelected.ContainsKey(modKind) && DataMgr.Instance.HeroProperty.dicModSelected[modKind] == folderName)
            {
                DataMgr.Instance.HeroProperty.dicModSelected.Remove(modKind);
                DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 1);

                // True for every kind except 80, which is only recorded as selected and gets no
                // model and no Act_OnDress call.
                if (modKind < 80 || modKind >= 81)
                {
                    WorkshopHelp.ArrWeapon[modKind] = null;

                    Act_OnDress?.Invoke(modKind, null);
                }
            }
            else
            {
                if (DataMgr.Instance.HeroProperty.dicModSelected.ContainsKey(modKind))
                {
                    DataMgr.Instance.HeroProperty.dicModSelected[modKind] = folderName;
                }
                else
                {
                    DataMgr.Instance.HeroProperty.dicModSelected.Add(modKind, folderName);
                }
                DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 1);

                if (modKind < 80 || modKind >= 81)
                {
                    Object obj;

                    string path = string.Empty;
                    if (UI_WorkshopMenu.isWorkshopOrLocal)
                    {
                        // Subscribed items live under SteamWorkshopPath/<id>, and local ones under
                        // abPath_local/<folderName>.
                        path = WorkshopHelp.SteamWorkshopPath + "/" + json.id;
                        
                    }
                    else
                    {
                        path = abPath_local + "/" + folderName;
                    }

                    WorkshopHelp.GetModel(folderName, path, out obj);
                    WorkshopHelp.ArrWeapon[modKind] = obj;

                    Act_OnDress?.Invoke(modKind, obj);
                }
            }

            // Redraws the list so the equipped marks follow the change.
            ReloadData(cellIndex);
        }

        //publish to workshop
        protected override void Action_Button4()
        {
            // Publishing only applies to local mods.
            if (UI_WorkshopMenu.isWorkshopOrLocal)
            {
                return;
            }

            DataJson json = GetSelectedObj();
            if (json == null)
            {
                return;
            }

            string dataFilePath = Application.persistentDataPath + "/Workshop/weapon/" + json.folderName + "/data";

            FileInfo f = new FileInfo(dataFilePath);
            // Rejects data files over 500,000,000 bytes. For example, a 600,000,000-byte file
            // shows the too-large message.
            if (f.Length > 500 * 1000 * 1000)//不能超过500M
            {
                string s = MsgTips.Dic["workshop_tooLarge"];
                MsgBoxMgr.ShowMsg_1or2Btn(s, true);
                return;
            }

            // A nonzero id means the item was already uploaded; Update writes that id after a
            // successful publish.
            if (json.id != 0)
            {
                string s = MsgTips.Dic["workshop_hasPublished"];
                MsgBoxMgr.ShowMsg_1or2Btn(s, true);
                return;
            }


            base.Action_Button4();

            //data.json
            string dataText = File.ReadAllText(abPath_local + "/" + json.folderName + "/data.json", System.Text.Encoding.UTF8);
            DataJson dataJson = JsonUtility.FromJson<DataJson>(dataText);


            // With WorkshopUploadAppId at 0, the item is created under the client's own AppId.
            editor = Client.Instance.Workshop.CreateItem(WorkshopUploadAppId != 0u ? WorkshopUploadAppId : Client.Instance.AppId, Workshop.ItemType.Community);
            editor.Title = json.title;
            editor.Description = json.description;
            editor.Visibility = Workshop.Editor.VisibilityType.Private;
            editor.Folder = abPath_local + "/" + json.folderName;
            editor.PreviewImage = abPath_local + "/" + json.folderName + "/pic.png";

            // While the workshop legal agreement is still pending, the overlay opens the item's
            // page instead of publishing.
            if (editor.NeedToAgreeToWorkshopLegal)
            {
                Debug.Log("NeedToAgreeToWorkshopLegal================");
                string url = string.Format("steam://url/CommunityFilePage/{0}", editor.Id);
                Client.Instance.Overlay.OpenUrl(url);
            }
            else
            {
                editor.Publish();
                Debug.Log("after publish new item:" + editor.Id + editor.Title);
            }
        }

        protected override void Action_LeftRight(int result)
        {
            base.Action_LeftRight(result);

            WorkshopHelp.modKind = categoryIndex;
            cellIndex = 0;
        }

        protected override void Toggle_OnValueChanged(bool isOn)
        {
            base.Toggle_OnValueChanged(isOn);
            WorkshopHelp.modKind = categoryIndex;
        }

        bool showPublishingMsgBox;
        protected override void Update()
        {
            base.Update();

            //publish

            if (editor != null)
            {
                // showPublishingMsgBox makes the wait box open only once, and the result message
                // appear only once per publish.
                if (editor.Publishing)
                {
                    print("editor.Progress:" + editor.Progress + "  " + editor.BytesUploaded + "/" + editor.BytesTotal);
                    if (!showPublishingMsgBox)
                    {
                        print("showPublishingMsgBox");
                        string s = MsgTips.Dic["workshop_waitForPublishing"];
                        MsgBoxMgr.ShowMsg_1or2Btn(s, true);
                        MsgBoxMgr.ActiveBtn(false);

                        showPublishingMsgBox = true;
                    }
                }
                else
                {
                    if (showPublishingMsgBox)
                    {
                        showPublishingMsgBox = false;
                        MsgBoxMgr.ActiveBtn(true);
                        MsgBoxMgr.Close();
                        // Success needs progress above 0.9999 and every byte sent. For example,
                        // 0.99995 with 1000/1000 bytes passes, while 1.0 with 999/1000 bytes
                        // fails.
                        if (editor.Progress > 0.9999 && editor.BytesUploaded == editor.BytesTotal)
                        {
                            print("publish to workshop succ,id:" + editor.Id);
                            // Uses the item selected at this moment and stamps the new id only if
                            // that item has none yet.
                            DataJson json = GetSelectedObj();
                            if (editor.Id > 0 && json.id == 0)
                            {
                                json.id = editor.Id;
                                string str = JsonUtility.ToJson(json);
                                // Writing the id into data.json makes a later publish of the same
                                // folder hit the already-published check.
                                File.WriteAllText(editor.Folder + "/data.json", str, System.Text.Encoding.UTF8);

                                ReloadData(cellIndex);
                            }
                            else
                            {
                                Debug.LogError("error!" + editor.Id + " " + json.id);
                            }

                            string s = MsgTips.Dic["workshop_publishComplete"];
                            MsgBoxMgr.ShowMsg_0Btn(s);

                        }
                        else
                        {
                            print("publish to workshop failed");
                            string s = MsgTips.Dic["workshop_publishNotComplete"];
                            MsgBoxMgr.ShowMsg_0Btn(s);
                        }
                    }
                }
            }
        }

        protected override string GetCategoryName(int index)
        {
            switch (index)
            {
                case 0: return MsgTips.Dic["workshop_Facade"];
                case 5: return MsgTips.Dic["workshop_DualWield"];
                case 6: return MsgTips.Dic["workshop_ThrowingKnife"];
            }

            // The other kinds reuse weapon titles, offset by one: index 1 reads
            // WeaponSkill.ListAll[0], and index 4 reads ListAll[3].
            return WeaponSkill.ListAll[index - 1][0].weaponTitle;
        }

        protected override void SetCell(Transform cellRoot, DataJson json)
        {
            // Cell children are laid out as 0 title, 1 description, 2 preview image, 3 equipped
            // mark and 4 id.
            cellRoot.GetChild(0).GetComponent<Text>().text = json.title;
            cellRoot.GetChild(1).GetComponent<Text>().text = json.description;

            int modKind = WorkshopHelp.GetDataJsonType(json.type);

            string folderName = string.Empty;
            string url = string.Empty;
            bool bSelected = false;
            if (UI_WorkshopMenu.isWorkshopOrLocal)
            {
                folderName = json.id.ToString();
                url = WorkshopHelp.SteamWorkshopPath + "/" + json.id;
                // Turns backslashes into forward slashes so the URL uses only one kind of
                // separator.
                url = url.Replace("\\", "/");
                if (DataMgr.Instance.HeroProperty.dicModSelected.ContainsKey(modKind))
                {
                    bSelected = (json.id.ToString() == DataMgr.Instance.HeroProperty.dicModSelected[modKind]);
                }
            }
            else
            {
                folderName = json.folderName;
                url = abPath_local + "/" + json.folderName;
                if (DataMgr.Instance.HeroProperty.dicModSelected.ContainsKey(modKind))
                {
                    bSelected = (json.folderName == DataMgr.Instance.HeroProperty.dicModSelected[modKind]);
                }
            }
            cellRoot.GetChild(3).gameObject.SetActive(bSelected);

            cellRoot.GetChild(4).GetComponent<Text>().text = json.id.ToString();

            //load image
            RawImage img = cellRoot.GetChild(2).GetComponent<RawImage>();
            // Each cell starts its own coroutine to load its preview image.
            StartCoroutine(WorkshopHelp.SetImage(folderName, url, img));
        }

        protected override void ShowInfoDetail(DataJson obj)
        {
        }


        protected override int GetObjId(DataJson obj)
        {
            return (int)obj.id;
        }

        public void Btn_Publish()
        {
            Action_Button4();
        }
    }

    /// <summary>
    /// Filled by JsonUtility from a mod's data.json. An id of 0 means the mod has not been
    /// published yet.
    /// </summary>
    public class DataJson
    {
        public string folderName;

        public ulong id;
        public string title;
        public string description;
        public string type;
        public string guid;
    }
}
