// Stand-in for Facepunch.Steamworks (0.x Client API): the signed-in local user, app ownership and the overlay.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Facepunch.Steamworks
{
    public delegate void FailureCallback(Callbacks.Result reason);

    /// <summary>
    /// The Steam client, answered by a local user: SteamId from the environment variable GAME_STEAM_ID
    /// (default <see cref="DefaultSteamId"/>), name from GAME_STEAM_NAME (default "Player"). Achievements,
    /// remote storage, leaderboards and the workshop live in files under
    /// Application.persistentDataPath/SteamStandIn. Replies to requests arrive on the next pump:
    /// <see cref="Update"/> or the player loop's update systems.
    /// </summary>
    public class Client : IDisposable
    {
        public const ulong DefaultSteamId = 76561190000000001UL;

        public enum LeaderboardSortMethod { None, Ascending, Descending }
        public enum LeaderboardDisplayType { None, Numeric, TimeSeconds, TimeMilliSeconds }

        public static Client Instance { get; private set; }

        public uint AppId { get; private set; }
        public ulong SteamId { get; private set; }
        public string Username { get; private set; }
        public bool IsValid { get; private set; }

        public App App { get; private set; }
        public Overlay Overlay { get; private set; }
        public RemoteStorage RemoteStorage { get; private set; }
        public Achievements Achievements { get; private set; }
        public Workshop Workshop { get; private set; }

        readonly List<KeyValuePair<int, Action>> pending = new List<KeyValuePair<int, Action>>();
        readonly Dictionary<string, Leaderboard> leaderboards = new Dictionary<string, Leaderboard>();
        internal int frameOfLastPump = -1;
        static bool hooked;

        public Client(uint appId)
        {
            AppId = appId;
            SteamId = DefaultSteamId;
            string id = Environment.GetEnvironmentVariable("GAME_STEAM_ID");
            ulong parsed;
            if (!string.IsNullOrEmpty(id) && ulong.TryParse(id.Trim(), out parsed)) SteamId = parsed;
            string name = Environment.GetEnvironmentVariable("GAME_STEAM_NAME");
            Username = string.IsNullOrEmpty(name) ? "Player" : name;

            App = new App();
            Overlay = new Overlay();
            RemoteStorage = new RemoteStorage(this);
            Achievements = new Achievements(this);
            Workshop = new Workshop(this);
            IsValid = true;
            Instance = this;

            if (!hooked)
            {
                hooked = true;
                PlayerLoop.AddUpdateSystem(() => { if (Instance != null) Instance.Pump(); });
                PlayerLoop.AddResetSystem(() => { if (Instance != null) Instance.Dispose(); });
            }
        }

        /// <summary>Root of this stand-in's files.</summary>
        internal static string Root
        {
            get { return Path.Combine(Application.persistentDataPath, "SteamStandIn"); }
        }

        /// <summary>This user's folder.</summary>
        internal string UserFolder
        {
            get { return Path.Combine(Root, "users", SteamId.ToString()); }
        }

        /// <summary>Delivers the replies queued since the last pump.</summary>
        public void Update()
        {
            Pump();
        }

        internal void Pump()
        {
            frameOfLastPump = Time.frameCount;
            Workshop.Pump();
            // A reply comes in a later frame than its request, as from Steam.
            var now = pending.FindAll(p => p.Key < Time.frameCount);
            pending.RemoveAll(p => p.Key < Time.frameCount);
            foreach (var a in now) a.Value();
        }

        internal void Later(Action reply)
        {
            pending.Add(new KeyValuePair<int, Action>(Time.frameCount, reply));
        }

        public Leaderboard GetLeaderboard(string name, LeaderboardSortMethod sortMethod = LeaderboardSortMethod.None, LeaderboardDisplayType displayType = LeaderboardDisplayType.None)
        {
            Leaderboard board;
            if (!leaderboards.TryGetValue(name, out board))
            {
                board = new Leaderboard(this, name, sortMethod);
                leaderboards[name] = board;
            }
            return board;
        }

        public void Dispose()
        {
            IsValid = false;
            pending.Clear();
            if (Instance == this) Instance = null;
        }
    }

    /// <summary>App ownership. No DLC is owned; only a test's own call changes that.</summary>
    public class App
    {
        readonly HashSet<uint> installedForTest = new HashSet<uint>();

        public bool IsDlcInstalled(uint appId)
        {
            return installedForTest.Contains(appId);
        }

        /// <summary>Stand-in only, for tests: marks a DLC owned and installed (or not) for this client.</summary>
        public void SetDlcInstalledForTest(uint appId, bool installed)
        {
            if (installed) installedForTest.Add(appId);
            else installedForTest.Remove(appId);
        }
    }

    /// <summary>The Steam overlay: does nothing here.</summary>
    public class Overlay
    {
        public void OpenUrl(string url)
        {
        }
    }

    public static class Callbacks
    {
        public enum Result { OK = 1, Fail = 2 }
    }
}
