/*
 * At Start, begins the shared DataMgr timer when jishi_start is set; when jishi_over is set, it
 * stops the timer and posts FinalMS to the hell_time leaderboard.
 */
using UnityEngine;
using ralretix;

public class jishiqi_leitai : MonoBehaviour {
    public bool jishi_start = false;
    public bool jishi_over = false;

    // Use this for initialization
    void Start () {
        // If both flags are set, the timer starts and then stops within this same call.
        if(jishi_start == true)
            DataMgr.Instance.myTimer.BeginTimer();
        if (jishi_over == true)
        {
            DataMgr.Instance.myTimer.StopTimer();
            DataMgr.Instance.Leaderboard_AddScore("hell_time", DataMgr.Instance.myTimer.FinalMS, true);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
