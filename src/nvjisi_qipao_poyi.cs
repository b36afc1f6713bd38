/*
 * Picks materials for the qunzi and xiongzhao renderers from six shipin32 colour flags, and
 * changes qunzi's material as the shared timecc grows. The flags come from the parent's
 * Person_lianwang_wanjia when the parent is named fj_wanjia(Clone), and from the static zhuangtai
 * values otherwise. The first flag equal to 1, checked from 1 to 6, selects fen, bai, hei, hong,
 * zi or jin. Each frame the wanzheng materials are applied first, then the broke set once timecc
 * passes 8, then the tuokuzi set. Later steps therefore win on qunzi, while xiongzhao keeps the
 * first choice.
 */
using UnityEngine;

public class nvjisi_qipao_poyi : MonoBehaviour {
	public GameObject qunzi;
	public GameObject xiongzhao;
	public Material cloth_wanzheng_hong;   
    public Material cloth_broke_hong;        
    public Material cloth_wanzheng_hei;       
    public Material cloth_broke_hei;           
    public Material cloth_touming_hei;          
    public Material cloth_wanzheng_bai;       
    public Material cloth_broke_bai;           
    public Material cloth_touming_bai;         
    public Material cloth_wanzheng_fen;       
    public Material cloth_broke_fen;           
    public Material cloth_touming_fen;         
    public Material cloth_wanzheng_zi;        
    public Material cloth_broke_zi;          
    public Material cloth_touming_zi;        
    public Material cloth_wanzheng_jin;      
    public Material cloth_broke_jin;          
    public Material cloth_touming_jin;        
	/// <summary>
	/// Static, so every instance shares one counter. It rises while oldman is in the hit state and
	/// PersonAttack_nan1.dazhong is true, and Start only clears it for an object whose parent is
	/// named fj.
	/// </summary>
	public static float timecc = 0;

    int shipin32_1, shipin32_2, shipin32_3, shipin32_4, shipin32_5, shipin32_6;

	void Start () {
		if(gameObject.transform.parent.name=="fj")
		{
		timecc = 0;
		}
	}
	
	
	void Update () {
		if(gameObject.GetComponent<Person_muounan1>()&&gameObject.GetComponent<Person_muounan1>().oldman&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.hit
			&&PersonAttack_nan1.dazhong)
		{
			// At 2.58 per second, timecc crosses 8 after about 8/2.58 ≈ 3.1 s of such hits in
			// total, since nothing here clears it between hits.
			timecc+=Time.deltaTime *2.58f;
		}

        shipin32_1 = 0;
        shipin32_2 = 0;
        shipin32_3 = 0;
        shipin32_4 = 0;
        shipin32_5 = 0;
        shipin32_6 = 0;

        if (gameObject.transform.parent.gameObject.name == "fj_wanjia(Clone)")
        {
            shipin32_1 = gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_1;
            shipin32_2 = gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_2;
            shipin32_3 = gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_3;
            shipin32_4 = gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_4;
            shipin32_5 = gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_5;
            shipin32_6 = gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin32_6;
        }
        else
        {
           
            shipin32_1 = zhuangtai.shipin32_1;
            shipin32_2 = zhuangtai.shipin32_2;
            shipin32_3 = zhuangtai.shipin32_3;
            shipin32_4 = zhuangtai.shipin32_4;
            shipin32_5 = zhuangtai.shipin32_5;
            shipin32_6 = zhuangtai.shipin32_6;
        }

		// If no flag equals 1, none of these branches run and both renderers keep whatever
		// material they already had.
		if(shipin32_1 ==1)
		{	
			qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_fen;
			xiongzhao.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_fen;
		}
		else if(shipin32_2 ==1)
		{
			qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_bai;
			xiongzhao.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_bai;
		}
		else if(shipin32_3 ==1)
		{
			qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_hei;
			xiongzhao.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_hei;
		}
		else if(shipin32_4 ==1)
		{
			qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_hong;
			xiongzhao.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_hong;
		}
		else if(shipin32_5 ==1)
		{
			qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_zi;
			xiongzhao.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_zi;
		}
		else if(shipin32_6 ==1)
		{
			qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_jin;
			xiongzhao.GetComponent<SkinnedMeshRenderer>().material = cloth_wanzheng_jin;
		}


		// Only qunzi changes here; xiongzhao keeps its wanzheng material.
		if(timecc>8)
		{
			if(shipin32_1 ==1)
			{	
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_broke_fen;
			}
			else if(shipin32_2 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_broke_bai;
			}
			else if(shipin32_3 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_broke_hei;
			}
			else if(shipin32_4 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_broke_hong;
			}
			else if(shipin32_5 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_broke_zi;
			}
			else if(shipin32_6 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_broke_jin;
			}
		}

		
		// This check comes after the timecc block, so when tuokuzi is true it decides qunzi's
		// material even after the broke material was applied.
		if(zhuangtai_zhuangbei.tuokuzi)
		{
			if(shipin32_1 ==1)
			{	
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_touming_fen;
			}
			else if(shipin32_2 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_touming_bai;
			}
			else if(shipin32_3 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_touming_hei;
			}
			else if(shipin32_4 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_broke_hong;
			}
			else if(shipin32_5 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_touming_zi;
			}
			else if(shipin32_6 ==1)
			{
				qunzi.GetComponent<SkinnedMeshRenderer>().material = cloth_touming_jin;
			}
		}
	}

}
