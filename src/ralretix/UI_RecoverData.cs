/*
 * Backup-restore screen that lists the current user's backups as one unnamed category. On button 1
 * it asks for confirmation and then copies the chosen backup over the local data. After the copy
 * it drops the cached owned-item list and re-runs DataMgr.Instance.Init so the restored files are
 * loaded. Any exception is logged, and a failure box is shown instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace ralretix
{
    /// <summary>
    /// 恢复备份数据
    /// </summary>
    public class UI_RecoverData : UI_Standard<string>
    {
        public Text txtInfo;

        protected override List<List<string>> GetData()
        {
            var files = Common.GetBackUp(ConstData.localPath_backup + ConstData.UserID.ToString() + "/");

            var listcy = new List<List<string>>();
            listcy.Add(files);
            return listcy;
        }

        protected override void SetCell(Transform cellRoot, string obj)
        {
            var cell_name = cellRoot.GetChild(0);
            var cell_date = cellRoot.GetChild(1);

            //格式化日期
            var chars = obj.ToCharArray();
            // Positions 2 and 5 become dashes and positions 11 and 14 become colons, so each
            // backup name needs at least 15 characters. The result goes in the name column, and
            // the second column is cleared.
            chars[2] = chars[5] = '-';
            chars[11] = chars[14] = ':';
            var everydate = new string(chars);

            cell_name.GetComponent<Text>().text = everydate;
            cell_date.GetComponent<Text>().text = string.Empty;
        }
        protected override void ShowInfoDetail(string obj)
        {
        }

        protected override string GetCategoryName(int index)
        {
            return string.Empty;
        }

        protected override void Action_Button1()
        {
            base.Action_Button1();

            MsgBoxMgr.ShowMsg_1or2Btn("确定恢复数据？", false, (int n) =>
            {
                // Only button 1 restores; any other answer closes the box with nothing changed.
                if (n == 1)
                {
                    try
                    {
                        var str = GetSelectedObj();
                        //a.复制其下所有文件
                        Common.CopyFilesTo(ConstData.localPath_backup + ConstData.UserID.ToString() + "/" + str,
                          ConstData.localPath, ConstData.UserID.ToString());

                        //b.刷新数据
                        Item.listItemsOwned = null;
                        DataMgr.Instance.Init();

                        //c.弹窗恢复成功
                        MsgBoxMgr.ShowMsg_1or2Btn("恢复数据成功!");
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e.Message);
                        MsgBoxMgr.ShowMsg_1or2Btn("恢复数据失败!");
                    }
                }
            });
        }
    }
}
