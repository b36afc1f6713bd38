/*
 * Runs once at startup to adjust and extend this character's equipment models. It suffixes the
 * menpai_maozi object names and destroys three meimei_* objects. It then builds shuangchi weapon
 * instances from Resources prefabs and collects their child objects into four parallel arrays,
 * sized by whether jian1 holds three or two entries. For every entry of jian3, qiang3, dajian3 and
 * quantao3 it spawns three attachment prefabs that copy or offset that entry's local transform,
 * and gives each jinling attachment meimei's parent. Finally it turns Cloth settings off on
 * certain named clothing pieces.
 */
using Facepunch.Steamworks;
using UnityEngine;
using UnityEngine.UI;

public partial class zhuangtai_zhuangbei_wanjia : MonoBehaviour
{
	private void Start()
	{
		for (int i = 0; i < menpai_maozi.Length; i++)
		{
			// Each name gets the suffix once per Start call. Any later code that looks these
			// objects up by name must expect the "_mp" ending.
			menpai_maozi[i].name += "_mp";
		}
		// A Unity object tests false when it is null or already destroyed, so these checks skip
		// missing objects. Destroy only takes effect at the end of the frame.
		if (meimei_maomi)
		{
			Destroy(meimei_maomi);
		}
		if (meimei_js)
		{
			Destroy(meimei_js);
		}
		if (meimei_dudou)
		{
			Destroy(meimei_dudou);
		}
		// The three-element jian1 layout fills 10-slot arrays from five prefab blocks. The slots
		// go 0, then 1–2, 3–4, 5–6 and 7–9. A block whose guard fails leaves its slots null. The
		// two-element layout below is the alternative, and the two never both run because
		// jian1.Length cannot be both 3 and 2.
		if (jian1.Length == 3 && jian1[0])
		{
			shuangchi_huangjin = new GameObject[10];
			shuangchi_menpai = new GameObject[10];
			shuangchi_torvero = new GameObject[10];
			shuangchi_huangjinyin = new GameObject[10];
			// meimei is expected to have a parent transform. Both the guard and the assignment
			// below read components from that parent.
			if ((bool)meimei && (bool)meimei.transform.parent.GetComponent<PersonAttack_nan1>())
			{
				// Resources.Load returns null when no asset exists at this path under a Resources
				// folder. Instantiate then fails, so each prefab path must exist.
				GameObject gameObject = Instantiate(Resources.Load("shuangchi/shuangchiji_qing_right")) as GameObject;
				// The parent is set before the local values. The three assignments that follow
				// then place the instance relative to jian1[0]'s grandparent, whatever world pose
				// the clone started with.
				gameObject.transform.parent = jian1[0].transform.parent.parent;
				gameObject.transform.localPosition = new Vector3(0.02835829f, 0.02500095f, -0.5971262f);
				gameObject.transform.localEulerAngles = new Vector3(90f, 0f, 9.189f);
				gameObject.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
				meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2 = gameObject;
				// GetComponentsInChildren includes the root object itself at index 0. The arrays
				// therefore take entries from index 1 onward, in the prefab's hierarchy order.
				// Reordering children in the prefab changes which array gets which object.
				Transform[] componentsInChildren = gameObject.GetComponentsInChildren<Transform>();
				shuangchi_huangjin[0] = componentsInChildren[1].gameObject;
				shuangchi_menpai[0] = componentsInChildren[2].gameObject;
				shuangchi_torvero[0] = componentsInChildren[3].gameObject;
				shuangchi_huangjinyin[0] = componentsInChildren[4].gameObject;
			}
			// Fills slots 1 and 2 of each array: this prefab is expected to hold eight children
			// after the root, in pairs of gold, sect, torvero and gold-silver.
			if ((bool)meimei && (bool)meimei.transform.parent.GetComponent<PersonAttack_nan1>())
			{
				GameObject gameObject2 = Instantiate(Resources.Load("shuangchi/shuangchiji_zhong")) as GameObject;
				gameObject2.transform.parent = jian1[0].transform.parent.parent;
				gameObject2.transform.localPosition = new Vector3(0.0066f, -0.012f, -0.6f);
				gameObject2.transform.localEulerAngles = new Vector3(86.398f, -6.307f, 1.963f);
				gameObject2.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
				meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model = gameObject2;
				Transform[] componentsInChildren2 = gameObject2.GetComponentsInChildren<Transform>();
				shuangchi_huangjin[1] = componentsInChildren2[1].gameObject;
				shuangchi_huangjin[2] = componentsInChildren2[2].gameObject;
				shuangchi_menpai[1] = componentsInChildren2[3].gameObject;
				shuangchi_menpai[2] = componentsInChildren2[4].gameObject;
				shuangchi_torvero[1] = componentsInChildren2[5].gameObject;
				shuangchi_torvero[2] = componentsInChildren2[6].gameObject;
				shuangchi_huangjinyin[1] = componentsInChildren2[7].gameObject;
				shuangchi_huangjinyin[2] = componentsInChildren2[8].gameObject;
			}
			// Unlike the other blocks, this one is gated on PersonAnimation_nan1. Slots 3 and 4
			// can be filled even when PersonAttack_nan1 is absent, and the reverse also holds.
			if ((bool)meimei && (bool)meimei.transform.parent.GetComponent<PersonAnimation_nan1>())
			{
				GameObject gameObject3 = Instantiate(Resources.Load("shuangchi/shuangchiji_qing_left")) as GameObject;
				// The instance is hung on the bone named "Bone023" inside fjshamate's hierarchy,
				// which includes fjshamate itself. If no such bone exists, the instance stays
				// unparented at its spawn pose. If several exist, the last match in the list wins,
				// because each match re-parents it.
				Transform[] componentsInChildren3 = meimei.transform.parent.GetComponent<PersonAnimation_nan1>().fjshamate.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren3.Length; j++)
				{
					if (componentsInChildren3[j].gameObject.name == "Bone023")
					{
						gameObject3.transform.parent = componentsInChildren3[j].gameObject.transform;
						gameObject3.transform.localPosition = new Vector3(0f, 0f, 0f);
						gameObject3.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
						gameObject3.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
					}
				}
				// The model reference is stored only when PersonAttack_nan1 exists. The array
				// slots below are filled either way.
				if ((bool)meimei.transform.parent.GetComponent<PersonAttack_nan1>())
				{
					meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1 = gameObject3;
				}
				// This prefab is read with the same eight-child layout as shuangchiji_zhong: two
				// children each for the four arrays, in order.
				Transform[] componentsInChildren4 = gameObject3.GetComponentsInChildren<Transform>();
				shuangchi_huangjin[3] = componentsInChildren4[1].gameObject;
				shuangchi_huangjin[4] = componentsInChildren4[2].gameObject;
				shuangchi_menpai[3] = componentsInChildren4[3].gameObject;
				shuangchi_menpai[4] = componentsInChildren4[4].gameObject;
				shuangchi_torvero[3] = componentsInChildren4[5].gameObject;
				shuangchi_torvero[4] = componentsInChildren4[6].gameObject;
				shuangchi_huangjinyin[3] = componentsInChildren4[7].gameObject;
				shuangchi_huangjinyin[4] = componentsInChildren4[8].gameObject;
			}
			if ((bool)meimei && (bool)meimei.transform.parent.GetComponent<PersonAttack_nan1>())
			{
				// This block and the next one parent under qiang1[1]'s grandparent, so qiang1 must
				// hold at least two entries in this layout.
				GameObject gameObject4 = Instantiate(Resources.Load("shuangchi/shuangchi_zhong_hb")) as GameObject;
				gameObject4.transform.parent = qiang1[1].transform.parent.parent;
				gameObject4.transform.localPosition = new Vector3(-0.876f, 0.023f, -0.116f);
				gameObject4.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
				gameObject4.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
				meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model = gameObject4;
				Transform[] componentsInChildren5 = gameObject4.GetComponentsInChildren<Transform>();
				shuangchi_huangjin[5] = componentsInChildren5[1].gameObject;
				shuangchi_huangjin[6] = componentsInChildren5[2].gameObject;
				shuangchi_menpai[5] = componentsInChildren5[3].gameObject;
				shuangchi_menpai[6] = componentsInChildren5[4].gameObject;
				shuangchi_torvero[5] = componentsInChildren5[5].gameObject;
				shuangchi_torvero[6] = componentsInChildren5[6].gameObject;
				shuangchi_huangjinyin[5] = componentsInChildren5[7].gameObject;
				shuangchi_huangjinyin[6] = componentsInChildren5[8].gameObject;
			}
			if ((bool)meimei && (bool)meimei.transform.parent.GetComponent<PersonAttack_nan1>())
			{
				// The qing_hb prefab is read as twelve children after the root, three per array.
				// That is why it fills slots 7, 8 and 9, one more slot than each zhong prefab
				// fills.
				GameObject gameObject5 = Instantiate(Resources.Load("shuangchi/shuangchi_qing_hb")) as GameObject;
				gameObject5.transform.parent = qiang1[1].transform.parent.parent;
				gameObject5.transform.localPosition = new Vector3(-0.8760027f, 0.02301005f, -0.1160066f);
				gameObject5.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
				gameObject5.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
				meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model = gameObject5;
				Transform[] componentsInChildren6 = gameObject5.GetComponentsInChildren<Transform>();
				shuangchi_huangjin[7] = componentsInChildren6[1].gameObject;
				shuangchi_huangjin[8] = componentsInChildren6[2].gameObject;
				shuangchi_huangjin[9] = componentsInChildren6[3].gameObject;
				shuangchi_menpai[7] = componentsInChildren6[4].gameObject;
				shuangchi_menpai[8] = componentsInChildren6[5].gameObject;
				shuangchi_menpai[9] = componentsInChildren6[6].gameObject;
				shuangchi_torvero[7] = componentsInChildren6[7].gameObject;
				shuangchi_torvero[8] = componentsInChildren6[8].gameObject;
				shuangchi_torvero[9] = componentsInChildren6[9].gameObject;
				shuangchi_huangjinyin[7] = componentsInChildren6[10].gameObject;
				shuangchi_huangjinyin[8] = componentsInChildren6[11].gameObject;
				shuangchi_huangjinyin[9] = componentsInChildren6[12].gameObject;
			}
		}
		// The two-element jian1 layout uses 5-slot arrays. Slots 0–1 come from the zhong camera
		// prefab and slots 2–4 from the qing camera prefab. Unlike the branch above, this one
		// checks neither meimei nor its components. It also stores no model reference on
		// PersonAttack_nan1, and it parents under qiang1[0] rather than qiang1[1].
		if (jian1.Length == 2 && jian1[0])
		{
			shuangchi_huangjin = new GameObject[5];
			shuangchi_menpai = new GameObject[5];
			shuangchi_torvero = new GameObject[5];
			shuangchi_huangjinyin = new GameObject[5];
			// The transform values match the shuangchi_zhong_hb placement above. The camera
			// variant therefore sits in the same local pose under its own parent.
			GameObject gameObject6 = Instantiate(Resources.Load("shuangchi/shuangchi_zhong_hb_camera")) as GameObject;
			gameObject6.transform.parent = qiang1[0].transform.parent.parent;
			gameObject6.transform.localPosition = new Vector3(-0.876f, 0.023f, -0.116f);
			gameObject6.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
			gameObject6.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
			Transform[] componentsInChildren7 = gameObject6.GetComponentsInChildren<Transform>();
			shuangchi_huangjin[0] = componentsInChildren7[1].gameObject;
			shuangchi_huangjin[1] = componentsInChildren7[2].gameObject;
			shuangchi_menpai[0] = componentsInChildren7[3].gameObject;
			shuangchi_menpai[1] = componentsInChildren7[4].gameObject;
			shuangchi_torvero[0] = componentsInChildren7[5].gameObject;
			shuangchi_torvero[1] = componentsInChildren7[6].gameObject;
			shuangchi_huangjinyin[0] = componentsInChildren7[7].gameObject;
			shuangchi_huangjinyin[1] = componentsInChildren7[8].gameObject;
			GameObject gameObject7 = Instantiate(Resources.Load("shuangchi/shuangchi_qing_hb_camera")) as GameObject;
			gameObject7.transform.parent = qiang1[0].transform.parent.parent;
			gameObject7.transform.localPosition = new Vector3(-0.876f, 0.023f, -0.116f);
			gameObject7.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
			gameObject7.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
			// The child indices follow the twelve-child qing layout: three per array, in the order
			// huangjin, menpai, torvero, huangjinyin.
			Transform[] componentsInChildren8 = gameObject7.GetComponentsInChildren<Transform>();
			shuangchi_huangjin[2] = componentsInChildren8[1].gameObject;
			shuangchi_huangjin[3] = componentsInChildren8[2].gameObject;
			shuangchi_huangjin[4] = componentsInChildren8[3].gameObject;
			shuangchi_menpai[2] = componentsInChildren8[4].gameObject;
			shuangchi_menpai[3] = componentsInChildren8[5].gameObject;
			shuangchi_menpai[4] = componentsInChildren8[6].gameObject;
			shuangchi_torvero[2] = componentsInChildren8[7].gameObject;
			shuangchi_torvero[3] = componentsInChildren8[8].gameObject;
			shuangchi_torvero[4] = componentsInChildren8[9].gameObject;
			shuangchi_huangjinyin[2] = componentsInChildren8[10].gameObject;
			shuangchi_huangjinyin[3] = componentsInChildren8[11].gameObject;
			shuangchi_huangjinyin[4] = componentsInChildren8[12].gameObject;
		}
		// Three attachment arrays are sized to jian3.Length, but only entries 0 to 2 are
		// populated. With more than three jian3 entries, the remaining slots stay null.
		if (jian3.Length != 0)
		{
			jian_youheng = new GameObject[jian3.Length];
			// These calls load the prefab assets without creating anything. Each Instantiate below
			// makes a separate scene copy, so one load serves every jian3 entry.
			GameObject gameObject8 = Resources.Load("wuqi/tangdao_youheng1") as GameObject;
			GameObject gameObject9 = Resources.Load("wuqi/tangdao_youheng2") as GameObject;
			// The prefab variant is chosen by the exact name of the jian3 object. A name other
			// than "tangdao3_1" or "tangdao3_2" leaves the slot null, and the transform access
			// that follows then throws.
			if (jian3[0].name == "tangdao3_1")
			{
				jian_youheng[0] = Instantiate(gameObject8);
			}
			else if (jian3[0].name == "tangdao3_2")
			{
				jian_youheng[0] = Instantiate(gameObject9);
			}
			// Copying the parent and all three local values makes the attachment occupy the same
			// spot, rotation and scale as the jian3 object it belongs to.
			jian_youheng[0].transform.parent = jian3[0].transform.parent;
			jian_youheng[0].transform.localPosition = jian3[0].transform.localPosition;
			jian_youheng[0].transform.localEulerAngles = jian3[0].transform.localEulerAngles;
			jian_youheng[0].transform.localScale = jian3[0].transform.localScale;
			if (jian3.Length > 1)
			{
				if (jian3[1].name == "tangdao3_1")
				{
					jian_youheng[1] = Instantiate(gameObject8);
				}
				else if (jian3[1].name == "tangdao3_2")
				{
					jian_youheng[1] = Instantiate(gameObject9);
				}
				jian_youheng[1].transform.parent = jian3[1].transform.parent;
				jian_youheng[1].transform.localPosition = jian3[1].transform.localPosition;
				jian_youheng[1].transform.localEulerAngles = jian3[1].transform.localEulerAngles;
				jian_youheng[1].transform.localScale = jian3[1].transform.localScale;
			}
			if (jian3.Length > 2)
			{
				if (jian3[2].name == "tangdao3_1")
				{
					jian_youheng[2] = Instantiate(gameObject8);
				}
				else if (jian3[2].name == "tangdao3_2")
				{
					jian_youheng[2] = Instantiate(gameObject9);
				}
				jian_youheng[2].transform.parent = jian3[2].transform.parent;
				jian_youheng[2].transform.localPosition = jian3[2].transform.localPosition;
				jian_youheng[2].transform.localEulerAngles = jian3[2].transform.localEulerAngles;
				jian_youheng[2].transform.localScale = jian3[2].transform.localScale;
			}
			// The zhusheqi set follows the same name-based choice and transform copy as the
			// youheng set, one instance per handled jian3 entry.
			jian_zhusheqi = new GameObject[jian3.Length];
			GameObject gameObject10 = Resources.Load("wuqi/tangdao_zhusheqi1") as GameObject;
			GameObject gameObject11 = Resources.Load("wuqi/tangdao_zhusheqi2") as GameObject;
			if (jian3[0].name == "tangdao3_1")
			{
				jian_zhusheqi[0] = Instantiate(gameObject10);
			}
			else if (jian3[0].name == "tangdao3_2")
			{
				jian_zhusheqi[0] = Instantiate(gameObject11);
			}
			jian_zhusheqi[0].transform.parent = jian3[0].transform.parent;
			jian_zhusheqi[0].transform.localPosition = jian3[0].transform.localPosition;
			jian_zhusheqi[0].transform.localEulerAngles = jian3[0].transform.localEulerAngles;
			jian_zhusheqi[0].transform.localScale = jian3[0].transform.localScale;
			if (jian3.Length > 1)
			{
				if (jian3[1].name == "tangdao3_1")
				{
					jian_zhusheqi[1] = Instantiate(gameObject10);
				}
				else if (jian3[1].name == "tangdao3_2")
				{
					jian_zhusheqi[1] = Instantiate(gameObject11);
				}
				jian_zhusheqi[1].transform.parent = jian3[1].transform.parent;
				jian_zhusheqi[1].transform.localPosition = jian3[1].transform.localPosition;
				jian_zhusheqi[1].transform.localEulerAngles = jian3[1].transform.localEulerAngles;
				jian_zhusheqi[1].transform.localScale = jian3[1].transform.localScale;
			}
			if (jian3.Length > 2)
			{
				if (jian3[2].name == "tangdao3_1")
				{
					jian_zhusheqi[2] = Instantiate(gameObject10);
				}
				else if (jian3[2].name == "tangdao3_2")
				{
					jian_zhusheqi[2] = Instantiate(gameObject11);
				}
				jian_zhusheqi[2].transform.parent = jian3[2].transform.parent;
				jian_zhusheqi[2].transform.localPosition = jian3[2].transform.localPosition;
				jian_zhusheqi[2].transform.localEulerAngles = jian3[2].transform.localEulerAngles;
				jian_zhusheqi[2].transform.localScale = jian3[2].transform.localScale;
			}
			// The jinling set repeats that pattern. Each instance must also carry a jinling_huanse
			// component, whose fj field receives meimei's parent object.
			jian_jinling = new GameObject[jian3.Length];
			GameObject gameObject12 = Resources.Load("wuqi/tangdao_jinling1") as GameObject;
			GameObject gameObject13 = Resources.Load("wuqi/tangdao_jinling2") as GameObject;
			if (jian3[0].name == "tangdao3_1")
			{
				jian_jinling[0] = Instantiate(gameObject12);
			}
			else if (jian3[0].name == "tangdao3_2")
			{
				jian_jinling[0] = Instantiate(gameObject13);
			}
			jian_jinling[0].transform.parent = jian3[0].transform.parent;
			jian_jinling[0].transform.localPosition = jian3[0].transform.localPosition;
			jian_jinling[0].transform.localEulerAngles = jian3[0].transform.localEulerAngles;
			jian_jinling[0].transform.localScale = jian3[0].transform.localScale;
			// meimei is not checked here, unlike in the shuangchi blocks. In this branch it must
			// be set and have a parent.
			jian_jinling[0].GetComponent<jinling_huanse>().fj = meimei.transform.parent.gameObject;
			if (jian3.Length > 1)
			{
				if (jian3[1].name == "tangdao3_1")
				{
					jian_jinling[1] = Instantiate(gameObject12);
				}
				else if (jian3[1].name == "tangdao3_2")
				{
					jian_jinling[1] = Instantiate(gameObject13);
				}
				jian_jinling[1].transform.parent = jian3[1].transform.parent;
				jian_jinling[1].transform.localPosition = jian3[1].transform.localPosition;
				jian_jinling[1].transform.localEulerAngles = jian3[1].transform.localEulerAngles;
				jian_jinling[1].transform.localScale = jian3[1].transform.localScale;
				jian_jinling[1].GetComponent<jinling_huanse>().fj = meimei.transform.parent.gameObject;
			}
			if (jian3.Length > 2)
			{
				if (jian3[2].name == "tangdao3_1")
				{
					jian_jinling[2] = Instantiate(gameObject12);
				}
				else if (jian3[2].name == "tangdao3_2")
				{
					jian_jinling[2] = Instantiate(gameObject13);
				}
				jian_jinling[2].transform.parent = jian3[2].transform.parent;
				jian_jinling[2].transform.localPosition = jian3[2].transform.localPosition;
				jian_jinling[2].transform.localEulerAngles = jian3[2].transform.localEulerAngles;
				jian_jinling[2].transform.localScale = jian3[2].transform.localScale;
				jian_jinling[2].GetComponent<jinling_huanse>().fj = meimei.transform.parent.gameObject;
			}
		}
		// Every qiang3 entry gets all three attachments, because these loops cover the full length
		// rather than a fixed three.
		if (qiang3.Length != 0)
		{
			GameObject gameObject14 = Resources.Load("wuqi/qiang_youheng") as GameObject;
			qiang_youheng = new GameObject[qiang3.Length];
			for (int k = 0; k < qiang3.Length; k++)
			{
				qiang_youheng[k] = Instantiate(gameObject14);
				qiang_youheng[k].transform.parent = qiang3[k].transform.parent;
				qiang_youheng[k].transform.localPosition = qiang3[k].transform.localPosition;
				qiang_youheng[k].transform.localEulerAngles = qiang3[k].transform.localEulerAngles;
				// Scale is made uniform from the source's z component only. For example, a qiang3
				// local scale of (0.5, 0.5, 1.2) gives the attachment (1.2, 1.2, 1.2).
				qiang_youheng[k].transform.localScale = new Vector3(qiang3[k].transform.localScale.z, qiang3[k].transform.localScale.z, qiang3[k].transform.localScale.z);
			}
			GameObject gameObject15 = Resources.Load("wuqi/qiang_shuyejia") as GameObject;
			qiang_shuyejia = new GameObject[qiang3.Length];
			for (int l = 0; l < qiang3.Length; l++)
			{
				qiang_shuyejia[l] = Instantiate(gameObject15);
				qiang_shuyejia[l].transform.parent = qiang3[l].transform.parent;
				qiang_shuyejia[l].transform.localPosition = qiang3[l].transform.localPosition;
				qiang_shuyejia[l].transform.localEulerAngles = qiang3[l].transform.localEulerAngles;
				qiang_shuyejia[l].transform.localScale = new Vector3(qiang3[l].transform.localScale.z, qiang3[l].transform.localScale.z, qiang3[l].transform.localScale.z);
			}
			GameObject gameObject16 = Resources.Load("wuqi/qiang_jinling") as GameObject;
			qiang_jinling = new GameObject[qiang3.Length];
			for (int m = 0; m < qiang3.Length; m++)
			{
				qiang_jinling[m] = Instantiate(gameObject16);
				qiang_jinling[m].transform.parent = qiang3[m].transform.parent;
				qiang_jinling[m].transform.localPosition = qiang3[m].transform.localPosition;
				// The jinling is turned an extra 18 degrees about local z relative to the qiang3
				// object.
				qiang_jinling[m].transform.localEulerAngles = qiang3[m].transform.localEulerAngles + new Vector3(0f, 0f, 18f);
				// The x and y scales are three quarters of the source z, while z is kept. A source
				// z of 1.2 gives (0.9, 0.9, 1.2).
				qiang_jinling[m].transform.localScale = new Vector3(qiang3[m].transform.localScale.z * 0.75f, qiang3[m].transform.localScale.z * 0.75f, qiang3[m].transform.localScale.z);
				// As in the jian3 branch, meimei must be set and parented here.
				qiang_jinling[m].GetComponent<jinling_huanse>().fj = meimei.transform.parent.gameObject;
			}
		}
		// dajian3 attachments copy the source's local transform unchanged, including non-uniform
		// scale, for every entry.
		if (dajian3.Length != 0)
		{
			GameObject gameObject17 = Resources.Load("wuqi/dajian_youheng") as GameObject;
			dajian_youheng = new GameObject[dajian3.Length];
			for (int n = 0; n < dajian3.Length; n++)
			{
				dajian_youheng[n] = Instantiate(gameObject17);
				dajian_youheng[n].transform.parent = dajian3[n].transform.parent;
				dajian_youheng[n].transform.localPosition = dajian3[n].transform.localPosition;
				dajian_youheng[n].transform.localEulerAngles = dajian3[n].transform.localEulerAngles;
				dajian_youheng[n].transform.localScale = dajian3[n].transform.localScale;
			}
			GameObject gameObject18 = Resources.Load("wuqi/dajian_wenduji") as GameObject;
			dajian_wenduji = new GameObject[dajian3.Length];
			for (int num = 0; num < dajian3.Length; num++)
			{
				dajian_wenduji[num] = Instantiate(gameObject18);
				dajian_wenduji[num].transform.parent = dajian3[num].transform.parent;
				dajian_wenduji[num].transform.localPosition = dajian3[num].transform.localPosition;
				dajian_wenduji[num].transform.localEulerAngles = dajian3[num].transform.localEulerAngles;
				dajian_wenduji[num].transform.localScale = dajian3[num].transform.localScale;
			}
			GameObject gameObject19 = Resources.Load("wuqi/dajian_jinling") as GameObject;
			dajian_jinling = new GameObject[dajian3.Length];
			for (int num2 = 0; num2 < dajian3.Length; num2++)
			{
				dajian_jinling[num2] = Instantiate(gameObject19);
				dajian_jinling[num2].transform.parent = dajian3[num2].transform.parent;
				dajian_jinling[num2].transform.localPosition = dajian3[num2].transform.localPosition;
				dajian_jinling[num2].transform.localEulerAngles = dajian3[num2].transform.localEulerAngles;
				dajian_jinling[num2].transform.localScale = dajian3[num2].transform.localScale;
				dajian_jinling[num2].GetComponent<jinling_huanse>().fj = meimei.transform.parent.gameObject;
			}
		}
		// Only the first two quantao3 entries are renamed. Any further instances keep the name
		// Instantiate gives them, which is the prefab name with "(Clone)" appended.
		if (quantao3.Length != 0)
		{
			GameObject gameObject20 = Resources.Load("wuqi/quantao_youheng") as GameObject;
			quantao_youheng = new GameObject[quantao3.Length];
			for (int num3 = 0; num3 < quantao3.Length; num3++)
			{
				quantao_youheng[num3] = Instantiate(gameObject20);
				// Fixed names let other code find the attachment for index 0 and index 1 by name.
				if (num3 == 0)
				{
					quantao_youheng[num3].name = "quantao_youhuan1";
				}
				else if (num3 == 1)
				{
					quantao_youheng[num3].name = "quantao_youhuan2";
				}
				quantao_youheng[num3].transform.parent = quantao3[num3].transform.parent;
				// The two known quantao3 names get hand-set local offsets. Any other name falls
				// back to copying the source's local transform. The same three cases repeat in the
				// feiwutong and jinling loops.
				if (quantao3[num3].name == "WuQi_QuanTao04")
				{
					quantao_youheng[num3].transform.localPosition = new Vector3(-0.336f, 0.006f, 0.009f);
					quantao_youheng[num3].transform.localEulerAngles = new Vector3(179.945f, -94.612f, -288.343f);
					quantao_youheng[num3].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
				}
				else if (quantao3[num3].name == "WuQi_QuanTao04 (1)")
				{
					quantao_youheng[num3].transform.localPosition = new Vector3(-0.34f, -0.006f, -0.007f);
					quantao_youheng[num3].transform.localEulerAngles = new Vector3(181.129f, -82.08f, -91.16f);
					quantao_youheng[num3].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
				}
				else
				{
					quantao_youheng[num3].transform.localPosition = quantao3[num3].transform.localPosition;
					quantao_youheng[num3].transform.localEulerAngles = quantao3[num3].transform.localEulerAngles;
					quantao_youheng[num3].transform.localScale = quantao3[num3].transform.localScale;
				}
			}
			// feiwutong uses the same renaming rule and the same two hand-set poses as youheng,
			// including the 1.31 scale.
			GameObject gameObject21 = Resources.Load("wuqi/quantao_feiwutong") as GameObject;
			quantao_feiwutong = new GameObject[quantao3.Length];
			for (int num4 = 0; num4 < quantao3.Length; num4++)
			{
				quantao_feiwutong[num4] = Instantiate(gameObject21);
				if (num4 == 0)
				{
					quantao_feiwutong[num4].name = "quantao_feiwutong1";
				}
				else if (num4 == 1)
				{
					quantao_feiwutong[num4].name = "quantao_feiwutong2";
				}
				quantao_feiwutong[num4].transform.parent = quantao3[num4].transform.parent;
				if (quantao3[num4].name == "WuQi_QuanTao04")
				{
					quantao_feiwutong[num4].transform.localPosition = new Vector3(-0.336f, 0.006f, 0.009f);
					quantao_feiwutong[num4].transform.localEulerAngles = new Vector3(179.945f, -94.612f, -288.343f);
					quantao_feiwutong[num4].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
				}
				else if (quantao3[num4].name == "WuQi_QuanTao04 (1)")
				{
					quantao_feiwutong[num4].transform.localPosition = new Vector3(-0.34f, -0.006f, -0.007f);
					quantao_feiwutong[num4].transform.localEulerAngles = new Vector3(181.129f, -82.08f, -91.16f);
					quantao_feiwutong[num4].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
				}
				else
				{
					quantao_feiwutong[num4].transform.localPosition = quantao3[num4].transform.localPosition;
					quantao_feiwutong[num4].transform.localEulerAngles = quantao3[num4].transform.localEulerAngles;
					quantao_feiwutong[num4].transform.localScale = quantao3[num4].transform.localScale;
				}
			}
			// The jinling loop uses the same poses with a smaller 1.1 scale. It also sets
			// jinling_huanse.fj, so meimei must be parented here too.
			GameObject gameObject22 = Resources.Load("wuqi/quantao_jinling") as GameObject;
			quantao_jinling = new GameObject[quantao3.Length];
			for (int num5 = 0; num5 < quantao3.Length; num5++)
			{
				quantao_jinling[num5] = Instantiate(gameObject22);
				if (num5 == 0)
				{
					quantao_jinling[num5].name = "quantao_jinling1";
				}
				else if (num5 == 1)
				{
					quantao_jinling[num5].name = "quantao_jinling2";
				}
				quantao_jinling[num5].transform.parent = quantao3[num5].transform.parent;
				if (quantao3[num5].name == "WuQi_QuanTao04")
				{
					quantao_jinling[num5].transform.localPosition = new Vector3(-0.336f, 0.006f, 0.009f);
					quantao_jinling[num5].transform.localEulerAngles = new Vector3(179.945f, -94.612f, -288.343f);
					quantao_jinling[num5].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
				}
				else if (quantao3[num5].name == "WuQi_QuanTao04 (1)")
				{
					quantao_jinling[num5].transform.localPosition = new Vector3(-0.34f, -0.006f, -0.007f);
					quantao_jinling[num5].transform.localEulerAngles = new Vector3(181.129f, -82.08f, -91.16f);
					// Only this jinling pose has a negative x scale, which mirrors the model for
					// the "(1)" quantao. The youheng and feiwutong instances at this pose are not
					// mirrored.
					quantao_jinling[num5].transform.localScale = new Vector3(-1.1f, 1.1f, 1.1f);
				}
				else
				{
					quantao_jinling[num5].transform.localPosition = quantao3[num5].transform.localPosition;
					quantao_jinling[num5].transform.localEulerAngles = quantao3[num5].transform.localEulerAngles;
					quantao_jinling[num5].transform.localScale = quantao3[num5].transform.localScale;
				}
				quantao_jinling[num5].GetComponent<jinling_huanse>().fj = meimei.transform.parent.gameObject;
			}
		}
		// GetComponent returns null when there is no Cloth, and the bool test then skips the
		// entry. This disables the whole Cloth simulation on each "Maomao" piece.
		for (int num6 = 0; num6 < ziming_fuzhuang.Length; num6++)
		{
			if (ziming_fuzhuang[num6].name == "Maomao" && (bool)ziming_fuzhuang[num6].GetComponent<Cloth>())
			{
				ziming_fuzhuang[num6].GetComponent<Cloth>().enabled = false;
			}
		}
		// The same rule applies to each "Pifeng" piece in wumian_fuzhuang.
		for (int num7 = 0; num7 < wumian_fuzhuang.Length; num7++)
		{
			if (wumian_fuzhuang[num7].name == "Pifeng" && (bool)wumian_fuzhuang[num7].GetComponent<Cloth>())
			{
				wumian_fuzhuang[num7].GetComponent<Cloth>().enabled = false;
			}
		}
		for (int num8 = 0; num8 < yexing_fuzhuang.Length; num8++)
		{
			// Here the Cloth stays enabled and only continuous collision is switched off. The
			// "qunbai" cloth keeps simulating, but with discrete collision checks.
			if (yexing_fuzhuang[num8].name == "qunbai" && (bool)yexing_fuzhuang[num8].GetComponent<Cloth>())
			{
				yexing_fuzhuang[num8].GetComponent<Cloth>().enableContinuousCollision = false;
			}
		}
	}
}
