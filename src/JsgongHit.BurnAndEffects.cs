/*
 * huoshao applies one burn tick: it decrements life, increments lianjicc.lianji, resets several
 * hit fields and plays Houzihit1 or Houzihit2 at even odds. dajitexiao instantiates an effect
 * above the character, rotated by the added Euler angles. It skips certain listed prefabs by name
 * when fps.fpscc is nonzero and below 28, or when zhuangtai.shezhi is below -3.
 */
using UnityEngine;

public partial class JsgongHit : MonoBehaviour {

	public static float life_h1 = 10000f;
	public static float life_h2 = 10000f;
	public static float life_h3 = 10000f;
	

	public void huoshao()
	{
		tmpd3 =false;
		tm3=0f;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		life --;
		lianjicc.lianji++;
		lianjicc.lianjidjs =1f;
		z = 0f;
		if(UnityEngine.Random.Range(0,10)<5)
		{
			Houzihit1();
		}
		else
		{
			Houzihit2();
		}
	}
	void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
	{
		if(fps.fpscc!=0){
		if(fps.fpscc<28)
		{
			if(texiao.name=="xueji" || texiao.name == "xuejiboss" || texiao.name=="Blood_Splash_Cone" || texiao.name=="Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
		   		return;
		}
	    }
		if(zhuangtai.shezhi<-3)
		{
			if((texiao.name=="xueji" || texiao.name =="Blood_Splash_Cone" || texiao.name=="Blood_Splash_Cone_Boss"))
				return;
		}
		Vector3 newRotAngles = transform.rotation.eulerAngles;
		newRotAngles += new Vector3(x,y,z);
		cc.eulerAngles = newRotAngles;
		Instantiate(texiao,transform.position+new Vector3(0f,posy,0f),cc);
	}
}
