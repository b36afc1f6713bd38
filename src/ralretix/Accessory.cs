/*
 * Builds accessory equipment from the equipment XML and makes per-level copies of it. ReadXML
 * loads the streaming-assets file or a supplied string, and turns each accessory element into a
 * level-1 Accessory. Each one gets an empty value list, skills from Weapon.ReadSkills and level-up
 * rows from ReadLvUpInfo. ClonePropertys hands a fresh level-1 instance to the base clone helpers.
 */
using UnityEngine;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

namespace ralretix
{
	public class Accessory : Equipment
	{
		public Accessory()
		{
		}
		
		public static List<string> ListPropertyName{ get; protected set;}
		
		/// <summary>
		/// Accessories keep no numeric stats in this list, so it stays empty, while Armor and
		/// Weapon put three entries in theirs.
		/// </summary>
		public override void InitListProperty()
		{
			List<float> list = new List<float>();
			
			ListPropertyValue = list;
		}
		
		
		public override Equipment ClonePropertys(int id_lv = -1)
		{
			// -1 asks for a plain copy, and any other value goes through CloneById_lv; in both
			// branches only level is set here before the base call.
			if(id_lv == -1){
				Accessory accessory = new Accessory(){
					level = 1,
				};

				return base.ClonePropertys(accessory);
			}
			
			Accessory armor2 = new Accessory (){
				level = 1,
			};
			
			return base.CloneById_lv(id_lv, armor2);
		}
		
		/// <summary>
		/// Replaces the static list rather than appending, so a second call discards the earlier
		/// names.
		/// </summary>
		public static void SetListPropertyName(params string[] names)
		{
			Accessory.ListPropertyName = new List<string> ();
			foreach( string name in names){
				Accessory.ListPropertyName.Add(name);
			}
		}
		
		public static List<Accessory> ReadXML(StringBuilder strB)
		{
			List<Accessory> list = new List<Accessory> ();
			
			XmlDocument xmlDoc = new XmlDocument ();
			xmlDoc.XmlResolver = null;
			if(strB == null) xmlDoc.Load (DataMgr.FileFullPath_StreamingAssets("equipment"));
			else xmlDoc.LoadXml(strB.ToString());
			
			XmlElement rootNode = xmlDoc.DocumentElement;
			
			XmlNodeList itemNodes = rootNode.GetElementsByTagName("accessory");
			// GetAttribute gives an empty string for a missing id, buyPrice, progressMin or
			// progressMax, and int.Parse then throws, aborting the whole load.
			foreach (XmlElement node in itemNodes) {
				
				string id = node.GetAttribute ("id");
				string title = node.GetAttribute ("name");
				string buyPrice = node.GetAttribute ("buyPrice");
				
				string description = node.GetAttribute ("description");
				string detail = node.GetAttribute ("detail");
				
				Accessory armor = new Accessory () {
					level = 1, id = int.Parse(id), title = title,
					description = description, detail = detail,
					buyPrice = int.Parse(buyPrice),
					progressMin = int.Parse(node.GetAttribute("progressMin")),
					progressMax = int.Parse(node.GetAttribute("progressMax")),
				};
				
				armor.InitListProperty();
				armor.skills = Weapon.ReadSkills(node);
				armor.ListLvUpInfo = ReadLvUpInfo(node);
				list.Add (armor);
			}
			return list;
		}
		
		private static List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> ReadLvUpInfo(XmlElement node)
		{
			List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> list = new List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> ();
			XmlNodeList itemNodes = node.GetElementsByTagName ("lvUp");
			foreach (XmlElement lvItem in itemNodes) {
				// skillNum is rescaled by its text length: "123" gives 123 × 10^(5−3) = 12300,
				// "12345" stays 12345, and an absent attribute leaves 0.
				float skillNum = 0f;
				{
					string temp = lvItem.GetAttribute ("skillNum");
					if(temp != null && temp != string.Empty){
						skillNum = float.Parse(temp, CultureInfo.InvariantCulture);
						skillNum *= Mathf.Pow(10, 5 - temp.Length );
					}
				}
				List<float> propertysLvUp = new List<float> ();
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("defence"), CultureInfo.InvariantCulture));
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("defenceCritical"), CultureInfo.InvariantCulture));
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("criticalRating"), CultureInfo.InvariantCulture));
				// Each row is four values ending in the rescaled skillNum, paired with the id/need
				// costs of that level.
				propertysLvUp.Add(skillNum);
				
				List<KeyValuePair<int, int>> needItems = new List<KeyValuePair<int, int>> ();
				XmlNodeList needItemNodes = lvItem.GetElementsByTagName ("item");
				foreach (XmlElement needItemEle in needItemNodes) {
					int id = int.Parse(needItemEle.GetAttribute("id"));
					int num = int.Parse(needItemEle.GetAttribute("need"));
					
					needItems.Add(new KeyValuePair<int, int>(id, num));
				}
				
				list.Add(new KeyValuePair<List<float>, List<KeyValuePair<int, int>>>(propertysLvUp, needItems));
			}
			
			return list;
		}
	}
}
