/*
 * Defines a set of fifteen rebindable player actions and builds it with one keyboard-or-mouse
 * default and one controller default per action. It also sets how listening for a new binding
 * behaves. Escape, a range of controller command buttons and the reserved movement keys are
 * filtered out. Accepted bindings raise OnChange(true), and stopped or rejected ones raise
 * OnChange(false). A rejected duplicate asks the user to confirm, then a coroutine on
 * Setting_Input.Instance swaps the binding between the two actions. OnChange is invoked without a
 * null check, so it must be assigned before any listening starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InControl;
using ralretix;

namespace ralretix
{
	// This class contains the application's bindable actions.
	public class MyPlayerActions : PlayerActionSet
	{
		public PlayerAction A;
		public PlayerAction B;
		public PlayerAction X;
		public PlayerAction Y;
		public PlayerAction LT;
		public PlayerAction LB;
		public PlayerAction RT;
		public PlayerAction RB;
		public PlayerAction RSB; // right stick button
		public PlayerAction RSL;
		public PlayerAction RSR;
		public PlayerAction Up;
		public PlayerAction Down; 
		public PlayerAction Left; 
		public PlayerAction Right;

		/// <summary>
		/// Static, so one handler serves every instance: true after a binding is stored or swapped,
		/// false when listening ends without one.
		/// </summary>
		public static Action<bool> OnChange;
		/// <summary>
		/// The strings passed to CreatePlayerAction are the action names InControl keeps for each
		/// action; the field names follow controller buttons instead.
		/// </summary>
		public MyPlayerActions()
		{
			A = CreatePlayerAction( "Jump" );
			B = CreatePlayerAction( "Throw_Knife" );
			X = CreatePlayerAction( "Light_Attack" );
			Y = CreatePlayerAction( "Heavy_Attack" );
			LT = CreatePlayerAction( "Avade" );
			LB = CreatePlayerAction( "Defend" );
			RT = CreatePlayerAction( "Interact" );
			RB = CreatePlayerAction( "Hook" );
			RSB = CreatePlayerAction( "Lock_Target" );
			RSL = CreatePlayerAction( "Lock_Switch_Left" );
			RSR = CreatePlayerAction( "Lock_Switch_Right" );
			Up = CreatePlayerAction( "Switch_Weapon" );
            Left = CreatePlayerAction( "Skill_1" );
			Down = CreatePlayerAction( "Skill_2" );
			Right = CreatePlayerAction( "Skill_3" );
		}



		/// <summary>
		/// Each action gets its keyboard or mouse default before its controller default, which fits
		/// the limit of two bindings, one per source type, set below.
		/// </summary>
		public static MyPlayerActions CreateWithDefaultBindings()
		{
			var actions = new MyPlayerActions();
			actions.A.AddDefaultBinding(Key.Space);
			actions.A.AddDefaultBinding(InputControlType.Action1  );
			actions.B.AddDefaultBinding(Key.R);
			actions.B.AddDefaultBinding(InputControlType.Action2 );
			actions.X.AddDefaultBinding( Mouse.LeftButton );
			actions.X.AddDefaultBinding( InputControlType.Action3  );
			actions.Y.AddDefaultBinding( Mouse.RightButton );
			actions.Y.AddDefaultBinding( InputControlType.Action4  );
			actions.LT.AddDefaultBinding( Key.LeftShift );
			actions.LT.AddDefaultBinding( InputControlType.LeftTrigger );
			actions.LB.AddDefaultBinding( Key.F );
			actions.LB.AddDefaultBinding( InputControlType.LeftBumper );
			actions.RT.AddDefaultBinding( Key.E );
			actions.RT.AddDefaultBinding( InputControlType.RightTrigger );
			actions.RB.AddDefaultBinding( Key.C );
			actions.RB.AddDefaultBinding( InputControlType.RightBumper );
			actions.RSB.AddDefaultBinding( Mouse.MiddleButton );
            actions.RSB.AddDefaultBinding( InputControlType.RightStickButton );
			actions.RSL.AddDefaultBinding(Mouse.NegativeScrollWheel);
            actions.RSL.AddDefaultBinding(InputControlType.RightStickLeft);
            actions.RSR.AddDefaultBinding(Mouse.PositiveScrollWheel);
            actions.RSR.AddDefaultBinding(InputControlType.RightStickRight);
			actions.Up.AddDefaultBinding(Key.Q);
			actions.Up.AddDefaultBinding(InputControlType.DPadUp );
			actions.Down.AddDefaultBinding(Key.Key2);
			actions.Down.AddDefaultBinding(InputControlType.DPadDown );
			actions.Left.AddDefaultBinding(Key.Key1);
			actions.Left.AddDefaultBinding(InputControlType.DPadLeft );
			actions.Right.AddDefaultBinding(Key.Key3);
			actions.Right.AddDefaultBinding(InputControlType.DPadRight );



			actions.ListenOptions.IncludeUnknownControllers = true;
			actions.ListenOptions.MaxAllowedBindings = 2;
			actions.ListenOptions.MaxAllowedBindingsPerType = 1;
			// With duplicates disallowed and not unset, a binding already used by another action
			// in this set is rejected, which routes to OnBindingRejected and the swap prompt.
			actions.ListenOptions.AllowDuplicateBindingsPerSet = false;
			actions.ListenOptions.UnsetDuplicateBindingsOnSet = false;


			actions.ListenOptions.IncludeMouseButtons = true;
			actions.ListenOptions.IncludeModifiersAsFirstClassKeys = true;
			actions.ListenOptions.IncludeMouseScrollWheel = true;

			// Returning false discards the pressed binding. For example, pressing W while
			// listening makes IsMaskButtons true, so listening stops, the not-allowed message
			// shows and OnChange(false) fires. Escape only cancels, with no message.
			actions.ListenOptions.OnBindingFound = ( action, binding ) =>
			{

				bool rtn = true;
				var isMaskButtons = IsMaskButtons(binding);
				if (binding == new KeyBindingSource(Key.Escape ) ||IsAnyCommandBtn(binding) ||isMaskButtons)
				{
					action.StopListeningForBinding();
					rtn = false;
					if(isMaskButtons)MsgBoxMgr.ShowMsg_0Btn(MsgTips.Dic["setting_notAllowed"]);
				}
				if (!rtn) OnChange.Invoke(false);
				return rtn;


			};

			actions.ListenOptions.OnBindingAdded += ( action, binding ) =>
			{
				Debug.Log( "Binding added... " + binding.DeviceName + ": " + binding.Name );
				OnChange.Invoke(true);

			};

			actions.ListenOptions.OnBindingRejected += ( action, binding, reason ) =>
			{
				Debug.Log( "Binding rejected... " + reason );
				action.StopListeningForBinding();
				OnChange.Invoke(false);

				// The swap runs only when the dialog result is 1, one frame later, through a
				// coroutine started on Setting_Input.Instance.
				MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["setting_sureExchange"],false,
				(x)=>{if (x == 1)Setting_Input.Instance.StartCoroutine(ExchangeInputBtn( action, binding ));});

			};

			return actions;
		}

		/// <summary>
		/// Waits one frame, then removes the binding from whichever action holds it. It then
		/// replaces this action's binding at that same slot index. If no action matches, index
		/// stays 0.
		/// </summary>
		static IEnumerator ChangeInputBtn(PlayerAction action, BindingSource binding)
		{
			yield return null;
			int index =0;
			foreach (var a in Setting_Input.Instance.PlayerActions.Actions)
			{
				for (int i = 0;i<a.Bindings.Count;i++)
				{
					if(a.Bindings[i] == binding)
					{
						Debug.Log("remove-----------");
						a.RemoveBindingAt(i);
						index = i;
						break;
					}
				}
			}
						
			action.ReplaceBinding(action.Bindings[index], binding);		
			OnChange.Invoke(true);

		}

		/// <summary>
		/// Finds the action holding the binding and its slot, then swaps in three steps. For
		/// example, if Jump holds Space in slot 0 and Light_Attack picks Space, Light_Attack's slot
		/// 0 becomes Space and Jump's slot 0 becomes Mouse.LeftButton. Escape is parked in the
		/// other action's slot first, so the binding is not held by both actions between steps.
		/// </summary>
		static IEnumerator ExchangeInputBtn(PlayerAction action, BindingSource binding)
		{
			yield return null;
			PlayerAction actionOther = null;
			int index =0;
			foreach (var a in Setting_Input.Instance.PlayerActions.Actions)
			{
				for (int i = 0;i<a.Bindings.Count;i++)
				{
					if(a.Bindings[i] == binding)
					{
						Debug.Log("remove-----------");
						actionOther = a;
						index = i;
						break;
					}
				}
			}
						
			// This action's old binding is read before Escape is parked, as the other action may be
			// this one (a binding it already holds in another slot).
			var bindingOld = action.Bindings[index]; 
			// The same index is used on both actions, so this relies on both keeping the same
			// kinds of bindings in the same slot order.
			actionOther.ReplaceBinding(actionOther.Bindings[index], new KeyBindingSource(Key.Escape));
			action.ReplaceBinding(action.Bindings[index], binding);	
			actionOther.ReplaceBinding(actionOther.Bindings[index],bindingOld);	
			OnChange.Invoke(true);

		}


		/// <summary>
		/// Tests the fourteen device controls from Back through Back + 13 in enum order.
		/// </summary>
		static bool IsAnyCommandBtn(BindingSource binding)
		{
			for (InputControlType i = InputControlType.Back; i <= InputControlType.Back + 13;++i)
			{
				if(binding == new DeviceBindingSource(i)) return true;
			}
			return false;
		}

		/// <summary>
		/// Blocks W, A, S, D and LeftControl, plus every device control in the enum range from
		/// LeftStickUp to LeftStickButton.
		/// </summary>
		static bool IsMaskButtons(BindingSource binding)
		{

		KeyBindingSource[] binding1 = new KeyBindingSource[5]{new KeyBindingSource(Key.W),
															  new KeyBindingSource(Key.A),
															  new KeyBindingSource(Key.S),
															  new KeyBindingSource(Key.D),															  
															  new KeyBindingSource(Key.LeftControl)};
			foreach (var b in binding1)
			{
				if(binding ==b)return true;
			}

			for (InputControlType i = InputControlType.LeftStickUp; i <= InputControlType.LeftStickButton;++i)
			{
				if(binding == new DeviceBindingSource(i)) return true;
			}

			return false;
		}

	}
}
