/*
 * Holds the one shared set of player input bindings and lets the settings UI rebind one action. On
 * wake it builds default bindings and then applies any string saved in PlayerPrefs. It relays the
 * static MyPlayerActions.OnChange to OnChangeEvent subscribers, passing the current actions. Edits
 * are kept only when SaveBindings is called.
 */
using UnityEngine;

namespace ralretix
{
	public class Setting_Input : MonoBehaviour
	{
		public static Setting_Input Instance { get; private set; }

		private string saveData;
		private const string Key_InputBindings = "Key_InputBindings";

		public MyPlayerActions PlayerActions { get; private set; }

		public event System.Action<MyPlayerActions, bool> OnChangeEvent;

		private void Awake()
		{
			Instance = this;

			// Load is applied on top of these defaults, so the defaults stay in use when no saved
			// string exists.
			if (PlayerActions == null) 
			{
				PlayerActions = MyPlayerActions.CreateWithDefaultBindings();
			}
			LoadBindings();
			MyPlayerActions.OnChange += OnChange;
		}


		public void OnChange(bool isValid)
		{
			if (OnChangeEvent != null)
			{
				OnChangeEvent(PlayerActions,isValid);
			}
		}

		public void SaveBindings()
		{
			print("SaveBindings");
			saveData = PlayerActions.Save();
			PlayerPrefs.SetString(Key_InputBindings, saveData);
		}


		private void LoadBindings()
		{
			print("LoadBindings");
			saveData = string.Empty;
			saveData = PlayerPrefs.GetString(Key_InputBindings, string.Empty);

			if (!string.IsNullOrEmpty(saveData))
			{
				PlayerActions.Load(saveData);
			}
		}




		/// <summary>
		/// Slot 0 of an action's bindings is the keyboard/mouse slot and slot 1 the controller
		/// slot. A pressed key or a flagged mouse click picks slot 0, otherwise slot 1. Listening
		/// is limited to that device kind before the rebind starts, and the chosen slot is
		/// returned.
		/// </summary>
		public int ChangeInput(int index)
		{
			InControl.PlayerAction action = PlayerActions.Actions[index];
			int replaceIndex = -1;
			if (InControl.InputManager.AnyKeyIsPressed || UI_Setting_input.isMouseClick)
			{
				replaceIndex = 0;
			}
			else
			{
				replaceIndex = 1;
			}

			if(replaceIndex != -1)
			{
				print(replaceIndex == 0 ? "keyboard" : "Controller");

				InControl.BindingSource bindingSourceToReplace = action.Bindings[replaceIndex];
				SettingDevice(replaceIndex == 0 ? true : false);
				action.ListenForBindingReplacing(bindingSourceToReplace);
			}

			return replaceIndex;
		}

		private void SettingDevice(bool isKeysOrController)
		{
			PlayerActions.ListenOptions.IncludeControllers = !isKeysOrController;
			PlayerActions.ListenOptions.IncludeKeys = isKeysOrController;
			PlayerActions.ListenOptions.IncludeMouseButtons = isKeysOrController;
		}
	}
}
