/*
 * Builds two outfit models beside the character held in meimei and turns the equipment ids stored
 * on the sibling Person_lianwang_wanjia component into a weapon category and a set of accessory
 * flags. The two models come from prefabs loaded through Resources. Each is created only while its
 * field is null, so repeated calls reuse them, and their part references are cached in this class.
 * After that, the method picks the main or the secondary weapon id by zhuwuqipd and maps it to
 * wanjiawuqi. It then clears every accessory flag and sets flags again from the three accessory
 * slots in order, so the third slot is applied last and can override the others.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class zhuangtai_zhuangbei_wanjia : MonoBehaviour {

	/// <summary>
	/// Call this whenever the equipment ids on Person_lianwang_wanjia change. Before the call,
	/// meimei must be assigned and must have a parent, because both models are attached to that
	/// parent. The model setup runs once, while the flag rebuild runs in full on every call.
	/// </summary>
	public void zhuangbei_quzhi(){
		// The youhuan model is created lazily. A Unity object that was destroyed also compares
		// equal to null, so if this model is destroyed, the next call rebuilds it and re-registers
		// it.
		if(youhuanobj == null){
			// The `as` cast gives null when the loaded asset is not a GameObject. The prefab also
			// needs both a Person_muounan1 and a youhuan_fuzhi component on its root, because
			// later lines read them without checking.
			GameObject yuyuan = Resources.Load ("juese/youhuantaozhuangnew") as GameObject;

			youhuanobj = Instantiate(yuyuan);
			// The instance is activated explicitly, so it shows even if the prefab asset was saved
			// inactive.
			youhuanobj.SetActive(true);

			// The new model takes its oldname from meimei's Person_muounan1 when meimei has one.
			// Otherwise it uses the fixed fallback name that is written here.
			if(meimei.GetComponent<Person_muounan1>()){
				youhuanobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
			} else {
				youhuanobj.GetComponent<Person_muounan1>().oldname = "fj_wanjia(Clone)";
			}

			// GetComponentsInChildren also returns the root's own component and, by default, only
			// active ones. Of these, only the objects named exactly "Bip01" get the same oldname
			// as the root.
			Person_muounan1[] muounanbaoz = youhuanobj.GetComponentsInChildren<Person_muounan1>();
			for (int i = 0; i < muounanbaoz.Length; i++) {
				// The name check is case-sensitive and must match exactly. A renamed bone object
				// keeps whatever oldname the prefab gave it.
				if(muounanbaoz[i].name == "Bip01"){

					if(meimei.GetComponent<Person_muounan1>()){
						muounanbaoz[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
					} else {
						muounanbaoz[i].GetComponent<Person_muounan1>().oldname = "fj_wanjia(Clone)";
					}


				}
			}

			// Setting transform.parent keeps the world pose. That is why the three lines below
			// reset the local position, rotation and scale, so the model sits at the parent's
			// origin the way a sibling of meimei would.
			youhuanobj.transform.parent = meimei.transform.parent;
			youhuanobj.transform.localPosition = new Vector3(0,0,0);
			youhuanobj.transform.localEulerAngles = new Vector3(0,0,0);
			youhuanobj.transform.localScale = new Vector3(1,1,1); 

			// These four fields are copied out of the model's youhuan_fuzhi once, at creation. If
			// that component's fields change later, the copies here are not refreshed until the
			// model is rebuilt.
			youhuan_fuzhuang = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_fuzhuang;
			youhuan_shoutao = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_shoutao;
			youhuan_xiezi = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_xiezi;
			youhuan_maozi = youhuanobj.GetComponent<youhuan_fuzhi>().youhuan_maozi;

			// The new model is handed to a PersonAnimation_nan1 on the shared parent only if the
			// parent has one. When it is missing, the model still exists, but nothing there is
			// told about it.
			if(meimei.transform.parent.GetComponent<PersonAnimation_nan1>()){
				meimei.transform.parent.GetComponent<PersonAnimation_nan1>().fjyouhuan = youhuanobj;
			}

		}
		// The junzhuang model is built the same way as the youhuan model, but from a different
		// prefab. Each of the two is checked on its own, so a call can rebuild just one of them.
		if(junzhuangobj == null){
			// This prefab also needs Person_muounan1 and youhuan_fuzhi on its root, because the
			// same component reads follow below.
			GameObject yuyuan = Resources.Load ("juese/fangjin_junzhuang") as GameObject;

			junzhuangobj = Instantiate(yuyuan);
			junzhuangobj.SetActive(true);

			if(meimei.GetComponent<Person_muounan1>()){
				junzhuangobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
			} else {
				junzhuangobj.GetComponent<Person_muounan1>().oldname = "fj_wanjia(Clone)";
			}

			// The oldname rule is the same as above: the root and every active child named "Bip01"
			// take meimei's oldname, or the fallback name when meimei has no Person_muounan1.
			Person_muounan1[] muounanbaoz = junzhuangobj.GetComponentsInChildren<Person_muounan1>();
			for (int i = 0; i < muounanbaoz.Length; i++) {
				if(muounanbaoz[i].name == "Bip01"){

					if(meimei.GetComponent<Person_muounan1>()){
						muounanbaoz[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
					} else {
						muounanbaoz[i].GetComponent<Person_muounan1>().oldname = "fj_wanjia(Clone)";
					}

				}
			}


			// The re-parent and local reset are needed again here, because assigning the parent
			// alone would keep the model's world pose.
			junzhuangobj.transform.parent = meimei.transform.parent;
			junzhuangobj.transform.localPosition = new Vector3(0,0,0);
			junzhuangobj.transform.localEulerAngles = new Vector3(0,0,0);
			junzhuangobj.transform.localScale = new Vector3(1,1,1);


			// The junzhuang fields are filled from the fields named youhuan_* on this model's own
			// youhuan_fuzhi. They refer to this second model's parts, not to the first model's.
			junzhuang_fuzhuang = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_fuzhuang;
			junzhuang_shoutao = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_shoutao;
			junzhuang_xiezi = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_xiezi;
			junzhuang_maozi = junzhuangobj.GetComponent<youhuan_fuzhi>().youhuan_maozi;

			// The second model is registered in the fjjunzhuang slot, so the animation component
			// holds both models under separate fields.
			if(meimei.transform.parent.GetComponent<PersonAnimation_nan1>()){
				meimei.transform.parent.GetComponent<PersonAnimation_nan1>().fjjunzhuang = junzhuangobj;
			}

		}

		// zhuwuqipd picks which weapon id drives wanjiawuqi. When it is true the main weapon id is
		// used, and the block at the next check handles the false case, so only one of the two
		// blocks runs per call.
		if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuwuqipd) {
			// Because && binds tighter than ||, this test reads as: id is 0, or (id/100 > 400 and
			// id/100 < 500). Integer division drops the last two digits, so 45012 becomes 450 and
			// gives category 0. An id of 0 also gives 0.
			if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi == 0 || this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 > 400 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 < 500) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 0;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 > 100 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 < 200) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 1;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 > 200 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 < 300) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 2;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 > 300 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 < 400) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 3;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 > 500 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_zhuwuqi / 100 < 600) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 5;
			} 
		} 

		// The secondary weapon id goes through the same range table as the main one. If you change
		// one table, change the other as well, or the two modes will disagree.
		if (!this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuwuqipd) {
			// This is the same precedence as the main weapon test: the id is 0, or its quotient by
			// 100 lies strictly between 400 and 500, and either case gives category 0.
			if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi == 0 || this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 > 400 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 < 500) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 0;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 > 100 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 < 200) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 1;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 > 200 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 < 300) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 2;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 > 300 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 < 400) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 3;
			} else if (this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 > 500 && this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_fuwuqi / 100 < 600) {
				this.gameObject.GetComponent<Person_lianwang_wanjia> ().wanjiawuqi = 5;
			} 

		} 

		// All accessory flags are zeroed before the slots are read, so nothing removed since the
		// last call stays set. Slots only ever set flags to 1 below, except for shipin13, which
		// the third slot can clear again. A new flag that the slot code sets must also be added to
		// this reset list, or it will persist across calls.
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin4 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin5 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin6 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin7 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin8 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin9 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin10 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin11 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin12 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin14_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin14_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin14_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin15_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin15_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin15_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_4 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin17 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin17_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin17_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin17_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin17_4 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin18 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin20 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_4 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_5 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_6 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_7 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_8 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin23 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin24_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin24_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin24_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin25 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin26 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin27 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin28_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin28_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin28_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin27_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin27_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_4 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_5 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_6 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_4 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_5 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_1 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_2 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_3 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_4 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_5 = 0;
		this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_6 = 0;

		// The first two slots use the same table. Each maps one exact id to one of shipin1 to
		// shipin13. An id that is not in the table, including 0, sets nothing, and the else-if
		// chain sets at most one flag per slot.
		int shipinaid1 = this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_shipin1;
		// The ids are compared as whole integers, not by digit ranges like the weapon ids. Any id
		// not listed here leaves every flag at 0 for this slot.
		if (shipinaid1 == 6000102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin1 = 1;
		} else if (shipinaid1 == 6000202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin2 = 1;
		} else if (shipinaid1 == 6000302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin3 = 1;
		} else if (shipinaid1 == 6000402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin4 = 1;
		} else if (shipinaid1 == 6000502) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin5 = 1;
		} else if (shipinaid1 == 6000602) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin6 = 1;
		} else if (shipinaid1 == 6000702) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin7 = 1;
		} else if (shipinaid1 == 6000802) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin8 = 1;
		} else if (shipinaid1 == 6000902) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin9 = 1;
		} else if (shipinaid1 == 6001002) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin10 = 1;
		} else if (shipinaid1 == 6001102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin11 = 1;
		} else if (shipinaid1 == 6001202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin12 = 1;
		} else if (shipinaid1 == 6010102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 1;
		} 
		// The second slot can set the same flag as the first slot. Both then write 1 to one field,
		// so two slots holding the same accessory look the same as one.
		int shipinaid2 = this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_shipin2;
		if (shipinaid2 == 6000102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin1 = 1;
		} else if (shipinaid2 == 6000202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin2 = 1;
		} else if (shipinaid2 == 6000302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin3 = 1;
		} else if (shipinaid2 == 6000402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin4 = 1;
		} else if (shipinaid2 == 6000502) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin5 = 1;
		} else if (shipinaid2 == 6000602) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin6 = 1;
		} else if (shipinaid2 == 6000702) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin7 = 1;
		} else if (shipinaid2 == 6000802) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin8 = 1;
		} else if (shipinaid2 == 6000902) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin9 = 1;
		} else if (shipinaid2 == 6001002) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin10 = 1;
		} else if (shipinaid2 == 6001102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin11 = 1;
		} else if (shipinaid2 == 6001202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin12 = 1;
		} else if (shipinaid2 == 6010102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 1;
		} 
		// The third slot is read last and has a larger table. Most entries accept either of two
		// ids for one flag. Because this slot runs after the other two, its writes to shipin13
		// decide the final value of that flag.
		int shipinaid3 = this.gameObject.GetComponent<Person_lianwang_wanjia> ().zhuangbei_shipin3;
		if (shipinaid3 == 6000102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin1 = 1;
		} else if (shipinaid3 == 6000202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin2 = 1;
		} else if (shipinaid3 == 6000302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin3 = 1;
		} else if (shipinaid3 == 6000402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin4 = 1;
		} else if (shipinaid3 == 6000502) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin5 = 1;
		} else if (shipinaid3 == 6000602) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin6 = 1;
		} else if (shipinaid3 == 6000702) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin7 = 1;
		} else if (shipinaid3 == 6000802) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin8 = 1;
		} else if (shipinaid3 == 6000902) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin9 = 1;
		} else if (shipinaid3 == 6001002) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin10 = 1;
		} else if (shipinaid3 == 6001102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin11 = 1;
		} else if (shipinaid3 == 6001202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin12 = 1;
		} else if (shipinaid3 == 6010102 || shipinaid3 == 6110102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 1;
		} else if (shipinaid3 == 6011102 || shipinaid3 == 6111102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin14_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6011202 || shipinaid3 == 6111202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin14_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6011302 || shipinaid3 == 6111302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin14_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6012102 || shipinaid3 == 6112102) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin15_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6012202 || shipinaid3 == 6112202) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin15_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6012302 || shipinaid3 == 6112302) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin15_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6013102 || shipinaid3 == 6113102) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6013202 || shipinaid3 == 6113202) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6013302 || shipinaid3 == 6113302) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6013402 || shipinaid3 == 6113402) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin16_4 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6020102 || shipinaid3 == 6120102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin17 = 1;
		} else if (shipinaid3 == 6010202 || shipinaid3 == 6110202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin18 = 1;
		} else if (shipinaid3 == 6010402 || shipinaid3 == 6110402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin20 = 1;
		} else if (shipinaid3 == 6014102 || shipinaid3 == 6114102) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6014202 || shipinaid3 == 6114202) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6014302 || shipinaid3 == 6114302) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6014402 || shipinaid3 == 6114402) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_4 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6014502 || shipinaid3 == 6114502) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_5 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6014602 || shipinaid3 == 6114602) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_6 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6014702 || shipinaid3 == 6114702) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_7 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;

		} else if (shipinaid3 == 6014802 || shipinaid3 == 6114802) {

			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin22_8 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6020202 || shipinaid3 == 6120202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin23 = 1;
		} else if (shipinaid3 == 6015102 || shipinaid3 == 6115102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin24_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6015202 || shipinaid3 == 6115202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin24_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6015302 || shipinaid3 == 6115302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin24_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6010602 || shipinaid3 == 6110602) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin25 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6010702 || shipinaid3 == 6110702) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin26 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6020302 || shipinaid3 == 6120302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin27 = 1;
		} else if (shipinaid3 == 6016102 || shipinaid3 == 6116102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin28_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6016202 || shipinaid3 == 6116202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin28_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6016302 || shipinaid3 == 6116302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin28_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6020402 || shipinaid3 == 6120402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin27_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6020502 || shipinaid3 == 6120502) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin27_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6018102 || shipinaid3 == 6118102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6018202 || shipinaid3 == 6118202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6018302 || shipinaid3 == 6118302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6018402 || shipinaid3 == 6118402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_4 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6018502 || shipinaid3 == 6118502) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_5 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6018602 || shipinaid3 == 6118602) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin30_6 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6019102 || shipinaid3 == 6119102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6019202 || shipinaid3 == 6119202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6019302 || shipinaid3 == 6119302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6019402 || shipinaid3 == 6119402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_4 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6019502 || shipinaid3 == 6119502) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin31_5 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6030102 || shipinaid3 == 6130102) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_1 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6030202 || shipinaid3 == 6130202) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_2 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6030302 || shipinaid3 == 6130302) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_3 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6030402 || shipinaid3 == 6130402) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_4 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6030502 || shipinaid3 == 6130502) {
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_5 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		} else if (shipinaid3 == 6030602 || shipinaid3 == 6130602) {
			// This is the last branch. A third-slot id that is not listed anywhere in this chain,
			// including 0, leaves the flags as the reset and the first two slots set them.
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin32_6 = 1;
			this.gameObject.GetComponent<Person_lianwang_wanjia> ().shipin13 = 0;
		}

	}

}
