/*
 * Per-axis tracker that turns one Unity input axis into release events and discrete -1, 0 or 1
 * steps with hold-to-repeat. A caller runs Update_CheckReset each frame: it spots the stick
 * returning inside the 0.1 dead zone, marks the axis released and fires OnRelease once. The caller
 * then runs Update_CheckBtnDown, which reports a step on the first push after a release and
 * repeats it while the stick is held past 0.8. ResetPara restores the defaults and marks the axis
 * not released, so no step is reported until a centred reading has been seen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    /// <summary>
    /// 轮盘检测摇杆归位
    /// 每个摇杆轴单独创建一个
    /// </summary>
    public class JoystickAxis
    {
        private string joystickName;
        /// <summary>
        /// 摇杆归位的一刹那触发一次
        /// </summary>
        public Action<string> OnRelease;

        public JoystickAxis(string joystickName)
        {
            this.joystickName = joystickName;
            ResetPara();
        }

        public string JoystickName
        {
            get
            {
                return joystickName;
            }
        }

       

        public bool IsAxisRelease { get; private set; }

        /// <summary>
        /// 长按时重复触发的时间间隔
        /// </summary>
        public float KLongPressTimeInterval
        {
            get
            {
                return kLongPressTimeInterval;
            }
            set
            {
                kLongPressTimeInterval = value;
            }
        }

        /// <summary>
        /// 重置用的所有变量为默认值
        /// </summary>
        public void ResetPara()
        {
            kDeadMax = 0.8f;
            kDeadMin = 0.1f;
            kLongPressTimeInterval = 0.1f;
            kLongPressLaunchTime = 0.2f;
            IsAxisRelease = false;
            isLongPressLaunch = false;
        }

       

        private float kLongPressLaunchTime;
        private float kLongPressTimeInterval;
        private float kDeadMax;
        private float kDeadMin;

        /// <summary>
        /// 轮盘获取值的方法
        /// </summary>
        /// <returns></returns>
        public float GetValue()
        {
            // Readings under 0.1 either way come back as 0, and larger ones are returned
            // unchanged, so the output jumps from 0 straight to about 0.1.
            float axis = Input.GetAxis(joystickName);
            if (Mathf.Abs(axis) < kDeadMin)
            {
                axis = 0;
            }
            return axis;
        }

        //由外部轮盘调用
        public void Update_CheckReset()
        {
            float axis = Input.GetAxis(joystickName);
            //判定归位
            if (Mathf.Abs(axis) < kDeadMin)
            {
                // This is computed before IsAxisRelease is set, so OnRelease fires only on the
                // first centred frame after movement and not on later ones.
                var callRelease = !IsAxisRelease && OnRelease != null;

                IsAxisRelease = true;
                timeInterval = 0;
                isLongPressLaunch = false;

                if (callRelease)
                    //只会在一开始调用一次
                    OnRelease(joystickName);
            }
        }

        private bool isLongPressLaunch;
        private float timeInterval;
        //由外部轮盘调用
        public int Update_CheckBtnDown()
        {
            float axis = Input.GetAxis(joystickName);

            if (!IsAxisRelease)
            {
                timeInterval += Time.deltaTime;
                //长按判定
                if (!isLongPressLaunch)
                {
                    if (timeInterval > kLongPressLaunchTime)
                    {
                        isLongPressLaunch = true;
                        // Timing with 0.05 s frames: after the first push the sum climbs by 0.05
                        // to 0.25, passing the 0.2 launch and leaving 0.05. Each later repeat
                        // comes when the sum passes 0.1, at 0.15, again leaving 0.05. Subtracting
                        // instead of zeroing keeps the remainder, so repeats do not drift.
                        timeInterval -= kLongPressLaunchTime;

                        if (axis > kDeadMax)
                        {
                            return 1;
                        }
                        else if (axis < -kDeadMax)
                        {
                            return -1;
                        }
                    }
                }
                else if (timeInterval > kLongPressTimeInterval)
                {
                    timeInterval -= kLongPressTimeInterval;

                    // If the stick is held but not beyond 0.8, the interval is still used up and 0
                    // is returned.
                    if (axis > kDeadMax)
                    {
                        return 1;
                    }
                    else if (axis < -kDeadMax)
                    {
                        return -1;
                    }
                }

            }
            //已归位后再次推动摇杆
            else
            {
                // A push past the 0.1 dead zone after a release is reported at once. Clearing
                // IsAxisRelease then hands later frames to the hold-timing branch.
                if (axis > kDeadMin)
                {
                    IsAxisRelease = false;
                    return 1;
                }
                else if (axis < -kDeadMin)
                {
                    IsAxisRelease = false;
                    return -1;
                }
            }

            return 0;
        }
    }
}
