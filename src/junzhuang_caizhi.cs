/*
 * Each frame, this picks materials for one armour set's renderers from equipment IDs, choosing
 * between two material variants for each slot. Update takes the IDs from the parent's
 * Person_lianwang_wanjia component when the parent is named "fj_wanjia(Clone)". Otherwise it reads
 * them from the static zhuangtai fields. Each ID is integer-divided by 100 before the comparison,
 * so its last two digits never affect the choice. Start must run first, because it fills the
 * cached material arrays that Update edits and writes back.
 */
using UnityEngine;

/// <summary>
/// Every referenced GameObject needs a SkinnedMeshRenderer, or the GetComponent call in whichever
/// branch reaches it fails.
/// </summary>
public class junzhuang_caizhi : MonoBehaviour {

	/// <summary>
	/// 装备的身体模型
	/// </summary>
	public GameObject ShenTi;

	/// <summary>
	/// Extra parts of the clothing slot; the Qunbai and PiaoDai objects take zjshenti or
	/// zjshenti_Y, and the two JianJia objects take zjbijia or zjbijia_Y.
	/// </summary>
	public GameObject Qunbai_R;
	public GameObject Qunbai_L01;
	public GameObject PiaoDai01;
	public GameObject PiaoDai02;
	public GameObject JianJia01;
	public GameObject JianJia02;

	public GameObject shoubu;
	/// <summary>
	/// Foot receives the body material zjshenti or zjshenti_Y, not a material of its own.
	/// </summary>
	public GameObject Foot;
	public GameObject TouKui;
	/// <summary>
	/// MaoMao is paired with the helmet: hair_003 goes with zjtoukui and hair_red with zjtoukui_Y.
	/// </summary>
	public GameObject MaoMao;


	/// <summary>
	/// The materials come in pairs: the plain one is used for an ID ending in 07 after dividing by
	/// 100, and the _Y one for 08. For example, clothing 3000712 / 100 = 30007 picks zjshenti, and
	/// 3000800 / 100 = 30008 picks zjshenti_Y.
	/// </summary>
	public Material zjshenti;
	public Material zjshenti_Y;
	public Material zjbijia;
	public Material zjbijia_Y;

	public Material zjshoutao;
	public Material zjshoutao_Y;

	public Material zjtoukui;
	public Material zjtoukui_Y;

	public Material hair_003;
	public Material hair_red;

	/// <summary>
	/// Start replaces these two-element arrays with the renderers' own material arrays, so their
	/// real length follows each mesh, not the 2 here.
	/// </summary>
	Material[] ShenTicc = new Material[2];
	Material[] shoubucc = new Material[2];
	Material[] TouKuicc = new Material[2];

	void Start ()
	{
		// Renderer.materials returns a copy of the instance materials. Update changes one slot of
		// this copy and assigns the whole array back, so the other slots keep their Start values.
		ShenTicc = ShenTi.GetComponent<SkinnedMeshRenderer> ().materials;
		shoubucc = shoubu.GetComponent<SkinnedMeshRenderer>().materials;
		TouKuicc = TouKui.GetComponent<SkinnedMeshRenderer>().materials;
	}

	// Update is called once per frame
	void Update () 
	{

		// The object must have a parent. If an ID matches neither variant, that slot is left
		// untouched and keeps the material it had last.
		if( this.gameObject.transform.parent.gameObject.name == "fj_wanjia(Clone)" )//加载玩家角色
		{
			//衣服

			if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30007 )
			{
				ShenTicc[0] = zjshenti;
				ShenTi.GetComponent<SkinnedMeshRenderer>().materials = ShenTicc;
				Qunbai_R.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				Qunbai_L01.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				PiaoDai01.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				PiaoDai02.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				JianJia01.GetComponent<SkinnedMeshRenderer>().material = zjbijia;
				JianJia02.GetComponent<SkinnedMeshRenderer>().material = zjbijia;
			}
			else if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_fuzhuang / 100 == 30008 )
			{
				ShenTicc[0] = zjshenti_Y;
				ShenTi.GetComponent<SkinnedMeshRenderer> ().materials = ShenTicc;
				Qunbai_R.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				Qunbai_L01.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				PiaoDai01.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				PiaoDai02.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				JianJia01.GetComponent<SkinnedMeshRenderer>().material = zjbijia_Y;
				JianJia02.GetComponent<SkinnedMeshRenderer>().material = zjbijia_Y;
			}

			//手套

			if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40007 )
			{
				// Both slots are written, so the glove renderer needs at least two materials.
				shoubucc[0] = zjshoutao;
				shoubucc[1] = zjbijia;
				shoubu.GetComponent<SkinnedMeshRenderer>().materials = shoubucc;
			}
			else if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_shoutao / 100 == 40008 )
			{
				shoubucc[0] = zjshoutao_Y;
				shoubucc[1] = zjbijia_Y;
				shoubu.GetComponent<SkinnedMeshRenderer>().materials = shoubucc;
			}
			
			//鞋子

			if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50007 )
			{
				Foot.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
			}
			else if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_xiezi / 100 == 50008 )
			{
				Foot.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
			}
			
			//头盔

			if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20007 )
				{
				// Only slot 0 of the helmet changes; the other helmet slots keep what Start read.
				TouKuicc[0] = zjtoukui;
				TouKui.GetComponent<SkinnedMeshRenderer>().materials = TouKuicc;
				MaoMao.GetComponent<SkinnedMeshRenderer>().material = hair_003;
				}
				else if( this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().zhuangbei_maozi / 100 == 20008 )
				{
				TouKuicc[0] = zjtoukui_Y;
				TouKui.GetComponent<SkinnedMeshRenderer>().materials = TouKuicc;
				MaoMao.GetComponent<SkinnedMeshRenderer>().material = hair_red;
				}

		}
		else//加载场景怪物
		{
			
			//衣服
			
			if( zhuangtai.zhuangbei_fuzhuang / 100 == 30007 )
			{
				// This branch uses the same mapping as the player branch, reading the static
				// zhuangtai fields instead, so a change to one branch has to be repeated in the
				// other.
				ShenTicc[0] = zjshenti;
				ShenTi.GetComponent<SkinnedMeshRenderer>().materials = ShenTicc;
				Qunbai_R.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				Qunbai_L01.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				PiaoDai01.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				PiaoDai02.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
				JianJia01.GetComponent<SkinnedMeshRenderer>().material = zjbijia;
				JianJia02.GetComponent<SkinnedMeshRenderer>().material = zjbijia;
			}
			else if( zhuangtai.zhuangbei_fuzhuang / 100 == 30008 )
			{
				ShenTicc[0] = zjshenti_Y;
				ShenTi.GetComponent<SkinnedMeshRenderer> ().materials = ShenTicc;
				Qunbai_R.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				Qunbai_L01.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				PiaoDai01.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				PiaoDai02.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
				JianJia01.GetComponent<SkinnedMeshRenderer>().material = zjbijia_Y;
				JianJia02.GetComponent<SkinnedMeshRenderer>().material = zjbijia_Y;
			}
			
			//手套
			
			if( zhuangtai.zhuangbei_shoutao / 100 == 40007 )
			{
				shoubucc[0] = zjshoutao;
				shoubucc[1] = zjbijia;
				shoubu.GetComponent<SkinnedMeshRenderer>().materials = shoubucc;
			}
			else if( zhuangtai.zhuangbei_shoutao / 100 == 40008 )
			{
				shoubucc[0] = zjshoutao_Y;
				shoubucc[1] = zjbijia_Y;
				shoubu.GetComponent<SkinnedMeshRenderer>().materials = shoubucc;
			}
			
			//鞋子
			
			if( zhuangtai.zhuangbei_xiezi / 100 == 50007 )
			{
				Foot.GetComponent<SkinnedMeshRenderer>().material = zjshenti;
			}
			else if( zhuangtai.zhuangbei_xiezi / 100 == 50008 )
			{
				Foot.GetComponent<SkinnedMeshRenderer>().material = zjshenti_Y;
			}
			
			//头盔
			
			if( zhuangtai.zhuangbei_maozi / 100 == 20007 )
			{
					TouKuicc[0] = zjtoukui;
					TouKui.GetComponent<SkinnedMeshRenderer>().materials = TouKuicc;
					MaoMao.GetComponent<SkinnedMeshRenderer>().material = hair_003;
			}
			else if( zhuangtai.zhuangbei_maozi / 100 == 20008 )
			{
					TouKuicc[0] = zjtoukui_Y;
					TouKui.GetComponent<SkinnedMeshRenderer>().materials = TouKuicc;
					MaoMao.GetComponent<SkinnedMeshRenderer>().material = hair_red;
			}
		}
	
	}
}
