/*
 * Applies damage and hit feedback for this class. huoshao takes one point of life and updates
 * combo and hit-timer state. dajitexiao spawns a hit effect and plays hit sounds.
 */
using UnityEngine;

public partial class NvdaoshiHit : MonoBehaviour
{
	public enum Hero_Hit
	{
		hit0,
		hit1,
		hit2,
		hit3,
		hit10,
		hitfukong,
		hit6,
		hit7,
		hitxiapi,
		hitdazhao,
		fangyushouji
	}

	public static int jiannum = 0;

	public void huoshao()
	{
		tmpd3 = false;
		tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		life -= 1f;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1f;
		z = 0f;
	}

	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		// Blood effects are skipped unless zhuangtai.red is set, and three of them are also
		// skipped when zhuangtai.shezhi is below 3.
		if (!zhuangtai.red && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		if (zhuangtai.shezhi < 3 && (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"))
		{
			return;
		}
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(x, y, z);
		cc.eulerAngles = eulerAngles;
		Object.Instantiate(original: texiao, position: base.transform.position + new Vector3(0f, posy, 0f), rotation: cc);
		shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
		shoujipeiyinpd++;
		// Range(0, 100) yields 0 to 99, so this passes for 49 of 100 values, and only after more
		// than four hits since the last voice line.
		if (Random.Range(0, 100) > 50f && shoujipeiyinpd > 4)
		{
			shoujipeiyinpd = 0;
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		}
	}
}
