/*
 * At Start, begins the shared DataMgr timer if jishi_start is set; if jishi_over is set, it stops
 * the timer and submits FinalMS as the escape_time leaderboard score.
 */
using UnityEngine;
using UnityEngine.UI;
using ralretix;

public class jishiqi_jingsu : MonoBehaviour {
    public bool jishi_start = false;
    public bool jishi_over = false;

    // Use this for initialization
    void Start () {
        if (jishi_start == true)
            DataMgr.Instance.myTimer.BeginTimer();
        if (jishi_over == true)
        {
            DataMgr.Instance.myTimer.StopTimer();
            DataMgr.Instance.Leaderboard_AddScore("escape_time", DataMgr.Instance.myTimer.FinalMS, true);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
