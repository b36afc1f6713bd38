using System;
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Speed-hack check for arena duels. While running it compares, every jiange seconds of
    /// wall-clock time (DateTime.UtcNow), how far the game clock (Time.realtimeSinceStartup)
    /// moved; if it ran more than bili times faster, Act_OnChecked is called once and the check
    /// stops.
    /// </summary>
    public class MyAntiCheat : MonoBehaviour
    {
        static MyAntiCheat instance;
        public static MyAntiCheat Instance
        {
            get
            {
                if (instance == null)
                {
                    GameObject go = new GameObject("MyAntiCheat");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<MyAntiCheat>();
                }
                return instance;
            }
        }

        public Action Act_OnChecked;
        public float jiange = 10f;
        public float bili = 1.5f;

        bool checking;
        DateTime wallStart;
        float gameStart;

        public void BeginSpeedCheck(bool begin)
        {
            checking = begin;
            wallStart = DateTime.UtcNow;
            gameStart = Time.realtimeSinceStartup;
        }

        void Update()
        {
            if (!checking)
            {
                return;
            }
            float wall = (float)(DateTime.UtcNow - wallStart).TotalSeconds;
            if (wall < jiange)
            {
                return;
            }
            float game = Time.realtimeSinceStartup - gameStart;
            wallStart = DateTime.UtcNow;
            gameStart = Time.realtimeSinceStartup;
            if (game > wall * bili)
            {
                checking = false;
                if (Act_OnChecked != null)
                {
                    Act_OnChecked();
                }
            }
        }
    }
}
