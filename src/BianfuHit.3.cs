using UnityEngine;

public partial class BianfuHit : MonoBehaviour {//人物被击。

	/// <summary>
	/// Registers one hit: resets the hit timers, takes one life, bumps the combo count and restarts
	/// its countdown, then picks one of two hit reactions with even odds.
	/// </summary>
	public void huoshao(){
		tmpd3 = false;
		tm3 = 0;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		life--;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1;
		z = 0;

		// Random.Range on ints excludes the upper bound, so 0..4 of 0..9 gives a 50% chance.
		if (Random.Range(0,10)<5) {
			Houzihit1 ();
		} else {
			Houzihit2 ();
		}

	}

	/// <summary>
	/// The heroes' weapons and shots, known by name as JsHit knows them, each behind its hero's gate
	/// (tmpd nan1, tmpd2 nan2, tmpd3 nv1, tmpd4 nv2): the blow with the rating, attack and buff
	/// bonuses (an AI-driven hero deals 1, its blast 0.5), rage, the combo, and a reaction by the
	/// hero's move (a heavy swing Houzihit3, in the air Houzihit6). Update ends it at no life.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// No hit lands during the entrance (chuchang), as with Js.
		if (GetComponent<BianfuCaozuo>().chuchang)
		{
			return;
		}
		// The rating's bonus to a blow; a shot takes 0.4 of it and of the buff.
		float jiacheng = zhuangtai.pingjia == 3 ? 2.5f : zhuangtai.pingjia == 4 ? 5f : zhuangtai.pingjia == 5 ? 10f : zhuangtai.pingjia == 6 ? 17.5f : zhuangtai.pingjia == 7 ? 25f : 0f;
		bool wanjia = true;
		z = 0.5f;
		if (other.gameObject.name == "wuqi_nan1" && tmpd)
		{
			wanjia = nan1.GetComponent<caozuo_nan1>().enabled;
			life -= wanjia ? 18f + jiacheng + zhuangtai.gongjiadd_nan1 * 0.5f + (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0 ? zhuangtai.buff_gongjiadd : 0f) : 1f;
			tmpd = false;
			tm = 0;
			mintime = 0.2f;
			zhuangtai.nuqi_nan1 += 1f;
			if (transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				PersonAttack_nan1.dazhong = true;
			}
			PersonAttack_nan1.Hero_Attack move = nan1.GetComponent<PersonAttack_nan1>().state;
			if (move == PersonAttack_nan1.Hero_Attack.attackzhong1 || move == PersonAttack_nan1.Hero_Attack.attackzhong2 || move == PersonAttack_nan1.Hero_Attack.attackzhong3)
			{
				z = 1.5f;
			}
		}
		else if (other.gameObject.name == "wuqi_nan2" && tmpd2)
		{
			wanjia = nan2.GetComponent<caozuo_nan2>().enabled;
			life -= wanjia ? 20f + jiacheng + zhuangtai.gongjiadd_nan2 * 0.5f + (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0 ? zhuangtai.buff_gongjiadd : 0f) : 1f;
			tmpd2 = false;
			tm2 = 0;
			mintime2 = 0.2f;
			zhuangtai.nuqi_nan2 += 1.2f;
			if (transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
			{
				PersonAttack_nan2.dazhong = true;
			}
		}
		else if (other.gameObject.name == "qigong(Clone)" && tmpd3)
		{
			wanjia = nv1.GetComponent<caozuo_nv1>().enabled;
			life -= wanjia ? 6f + (jiacheng + (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0 ? zhuangtai.buff_gongjiadd : 0f)) * 0.4f + zhuangtai.gongjiadd_nv1 * 0.2f : 0.5f;
			tmpd3 = false;
			tm3 = 0;
			mintime3 = 0.3f;
			zhuangtai.nuqi_nv1 += 1f;
		}
		else if (other.gameObject.name == "jian(Clone)" && tmpd4)
		{
			// The arrow is used up, and deals its full damage whoever drives nv2.
			Destroy(other.gameObject);
			life -= 8f + (jiacheng + (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0 ? zhuangtai.buff_gongjiadd : 0f)) * 0.4f + zhuangtai.gongjiadd_nv2 * 0.2f;
			tmpd4 = false;
			tm4 = 0;
			mintime4 = 0.05f;
			zhuangtai.nuqi_nv2 += 1f;
			PersonAttack_nv2.dazhong = true;
		}
		else
		{
			return;
		}
		if (wanjia)
		{
			lianjicc.lianji++;
			lianjicc.lianjidjs = 1;
		}
		if (!GetComponent<CharacterController>().isGrounded)
		{
			Houzihit6();
		}
		else if (z > 1f)
		{
			Houzihit3();
		}
		else if (other.gameObject.name == "wuqi_nan1")
		{
			Houzihit2();
		}
		else
		{
			Houzihit1();
		}
	}


	/// <summary>
	/// Spawns a hit effect at this enemy, rotated by (x, y, z) on top of its own rotation and
	/// raised by posy. Substitutions run in order, so the later ones override the earlier ones.
	/// </summary>
	void dajitexiao(GameObject texiao,float x,float y,float z,float posy){
		if (texiao == xueji2) {
			return;
		}
		// Below 28 fps the blood effects are skipped to save frame time.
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
		if (GameObject.FindGameObjectWithTag ("Player").GetComponent<PersonShouqiang> ().fjwuqi==4 && texiao.name=="gongjianshouji_qy") {

			texiao = bingtexiao;

		}
		// guagou overrides every earlier choice of effect.
		if (guagou) {
			texiao = gongtexiao;
		}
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
		// This effect spawns 0.2 above posy; every other effect spawns 0.2 below it.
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
