/*
 * Drives tutorial popups on tck from inspector flags. After chenggong is set it shows a completion
 * message once. Otherwise it shows one instruction prompt for the first true flag among puji,
 * duoshan, jineng and kongpuji.
 */
using UnityEngine;

public class xinshoutck : MonoBehaviour {
    public bool puji;
    public bool duoshan;
    public bool jineng;
    public bool kongpuji;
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
		// Nothing runs while xinshoujiaoxue refers to a live object.
		if(xinshoujiaoxue){return;}

		if(chenggong&&num==0){
			num=1;
			tck.GetComponent<tanchukuang>().tanchukuang_open();
			tck.GetComponent<tanchukuang>().wenzi="完成教学内容！";
		}

		// numcc is shared by all four prompts, so once one opens, the later flags are skipped.
		if(puji&&!chenggong&&numcc==0){
			numcc=1;
			tck.GetComponent<tanchukuang>().jiaoxue_open();
			tck.GetComponent<tanchukuang>().wenzi="按鼠标左键攻击敌人";
		}
		if(duoshan&&!chenggong&&numcc==0){
			numcc=1;
			tck.GetComponent<tanchukuang>().jiaoxue_open();
			tck.GetComponent<tanchukuang>().wenzi="按shift躲避敌人攻击";
		}
        if (jineng && !chenggong && numcc == 0)
        {
            numcc=1;
            tck.GetComponent<tanchukuang>().jiaoxue_open();
			tck.GetComponent<tanchukuang>().wenzi="按住Q键再按鼠标左键释放技能";
		}
        if (kongpuji&&!chenggong&&numcc==0)
        {
            numcc=1;
            tck.GetComponent<tanchukuang>().jiaoxue_open();
			tck.GetComponent<tanchukuang>().wenzi="在空中按鼠标左键攻击敌人";
		}
	}
}
