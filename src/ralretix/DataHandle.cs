/*
 * Saves and restores per-user game state through ES2. ConstData builds the save keys and paths,
 * and DataHandle writes or reads one kind of data under each key. Keys carry the user id only
 * after SetUserId has run. Every Save_ method that writes also stores that id under a ?tag=steamID
 * suffix, and the matching Load_ returns null when the key is absent or the stored id differs from
 * ConstData.UserID. Several methods check the active scene name or NetMgr.isNetGame and then merge
 * with stored data or skip the write. Equipment id lists go through Equipment_SpecialHandle on
 * load to rewrite older id forms.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// The key fields start as bare names, and SetUserId reassigns them to per-user keys in place,
    /// so any code that reads them before that call gets the unprefixed names.
    /// </summary>
    public static class ConstData
    {
        public static string HeroProperty = "HeroProperty";
        public static string WeaponSkill_BoughtInfo = "WeaponSkill_BoughtInfo";
        public static string WeaponSkill_MasteryInfo = "WeaponSkill_MasteryInfo";
        public static string Achievement_ReachedInfo = "Achievement_ReachedInfo";
        public static string RuneSkill_LevelInfo = "RuneSkill_LevelInfo";
        public static string RuneSkill_KeySetting = "RuneSkill_KeySetting";
        public static string UnitIntro_UnlockInfo = "UnitIntro_UnlockInfo";
        public static string Items_ItemsCount = "Items_ItemsCount";
        public static string Equipment_InBag = "Equipment_InBag";
        public static string Equipment_Dressed = "Equipment_Dressed";
        /// <summary>
        /// This key is not in arrKeys, and SetUserId does not prefix it.
        /// </summary>
        public static string InputKey_Bindings_inControl = "InputKey_Bindings_inControl";

        /// <summary>
        /// Stays null until SetUserId sets it.
        /// </summary>
        public static string localStampFilePath;
        /// <summary>
        /// Stays 0 until SetUserId runs. Every Load_ method compares the stored steamID tag against
        /// this value.
        /// </summary>
        public static ulong UserID { get; private set; }

        /// <summary>
        /// Resolves to a folder next to the game's data folder, because of the "/../" after
        /// Application.dataPath.
        /// </summary>
        public static readonly string localPath = Application.dataPath + "/../SavesDir/";  
        public static readonly string localPath_backup = Application.dataPath + "/../SavesDir_bak/";  

        /// <summary>
        /// The array stores the field values as they are at static initialization. SetUserId
        /// reassigns the fields but not these elements, so the array keeps the unprefixed names.
        /// </summary>
        public static readonly string[] arrKeys = new string[] { HeroProperty, WeaponSkill_BoughtInfo, WeaponSkill_MasteryInfo,
            Achievement_ReachedInfo, RuneSkill_LevelInfo, RuneSkill_KeySetting, UnitIntro_UnlockInfo, Items_ItemsCount,
        Equipment_InBag,Equipment_Dressed
        };

        /// <summary>
        /// Each call prepends the id to the current field values. For userId 76, HeroProperty
        /// becomes "76HeroProperty" and the stamp path ends in "76stamp". A second call would give
        /// "7676HeroProperty", so it belongs before any save or load and runs once.
        /// </summary>
        public static void SetUserId(ulong userId)
        {
            UserID = userId;
            localStampFilePath = localPath + UserID + "stamp";
            HeroProperty = userId + HeroProperty;
            WeaponSkill_BoughtInfo = userId + WeaponSkill_BoughtInfo;
            WeaponSkill_MasteryInfo = userId + WeaponSkill_MasteryInfo;
            Achievement_ReachedInfo = userId + Achievement_ReachedInfo;
            RuneSkill_LevelInfo = userId + RuneSkill_LevelInfo;
            RuneSkill_KeySetting = userId + RuneSkill_KeySetting;
            UnitIntro_UnlockInfo = userId + UnitIntro_UnlockInfo;
            Items_ItemsCount = userId + Items_ItemsCount;
            Equipment_InBag = userId + Equipment_InBag;
            Equipment_Dressed = userId + Equipment_Dressed;
        }

    }

	public static class DataHandle
	{
        /// <summary>
        /// Writes every subsystem in turn. The 999 passed to Save_HeroProperty matches no case, so
        /// the default branch writes the full hero record.
        /// </summary>
        public static void SaveAll()
        {
            Save_HeroProperty(DataMgr.Instance.HeroProperty,999);
            Save_WeaponSkill(WeaponSkill.listLearnedId);
            Save_EquipInBag(Equipment.listInBag.ConvertAll(obj => obj.id));
            Equipment.DataHandle_SaveDressed();
            RuneSkill.Save_RuneSkill();
            UI_Rune_btnSetting.Save_RuneSkillKeySetting();
            Achievement.Save_AchieveCurrentCount();
            Item.Save();
            Save_WeaponSkill_MasteryInfo(WeaponMastery.dicWeaponMastery);
        }

        //存档存档--特有的
        public static void SaveAll_cundang()
        {
            // Same writes as SaveAll except bag equipment, rune key settings and achievement
            // counts.
            Save_HeroProperty(DataMgr.Instance.HeroProperty, 999);
                Save_WeaponSkill(WeaponSkill.listLearnedId);
            Equipment.DataHandle_SaveDressed();
            RuneSkill.Save_RuneSkill();//神性系统
            Item.Save();//神性系统特有的
            Save_WeaponSkill_MasteryInfo(WeaponMastery.dicWeaponMastery);
        }
        #region HeroProperty
        /// <summary>
        /// forSwitch values 1 to 8 each write a single field. Any other value writes the full set.
        /// The steamID tag is written in every case, including when only one field changes.
        /// </summary>
        public static void Save_HeroProperty(HeroProperty data,int forSwitch)
        {
            
            ES2.Save(ConstData.UserID, ConstData.HeroProperty + "?tag=steamID");
            switch (forSwitch)
            {
                // This is the only path that writes level, life, angryBar and experience, which
                // the loader reads without an existence check.
                default:
                    ES2.Save(data.level, ConstData.HeroProperty + "?tag=level");
                    ES2.Save(data.life, ConstData.HeroProperty + "?tag=life");
                    ES2.Save(data.angryBar, ConstData.HeroProperty + "?tag=angryBar");
                    ES2.Save(data.experience, ConstData.HeroProperty + "?tag=experience");
                    ES2.Save(data.skillPoint, ConstData.HeroProperty + "?tag=skillPoint");
                    ES2.Save(data.Progress, ConstData.HeroProperty + "?tag=progress");
                    ES2.Save(data.StageReached, ConstData.HeroProperty + "?tag=stageReached");
                    ES2.Save(data.stage_SceneName, ConstData.HeroProperty + "?tag=sceneName");
                    ES2.Save(data.GameProgress, ConstData.HeroProperty + "?tag=gameProgress");
                    ES2.Save(data.BloodPalaceLevel, ConstData.HeroProperty + "?tag=bloodPalaceLevel");
                    ES2.Save(data.GameCircle_Level, ConstData.HeroProperty + "?tag=GameCircle_Level");
                    ES2.Save(data.dicModSelected, ConstData.HeroProperty + "?tag=dicModSelected");
                    break;
                case 1:
                    ES2.Save(data.dicModSelected, ConstData.HeroProperty + "?tag=dicModSelected");
                    break;
                case 2:
                    ES2.Save(data.GameCircle_Level, ConstData.HeroProperty + "?tag=GameCircle_Level");
                    break;
                case 3:
                    ES2.Save(data.BloodPalaceLevel, ConstData.HeroProperty + "?tag=bloodPalaceLevel");
                    break;
                case 4:
                    ES2.Save(data.GameProgress, ConstData.HeroProperty + "?tag=gameProgress");
                    break;
                case 5:
                    ES2.Save(data.stage_SceneName, ConstData.HeroProperty + "?tag=sceneName");
                    break;
                case 6:
                    ES2.Save(data.StageReached, ConstData.HeroProperty + "?tag=stageReached");
                    break;
                case 7:
                    ES2.Save(data.Progress, ConstData.HeroProperty + "?tag=progress");
                    break;
                case 8:
                    ES2.Save(data.skillPoint, ConstData.HeroProperty + "?tag=skillPoint");
                    break;
            }
        }

        /// <summary>
        /// Returns null when the base key is missing or saved for another user. Otherwise it builds
        /// a fresh HeroProperty. Fields added later in the save layout fall back to defaults when
        /// their tag is absent.
        /// </summary>
        public static HeroProperty Load_HeroPorperty()
        {
            if (ES2.Exists(ConstData.HeroProperty))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.HeroProperty + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                HeroProperty data = new HeroProperty();

                // Save_HeroProperty never writes the dlc tag, so this value comes from elsewhere
                // or defaults to 0.
                data.dlc = ES2.Exists(ConstData.HeroProperty + "?tag=dlc") ? ES2.Load<int>(ConstData.HeroProperty + "?tag=dlc") : 0;

                // These fields and progress are loaded unchecked, so they must have been written
                // at least once by a full default-branch save.
                data.level = ES2.Load<int>(ConstData.HeroProperty + "?tag=level");
                data.life = ES2.Load<float>(ConstData.HeroProperty + "?tag=life");
                data.angryBar = ES2.Load<float>(ConstData.HeroProperty + "?tag=angryBar");
                data.experience = ES2.Load<float>(ConstData.HeroProperty + "?tag=experience");
                data.skillPoint = ES2.Load<int>(ConstData.HeroProperty + "?tag=skillPoint");
                data.stage_SceneName = ES2.Exists(ConstData.HeroProperty + "?tag=sceneName") ? ES2.Load<string>(ConstData.HeroProperty + "?tag=sceneName") : string.Empty;
                data.GameProgress = ES2.Exists(ConstData.HeroProperty + "?tag=gameProgress") ? ES2.Load<int>(ConstData.HeroProperty + "?tag=gameProgress") : 0;
                data.BloodPalaceLevel = ES2.Exists(ConstData.HeroProperty + "?tag=bloodPalaceLevel") ? ES2.Load<int>(ConstData.HeroProperty + "?tag=bloodPalaceLevel") : 0;
                // Unlike the other optional fields, this one defaults to 1 rather than 0.
                data.GameCircle_Level = ES2.Exists(ConstData.HeroProperty + "?tag=GameCircle_Level") ? ES2.Load<int>(ConstData.HeroProperty + "?tag=GameCircle_Level") : 1;
                data.dicModSelected = ES2.Exists(ConstData.HeroProperty + "?tag=dicModSelected") ? ES2.LoadDictionary<int,string>(ConstData.HeroProperty + "?tag=dicModSelected") : new Dictionary<int, string>();

                int progress = ES2.Load<int>(ConstData.HeroProperty + "?tag=progress");
                data.SetProgress(progress, true, false);
                //file relative load
                int stageReached = 0;
                // Stage is taken from the tag when present. If only sceneName exists, the stage is
                // derived from progress: progress 10 gives 3, 15 gives 6 and 25 gives 8. With
                // neither tag the stage is 1.
                if (ES2.Exists(ConstData.HeroProperty + "?tag=stageReached"))
                {
                    stageReached = ES2.Load<int>(ConstData.HeroProperty + "?tag=stageReached");
                }
                else if (ES2.Exists(ConstData.HeroProperty + "?tag=sceneName"))
                {
                    if (progress <= 10) stageReached = 3;
                    else if (progress <= 20) stageReached = 6;
                    else stageReached = 8;
                }
                else
                {
                    stageReached = 1;
                }
                data.SetStage(stageReached, false, false);
                return data;
            }
            return null;
        }
        #endregion

        #region WeaponSkill
        /// <summary>
        /// Writes the learned id list as-is with no scene or network checks.
        /// </summary>
        public static void Save_WeaponSkill(List<int> list)
        {

            ES2.Save(ConstData.UserID, ConstData.WeaponSkill_BoughtInfo + "?tag=steamID");
            ES2.Save(list, ConstData.WeaponSkill_BoughtInfo);
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is stored or the id mismatches, so callers
        /// must handle null.
        /// </summary>
        public static List<int> Load_WeaponSkill()
        {

            if (ES2.Exists(ConstData.WeaponSkill_BoughtInfo))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.WeaponSkill_BoughtInfo + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                return ES2.LoadList<int>(ConstData.WeaponSkill_BoughtInfo);
            }
            return null;
        }
        #endregion

        #region Equipment_InBag
        /// <summary>
        /// In a net game or the "sence_zhulindaroubo" scene, stored ids below 6000000 are kept and
        /// only incoming ids above 6000000 are added. For example, stored [1010302, 6001202] with
        /// incoming [2030405, 6013302] saves [1010302, 6013302]. With nothing stored, only the
        /// incoming high ids are saved.
        /// </summary>
        public static void Save_EquipInBag(List<int> list)
        {
            if ((NetMgr.isNetGame || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo")) //xu eq也放进来保存吧
            {
                var old = Load_EquipInBag();
                var saveList = old == null ? new List<int>() : old.FindAll(x => x < 6000000); //eq -- no
                saveList.AddRange(list.FindAll(x => x > 6000000));//eq--yes
                list = saveList;
            }
            ES2.Save(ConstData.UserID, ConstData.Equipment_InBag + "?tag=steamID");
            ES2.Save(list, ConstData.Equipment_InBag);
        }

        //装备only
        public static List<int> Load_EquipInBag()
        {
            // Loaded ids pass through Equipment_SpecialHandle, so the older part merged by
            // Save_EquipInBag is already in converted form.
            if (ES2.Exists(ConstData.Equipment_InBag))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.Equipment_InBag + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                var list = ES2.LoadList<int>(ConstData.Equipment_InBag);
                return Equipment_SpecialHandle(list);
            }
            return null;
        }
        #endregion

        #region Equipment_Dressed
        /// <summary>
        /// The list is indexed by slot and needs at least nine entries. In "sence_xu" only slot 8
        /// comes from the incoming list. The other slots come from stored data, or are -1 when
        /// nothing valid is stored.
        /// </summary>
        public static void Save_EquipDressed(List<int> list)
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_xu")//xu
            {
                var eq = list[8];
                list = Load_EquipDressed_realData();
                if (list == null)
                {
                    list = new List<int>();
                    list.Add(-1); list.Add(-1);
                    list.Add(-1); list.Add(-1);
                    list.Add(-1); list.Add(-1);
                    list.Add(-1); list.Add(-1);
                    list.Add(-1);
                }
                list[8] = eq;
            }


            // Slots 0 to 5 are restored from the stored copy, so only the later slots change here.
            // Without stored data the incoming values are kept.
            if ((NetMgr.isNetGame || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo"))
            {
                var old = Load_EquipDressed_realData();
                if (old != null)//启动保障
                {
                    for (int i = 0; i < 6; i++)
                    {
                        list[i] = old[i];//没换衣服
                    }
                }
            }
            ES2.Save(ConstData.UserID, ConstData.Equipment_Dressed + "?tag=steamID");
            // When list is null, only the id tag is written and the previous list stays on disk.
            if (list != null)
                ES2.Save(list, ConstData.Equipment_Dressed);
        }

        /// <summary>
        /// In "sence_zhulindaroubo" it returns nine entries: eight -1 values and the stored slot 8.
        /// This pairs with Save_EquipDressed keeping stored slots 0 to 5 in that scene.
        /// </summary>
        public static List<int> Load_EquipDressed()
        {
            var sceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
            if (sceneName == "sence_zhulindaroubo")
            {
                var list = Load_EquipDressed_realData();
                if (list == null)
                    return null;
                var eq = list[8];
                list = new List<int>();
                list.Add(-1); list.Add(-1);
                list.Add(-1); list.Add(-1);
                list.Add(-1); list.Add(-1);
                list.Add(-1); list.Add(-1);
                list.Add(eq);
                return list;
            }
            return Load_EquipDressed_realData();
        }

        //装备only
        private static List<int> Load_EquipDressed_realData()
        {
            // Same id check as the other loaders. The result is converted by
            // Equipment_SpecialHandle before callers see it.
            if (ES2.Exists(ConstData.Equipment_Dressed))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.Equipment_Dressed + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                var list = ES2.LoadList<int>(ConstData.Equipment_Dressed);
                return Equipment_SpecialHandle(list);
            }
            return null;
        }

        /// <summary>
        /// Rewrites the given list in place and returns the same object. Entries of zero or below
        /// are left alone.
        /// </summary>
        static List<int> Equipment_SpecialHandle(List<int> list)
        {
            //兼容旧沈塔特殊+2  10395**
            bool has0Old10 = false;
            bool has1Old02 = false;

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] <= 0)
                    continue;

                // Takes the first five decimal digits of the id to test its prefix.
                var sixOrfive = list[i].ToString().Substring(0, 5);
                if (sixOrfive == "10395")
                {
                    // The first id with this prefix becomes 1039502 and later ones are removed.
                    // The i-- makes the loop re-examine the element that shifted into the freed
                    // index. The 10106 branch below follows the same rule with 1010602.
                    if (!has0Old10)
                    {
                        has0Old10 = true;
                        list[i] = 1039502;
                    }
                    else
                    {
                        list.RemoveAt(i);
                        i--;
                    }
                }
                else if (sixOrfive == "10106")
                {
                    if (!has1Old02)
                    {
                        has1Old02 = true;
                        list[i] = 1010602;
                    }
                    else
                    {
                        list.RemoveAt(i);
                        i--;
                    }
                }
                else        //兼容重铸   cut
                {
                    // Six-digit ids get a 0 inserted before their last digit: 203045 gives 20304 *
                    // 100 + 5 = 2030405. The result has seven digits and falls outside this range,
                    // so a second pass leaves it unchanged.
                    if (list[i] < 999999 && list[i] > 100000)
                    {
                        int head = list[i] / 10;//101036 --> 10103  I want: 1010306
                        int tail = list[i] % 10;
                        list[i] = head * 100 + tail;
                    }
                }
            }
            return list;
        }
        #endregion Equipment_Dressed

        #region UnitIntro_UnlockInfo
        /// <summary>
        /// Writes the unlock list under the per-user key with no scene or network checks.
        /// </summary>
        public static void Save_UnitInfo(List<int> list)
        {

            ES2.Save(ConstData.UserID, ConstData.UnitIntro_UnlockInfo + "?tag=steamID");
            ES2.Save(list, ConstData.UnitIntro_UnlockInfo);
        }

        /// <summary>
        /// Returns null when nothing is stored or the id mismatches.
        /// </summary>
        public static List<int> Load_UnitIntro()
        {

            if (ES2.Exists(ConstData.UnitIntro_UnlockInfo))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.UnitIntro_UnlockInfo + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                return ES2.LoadList<int>(ConstData.UnitIntro_UnlockInfo);
            }
            return null;
        }
        #endregion

        #region RuneSkill
        /// <summary>
        /// Does nothing in "sence_zhulindaroubo", and Load_RuneSkill returns null there, so stored
        /// rune levels stay untouched in that scene.
        /// </summary>
        public static void Save_RuneSkill(Dictionary<int, int> dic)
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo")
                return;
            ES2.Save(ConstData.UserID, ConstData.RuneSkill_LevelInfo + "?tag=steamID");
            ES2.Save(dic, ConstData.RuneSkill_LevelInfo);
        }

        /// <summary>
        /// Null here means either that scene, a missing key or an id mismatch.
        /// </summary>
        public static Dictionary<int, int> Load_RuneSkill()
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo")
                return null;

            if (ES2.Exists(ConstData.RuneSkill_LevelInfo))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.RuneSkill_LevelInfo + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                return ES2.LoadDictionary<int, int>(ConstData.RuneSkill_LevelInfo);
            }
            return null;
        }
        #endregion

        #region AchieveReachedInfo
        /// <summary>
        /// Saves the dictionary with no scene or network checks.
        /// </summary>
        public static void Save_AchieveReachedInfo(Dictionary<int, int> dic)
        {

            ES2.Save(ConstData.UserID, ConstData.Achievement_ReachedInfo + "?tag=steamID");
            ES2.Save(dic, ConstData.Achievement_ReachedInfo);
        }

        /// <summary>
        /// Returns null when absent or saved for another user.
        /// </summary>
        public static Dictionary<int, int> Load_AchieveReachedInfo()
        {

            if (ES2.Exists(ConstData.Achievement_ReachedInfo))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.Achievement_ReachedInfo + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                return ES2.LoadDictionary<int, int>(ConstData.Achievement_ReachedInfo);
            }
            return null;
        }
        #endregion

        #region ItemsCount
        /// <summary>
        /// Skipped both in "sence_zhulindaroubo" and in net games. Load_ItemCount returns null
        /// under the same conditions.
        /// </summary>
        public static void Save_ItemsCount(int[,] arr)
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo")
                return;

            if (NetMgr.isNetGame)
                return;

            ES2.Save(ConstData.UserID, ConstData.Items_ItemsCount + "?tag=steamID");
            // The 2D array is saved with ES2's dedicated 2D-array call, and Load_ItemCount reads
            // it back with Load2DArray.
            ES2.Save2DArray(arr, ConstData.Items_ItemsCount);
        }

        public static int[,] Load_ItemCount()
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo")
                return null;

            if (NetMgr.isNetGame)
                return null;

            if (ES2.Exists(ConstData.Items_ItemsCount))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.Items_ItemsCount + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                return ES2.Load2DArray<int>(ConstData.Items_ItemsCount);
            }
            return null;
        }
        #endregion

        #region RuneSkillKeySetting
        /// <summary>
        /// Skipped only in "sence_zhulindaroubo". Unlike item counts, it is still saved in net
        /// games.
        /// </summary>
        public static void Save_RuneSkillKeySetting(int[,] arr)
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo")
                return;
            ES2.Save(ConstData.UserID, ConstData.RuneSkill_KeySetting + "?tag=steamID");
            ES2.Save2DArray(arr, ConstData.RuneSkill_KeySetting);
        }

        /// <summary>
        /// Null means that scene, no stored setting, or a different user's data.
        /// </summary>
        public static int[,] Load_RuneSkillKeySetting()
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "sence_zhulindaroubo")
                return null;

            if (ES2.Exists(ConstData.RuneSkill_KeySetting))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.RuneSkill_KeySetting + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                return ES2.Load2DArray<int>(ConstData.RuneSkill_KeySetting);
            }
            return null;
        }
        #endregion

        #region WeaponSkill_MasteryInfo
        /// <summary>
        /// Saves the mastery dictionary with no scene or network checks.
        /// </summary>
        public static void Save_WeaponSkill_MasteryInfo(Dictionary<int, int> dic)
        {

            ES2.Save(ConstData.UserID, ConstData.WeaponSkill_MasteryInfo + "?tag=steamID");
            ES2.Save(dic, ConstData.WeaponSkill_MasteryInfo);
        }

        /// <summary>
        /// Returns null when absent or saved for another user.
        /// </summary>
        public static Dictionary<int, int> Load_WeaponSkill_MasteryInfo()
        {

            if (ES2.Exists(ConstData.WeaponSkill_MasteryInfo))
            {
                ulong savedID = ES2.Load<ulong>(ConstData.WeaponSkill_MasteryInfo + "?tag=steamID");
                if (savedID != ConstData.UserID)//steamID is correct
                    return null;
                return ES2.LoadDictionary<int, int>(ConstData.WeaponSkill_MasteryInfo);
            }
            return null;
        }
        #endregion

    }    
}
