using System.Collections;
using System.Collections.Generic;
using System.IO;
using Facepunch.Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ralretix
{
    /// <summary>
    /// Mods, from the Steam Workshop and from the local folder persistentDataPath/Workshop/weapon.
    /// A mod is a folder with data.json (DataJson: title, description, type, guid; id once
    /// published), data (an asset bundle holding the mod's prefab, named by its guid, or by the
    /// folder name when it has no guid) and pic.png (its preview). Its type is its mod kind: 0-6
    /// weapons, 20-33 monster skins, 49-63 monster voices, 80 a scene, 90 dialogue. listDataJson
    /// (Workshop) and listDataJson_local hold the mods found, one list a kind; ArrWeapon holds
    /// the loaded prefab dressed for each kind; modKind is the kind the workshop menu shows. The
    /// selection is HeroProperty.dicModSelected (kind → Workshop id or local folder name).
    /// </summary>
    public class WorkshopHelp
    {
        public const int kindCount = 100;
        public const int kindScene = 80;

        public static Object[] ArrWeapon = new Object[kindCount];
        public static int modKind;
        public static List<List<DataJson>> listDataJson = NewLists();
        public static List<List<DataJson>> listDataJson_local = NewLists();

        /// <summary>
        /// Folder that holds the installed Workshop items, one sub-folder per item id (known once
        /// a query has found an item).
        /// </summary>
        public static string SteamWorkshopPath = string.Empty;

        static Dictionary<string, AssetBundle> dicBundles = new Dictionary<string, AssetBundle>();
        static Dictionary<string, Texture> dicImages = new Dictionary<string, Texture>();

        static string LocalPath
        {
            get { return Application.persistentDataPath + "/Workshop/weapon"; }
        }

        static List<List<DataJson>> NewLists()
        {
            var lists = new List<List<DataJson>>();
            for (int i = 0; i < kindCount; i++)
            {
                lists.Add(new List<DataJson>());
            }
            return lists;
        }

        /// <summary>
        /// Mod kind of a data.json type ("20" → 20); -1 when it is no kind.
        /// </summary>
        public static int GetDataJsonType(string type)
        {
            int kind;
            if (int.TryParse(type, out kind) && kind >= 0 && kind < kindCount)
            {
                return kind;
            }
            return -1;
        }

        static DataJson ReadDataJson(string folder)
        {
            string file = folder + "/data.json";
            if (!File.Exists(file))
            {
                return null;
            }
            return JsonUtility.FromJson<DataJson>(File.ReadAllText(file, System.Text.Encoding.UTF8));
        }

        /// <summary>
        /// Lists the installed Workshop items into listDataJson (nothing without Steam).
        /// </summary>
        public static void Query_ForAllData()
        {
            foreach (var list in listDataJson)
            {
                list.Clear();
            }
            if (Client.Instance == null)
            {
                return;
            }
            Workshop.Query query = Client.Instance.Workshop.CreateQuery();
            query.Run();
            query.Block();
            foreach (Workshop.Item item in query.Items)
            {
                if (!item.Installed)
                {
                    item.Download();
                    continue;
                }
                SteamWorkshopPath = Path.GetDirectoryName(item.Directory).Replace("\\", "/");
                DataJson json = ReadDataJson(item.Directory);
                if (json == null)
                {
                    continue;
                }
                json.id = item.Id;
                int kind = GetDataJsonType(json.type);
                if (kind >= 0)
                {
                    listDataJson[kind].Add(json);
                }
            }
            query.Dispose();
        }

        /// <summary>
        /// Lists the mods in the local folder into listDataJson_local.
        /// </summary>
        public static void FindLocal()
        {
            foreach (var list in listDataJson_local)
            {
                list.Clear();
            }
            if (!Directory.Exists(LocalPath))
            {
                return;
            }
            foreach (string dir in Directory.GetDirectories(LocalPath))
            {
                DataJson json = ReadDataJson(dir);
                if (json == null)
                {
                    continue;
                }
                json.folderName = Path.GetFileName(dir);
                int kind = GetDataJsonType(json.type);
                if (kind >= 0)
                {
                    listDataJson_local[kind].Add(json);
                }
            }
        }

        /// <summary>
        /// Folder of a selected mod: the local folder of that name, else the Workshop item of that
        /// id; empty when neither exists.
        /// </summary>
        static string FindModFolder(string folderName)
        {
            string local = LocalPath + "/" + folderName;
            if (Directory.Exists(local))
            {
                return local;
            }
            if (!string.IsNullOrEmpty(SteamWorkshopPath) && Directory.Exists(SteamWorkshopPath + "/" + folderName))
            {
                return SteamWorkshopPath + "/" + folderName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Loads the mods the player has dressed (all but the scene mod) into ArrWeapon, one a
        /// frame, and tells the dress listeners (UI_Workshop.Act_OnDress).
        /// </summary>
        public static IEnumerator InitLoadABs()
        {
            for (int i = 0; i < kindCount; i++)
            {
                ArrWeapon[i] = null;
            }
            if (DataMgr.Instance == null || DataMgr.Instance.HeroProperty == null)
            {
                yield break;
            }
            var selected = new List<KeyValuePair<int, string>>(DataMgr.Instance.HeroProperty.dicModSelected);
            foreach (var pair in selected)
            {
                if (pair.Key < 0 || pair.Key >= kindCount || pair.Key == kindScene)
                {
                    continue;
                }
                string path = FindModFolder(pair.Value);
                if (path.Length == 0)
                {
                    continue;
                }
                Object obj;
                GetModel(pair.Value, path, out obj);
                ArrWeapon[pair.Key] = obj;
                if (UI_Workshop.Act_OnDress != null)
                {
                    UI_Workshop.Act_OnDress(pair.Key, obj);
                }
                yield return null;
            }
        }

        static AssetBundle LoadBundle(string path)
        {
            AssetBundle bundle;
            if (dicBundles.TryGetValue(path, out bundle) && bundle != null)
            {
                return bundle;
            }
            bundle = AssetBundle.LoadFromFile(path + "/data");
            dicBundles[path] = bundle;
            return bundle;
        }

        /// <summary>
        /// The prefab of the mod in folder path (obj is null when its bundle or prefab is
        /// missing). A bundle is opened once and kept.
        /// </summary>
        public static void GetModel(string folderName, string path, out Object obj)
        {
            obj = null;
            AssetBundle bundle = LoadBundle(path);
            if (bundle == null)
            {
                Debug.Log("Failed to load AssetBundle!" + path);
                return;
            }
            DataJson json = ReadDataJson(path);
            string assetName = json != null && !string.IsNullOrEmpty(json.guid) ? json.guid : folderName;
            obj = bundle.LoadAsset<GameObject>(assetName);
        }

        /// <summary>
        /// Shows the preview pic.png of the mod in folder url on img (read once, then kept by
        /// folderName).
        /// </summary>
        public static IEnumerator SetImage(string folderName, string url, RawImage img)
        {
            Texture tex;
            if (!dicImages.TryGetValue(folderName, out tex) || tex == null)
            {
                WWW www = new WWW("file://" + url + "/pic.png");
                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    yield break;
                }
                tex = www.texture;
                dicImages[folderName] = tex;
            }
            if (img != null)
            {
                img.texture = tex;
            }
        }

        /// <summary>
        /// Plays the dressed mod of kind (80, the scene mod): opens its bundle and loads its scene,
        /// named like its prefab would be; without a dressed scene mod nothing happens.
        /// </summary>
        public static IEnumerator LoadSceneMod(int kind)
        {
            string folderName;
            if (DataMgr.Instance == null || !DataMgr.Instance.HeroProperty.dicModSelected.TryGetValue(kind, out folderName))
            {
                Debug.Log("no scene mod selected");
                yield break;
            }
            string path = FindModFolder(folderName);
            if (path.Length == 0)
            {
                yield break;
            }
            AssetBundle bundle = LoadBundle(path);
            yield return null;
            if (bundle == null)
            {
                Debug.Log("Failed to load AssetBundle!" + path);
                yield break;
            }
            // A loaded scene bundle makes its scene loadable by name: the mod's guid (or its
            // folder name).
            DataJson json = ReadDataJson(path);
            string sceneName = json != null && !string.IsNullOrEmpty(json.guid) ? json.guid : folderName;
            SceneManager.LoadScene(sceneName);
        }
    }
}
