/*
 * Each frame, this sets the object's mesh to one of two materials chosen by a weapon code, and the
 * string in wuqileixing picks which pair of materials is used. The code comes from the
 * Person_lianwang_wanjia component on fj when fj is a clone named fj_wanjia. Otherwise it comes
 * from static fields of zhuangtai. The flag zhuwuqipd decides whether the main or the secondary
 * weapon code is tested, and for tangdao the huan and maomao skinned meshes are recoloured too.
 */
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class jinling_huanse : MonoBehaviour
{
	/// <summary>
	/// Picks the branch in Update. Only qiang, dajian, quantao and tangdao match, so the default
	/// empty string leaves every material unchanged.
	/// </summary>
	public string wuqileixing = "";

	/// <summary>
	/// When this is set and named fj_wanjia(Clone), its Person_lianwang_wanjia component supplies
	/// the weapon codes. It must carry that component, or reading the fields throws.
	/// </summary>
	public GameObject fj;

	/// <summary>
	/// Material for code 208 in the qiang branch. Each weapon type has a pair of fields: the plain
	/// one for the lower code and the jin one for the code one higher.
	/// </summary>
	public Material qiang_jinling;

	public Material qiang_jinlingjin;

	public Material dajian_jinling;

	public Material dajian_jinlingjin;

	public Material quantao_jinling;

	public Material quantao_jinlingjin;

	public Material tangdao_jinling;

	public Material tangdao_jinlingjin;

	/// <summary>
	/// Optional skinned mesh that gets the same material as this object in the tangdao branch. It
	/// is skipped when null.
	/// </summary>
	public GameObject huan;

	/// <summary>
	/// Optional skinned mesh whose material switches between maomao_bai for code 109 and
	/// maomao_hong for code 110. It is skipped when null.
	/// </summary>
	public GameObject maomao;

	public Material maomao_bai;

	public Material maomao_hong;

	private void Start()
	{
	}

	/// <summary>
	/// Runs every frame, so the material follows equipment changes without any outside call. When
	/// no test matches, the last assigned material stays.
	/// </summary>
	private void Update()
	{
		if (wuqileixing == "qiang")
		{
			// Only the fj_wanjia clone is read from its component. A null fj or any other name
			// falls through to the zhuangtai checks below.
			if (fj != null && fj.name == "fj_wanjia(Clone)")
			{
				// Codes are compared after integer division by 100, so the last two digits are
				// ignored: 20812 / 100 = 208 gives qiang_jinling, 20950 / 100 = 209 gives
				// qiang_jinlingjin, and 21000 / 100 = 210 matches nothing.
				if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 208)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinling;
				}
				else if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 209)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinlingjin;
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 208)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinling;
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 209)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinlingjin;
				}
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 208)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinling;
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 209)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinlingjin;
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 208)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinling;
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 209)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = qiang_jinlingjin;
			}
		}
		else if (wuqileixing == "dajian")
		{
			if (fj != null && fj.name == "fj_wanjia(Clone)")
			{
				// The dajian branch uses codes 308 and 309 with the same main/secondary rule.
				if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 308)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinling;
				}
				else if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 309)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinlingjin;
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 308)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinling;
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 309)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinlingjin;
				}
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 308)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinling;
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 309)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinlingjin;
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 308)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinling;
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 309)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = dajian_jinlingjin;
			}
		}
		else if (wuqileixing == "quantao")
		{
			if (fj != null && fj.name == "fj_wanjia(Clone)")
			{
				// The quantao branch uses codes 408 and 409.
				if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 408)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinling;
				}
				else if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 409)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinlingjin;
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 408)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinling;
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 409)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinlingjin;
				}
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 408)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinling;
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 409)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinlingjin;
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 408)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinling;
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 409)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = quantao_jinlingjin;
			}
		}
		else
		{
			// Any type other than the four known strings ends here without touching a material.
			if (!(wuqileixing == "tangdao"))
			{
				return;
			}
			if (fj != null && fj.name == "fj_wanjia(Clone)")
			{
				// Tangdao uses codes 109 and 110, so a value such as 10955 maps to 109 and selects
				// tangdao_jinling with maomao_bai.
				if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 109)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinling;
					// huan gets the same material as this object, so both meshes stay matched.
					if (huan != null)
					{
						huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinling;
					}
					if (maomao != null)
					{
						maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_bai;
					}
				}
				else if (fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_zhuwuqi / 100 == 110)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinlingjin;
					if (huan != null)
					{
						huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinlingjin;
					}
					if (maomao != null)
					{
						maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_hong;
					}
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 109)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinling;
					if (huan != null)
					{
						huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinling;
					}
					if (maomao != null)
					{
						maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_bai;
					}
				}
				else if (!fj.GetComponent<Person_lianwang_wanjia>().zhuwuqipd && fj.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuwuqi / 100 == 110)
				{
					base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinlingjin;
					if (huan != null)
					{
						huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinlingjin;
					}
					if (maomao != null)
					{
						maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_hong;
					}
				}
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 109)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinling;
				if (huan != null)
				{
					huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinling;
				}
				if (maomao != null)
				{
					maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_bai;
				}
			}
			else if (zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 110)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinlingjin;
				if (huan != null)
				{
					huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinlingjin;
				}
				if (maomao != null)
				{
					maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_hong;
				}
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 109)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinling;
				if (huan != null)
				{
					huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinling;
				}
				if (maomao != null)
				{
					maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_bai;
				}
			}
			else if (!zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 110)
			{
				base.gameObject.GetComponent<MeshRenderer>().material = tangdao_jinlingjin;
				if (huan != null)
				{
					huan.GetComponent<SkinnedMeshRenderer>().material = tangdao_jinlingjin;
				}
				if (maomao != null)
				{
					maomao.GetComponent<SkinnedMeshRenderer>().material = maomao_hong;
				}
			}
		}
	}
}
