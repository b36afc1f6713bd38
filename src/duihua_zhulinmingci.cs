/*
 * Replaces the first two lines of this object's juqing_duihua talk array at Start when
 * zhuangtai.zhulin_zhanji is below 5.
 */
using UnityEngine;

public class duihua_zhulinmingci : MonoBehaviour {

	void Start () 
	{		
		if(zhuangtai.zhulin_zhanji <5 )
		{
			gameObject.GetComponent<juqing_duihua>().talk[0] = "墨云：朋友，感谢你玩我的游戏。";
			gameObject.GetComponent<juqing_duihua>().talk[1] = "墨云：希望你再接再厉！战绩最低超过5我就送你皮肤。";
		}
	}

}
