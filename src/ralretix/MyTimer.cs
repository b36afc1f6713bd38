/*
 * Measures elapsed unscaled real time across pauses. BeginTimer must run first, because it creates
 * the segment list that PauseTimer and StopTimer append to. Each pause or stop folds the running
 * segment into seconds. FinalMS exposes the total in milliseconds, which FormatTime renders as
 * h:m:s.mmm.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    // 计时器
    public class MyTimer 			
    {
        private float beginTime;
        /// <summary>
        /// StopTimer sets this to 0. Pause and resume are ignored unless the timer is in the
        /// matching state, so a repeated pause cannot add the same segment twice.
        /// </summary>
        private int state;
        private float seconds;
        private List<float> listTime; 

        // 毫秒. state: 1是recording, 2是pause
        public int FinalMS { get { return Mathf.RoundToInt(seconds*1000); } }

        public void BeginTimer()
        {
            state = 1;
            seconds = 0;
            beginTime = Time.unscaledTime;
            listTime = new List<float>(); 
        }

        public void PauseTimer()
        {
            if (state != 1) { return; }
            state = 2;
            float t = Time.unscaledTime - beginTime;
            seconds += t;
            listTime.Add(t);
        }

        public void ResumeTimer()
        {
            if (state != 2) { return; }
            state = 1;
            beginTime = Time.unscaledTime;
        }

        public void StopTimer()
        {
            if (state == 1)
            {
                float t = Time.unscaledTime - beginTime;
                seconds += t;
                listTime.Add(t);
            }
            state = 0;
        }

        // Format(19570)  -> 19.570 
        // Format(84180)  -> 1:24.180
        // Format(8568699)->  2:22:48.699
        public static string FormatTime(int ms)
        {
            // Adding 1000 and then dropping the first digit zero-pads the milliseconds to three
            // digits: 570 becomes "1570" and then ".570", and 5 becomes "1005" and then ".005".
            string tmp = (ms % 1000 + 1000) + string.Empty;
            tmp = "." + tmp.Substring(1);
            int second = ms / 1000;
            // minutes
            int m = second / 60;
            // hour
            int h = m / 60;
            // Hours appear only when nonzero and minutes only when total minutes are nonzero. With
            // 8568699 ms: second = 8568, m = 142, h = 2, giving "2:" + "22:" + "48" + ".699".
            return  (h > 0 ? h + ":" : string.Empty) 
                + (m > 0 ? m % 60 + ":" : string.Empty) 
                + second % 60 + tmp;
        }
    }
}
