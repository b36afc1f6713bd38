/*
 * Holds the player's stats and progress, filling them from the HeroProperty XML and the saved
 * record. Init reads base combat stats through ReadXML, which also refills the static experience
 * table. It then either copies level, experience and progress markers from
 * DataHandle.Load_HeroPorperty or, on first play, sets defaults and saves them. The static Save
 * helpers and the Set methods work on DataMgr.Instance.HeroProperty and write it back through
 * DataHandle.Save_HeroProperty, and several of them only raise a stored value.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Globalization;

namespace ralretix {
	public class HeroProperty {
		
		/// <summary>
		/// listExp[k] is the experience needed to leave level k + 1; it is static and rebuilt on
		/// every ReadXML call.
		/// </summary>
		public static List<float> listExp;
		public int dlc = 0;
		
		//剩余技能点数
		public int skillPoint;
		//当前等级
		public int level;
		//当前累积经验数
		public float experience;
		//到达下一级需要的经验数
		public float experience2Next;
		
		//当前生命值
		public float life;
		//生命值上限
		public float lifeMax;
		
		//当前怒气值
		public float angryBar;
		//怒气值槽位上限
		public float angryMax;
		
		
		//一级武器
		//物理伤害 
		public float attackDamage1;
		//物理暴击伤害
		public float criticalDamage1;
		//物理暴击率 90.00
		public float criticalRating1;
		
		//二级武器
		//物理伤害 
		public float attackDamage2;
		//物理暴击伤害
		public float criticalDamage2;
		//物理暴击率 90.00
		public float criticalRating2;
		
		//护甲各项属性
		//防御
		public float defence;
		//防御暴击
		public float defenceCritical;
		//防御闪避 90.00
		public float defenceCriticalRating;
		
		public Dictionary<int, string> dicModSelected = new Dictionary<int, string>();
		public int GameCircle_Level{ get; set; }
		/// <summary>
		/// Stores the level only when it beats the current one, so this call does not lower it.
		/// </summary>
		public static void Save_GameCircle_Level(int level){
			//比大存盘
			if(level > DataMgr.Instance.HeroProperty.GameCircle_Level){
				DataMgr.Instance.HeroProperty.GameCircle_Level = level;
				DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 2);
			}
		}
		
		public int BloodPalaceLevel{ get; set; }
		public static void SaveBloodPalaceLevel(int bpLevel){
			if(bpLevel > DataMgr.Instance.HeroProperty.BloodPalaceLevel){
				DataMgr.Instance.HeroProperty.BloodPalaceLevel = bpLevel;
				DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 3);
			}
		}
		
		public int GameProgress{ get; set; }
		public static void SaveGameProgress(int gameProgress)
		{
			// Overwrites with no comparison, so a smaller value does lower GameProgress.
			DataMgr.Instance.HeroProperty.GameProgress = gameProgress;
			DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 4);
		}
		
		public string stage_SceneName{ get; set; }
		public static void SaveSceneName(string sceneName){
			// The stage number comes from the prefixed name. SetStage only raises StageReached, so
			// revisiting an earlier scene changes stage_SceneName but not the reached stage.
			string s = "stage_" + sceneName;
			DataMgr.Instance.HeroProperty.stage_SceneName = s;

			int stagev = Common.StageBySceneName(s);
			DataMgr.Instance.HeroProperty.SetStage(stagev,true);
			
			DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 5);
		}
		
		
		public int StageReached{ get; private set; }
		
		public int Progress{get; private set;}
		
		public void SetProgress(int value, bool forceSet = false, bool saveIfNecessary = true) {
			// forceSet lets a caller lower Progress; otherwise equal or smaller values are
			// rejected and only logged.
			if(value > Progress || forceSet) {
				Progress = value;
				if(saveIfNecessary)DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 7);
				Debug.Log("SetProgress succ:" + Progress);
			}
			else{
				Debug.Log("SetProgress fail:" + Progress);
			}
		}
		
		public void SetStage(int value, bool saveIfNecessary = true,bool bForceSet=false){
			if((value > StageReached)||bForceSet){
				StageReached = value;
				if(saveIfNecessary)DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 6);
				Debug.Log("SetStage succ:" + StageReached);
			}

		}
		
		
		
		private static HeroProperty ReadXML (StringBuilder strB)
		{
			HeroProperty hp = new HeroProperty ();
			listExp = new List<float>();
			
			XmlDocument xmlDoc = new XmlDocument ();
			xmlDoc.XmlResolver = null;
			if(strB == null) xmlDoc.Load (DataMgr.FileFullPath_StreamingAssets("HeroProperty"));
			else xmlDoc.LoadXml(strB.ToString());
			
			XmlElement rootNode = xmlDoc.DocumentElement;
			
			List<Item> list = new List<Item> ();
			
			//经验值列表
			XmlNode exp = rootNode.GetElementsByTagName("exp")[0];
			// Each child of exp adds one table entry in document order, parsed with invariant
			// culture so decimals use a dot.
			foreach (XmlElement node_ in exp) {
				listExp.Add(float.Parse(node_.GetAttribute("need"), CultureInfo.InvariantCulture));
			}
			
			//玩家基本属性
			XmlElement baseP = rootNode.GetElementsByTagName("baseProperty")[0] as XmlElement;
			// Each stat is the text of the first matching child of baseProperty; a missing element
			// gives a null node and the parse throws.
			hp.lifeMax = float.Parse(baseP.GetElementsByTagName("lifeMax")[0].InnerText, CultureInfo.InvariantCulture);
			hp.angryMax = float.Parse(baseP.GetElementsByTagName("angryMax")[0].InnerText, CultureInfo.InvariantCulture);
			
			hp.attackDamage1 = float.Parse(baseP.GetElementsByTagName("attackDamage1")[0].InnerText, CultureInfo.InvariantCulture);
			hp.criticalDamage1 = float.Parse(baseP.GetElementsByTagName("criticalDamage1")[0].InnerText, CultureInfo.InvariantCulture);
			hp.criticalRating1 = float.Parse(baseP.GetElementsByTagName("criticalRating1")[0].InnerText, CultureInfo.InvariantCulture);
			
			hp.attackDamage2 = float.Parse(baseP.GetElementsByTagName("attackDamage2")[0].InnerText, CultureInfo.InvariantCulture);
			hp.criticalDamage2 = float.Parse(baseP.GetElementsByTagName("criticalDamage2")[0].InnerText, CultureInfo.InvariantCulture);
			hp.criticalRating2 = float.Parse(baseP.GetElementsByTagName("criticalRating2")[0].InnerText, CultureInfo.InvariantCulture);
			
			hp.defence = float.Parse(baseP.GetElementsByTagName("defence")[0].InnerText, CultureInfo.InvariantCulture);
			hp.defenceCritical = float.Parse(baseP.GetElementsByTagName("defenceCritical")[0].InnerText, CultureInfo.InvariantCulture);
			hp.defenceCriticalRating = float.Parse(baseP.GetElementsByTagName("defenceCriticalRating")[0].InnerText, CultureInfo.InvariantCulture);
			
			return hp;
		}
		
		public void Init (StringBuilder strB = null)
		{
			HeroProperty hp = ReadXML (strB);
			
			lifeMax = hp.lifeMax;
			angryMax = hp.angryMax;
			
			attackDamage1 = hp.attackDamage1;
			criticalDamage1 = hp.criticalDamage1;
			criticalRating1 = hp.criticalRating1;
			
			attackDamage2 = hp.attackDamage2;
			criticalDamage2 = hp.criticalDamage2;
			criticalRating2 = hp.criticalRating2;
			
			defence = hp.defence;
			defenceCritical = hp.defenceCritical;
			defenceCriticalRating = hp.defenceCriticalRating;
			
			HeroProperty dlcHp = DataHandle.Load_HeroPorperty ();
			//首次游戏
			if (dlcHp == null) {
				// First play starts at level 8 with 8 skill points, full life and 20 anger, then
				// saves that record.
				level = 8;
				experience = 0f;
				life = hp.lifeMax;
				angryBar = 20;
				skillPoint = 8;
				Progress = 0;
				StageReached = 1;
				stage_SceneName = string.Empty;
				GameProgress = 0;
				BloodPalaceLevel = 0;
				GameCircle_Level = 1;
				DataHandle.Save_HeroProperty(this, 999);
			} else {
				level = dlcHp.level;
				experience = dlcHp.experience;
				life = dlcHp.life;
				angryBar = dlcHp.angryBar;
				skillPoint = dlcHp.skillPoint;
				Progress = dlcHp.Progress;
				StageReached = dlcHp.StageReached;
				stage_SceneName = dlcHp.stage_SceneName;
				GameProgress = dlcHp.GameProgress;
				GameCircle_Level = dlcHp.GameCircle_Level;
				BloodPalaceLevel = dlcHp.BloodPalaceLevel;
				dicModSelected = dlcHp.dicModSelected;
			}

			// Runs after both branches: at the starting level 8 it reads listExp[7], so the table
			// needs at least as many entries as the loaded level.
			experience2Next = listExp [level - 1];
		}
		
		/// <summary>
		/// 重置玩家状态
		/// </summary>
		public static void ResetHeroProperty(bool remainSceneName = true)
		{
			// Builds a fresh default record rather than editing the live instance. With
			// remainSceneName, stage, scene, game progress, blood palace and circle level carry
			// over from the current hero; otherwise they reset.
			HeroProperty hp = new HeroProperty() {
				level = 8,
				experience = 0f,
				life = 100f,
				angryBar = 20,//怒气值
				skillPoint = 8,
				Progress = 0,
				StageReached = remainSceneName? DataMgr.Instance.HeroProperty.StageReached : 1,
				stage_SceneName = remainSceneName?DataMgr.Instance.HeroProperty.stage_SceneName:string.Empty,
				GameProgress = remainSceneName?DataMgr.Instance.HeroProperty.GameProgress:0,
				BloodPalaceLevel = remainSceneName?DataMgr.Instance.HeroProperty.BloodPalaceLevel:0,
				GameCircle_Level = remainSceneName?DataMgr.Instance.HeroProperty.GameCircle_Level:1,
			};

			// A forced, unsaved SetStage keeps the live StageReached in step with the record saved
			// next, even when that lowers it.
			DataMgr.Instance.HeroProperty.SetStage(hp.StageReached,false,true);
			DataHandle.Save_HeroProperty(hp, 999);
		}
		
		/// <summary>
		/// 升级判断，返回是否升级
		/// </summary>
		/// <returns><c>true</c>, if up was leveled, <c>false</c> otherwise.</returns>
		public bool LevelUpAfterCheck()
		{
			// Raises at most one level per call and carries the surplus: experience 150 against a
			// need of 100 at level 8 gives level 9, 50 left, and next need listExp[8]. At level
			// listExp.Count nothing changes even with enough experience.
			if (experience >= experience2Next) {
				if(level < listExp.Count){
					//升级
					level++;
					experience -= experience2Next;
					//下级升至经验上限
					experience2Next = listExp [level - 1];
					return true;
				}
			} else {
				
			}
			return false;
		}
		
		public void UseSkillPoint(int value)
		{
			// With too few points it logs an error and returns without deducting or saving.
			if (skillPoint < value) {
				Debug.LogError ("you must check if has enough skillPoint first!");
				return;
			}
			skillPoint -= value;
			DataHandle.Save_HeroProperty(DataMgr.Instance.HeroProperty, 8);
		}
	}
}
