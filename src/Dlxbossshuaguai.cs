/*
 * Once zhuangtai.hard is 6, counts seconds and, past timeshua, activates xiaoguai; otherwise
 * destroys xiaoguai. After acting, it disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dlxbossshuaguai : MonoBehaviour {

    public GameObject xiaoguai;
    private float timecc;
    public float timeshua;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (zhuangtai.hard==6)
        {
            // Time accrues only while hard is 6.
            timecc += Time.deltaTime;
            if(timecc > timeshua)
            {
                if(xiaoguai)
                {
                    xiaoguai.SetActive(true);
                    // Disabling stops Update, so this happens once; with xiaoguai unset, checking
                    // continues.
                    enabled = false;
                }
            }
        }
        else
        {
            if(xiaoguai)
            {
                Object.Destroy(xiaoguai);
                enabled = false;
            }
            
        }
	}
}
