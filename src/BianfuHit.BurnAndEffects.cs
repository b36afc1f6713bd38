/*
 * Applies damage and spawns hit effects for this character. Burning damage goes through huoshao,
 * which sets the third hit timer and the combo counter before starting a random hit reaction.
 * Trigger contacts are handed, with every timer and life field by reference, to guaishouji.shouji.
 * dajitexiao picks which effect prefab to spawn and where.
 */
using UnityEngine;

public partial class BianfuHit : MonoBehaviour {//人物被击。

	public void huoshao(){
		// Restarts the third timer group (tmpd3, tm3, mintime3) that the shared hit handler also
		// receives by reference.
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		life--;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1;
		z = 0;

		// The integer overload returns 0 to 9, so values 0 to 4 choose Houzihit1: an even split.
		if (Random.Range(0,10)<5) {
			Houzihit1 ();
		} else {
			Houzihit2 ();
		}

	}


	/// <summary>
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang). Update ends
	/// it at no life.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (!GetComponent<BianfuCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
	}

	void dajitexiao(GameObject texiao,float x,float y,float z,float posy){
		if (texiao == xueji2) {
			return;
		}
		// Below 28 frames per second, every blood-type effect is dropped.
		if (fps.fpscc < 28) {
			if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue") {
				return;
			}
		}
		if (!zhuangtai.red) {
			if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss") {
				return;
			}
		}
		// The swaps below run in order, and each later name check sees the prefab chosen so far.
		// If guagou replaced the effect with gongtexiao, the "dajitexiao" checks test gongtexiao's
		// name instead.
		if (GameObject.FindGameObjectWithTag ("Player").GetComponent<PersonShouqiang> ().fjwuqi==4 && texiao.name=="gongjianshouji_qy") {

			texiao = bingtexiao;

		}
		if (guagou) {
			texiao = gongtexiao;
		}
		// The spawn rotation is this object's rotation plus the x, y, z Euler offsets, kept in the
		// field cc.
		Vector3 euler = transform.rotation.eulerAngles;
		euler = euler + new Vector3 (x, y, z);
		cc.eulerAngles = euler;
		if (GameObject.FindGameObjectWithTag ("Player").GetComponent<PersonTexiao> ().xuanzhong == 2) {
			if (texiao.name == "dajitexiao") {
				texiao = texiao2;
			}
		}
		if (!zhuangtai.red) {
			if (texiao.name == "dajitexiao") {
				texiao = texiao2;
			}
		}
		// This effect spawns 0.2 above posy and every other effect 0.2 below, so the two differ by
		// 0.4 at the same posy.
		if (texiao.name == "gongjianshouji_qy") {
			GameObject.Instantiate (texiao, transform.position + new Vector3 (0, posy+0.2f, 0), cc);

		} else {
			GameObject.Instantiate (texiao, transform.position+new Vector3(0,posy-0.2f,0), cc);

		}

	}

	public enum Hero_Hit {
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
		fangyushouji,
		fangyuzhongshouji,
	}
	public static int jiannum = 0;

}
