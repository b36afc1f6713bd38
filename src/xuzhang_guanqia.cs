/*
 * Outside the xuzhangjuqingpd story state, this fills nuqi at 18 per second and holds
 * shixue_zidanshijian at 4. It can also fire shixue_dazhao. Separately, once the boss has been
 * active for one second outside dialogue, it fires shixue_baozou once.
 */
using UnityEngine;

public class xuzhang_guanqia : MonoBehaviour {
	public GameObject fj;
    public GameObject boss;
	private bool baozou;
	private float timecc;
	private float baozoutime;

	void Start () {
		
	}
	
	void Update () {
       
        if (!fuhuo_ui.xuzhangjuqingpd)
        {
            zhuangtai.nuqi_nan1 += Time.deltaTime * 18;
            zhuangtai.shixue_zidanshijian = 4;
            if (zhuangtai.life_nan1 > 30)
            {
                timecc += Time.deltaTime;
            }
            // timecc only accumulates above 30 life. After 5 seconds above 30, a heavy attack made
            // below 30 life fills nuqi, triggers dazhao and resets the timer.
            if (timecc > 5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && PersonAttack_nan1.dazhong && zhuangtai.life_nan1 < 30f)
            {
                timecc = 0;
                zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
                fj.GetComponent<Person_shixueyin>().shixue_dazhao();
            }
        }

        if(boss && boss.activeSelf && !zhuangtai.duihuapd)
        {
        	baozoutime+=Time.deltaTime;
        	// The baozou flag makes this fire once; nuqi is filled first.
        	if(baozoutime>1f&&!baozou){
            	baozou=true;
            	zhuangtai.nuqi_nan1=zhuangtai.nuqimax_nan1;
            	fj.GetComponent<Person_shixueyin>().shixue_baozou();
            }
        }
	}
}
