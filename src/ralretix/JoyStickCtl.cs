/*
 * Stores input callbacks: ten button delegates and seven axis delegates, with each axis paired by
 * index to a JoystickAxis tracker that reads the Unity axis named joystick_axis1 to
 * joystick_axis7. Callers register handlers with SetButtonAction and SetAxisAction and tune repeat
 * timing per axis. Reset drops every handler and all tracker state at once and also sets Pause.
 * Awake creates the trackers and a fresh axis-delegate array, so it has to run before any of the
 * setters or Reset.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace ralretix
{
    /// <summary>
    /// 摇杆控制器，管理按键和轮盘的委托
    /// </summary>
    public class JoyStickCtl : MonoBehaviour
    {
        public static JoyStickCtl Instance { get; private set; }
        private JoystickAxis[] joystick_axis;

        /// <summary>
        /// 设置指定按键的委托
        /// </summary>
        /// <param name="index"></param>
        /// <param name="action"></param>
        public void SetButtonAction(int index, Action action)
        {
            // Valid button indexes are 0 to 9, matching the ten-slot array; any other index is
            // logged and ignored.
            if (index < 0 || index > 9)
            {
                Debug.LogError("error index:" + index);
                return;
            }

            Action_Btns[index] = action;
        }

        /// <summary>
        /// 解除七个轮盘和按键的委托
        /// </summary>
        public void Reset(bool bPause = true)
        {
            //七个轮盘
            for (int i = 0; i < actions_joyStickAxis.Length; i++)
            {
                // This loop uses the delegate array's length to index both arrays, so it relies on
                // both holding the seven entries created in Awake.
                actions_joyStickAxis[i] = null;
                joystick_axis[i].OnRelease = null;
                joystick_axis[i].ResetPara();
            }

            //10个按键
            for (int i = 0; i < actions_btns.Length; i++)
            {
                actions_btns[i] = null;
            }
            OnRelease2Axis = null;
            OnXYMove = null;

            // Calling Reset with no argument leaves the controller paused, and Update then returns
            // at once.
            Pause = bPause;
        }



        //轮盘的委托
        public System.Action<int>[] Actions_joyStickAxis { get { return actions_joyStickAxis; } }

        //按键和轮盘的委托
        System.Action[] actions_btns = new Action[10];
        System.Action<int>[] actions_joyStickAxis = new System.Action<int>[7];
        public Action[] Action_Btns { get { return actions_btns; } }

        /// <summary>
        /// 设置指定轮盘长按时的重复间隔
        /// </summary>
        /// <param name="index"></param>
        /// <param name="interval"></param>
        public void Set_KLongPressTimeInterval(int index, float interval)
        {
            if (index < 0 || index > 6)
            {
                Debug.LogError("error index:" + index);
                return;
            }

            joystick_axis[index].KLongPressTimeInterval = interval;
        }

        /// <summary>
        /// 设置指定轮盘的委托
        /// </summary>
        /// <param name="index"></param>
        /// <param name="action"></param>
        public void SetAxisAction(int index, Action<int> action)
        {
            if (index < 0 || index > 6)
            {
                Debug.LogError("error index:" + index);
                return;
            }

            actions_joyStickAxis[index] = action;
        }


        //两个轮盘同时被释放时，调用的方法
        public Action<int> OnRelease2Axis;

        //两个轮盘同时被释放时，被激发
        private void OnRelease1Axis(string joyStickName)
        {
            // Only the first two trackers matter here. OnRelease2Axis is called with 12 only once
            // both report released, so letting go of one stick while the other is still pushed
            // does nothing.
            if (joyStickName == "joystick_axis1" || joyStickName == "joystick_axis2")
            {
                if (joystick_axis[0].IsAxisRelease && joystick_axis[1].IsAxisRelease)
                {
                    if (OnRelease2Axis != null)
                    {
                       OnRelease2Axis(12);
                    }
                }
            }
        }


        //为了HuaRongDao
        public System.Action<float, float> OnXYMove;

        /// <summary>
        /// 暂停摇杆控制器
        /// </summary>
        public bool Pause { get; set; }

        void Awake()
        {
            // A second instance logs an error but still builds its own arrays; Instance keeps
            // pointing at the first one.
            if (Instance == null)
            {
                Instance = this;
            }
            else
            {
                Debug.LogError("more then 1 sington in scene");
            }

            //初始化各个委托
            actions_joyStickAxis = new Action<int>[7];
            joystick_axis = new JoystickAxis[7];
            for (int i = 0; i < 7; i++)
            {
                joystick_axis[i] = new JoystickAxis("joystick_axis" + (i + 1));
            }
        }


        void Update()
        {
            if (Pause)
            {
                return;
            }
        }
    }
}
