// Stand-in for Facepunch.Steamworks (0.x Client API): Steam leaderboards kept in local files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Facepunch.Steamworks
{
    /// <summary>
    /// A leaderboard in SteamStandIn/leaderboards/&lt;name&gt;.txt: one "steamId TAB name TAB score" a line.
    /// The sort order is the one given when first asked for; with None it is this game's board set-up:
    /// boards whose name ends in "_time" hold times in ms (lower is better), others scores (higher is better).
    /// Replies arrive on the client's next pump.
    /// </summary>
    public class Leaderboard
    {
        public enum RequestType { Global, GlobalAroundUser }

        public struct Entry
        {
            public int GlobalRank;
            public int Score;
            public ulong SteamId;
            public string Name;
        }

        public struct AddScoreResult
        {
            public int Score;
            public bool ScoreChanged;
            public int GlobalRankNew;
        }

        public delegate void FetchScoresCallback(Entry[] results);

        readonly Client client;
        readonly bool ascending;

        internal Leaderboard(Client client, string name, Client.LeaderboardSortMethod sortMethod)
        {
            this.client = client;
            Name = name;
            ascending = sortMethod == Client.LeaderboardSortMethod.Ascending
                || (sortMethod == Client.LeaderboardSortMethod.None && name.EndsWith("_time", StringComparison.Ordinal));
        }

        public string Name { get; private set; }

        public int TotalEntries
        {
            get { return Read().Count; }
        }

        string FilePath
        {
            get { return Path.Combine(Client.Root, "leaderboards", Name + ".txt"); }
        }

        /// <summary>The entries, best first, with their ranks.</summary>
        List<Entry> Read()
        {
            var list = new List<Entry>();
            if (File.Exists(FilePath))
            {
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var p = line.Split('\t');
                    ulong id;
                    int score;
                    if (p.Length < 3 || !ulong.TryParse(p[0], out id) || !int.TryParse(p[2], out score)) continue;
                    list.Add(new Entry { SteamId = id, Name = p[1], Score = score });
                }
            }
            list = (ascending ? list.OrderBy(e => e.Score) : list.OrderByDescending(e => e.Score)).ToList();
            for (int i = 0; i < list.Count; i++)
            {
                var e = list[i];
                e.GlobalRank = i + 1;
                list[i] = e;
            }
            return list;
        }

        void Write(List<Entry> list)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, list.Select(e => e.SteamId + "\t" + (e.Name ?? string.Empty).Replace('\t', ' ') + "\t" + e.Score));
        }

        bool Better(int a, int b)
        {
            return ascending ? a < b : a > b;
        }

        /// <summary>Stores the user's score (with <paramref name="onlyBetter"/>, only when it beats the stored one).</summary>
        public bool AddScore(bool onlyBetter, int score, int[] subscores = null, Action<AddScoreResult> onSuccess = null, FailureCallback onFailure = null)
        {
            if (!client.IsValid) return false;
            var list = Read();
            int index = list.FindIndex(e => e.SteamId == client.SteamId);
            bool changed = index < 0 || (onlyBetter ? Better(score, list[index].Score) : score != list[index].Score);
            if (changed)
            {
                if (index >= 0) list.RemoveAt(index);
                list.Add(new Entry { SteamId = client.SteamId, Name = client.Username, Score = score });
                Write(list);
            }
            var now = Read();
            var mine = now.First(e => e.SteamId == client.SteamId);
            var result = new AddScoreResult { Score = score, ScoreChanged = changed, GlobalRankNew = mine.GlobalRank };
            client.Later(() => { if (onSuccess != null) onSuccess(result); });
            return true;
        }

        /// <summary>Global: ranks <paramref name="start"/>..<paramref name="end"/> (from 1);
        /// GlobalAroundUser: offsets from the user's own rank.</summary>
        public bool FetchScores(RequestType request, int start, int end, FetchScoresCallback onSuccess, FailureCallback onFailure = null)
        {
            if (!client.IsValid) return false;
            var list = Read();
            IEnumerable<Entry> chosen;
            if (request == RequestType.Global)
            {
                chosen = list.Where(e => e.GlobalRank >= start && e.GlobalRank <= end);
            }
            else
            {
                int index = list.FindIndex(e => e.SteamId == client.SteamId);
                if (index < 0) chosen = new Entry[0];
                else chosen = list.Where(e => e.GlobalRank >= list[index].GlobalRank + start && e.GlobalRank <= list[index].GlobalRank + end);
            }
            var result = chosen.ToArray();
            client.Later(() => { if (onSuccess != null) onSuccess(result); });
            return true;
        }

        /// <summary>The entries of the given users (those who have one).</summary>
        public bool FetchUsersScores(RequestType request, ulong[] steamIds, FetchScoresCallback onSuccess, FailureCallback onFailure = null)
        {
            if (!client.IsValid) return false;
            var result = Read().Where(e => steamIds.Contains(e.SteamId)).ToArray();
            client.Later(() => { if (onSuccess != null) onSuccess(result); });
            return true;
        }
    }
}
