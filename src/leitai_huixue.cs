using UnityEngine;

/// <summary>
/// On Start, refills health and rage to their maxima and clears the death rating.
/// </summary>
public class leitai_huixue : MonoBehaviour {

    // Use this for initialization
    void Start () {

        zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;

        zhuangtai.pingjia_siwang = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
