/*
 * Supplies UI_Standard with the data for a stage-selection list. There is a single category with
 * one StageData per entry in Common.listAllSceneNames. Each stage is unlocked once the hero's
 * StageReached is greater than its index. Cells show the title or a shared locked label. The
 * detail panel shows the text plus a sprite loaded from Resources, or sprLocked for a locked
 * stage. Confirming an unlocked stage asks first; on agreement it saves progress 0, closes all
 * navigation and loads that scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using InControl;
using I2.Loc;

namespace ralretix {
    //选择关卡
    public class UI_SelectStage : UI_Standard<UI_SelectStage.StageData> {
        [Space]
        public Image img;
        public Text txtDetail;
        public Sprite sprLocked;

        protected override string GetCategoryName(int index) {
            return (LocalizedString)"firstScene/selectStage";
        }

        protected override List<List<StageData>> GetData() {
            List<List<StageData>> data = new List<List<StageData>>();
            List<StageData> lstStateDatas = new List<StageData>();
            for (int i = 0; i < Common.listAllSceneNames.Count; i++) {
                // Ids start at 10001, so i = 0 gives "10001". That id keys the title, the detail
                // and the "stage/10001" sprite. With StageReached 2, stages 0 and 1 are unlocked.
                string key_id = (i + 10000 + 1).ToString();
                string title = "firstScene/stage/titles/" + key_id;
                string detail = "firstScene/stage/details/" + key_id;
                lstStateDatas.Add(new StageData { stageId = int.Parse(key_id), title = (LocalizedString)title, detail = (LocalizedString)detail, bActived = DataMgr.Instance.HeroProperty.StageReached > i });
            }
            data.Add(lstStateDatas);
            return data;
        }

        protected override void SetCell(Transform tfCell, StageData obj) {
            Text txt = tfCell.GetChild(0).GetComponent<Text>();
            Text txtLevelDesc = tfCell.GetChild(1).GetComponent<Text>();
            txtLevelDesc.gameObject.SetActive(false);
            if (obj.bActived) {
                txt.text = obj.title;
                txt.color = new Color(1, 1, 1, 0.8f);
            } else {
                LocalizedString titleLocked = "firstScene/stage/locked";
                txt.text = titleLocked;
                txt.color = new Color(1, 1, 1, 0.5f);
            }
        }
        /// <summary>
        /// The sprite path comes from stageId, matching the id used for the text keys.
        /// </summary>
        protected override void ShowInfoDetail(StageData obj) {
            if (obj.bActived) {
                txtDetail.text = obj.detail;
                string resName = "stage/" + obj.stageId;
                Sprite spr = Resources.Load<Sprite>(resName);
                img.sprite = spr;
            } else {
                txtDetail.text = string.Empty;
                img.sprite = sprLocked;
            }
        }
        /// <summary>
        /// Locked stages ignore confirm. The scene loaded is the first name in the row at
        /// cellIndex. The reset and load run only when the dialog answers with 1.
        /// </summary>
        protected override void Action_Button1() {
            if (!GetSelectedObj().bActived) return;

            base.Action_Button1();
            string name = Common.listAllSceneNames[cellIndex][0];
            LocalizedString msg = "msg/warning/lossStage";
            MsgBoxMgr.ShowMsg_1or2Btn(msg, false, (int id) => {
                if (id == 1) {
                    HeroProperty.SaveGameProgress(0);
                    Navigate_CloseAll();
                    SceneManager.LoadScene(name);
                }
            });
        }
        public class StageData {
            public int stageId;
            public string title;
            public string detail;
            public bool bActived;
        }
    }
}
