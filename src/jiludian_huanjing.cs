/*
 * Keeps scene state in static fields, which outlive scene reloads. A right-trigger press within 3
 * units of fj records it, and Start restores it. On load, Start reactivates the bolitai objects
 * and jitan gems recorded as active, disables the three trigger BoxColliders recorded as used, and
 * copies lingxubaoshi back into zhuangtai.
 */
using UnityEngine;
using ralretix;

public class jiludian_huanjing : MonoBehaviour {
	
	public static bool xhqchufapd=true;
	public static bool hfchufapd=true;
	public static bool xnchufapd=true;
	//wuxing  重新开始不为空，变为另外一个状态
	public GameObject bolitai1;
	public static bool bolitai1pd=false;
	public GameObject bolitai2;
	public static bool bolitai2pd=false;
	public GameObject bolitai3;
	public static bool bolitai3pd=false;
	//第一个天坛solider死了，重新开始动物消失；触发
	public GameObject jitan1;
	public static bool jitan1pd=false;
	public GameObject jitan2;
	public static bool jitan2pd=false;
	public GameObject jitan3;
	public static bool jitan3pd=false;
	//虚火球机关；虚妮 ；灰父  第一次通过触发器，
	public GameObject xhqchufa;
	public GameObject hfchufa;
	public GameObject xnchufa;
	//重新开始变成的主角
   	public GameObject fj;
	public static int lingxubaoshi;
    void Start()
	{
		if(fj==null)
		{
			fj=GameObject.Find("fj");
		}
        
		// Restoring only ever activates, and it skips objects whose flags are false.
		if(bolitai1pd)
		{
			bolitai1.SetActive(true);
		}
		if(bolitai2pd)
		{
			bolitai2.SetActive(true);
		}
		if(bolitai3pd)
		{
			bolitai3.SetActive(true);
		}
		if(jitan1pd)
		{
			jitan1.GetComponent<jiguan_baoshi>().baoshiobj.SetActive(true);
		}
		if(jitan2pd)
		{
			jitan2.GetComponent<jiguan_baoshi>().baoshiobj.SetActive(true);
		}
		if(jitan3pd)
		{
			jitan3.GetComponent<jiguan_baoshi>().baoshiobj.SetActive(true);
		}
		
		if(xhqchufapd==false)
		{
			xhqchufa.GetComponent<BoxCollider>().enabled =false;
		}
		if(xnchufapd==false)
		{
			xnchufa.GetComponent<BoxCollider>().enabled=false;
		}
		if(hfchufapd==false)
		{
			hfchufa.GetComponent<BoxCollider>().enabled=false;
		}
		// This runs even before any press has stored a value, when the static holds the int
		// default.
		zhuangtai.lingxubaoshi=lingxubaoshi;		
    }
    
    void Update()
	{
        // Squared distance under 9 means within 3 units.
        float zhoubianju = Vector3.SqrMagnitude(gameObject.transform.position - fj.transform.position);
        if (zhoubianju < 9)
		{
            if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_WasPressed)
            {
				// Recording only moves flags one way: pd flags become true and chufapd flags
				// false, and this class never reverses them.
				if(bolitai1.activeSelf)
				{
					bolitai1pd=true;
				}
				if(bolitai2.activeSelf)
				{
					bolitai2pd=true;
				}
				if(bolitai3.activeSelf)
				{
					bolitai3pd=true;
				}
				if(jitan1.GetComponent<jiguan_baoshi>().baoshiobj.activeSelf)
				{
					jitan1pd=true;
				}
				if(jitan2.GetComponent<jiguan_baoshi>().baoshiobj.activeSelf)
				{
					jitan2pd=true;
				}
				if(jitan3.GetComponent<jiguan_baoshi>().baoshiobj.activeSelf)
				{
					jitan3pd=true;
				}
				if(!xhqchufa.GetComponent<BoxCollider>().enabled)
				{
					xhqchufapd=false;
				}
				if(!xnchufa.GetComponent<BoxCollider>().enabled)
				{
					xnchufapd=false;
				}
				if(!hfchufa.GetComponent<BoxCollider>().enabled)
				{
					hfchufapd=false;
				}
				// A snapshot of zhuangtai's count at the moment of the press, which Start
				// restores.
				lingxubaoshi=zhuangtai.lingxubaoshi;
			}
		}
	}
}
