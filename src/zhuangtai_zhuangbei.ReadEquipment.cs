/*
 * Keeps the character's equipment state in step with what is dressed. OnWorkshopDress handles
 * workshop dress events: for one of five slots it destroys the pieces spawned from the old prefab
 * and takes a new prefab from WorkshopHelp.ArrWeapon, and OnDestroy detaches that handler.
 * zhuangbei_quzhi first spawns two outfit rigs beside meimei if they do not exist yet. It passes
 * their part references to this component and to a PersonAnimation_nan1 on meimei's parent. It
 * then reads every weapon, armor and accessory slot from Equipment and writes ids, weapon
 * category, attack and defence figures and accessory flags into zhuangtai.
 */
using UnityEngine;
using ralretix;
using System;

public partial class zhuangtai_zhuangbei : MonoBehaviour
{
	/// <summary>
	/// Detaches OnWorkshopDress from UI_Workshop.Act_OnDress, so the event reached through the type
	/// stops calling into this component once Unity has destroyed it.
	/// </summary>
	private void OnDestroy()
	{
		UI_Workshop.Act_OnDress -= OnWorkshopDress;
	}

	/// <summary>
	/// Handles a dress event by slot index: 0 is pifu, and 1 to 4 are the four mod prefab fields.
	/// For the chosen slot it destroys the live pieces and points the slot's prefab field at the
	/// matching entry of WorkshopHelp.ArrWeapon. It spawns nothing itself, and any index outside 0
	/// to 4 does nothing.
	/// </summary>
	private void OnWorkshopDress(int index, UnityEngine.Object prefab1)
	{
		
		if (index == 0)
		{
			// Unity's bool test on an Object is false both for null and for an already destroyed
			// object, so Destroy is only called on a live instance.
			if (pifuobj) Destroy(pifuobj);
			// The as cast gives null when the array entry is not a GameObject, so the prefab field
			// can become null instead of throwing.
			pifu = WorkshopHelp.ArrWeapon[0] as GameObject;
		}
		else if (index == 1)
		{
			// Slot 1 has three spawned pieces and slots 2 to 4 have two each. All of them are
			// removed before the prefab field changes, so no piece of the old model stays in the
			// scene.
			if (jian_modcc1) Destroy(jian_modcc1);
			if (jian_modcc2) Destroy(jian_modcc2);
			if (jian_modcc3) Destroy(jian_modcc3);
			jian_mod_obj = WorkshopHelp.ArrWeapon[1] as GameObject;
		}
		else if (index == 2)
		{
			if (qiang_modcc1) Destroy(qiang_modcc1);
			if (qiang_modcc2) Destroy(qiang_modcc2);
			qiang_mod_obj = WorkshopHelp.ArrWeapon[2] as GameObject;
		}
		else if(index == 3)
		{
			if (dajian_modcc1) Destroy(dajian_modcc1);
			if (dajian_modcc2) Destroy(dajian_modcc2);
			dajian_mod_obj = WorkshopHelp.ArrWeapon[3] as GameObject;
		}
		else if (index == 4)
		{
			if (quan_modcc1) Destroy(quan_modcc1);
			if (quan_modcc2) Destroy(quan_modcc2);
			quan_mod_obj = WorkshopHelp.ArrWeapon[4] as GameObject;
		}
	}

	/// <summary>
	/// Rebuilds equipment state from Equipment on every call. Both outfit rigs are created only
	/// while their fields are null, so repeat calls reuse them. The stat, total and flag writes
	/// that follow overwrite rather than add, so a repeat call with unchanged equipment leaves the
	/// same values.
	/// </summary>
	void zhuangbei_quzhi()
	{
		// The first rig is loaded from Resources, cloned and activated. It gets the same oldname
		// as meimei's Person_muounan1, or the literal fallback name when meimei has none.
		if (youhuanobj == null)
		{
			GameObject obj = Resources.Load("juese/youhuantaozhuangnew") as GameObject;
			youhuanobj = Instantiate(obj);
			youhuanobj.SetActive(true);
			if (meimei.GetComponent<Person_muounan1>())
			{
				youhuanobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
			}
			else
			{
				youhuanobj.GetComponent<Person_muounan1>().oldname = "fjhz_shamate";
			}
			// GetComponentsInChildren includes the root itself, so the root is tested here too.
			// Only components on objects named Bip01 receive oldname, and a rig without such an
			// object keeps just the root's value.
			Person_muounan1[] allnn = youhuanobj.GetComponentsInChildren<Person_muounan1>();
			for (int i = 0; i < allnn.Length; i++)
			{
				if (allnn[i].name == "Bip01")
				{
					if (meimei.GetComponent<Person_muounan1>())
					{
						allnn[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
					}
					else
					{
						allnn[i].GetComponent<Person_muounan1>().oldname = "fjhz_shamate";
					}
				}
			}
			// Making the rig a sibling of meimei under the same parent and resetting its local
			// position, rotation and scale puts it at that parent's origin with no extra scaling.
			youhuanobj.transform.parent = meimei.transform.parent;
			youhuanobj.transform.localPosition = new Vector3(0, 0, 0);
			youhuanobj.transform.localEulerAngles = new Vector3(0, 0, 0);
			youhuanobj.transform.localScale = new Vector3(1f, 1f, 1f);

			// The four part references come from the youhuan_fuzhi component on the spawned rig,
			// so these fields point into that rig's hierarchy.
			youhuan_fuzhuang = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_fuzhuang;
			youhuan_shoutao = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_shoutao;
			youhuan_xiezi = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_xiezi;
			youhuan_maozi = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_maozi;
			// The rig is handed to PersonAnimation_nan1 only when meimei's parent carries one;
			// otherwise only this component holds a reference to it.
			if (meimei.transform.parent.GetComponent<PersonAnimation_nan1>())
			{
				meimei.transform.parent.GetComponent<PersonAnimation_nan1>().fjyouhuan = youhuanobj;
			}
		}
		// The second rig goes through the same steps as the first with a different resource. Its
		// parts are read from the same youhuan_fuzhi type and stored in the junzhuang fields.
		if (junzhuangobj == null)
		{
			GameObject obj = Resources.Load("juese/fangjin_junzhuang") as GameObject;
			junzhuangobj = Instantiate(obj);
			junzhuangobj.SetActive(true);
			if (meimei.GetComponent<Person_muounan1>())
			{
				junzhuangobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
			}
			else
			{
				junzhuangobj.GetComponent<Person_muounan1>().oldname = "fjhz_shamate";
			}
			Person_muounan1[] allnn = junzhuangobj.GetComponentsInChildren<Person_muounan1>();
			for (int i = 0; i < allnn.Length; i++)
			{
				if (allnn[i].name == "Bip01")
				{
					if (meimei.GetComponent<Person_muounan1>())
					{
						allnn[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
					}
					else
					{
						allnn[i].GetComponent<Person_muounan1>().oldname = "fjhz_shamate";
					}
				}
			}
			junzhuangobj.transform.parent = meimei.transform.parent;
			junzhuangobj.transform.localPosition = new Vector3(0, 0, 0);
			junzhuangobj.transform.localEulerAngles = new Vector3(0, 0, 0);
			junzhuangobj.transform.localScale = new Vector3(1f, 1f, 1f);

			junzhuang_fuzhuang = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_fuzhuang;
			junzhuang_shoutao = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_shoutao;
			junzhuang_xiezi = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_xiezi;
			junzhuang_maozi = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_maozi;
			if (meimei.transform.parent.GetComponent<PersonAnimation_nan1>())
			{
				meimei.transform.parent.GetComponent<PersonAnimation_nan1>().fjjunzhuang = junzhuangobj;
			}
		}
		// Weapon ids are stored with 1000000 subtracted, while the armor ids below are stored
		// whole. An empty slot, or a slot whose item is not a Weapon, reads as null through the as
		// cast and stores 0.
		Weapon dressedWeapon = Equipment.GetDressedBySlot(EquipSlot.WEAPON1) as Weapon;
		if (dressedWeapon == null) zhuangtai.zhuangbei_zhuwuqi = 0;
		else zhuangtai.zhuangbei_zhuwuqi = dressedWeapon.id - 1000000;

		// Only one of the two category blocks sets fjwuqi: the main weapon's when zhuwuqipd is
		// true, the secondary weapon's when it is false. The category comes from integer division
		// by 100 tested against open ranges. For example, id 1010512 gives 10512, then 105, which
		// lies between 100 and 200 and sets fjwuqi to 1.
		if (zhuangtai.zhuwuqipd)
		{
			// A value of 0 and quotients from 401 to 499 both give 0. Quotients of exactly 100,
			// 200, 300, 400 or 500, quotients of 600 or more, and nonzero values below 10100 match
			// no branch, so fjwuqi keeps its previous value. This method writes only 0, 1, 2, 3 or
			// 5 to fjwuqi.
			if (zhuangtai.zhuangbei_zhuwuqi == 0 || (zhuangtai.zhuangbei_zhuwuqi / 100 > 400 && zhuangtai.zhuangbei_zhuwuqi / 100 < 500))
			{
				zhuangtai.fjwuqi = 0;
			}
			else if (zhuangtai.zhuangbei_zhuwuqi / 100 > 100 && zhuangtai.zhuangbei_zhuwuqi / 100 < 200)
			{
				zhuangtai.fjwuqi = 1;
			}
			else if (zhuangtai.zhuangbei_zhuwuqi / 100 > 200 && zhuangtai.zhuangbei_zhuwuqi / 100 < 300)
			{
				zhuangtai.fjwuqi = 2;
			}
			else if (zhuangtai.zhuangbei_zhuwuqi / 100 > 300 && zhuangtai.zhuangbei_zhuwuqi / 100 < 400)
			{
				zhuangtai.fjwuqi = 3;
			}
			else if (zhuangtai.zhuangbei_zhuwuqi / 100 > 500 && zhuangtai.zhuangbei_zhuwuqi / 100 < 600)
			{
				zhuangtai.fjwuqi = 5;
			}
		}
		// Attack and critical figures come from the same weapon as the stored id. They are zeroed
		// for an empty slot, so figures from a removed weapon do not linger.
		if (dressedWeapon == null)
		{
			zhuangtai.zhuwuqi_gongjili = 0;
			zhuangtai.zhuwuqi_gongjiqianli = 0f;
			zhuangtai.zhuwuqi_gongjiqianli_zhuanhualv = 0f;

		}
		else
		{
			zhuangtai.zhuwuqi_gongjili = dressedWeapon.attackDamage;
			zhuangtai.zhuwuqi_gongjiqianli = dressedWeapon.criticalDamage;
			zhuangtai.zhuwuqi_gongjiqianli_zhuanhualv = dressedWeapon.criticalRating;
		}




		// The secondary weapon fills the fuwuqi fields in the same way, with the same 1000000
		// offset and the same null handling.
		Weapon dressedWeaponFu = Equipment.GetDressedBySlot(EquipSlot.WEAPON2) as Weapon;
		if (dressedWeaponFu == null) zhuangtai.zhuangbei_fuwuqi = 0;
		else zhuangtai.zhuangbei_fuwuqi = dressedWeaponFu.id - 1000000;
		
		// Runs instead of the main weapon's category block when zhuwuqipd is false, and applies
		// the same ranges to the secondary weapon's value.
		if (!zhuangtai.zhuwuqipd)
		{
			if (zhuangtai.zhuangbei_fuwuqi == 0 || (zhuangtai.zhuangbei_fuwuqi / 100 > 400 && zhuangtai.zhuangbei_fuwuqi / 100 < 500))
			{
				zhuangtai.fjwuqi = 0;
			}
			else if (zhuangtai.zhuangbei_fuwuqi / 100 > 100 && zhuangtai.zhuangbei_fuwuqi / 100 < 200)
			{
				zhuangtai.fjwuqi = 1;
			}
			else if (zhuangtai.zhuangbei_fuwuqi / 100 > 200 && zhuangtai.zhuangbei_fuwuqi / 100 < 300)
			{
				zhuangtai.fjwuqi = 2;
			}
			else if (zhuangtai.zhuangbei_fuwuqi / 100 > 300 && zhuangtai.zhuangbei_fuwuqi / 100 < 400)
			{
				zhuangtai.fjwuqi = 3;
			}
			else if (zhuangtai.zhuangbei_fuwuqi / 100 > 500 && zhuangtai.zhuangbei_fuwuqi / 100 < 600)
			{
				zhuangtai.fjwuqi = 5;
			}
		}
		if (dressedWeaponFu == null)
		{
			zhuangtai.fuwuqi_gongjili = 0;
			zhuangtai.fuwuqi_gongjiqianli = 0f;
			zhuangtai.fuwuqi_gongjiqianli_zhuanhualv = 0f;
		}
		else
		{
			zhuangtai.fuwuqi_gongjili = dressedWeaponFu.attackDamage;
			zhuangtai.fuwuqi_gongjiqianli = dressedWeaponFu.criticalDamage;
			zhuangtai.fuwuqi_gongjiqianli_zhuanhualv = dressedWeaponFu.criticalRating;
		}

		// The three totals start at zero on every call and add the pieces in ARMOUR2 to ARMOUR5,
		// skipping empty slots. With no armor dressed all three stay 0. Pieces in ARMOUR2 with
		// defence 10 and ARMOUR5 with defence 5 give a defence total of 15.
		float defenceSum = 0f;
		float defenceCriticalSum = 0f;
		float criticalRatingSum = 0f;
		Armor dressedMaozi = Equipment.GetDressedBySlot(EquipSlot.ARMOUR2) as Armor;
		if (dressedMaozi == null) zhuangtai.zhuangbei_maozi = 0;
		else
		{
			zhuangtai.zhuangbei_maozi = dressedMaozi.id;
			defenceSum += dressedMaozi.defence;
			defenceCriticalSum += dressedMaozi.defenceCritical;
			criticalRatingSum += dressedMaozi.criticalRating;
		}

		Armor dressedFuzhuang = Equipment.GetDressedBySlot(EquipSlot.ARMOUR3) as Armor;
		if (dressedFuzhuang == null) zhuangtai.zhuangbei_fuzhuang = 0;
		else
		{
			zhuangtai.zhuangbei_fuzhuang = dressedFuzhuang.id;
			defenceSum += dressedFuzhuang.defence;
			defenceCriticalSum += dressedFuzhuang.defenceCritical;
			criticalRatingSum += dressedFuzhuang.criticalRating;

		}

		Armor dressedShoutao = Equipment.GetDressedBySlot(EquipSlot.ARMOUR4) as Armor;
		if (dressedShoutao == null) zhuangtai.zhuangbei_shoutao = 0;
		else
		{
			zhuangtai.zhuangbei_shoutao = dressedShoutao.id;
			defenceSum += dressedShoutao.defence;
			defenceCriticalSum += dressedShoutao.defenceCritical;
			criticalRatingSum += dressedShoutao.criticalRating;
		}

		Armor dressedXiezi = Equipment.GetDressedBySlot(EquipSlot.ARMOUR5) as Armor;
		if (dressedXiezi == null) zhuangtai.zhuangbei_xiezi = 0;
		else
		{
			zhuangtai.zhuangbei_xiezi = dressedXiezi.id;
			defenceSum += dressedXiezi.defence;
			defenceCriticalSum += dressedXiezi.defenceCritical;
			criticalRatingSum += dressedXiezi.criticalRating;
		}

		// The totals are written to zhuangtai only after all four slots have been added, so
		// zhuangtai never holds a partial sum from this method.
		zhuangtai.zhuangbei_fangyuli = defenceSum;
		zhuangtai.zhuangbei_fangyuqianli = defenceCriticalSum;
		zhuangtai.zhuangbei_fangyuqianli_zhuanhualv = criticalRatingSum;

		// All the shipin flags this method can set are cleared before any accessory slot is read.
		// A flag therefore ends at 1 only if an accessory dressed now sets it, and removing an
		// accessory clears its flag on the next call.
		zhuangtai.shipin1 = 0;
		zhuangtai.shipin2 = 0;
		zhuangtai.shipin3 = 0;
		zhuangtai.shipin4 = 0;
		zhuangtai.shipin5 = 0;
		zhuangtai.shipin6 = 0;
		zhuangtai.shipin7 = 0;
		zhuangtai.shipin8 = 0;
		zhuangtai.shipin9 = 0;
		zhuangtai.shipin10 = 0;
		zhuangtai.shipin11 = 0;
		zhuangtai.shipin12 = 0;
		zhuangtai.shipin13 = 0;
		zhuangtai.shipin14_1 = 0;
		zhuangtai.shipin14_2 = 0;
		zhuangtai.shipin14_3 = 0;
		zhuangtai.shipin15_1 = 0;
		zhuangtai.shipin15_2 = 0;
		zhuangtai.shipin15_3 = 0;
		zhuangtai.shipin16_1 = 0;
		zhuangtai.shipin16_2 = 0;
		zhuangtai.shipin16_3 = 0;
		zhuangtai.shipin16_4 = 0;
		zhuangtai.shipin17 = 0;
		zhuangtai.shipin17_1 = 0;
		zhuangtai.shipin17_2 = 0;
		zhuangtai.shipin17_3 = 0;
		zhuangtai.shipin17_4 = 0;
		zhuangtai.shipin18 = 0;
		zhuangtai.shipin19 = 0;
		zhuangtai.shipin19_2 = 0;
		zhuangtai.shipin20 = 0;
		zhuangtai.shipin22_1 = 0;
		zhuangtai.shipin22_2 = 0;
		zhuangtai.shipin22_3 = 0;
		zhuangtai.shipin22_4 = 0;
		zhuangtai.shipin22_5 = 0;
		zhuangtai.shipin22_6 = 0;
		zhuangtai.shipin22_7 = 0;
		zhuangtai.shipin22_8 = 0;
		zhuangtai.shipin23 = 0;
		zhuangtai.shipin24_1 = 0;
		zhuangtai.shipin24_2 = 0;
		zhuangtai.shipin24_3 = 0;
		zhuangtai.shipin25 = 0;
		zhuangtai.shipin26 = 0;
		zhuangtai.shipin27 = 0;
		zhuangtai.shipin28_1 = 0;
		zhuangtai.shipin28_2 = 0;
		zhuangtai.shipin28_3 = 0;
		zhuangtai.shipin27_1 = 0;
		zhuangtai.shipin27_2 = 0;
		zhuangtai.shipin30_1 = 0;
		zhuangtai.shipin30_2 = 0;
		zhuangtai.shipin30_3 = 0;
		zhuangtai.shipin30_4 = 0;
		zhuangtai.shipin30_5 = 0;
		zhuangtai.shipin30_6 = 0;
		zhuangtai.shipin31_1 = 0;
		zhuangtai.shipin31_2 = 0;
		zhuangtai.shipin31_3 = 0;
		zhuangtai.shipin31_4 = 0;
		zhuangtai.shipin31_5 = 0;
		zhuangtai.shipin32_1 = 0;
		zhuangtai.shipin32_2 = 0;
		zhuangtai.shipin32_3 = 0;
		zhuangtai.shipin32_4 = 0;
		zhuangtai.shipin32_5 = 0;
		zhuangtai.shipin32_6 = 0;
		// ACCESSORY1 and ACCESSORY2 recognise the same thirteen ids, each turning on one of
		// shipin1 to shipin13. An empty slot, a non-Accessory item or an unrecognised id changes
		// nothing, and the same accessory in two slots just sets the same flag twice.
		Accessory DressedNie = Equipment.GetDressedBySlot(EquipSlot.ACCESSORY1) as Accessory;
		if (DressedNie == null)
		{

		}
		else if (DressedNie.id == 6000102)
		{
			zhuangtai.shipin1 = 1;
		}
		else if (DressedNie.id == 6000202)
		{
			zhuangtai.shipin2 = 1;

		}
		else if (DressedNie.id == 6000302)
		{
			zhuangtai.shipin3 = 1;

		}
		else if (DressedNie.id == 6000402)
		{
			zhuangtai.shipin4 = 1;

		}
		else if (DressedNie.id == 6000502)
		{
			zhuangtai.shipin5 = 1;

		}
		else if (DressedNie.id == 6000602)
		{
			zhuangtai.shipin6 = 1;

		}
		else if (DressedNie.id == 6000702)
		{
			zhuangtai.shipin7 = 1;


		}
		else if (DressedNie.id == 6000802)
		{
			zhuangtai.shipin8 = 1;

		}
		else if (DressedNie.id == 6000902)
		{
			zhuangtai.shipin9 = 1;

		}
		else if (DressedNie.id == 6001002)
		{
			zhuangtai.shipin10 = 1;

		}
		else if (DressedNie.id == 6001102)
		{
			zhuangtai.shipin11 = 1;
		}
		else if (DressedNie.id == 6001202)
		{
			zhuangtai.shipin12 = 1;

		}
		else if (DressedNie.id == 6010102)
		{
			zhuangtai.shipin13 = 1;
		}

		// Same table as ACCESSORY1. Both of these slots only set flags to 1, so their relative
		// order does not change the result.
		Accessory DressedNie1 = Equipment.GetDressedBySlot(EquipSlot.ACCESSORY2) as Accessory;
		if (DressedNie1 == null)
		{

		}
		else if (DressedNie1.id == 6000102)
		{
			zhuangtai.shipin1 = 1;
		}
		else if (DressedNie1.id == 6000202)
		{
			zhuangtai.shipin2 = 1;

		}
		else if (DressedNie1.id == 6000302)
		{
			zhuangtai.shipin3 = 1;

		}
		else if (DressedNie1.id == 6000402)
		{
			zhuangtai.shipin4 = 1;

		}
		else if (DressedNie1.id == 6000502)
		{
			zhuangtai.shipin5 = 1;

		}
		else if (DressedNie1.id == 6000602)
		{
			zhuangtai.shipin6 = 1;

		}
		else if (DressedNie1.id == 6000702)
		{
			zhuangtai.shipin7 = 1;


		}
		else if (DressedNie1.id == 6000802)
		{
			zhuangtai.shipin8 = 1;

		}
		else if (DressedNie1.id == 6000902)
		{
			zhuangtai.shipin9 = 1;

		}
		else if (DressedNie1.id == 6001002)
		{
			zhuangtai.shipin10 = 1;

		}
		else if (DressedNie1.id == 6001102)
		{
			zhuangtai.shipin11 = 1;
		}
		else if (DressedNie1.id == 6001202)
		{
			zhuangtai.shipin12 = 1;

		}
		else if (DressedNie1.id == 6010102)
		{
			zhuangtai.shipin13 = 1;
		}

		// ACCESSORY3 is read last and recognises a wider set. From shipin13 onward each branch
		// accepts two ids that differ only in the hundred-thousands digit, such as 6010102 and
		// 6110102. Because this slot runs after the other two, its writes take effect over theirs.
		Accessory DressedNie2 = Equipment.GetDressedBySlot(EquipSlot.ACCESSORY3) as Accessory;
		if (DressedNie2 == null)
		{

		}
		else if (DressedNie2.id == 6000102)
		{
			zhuangtai.shipin1 = 1;
		}
		else if (DressedNie2.id == 6000202)
		{
			zhuangtai.shipin2 = 1;

		}
		else if (DressedNie2.id == 6000302)
		{
			zhuangtai.shipin3 = 1;

		}
		else if (DressedNie2.id == 6000402)
		{
			zhuangtai.shipin4 = 1;

		}
		else if (DressedNie2.id == 6000502)
		{
			zhuangtai.shipin5 = 1;

		}
		else if (DressedNie2.id == 6000602)
		{
			zhuangtai.shipin6 = 1;

		}
		else if (DressedNie2.id == 6000702)
		{
			zhuangtai.shipin7 = 1;


		}
		else if (DressedNie2.id == 6000802)
		{
			zhuangtai.shipin8 = 1;

		}
		else if (DressedNie2.id == 6000902)
		{
			zhuangtai.shipin9 = 1;

		}
		else if (DressedNie2.id == 6001002)
		{
			zhuangtai.shipin10 = 1;

		}
		else if (DressedNie2.id == 6001102)
		{
			zhuangtai.shipin11 = 1;
		}
		else if (DressedNie2.id == 6001202)
		{
			zhuangtai.shipin12 = 1;

		}
		else if (DressedNie2.id == 6010102 || DressedNie2.id == 6110102)
		{
			zhuangtai.shipin13 = 1;
		}
		else if (DressedNie2.id == 6011102 || DressedNie2.id == 6111102)
		{
			// Most branches from here on also set shipin13 to 0, so an accessory in this slot
			// cancels a shipin13 set by ACCESSORY1 or ACCESSORY2. With 6010102 in ACCESSORY1 and
			// 6011102 here, shipin13 goes to 1 and then 0, and only shipin14_1 stays on.
			zhuangtai.shipin14_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6011202 || DressedNie2.id == 6111202)
		{
			zhuangtai.shipin14_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6011302 || DressedNie2.id == 6111302)
		{
			zhuangtai.shipin14_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6012102 || DressedNie2.id == 6112102)
		{
			zhuangtai.shipin15_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6012202 || DressedNie2.id == 6112202)
		{
			zhuangtai.shipin15_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6012302 || DressedNie2.id == 6112302)
		{
			zhuangtai.shipin15_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6013102 || DressedNie2.id == 6113102)
		{
			zhuangtai.shipin16_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6013202 || DressedNie2.id == 6113202)
		{
			zhuangtai.shipin16_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6013302 || DressedNie2.id == 6113302)
		{
			zhuangtai.shipin16_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6013402 || DressedNie2.id == 6113402)
		{
			zhuangtai.shipin16_4 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6020102 || DressedNie2.id == 6120102)
		{
			// The shipin17, shipin18, shipin19, shipin19_2, shipin20, shipin23 and shipin27
			// branches leave shipin13 untouched, so shipin13 can stay on together with their flag.
			zhuangtai.shipin17 = 1;
		}
		else if (DressedNie2.id == 6010202 || DressedNie2.id == 6110202)
		{
			zhuangtai.shipin18 = 1;
		}
		else if (DressedNie2.id == 6010302 || DressedNie2.id == 6110302)
		{
			// shipin19 turns on only outside a network game; in a network game it is written 0,
			// the same as the reset above.
			if (!NetMgr.isNetGame)
			{
				zhuangtai.shipin19 = 1;
			}
			else
			{
				zhuangtai.shipin19 = 0;
			}
		}
		else if (DressedNie2.id == 6010402 || DressedNie2.id == 6110402)
		{
			zhuangtai.shipin20 = 1;
		}
		else if (DressedNie2.id == 6010502 || DressedNie2.id == 6110502)
		{
			// shipin19_2 follows the same network-game rule as shipin19.
			if (!NetMgr.isNetGame)
			{
				zhuangtai.shipin19_2 = 1;
			}
			else
			{
				zhuangtai.shipin19_2 = 0;
			}
		}
		else if (DressedNie2.id == 6014102 || DressedNie2.id == 6114102)
		{
			zhuangtai.shipin22_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6014202 || DressedNie2.id == 6114202)
		{
			zhuangtai.shipin22_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6014302 || DressedNie2.id == 6114302)
		{
			zhuangtai.shipin22_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6014402 || DressedNie2.id == 6114402)
		{
			zhuangtai.shipin22_4 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6014502 || DressedNie2.id == 6114502)
		{
			zhuangtai.shipin22_5 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6014602 || DressedNie2.id == 6114602)
		{
			zhuangtai.shipin22_6 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6014702 || DressedNie2.id == 6114702)
		{
			zhuangtai.shipin22_7 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6014802 || DressedNie2.id == 6114802)
		{
			zhuangtai.shipin22_8 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6020202 || DressedNie2.id == 6120202)
		{
			zhuangtai.shipin23 = 1;
		}
		else if (DressedNie2.id == 6015102 || DressedNie2.id == 6115102)
		{
			zhuangtai.shipin24_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6015202 || DressedNie2.id == 6115202)
		{
			zhuangtai.shipin24_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6015302 || DressedNie2.id == 6115302)
		{
			zhuangtai.shipin24_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6010602 || DressedNie2.id == 6110602)
		{
			zhuangtai.shipin25 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6010702 || DressedNie2.id == 6110702)
		{
			zhuangtai.shipin26 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6020302 || DressedNie2.id == 6120302)
		{
			zhuangtai.shipin27 = 1;
		}
		else if (DressedNie2.id == 6016102 || DressedNie2.id == 6116102)
		{
			zhuangtai.shipin28_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6016202 || DressedNie2.id == 6116202)
		{
			zhuangtai.shipin28_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6016302 || DressedNie2.id == 6116302)
		{
			zhuangtai.shipin28_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6020402 || DressedNie2.id == 6120402)
		{
			// Unlike shipin27, the shipin27_1 and shipin27_2 branches do clear shipin13.
			zhuangtai.shipin27_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6020502 || DressedNie2.id == 6120502)
		{
			zhuangtai.shipin27_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6018102 || DressedNie2.id == 6118102)
		{
			zhuangtai.shipin30_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6018202 || DressedNie2.id == 6118202)
		{
			zhuangtai.shipin30_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6018302 || DressedNie2.id == 6118302)
		{
			zhuangtai.shipin30_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6018402 || DressedNie2.id == 6118402)
		{
			zhuangtai.shipin30_4 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6018502 || DressedNie2.id == 6118502)
		{
			zhuangtai.shipin30_5 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6018602 || DressedNie2.id == 6118602)
		{
			zhuangtai.shipin30_6 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6019102 || DressedNie2.id == 6119102)
		{
			zhuangtai.shipin31_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6019202 || DressedNie2.id == 6119202)
		{
			zhuangtai.shipin31_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6019302 || DressedNie2.id == 6119302)
		{
			zhuangtai.shipin31_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6019402 || DressedNie2.id == 6119402)
		{
			zhuangtai.shipin31_4 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6019502 || DressedNie2.id == 6119502)
		{
			zhuangtai.shipin31_5 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6030102 || DressedNie2.id == 6130102)
		{
			zhuangtai.shipin32_1 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6030202 || DressedNie2.id == 6130202)
		{
			zhuangtai.shipin32_2 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6030302 || DressedNie2.id == 6130302)
		{
			zhuangtai.shipin32_3 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6030402 || DressedNie2.id == 6130402)
		{
			zhuangtai.shipin32_4 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6030502 || DressedNie2.id == 6130502)
		{
			zhuangtai.shipin32_5 = 1;
			zhuangtai.shipin13 = 0;
		}
		else if (DressedNie2.id == 6030602 || DressedNie2.id == 6130602)
		{
			// This is the last id this slot recognises. Any other id in ACCESSORY3 leaves the
			// flags exactly as the first two slots left them.
			zhuangtai.shipin32_6 = 1;
			zhuangtai.shipin13 = 0;
		}
	}


}
