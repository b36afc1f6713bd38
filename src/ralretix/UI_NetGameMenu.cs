/*
 * Network game menu built on UI_Setting that starts a network game on item 0, and returns through
 * UI_StartNet.BtnBack on item 2 or on the second button action.
 */
using UnityEngine;
using UnityEngine.UI;
using MasterServerKit;

namespace ralretix
{
	public class UI_NetGameMenu : UI_Setting
	{
		protected override int GetInitSelectedIndex()
		{
			return 0;
		}

		protected override void Action_Button2()
		{
			UI_StartNet.Instance.BtnBack();
			print("------********///////88888");
			base.Action_Button2();
		}

		protected override void OnClick(int index)
		{
			// Item 1 leaves the menus open and has no action here.
			if(index != 1)
				Navigate_CloseAll();
			switch(index)
			{
				case 0://开始游戏
					UI_StartNet.Instance.BtnStartNet();
					break;
				case 2://回主菜单
					UI_StartNet.Instance.BtnBack();
					print("------********///////111");
					break;
			}
		}
	}
}
