//------------护甲
using UnityEngine;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
namespace ralretix
{
	public class Armor : Equipment
	{
		/// <summary>
		/// Base stats from the armor element; ClonePropertys replaces them with a lvUp row when the
		/// level is above 1.
		/// </summary>
		public float defence;
		public float defenceCritical;
		public float criticalRating;
		
		public Armor()
		{
		}
		
		public static List<string> ListPropertyName{ get; protected set;}
		
		/// <summary>
		/// The order defence, defenceCritical, criticalRating matches the names passed to
		/// SetListPropertyName in ReadXML, so value i pairs with name i.
		/// </summary>
		public override void InitListProperty()
		{
			List<float> list = new List<float>();
			list.Add(this.defence);
			list.Add(this.defenceCritical);
			list.Add(this.criticalRating);
			
			ListPropertyValue = list;
		}
		
		
		public override Equipment ClonePropertys(int id_lv = -1)
		{
			if(id_lv == -1){
				Armor armor = new Armor(){
					level = 1,
					defence = this.defence,
					defenceCritical = this.defenceCritical,
					criticalRating = this.criticalRating,
				};
				return base.ClonePropertys(armor);
			}

			// The last two decimal digits of id_lv are the level: 20503 gives lv 3, which reads
			// ListLvUpInfo[1], the second lvUp row, while lv 1 keeps the base stats. lv must be
			// from 1 to ListLvUpInfo.Count + 1, or the index is out of range.
			int lv = id_lv % 100;
			
			Armor armor2 = new Armor ();
			if(lv == 1){
				armor2.defence = this.defence;
				armor2.defenceCritical = this.defenceCritical;
				armor2.criticalRating = this.criticalRating;
			}
			else{
				// Level n reads row n − 2 because level 1 has no row; the first lvUp element
				// describes level 2.
				armor2.defence = this.ListLvUpInfo[lv - 2].Key[0];
				armor2.defenceCritical = this.ListLvUpInfo[lv - 2].Key[1];
				armor2.criticalRating = this.ListLvUpInfo[lv - 2].Key[2];
			}
			
			return base.CloneById_lv(id_lv, armor2);
		}
		
		public static void SetListPropertyName(params string[] names)
		{
			Armor.ListPropertyName = new List<string> ();
			foreach( string name in names){
				Armor.ListPropertyName.Add(name);
			}
		}
		
		/// <summary>
		/// Reads the XML.
		/// </summary>
		public static List<Armor> ReadXML(StringBuilder strB, string tagName = "armor")
		{
			// tagName lets the same parser read other elements laid out like armor; by default it
			// reads armor elements.
			List<Armor> list = new List<Armor> ();
			
			XmlDocument xmlDoc = new XmlDocument ();
			// With no resolver, external entities or DTDs named in the XML are not fetched.
			xmlDoc.XmlResolver = null;
			if(strB == null) xmlDoc.Load (DataMgr.FileFullPath_StreamingAssets("equipment"));
			else xmlDoc.LoadXml(strB.ToString());
			
			XmlElement rootNode = xmlDoc.DocumentElement;
			
			XmlNodeList weaponPropertyNodes = rootNode.GetElementsByTagName("armorProperty");
			
			// Only the first armorProperty element is used, and it must exist, or e is null and
			// GetAttribute throws. Its attributes supply the display names of the three stats.
			XmlElement e = weaponPropertyNodes [0] as XmlElement;
			string defence = e.GetAttribute ("defence");
			string defenceCritical = e.GetAttribute ("defenceCritical");
			string criticalRating = e.GetAttribute ("criticalRating");
			Armor.SetListPropertyName (defence, defenceCritical, criticalRating);
			
			XmlNodeList itemNodes = rootNode.GetElementsByTagName(tagName);
			foreach (XmlElement node in itemNodes) {
				
				string id = node.GetAttribute ("id");
				string title = node.GetAttribute ("name");
				
				string description = node.GetAttribute ("description");
				string detail = node.GetAttribute ("detail");
				
				string defenceV = node.GetAttribute ("defence");
				string buyPrice = node.GetAttribute ("buyPrice");
				string defenceCriticalV = node.GetAttribute ("defenceCritical");
				string criticalRatingV = node.GetAttribute ("criticalRating");
				Armor armor = new Armor () {
					level = 1, id = int.Parse(id), title = title,
					description = description, detail = detail,
					defence = float.Parse(defenceV, CultureInfo.InvariantCulture),
					defenceCritical = float.Parse(defenceCriticalV, CultureInfo.InvariantCulture),
					criticalRating = float.Parse(criticalRatingV, CultureInfo.InvariantCulture),
					buyPrice = int.Parse(buyPrice),
					progressMin = int.Parse(node.GetAttribute("progressMin")),
					progressMax = int.Parse(node.GetAttribute("progressMax")),
				};
				
				armor.InitListProperty();
				armor.skills = Weapon.ReadSkills(node);
				// Each Armor holds its own level-up rows, which ClonePropertys indexes later.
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
				float skillNum = 0f;
				{
					string temp = lvItem.GetAttribute ("skillNum");
					if(temp != null && temp != string.Empty){
						skillNum = float.Parse(temp, CultureInfo.InvariantCulture);
						// Scaling example: "45" becomes 45 × 10^3 = 45000, "12345" stays 12345,
						// and an empty attribute leaves 0.
						skillNum *= Mathf.Pow(10, 5 - temp.Length );
					}
				}
				List<float> propertysLvUp = new List<float> ();
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("defence"), CultureInfo.InvariantCulture));
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("defenceCritical"), CultureInfo.InvariantCulture));
				propertysLvUp.Add(float.Parse(lvItem.GetAttribute ("criticalRating"), CultureInfo.InvariantCulture));
				// Indices 0–2 are what ClonePropertys copies into defence, defenceCritical and
				// criticalRating; index 3 is the rescaled skillNum.
				propertysLvUp.Add(skillNum);
				
				List<KeyValuePair<int, int>> needItems = new List<KeyValuePair<int, int>> ();
				// GetElementsByTagName searches all descendants, so every item element under this
				// lvUp becomes an id/need cost pair.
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
