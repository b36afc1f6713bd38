/*
 * Handles how this fighter takes hits: it applies a fixed one-point hit with a combo bump, turns
 * trigger contacts into damage through guaishouji.shouji and records who landed the blow, and
 * spawns hit effects and blood decals. The life, y, z and the tmpd/tm/mintime hit-timer fields are
 * shared state: huoshao writes some of them directly, and OnTriggerEnter hands all of them to
 * shouji by ref. The cc rotation field is reused as scratch for every spawn in dajitexiao.
 */
using System;
using UnityEngine;
using ralretix;

public partial class FjHit : MonoBehaviour
{
	public void huoshao()
	{
		// tmpd3, tm3 and mintime3 are the third timer set that OnTriggerEnter also passes by ref
		// to shouji, so this resets the same state shouji works with.
		tmpd3 = false;
		tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		life -= 1f;
		// Each hit adds one to the combo count and resets its timer to 1.
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1f;
		z = 0f;
		// Random.Range with ints excludes the max, giving 0 to 9, so values 0 to 4 play Houzihit1
		// and the other half play Houzihit2.
		if (UnityEngine.Random.Range(0, 10) < 5)
		{
			Houzihit1();
		}
		else
		{
			Houzihit2();
		}
	}

	/// <summary>
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); the one
	/// whose blow lands (a rival fighter's weapon, else the hero the weapon or shot belongs to) is
	/// the killer die() reads (die_target). At no life Update turns it to die().
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// Snapshot taken so that only a contact that actually lowered life changes die_target.
		float life0 = life;
		// shouji writes life and the timer fields back through ref, so the comparison on the next
		// lines sees the new values.
		if (!GetComponent<FjCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
		// Searches the collider's own object and its parents; when none has an FjHit, the hero is
		// chosen by collider name instead.
		FjHit rival = other.GetComponentInParent<FjHit>();
		// Names are tested in order; any unmatched name, such as an unknown weapon, falls through
		// to nan1.
		if (life < life0) die_target = rival ? rival.gameObject : (other.name == "wuqi_nan2" ? nan2 : other.name.StartsWith("qigong") ? nv1 : other.name == "jian(Clone)" ? nv2 : nan1).gameObject;
	}
	
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		// In network games and the listed scenes, effects farther than 20 units from the main
		// camera (400 is 20 squared) are skipped.
		if (NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
		{
			if (Vector3.SqrMagnitude(base.transform.position - Camera.main.transform.position) > 400f)
			{
				return;
			}
		}
		if (texiao == xueji2)
		{
			return;
		}
		// While misstimecc runs, only hit states hit1, hit2, hit3 and hit10 still get effects.
		if (FjEffect.misstimecc > 0f && state != FjHit.Hero_Hit.hit1 && state != FjHit.Hero_Hit.hit2 && state != FjHit.Hero_Hit.hit3 && state != FjHit.Hero_Hit.hit10)
		{
			return;
		}
		// Below 28 in fps.fpscc, all five blood effect names are dropped.
		if (fps.fpscc < 28f && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		// With red off only these three names are skipped; xuejiboss and shujingxue still pass
		// this check.
		if (!zhuangtai.red && (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"))
		{
			return;
		}
		if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy")
		{
			texiao = bingtexiao;
		}
		// During the first 1.8 seconds of beiji10 the effect spawns at height 0.5, whatever posy
		// was passed.
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.8f)
		{
			posy = 0.5f;
		}
		// The x, y, z parameters are degree offsets added to the fighter's rotation; inside this
		// method they hide the fields y and z.
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(x, y, z);
		cc.eulerAngles = eulerAngles;
		if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
		{
			texiao = texiao2;
		}
		if (!zhuangtai.red && texiao.name == "dajitexiao")
		{
			texiao = texiao2;
		}
		UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy, 0f), cc);
		// Every effect that gets past the early returns also shakes the fighter.
		base.gameObject.GetComponent<Obj_shake>().Shake(6f, 1.58f);
		// Blood decals only spawn when wupin's guai target is the object named fj, that fighter's
		// target_guai is this fighter, and this fighter's own target has an enabled
		// PersonAnimation_nan1.
		if (wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj" && 
			base.gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai && 
			base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && 
			base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled)
		{
			if (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5)
			{
				// Compared after the swaps above, so a dajitexiao replaced by texiao2 still
				// qualifies.
				if (texiao == texiao1 || texiao == texiao2)
				{
					// Chance is xueji_xueliang in 8; with xueliang 2, only draws 0 and 1 pass, so
					// 25 percent, and only on the ground.
					if (UnityEngine.Random.Range(0, 8) < zhuangtai.xueji_xueliang && base.GetComponent<CharacterController>().isGrounded)
					{
						// Random.Range(1, 6) gives 1 to 5.
						int num = UnityEngine.Random.Range(1, 6);
						eulerAngles = new Vector3(90f, UnityEngine.Random.Range(0, 360), 0f);
						cc.eulerAngles = eulerAngles;
						if (num == 1)
						{
							// Each axis offset is one draw of 0 to 1.7 minus another, so the decal
							// lands up to 1.7 units from the fighter on x and z.
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new1, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
						}
						else if (num == 2)
						{
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new2, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
						}
						else if (num == 3)
						{
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new3, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
						}
						else if (num == 4)
						{
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
						}
						else if (num == 5)
						{
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
						}
						else if (num == 6)
						{
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
						}
					}
					// Random.Range(0, 1) returns 0, so this passes whenever xueji_xueliang is
					// above zero, at quality 5 only.
					if (UnityEngine.Random.Range(0, 1) < zhuangtai.xueji_xueliang && QualitySettings.GetQualityLevel() == 5)
					{
						// Random.Range(1, 4) gives 1 to 3, choosing a yaw of 0, 90 or 180 degrees
						// with the decal flipped by the 180 pitch.
						int num2 = UnityEngine.Random.Range(1, 4);
						if (num2 == 1)
						{
							eulerAngles = new Vector3(180f, 0f, UnityEngine.Random.Range(0, 360));
						}
						else if (num2 == 2)
						{
							eulerAngles = new Vector3(180f, 90f, UnityEngine.Random.Range(0, 360));
						}
						else if (num2 == 3)
						{
							eulerAngles = new Vector3(180f, 180f, UnityEngine.Random.Range(0, 360));
						}
						else if (num2 == 4)
						{
							eulerAngles = new Vector3(180f, 270f, UnityEngine.Random.Range(0, 360));
						}
						cc.eulerAngles = eulerAngles;
						// Random.Range(1, 3) gives 1 or 2, picking height 1.28 or 2.08.
						int num3 = UnityEngine.Random.Range(1, 3);
						if (num3 == 1)
						{
							// Offsets here come from 0 to 7 draws, keeping the splash within 0.7
							// units on x and z.
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 1.28f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), cc);
						}
						else if (num3 == 2)
						{
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 2.08f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), cc);
						}
						else if (num3 == 3)
						{
							UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 2.38f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), cc);
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Static, so one value is shared by every FjHit instance.
	/// </summary>
	public static int jiannum;

}
