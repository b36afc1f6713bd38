/*
 * Lists the equipment in the bag under five category tabs so one can be picked to play the fluid
 * mini-game. The base UI_Standard drives the view through GetData, SetCell, ShowInfoDetail and the
 * button actions. Confirming a pick stores it in UI_GameFruid.equip, closes this view and enters
 * the mini-game with the callback given to Open. The static GetDataList builds the tabs and also
 * feeds GetEquipCount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


namespace ralretix
{
	public class UI_EquipSelect : UI_Standard<Equipment>
	{
		Color color = new Color(219/255f,204/255f,82/255f);

		[Space]
		public UI_EquipInfo equipmentInfo;

		protected override List<List<Equipment>> GetData()
		{
			return GetDataList();
		}

		protected override void SetCell(Transform tfCell, Equipment equip)
		{
			var txtTitle = tfCell.GetChild(0).GetComponent<Text>();
			txtTitle.text = equip.title;

			// The title colour comes from the quality table, indexed by the tier that
			// CountBySkillNum derives from skillNum.
			int num = Equipment.CountBySkillNum(equip.skillNum);
			txtTitle.color = UI_Assets.Instance.colorQualities[num];

			var txtPropertyLeft = tfCell.GetChild(1).GetComponent<Text>();
			txtPropertyLeft.text = Equipment.GetDressInfoBy(equip.id);
			txtPropertyLeft.color = color;
			txtPropertyLeft.GetComponent<Outline>().enabled = true;
			txtPropertyLeft.fontSize = 24;
		}

		protected override void ShowInfoDetail(Equipment obj)
		{
			equipmentInfo.ChangePropertyNames(categoryIndex+1);
			// Category 0 compares with dressed slot 0 and category k above 0 compares with slot
			// k+1, so category 2 reads listDressed[3] and slot 1 is never read here.
			equipmentInfo.Dress(Equipment.listDressed[categoryIndex == 0 ? 0 : categoryIndex +1]);
			equipmentInfo.CompareDressedWith(obj);
		}

		protected override string GetCategoryName(int index)
		{
			I2.Loc.LocalizedString weapon = "equip/weapon";
			I2.Loc.LocalizedString hat = "equip/hat";
			I2.Loc.LocalizedString cloth = "equip/clothes";
			I2.Loc.LocalizedString gloves = "equip/gloves";
			I2.Loc.LocalizedString boot = "equip/boot";
			string[] s = new string[] { weapon, hat, cloth, gloves, boot };

			// The index must be 0–4, matching the five tabs.
			return s[index];
		}
		Action Game_OnClose;
		protected override void Action_Button1()
		{
			base.Action_Button1();

			var equip = GetSelectedObj();
			if(equip != null)
			{
				UI_GameFruid.equip = equip;
				NavigateBack();
				// The callback stored by Open goes on to the mini-game.
				GameMgr.Instance.EnterMiniGame((int)ItemType.Minigame_Drop, Game_OnClose);
			}
		}
		protected override void Action_Button2()
		{
		}


		public void Open(Action OnClose = null)
		{
			Game_OnClose = OnClose;
			NavigateOpen();
		}

		public static int GetEquipCount()
		{
			int num = 0;
			var list = GetDataList();
			foreach (var item in list)
			{
				num += item.Count;
			}
			return num;
		}

		static List<List<Equipment>> GetDataList()
		{
			List<List<Equipment>> data = new List<List<Equipment>>();
			for (int i = 0; i < 5; i++)
			{
				data.Add(new List<Equipment>());
			}
			foreach (var item in Equipment.listInBag)
			{
				// The category is id / 1000000, so id 3000012 gives category 3 and lands in tab
				// index 2. Category 6 is left out, and every other id must fall in categories 1–5.
				int category = item.id / 10000 / 100;
				if (category == 6)
				{
					continue;
				}
				//被吸收后的装备不显示
				if (Equipment.RemainForever.Contains(item.id))
				{
					continue;
				}

				data[category - 1].Add(item);
			}

			for (int i = 0; i < 5; i++)
			{
				// Each tab is sorted by ascending id.
				data[i].Sort((e1,e2)=> { return e1.id.CompareTo(e2.id); });
			}

			return data;
		}
	}
}
