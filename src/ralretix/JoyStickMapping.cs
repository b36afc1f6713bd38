/*
 * Single access point for player input that merges InControl device state with mouse and keyboard
 * fallbacks, so callers ask for a named button or stick instead of using Input directly. The stick
 * vectors, the menu button and the stick-click queries read InputManager.ActiveDevice. Every face,
 * shoulder, trigger and direction query reads the matching action in
 * Setting_Input.Instance.PlayerActions, so those follow whatever bindings that action set holds.
 * WasPressed and WasReleased are true only on the frame the state changes, WasRepeated is true on
 * InControl's repeat frames while a control is held, and IsPressed is true on every held frame.
 * Instance is set in Awake with no duplicate check, so the last instance to awaken wins.
 */
using UnityEngine;
using InControl;

namespace ralretix
{
    /// <summary>
    /// 键盘输入，手柄输入的映射脚本
    /// 外部可以通过这个脚本代替Input类的其他静态方法
    /// 核心是鼠标键盘和手柄输入的映射
    /// </summary>
    public class JoyStickMapping : MonoBehaviour
    {
        public static JoyStickMapping Instance { get; private set; }
        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// 左摇杆XY轴
        /// </summary>
        public Vector2 LeftJoy_XY
        {
            get
            {
                // A deflected gamepad stick always wins. The keyboard Horizontal and Vertical axes
                // are the fallback only while HuaRongDao.Instance is null, so inside that mini
                // game an idle stick yields zero instead of arrow-key input.
                if (InputManager.ActiveDevice.LeftStick.IsPressed)
                {
                    return InputManager.ActiveDevice.LeftStick.Value;
                }
                else
                {
                    //不在HuaRongDao中时使用键盘方向
                    if (HuaRongDao.Instance == null)
                    {
                        // GetAxisRaw skips Unity's input smoothing, so a key press gives a
                        // full-strength value at once.
                        var x = Input.GetAxisRaw("Horizontal");
                        var y = Input.GetAxisRaw("Vertical");

                        return new Vector2(x, y);
                    }
                }

                return Vector2.zero;
            }
        }

        /// <summary>
        /// 右摇杆XY轴
        /// </summary>
        public Vector2 RightJoy_XY
        {
            get
            {
                // Without a deflected right stick, this frame's mouse movement stands in for it.
                if (InputManager.ActiveDevice.RightStick.IsPressed)
                {
                    return InputManager.ActiveDevice.RightStick.Value;
                }

                var x = Input.GetAxis("Mouse X");
                var y = Input.GetAxis("Mouse Y");

                // Comparing squares with 0.01 ignores mouse deltas of 0.1 or less on both axes.
                // For x = 0.05 and y = 0.3, the y test passes (0.09 > 0.01), so both raw values
                // are returned, including the small x.
                if (x * x > 0.01f || y * y > 0.01f)
                {
                    return new Vector2(x, y);
                }

                return Vector2.zero;
            }
        }

        /// <summary>
        /// 菜单，默认对应手柄中键，手柄id 7按钮
        /// </summary>
        public bool Menu_WasPressed
        {
            get
            {
                // This reads the device's Command control directly rather than a PlayerActions
                // binding, so rebinding in Setting_Input does not affect it.
                return InputManager.ActiveDevice.Command.WasPressed;
            }
        }
        public bool LeftStickJoy_WasPressed { get { return InputManager.ActiveDevice.LeftStick.WasPressed; } }//点下左摇杆
        public bool RightStickJoy_WasPressed { get { return InputManager.ActiveDevice.RightStick.WasPressed; } }//点下右摇杆

        /// <summary>
        /// True on every frame the left stick is not deflected, not only on the frame it returns to
        /// centre.
        /// </summary>
        public bool LeftStickJoy_IsReleased { get { return !InputManager.ActiveDevice.LeftStick.IsPressed; } }

        /// <summary>
        /// The X, Y and B release queries are true only on the frame the bound action goes from
        /// pressed to not pressed. Every PlayerActions getter dereferences Setting_Input.Instance,
        /// so that object must exist before any of these are read.
        /// </summary>
        public bool X_WasReleased { get { return Setting_Input.Instance.PlayerActions.X.WasReleased; } }
        public bool Y_WasReleased { get { return Setting_Input.Instance.PlayerActions.Y.WasReleased; } }
        public bool B_WasReleased { get { return Setting_Input.Instance.PlayerActions.B.WasReleased; } }

        /// <summary>
        /// These read the dedicated RSB, RSL and RSR actions, which are separate from the
        /// RightStick device control used by RightStickJoy_WasPressed, so their bindings come from
        /// Setting_Input.
        /// </summary>
        public bool RightStickButton_WasPressed { get { return Setting_Input.Instance.PlayerActions.RSB.WasPressed; } }//右摇杆按键
        public bool RightStickLeft_WasPressed { get { return Setting_Input.Instance.PlayerActions.RSL.WasPressed; } }//右摇杆往左偏移
        public bool RightStickRight_WasPressed { get { return Setting_Input.Instance.PlayerActions.RSR.WasPressed; } }//右摇杆往右偏移

        /// <summary>
        /// 左前肩(L1), 默认对应手柄上侧左前, 手柄id 4按钮
        /// </summary>
        public bool LeftBumper_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.LB.WasPressed;
            }
        }
        /// <summary>
        /// 右前肩(R1), 默认对应手柄上侧右前, 手柄id 5按钮
        /// </summary>
        public bool RightBumper_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.RB.WasPressed;
            }
        }
        /// <summary>
        /// 左后肩(L2)
        /// </summary>
        public bool LeftTrigger_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.LT.WasPressed;
            }
        }
        /// <summary>
        /// 右后肩(R2)
        /// </summary>
        public bool RightTrigger_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.RT.WasPressed;
            }
        }

        /// <summary>
        /// A, 默认对应手柄右侧下部, 手柄id 0按钮
        /// </summary>
        public bool A_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.A.WasPressed;
            }
        }
        /// <summary>
        /// B, 默认对应手柄右侧右部, 手柄id 1按钮
        /// </summary>
        public bool B_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.B.WasPressed;
            }
        }
        /// <summary>
        /// X, 默认对应手柄右侧左部, 手柄id 2按钮
        /// </summary>
        public bool X_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.X.WasPressed;
            }
        }
        /// <summary>
        /// Y, 默认对应手柄右侧上部, 手柄id 3按钮
        /// </summary>
        public bool Y_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Y.WasPressed;
            }
        }
        /// <summary>
        /// 上, 默认对应键盘方向键上
        /// </summary>
        public bool Up_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Up.WasPressed;
            }
        }

        /// <summary>
        /// 下, 默认对应键盘方向键下
        /// </summary>
        public bool Down_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Down.WasPressed;
            }
        }

        /// <summary>
        /// 左, 默认对应键盘方向键左
        /// </summary>
        public bool Left_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Left.WasPressed;
            }
        }

        /// <summary>
        /// 右, 默认对应键盘方向键右
        /// </summary>
        public bool Right_WasPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Right.WasPressed;
            }
        }

        /// <summary>
        /// 上, 默认对应键盘方向键上
        /// </summary>
        public bool Up_WasRepeated
        {
            get
            {
                // WasRepeated turns true again at intervals while the direction stays held, giving
                // repeated steps on a long press, whereas WasPressed fires once per press.
                return Setting_Input.Instance.PlayerActions.Up.WasRepeated;
            }
        }

        /// <summary>
        /// 下, 默认对应键盘方向键下
        /// </summary>
        public bool Down_WasRepeated
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Down.WasRepeated;
            }
        }

        /// <summary>
        /// 左, 默认对应键盘方向键左
        /// </summary>
        public bool Left_WasRepeated
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Left.WasRepeated;
            }
        }

        /// <summary>
        /// 右, 默认对应键盘方向键右
        /// </summary>
        public bool Right_WasRepeated
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Right.WasRepeated;
            }
        }

        public bool LeftBumper_IsPressed
        {
            get
            {
                // The IsPressed variants report held state on every frame the action is down,
                // unlike the one-frame WasPressed queries above.
                return Setting_Input.Instance.PlayerActions.LB.IsPressed;
            }
        }

        public bool RightBumper_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.RB.IsPressed;
            }
        }

        public bool LeftTrigger_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.LT.IsPressed;
            }
        }

        public bool RightTrigger_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.RT.IsPressed;
            }
        }

        public bool A_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.A.IsPressed;
            }
        }

        public bool B_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.B.IsPressed;
            }
        }

        public bool X_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.X.IsPressed;
            }
        }

        public bool Y_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Y.IsPressed;
            }
        }

        public bool Up_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Up.IsPressed;
            }
        }

        public bool Down_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Down.IsPressed;
            }
        }

        public bool Left_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Left.IsPressed;
            }
        }

        public bool Right_IsPressed
        {
            get
            {
                return Setting_Input.Instance.PlayerActions.Right.IsPressed;
            }
        }
    }
}
