// Stand-in for Facepunch.Steamworks (0.x Client API): the Steam Workshop over a local folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Facepunch.Steamworks
{
    /// <summary>
    /// Workshop items live in SteamStandIn/workshop: the content of item &lt;id&gt; in folder &lt;id&gt;/, its
    /// details in &lt;id&gt;.item (lines: title, description, owner SteamId, visibility, preview image path).
    /// Publishing copies the editor's folder there; every published item counts as subscribed and installed.
    /// </summary>
    public class Workshop
    {
        public enum ItemType { Community }

        readonly Client client;
        readonly List<Editor> publishing = new List<Editor>();
        readonly List<Query> running = new List<Query>();

        internal Workshop(Client client)
        {
            this.client = client;
        }

        internal static string Folder
        {
            get { return Path.Combine(Client.Root, "workshop"); }
        }

        public Editor CreateItem(uint workshopUploadAppId, ItemType type)
        {
            return new Editor(this, type);
        }

        public Query CreateQuery()
        {
            return new Query(this);
        }

        /// <summary>Finishes publishing (from the second frame after Publish) and runs queries.</summary>
        internal void Pump()
        {
            foreach (var e in publishing.ToArray())
            {
                if (UnityEngine.Time.frameCount < e.publishFrame + 2) continue;
                e.Finish();
                publishing.Remove(e);
            }
            foreach (var q in running.ToArray())
            {
                q.Finish();
                running.Remove(q);
            }
        }

        static ulong NewId()
        {
            Directory.CreateDirectory(Folder);
            ulong id = 1;
            foreach (var f in Directory.GetFiles(Folder, "*.item"))
            {
                ulong n;
                if (ulong.TryParse(Path.GetFileNameWithoutExtension(f), out n) && n >= id) id = n + 1;
            }
            return id;
        }

        static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            foreach (var d in Directory.GetDirectories(from)) CopyFolder(d, Path.Combine(to, Path.GetFileName(d)));
        }

        static long FolderSize(string folder)
        {
            if (!Directory.Exists(folder)) return 0;
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
        }

        /// <summary>A new or changed workshop item, published from a local folder.</summary>
        public class Editor
        {
            public enum VisibilityType { Public, FriendsOnly, Private }

            readonly Workshop workshop;
            internal int publishFrame;

            internal Editor(Workshop workshop, ItemType type)
            {
                this.workshop = workshop;
            }

            public ulong Id { get; private set; }
            public string Title { get; set; }
            public string Description { get; set; }
            public string Folder { get; set; }
            public string PreviewImage { get; set; }
            public VisibilityType Visibility { get; set; }
            public bool NeedToAgreeToWorkshopLegal { get; private set; }
            public bool Publishing { get; private set; }
            public double Progress { get; private set; }
            public int BytesUploaded { get; private set; }
            public int BytesTotal { get; private set; }

            /// <summary>Starts the upload: the item gets its id now, the copy is made on a later frame.</summary>
            public void Publish()
            {
                if (Publishing) return;
                Progress = 0;
                BytesUploaded = 0;
                if (Id == 0) Id = NewId();
                File.WriteAllText(Path.Combine(Workshop.Folder, Id + ".item"), string.Empty);
                BytesTotal = (int)FolderSize(Folder);
                publishFrame = UnityEngine.Time.frameCount;
                Publishing = true;
                workshop.publishing.Add(this);
            }

            internal void Finish()
            {
                Publishing = false;
                if (string.IsNullOrEmpty(Folder) || !Directory.Exists(Folder)) return;
                string target = Path.Combine(Workshop.Folder, Id.ToString());
                if (Directory.Exists(target)) Directory.Delete(target, true);
                CopyFolder(Folder, target);
                File.WriteAllLines(Path.Combine(Workshop.Folder, Id + ".item"), new[]
                {
                    (Title ?? string.Empty).Replace('\n', ' '),
                    (Description ?? string.Empty).Replace('\n', ' '),
                    workshop.client.SteamId.ToString(),
                    Visibility.ToString(),
                    PreviewImage ?? string.Empty,
                });
                BytesUploaded = BytesTotal;
                Progress = 1;
            }
        }

        /// <summary>A published item, installed in its folder.</summary>
        public class Item
        {
            internal Item(ulong id)
            {
                Id = id;
            }

            public ulong Id { get; private set; }

            public string Directory
            {
                get { return Path.Combine(Workshop.Folder, Id.ToString()); }
            }

            public bool Installed
            {
                get { return System.IO.Directory.Exists(Directory); }
            }

            /// <summary>Items are always installed here; nothing to download.</summary>
            public bool Download(bool highPriority = true)
            {
                return Installed;
            }
        }

        /// <summary>A search over the published items; the answer comes on the client's next pump.</summary>
        public class Query : IDisposable
        {
            readonly Workshop workshop;

            internal Query(Workshop workshop)
            {
                this.workshop = workshop;
                Items = new Item[0];
            }

            bool running;

            public Item[] Items { get; private set; }

            public void Run()
            {
                running = true;
                workshop.running.Add(this);
            }

            /// <summary>Waits for the answer (here: gives it at once).</summary>
            public void Block()
            {
                if (!running) return;
                Finish();
                workshop.running.Remove(this);
            }

            internal void Finish()
            {
                var items = new List<Item>();
                if (System.IO.Directory.Exists(Folder))
                {
                    foreach (var f in System.IO.Directory.GetFiles(Folder, "*.item"))
                    {
                        ulong id;
                        if (!ulong.TryParse(Path.GetFileNameWithoutExtension(f), out id)) continue;
                        // An empty details file is an item still being published.
                        if (File.ReadAllLines(f).Length < 3) continue;
                        items.Add(new Item(id));
                    }
                }
                Items = items.OrderBy(i => i.Id).ToArray();
                running = false;
            }

            public void Dispose()
            {
                workshop.running.Remove(this);
            }
        }
    }
}
