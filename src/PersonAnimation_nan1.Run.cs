/*
 * Chooses and plays the character's locomotion animation clips and computes moveDirection, a
 * per-call displacement whose z is Time.deltaTime times a speed and whose y is always -0.01. run()
 * first branches on the riding or transformed modes (qibosspd, biangoupd, biandagoupd). In the
 * normal on-foot case it then branches on caozuo_nan1.zhonglei, the weapon number and the paoku,
 * zoulu and jipaopd flags, and scales most clip speeds by zhuangtai.shijianzanting_shadan. The
 * three short helpers drive a charge and two transition states, and the two transitions change
 * state once their clip nears its end, adjusted by fps.ccyanchi. Looping clips stay within one
 * cycle because the code subtracts the clip length once the time passes it.
 */
using DG.Tweening;
using UnityEngine;

public partial class PersonAnimation_nan1 : MonoBehaviour
{
	/// <summary>
	/// Runs one locomotion step. The first branch is the normal on-foot case. Otherwise qibosspd
	/// takes priority over biangoupd, which takes priority over biandagoupd, because the else-if
	/// chain tests them in that order. Only the normal branch looks at zhonglei or the weapon
	/// number.
	/// </summary>
	private void run()
	{
		if (!this.qibosspd && !this.biangoupd && !this.biandagoupd)
		{
			int num = 0;
			// The weapon number comes from the Person_lianwang_wanjia component for an object
			// named fj_wanjia or its clone, and from the static zhuangtai.fjwuqi for every other
			// object. It selects both the clip and the speed factor below.
			if (base.gameObject.name == "fj_wanjia" || base.gameObject.name == "fj_wanjia(Clone)")
			{
				num = base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi;
			}
			else
			{
				num = zhuangtai.fjwuqi;
			}
			// zhonglei 1 uses weapon-dependent clips, zhonglei 2 uses one run clip and one walk
			// clip, and any other value plays no clip here.
			if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
			{
				// While zhuangtai.paoku is positive, the run clip plays at a fixed 1.3 whatever
				// the weapon, without the shijianzanting_shadan factor, and the static weapon
				// number is forced to 1.
				if (zhuangtai.paoku > 0f)
				{
					// num was already read above, so this write does not change the clip chosen in
					// this call; it only affects later reads of zhuangtai.fjwuqi.
					zhuangtai.fjwuqi = 1;
					base.gameObject.GetComponent<Animation>()["run"].speed = 1.3f;
					base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
					// Once the clip runs past its end, its time moves back by one length so it
					// stays within a single cycle; for example, time 1.25 on a clip of length 1.0
					// becomes 0.25.
					if (base.gameObject.GetComponent<Animation>()["run"].time > base.gameObject.GetComponent<Animation>()["run"].length)
					{
						base.gameObject.GetComponent<Animation>()["run"].time = base.gameObject.GetComponent<Animation>()["run"].time - base.gameObject.GetComponent<Animation>()["run"].length;
					}
				}
				else if (!this.zoulu)
				{
					// Running resets the walk timer that the zoulu branch accumulates.
					this.zoulutime = 0f;
					if (!this.jipaopd)
					{
						// Weapon numbers 0 through 3 and 5 each have a case here; for any other
						// number this branch leaves the current clip untouched.
						if (num == 0)
						{
							string name = "beiwuqipao";
							// The plain clip is used only when every listed shipin counter is
							// zero; if any one of them is nonzero, the clip name with the mm
							// suffix is chosen instead. Each run and walk case below repeats the
							// same check.
							if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
							{
								name = "beiwuqipao";
							}
							else
							{
								name = "beiwuqipaomm";
							}
							// The speed is 0.9 times shijianzanting_shadan, so with that factor at
							// 1 the clip plays at 0.9, and at 0.5 it plays at 0.45.
							base.gameObject.GetComponent<Animation>()[name].speed = 1f * zhuangtai.shijianzanting_shadan * 0.9f;
							base.gameObject.GetComponent<Animation>().CrossFade(name, 0.2f);
							if (base.gameObject.GetComponent<Animation>()[name].time > base.gameObject.GetComponent<Animation>()[name].length)
							{
								base.gameObject.GetComponent<Animation>()[name].time = base.gameObject.GetComponent<Animation>()[name].time - base.gameObject.GetComponent<Animation>()[name].length;
							}
						}
						else if (num == 1)
						{
							// Weapon 1 uses najianpao with the same mm-variant check and the same
							// 0.9 factor as weapon 0.
							string name2 = "najianpao";
							if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
							{
								name2 = "najianpao";
							}
							else
							{
								name2 = "najianpaomm";
							}
							base.gameObject.GetComponent<Animation>()[name2].speed = 1f * zhuangtai.shijianzanting_shadan * 0.9f;
							base.gameObject.GetComponent<Animation>().CrossFade(name2, 0.2f);
							if (base.gameObject.GetComponent<Animation>()[name2].time > base.gameObject.GetComponent<Animation>()[name2].length)
							{
								base.gameObject.GetComponent<Animation>()[name2].time = base.gameObject.GetComponent<Animation>()[name2].time - base.gameObject.GetComponent<Animation>()[name2].length;
							}
						}
						else if (num == 2 || num == 5)
						{
							// Numbers 2 and 5 share the beiwuqipao clips at a 0.95 factor, and
							// number 3 below uses 0.9. The same 0.95 and 0.9 factors appear again
							// in the forward speed further down, so clip speed and travel scale
							// together.
							string name3 = "beiwuqipao";
							if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
							{
								name3 = "beiwuqipao";
							}
							else
							{
								name3 = "beiwuqipaomm";
							}
							base.gameObject.GetComponent<Animation>()[name3].speed = 0.95f * zhuangtai.shijianzanting_shadan * 0.9f;
							base.gameObject.GetComponent<Animation>().CrossFade(name3, 0.2f);
							if (base.gameObject.GetComponent<Animation>()[name3].time > base.gameObject.GetComponent<Animation>()[name3].length)
							{
								base.gameObject.GetComponent<Animation>()[name3].time = base.gameObject.GetComponent<Animation>()[name3].time - base.gameObject.GetComponent<Animation>()[name3].length;
							}
						}
						else if (num == 3)
						{
							string name4 = "beiwuqipao";
							if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
							{
								name4 = "beiwuqipao";
							}
							else
							{
								name4 = "beiwuqipaomm";
							}
							base.gameObject.GetComponent<Animation>()[name4].speed = 0.9f * zhuangtai.shijianzanting_shadan * 0.9f;
							base.gameObject.GetComponent<Animation>().CrossFade(name4, 0.2f);
							if (base.gameObject.GetComponent<Animation>()[name4].time > base.gameObject.GetComponent<Animation>()[name4].length)
							{
								base.gameObject.GetComponent<Animation>()[name4].time = base.gameObject.GetComponent<Animation>()[name4].time - base.gameObject.GetComponent<Animation>()[name4].length;
							}
						}
					}
					else if (num == 1)
					{
						// When jipaopd is set, only weapon 1 gets its own clip. Every other
						// number, including those without a case above, uses beiwuqipao. Both play
						// at 1.08 times shijianzanting_shadan and never use the mm variant.
						base.gameObject.GetComponent<Animation>()["najianpao"].speed = 1f * zhuangtai.shijianzanting_shadan * 1f * 1.08f;
						base.gameObject.GetComponent<Animation>().CrossFade("najianpao", 0.2f);
						if (base.gameObject.GetComponent<Animation>()["najianpao"].time > base.gameObject.GetComponent<Animation>()["najianpao"].length)
						{
							base.gameObject.GetComponent<Animation>()["najianpao"].time = base.gameObject.GetComponent<Animation>()["najianpao"].time - base.gameObject.GetComponent<Animation>()["najianpao"].length;
						}
					}
					else
					{
						base.gameObject.GetComponent<Animation>()["beiwuqipao"].speed = 1f * zhuangtai.shijianzanting_shadan * 1f * 1.08f;
						base.gameObject.GetComponent<Animation>().CrossFade("beiwuqipao", 0.2f);
						if (base.gameObject.GetComponent<Animation>()["beiwuqipao"].time > base.gameObject.GetComponent<Animation>()["beiwuqipao"].length)
						{
							base.gameObject.GetComponent<Animation>()["beiwuqipao"].time = base.gameObject.GetComponent<Animation>()["beiwuqipao"].time - base.gameObject.GetComponent<Animation>()["beiwuqipao"].length;
						}
					}
				}
				else
				{
					// zoulutime grows by the frame time for as long as walking continues and
					// returns to zero when running resumes.
					this.zoulutime += Time.deltaTime;
					// Walking has two clips, najianzou for weapon 1 and kongshouzou for every
					// other number. Each uses the same mm-variant check and a 1.1 times
					// shijianzanting_shadan speed.
					if (num == 1)
					{
						string name5 = "najianzou";
						if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
						{
							name5 = "najianzou";
						}
						else
						{
							name5 = "najianzoumm";
						}
						base.gameObject.GetComponent<Animation>()[name5].speed = 1.1f * zhuangtai.shijianzanting_shadan;
						base.gameObject.GetComponent<Animation>().CrossFade(name5, 0.2f);
						if (base.gameObject.GetComponent<Animation>()[name5].time > base.gameObject.GetComponent<Animation>()[name5].length)
						{
							base.gameObject.GetComponent<Animation>()[name5].time = base.gameObject.GetComponent<Animation>()[name5].time - base.gameObject.GetComponent<Animation>()[name5].length;
						}
					}
					else
					{
						string name6 = "kongshouzou";
						if (this.shipin13_cc == 0 && this.shipin18_cc == 0 && this.shipin25_cc == 0 && this.shipin26_cc == 0 && this.shipin14_1_cc == 0 && this.shipin14_2_cc == 0 && this.shipin14_3_cc == 0 && this.shipin15_1_cc == 0 && this.shipin15_2_cc == 0 && this.shipin15_3_cc == 0 && this.shipin16_1_cc == 0 && this.shipin16_2_cc == 0 && this.shipin16_3_cc == 0 && this.shipin16_4_cc == 0 && this.shipin17_1_cc == 0 && this.shipin17_2_cc == 0 && this.shipin17_3_cc == 0 && this.shipin17_4_cc == 0 && this.shipin22_1_cc == 0 && this.shipin22_2_cc == 0 && this.shipin22_3_cc == 0 && this.shipin22_4_cc == 0 && this.shipin22_5_cc == 0 && this.shipin22_6_cc == 0 && this.shipin22_7_cc == 0 && this.shipin22_8_cc == 0 && this.shipin24_1_cc == 0 && this.shipin24_2_cc == 0 && this.shipin24_3_cc == 0 && this.shipin28_1_cc == 0 && this.shipin28_2_cc == 0 && this.shipin28_3_cc == 0 && this.shipin30_1_cc == 0 && this.shipin30_2_cc == 0 && this.shipin30_3_cc == 0 && this.shipin30_4_cc == 0 && this.shipin30_5_cc == 0 && this.shipin30_6_cc == 0 && this.shipin31_1_cc == 0 && this.shipin31_2_cc == 0 && this.shipin31_3_cc == 0 && this.shipin31_4_cc == 0 && this.shipin31_5_cc == 0 && this.shipin32_1_cc == 0 && this.shipin32_2_cc == 0 && this.shipin32_3_cc == 0 && this.shipin32_4_cc == 0 && this.shipin32_5_cc == 0 && this.shipin32_6_cc == 0 && this.shipin27_1_cc == 0 && this.shipin27_2_cc == 0)
						{
							name6 = "kongshouzou";
						}
						else
						{
							name6 = "kongshouzoumm";
						}
						base.gameObject.GetComponent<Animation>()[name6].speed = 1.1f * zhuangtai.shijianzanting_shadan;
						base.gameObject.GetComponent<Animation>().CrossFade(name6, 0.2f);
						if (base.gameObject.GetComponent<Animation>()[name6].time > base.gameObject.GetComponent<Animation>()[name6].length)
						{
							base.gameObject.GetComponent<Animation>()[name6].time = base.gameObject.GetComponent<Animation>()[name6].time - base.gameObject.GetComponent<Animation>()[name6].length;
						}
					}
				}
			}
			else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
			{
				if (!this.zoulu)
				{
					// zhonglei 2 runs at 1.155 and walks with zoulufl at 1.2159, both multiplied
					// by shijianzanting_shadan, with no weapon or mm selection.
					base.gameObject.GetComponent<Animation>()["run"].speed = 1.155f * zhuangtai.shijianzanting_shadan;
					base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
					if (base.gameObject.GetComponent<Animation>()["run"].time > base.gameObject.GetComponent<Animation>()["run"].length)
					{
						base.gameObject.GetComponent<Animation>()["run"].time = base.gameObject.GetComponent<Animation>()["run"].time - base.gameObject.GetComponent<Animation>()["run"].length;
					}
				}
				else
				{
					base.gameObject.GetComponent<Animation>()["zoulufl"].speed = 1.2159f * zhuangtai.shijianzanting_shadan;
					base.gameObject.GetComponent<Animation>().CrossFade("zoulufl", 0.2f);
					if (base.gameObject.GetComponent<Animation>()["zoulufl"].time > base.gameObject.GetComponent<Animation>()["zoulufl"].length)
					{
						base.gameObject.GetComponent<Animation>()["zoulufl"].time = base.gameObject.GetComponent<Animation>()["zoulufl"].time - base.gameObject.GetComponent<Animation>()["zoulufl"].length;
					}
				}
			}
			// Only an object named exactly fj gets speeds that depend on its state. Any other
			// name, fj_wanjia included, moves at 5.3 × 1.1 × 0.7 ≈ 4.08 per second whatever it is
			// doing.
			if (base.gameObject.name == "fj")
			{
				// Without zhuanshen_ok the forward component is zero, so the clip plays in place.
				// With it, a zhonglei other than 1 or 2 assigns nothing, and moveDirection keeps
				// its previous value.
				if (this.zhuanshen_ok)
				{
					if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
					{
						if (zhuangtai.paoku > 0f)
						{
							// Running while paoku is positive moves at 5.3 × 1.1 × 1.3 ≈ 7.58 per
							// second.
							zhuangtai.fjwuqi = 1;
							this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 1.3f);
						}
						else if (!this.zoulu)
						{
							if (!this.jipaopd)
							{
								// The base run speed is 5.3 × 1.1 × 0.75 ≈ 4.37 per second for
								// weapons 0 and 1. Numbers 2 and 5 scale it by 0.95 to about 4.15,
								// and every other number scales it by 0.9 to about 3.94.
								if (num == 0)
								{
									this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.75f);
								}
								else if (num == 1)
								{
									this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.75f);
								}
								else if (num == 2 || num == 5)
								{
									this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.95f * 0.75f);
								}
								else
								{
									this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.9f * 0.75f);
								}
							}
							else
							{
								// Running with jipaopd multiplies the base by 1.25, giving about
								// 5.47 per second for every weapon number.
								this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.75f * 1.25f);
							}
						}
						else
						{
							// Walking leaves out the 5.3 factor: 1.1 × 1.16 ≈ 1.28 per second, the
							// same for both zhonglei values.
							this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 1.1f * 1.16f);
						}
					}
					else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
					{
						if (!this.zoulu)
						{
							// zhonglei 2 runs at 5.3 × 0.8 × 1.1 ≈ 4.66 per second.
							this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 0.8f * 1.1f);
						}
						else
						{
							this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 1.1f * 1.16f);
						}
					}
				}
				else
				{
					this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 0f);
				}
			}
			else
			{
				this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.7f);
			}
			// zhuan is called only while caozuo_nan1 is enabled, and only after moveDirection has
			// been set for this call.
			if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				this.zhuan();
			}
		}
		else if (this.qibosspd)
		{
			// With qibosspd set, this object plays run at 1 while qiboss and qifj play walk at
			// 1.2. The forward speed follows the phase of qiboss's walk clip rather than the
			// weapon or the flags used above.
			base.gameObject.GetComponent<Animation>()["run"].speed = 1f;
			base.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
			this.qiboss.GetComponent<Animation>()["walk"].speed = 1.2f;
			this.qiboss.GetComponent<Animation>().CrossFade("walk", 0.2f);
			this.qifj.GetComponent<Animation>().CrossFade("walk", 0.2f);
			this.qifj.GetComponent<Animation>()["walk"].speed = 1.2f;
			// The phase comes from qiboss's walk time. Above 0 and below 0.55 it moves at 1.6 per
			// second and resets runslow to 2.6. From 0.55 to 0.75 it slows to 1.0, and from 0.75
			// to 1.2 runslow eases toward 4. Anything else, including a time of exactly 0, eases
			// runslow toward 1.6.
			if (this.qiboss.GetComponent<Animation>()["walk"].time > 0.0 && this.qiboss.GetComponent<Animation>()["walk"].time < 0.55f)
			{
				this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 1.6f * 1f);
				this.runslow = 2.6f;
			}
			else if (this.qiboss.GetComponent<Animation>()["walk"].time >= 0.55 && this.qiboss.GetComponent<Animation>()["walk"].time < 0.75f)
			{
				this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 1f * 1f);
			}
			else if (this.qiboss.GetComponent<Animation>()["walk"].time >= 0.75 && this.qiboss.GetComponent<Animation>()["walk"].time < 1.2f)
			{
				// A Lerp with t = deltaTime × 6 closes part of the gap on each call; at deltaTime
				// 0.02, runslow goes from 2.6 to 2.6 + 1.4 × 0.12 = 2.768.
				this.runslow = Mathf.Lerp(this.runslow, 4f, Time.deltaTime * 6f);
				this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * this.runslow * 1f);
			}
			else
			{
				// The higher rate of 10 pulls runslow back toward 1.6 faster; at deltaTime 0.02, a
				// value of 4 becomes 4 − 2.4 × 0.2 = 3.52.
				this.runslow = Mathf.Lerp(this.runslow, 1.6f, Time.deltaTime * 10f);
				this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * this.runslow * 1f);
			}
			if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				this.zhuan();
			}
			// Wrapping qiboss's walk time keeps it within one cycle, so the phase ranges above
			// repeat on every stride.
			if (this.qiboss.GetComponent<Animation>()["walk"].time > this.qiboss.GetComponent<Animation>()["walk"].length)
			{
				this.qiboss.GetComponent<Animation>()["walk"].time = this.qiboss.GetComponent<Animation>()["walk"].time - this.qiboss.GetComponent<Animation>()["walk"].length;
			}
		}
		else if (this.biangoupd)
		{
			// With biangoupd set, movement runs only while gouobj is neither attacking nor hit.
			// Its state is then set to runqian and the forward speed is 6.6 per second. During
			// attack or hit nothing is assigned here, so moveDirection keeps its last value.
			if (this.gouobj.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack && this.gouobj.GetComponent<GouAnimation>().state != GouAnimation.Hero_State.hit)
			{
				this.gouobj.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
				this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 6.6f);
				if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
				{
					this.zhuan();
				}
			}
		}
		else if (this.biandagoupd && this.dagouobj.GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.attack && this.dagouobj.GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.hit)
		{
			// biandagoupd works the same way on dagouobj with runqiankuai and 7.18 per second.
			// Because the state test sits in the else-if condition, no branch runs during attack
			// or hit.
			this.dagouobj.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.runqiankuai;
			this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 7.18f);
			if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				this.zhuan();
			}
		}
	}

	/// <summary>
	/// Plays the chongfeng clip at normal speed and moves forward at 7 per second. Here zhuan is
	/// called without the caozuo_nan1.enabled check that run applies.
	/// </summary>
	private void chongfeng()
	{
		base.gameObject.GetComponent<Animation>()["chongfeng"].speed = 1f;
		base.gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
		this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 7f);
		this.zhuan();
		if (base.GetComponent<Animation>()["chongfeng"].time > base.GetComponent<Animation>()["chongfeng"].length)
		{
			base.GetComponent<Animation>()["chongfeng"].time = base.GetComponent<Animation>()["chongfeng"].time - base.GetComponent<Animation>()["chongfeng"].length;
		}
	}

	/// <summary>
	/// Plays daiji_guodu at 1.2 with no forward movement and switches state to idle once clip time
	/// passes its length minus 0.15 and fps.ccyanchi. For example, with length 1.0 and ccyanchi
	/// 0.05 the switch comes at clip time 0.8, about 0.67 seconds of real time at speed 1.2.
	/// </summary>
	private void runguodu()
	{
		base.gameObject.GetComponent<Animation>()["daiji_guodu"].speed = 1.2f;
		base.gameObject.GetComponent<Animation>().CrossFade("daiji_guodu", 0.2f);
		this.moveDirection = new Vector3(0f, -0.01f, 0f);
		if (base.GetComponent<Animation>()["daiji_guodu"].time > base.GetComponent<Animation>()["daiji_guodu"].length - 0.15f - fps.ccyanchi)
		{
			this.state = PersonAnimation_nan1.Hero_State.idle;
		}
	}

	/// <summary>
	/// Plays shoushi at 2.1 while moving forward at 5 per second, then switches state to run once
	/// clip time passes its length minus 0.55 and fps.ccyanchi. A larger ccyanchi makes the switch
	/// come sooner.
	/// </summary>
	private void runguodu1()
	{
		base.gameObject.GetComponent<Animation>()["shoushi"].speed = 2.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("shoushi", 0.2f);
		this.moveDirection = new Vector3(0f, -0.01f, Time.deltaTime * 5f);
		this.zhuan();
		if (base.GetComponent<Animation>()["shoushi"].time > base.GetComponent<Animation>()["shoushi"].length - 0.55f - fps.ccyanchi)
		{
			this.state = PersonAnimation_nan1.Hero_State.run;
		}
	}
}
