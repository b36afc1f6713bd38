/*
 * On start, shows or hides shixue at random, with the chance set by zhuangtai.shixue_feibiao.
 */
using UnityEngine;

public class shixue_feibiao : MonoBehaviour {
    public GameObject shixue;
	// Use this for initialization
	void Start () {
        int cc = 0;
        if (zhuangtai.shixue_feibiao == 0)
            cc = 10;
        else if (zhuangtai.shixue_feibiao == 1)
            cc = 7;
        else if (zhuangtai.shixue_feibiao == 2)
            cc = 6;
        else if (zhuangtai.shixue_feibiao == 3)
            cc = 5;
        else if (zhuangtai.shixue_feibiao == 4)
            cc = 4;
        else if (zhuangtai.shixue_feibiao == 5)
            cc = 3;
        // Integer Random.Range(0, 10) yields 0 to 9. So cc 10 never shows the object, and cc 7
        // shows it only on 8 or 9 (20%). Values not listed leave cc at 0 and give 90%.
        if (Random.Range(0, 10) > cc)
            shixue.SetActive(true);
        else
            shixue.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
