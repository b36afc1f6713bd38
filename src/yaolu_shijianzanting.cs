/*
 * While fj stays in the trigger, applies a time pause that depends on zhuangtai.fjwuqi. For 0 to 3
 * or 5, it turns on two PersonEffect_nan1 objects and the main camera's CC_HueSaturationValue and
 * writes 0.2 and timelong into a pair of zhuangtai fields. For 4, it forces fl into the
 * zhouyin_zanting_fangli attack and stops texiao1.
 */
using UnityEngine;

public class yaolu_shijianzanting : MonoBehaviour {
	
	//作用对象
	public GameObject fj;
    public GameObject fl;
    public GameObject texiao1;
    private Quaternion cc=new Quaternion();
	//类型
	public int zhonglei=1;
	public float timelong=10;
	private float timecc = 0;
	
	// Use this for initialization
	void Start () {
		if(fj==null)
		{
			fj=GameObject.Find("fj");
		}
				
	}
	
	// Update is called once per frame
	void Update () {
		timecc+=Time.deltaTime;
		if(timecc>timelong)
		{
			timecc=0;
        }
		
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.name=="fj")
		{
			if(zhuangtai.fjwuqi==0||zhuangtai.fjwuqi==1||zhuangtai.fjwuqi==2||zhuangtai.fjwuqi==3||zhuangtai.fjwuqi==5)
			{
                fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
                fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);
                Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
                // zhonglei picks which zhuangtai pair is written. A value other than 1 or 2 only
                // turns on the effects.
                if (zhonglei == 1)
                {
                    zhuangtai.shijianzanting = 0.2f;
                    // This runs on every physics step while fj is inside, so the time is written
                    // again as timelong until fj leaves.
                    zhuangtai.zantingtime = timelong;
                }
                else if (zhonglei == 2)
                {
                    zhuangtai.shijianzanting_shadan = 0.2f;
                    zhuangtai.zantingtime_shadan = timelong;
                }
            }
            else if(zhuangtai.fjwuqi==4)

            {
                 fl.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
                 fl.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_zanting_fangli;
                // Skips the zhouyin_gaosu clip to at least 0.2 seconds.
                if (fl.GetComponent<Animation>()["zhouyin_gaosu"].time < 0.2f)
                {
                    fl.GetComponent<Animation>()["zhouyin_gaosu"].time = 0.2f;
                }
                texiao1.GetComponent<ParticleSystem>().Stop();
            }
            
			
		}
	}
    
}
