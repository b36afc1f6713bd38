// Stand-in for Facepunch.Steamworks (0.x Client API): Steam Cloud remote storage over a local folder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Facepunch.Steamworks
{
    /// <summary>The user's cloud files, kept in SteamStandIn/users/&lt;SteamId&gt;/remote.</summary>
    public class RemoteStorage
    {
        readonly Client client;

        internal RemoteStorage(Client client)
        {
            this.client = client;
        }

        internal string Folder
        {
            get { return Path.Combine(client.UserFolder, "remote"); }
        }

        internal string FullPath(string path)
        {
            return Path.Combine(Folder, path.Replace('\\', '/').TrimStart('/'));
        }

        public RemoteFile CreateFile(string path)
        {
            return new RemoteFile(this, path.Replace('\\', '/').TrimStart('/'));
        }

        public bool FileExists(string path)
        {
            return File.Exists(FullPath(path));
        }

        public string ReadString(string path, Encoding encoding = null)
        {
            if (!FileExists(path)) return null;
            return File.ReadAllText(FullPath(path), encoding ?? Encoding.UTF8);
        }

        public byte[] ReadBytes(string path)
        {
            if (!FileExists(path)) return null;
            return File.ReadAllBytes(FullPath(path));
        }

        public IEnumerable<RemoteFile> Files
        {
            get
            {
                var list = new List<RemoteFile>();
                if (!Directory.Exists(Folder)) return list;
                foreach (var f in Directory.GetFiles(Folder, "*", SearchOption.AllDirectories))
                    list.Add(new RemoteFile(this, Path.GetRelativePath(Folder, f).Replace('\\', '/')));
                return list;
            }
        }
    }

    public class RemoteFile
    {
        readonly RemoteStorage storage;

        internal RemoteFile(RemoteStorage storage, string fileName)
        {
            this.storage = storage;
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public bool WriteAllBytes(byte[] buffer)
        {
            string full = storage.FullPath(FileName);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            // No quota is checked here and the result is always true; a Steam Cloud write fails,
            // giving false, once the user's quota is used up.
            File.WriteAllBytes(full, buffer);
            return true;
        }

        public bool WriteAllText(string text, Encoding encoding = null)
        {
            return WriteAllBytes((encoding ?? Encoding.UTF8).GetBytes(text ?? string.Empty));
        }

        public bool Delete()
        {
            string full = storage.FullPath(FileName);
            if (!File.Exists(full)) return false;
            File.Delete(full);
            return true;
        }
    }
}
