/*
 * Shows the player's key bindings as a settings list and lets the player rebind, reset or save
 * them. GetData turns each player action into a SettingObj holding one keyboard/mouse binding name
 * and one joystick binding name, and SetCell writes these into cells with readable labels.
 * Choosing a cell calls Setting_Input.ChangeInput, highlights the column and blocks the list. When
 * Setting_Input raises its change event, OnKeyChanged unblocks it and reloads. The list also
 * reloads when the last-used input device type switches.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using InControl;

namespace ralretix
{
    public class SettingObj
    {
        public string title;
        /// <summary>
        /// Raw binding name, or "---" when the action has no binding of that kind.
        /// </summary>
        public string keyboardKey;
        public string joystickKey;
    }

    public class UI_Setting_input : UI_Standard<SettingObj>
    {
        [Space]
        public Image imgBgFront;

        [Header("detail")]
        public Text txtKeyName;
        public Text txtInfo; 

        /// <summary>
        /// Taken from Setting_Input in Awake; OnKeyChanged replaces it when a change is valid.
        /// </summary>
        private MyPlayerActions playerActions;
        /// <summary>
        /// Colour of the prefab's title text, used by RefreshUI to undo the green highlight.
        /// </summary>
        private Color colorTextOrigin;


        void Awake()
        {
            playerActions = Setting_Input.Instance.PlayerActions;
            colorTextOrigin = prefabCell.transform.GetChild(1).GetComponent<Text>().color;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            // Subscribed here and removed in OnDisable, so the handler is attached only while the
            // panel is enabled.
            Setting_Input.Instance.OnChangeEvent += OnKeyChanged;
            txtInfo.text = MsgTips.Dic["setting_Info1"];
        }

        private void OnDisable()
        {
            Setting_Input.Instance.OnChangeEvent -= OnKeyChanged;
        }

        /// <summary>
        /// Last seen device flag; it starts false, so the first Update reloads only if the flag is
        /// already true.
        /// </summary>
        bool inputDevice;
        protected override void Update()
        {
            base.Update();
            if (inputDevice != DataMgr.LastInputIsJoystickOrKeyboard)
            {
                inputDevice = DataMgr.LastInputIsJoystickOrKeyboard;
                // Skipped when CanOperate returns false, as it does after SetInactiveOperate(true)
                // during a capture.
                if (CanOperate())
                    ReloadData(cellIndex);
            }
        }

        void LateUpdate()
        {
            // Clearing the flag here leaves it set from OnMouseClickSameCell until this
            // component's LateUpdate in that frame.
            isMouseClick = false;
        }

        /// <summary>
        /// Static, so it is shared by every instance and readable without a reference.
        /// </summary>
        public static bool isMouseClick = false;

        /// <summary>
        /// Builds one category with one entry per action, in action order. A later binding of the
        /// same kind overwrites an earlier one, so the last keyboard/mouse binding and the last
        /// other binding win. For example, bindings Space on Keyboard and Cross on another device
        /// give keyboardKey "Space" and joystickKey "Cross".
        /// </summary>
        protected override List<List<SettingObj>> GetData()
        {
            var datas = new List<SettingObj>();

            foreach (var action in playerActions.Actions)
            {
                var newObj = new SettingObj
                {
                    title = action.Name,
                    keyboardKey = "---",
                    joystickKey = "---"
                };
                foreach (var bindingSource in action.Bindings)
                {
                    // Any device name other than "Keyboard" or "Mouse" counts as a joystick
                    // binding.
                    if (bindingSource.DeviceName == "Keyboard" || bindingSource.DeviceName == "Mouse")
                        newObj.keyboardKey = bindingSource.Name;
                    else
                        newObj.joystickKey = bindingSource.Name;
                }
                datas.Add(newObj);
            }

            var result = new List<List<SettingObj>>();
            result.Add(datas);
            return result;
        }

        /// <summary>
        /// Localisation keys picked by a cell's sibling index, so their order must match the action
        /// order. With 15 entries, a 16th cell would index past the end.
        /// </summary>
        string[] Titles = new string[] {
         "setting_Jump",
        "setting_Throw_Knife",
        "setting_Light_Attack",
        "setting_Heavy_Attack",
        "setting_Avade",
        "setting_Defend",
        "setting_Interact",
        "setting_Hook",
        "setting_Lock_Target",
        "setting_Lock_Switch_Left",
        "setting_Lock_Switch_Right",
        "setting_Switch_Weapon",
        "setting_Skill_1",
        "setting_Skill_2",
        "setting_Skill_3",
        };

        /// <summary>
        /// Pairs of raw binding name and display text. Stick names appear with and without spaces,
        /// so both forms show the same label.
        /// </summary>
        string[,] KeyNames = new string[,]{
                { "Cross","A" },
                { "Circle","B" },
                { "Square","X" },
                { "Triangle","Y" },

                { "Left Trigger","LT" },
                { "Left Bumper" ,"LB"},
                { "Right Trigger","RT" },
                { "Right Bumper","RB"} ,

                { "RightStickButton","RS Button" } ,
                { "RightStickLeft","RS Left" } ,
                { "RightStickRight","RS Right" }  ,
                
                { "Right Stick Button","RS Button" } ,
                { "Right Stick Left","RS Left" } ,
                { "Right Stick Right","RS Right" }  ,

                { "DPad Up","Up" } ,
                { "DPad Down" ,"Down"},
                { "DPad Left" ,"Left"},
                { "DPad Right" ,"Right" },

                { "LeftButton","Mouse Left" },
                { "RightButton","Mouse Right" },
                { "MiddleButton","Mouse Middle" },
                { "NegativeScrollWheel","Scroll Down" } ,
                { "PositiveScrollWheel","Scroll Up" }  ,

                { "Num 1","1"}  ,
                { "Num 2","2"}  ,
                { "Num 3","3"}  ,
                { "Num 4","4"}  ,
                { "Num 5","5"}  ,
                { "Num 6","6"}  ,
                { "Num 7","7"}  ,
                { "Num 8","8"}  ,
                { "Num 9","9"}  ,
                { "Num 0","0"}  ,
                { "Comma","," }  ,
                { "Period","." } ,
                { "Slash","/" }  ,
                { "Semicolon",";" }  ,
                { "Quote","'" }  ,

                { "Backslash","\\" },
                { "Backquote","`" }  ,
                { "Left Bracket","[" }  ,
                { "Right Bracket","]" }  ,
                { "Minus","-" },
                { "Equals","=" }  ,
                { "Pad Divide","Pad /" }  ,
                { "Pad Multiply","Pad *" }  ,
                { "Pad Minus","Pad -" }  ,
                { "Pad Plus","Pad +" }  ,
                { "Pad Period","Pad ." }  ,
        };
        /// <summary>
        /// Child 1 gets the localised title from Titles, not action.Name; child 2 gets the keyboard
        /// key and child 3 the joystick key.
        /// </summary>
        protected override void SetCell(Transform tfCell, SettingObj obj)
        {
            tfCell.GetChild(1).GetComponent<Text>().text = MsgTips.Dic[Titles[tfCell.GetSiblingIndex()]];
            tfCell.GetChild(2).GetComponent<Text>().text = GetKeyNameToDisplay(obj.keyboardKey);
            tfCell.GetChild(3).GetComponent<Text>().text = GetKeyNameToDisplay(obj.joystickKey);
        }

        string GetKeyNameToDisplay(string str)
        {
            // Length of a two-dimensional array counts every element, so halving it gives the row
            // count. The search is linear and the first match wins.
            for (int i = 0; i < KeyNames.Length / 2; i++)
            {
                if (str == KeyNames[i, 0])
                {
                    return KeyNames[i, 1];
                }
            }
            // Names without a row pass through unchanged, so "---" stays "---" while "Num 1"
            // becomes "1".
            return str;
        }

        protected override void ShowInfoDetail(SettingObj obj)
        {

        }

        protected override string GetCategoryName(int index)
        {
            // The single category built by GetData has no name.
            return null;
        }

        private void OnKeyChanged(MyPlayerActions playerActions, bool isValid)
        {
            print("------///OnKeyChanged:");
            // An invalid change keeps the current actions, but the reload and the unblocking below
            // still happen.
            if (isValid)
                this.playerActions = playerActions;
            // Undoes each step of Action_Button1: operation is re-enabled, the prompt restored,
            // the overlay hidden and the cell's button made clickable again.
            ReloadData(cellIndex);
            SetInactiveOperate(false);
            txtInfo.text = MsgTips.Dic["setting_Info1"];
            imgBgFront.gameObject.SetActive(false);
            rtCellsRoot.GetChild(cellIndex).GetComponent<Button>().interactable = true;
        }

        /// <summary>
        /// Writes action names and the first two bindings in list order straight into columns 2 and
        /// 3 whatever their device, then resets the text colours.
        /// </summary>
        private void RefreshUI()
        {
            if (playerActions != null)
            {
                for (int i = 0; i < playerActions.Actions.Count; i++)
                {
                    PlayerAction action = playerActions.Actions[i];
                    var tf = rtCellsRoot.GetChild(i);

                    Text txtName = tf.GetChild(1).GetComponent<Text>();
                    txtName.text = action.Name;
                    txtName.color = colorTextOrigin;

                    for (int i2 = 0; i2 < 2 && i2 < action.Bindings.Count; i2++)
                    {
                        BindingSource bs = action.Bindings[i2];
                        Text txtBind = tf.GetChild(i2 + 2).GetComponent<Text>();
                        txtBind.text = bs.Name;
                        txtBind.color = colorTextOrigin;
                    }
                }
            }
        }

        void ResetAllKey()
        {
            playerActions.Reset();
            playerActions.Reset();
            // Announcing the change with true makes OnKeyChanged adopt the reset actions and
            // reload the list.
            Setting_Input.Instance.OnChange(true);
        }


        //button func
        public void Btn_ResetAllKey()
        {
            // Goes through Action_Button4, so the reset button asks for confirmation first.
            Action_Button4();
        }



        protected override void OnMouseClickSameCell()
        {
            // Set before the base call, so code running during it sees the click.
            UI_Setting_input.isMouseClick = true;

            base.OnMouseClickSameCell();
        }

        protected override void Action_Button1()
        {
            print("Action_Button0");

            // Blocks other operations while Setting_Input waits for the new key.
            SetInactiveOperate(true);
            int isController = Setting_Input.Instance.ChangeInput(cellIndex);
            // ChangeInput returns 0 for the keyboard column and a non-zero value for the
            // controller column.
            txtInfo.text = isController == 0 ? MsgTips.Dic["setting_ChangeKeyboard"] : MsgTips.Dic["setting_ChangeController"];
            // With isController 0 or 1 this takes the Text at index 1 or 2 among the cell's Text
            // components and colours it green until the list reloads.
            rtCellsRoot.GetChild(cellIndex).GetComponentsInChildren<Text>()[1 + isController].color = Color.green;
            rtCellsRoot.GetChild(cellIndex).GetComponent<Button>().interactable = false;
            imgBgFront.gameObject.SetActive(true);
        }

        protected override void Action_Button2()
        {
            // Bindings are saved before leaving; leaving any other way does not save them here.
            Setting_Input.Instance.SaveBindings();
            NavigateBack();
        }

        protected override void Action_Button4()
        {
            MsgBoxMgr.ShowMsg_1or2Btn(MsgTips.Dic["setting_ResetInput"], false, delegate (int x)
            {
                // Only button result 1 resets; any other result closes the box with no change.
                if (x == 1) ResetAllKey();
            });
        }
    }

}
