using System.IO;
using System.Linq;
using ralretix;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The cloud save, on the program's title (start/Scenes.cs). Quitting from it uploads the
    /// save files (UI_FirstScene.SaveBeforeQuit → NetServer.SaveCloud_IfNeed); at start-up, once a
    /// key skips the intro movie, the title checks the cloud (DataMgr.InitData_ForSteam), finds a
    /// newer save, asks, and on OK writes it back before the tables load. The server is the
    /// stand-in CloudSave server on this machine, at the address the run gives the game (CLOUD_SAVE_URL).
    /// </summary>
    public class NetCloudTests : WorldTest
    {
        readonly string saves;
        readonly Start.Commands commands = new Start.Commands(TextWriter.Null, false);

        public NetCloudTests()
        {
            // ConstData.localPath was fixed when the game's code loaded: this run's saves go there.
            saves = Path.GetFullPath(ConstData.localPath);
            Application.SetDataRoot(GameStatics.ProcessRoot);
            if (Directory.Exists(saves)) Directory.Delete(saves, true);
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

        void Type(params string[] lines)
        {
            foreach (var line in lines) commands.Run(line);
        }

        /// <summary>The download question is on screen.</summary>
        static bool Asks => ScreenText.Lines().Contains(MsgTips.SpecialValueByKey(MsgTips.StrUsedBeforeXML.cloud_IfDownloadFromCloud));

        /// <summary>The start-up is over: the tables are loaded and the opening panel is open.</summary>
        static bool Started => GameObject.Find("Btn_ADv_0") != null;

        /// <summary>A run of the program, as Program.Main starts it: the scenes, the Steam client, the title; a key skips the intro movie.</summary>
        void Launch()
        {
            Start.Scenes.RegisterAll();
            new Facepunch.Steamworks.Client(Start.Program.SteamAppId);
            SceneManager.LoadScene("_ui_firstScene");
            Assert.True(RunUntil(() => MoviePlay_FirstS.isMoviePlaying), "the intro movie plays\n" + Errors);
            Type("key K down", "key K up");
        }

        /// <summary>The program ends and starts again on this machine: the game's statics fresh, its saves kept.</summary>
        void Relaunch()
        {
            PlayerLoop.Reset();
            GameStatics.Restore();
            Launch();
        }

        /// <summary>Past the opening panel, 500 money more, saved as leaving a game saves (DataHandle.SaveAll), then quit from the title.</summary>
        void PlayAndQuit()
        {
            Type("click Btn_ADv_0", "wait 30");
            Item.ChangeItemCount(10001, 500, false);
            DataHandle.SaveAll();
            Type("click Btn_Quit");
            Assert.True(RunUntilNet(() => Application.quitRequested, 20), "the program quits\n" + Errors);
        }

        [Fact]
        public void SaveGoesUpOnQuitAndComesBackOnAnotherMachine()
        {
            Launch();
            Assert.True(RunUntilNet(() => Started), "nothing in the cloud: the start-up goes on\n" + Errors);
            int money = Item.GetItemCount(10001);
            PlayAndQuit();
            Assert.True(NetServer.uploadState == 1, "uploaded: " + NetServer.uploadState + "\n" + Errors + log);
            string stamp; byte[] data;
            Assert.True(CloudSave.CloudSaveServer.TryGet(ConstData.UserID.ToString(), out stamp, out data));
            Assert.Equal(ConstData.arrKeys.Length + 1, stamp.Split(',').Length);

            // Another machine: no local saves; the cloud's is offered and the player takes it.
            Directory.Delete(saves, true);
            Relaunch();
            Assert.True(RunUntilNet(() => Asks), "asks whether to download the cloud save\n" + Errors);
            Assert.True(NetServer.isLoading);
            Type("click Btn_MsgOK");
            Assert.True(RunUntilNet(() => Started), "download finished\n" + Errors);
            Assert.Equal(stamp, File.ReadAllText(ConstData.localStampFilePath));
            Assert.Equal(money + 500, Item.GetItemCount(10001));
        }

        [Fact]
        public void NoDownloadWhenTheLocalSaveIsNewerOrThePlayerDeclines()
        {
            Launch();
            Assert.True(RunUntilNet(() => Started), "start-up\n" + Errors);
            PlayAndQuit();
            Assert.Equal(1, NetServer.uploadState);

            // Same machine, later start: the local stamp equals the cloud's, so nothing is asked.
            Relaunch();
            Assert.True(RunUntilNet(() => Started), "start-up check finished\n" + Errors);
            Assert.False(Asks);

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
            Relaunch();
            Assert.True(RunUntilNet(() => Asks), "asks\n" + Errors);
            Type("click Btn_MsgCancel");
            Assert.True(RunUntilNet(() => Started), "start-up goes on\n" + Errors);
            Assert.Equal(local, File.ReadAllText(ConstData.localStampFilePath));
            Assert.True(Item.GetItemCount(10001) >= 500, "local money kept: " + Item.GetItemCount(10001));
        }

        [Fact]
        public void AStartWithTheCloudUpToDateStillUploadsAtQuit()
        {
            Launch();
            Assert.True(RunUntilNet(() => Started), "start-up\n" + Errors);
            PlayAndQuit();
            Relaunch();
            Assert.True(RunUntilNet(() => Started), "same stamp: nothing asked\n" + Errors);
            PlayAndQuit();
            Assert.Equal(1, NetServer.uploadState);
            string stamp; byte[] data;
            Assert.True(CloudSave.CloudSaveServer.TryGet(ConstData.UserID.ToString(), out stamp, out data));
            Assert.Equal(File.ReadAllText(ConstData.localStampFilePath), stamp);
        }

        [Fact]
        public void ServerDownAtStartUpMeansNoUploadThisRun()
        {
            CloudSave.CloudSaveServer.Stop();
            Launch();
            Assert.True(RunUntilNet(() => Started), "start-up gives up on the cloud\n" + Errors);
            Assert.False(Asks);
            CloudSave.CloudSaveServer.Start(GameStatics.CloudPort);

            PlayAndQuit();
            Assert.Equal(0, NetServer.uploadState);
            Assert.True(File.Exists(ConstData.localStampFilePath), "the local stamp is still written");
            string stamp; byte[] data;
            Assert.False(CloudSave.CloudSaveServer.TryGet(ConstData.UserID.ToString(), out stamp, out data));
        }
    }
}
