/*
 * Shows the three-click attack instruction once while puji is set, and the completion message once
 * after chenggong, but only while no xinshoujiaoxue object is assigned.
 */
using UnityEngine;

public class xinshoutck_duoshan : MonoBehaviour {
    public bool puji;
    public bool chenggong;
    public GameObject tck;
    public int cishu;
	private int num;
	private int numcc;
	public GameObject xinshoujiaoxue;
	private float timecc;
	
	void Start () {
		
	}
	
	void Update(){
		if(xinshoujiaoxue){return;}

		if(chenggong&&num==0){
			num=1;
			tck.GetComponent<tanchukuang>().tanchukuang_open();
			tck.GetComponent<tanchukuang>().wenzi="完成教学内容！";
		}

		if(puji&&!chenggong&&numcc==0){
			numcc=1;
			tck.GetComponent<tanchukuang>().jiaoxue_open();
			tck.GetComponent<tanchukuang>().wenzi="按三次鼠标左键攻击敌人";
		}
	}
}
