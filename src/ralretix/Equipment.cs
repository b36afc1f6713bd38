/*
 * Keeps the game's equipment state in static lists: the library of configured items read from XML,
 * the items the player owns, and the nine dressed slots. Items are identified by an id_lv integer,
 * which is a library id times 100 plus a level. A hundred-thousands digit of 1 marks a DLC
 * variant, which ToNormalId_IfIsDlc maps back to its library entry. Init must run first: it fills
 * listAll, loads saved bag ids, merges special and DLC grants, rebuilds Equipment objects by
 * cloning library entries, then restores dressed slots by matching bag instances. Pick and remove
 * calls change listInBag and rewrite the bag save each time, while ResetData deletes saves and
 * reruns Init with the stored XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    /// <summary>
    /// Base for the concrete equipment kinds. Instances in listAll carry bare library ids, while
    /// those in listInBag and listDressed carry id_lv values built through the subclasses'
    /// ClonePropertys.
    /// </summary>
    public abstract class Equipment
    {
        /// <summary>
        /// Filled by each subclass's InitListProperty, which the clone helpers call after copying
        /// their fields.
        /// </summary>
        public System.Collections.Generic.List<float> ListPropertyValue { get; protected set; }

        /// <summary>
        /// One entry per level-up step. CloneById_lv reads entry level-2 and takes Key[3] as the
        /// skill digit mask for that level, so level 2 uses entry 0. Clones share this list
        /// reference with their library entry instead of copying it.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.Collections.Generic.List<float>, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, int>>>> ListLvUpInfo { get; protected set; }

        /// <summary>
        /// Copies the plain fields onto an instance made by the subclass. skills becomes a new list
        /// holding the same elements, so adding or removing skills on the copy leaves the source
        /// list as it was. InitListProperty runs last because it builds from the copied fields.
        /// </summary>
        protected Equipment ClonePropertys( Equipment equipNew )
        {

            equipNew.level = this.level;
            equipNew.id = this.id;
            equipNew.title = this.title;
            equipNew.description = this.description;
            equipNew.detail = this.detail;
            equipNew.buyPrice = this.buyPrice;
            equipNew.skillNum = this.skillNum;
            equipNew.skills = this.skills.ConvertAll<ralretix.SpecialSkill>(c => c);

            equipNew.InitListProperty();
            return equipNew;
        }

        /// <summary>
        /// Takes a library id and looks for any owned level of it. Example: id 10106 matches any
        /// bag id_lv from 1010600 to 1010699.
        /// </summary>
        public static bool HasEquip( int id )
        {
            int min_id_lv = id * 100;
            int max_id_lv = id * 100 + 99;
            var equipFinded = listInBag.Find( x => x.id >= min_id_lv && x.id <= max_id_lv );
            return equipFinded != null;
        }

        /// <summary>
        /// Builds an owned item at a given level from a library entry. The level is the last two
        /// digits. The library entry is found by mapping a DLC id_lv to its normal form and
        /// dropping the level, so a DLC item shares its base item's level-up data and skills.
        /// </summary>
        protected Equipment CloneById_lv( int id_lv, Equipment equipNew )
        {
            equipNew.level = id_lv % 100;
            equipNew.id = id_lv;
            equipNew.title = this.title;
            equipNew.description = this.description;
            equipNew.detail = this.detail;
            equipNew.buyPrice = this.buyPrice;
            equipNew.InitListProperty();

            var id = ToNormalId_IfIsDlc( id_lv );

            var equipNormal = listAll.Find( e => e.id == id / 100 );
            // Level 1 always gets skillNum 0. Higher levels read the value from the level-up
            // table, where it is stored as a float and truncated; for example, level 3 reads
            // ListLvUpInfo[1].Key[3].
            float f = equipNew.level == 1 ?
                              0 :
                              equipNormal.ListLvUpInfo[ equipNew.level - 2 ].Key[ 3 ];
            equipNew.skillNum = ( int )f;
            equipNew.ListLvUpInfo = equipNormal.ListLvUpInfo;
            equipNew.skills = new List<SpecialSkill>();
            // Accessory id_lv values exceed 6000000. They take the library skills in order, up to
            // the first five, and skillNum plays no part.
            if ( equipNew.id > 6000000 ) //acces
            {
                if ( equipNormal.skills.Count > 0 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 0 ] );
                }
                if ( equipNormal.skills.Count > 1 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 1 ] );
                }
                if ( equipNormal.skills.Count > 2 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 2 ] );
                }
                if ( equipNormal.skills.Count > 3 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 3 ] );
                }
                if ( equipNormal.skills.Count > 4 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 4 ] );
                }
            }
            else
            {
                // For other items skillNum is read as five decimal digits, left to right, and each
                // digit equal to 1 enables the library skill at the same position. Example:
                // skillNum 10100 adds skills[0] and skills[2].
                if ( equipNew.skillNum / 10000 % 10 == 1 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 0 ] );
                }
                if ( equipNew.skillNum / 1000 % 10 == 1 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 1 ] );
                }
                if ( equipNew.skillNum / 100 % 10 == 1 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 2 ] );
                }
                if ( equipNew.skillNum / 10 % 10 == 1 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 3 ] );
                }
                if ( equipNew.skillNum % 10 == 1 )
                {
                    equipNew.skills.Add( equipNormal.skills[ 4 ] );
                }
            }
            return equipNew;
        }

        /// <summary>
        /// Checks only the three accessory slots, 6 to 8, and skips empty slots. It returns true at
        /// the first dressed id that starts with one of the listed prefixes or equals one of the
        /// listed id_lv values.
        /// </summary>
        public static bool ShoudBeFemaleSound()
        {
            for ( int i = 6; i < 9; i++ )
            {
                if ( listDressed[ i ] == null )
                {
                    continue;
                }
                var id = listDressed[ i ].id;
                if ( id.ToString().StartsWith( "601" ) || id.ToString().StartsWith( "611" ) || id == 6000902 || id == 6020402 || id == 6120402 || id == 6020502 || id == 6120502 || id.ToString().StartsWith( "603" ) || id.ToString().StartsWith( "613" ) )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike HasEquip, this needs the exact id_lv, so a different level or the DLC variant of
        /// the same item does not match.
        /// </summary>
        public static bool IsInBag( int id )
        {
            foreach ( var item in listInBag )
            {
                if ( item.id == id )
                {
                    return true;
                }
            }
            return false;
        }

        #region static init

        /// <summary>
        /// Holds a library id for entries in listAll and an id_lv for owned items. PickEquip
        /// rewrites it in place when a DLC variant becomes normal.
        /// </summary>
        public int id;
        public string title;
        /// <summary>
        /// For owned items this equals id % 100, as set in CloneById_lv.
        /// </summary>
        public int level;
        public string description;
        public string detail;
        public int buyPrice;
        public int progressMin;
        public int progressMax;
        /// <summary>
        /// Five-digit decimal flag mask of unlocked skill slots. CountBySkillNum sums its digits to
        /// pick a quality color.
        /// </summary>
        public int skillNum;
        public List<SpecialSkill> skills = new List<SpecialSkill>();

        /// <summary>
        /// id_lv values that CalcEquipRemain carries over when the bag is reset, so that they come
        /// back through CreateInitDataInBag.
        /// </summary>
        public static List<int> RemainForever = new List<int>
        {                                                                                           //<summary>特殊武器,Activity 装备禁传</summary>
            1010509,1020509,1030509,2000509,3000509,4000509,5000509,                    //1-5强力视觉神器     40级装备
            1010402,1020402,1030402,                                                             //1-5半人马,1-15乱魔,1-30常世闷,2--30水毛球  35级
            1010602,1039502,1040402,                                                             //1-1猎豹人,1-15乱魔,1-30常世闷      30级
            1010802,1020702,1030702,1040602,                                               //1-1月长净,1-2,1-3鳞龙魔法书,1-4行数书指引者 10级      

            1010118,1010218,1010318,1010718,1010918,1011018,                        //1-1  5
            1020118,1020218,1020318,1020618,1020818,1020918,                        //1-2  5
            1030118,1030218,1030318,1030618,1030818,1030918,                        //1-3  7
            1040118,1040218,1040318,1040518,1040818,1040918,                        //1-4  8
            1050118,1050218,1050318,1050418,                                           //1-5  5
             2000118,2000218,2000318,2000418,2000618,2000718,2000818,            //2-0 7
            3000118,3000218,3000318,3000418,3000618,3000718,3000818,             //3-0 7
            4000118,4000218,4000318,4000618,4000718,4000818,                         //4-0 6
            5000118,5000218,5000318,5000418,5000618,5000718,5000818             //5-0  7
        };

        /// <summary>
        /// id_lv values, each of which also appears in RemainForever.
        /// </summary>
        public static List<int> YouHuan_All = new List<int>
        {
             1010718,1020618,1030618,1040518,2000618,3000618,4000618,5000618
        };

        /// <summary>
        /// Kept so that ResetData can call Init again with the same source.
        /// </summary>
        public static StringBuilder sbXml;                                                                 //文件目录
        public static List<Equipment> listAll;                                                             //所有已配置的武器
        /// <summary>
        /// Owned items, one Equipment per saved id_lv. The bag save is rewritten from this list
        /// after every pick or remove.
        /// </summary>
        public static List<Equipment> listInBag;                                                           //玩家已获得的武器
        /// <summary>
        /// Holds kSlotCount entries after Init, with null for empty slots: 0 and 1 for weapons, 2
        /// to 5 for armor by leading id digit, and 6 to 8 for accessories. Entries reference the
        /// same objects as listInBag.
        /// </summary>
        public static List<Equipment> listDressed;                                                        //玩家已装备的6武7
        /// <summary>
        /// id_lv values to tag as newly obtained. Init refills it, and PickEquip and
        /// RemoveEquipInBag keep it in step with the bag.
        /// </summary>
        public static List<int> listNewEquipId_lv = new List<int>();                          //刚得到的装备id_lv
        /// <summary>
        /// Reset to an empty list on each Init.
        /// </summary>
        public static List<int> ListInShop;
        /// <summary>
        /// Filled by CalcEquipRemain before a reset, then used and cleared by CreateInitDataInBag.
        /// </summary>
        private static List<int> listEquipRemain = new List<int>();

        /// <summary>
        /// Maps a user id to an id_lv that AddEquipForSpecialUser grants when ConstData.UserID
        /// equals the key.
        /// </summary>
        private static readonly Dictionary<ulong, int> DicSpecail_Id_Lv
                                    = new Dictionary<ulong, int>
    {
        { 123456789, 1039509 }                                                                        //练习账号
    };


        /// <summary>
        /// DLC app ids passed to Facepunch.Steamworks' IsDlcInstalled by AddDlcAccessory. Index i
        /// here pairs with row i of arr_AccessoryID, so both arrays must keep the same length and
        /// order.
        /// </summary>
        public static readonly uint[] arr_AccessoryDlcID = new uint[]
        {
             1096030,      //part1
             1096040,      //part2
             1121960,      //part3
             1111500,      // coldSnap   1111500
             1121970,      // Mono
             1155760,
             1215220,
             1215230,
             1295180,	   //Arrow
             1295130,      //ArrowBlue
             1329264,      //Bikini Dress
             1329261       //Iris
        };

        /// <summary>
        /// Dressed slot count. Init replaces a saved dressed list of any other length with empty
        /// slots.
        /// </summary>
        private const int kSlotCount = 9;
        /// <summary>
        /// Accessory ids that each DLC grants. Values up to 99999 are library ids, which
        /// AddDlcAccessory turns into level 2 id_lv values; larger values such as 1010602 are used
        /// as given.
        /// </summary>
        private static readonly int[][] arr_AccessoryID = new int[][]
        {
            new []{ 60101 },            //part1  化石
    new []{ 61111, 61112, 61113 },           //part2 东方   convert
    new []{ 61121, 61122, 61123 },           //part3 西方   convert
    new []{ 61131, 61132, 61133, 61134 },  //part3 珍惜的发饰
             new []{ 61201, 1010602 },  //part Mono     61201
    new []{ 61102, 61181, 61184, 61185 },  //61102
         new []{ 61103, 61105 },    //61103
    new []{ 61141, 61142, 61143, 61144, 61145, 61146, 61147, 61148 },//雪女coldSnap
            new []{ 61161, 61162, 61163 },                           //arrow 61161
            new []{ 61203, 61204, 61205 },                          //arrowBlue 61203
            new []{ 61191, 61194, 61195 },                          //bikini 61191
            new []{ 61301, 61302, 61303, 61305, 61306 },    //iris61301
        };

        /// <summary>
        /// Added on every Init by AddDlcAccessory, whether or not any DLC is installed.
        /// </summary>
        private static List<int> constEquipDirectlyInBag = new List<int>                      //直接获得的特殊武器列表
        {
           6010102                         //雪女狐.怨醒
        };
        /// <summary>
        /// Rebuilt by AddDlcAccessory on each Init with the ids it actually added. Init uses it for
        /// the new tags when the game is not a new one.
        /// </summary>
        private static List<int> EquipDirectlyInBag_ForNewTag;                      //直接获得的特殊武器列表

        #endregion

        /// <summary>
        /// Subclasses build ListPropertyValue here. The clone helpers call it after the id, level
        /// and text fields are set.
        /// </summary>
        public abstract void InitListProperty();

        /// <summary>
        /// Subclass clone hook. CreateEquipsByList, PickEquip and ShowPickUpAccessory call it with
        /// a normal, non-DLC id_lv.
        /// </summary>
        public abstract Equipment ClonePropertys( int id_lv = -1 );     //-1表示克隆一把全没开孔的

        #region 静态方法

        /// <summary>
        /// 重置装备栏
        /// </summary>
        private static List<int> CreateInitDataInBag()
        {
            // Builds the bag id list that Init uses when the bag load gives null. It returns the
            // ids kept by CalcEquipRemain, without duplicates.
            List<int> listRst = new List<int>();
            for ( int i = 0; i < listRst.Count; i++ )
            {
                listRst[ i ] *= 100;
                listRst[ i ] += 1;//确保初始装备id都为级别1
            }

            foreach ( var id in listEquipRemain )
            {
                if ( !listRst.Contains( id ) )
                {
                    listRst.Add( id );                                      //避免救护包刷武器丢失,save now
                }
            }
            // Cleared so that the kept ids are merged only once per reset.
            listEquipRemain = new List<int>();
            DataMgr.Instance.StartCoroutine( DelayCheckAchieve() );
            return listRst;
        }


        static IEnumerator DelayCheckAchieve()
        {
            yield return null;
        }

        /// <summary>
        /// Gathers the ids a reset must keep: any owned id found in RemainForever, optionally the
        /// ids dressed in slots 0 to 5, and the level 2 form of each owned accessory.
        /// </summary>
        private static void CalcEquipRemain( bool remainDressed = false )
        {
            listEquipRemain = new List<int>();
            foreach ( var equipment in listInBag )
            {
                if ( RemainForever.Contains( equipment.id ) )
                {
                    listEquipRemain.Add( equipment.id );
                }
            }
            #region 装备一闪存档bug
            // With remainDressed, the weapon and armor slots 0 to 5 are kept too; accessory slots
            // 6 to 8 are not included here.
            if ( remainDressed )
            {
                for ( int i = 0; i < 6; i++ )
                {
                    if ( listDressed[ i ] != null && !listEquipRemain.Contains( listDressed[ i ].id ) )
                    {
                        listEquipRemain.Add( listDressed[ i ].id );
                    }
                }
            }
            #endregion
            // Library accessory ids are five-digit values above 60000, such as 60112, while weapon
            // and armor library ids are below that.
            var normalListInBag = listAll.FindAll( e => e.id > 60000 );           //acc
            foreach ( var equip in normalListInBag )
            {
                if ( equip.id == 60001 )//打死也不能丢失的宠物
                {
                    continue;
                }
                // Example: library id 60112 gives id_lv 6011202, which is kept only if that exact
                // value is in the bag. Library id 60001 is skipped by the check above.
                int id_lv = equip.id * 100 + 2;     //只考虑满级的，因为没开孔的都不是稀有道具   
                foreach ( var item in listInBag )
                {
                    if ( item.id == id_lv )
                    {
                        listEquipRemain.Add( id_lv );
                    }
                }
            }
        }

        /// <summary>
        /// Order matters here. CalcEquipRemain reads listInBag and listDressed before the saves are
        /// deleted and before Init replaces those lists. With remainEquipDressed, the dressed save
        /// is left in place.
        /// </summary>
        public static void ResetData( bool needCalcRemain = true, bool remainEquipDressed = false )
        {
            if ( needCalcRemain )
            {
                CalcEquipRemain( remainEquipDressed );
            }
            if ( !remainEquipDressed )
            {
                ES2.Delete( ConstData.Equipment_Dressed );
            }
            ES2.Delete( ConstData.Equipment_InBag );

            // Init reruns only while a DataMgr instance exists; otherwise the static lists keep
            // their old contents.
            if ( DataMgr.Instance != null )
            {
                Init( sbXml );
            }
        }

        /// <summary>
        /// Turns saved id_lv values into Equipment objects in the same order. A DLC id_lv is cloned
        /// from its base library entry and then given back its own id. Ids with no library entry
        /// are skipped without a message.
        /// </summary>
        public static List<Equipment> CreateEquipsByList( List<int> listID )
        {
            List<Equipment> list = new List<Equipment>();
            for ( int i = 0; i < listID.Count; i++ )
            {
                int lv = listID[ i ] % 100;
                int idOfLib = ToNormalId_IfIsDlc( listID[ i ] ) / 100;
                foreach ( var item in Equipment.listAll )
                {
                    if ( item.id == idOfLib )
                    {
                        // Example: 6111202 maps to 6011202, which is library id 60112 at level 2.
                        // The clone is made as 6011202, and then its id is set back to 6111202.
                        Equipment equipment = item.ClonePropertys( idOfLib * 100 + lv );
                        equipment.id = listID[ i ];
                        list.Add( equipment );
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Rebuilds all static equipment state from the XML and the saves. Weapons, the four armor
        /// kinds and accessories are read into listAll in that order.
        /// </summary>
        public static void Init( StringBuilder strB = null )
        {
            Equipment.sbXml = strB;

            List<Weapon> listWeapon = Weapon.ReadXML( strB );
            List<Armor> listArmorHelmet = Armor.ReadXML( strB, "helmet" );
            List<Armor> listArmorBody = Armor.ReadXML( strB, "armor" );
            List<Armor> listArmorGlove = Armor.ReadXML( strB, "gloves" );
            List<Armor> listArmorBoot = Armor.ReadXML( strB, "boots" );
            List<Accessory> listAccessory = Accessory.ReadXML( strB );
            listAll = new List<Equipment>();
            listAll.AddRange( listWeapon.ConvertAll<Equipment>( c => c ) );
            listAll.AddRange( listArmorHelmet.ConvertAll<Equipment>( c => c ) );
            listAll.AddRange( listArmorBody.ConvertAll<Equipment>( c => c ) );
            listAll.AddRange( listArmorGlove.ConvertAll<Equipment>( c => c ) );
            listAll.AddRange( listArmorBoot.ConvertAll<Equipment>( c => c ) );
            listAll.AddRange( listAccessory.ConvertAll<Equipment>( c => c ) );

            ListInShop = new List<int>();


            #region          InBag

            // A null result falls back to the list from CreateInitDataInBag.
            List<int> listID = DataHandle.Load_EquipInBag();
            if ( listID == null )
            {
                listID = CreateInitDataInBag();       //返回一个只有默认武器的背包
            }
            listNewEquipId_lv = new List<int>();
            // Must run before the new-tag choice below, because AddDlcAccessory rebuilds
            // EquipDirectlyInBag_ForNewTag, which that choice reads.
            AddSpecilEquipments( listID );
            // A new game tags every bag id as new; otherwise only the ids just granted by
            // AddDlcAccessory are tagged.
            var initList = UI_EnterGameMenu.isNewGame ? listID : EquipDirectlyInBag_ForNewTag;
            foreach ( var id in initList )
            {
                listNewEquipId_lv.Add( id );
            }
            //去掉id<1000000的
            listID = listID.FindAll( i => i > 1000000 && i < 9999999 );

            // The bag is saved right after the special grants and the seven-digit filter, so
            // granted or removed DLC items are stored even when nothing else changes.
            DataHandle.Save_EquipInBag( listID );

            listInBag = CreateEquipsByList( listID );

            #endregion

            // Each saved slot holds an id_lv, or -1 for empty. A save with any count other than
            // kSlotCount is replaced by nine empty slots.
            List<int> listInitDressed = DataHandle.Load_EquipDressed();
            if ( listInitDressed == null || listInitDressed.Count != kSlotCount )
            {
                listInitDressed = new List<int>() { -1, -1, -1, -1, -1, -1, -1, -1, -1 };
                for ( int i = 0; i < listInitDressed.Count; i++ )
                {
                    if ( listInitDressed[ i ] != -1 )
                    {
                        listInitDressed[ i ] *= 100;
                        listInitDressed[ i ] += 1;
                    }
                }
            }
            else
            {
                // Each slot must hold a seven-digit id whose leading digit fits the slot: 1 in
                // slot 0 or 1, 2 to 5 in the slot of the same number, and 6 in slots 6 to 8.
                // Mismatches are logged and cleared, while leading digits outside 1 to 6 are
                // logged but left in place. Example: 3000118 passes in slot 3 and fails in slot 2.
                for ( int i = 0; i < kSlotCount; i++ )
                {
                    int id = listInitDressed[ i ];
                    if ( id == -1 )
                    {
                        continue;
                    }
                    string sId = id.ToString();
                    if ( sId.Length != 7 )
                    {
                        Debug.LogError( "id error:" + sId );
                        listInitDressed[ i ] = -1;
                        continue;
                    }
                    switch ( id / 1000000 )
                    {
                        case 1:
                            if ( i != 0 && i != 1 )
                            {
                                Debug.LogError( "error slot:" + i + " with id:" + id );
                                listInitDressed[ i ] = -1;
                            }
                            break;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            if ( i != id / 1000000 )
                            {
                                Debug.LogError( "error slot:" + i + " with id:" + id );
                                listInitDressed[ i ] = -1;
                            }
                            break;
                        case 6:
                            if ( i != 6 && i != 7 && i != 8 )
                            {
                                Debug.LogError( "error slot:" + i + " with id:" + id );
                                listInitDressed[ i ] = -1;
                            }
                            break;
                        default:
                            Debug.LogError( "---error slot:" + i + " with id:" + id );
                            break;
                    }
                }
            }
            // Dressed entries are linked to the bag objects by id rather than cloned, so
            // RemoveEquipInBag can find them by reference. A dressed id missing from the bag
            // becomes an empty slot.
            listDressed = new List<Equipment>();
            for ( int i = 0; i < listInitDressed.Count; i++ )
            {
                int id = listInitDressed[ i ];
                if ( id == -1 )
                {
                    listDressed.Add( null );
                }
                else
                {
                    bool isFind = false;
                    foreach ( var equipInBag in listInBag )
                    {
                        if ( equipInBag.id == id )
                        {
                            listDressed.Add( equipInBag );
                            isFind = true;
                            break;
                        }
                    }
                    if ( !isFind )
                    {
                        Debug.LogWarning( "equip is in dressed date,but not found in bag! id_lv:" + id );
                        listDressed.Add( null );
                    }
                }
            }
        }

        /// <summary>
        /// DLC variants have 1 in the hundred-thousands digit, and subtracting 100000 gives the
        /// base id. Example: 6111202 gives 61 % 10 = 1 and becomes 6011202, while 6011202 gives 60
        /// % 10 = 0 and is returned unchanged.
        /// </summary>
        public static int ToNormalId_IfIsDlc( int id )
        {
            Debug.Log( "---------------------============" + id );
            if ( id / 100000 % 10 == 1 )
            {
                id -= 100000;
            }
            Debug.Log( "---------------------////////////" + id );
            return id;
        }

        /// <summary>
        /// Adds grants to the loaded id list in place, before the list is filtered and saved. The
        /// file-based prize comes first, then the reward table, then the DLC accessories, which may
        /// also remove ids.
        /// </summary>
        private static void AddSpecilEquipments( List<int> listInbagId_lv )
        {
            AddEquipFor_ActivityPrize( listInbagId_lv );
            AddEquipFor_ActivityPrize_xml( listInbagId_lv );
            AddDlcAccessory( listInbagId_lv );
        }

        /// <summary>
        /// Adds the mapped id_lv once when the current user id matches a key in DicSpecail_Id_Lv.
        /// </summary>
        private static void AddEquipForSpecialUser( List<int> listInbagId_lv )
        {
            foreach ( var kv in DicSpecail_Id_Lv )
            {
                if ( kv.Key == ConstData.UserID && !listInbagId_lv.Contains( kv.Value ) )
                {
                    listInbagId_lv.Add( kv.Value );
                }
            }
        }

        /// <summary>
        /// Grants id_lv 6013102 once when the marker file exists in the streaming assets folder.
        /// </summary>
        private static void AddEquipFor_ActivityPrize( List<int> listInbagId_lv )
        {
            if ( System.IO.File.Exists( Application.streamingAssetsPath + "/rewardFor601312.txt" ) )
            {
                if ( !listInbagId_lv.Contains( 6013102 ) )
                {
                    listInbagId_lv.Add( 6013102 );
                }
            }
        }

        /// <summary>
        /// Each reward entry maps an id_lv to the user ids entitled to it, and each matching entry
        /// is added once.
        /// </summary>
        public static void AddEquipFor_ActivityPrize_xml( List<int> listInbagId_lv )
        {
            foreach ( var kv in SpecialReward.DicReward )
            {
                if ( kv.Value.Contains( ConstData.UserID ) && !listInbagId_lv.Contains( kv.Key ) )
                {
                    listInbagId_lv.Add( kv.Key );
                }
            }
        }

        /// <summary>
        /// For each installed DLC, its accessory ids are added at level 2 unless that id or its
        /// non-DLC form is already owned; each added id is also recorded for the new tags. For a
        /// DLC that is not installed, the same ids are removed, but a non-DLC form already in the
        /// list stays.
        /// </summary>
        private static void AddDlcAccessory( List<int> listInbagId_lv )
        {
            EquipDirectlyInBag_ForNewTag = new List<int>();
            for ( int i = 0; i < arr_AccessoryDlcID.Length; i++ )
            {
                if ( arr_AccessoryID.Length > 0 )
                {
                    for ( int j = 0; j < arr_AccessoryID[ i ].Length; j++ )
                    {
                        int id = arr_AccessoryID[ i ][ j ];
                        // Example: 61111 becomes 6111102, while 1010602 is above 99999 and is used
                        // unchanged.
                        if ( id <= 99999 ) //7位数
                        {
                            id = id * 100 + 2;//满级 2 
                        }
                        if ( Facepunch.Steamworks.Client.Instance.App.IsDlcInstalled( arr_AccessoryDlcID[ i ] ) )
                        {
                            // id - 100000 is the non-DLC form, so an item that PickEquip has
                            // already converted is not granted again as its DLC copy.
                            if ( !listInbagId_lv.Contains( id ) && !listInbagId_lv.Contains( id - 100000 ) )    //通货贷币DLC，避免删掉1099999的
                            {
                                listInbagId_lv.Add( id );
                                EquipDirectlyInBag_ForNewTag.Add( id );
                            }
                        }
                        else
                        {
                            if ( listInbagId_lv.Contains( id ) )
                            {
                                listInbagId_lv.Remove( id );
                            }

                        }
                    }
                }
            }
            for ( int i = 0; i < constEquipDirectlyInBag.Count; i++ )
            {
                int id = constEquipDirectlyInBag[ i ];
                if ( !listInbagId_lv.Contains( id ) )
                {
                    listInbagId_lv.Add( id );
                    EquipDirectlyInBag_ForNewTag.Add( id );
                }
            }
        }


        /// <summary>
        /// Ids below seven digits are logged and ignored. Otherwise the id_lv must be in the bag,
        /// since First throws InvalidOperationException when no item matches. The bag is saved
        /// again, the new tag is dropped, and any dressed slot holding the same object is emptied;
        /// only DataHandle_SaveDressed writes the dressed save.
        /// </summary>
        public static void RemoveEquipInBag( int id_lv )
        {
            if ( id_lv < 1000000 )
            {
                Debug.LogError( "error id_lv:" + id_lv );
                return;
            }
            listInBag.Remove( listInBag.First( x => x.id == id_lv ) );
            List<int> listEquipInbag = new List<int>();
            foreach ( var item in listInBag )
            {
                listEquipInbag.Add( item.id );
            }
            DataHandle.Save_EquipInBag( listEquipInbag );
            Debug.Log( "RemovedEquip id_lv:" + id_lv );
            listNewEquipId_lv.Remove( id_lv );

            Equipment equipped = listDressed.Find( x => x != null && x.id == id_lv );
            if ( equipped != null )
            {
                int index = listDressed.IndexOf( equipped );
                listDressed[ index ] = null;
            }
        }


        public static void RemoveEquipInBag_NotDressed()
        {
        }

        /// <summary>
        /// Writes one entry per slot in listDressed order, with -1 for empty, in the format Init
        /// reads back.
        /// </summary>
        public static void DataHandle_SaveDressed()
        {
            List<int> listTemp = new List<int>();
            foreach ( var item in listDressed )
            {
                listTemp.Add( item == null ? -1 : item.id );
            }
            DataHandle.Save_EquipDressed( listTemp );
        }

        /// <summary>
        /// Adds one item to the bag and returns it. It returns null when the id is below seven
        /// digits, already owned, or not in the library; owning the exact id_lv still shows the
        /// pickup message for accessories.
        /// </summary>
        public static Equipment PickEquip( int id_lv, bool bShowMsgBox = true )
        {
            if ( id_lv < 1000000 )
            {
                Debug.LogError( "error id_lv:" + id_lv );
                return null;
            }
            if ( Equipment.listInBag.Count( e => e.id == id_lv ) > 0 )            //已存在相同装备
            {
                Debug.LogWarning( "the equipment has in bag. id:" + id_lv );
                if ( id_lv > 6000000 )  //accessory
                {
                    ShowPickUpAccessory( id_lv );
                }
                return null;
            }
            Equipment equipCreate = null;

            // When the bag holds the DLC variant of the picked id, that object is changed to the
            // normal id in place rather than adding a second item. Example: picking 6011202 while
            // owning 6111202 turns that item into 6011202.
            var accessoryDlc = listInBag.Find( e => ( e.id - 100000 ) == id_lv );                           //如果是dlc已经获得，改为无dlc，实现添加功能
            if ( accessoryDlc != null )
            {
                accessoryDlc.id -= 100000;
                equipCreate = accessoryDlc;
            }
            else
            {
                int idNormal = id_lv / 100;
                foreach ( var equip in Equipment.listAll )
                {
                    if ( equip.id == idNormal )
                    {
                        equipCreate = equip.ClonePropertys( id_lv );            //clone一个id没开孔的
                        listInBag.Add( equipCreate );
                        break;
                    }
                }
                if ( equipCreate == null )
                {
                    Debug.LogError( "the id is not in lib:" + idNormal );
                    return null;
                }
            }

            // The whole bag is saved as a list of ids after each pick.
            List<int> listEquipInbag = new List<int>();
            foreach ( var equip in listInBag )
            {
                listEquipInbag.Add( equip.id );
            }
            DataHandle.Save_EquipInBag( listEquipInbag );
            Debug.Log( "PickEquip id_lv:" + id_lv );
            listNewEquipId_lv.Add( id_lv );
            if ( bShowMsgBox )
            {
                // The icon path uses the library id, so the DLC and normal variants share one
                // image.
                var id = Equipment.ToNormalId_IfIsDlc( equipCreate.id );
                MsgBoxMgr.ShowMsg_0Btn( MsgToShow( equipCreate ), "equipment/" + id / 100, Equipment.CountBySkillNum( equipCreate.skillNum ), false );             //a获得了xxx
            }

            return equipCreate;
        }

        /// <summary>
        /// Shows the same message PickEquip would, built from a temporary clone that is not added
        /// to the bag.
        /// </summary>
        private static void ShowPickUpAccessory( int id_lv )
        {
            int idNormal = id_lv / 100;
            Equipment equipEnable = null;
            foreach ( var equip in Equipment.listAll )
            {
                if ( equip.id == idNormal )
                {
                    equipEnable = equip.ClonePropertys( id_lv );            //clone
                    break;
                }
            }
            if ( equipEnable == null )
            {
                Debug.LogError( "the id is not in lib:" + idNormal );
                return;
            }

            var id = Equipment.ToNormalId_IfIsDlc( equipEnable.id );
            MsgBoxMgr.ShowMsg_0Btn( MsgToShow( equipEnable ), "equipment/" + id / 100, Equipment.CountBySkillNum( equipEnable.skillNum ), false );
        }

        /// <summary>
        /// Puts the localized "got" text first, then the item title in the quality color chosen by
        /// how many skill digits are set.
        /// </summary>
        private static string MsgToShow( Equipment equip )
        {
            string ret = MsgTips.Dic[ "equip_got" ];
            var count = Equipment.CountBySkillNum( equip.skillNum );
            // The skill count indexes colorQualities directly, so the array needs an entry for
            // every count that can occur.
            Color color = UI_Assets.Instance.colorQualities[ count ];

            var colorText = ColorUtility.ToHtmlStringRGBA( color );
            colorText = string.Format( "{0}\n<color=#{1}>{2}</color>", ret, colorText, equip.title );
            return colorText;
        }

        /// <summary>
        /// Slot index -1, which GetEquipSlot returns for unknown items, gives null; any other index
        /// must be 0 to 8.
        /// </summary>
        public static Equipment GetDressedBySlot( int slotIndex )
        {
            if ( slotIndex == -1 )
            {
                return null;
            }
            if ( listDressed[ slotIndex ] != null )
            {

            }
            return listDressed[ slotIndex ];
        }

        /// <summary>
        /// Maps an owned item's id_lv to its first slot by leading digit: weapons to 0, armor to 2
        /// through 5, and accessories to 6. Example: 2000118 / 100 = 20001, then / 10000 = 2, so
        /// slot 2.
        /// </summary>
        public static int GetEquipSlot( Equipment equip )
        {
            if ( equip == null )
            {
                return -1;
            }
            switch ( equip.id / 100 / 10000 )
            {
                case 1:
                    return 0;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Sums the five lowest decimal digits; any digits above the fifth are ignored. Example:
        /// 10100 gives 1 + 0 + 1 + 0 + 0 = 2.
        /// </summary>
        public static int CountBySkillNum( int skillNum )
        {
            int count = 0;
            for ( int i = 0; i < 5; i++ )
            {
                int bit = ( int )Mathf.Pow( 10, 4 - i );
                count += skillNum / bit % 10;
            }
            return count;
        }

        /// <summary>
        /// Returns the localized label of the first slot holding this exact id_lv. Weapon and
        /// accessory slots have their own names, and the armor slots share the generic dressed
        /// text. Returns an empty string when the item is not dressed or the id is negative.
        /// </summary>
        public static string GetDressInfoBy( int id )
        {
            if ( id < 0 )
            {
                return string.Empty;
            }
            for ( int i = 0; i < listDressed.Count; i++ )
            {
                var e = listDressed[ i ];
                if ( e == null )
                {
                    continue;
                }
                if ( e.id == id )
                {
                    var strDressed = MsgTips.Dic[ "equip_dressed" ];            //已装备
                    var posi = string.Empty;
                    switch ( i )
                    {
                        case 0:
                            posi = MsgTips.Dic[ "equip_firstWeapon" ];//第一武器
                            break;
                        case 1:
                            posi = MsgTips.Dic[ "equip_secondWeapon" ];//第二武器
                            break;
                        case 2:
                            posi = strDressed;
                            break;
                        case 3:
                            posi = strDressed;
                            break;
                        case 4:
                            posi = strDressed;
                            break;
                        case 5:
                            posi = strDressed;
                            break;
                        case 6:
                            posi = MsgTips.Dic[ "equip_accessory1" ];//饰品栏1
                            break;
                        case 7:
                            posi = MsgTips.Dic[ "equip_accessory2" ];//饰品栏2
                            break;
                        case 8:
                            posi = MsgTips.Dic[ "equip_accessory3" ];//饰品栏3
                            break;
                    }
                    return posi;
                }
            }
            return string.Empty;
        }

        #endregion
    }
}
