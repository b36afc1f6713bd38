//------------武器
using UnityEngine;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

namespace ralretix
{
	public class Weapon : Equipment
	{
		/// <summary>
		/// Base stats at level 1; ClonePropertys takes higher levels from ListLvUpInfo instead.
		/// </summary>
		public float attackDamage;
		public float criticalDamage;
		public float criticalRating;

		public Weapon()
		{
		}

		public static List<string> ListPropertyName{ get; protected set;}

		/// <summary>
		/// The order attackDamage, criticalDamage, criticalRating matches the names set from
		/// weaponProperty in ReadXML.
		/// </summary>
		public override void InitListProperty()
		{
			List<float> list = new List<float>();
			list.Add(this.attackDamage);
			list.Add(this.criticalDamage);
			list.Add(this.criticalRating);

			ListPropertyValue = list;
		}


		public override Equipment ClonePropertys(int id_lv = -1)
		{
			if(id_lv == -1){

				// Only the three stats are set here before the base call.
				Weapon weapon = new Weapon(){
					attackDamage = this.attackDamage,
					criticalDamage = this.criticalDamage,
					criticalRating = this.criticalRating,
				};

				return base.ClonePropertys(weapon);
			}

			// id_lv modulo 100 is the level: 10004 gives lv 4 and reads ListLvUpInfo[2], while lv
			// 1 keeps the base stats. lv must be from 1 to ListLvUpInfo.Count + 1.
			int lv = id_lv % 100;

			Weapon weapon2 = new Weapon();
			if(lv == 1){
				weapon2.attackDamage = this.attackDamage;
				weapon2.criticalDamage = this.criticalDamage;
				weapon2.criticalRating = this.criticalRating;
			}
			else{
				// Row lv − 2, because the first lvUp element describes level 2.
				weapon2.attackDamage = ListLvUpInfo[lv - 2].Key[0];
				weapon2.criticalDamage = ListLvUpInfo[lv - 2].Key[1];
				weapon2.criticalRating = ListLvUpInfo[lv - 2].Key[2];
			}
		

			return base.CloneById_lv(id_lv, weapon2);
		}

		public static void SetListPropertyName(params string[] names)
		{
			// Replaces the list on every call.
			Weapon.ListPropertyName = new List<string> ();
			foreach( string name in names){
				Weapon.ListPropertyName.Add(name);
			}
		}

		public static List<Weapon> ReadXML(StringBuilder strB = null)
		{
			List<Weapon> list = new List<Weapon> ();

			XmlDocument xmlDoc = new XmlDocument ();
			xmlDoc.XmlResolver = null;
			// A null strB loads the equipment file from streaming assets; otherwise the supplied
			// string is parsed.
			if(strB == null)xmlDoc.Load (DataMgr.FileFullPath_StreamingAssets("equipment"));
			else xmlDoc.LoadXml(strB.ToString());

			XmlElement rootNode = xmlDoc.DocumentElement;

			XmlNodeList weaponPropertyNodes = rootNode.GetElementsByTagName("weaponProperty");

			// The first weaponProperty element must exist; its three attributes become the static
			// display names, in the order InitListProperty uses.
			XmlElement e = weaponPropertyNodes [0] as XmlElement;
			string attackDamage = e.GetAttribute ("attackDamage");
			string criticalDamage = e.GetAttribute ("criticalDamage");
			string criticalRating = e.GetAttribute ("criticalRating");
			Weapon.SetListPropertyName (attackDamage, criticalDamage, criticalRating);

			XmlNodeList itemNodes = rootNode.GetElementsByTagName("weapon");
			// Each weapon element yields one level-1 Weapon; a missing or non-numeric id,
			// buyPrice, stat or progress attribute throws and stops the whole read.
			foreach (XmlElement node in itemNodes) {
				
				string id = node.GetAttribute ("id");
				string title = node.GetAttribute ("name");

				string attackDamageV = node.GetAttribute ("attackDamage");
				string criticalDamageV = node.GetAttribute ("criticalDamage");
				string criticalRatingV = node.GetAttribute ("criticalRating");
				string buyPrice = node.GetAttribute ("buyPrice");

				string description = node.GetAttribute ("description");
				string detail = node.GetAttribute ("detail");

				string msg = string.Format("id:{0} name:{1} attackDamage:{2} criticalDamage:{3} criticalRating{4}",id, title, attackDamageV, criticalDamageV, criticalRatingV);
				Weapon weapon = new Weapon () {
					id = int.Parse(id), title = title, level = 1,
					attackDamage = float.Parse(attackDamageV, CultureInfo.InvariantCulture),
					criticalDamage = float.Parse(criticalDamageV, CultureInfo.InvariantCulture),
					criticalRating = float.Parse(criticalRatingV, CultureInfo.InvariantCulture),
					description = description, detail = detail, buyPrice = int.Parse(buyPrice),
					progressMin = int.Parse(node.GetAttribute("progressMin")),
					progressMax = int.Parse(node.GetAttribute("progressMax")),
				};

				weapon.InitListProperty();
				weapon.skills = Weapon.ReadSkills(node);
				weapon.ListLvUpInfo = ReadLvUpInfo(node);


				list.Add (weapon);
			}
			return list;
		}

		/// <summary>
		/// Shared with Armor and Accessory. GetElementsByTagName searches all descendants, so skill
		/// elements anywhere under the node, including inside lvUp, are collected in document
		/// order.
		/// </summary>
		public static List<SpecialSkill> ReadSkills(XmlElement node)
		{
			List<SpecialSkill> rList = new List<SpecialSkill>();

			XmlNodeList skillNodes = node.GetElementsByTagName ("skill");
			foreach (XmlElement skill in skillNodes) {
				// Missing name or description attributes give empty strings, not errors.
				SpecialSkill skillData = new SpecialSkill () {
					title = skill.GetAttribute ("name"),
					description = skill.GetAttribute("description"),
				};

				rList.Add (skillData);

			}
			return rList;
		}

		private static List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> ReadLvUpInfo(XmlElement node)
		{
			List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> list = new List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> ();
			XmlNodeList itemNodes = node.GetElementsByTagName ("lvUp");
			foreach (XmlElement lvItem in itemNodes) {
				
				// Scaling example: "7" becomes 7 × 10^4 = 70000, "12345" is unchanged, and
				// "123456" becomes 12345.6; an absent attribute leaves 0.
				float skillNum = 0f;
				{
					string temp = lvItem.GetAttribute ("skillNum");
					if(temp != null && temp != string.Empty){
						skillNum = float.Parse(temp, CultureInfo.InvariantCulture);
						skillNum *= Mathf.Pow(10, 5 - temp.Length );
					}
				}
							
				List<float> propertysLvUp = new List<float> ();
				// Indices 0–2 feed attackDamage, criticalDamage and criticalRating in
				// ClonePropertys; index 3 holds skillNum.
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("attackDamage"), CultureInfo.InvariantCulture));
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("criticalDamage"), CultureInfo.InvariantCulture));
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("criticalRating"), CultureInfo.InvariantCulture));
				propertysLvUp.Add(skillNum);
							
				List<KeyValuePair<int, int>> needItems = new List<KeyValuePair<int, int>> ();
				XmlNodeList needItemNodes = lvItem.GetElementsByTagName ("item");
				// Each item child becomes an id/need pair giving the cost of this level.
				foreach (XmlElement needItemEle in needItemNodes) {
					int id = int.Parse(needItemEle.GetAttribute("id"));
					int num = int.Parse(needItemEle.GetAttribute("need"));
				
					needItems.Add(new KeyValuePair<int, int>(id, num));
				}
							
				// Rows keep document order, which is what lets level n map to row n − 2.
				list.Add(new KeyValuePair<List<float>, List<KeyValuePair<int, int>>>(propertysLvUp, needItems));
			}
						
			return list;
		}

		
	}
	

}
