using System.IO;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// M1: the cloud save. On quit the game uploads its save files (NetServer.SaveCloud_IfNeed); at
    /// start-up (DataMgr.InitData_ForSteam, as UI_FirstScene runs it) it finds a newer save in the
    /// cloud, asks, and on OK writes it back before the tables load. The server is the stand-in
    /// CloudSave server on this machine, at the address the run gives the game (CLOUD_SAVE_URL).
    /// </summary>
    public class NetCloudTests : WorldTest
    {
        readonly string saves;

        public NetCloudTests()
        {
            // ConstData.localPath was fixed when the game's code loaded: this run's saves go there.
            saves = Path.GetFullPath(ConstData.localPath);
            Application.SetDataRoot(GameStatics.ProcessRoot);
            if (Directory.Exists(saves)) Directory.Delete(saves, true);
            new Facepunch.Steamworks.Client(991780);
            ConstData.SetUserId(Facepunch.Steamworks.Client.Instance.SteamId);
            CloudSave.CloudSaveServer.Start(GameStatics.CloudPort);
            CloudSave.CloudSaveServer.Clear();
        }

        public override void Dispose()
        {
            CloudSave.CloudSaveServer.Clear();
            CloudSave.CloudSaveServer.Stop();
            if (Directory.Exists(saves)) Directory.Delete(saves, true);
            base.Dispose();
        }

        static MsgBox box;

        /// <summary>The title scene's part in the start-up: DataMgr, the title menu (its sync overlay) and the message box.</summary>
        static void TitleScene()
        {
            WorldScene.Load("_ui_firstScene", () =>
            {
                var dm = new GameObject("DataMgr");
                dm.AddComponent<DataMgr>();
                dm.AddComponent<Setting_Input>();
                dm.AddComponent<JoyStickMapping>();
                var canvas = new GameObject("Canvas").transform;
                var menu = WorldScene.Child<UI_FirstScene>(canvas, "Menu");
                menu.enabled = false;
                menu.btnsRoot = WorldScene.Child<RectTransform>(menu.transform, "Btns");
                WorldScene.Child<Button>(menu.btnsRoot, "Btn_EnterGame");
                menu.imgBtnSelected = WorldScene.Child<Image>(menu.transform, "ImgSelected");
                WorldScene.Child<Image>(menu.imgBtnSelected.transform, "Marker");
                menu.imgBgSync = WorldScene.Child<Image>(canvas, "imgBgSync");
                WorldScene.Child<Text>(menu.imgBgSync.transform, "txtSync");
                menu.imgBgSync.gameObject.SetActive(false);
                box = WorldScene.MessageBox();
            });
        }

        static void StartUp()
        {
            NetServer.isLoading = true;
            DataMgr.Instance.StartCoroutine(DataMgr.Instance.InitData_ForSteam());
        }

        static void Press(KeyCode key)
        {
            Input.SetKey(key, true);
            PlayerLoop.Frame();
            Input.SetKey(key, false);
            PlayerLoop.Frame();
        }

        [Fact]
        public void SaveGoesUpOnQuitAndComesBackOnAnotherMachine()
        {
            TitleScene();
            DataMgr.Instance.Init();
            int money = Item.GetItemCount(10001);
            Item.ChangeItemCount(10001, 500, false);
            DataHandle.SaveAll();

            NetServer.SaveCloud_IfNeed();
            Assert.True(RunUntilNet(() => NetServer.uploadState != 3), "upload finished");
            Assert.True(NetServer.uploadState == 1, "uploaded: " + NetServer.uploadState + "\n" + Errors + log);
            string stamp; byte[] data;
            Assert.True(CloudSave.CloudSaveServer.TryGet(ConstData.UserID.ToString(), out stamp, out data));
            Assert.Equal(ConstData.arrKeys.Length + 1, stamp.Split(',').Length);

            // Another machine: no local saves; the game starts from scratch.
            PlayerLoop.Reset();
            GameStatics.Restore();
            Application.SetDataRoot(GameStatics.ProcessRoot);
            Directory.Delete(saves, true);
            new Facepunch.Steamworks.Client(991780);
            ConstData.SetUserId(Facepunch.Steamworks.Client.Instance.SteamId);
            TitleScene();
            StartUp();
            Assert.True(RunUntilNet(() => box.gameObject.activeSelf), "asks whether to download the cloud save");
            Assert.True(NetServer.isLoading);
            Press(KeyCode.Return);
            Assert.True(RunUntilNet(() => !NetServer.isLoading), "download finished");
            Assert.True(File.Exists(ConstData.localStampFilePath));
            Assert.Equal(stamp, File.ReadAllText(ConstData.localStampFilePath));
            PlayerLoop.Frames(5);
            Assert.Equal(money + 500, Item.GetItemCount(10001));
        }
    
        /// <summary>Saves progress (500 money) locally and uploads it, as quitting does.</summary>
        static void PlayAndQuit()
        {
            DataMgr.Instance.Init();
            Item.ChangeItemCount(10001, 500, false);
            DataHandle.SaveAll();
            NetServer.SaveCloud_IfNeed();
            Assert.True(RunUntilNet(() => NetServer.uploadState != 3), "upload finished");
        }

        [Fact]
        public void NoDownloadWhenTheLocalSaveIsNewerOrThePlayerDeclines()
        {
            TitleScene();
            PlayAndQuit();
            Assert.Equal(1, NetServer.uploadState);

            // Same machine, later start: the local stamp equals the cloud's, so nothing is asked.
            TitleScene();
            StartUp();
            Assert.True(RunUntilNet(() => !NetServer.isLoading), "start-up check finished");
            Assert.False(box.gameObject.activeSelf);

            // A newer cloud save (made elsewhere) is offered; the player says no and keeps the local one.
            string local = File.ReadAllText(ConstData.localStampFilePath);
            string[] parts = local.Split(',');
            parts[0] = (long.Parse(parts[0]) + 1000).ToString();
            string stamp; byte[] data;
            CloudSave.CloudSaveServer.TryGet(ConstData.UserID.ToString(), out stamp, out data);
            var form = new WWWForm();
            form.AddBinaryData("FileInfo", System.Text.Encoding.ASCII.GetBytes(string.Join(",", parts)), ConstData.UserID + "_info", "application/octet-stream");
            form.AddBinaryData("fileData", new byte[data.Length], ConstData.UserID + "_data", "application/octet-stream");
            var w = new WWW("http://127.0.0.1:" + GameStatics.CloudPort + "/api/values", form);
            Assert.True(RunUntilNet(() => w.isDone));
            TitleScene();
            StartUp();
            Assert.True(RunUntilNet(() => box.gameObject.activeSelf), "asks");
            Press(KeyCode.Escape);
            Assert.True(RunUntilNet(() => !NetServer.isLoading));
            Assert.Equal(local, File.ReadAllText(ConstData.localStampFilePath));
            PlayerLoop.Frames(5);
            Assert.True(Item.GetItemCount(10001) >= 500, "local money kept: " + Item.GetItemCount(10001));
        }

        [Fact]
        public void ServerDownAtStartUpMeansNoUploadThisRun()
        {
            CloudSave.CloudSaveServer.Stop();
            TitleScene();
            StartUp();
            Assert.True(RunUntilNet(() => !NetServer.isLoading), "start-up gives up on the cloud");
            Assert.False(box.gameObject.activeSelf);
            CloudSave.CloudSaveServer.Start(GameStatics.CloudPort);

            DataMgr.Instance.Init();
            DataHandle.SaveAll();
            NetServer.SaveCloud_IfNeed();
            PlayerLoop.Frames(5);
            Assert.Equal(0, NetServer.uploadState);
            Assert.True(File.Exists(ConstData.localStampFilePath), "the local stamp is still written");
            string stamp; byte[] data;
            Assert.False(CloudSave.CloudSaveServer.TryGet(ConstData.UserID.ToString(), out stamp, out data));
        }
    }
}
