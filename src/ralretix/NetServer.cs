/*
 * Keeps the player's local save files in step with a cloud save server over HTTP. At launch,
 * LoadFromCloud_IfNeed fetches the server's stamp and compares its timestamp with the local stamp
 * file. If the player confirms, it downloads one concatenated data blob, which DealWhithLoadedFile
 * splits back into one file per key. On save, SaveCloud_IfNeed concatenates the local files and
 * writes a fresh stamp, then posts stamp and data unless offline or the launch sync failed. A
 * stamp is the UTC ticks followed by each file's byte length in ConstData.arrKeys order,
 * comma-separated; the Steam storage methods use the same format.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Facepunch.Steamworks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;



namespace ralretix
{
    // 存档文件 云同步
    public class NetServer
    {
        /// <summary>
        /// Every exit path of the launch sync clears this: offline, request error, timeout, no
        /// cloud file, declined prompt, or finished download.
        /// </summary>
        public static bool isLoading = false;
        /// <summary>
        /// Once set, SaveCloud_IfNeed only rewrites the local stamp and never uploads, and nothing
        /// in this class resets the flag.
        /// </summary>
        static bool isLaunchHasNoInternetOrInternetError=false;

        /// <summary>
        /// UploadFile leaves this at 1 or 2 and does not return it to 0.
        /// </summary>
        public static int uploadState; // 0:检查结束(可以自由操作) 1:上传成功 2:上传失败 3:正在上传

        /// <summary>
        /// True only while the download confirmation box is open.
        /// </summary>
        public static bool IsShowingMsgBox;

        // 远程文件路径
        const string stampFilePath_remote = "/save/stamp";
        /// <summary>
        /// Used only by the Steam remote storage methods, alongside the stamp path above.
        /// </summary>
        const string dataFilePath_remote = "/save/data";

        // 云存档服务器地址：环境变量CLOUD_SAVE_URL，默认本机
        static readonly string ip = Environment.GetEnvironmentVariable("CLOUD_SAVE_URL") ?? "http://127.0.0.1:8090/";

        #region 使用游戏服务器的 存档
        /// <summary>
        /// Offline, or after a failed or declined launch sync, only the local stamp is refreshed.
        /// Otherwise the files are concatenated and uploaded.
        /// </summary>
        public static void SaveCloud_IfNeed()
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                SaveToCloud(true);
                return;
            }
            if (!isLaunchHasNoInternetOrInternetError)
            {
                uploadState = 3;
                SaveToCloud();
            }
            else
            {
                SaveToCloud(true);
            }
        }

        /// <summary>
        /// True only while the stamp request is in flight; TimeoutDispose reads it to decide
        /// whether the launch sync hung.
        /// </summary>
        static bool isBlock = false;
        // 将本地的文件 上传至服务器
        private static void SaveToCloud(bool onlyCreateStampFile = false)
        {
            // Without a Steam client this returns before touching uploadState or the stamp file.
            if (Facepunch.Steamworks.Client.Instance == null)
            {
                return;
            }

            uploadState = 3;
            var listTotalBytes = new List<byte>();
            // Example: two keys whose files are 120 and 4096 bytes produce "<ticks>,120,4096".
            string stampCloud = DateTime.Now.ToUniversalTime().Ticks.ToString();

            foreach (var item in ConstData.arrKeys)
            {
                string path = ConstData.localPath + ConstData.UserID + item;
                // A single missing file aborts the whole save with uploadState 0, leaving the old
                // stamp and uploading nothing.
                if (!File.Exists(path))
                {
                    uploadState = 0;
                    return;
                }
                var bytes = System.IO.File.ReadAllBytes(path);
                int l = bytes.Length;
                stampCloud += "," + l;
                listTotalBytes.AddRange(bytes);
            }
            Debug.Log("create stamp:" + stampCloud + "  " + DateTime.Now.ToUniversalTime());
            // The local stamp is written before the upload is attempted, so after a failed upload
            // the local ticks are newer than the cloud's. The next launch check then returns 2 and
            // downloads nothing.
            System.IO.File.WriteAllText(ConstData.localStampFilePath, stampCloud);

            if (onlyCreateStampFile)
            {
                uploadState = 0;
            }
            else
            {
                UploadGameSaveFiles(stampCloud, listTotalBytes);
            }
        }

        // 生成 用于上传 或 替换本地的 文件内容
        public static void CreateFileContentAndStamp(out string stamp, out List<byte> listData)
        {
            // Builds the same stamp and blob as SaveToCloud but without the existence check, so
            // File.ReadAllBytes throws if a file is missing. It also leaves the stamp file on disk
            // untouched.
            listData = new List<byte>();
            string tmp = DateTime.Now.ToUniversalTime().Ticks.ToString();
            foreach (var item in ConstData.arrKeys)
            {
                string path = ConstData.localPath + ConstData.UserID + item;
                var bytes = System.IO.File.ReadAllBytes(path);
                int l = bytes.Length;
                tmp += "," + l;
                listData.AddRange(bytes);
            }
            Debug.Log("create stamp:" + tmp + "  " + DateTime.Now.ToUniversalTime());
            stamp = tmp;
        }

        // 如有存档云服从下载
        public static void LoadFromCloud_IfNeed()
        {
            // Going offline marks the launch as failed, so later saves in this session stay local.
            if (Facepunch.Steamworks.Client.Instance == null)
            {
                return;
            }
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                isLoading = false;
                isLaunchHasNoInternetOrInternetError = true;
            }
            else
            {
                // 10秒超时 无返回
                Coroutine coroLoad = DataMgr.Instance.StartCoroutine(Coro_LoadFromCloud());
                // The timeout runs alongside the load; both coroutines are hosted by
                // DataMgr.Instance.
                DataMgr.Instance.StartCoroutine(TimeoutDispose(coroLoad, 10));
            }
        }
        /// <summary>
        /// After timeout seconds, a still-pending stamp request is stopped, the launch is marked
        /// failed and a message box is shown. The data download in LoadData starts after isBlock is
        /// cleared, so this timeout does not cover it.
        /// </summary>
        private static IEnumerator TimeoutDispose(Coroutine coro, float timeout)
        {
            yield return new WaitForSeconds(timeout);
            if (isBlock)
            {
                Debug.LogError("isBlockint! so stop it. ");
                DataMgr.Instance.StopCoroutine(coro);
                isLoading = false;
                isLaunchHasNoInternetOrInternetError = true;
                MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["net_timeout"],true);
            }
            else
            {
                Debug.Log("not blocking.so do nothing.");
            }
        }

        private static IEnumerator Coro_LoadFromCloud()
        {
            string urlStamp = ip + "api/cloud/" + ConstData.UserID;
            Debug.Log("urlStamp: " + urlStamp);
            // ~~~注意加载不到云数据时，不要覆盖本地
            isBlock = true;
            // WWW issues a GET, and yielding it suspends the coroutine until the response or an
            // error arrives.
            WWW w = new WWW(urlStamp);
            yield return w;
            isBlock = false;
            if (!string.IsNullOrEmpty(w.error))
            {
                Debug.LogError("isLaunchWhenHasNoInternet==true " + w.error);
                isLaunchHasNoInternetOrInternetError = true;

                isLoading = false;
                yield break;
            }

            Debug.Log("Finish loading stamp file:" + w.text);

            // A reply containing FileNotExist means there is no cloud save: local files are kept
            // and the launch is not marked failed, so saves will upload.
            if (w.text.Contains("FileNotExist"))
            {
                isLoading = false;
                yield break;
            }

            string strStampCloud = w.text;
            // Quotes are stripped so a JSON-quoted reply splits into the same fields as a bare
            // stamp.
            if (strStampCloud.Contains("\""))
            {
                strStampCloud = strStampCloud.Replace("\"", string.Empty);
            }

            // show tips
            Text cloudSyncTips = UI_FirstScene.Instance.imgBgSync.transform.GetComponentInChildren<Text>();

            // This relies on UI_FirstScene.Instance and its imgBgSync child having a Text, fetched
            // just above.
            int checkResult = CheckStamp_IfNeedSync(strStampCloud);
            if (checkResult == 1)
            {
                // Alpha 0 hides the sync tip while the prompt is shown; accepting the prompt
                // restores it to 1.
                cloudSyncTips.color = new Color(0.8f, 0.8f, 0.8f, 0);
                string str = MsgTips.SpecialValueByKey(MsgTips.StrUsedBeforeXML.cloud_IfDownloadFromCloud);
                IsShowingMsgBox = true;
                // A callback value of 1 starts the download. Any other value keeps the local files
                // and marks the launch failed, so no upload replaces the newer cloud copy this
                // session.
                MsgBoxMgr.ShowMsg_1or2Btn(str, false, (ok) =>
                {
                    if (ok == 1)
                    {
                        DataMgr.Instance.StartCoroutine(LoadData(strStampCloud));
                        cloudSyncTips.color = new Color(0.8f, 0.8f, 0.8f, 1);
                        IsShowingMsgBox = false;
                    }
                    else
                    {
                        isLoading = false;
                        isLaunchHasNoInternetOrInternetError = true;
                        IsShowingMsgBox = false;
                    }
                });
            }
            else
            {
                // Results 0 and 2 leave the flag clear so saves upload normally. A malformed cloud
                // stamp (-1) blocks uploads for the session.
                isLoading = false;
                if (checkResult == -1)
                {
                    isLaunchHasNoInternetOrInternetError = true;
                }
            }
        }

        // cloud's stamp 时间 vs  local stamp 时间
        // 返回1,同步
        // 返回0,不考虑
        // 返回2,正常覆盖上传
        private static int CheckStamp_IfNeedSync(string strStampCloud)
        {
            // Returns -1 when the stamp has fewer than arrKeys.Length + 1 fields. Only the leading
            // ticks are compared: local 100 against cloud 200 returns 1, equal returns 0, and
            // local newer returns 2. long.Parse throws on a non-numeric field.
            string[] arr = strStampCloud.Split(',');

            // 文件数量错误
            if (arr.Length < ConstData.arrKeys.Length + 1)
            {
                Debug.LogError("Error:the cloud has error stamp file:" + strStampCloud);
                return -1;
            }

            // 有本地文件
            if (File.Exists(ConstData.localStampFilePath))
            {
                string strStampLocal = File.ReadAllText(ConstData.localStampFilePath);
                Debug.Log("local stamp:" + strStampLocal);
                // Byte lengths are ignored here; matching ticks alone count as in sync.
                long ticksLocal = long.Parse(strStampLocal.Split(',')[0]);
                long ticksCloud = long.Parse(arr[0]);
                if (ticksLocal == ticksCloud)
                {
                    Debug.LogWarning("cloud stamp is same with local!so not need to load.");
                    return 0;
                }
                else if (ticksLocal < ticksCloud)// 参考cloud的文件
                {
                    return 1;
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                // 本地没有文件，正常参考cloud的文件
                // to load from cloud
                return 1;
            }
        }

        private static IEnumerator LoadData(string strStampCloud)
        {
            // The blob comes from api/values, while the stamp came from api/cloud.
            string urlData = ip + "api/values/" + ConstData.UserID;

            WWW w = new WWW(urlData);
            yield return w;

            if (!string.IsNullOrEmpty(w.error))
            {
                Debug.LogError(w.error);
                // On error no file is touched; isLoading is cleared on both paths below.
                isLaunchHasNoInternetOrInternetError = true;
            }
            else
            {
                var listData = new List<byte>(w.bytes);
                byte[] b = w.bytes;

                DealWhithLoadedFile(strStampCloud, listData);
            }
            isLoading = false;
        }

        // 分割存档数据
        public static void DealWhithLoadedFile(string strStamp, List<byte> listData)
        {
            // An existing save directory is first copied whole to a backup folder suffixed with
            // local time (yy_MM_dd_HH_mm_ss). The stamp file is written only after every file is
            // split out, so an exception midway leaves the previous stamp in place.
            string[] arr = strStamp.Split(',');

            //根据示文件存档目录是否存在，而创建/取消创建服务器文件存档目录
            if (!Directory.Exists(ConstData.localPath))
            {
                Directory.CreateDirectory(ConstData.localPath);
            }
            else
            {
                // 备份文件
                Debug.Log("backup local data before replaced by cloud data. ");
                string backupTime = DateTime.Now.ToString("yy_MM_dd_HH_mm_ss");
                Common.CopyDir(ConstData.localPath, ConstData.localPath_backup + backupTime);
            }

            int start = 0;
            // Field i is the length of file arrKeys[i - 1], and start is its offset in the blob.
            // Example with three keys and stamp "t,10,20,30": the first file gets bytes 0–9, the
            // second gets 10–29, and the third starts at 30 with its length set by the rule below.
            for (int i = 1; i < arr.Length && i <= ConstData.arrKeys.Length; i++)
            {
                // 最后一个文件 大小可能有误差  
                int cout = int.Parse(arr[i]);
                // For the last key, the stamp's length is replaced by 77 when the field starts
                // with "77" and by 81 otherwise, so "30" yields 81.
                if (i == ConstData.arrKeys.Length)
                {
                    if (arr[i].StartsWith("77"))
                    {
                        cout = 77;
                    }
                    else
                    {
                        cout = 81;
                    }
                }

                // The bounds check on listData.Count means a short blob produces truncated files
                // instead of an exception.
                var listBytes = new List<byte>();
                for (int j = start; j < listData.Count && j < start + cout; j++)
                {
                    listBytes.Add(listData[j]);
                }
                string path = ConstData.localPath + ConstData.UserID + ConstData.arrKeys[i - 1];
                System.IO.File.WriteAllBytes(path, listBytes.ToArray());

                start += cout;
            }

            // 将 时间戳文件 写入本地
            System.IO.File.WriteAllText(ConstData.localStampFilePath, strStamp);
            Debug.Log("deal with loaded file succ!");
        }

        private static void UploadGameSaveFiles(string strStamp, List<byte> listData)
        {
            string URL = ip + "api/values";
            // Both form parts are named after the user: "<UserID>_info" for the stamp and
            // "<UserID>_data" for the blob.
            string fileNameStamp = ConstData.UserID + "_info";
            string fileNameData = ConstData.UserID + "_data";

            Debug.Log("fileNameInfo:" + fileNameStamp);

            // The stamp holds only digits and commas, so ASCII encodes it without loss.
            byte[] bufferStamp = Encoding.ASCII.GetBytes(strStamp);
            Debug.Log("---bufferStamp.Length:" + bufferStamp.Length);

            DataMgr.Instance.StartCoroutine(UploadFile(URL, fileNameStamp, fileNameData, bufferStamp, listData.ToArray()));
        }

        private static IEnumerator UploadFile(string URL, string fileNameStamp, string fileNameData, byte[] bytesStamp,
            byte[] bytesData)
        {
            WWWForm form = new WWWForm();

            form.AddBinaryData("FileInfo", bytesStamp, fileNameStamp, "application/octet-stream");
            form.AddBinaryData("fileData", bytesData, fileNameData, "application/octet-stream");

            WWW w = new WWW(URL, form);
            yield return w;

            // Any transport or HTTP error reported by WWW counts as a failed upload.
            if (!string.IsNullOrEmpty(w.error))
            {
                Debug.LogError(w.error);
                uploadState = 2;
            }
            else
            {
                Debug.Log("Finished Uploading fileInfo:" + fileNameStamp);
                uploadState = 1;
            }
        }

        #endregion

        #region Steam存档 测试中  未使用

        /// <summary>
        /// Writes the stamp text and the concatenated blob to two fixed remote paths, in the same
        /// format the HTTP upload uses.
        /// </summary>
        private static void SaveToSteamCloud(string strInfo, List<byte> listData)
        {
            // http://steamworks.github.io/storage/
            
            var remote = Facepunch.Steamworks.Client.Instance.RemoteStorage;

            var file = remote.CreateFile(stampFilePath_remote);
            file.WriteAllText(strInfo, null);

            var file2 = remote.CreateFile(dataFilePath_remote);
            file2.WriteAllBytes(listData.ToArray());

            Debug.Log("upload to steam cloud succ!");
        }

        /// <summary>
        /// Synchronous counterpart of the HTTP launch sync. It downloads only when the cloud ticks
        /// are strictly newer, without a prompt or a backup, and uses every stamp length exactly as
        /// written.
        /// </summary>
        public static void LoadFromSteamCloud()
        {
            if (Facepunch.Steamworks.Client.Instance == null)
            {
                return;
            }
            var remote = Facepunch.Steamworks.Client.Instance.RemoteStorage;
            // Both remote files must exist; otherwise local data is left alone.
            if (!remote.FileExists(stampFilePath_remote) || !remote.FileExists(dataFilePath_remote))
            {
                Debug.Log("cloud has no data!");
                return;
            }

            string strStampCloud = remote.ReadString(stampFilePath_remote, null);
            Debug.Log("cloud stamp:" + strStampCloud);

            // 通过 时间戳 来判断 是否更新本地文件
            string[] arr = strStampCloud.Split(',');

            // 文件数量错误
            if (arr.Length < ConstData.arrKeys.Length + 1)
            {
                Debug.LogError("stamp error:" + strStampCloud);
                return;
            }

            // 有本地文件
            if (File.Exists(ConstData.localStampFilePath))
            {
                string strStampLocal = File.ReadAllText(ConstData.localStampFilePath);
                Debug.Log("local stamp:" + strStampLocal);

                long ticksLocal = long.Parse(strStampLocal.Split(',')[0]);
                var timeLocal = new DateTime(ticksLocal);
                long ticksCloud = long.Parse(arr[0]);
                var timeCloud = new DateTime(ticksCloud);
                // Comparing DateTimes built from raw ticks is the same as comparing the ticks.
                if (timeLocal >= timeCloud)
                {
                    Debug.LogWarning("cloud data is same or older than local!so not need load.");
                    return;
                }
            }

            if (!Directory.Exists(ConstData.localPath))
            {
                Directory.CreateDirectory(ConstData.localPath);
            }

            byte[] b = remote.ReadBytes(dataFilePath_remote);
            var listData = new List<byte>(b);

            int start = 0;
            // This loop runs over every stamp field, with no cap at arrKeys.Length and no
            // last-file adjustment.
            for (int i = 1; i < arr.Length; i++)
            {
                int cout = int.Parse(arr[i]);

                var listBytes = new List<byte>();
                for (int j = start; j < listData.Count && j < start + cout; j++)
                {
                    listBytes.Add(listData[j]);
                }
                string path = ConstData.localPath + ConstData.UserID + ConstData.arrKeys[i - 1];
                System.IO.File.WriteAllBytes(path, listBytes.ToArray());

                start += cout;
            }

            // 将 时间戳文件 写入本地
            System.IO.File.WriteAllText(ConstData.localStampFilePath, strStampCloud);
            Debug.Log("download from cloud succ!");
        }

        public static void ClearCloudData()
        {
            if (Facepunch.Steamworks.Client.Instance == null)
            {
                return;
            }
            var remote = Facepunch.Steamworks.Client.Instance.RemoteStorage;
            // Deletes every file in this app's Steam remote storage, not only the two save paths.
            foreach (var file in remote.Files)
            {
                file.Delete();
            }
        }

        #endregion
    }
}
