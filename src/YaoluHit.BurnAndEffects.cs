/*
 * Applies hit outcomes to this enemy: huoshao books one tick of burn damage, dajitexiao spawns a
 * rotated hit effect and shakes the body, and OnTriggerEnter hands each touching collider to
 * guaishouji.shouji with life and the hit timers passed by reference so that routine updates them
 * in place.
 */
using System;
using UnityEngine;

public partial class YaoluHit : MonoBehaviour
{
	public void huoshao()
	{
		// Clears the third hit timer and sets its minimum to 0.05 before taking one point of life
		// and adding one to the combo count.
		this.tmpd3 = false;
		this.tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		this.mintime3 = 0.05f;
		this.life -= 1f;
		lianjicc.lianji += 1;
		lianjicc.lianjidjs = 1f;
		this.z = 0f;
		// Range on ints excludes 10, so 0 to 4 out of 0 to 9 picks Houzihit1 half the time.
		if (UnityEngine.Random.Range(0, 10) < 5)
		{
			this.Houzihit1();
		}
		else
		{
			this.Houzihit2();
		}
	}

	private void dajitexiao(UnityEngine.GameObject texiao, float x, float y, float z, float posy)
	{
		// Below 28 on fps.fpscc, xuejiboss and shujingxue are skipped as well; the three names
		// checked next never spawn at any rate.
		if (fps.fpscc < 28f && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
		{
			return;
		}
		if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy")
		{
			texiao = this.bingtexiao;
		}
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(x, y, z);
		this.cc.eulerAngles = eulerAngles;
		if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 7 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 8)
		{
			// MoveTowards stops at nan1, so the effect sits at most 2.06 units from this body
			// toward nan1, at nan1's height plus posy plus 0.15.
			Vector3 vector = Vector3.MoveTowards(base.transform.position, this.nan1.transform.position, 2.06f);
			UnityEngine.Object.Instantiate<GameObject>(texiao, new Vector3(vector.x, this.nan1.transform.position.y + posy + 0.15f, vector.z), this.cc);
		}
		else
		{
			UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy + 0.3f, 0f) - base.transform.up * 0.66f, this.cc);
		}
		if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 5 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6)
		{
			base.gameObject.GetComponent<Obj_shake>().Shake(4f, 0.8f);
		}
		else
		{
			base.gameObject.GetComponent<Obj_shake>().Shake(4f, 1.6f);
		}
	}

	public static int jiannum;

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

		fangyushouji,

		fangyuzhongshouji
	}

	/// <summary>
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang). At no life
	/// Update drops its loot and orbs and removes it.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (!GetComponent<YaoluCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
	}
}
