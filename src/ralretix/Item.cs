/*
 * Keeps the item catalogue and the player's owned counts. Init parses the items into listAll, then
 * fills listItemsOwned[0] with those same objects, so a count changed through either list shows in
 * both. Counts come from the saved id/count array on first load, or from the previous owned list
 * on reload. Save writes the owned list back as that array, and ResetData clears the save and
 * reloads, optionally carrying over part of the money item.
 */
using System.Xml;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace ralretix {
    /// <summary>
    /// 玩家持有物品清单
    /// </summary>
    public class Item {
        public int id;
        public string title;
        public string description;
        public List<KeyValuePair<string, int>> listBuyInfo;
        public int count;

        public static List<Item> listAll;
		public static List<List<Item>> listItemsOwned; //my items to load by database


        public static Action<int> OnObtainItem;
        
        private static List<Item> ReadXML(StringBuilder strB) {
            List<Item> list = new List<Item> ();
            
            XmlDocument xmlDoc = new XmlDocument ();
            xmlDoc.XmlResolver = null;
            if(strB == null)xmlDoc.Load (DataMgr.FileFullPath_StreamingAssets("item"));
			else xmlDoc.LoadXml(strB.ToString());
            
            XmlElement rootNode = xmlDoc.DocumentElement;

            List<Item> copyableItems = new List<Item>();

            XmlNodeList itemNodes = rootNode.GetElementsByTagName("item");
            foreach (XmlElement node in itemNodes) {
                int id = int.Parse(node.GetAttribute("id"));
                string title = node.GetAttribute("title");

                Item item = new Item() { id = id, title = title, description = node.GetAttribute("description") };

				//获得途径
				List<KeyValuePair<string, int>> tList = new List<KeyValuePair<string, int>>();
				XmlNodeList sellNodes = node.GetElementsByTagName("sell");
				foreach(XmlElement subNode in sellNodes){
					KeyValuePair<string, int> tKV = new KeyValuePair<string, int>(subNode.GetAttribute("title"), int.Parse(subNode.GetAttribute("value")));
					tList.Add(tKV);
				}
				item.listBuyInfo = tList;

            	copyableItems.Add(item);
	        }

            list.AddRange(copyableItems);

            return list;
        }
		
		/// <summary>
		/// 创建一个新存档
		/// </summary>
		/// <returns>The init data.</returns>
        private static int[,] CreateInitData()
        {
			return new int[0,0];
		}
		
		// 上回去胜城镇金币余量
		static int remainMoney = 0;
		private static void CalcMoneyRemain(){
			// Reads the money item's count before the owned list is cleared; if the owned list is
			// empty, remainMoney keeps its previous value.
			if(listItemsOwned.Count>0){
				Item item = listItemsOwned[0].Find(e=>e.id == 10001);
				remainMoney = (item==null)?0:item.count;
			}

			RuneSkill rs = RuneSkill.ListAll.Find(
				rsv =>
				rsv.id == 10028
				);

			if(rs.level > 0){
				// The carried share is 5% plus 5% per rune level: 1000 coins at level 2 gives 1000
				// × 0.15 = 150, and level 0 carries nothing.
				double dt = remainMoney * (0.05f + 0.05 * rs.level);
				remainMoney = (int)dt;
			}else{
				remainMoney = 0;
			}
		}
		
		public static void ResetData(bool needCalcRemain = true){
			if(needCalcRemain)CalcMoneyRemain();
			// Setting it to null sends Init down the first-load branch, which rebuilds from
			// whatever DataHandle.Load_ItemCount returns after the key is deleted.
			listItemsOwned = null;
			ES2.Delete(ConstData.Items_ItemsCount);
			if(DataMgr.Instance != null) Init(sbXML);
		}
		
		static StringBuilder sbXML;
		public static void Init(StringBuilder strB = null)
		{
			sbXML = strB;
			if(OnObtainItem == null){
				OnObtainItem += AchieveCheck.OnObtainItem;
			}
			
			listAll = ReadXML (strB);
			//加载已有物品数量
			int[,] arrCount = DataHandle.Load_ItemCount();
			//首次创建物品数量
			if (arrCount == null) {
				arrCount = CreateInitData();
				DataHandle.Save_ItemsCount(arrCount);
			}

			if(listItemsOwned == null){
				//第一次加载
				listItemsOwned = new List<List<Item>>(); 
				listItemsOwned.Add(new List<Item>());
				// arrCount is n × 2, so Length is 2n and stepping i by 2 visits row i/2: for
				// {{10001,500},{20003,2}}, rows 0 and 1 are read.
				for(int i = 0; i < arrCount.Length; i += 2){
					foreach (Item item in listAll) {
						if(item.id == arrCount[i/2, 0]){
							item.count = arrCount[i/2, 1];
							listItemsOwned[0].Add(item);
						}
					}
				}
			}
			else{
				// ReadXML just made new Item objects, so the old list's counts are copied onto
				// them by id and the old objects drop out.
				List<Item> t_his = listItemsOwned[0];
				listItemsOwned = new List<List<Item>>(); 
				listItemsOwned.Add(new List<Item>());
				for(int i = 0; i < t_his.Count; i ++){
					foreach (Item item in listAll) {
						if(item.id == t_his[i].id){
							item.count = t_his[i].count;
							listItemsOwned[0].Add(item);
						}
					}
				}
			}

			// Adds the carried money to item 10001, lists it as owned if it was not, then clears
			// the carry so it applies once.
			if(remainMoney>0){
				//增加获取金钱属性
				Item item = listAll.Find(item_=>item_.id == 10001);
				item.count+=remainMoney;
				if(!listItemsOwned[0].Contains(item))listItemsOwned[0].Add(item);
				remainMoney = 0;
			}
		}
		
		public static Item GetItemById(int id)
		{
			foreach (Item item in listAll) {
				if(item.id == id)return item;
			}
			Debug.LogError("item id is invalid:" + id);
			return null;
		}
		
		public static bool HaveEnough(int id, int price)
		{
			Item item = GetItemById(id);
			if (item != null) {
				return item.count >= price;
			}

			return false;
		}
		
		public static bool ChangeItemCount(int id, int num, bool showMsgBox = true, bool show10001 = false){
			Item item = GetItemById (id);
			if (item == null) {
				return false;
			}
			
			item.count += num;
			// Counts clamp at zero, and an item is listed as owned exactly when its count is
			// positive.
			if(item.count < 0)item.count = 0;

			if(item.count > 0 && !listItemsOwned[0].Contains(item)) listItemsOwned[0].Add(item);
			else if(item.count <= 0 && listItemsOwned[0].Contains(item)) listItemsOwned[0].Remove(item);
			
			
			//显示弹窗
			string msg = MsgToShow(item, num, show10001);
			if(msg != string.Empty){
				int iconId = item.id;
				// Ids above 90000 show the icon of item 10002.
				if(iconId > 90000){	//符石使用符石图标 iconId 
					iconId = 10002;
				}
				
				if(showMsgBox){
					MsgBoxMgr.ShowMsg_0Btn(msg, "item/" + iconId,-1,false);
				}
			}
			
			// Fires for losses as well as gains.
			if(OnObtainItem != null)OnObtainItem(id);
			return true;

		}
		
		private static string MsgToShow(Item item, int num, bool show10001)
		{
			string msg = /*获得物品*/ MsgTips.Dic["equip_got"] + "\n";
			string msgLost = /*丢失物品*/MsgTips.Dic["equip_lost"] + "\n";
			// Empty for the money item unless show10001 is set, which suppresses the box.
			// Otherwise a positive num picks the gain header and any other the loss header,
			// followed by title and |num|.
			if(!show10001 && item.id == 10001){
				return string.Empty;
			}
			
			return (num > 0? msg:msgLost) + item.title + "×" + Mathf.Abs(num);
		}
		
		/// <summary>
		/// 读取物品持有数量
		/// </summary>
		public static int GetItemCount(int id)
		{
			foreach (Item item in listAll) {
				if(item.id == id)return item.count;
			}
			
			return 0;
		}
		
		public static int RuneSkillIdByItem(Item item)
		{
			// Fixed offset: item 80028 maps to rune skill 28, and ItemIdByRuneSkill reverses it.
			return item.id - 80000;
		}
		
		public static int ItemIdByRuneSkill(RuneSkill runeSkill)
		{
			return runeSkill.id + 80000;
		}
		
		public static void Save(){
			// Flattens owned items into rows of id and count, the layout Init reads back.
			int[,] arr = new int[listItemsOwned[0].Count, 2];
			for(int i = 0; i < listItemsOwned[0].Count; i ++) {
				arr[i, 0] = listItemsOwned[0][i].id;
				arr[i, 1] = listItemsOwned[0][i].count;
			}
			
			DataHandle.Save_ItemsCount(arr);
			Debug.Log("Save_ItemsCount:" + arr.Length);
		}
	}
}
