// Stand-in for Facepunch.Steamworks (0.x Client API): Steam achievements kept in a local file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Facepunch.Steamworks
{
    /// <summary>The user's achievements, in SteamStandIn/users/&lt;SteamId&gt;/achievements.txt
    /// (one "id TAB unlock-time-ticks" a line). Any id may be used; unknown ids are locked.</summary>
    public class Achievements
    {
        /// <summary>
        /// Unlocks are kept per user in a local file, read once at construction.
        /// </summary>
        readonly Client client;
        readonly Dictionary<string, Achievement> byId = new Dictionary<string, Achievement>();

        internal Achievements(Client client)
        {
            this.client = client;
            Refresh();
        }

        string FilePath
        {
            get { return Path.Combine(client.UserFolder, "achievements.txt"); }
        }

        /// <summary>Reads the unlocked achievements from the file.</summary>
        void Refresh()
        {
            foreach (var a in byId.Values) { a.State = false; a.UnlockTime = DateTime.MinValue; }
            if (!File.Exists(FilePath)) return;
            foreach (var line in File.ReadAllLines(FilePath))
            {
                var parts = line.Split('\t');
                if (parts.Length < 1 || parts[0].Length == 0) continue;
                long ticks;
                var a = Find(parts[0]);
                a.State = true;
                a.UnlockTime = parts.Length > 1 && long.TryParse(parts[1], out ticks) ? new DateTime(ticks, DateTimeKind.Utc) : DateTime.MinValue;
            }
        }

        /// <summary>
        /// Unlike Facepunch.Steamworks, where Find gives null for an id the app does not define,
        /// any id makes a new locked achievement here.
        /// </summary>
        public Achievement Find(string identifier)
        {
            Achievement a;
            if (!byId.TryGetValue(identifier, out a))
            {
                a = new Achievement(this, identifier);
                byId[identifier] = a;
            }
            return a;
        }

        /// <summary>Unlocks the achievement; true if it is unlocked afterwards.</summary>
        public bool Trigger(string identifier, bool apply = true)
        {
            return Find(identifier).Trigger(apply);
        }

        internal void Store()
        {
            Directory.CreateDirectory(client.UserFolder);
            File.WriteAllLines(FilePath, byId.Values.Where(a => a.State).Select(a => a.Id + "\t" + a.UnlockTime.Ticks));
        }
    }

    public class Achievement
    {
        readonly Achievements owner;

        internal Achievement(Achievements owner, string id)
        {
            this.owner = owner;
            Id = id;
        }

        public string Id { get; private set; }
        public bool State { get; internal set; }
        internal DateTime UnlockTime { get; set; }

        /// <summary>
        /// apply is ignored, and each new unlock is written to the file at once, whereas the
        /// library stores only when apply is true.
        /// </summary>
        public bool Trigger(bool apply = true)
        {
            if (!State)
            {
                State = true;
                UnlockTime = DateTime.UtcNow;
                owner.Store();
            }
            return true;
        }
    }
}
