// The program's start: the host's part (scene builders, Steam client, cloud-save server, first scene, frame loop on typed commands).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Start
{
    /// <summary>
    /// Does what Unity and the game's missing start-up code would do: registers the scene builders
    /// (build order: splash, title, loading scene, prologue, in-game UI, then the online scenes),
    /// starts the cloud-save stand-in server and the master and zone server stand-ins (see
    /// <see cref="OnlineServers"/>), creates the Steam client, loads scene 0 and runs frames. Each line of
    /// standard input is one command (see <see cref="Commands"/>); the log goes to standard output.
    /// Options: --data &lt;folder&gt; (run folder for saves, else GAME_DATA_ROOT or beside the program),
    /// --fast (frames as fast as they run, not paced to 1/60 s of wall time each: replies from the
    /// network, e.g. the cloud-save server, then come later in game time), --trace (print the
    /// stack of each distinct exception once).
    /// </summary>
    public static class Program
    {
        /// <summary>The game's Steam app id (its store page, src/ralretix/UI_ADv.cs).</summary>
        internal const uint SteamAppId = 991780;

        public static int Main(string[] args)
        {
            Console.OutputEncoding = System.Text.Encoding.UTF8;
            bool trace = false, paced = true;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--trace") trace = true;
                else if (args[i] == "--fast") paced = false;
                else if (args[i] == "--data" && i + 1 < args.Length) Application.SetDataRoot(args[++i]);
            }
            if (trace) TraceExceptions();

            Scenes.RegisterAll();
            StartCloudServer();
            OnlineServers.Start();
            new Facepunch.Steamworks.Client(SteamAppId);

            var commands = new Commands(Console.Out, paced);
            SceneManager.LoadScene(0);
            commands.Frame();

            string line;
            while (!Application.quitRequested && (line = Console.ReadLine()) != null)
            {
                if (!commands.Run(line)) break;
            }
            Console.Out.WriteLine(Application.quitRequested ? "[the game quit]" : "[end of input]");
            OnlineServers.Stop();
            CloudSave.CloudSaveServer.Stop();
            return 0;
        }

        /// <summary>
        /// The cloud-save server the game talks to at boot (src/ralretix/NetServer.cs), on this
        /// machine at the port of CLOUD_SAVE_URL (default http://127.0.0.1:8090/).
        /// </summary>
        static void StartCloudServer()
        {
            string url = Environment.GetEnvironmentVariable("CLOUD_SAVE_URL") ?? "http://127.0.0.1:8090/";
            Uri uri;
            int port = Uri.TryCreate(url, UriKind.Absolute, out uri) && uri.Host == "127.0.0.1" ? uri.Port : -1;
            if (port <= 0) return;
            try { CloudSave.CloudSaveServer.Start(port); }
            catch (Exception e) { Debug.LogWarning("cloud-save server not started on port " + port + ": " + e.Message); }
        }

        static void TraceExceptions()
        {
            var seen = new HashSet<string>();
            Debug.onLog += (text, stack, type) =>
            {
                if (type != LogType.Exception || string.IsNullOrEmpty(stack) || !seen.Add(text + stack)) return;
                Console.Out.WriteLine(stack);
            };
        }
    }
}
