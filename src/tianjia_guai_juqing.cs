/*
 * Keeps one spawned unit alive near this object: whenever the previous one is gone and the
 * zhuangtai flags biangou, biandagou and qiboss are all false, a copy of zhaoxiaogou is created,
 * given a target chosen from zhuangtai.fjwuqi, and wired to wupin, xueji3 and that target through
 * whichever component family the prefab carries. The new object is added to zhuangtai.houzi_all
 * and parented under wupin, and then guai.houzi on wupin is rebuilt. Because Unity compares a
 * destroyed object as null, gou drops back to null after destruction and the next frame spawns a
 * replacement.
 */
using System;
using UnityEngine;
using InControl;

public class tianjia_guai_juqing : MonoBehaviour {
	public GameObject zhaoxiaogou;

	public GameObject wupin;
	public GameObject xueji3;

	public GameObject fj;
	public GameObject fl;
	GameObject target;

		Quaternion cc= new Quaternion();
		CharacterController[] houzicc;
		GameObject gou;
		public Transform[] pos;
		// Use this for initialization
		void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(gou==null&&zhuangtai.biangou==false&&zhuangtai.biandagou==false&&zhuangtai.qiboss==false){
			// Weapon values 0, 1, 2, 3 and 5 aim at fj and 4 aims at fl; any other value keeps the
			// previous target.
			if(zhuangtai.fjwuqi==0||zhuangtai.fjwuqi==1||zhuangtai.fjwuqi==2||zhuangtai.fjwuqi==3||zhuangtai.fjwuqi==5){
				target=fj;}
				else if(zhuangtai.fjwuqi==4){
			target=fl;
		}
			Vector3 hcx = transform.rotation.eulerAngles;
		hcx+=new Vector3(0,0,0);
		cc.eulerAngles=hcx;
		// Integer Random.Range excludes its upper bound, so the x and z offsets are each either -1
		// or 0.
		gou=Instantiate(zhaoxiaogou,transform.position+new Vector3(UnityEngine.Random.Range(-1,1),0,UnityEngine.Random.Range(-1,1)),cc);
			zhuangtai.houzi_all.Add(gou);
			// Only the first matching family is set up, checked in the order GouHit, BGouHit,
			// ShixueHit.
			if(gou.GetComponent<GouHit>()){
					gou.GetComponent<GouHit>().wupin=wupin;
					gou.GetComponent<GouHit>().xueji3=xueji3;
				gou.GetComponent<GouAnimation>().target=target.transform;
				gou.GetComponent<GouCaozuo>().target=target.transform;
			gou.GetComponent<GouCaozuo>().xunlu=true;
			gou.GetComponent<GouHit>().nan1=target.transform;
			}
			else if(gou.GetComponent<BGouHit>()){
					gou.GetComponent<BGouHit>().wupin=wupin;
					gou.GetComponent<BGouHit>().xueji3=xueji3;
					gou.GetComponent<BGouAnimation>().target=target.transform;
				gou.GetComponent<BGouCaozuo>().target=target.transform;
				gou.GetComponent<BGouAttack>().buzhaogou=true;
				gou.GetComponent<BGouHit>().nan1=target.transform;

			}
			else if(gou.GetComponent<ShixueHit>()){
					gou.GetComponent<ShixueHit>().wupin=wupin;
					gou.GetComponent<ShixueHit>().xueji3=xueji3;
					gou.GetComponent<ShixueAnimation>().target=target.transform;
				gou.GetComponent<ShixueCaozuo>().target=target.transform;
				gou.GetComponent<ShixueCaozuo>().xunluo=true;
				gou.GetComponent<ShixueHit>().nan1=target.transform;
				gou.GetComponent<Shixuexunluo>().pos=pos;
			}
			
		 gou.transform.parent=wupin.transform;
		
				  						// houzi is rebuilt from every CharacterController under
				  						// wupin, so it also lists units that this spawner did not
				  						// create.
				  						houzicc= wupin.GetComponentsInChildren<CharacterController>();
wupin.GetComponent<guai>().houzi=new GameObject[houzicc.Length];
for(int i=0;i<houzicc.Length;i++){
wupin.GetComponent<guai>().houzi[i]=houzicc[i].gameObject;
}
				}

	}
		


	
}
