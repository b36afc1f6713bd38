/*
 * Drives a character's Cloth simulation and several bone helper components from the state of the
 * object in Person_muounan1.oldman, polling everything in Update each frame. Start switches all
 * Cloth off, and the timer timeccc switches it back on between 0.5 and 2.5 seconds. While oldman
 * is set, its run, idle, attack and hit states decide continuous collision, collider centers,
 * helper enable flags, hand scale and foot rotation, and idle also syncs this object's Animation
 * clip to the one oldman plays. From 5 seconds on, zhuangtai.QTEpd and two countdown timers switch
 * the cloth off and on around each QTE.
 */
using UnityEngine;

public class nvjisi_buliao : MonoBehaviour {

	/// <summary>
	/// Every entry needs a Cloth component, since each loop calls GetComponent&lt;Cloth&gt;() on it
	/// and uses the result directly.
	/// </summary>
	public GameObject[] clothcc;

	/// <summary>
	/// Its Cloth is switched on and off together with clothcc wherever clothcc is enabled or
	/// disabled.
	/// </summary>
	public GameObject toujin;

	/// <summary>
	/// Its Cloth is touched only after 5 seconds, by the QTE logic, on its own shorter countdown.
	/// </summary>
	public GameObject xiuzi;
	
	public GameObject xiuzipengzhuang;
	public GameObject Bip01Head;
	public GameObject Bip01RUpperArm;
	public GameObject Bip01RHand;
	public GameObject tuipengzhuang1;
	public GameObject tuipengzhuang2;
	public GameObject zuoxigai;
	public GameObject youxigai;
	public GameObject zuojiao;
	public GameObject youjiao;
	
	/// <summary>
	/// Seconds since the first Update; it is never reset, so the 0.5–2.5 s enable window passes
	/// only once and the QTE logic stays active after 5 s.
	/// </summary>
	private float timeccc;
	/// <summary>
	/// Seconds spent continuously in the idle branch; it is set to 0 whenever that branch is left.
	/// </summary>
	private float daijitime;
	/// <summary>
	/// Set to 0.58 on every QTE frame and drained at 1.88 per second afterwards; cloth stays off
	/// while it is above 0, xiuzi while it is above 0.5.
	/// </summary>
	private float timeqte;
	/// <summary>
	/// Grows at 1.58 per second while a QTE is active and is zeroed once it ends; cloth stays off
	/// until it reaches 0.5.
	/// </summary>
	private float timeqte11;
	// Use this for initialization
	void Start () {
		
		// Only clothcc and toujin start disabled here; Update enables them once timeccc passes 0.5
		// s.
		for (int aaa = 0; aaa < clothcc.Length; aaa++) {
			clothcc[aaa].GetComponent<Cloth>().enabled=false;
		}	
		toujin.GetComponent<Cloth>().enabled=false;

	}
	
	// Update is called once per frame
	void Update () {
		timeccc+=Time.deltaTime;
		// The enabled==false checks mean the property is written only when it actually changes.
		if(timeccc>0.5f&&timeccc<2.5f){
			for (int aaa = 0; aaa < clothcc.Length; aaa++) {
				if(clothcc[aaa].GetComponent<Cloth>().enabled==false){
				   clothcc[aaa].GetComponent<Cloth>().enabled=true;
				}
			}	
			if(toujin.GetComponent<Cloth>().enabled==false){
				toujin.GetComponent<Cloth>().enabled=true;
			}
		}


		
		// Everything up to the QTE block needs Person_muounan1 with a non-null oldman; otherwise
		// only the timers and the QTE cloth logic run.
		if(gameObject.GetComponent<Person_muounan1>()&&gameObject.GetComponent<Person_muounan1>().oldman){
			// Running turns continuous collision on for every clothcc entry; any other state turns
			// it off and clears the head offset.
			if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.run){
				for (int aaa = 0; aaa < clothcc.Length; aaa++) {
					clothcc[aaa].GetComponent<Cloth>().enableContinuousCollision=true;
				}	
				if(!gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().zoulu){
					Bip01Head.GetComponent<xiaotou_transform_add>().enabled=true;
					// Lerp moves Posx a small fraction toward 0.0188 each frame: at 60 fps, t is
					// about 0.0167 × 0.18 ≈ 0.003, so each frame closes roughly 0.3% of the
					// remaining gap.
					Bip01Head.GetComponent<xiaotou_transform_add>().Posx=Mathf.Lerp(Bip01Head.GetComponent<xiaotou_transform_add>().Posx,0.0188f,Time.deltaTime*0.18f);
				}else{
					// Walking (zoulu true) while in the run state disables the head helper and
					// snaps Posx back to 0.
					Bip01Head.GetComponent<xiaotou_transform_add>().enabled=false;
					Bip01Head.GetComponent<xiaotou_transform_add>().Posx=0;
				}
			}else{
				for (int aaa = 0; aaa < clothcc.Length; aaa++) {
					clothcc[aaa].GetComponent<Cloth>().enableContinuousCollision=false;
				}	
				Bip01Head.GetComponent<xiaotou_transform_add>().enabled=false;
				Bip01Head.GetComponent<xiaotou_transform_add>().Posx=0;
			}
			
			// The idle branch is taken when oldman is idle, or when oldman plays either named clip
			// while this object's parent is named zhuangbei1new1_ui.
			if((gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.idle)||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijinvjisi")&&gameObject.transform.parent.name=="zhuangbei1new1_ui")||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijinvjisi")&&gameObject.transform.parent.name=="zhuangbei1new1_ui")){
				
				// The three capsule centers take one preset here and the other in the else branch,
				// so whichever branch ran last decides all three.
				xiuzipengzhuang.GetComponent<CapsuleCollider>().center=new Vector3(0,888,0);
				tuipengzhuang1.GetComponent<CapsuleCollider>().center=new Vector3(-0.16f,0.005f,0.01f);
				tuipengzhuang2.GetComponent<CapsuleCollider>().center=new Vector3(-0.26f,-0.03f,0.01f);
				daijitime+=Time.deltaTime;
				// The 0.8 s delay keeps short idles from turning this Animation on; past it, every
				// frame crossfades over 0.2 s to oldman's clip and copies oldman's clip time so
				// both play in step. When oldman plays neither clip, Animation is enabled with no
				// clip change.
				if(daijitime>0.8f){
					gameObject.GetComponent<Animation>().enabled=true;
					if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijinvjisi")){
						gameObject.GetComponent<Animation>().CrossFade("jian_daijinvjisi",0.2f);
						gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time=gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()["jian_daijinvjisi"].time;
					}else if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijinvjisi")){
						gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daijinvjisi",0.2f);
						gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time=gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time;
					}
				}
				Bip01Head.GetComponent<xiaotou_rotate_add>().enabled=true;
				Bip01RUpperArm.GetComponent<xiaotou_rotate_add>().enabled=true;
				// Each weapon value is divided by 100 before the range test, and zhuwuqipd picks
				// which of the two is tested; for example, 41200 gives 412, which passes.
				if((//大于等于400且小于500即为藏品
					(zhuangtai.zhuwuqipd&&zhuangtai.zhuangbei_zhuwuqi/100>=400&&zhuangtai.zhuangbei_zhuwuqi/100<500)
					||
					(!zhuangtai.zhuwuqipd&&zhuangtai.zhuangbei_fuwuqi/100>=400&&zhuangtai.zhuangbei_fuwuqi/100<500))){
					// The hand scale shrinks to 0.01 on each axis only when oldman is named fj or
					// zhuangbei1new1_ui and ArrWeapon[4] is false; when it is true, the scale
					// keeps its current value.
					if(gameObject.GetComponent<Person_muounan1>().oldman.name=="fj"||gameObject.GetComponent<Person_muounan1>().oldman.name=="zhuangbei1new1_ui"){
						if(ralretix.WorkshopHelp.ArrWeapon[4]){
							
						}else{
							Bip01RHand.GetComponent<xiaotou>().Scalex=0.01f;
							Bip01RHand.GetComponent<xiaotou>().Scaley=0.01f;
							Bip01RHand.GetComponent<xiaotou>().Scalez=0.01f;
						}
						
					}
					
				}
				
				
			}else{
				// Leaving the idle branch resets the delay, stops this object's Animation,
				// disables both rotate helpers and puts the hand scale back to 0.82/0.88/0.8.
				daijitime=0;
				gameObject.GetComponent<Animation>().enabled=false;
				Bip01Head.GetComponent<xiaotou_rotate_add>().enabled=false;
				Bip01RUpperArm.GetComponent<xiaotou_rotate_add>().enabled=false;
				xiuzipengzhuang.GetComponent<CapsuleCollider>().center=new Vector3(0,0,0);
				tuipengzhuang1.GetComponent<CapsuleCollider>().center=new Vector3(-0.16f,0.005f,888);
				tuipengzhuang2.GetComponent<CapsuleCollider>().center=new Vector3(-0.26f,-0.03f,888);
				Bip01RHand.GetComponent<xiaotou>().Scalex=0.82f;
				Bip01RHand.GetComponent<xiaotou>().Scaley=0.88f;
				Bip01RHand.GetComponent<xiaotou>().Scalez=0.8f;
			}
			
			
			
			// Any of these ten PersonAttack_nan1 states enables both the rotate and the transform
			// helper on zuoxigai and youxigai; any other state, or a missing PersonAttack_nan1,
			// disables all four.
			if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.tizidaiji1||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.tizidaiji2||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_loop||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_loop2||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_loop||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_loop2||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_over||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_over){
				zuoxigai.GetComponent<xiaotou_rotate_add>().enabled=true;
				youxigai.GetComponent<xiaotou_rotate_add>().enabled=true;
				zuoxigai.GetComponent<xiaotou_transform_add>().enabled=true;
				youxigai.GetComponent<xiaotou_transform_add>().enabled=true;
				
			}else{
				zuoxigai.GetComponent<xiaotou_rotate_add>().enabled=false;
				youxigai.GetComponent<xiaotou_rotate_add>().enabled=false;
				zuoxigai.GetComponent<xiaotou_transform_add>().enabled=false;
				youxigai.GetComponent<xiaotou_transform_add>().enabled=false;
				
			}
			
			// Checked in order: die or die1 sets Rotatez to -20/-30, else idle sets 0/-12, else
			// 0/-6; all three tests also require PersonAttack_nan1 on oldman, and without it the
			// last case applies.
			if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonHit_nan1>().state==PersonHit_nan1.Hero_Hit.die||
				gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonHit_nan1>().state==PersonHit_nan1.Hero_Hit.die1){
				zuojiao.GetComponent<xiaotou_rotate_add>().Rotatez=-20;
				youjiao.GetComponent<xiaotou_rotate_add>().Rotatez=-30;
			}else if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.idle){
				zuojiao.GetComponent<xiaotou_rotate_add>().Rotatez=0;
				youjiao.GetComponent<xiaotou_rotate_add>().Rotatez=-12;
			}else{
				zuojiao.GetComponent<xiaotou_rotate_add>().Rotatez=0;
				youjiao.GetComponent<xiaotou_rotate_add>().Rotatez=-6;
			}
			
			
			
		}
		
		
		// From here on, this block rewrites the cloth flags each frame, after the oldman block has
		// run.
		if(timeccc>5){
			if(zhuangtai.QTEpd){
				// At 1.58 per second, timeqte11 reaches 0.5 after about 0.32 s (0.5 / 1.58), so
				// cloth is off for that long at the start of each QTE and on afterwards.
				timeqte11+=Time.deltaTime*1.58f;
				if(timeqte11<0.5){
					for (int aaa = 0; aaa < clothcc.Length; aaa++) {
						clothcc[aaa].GetComponent<Cloth>().enabled=false;
					}	
					toujin.GetComponent<Cloth>().enabled=false;
				}else{
					for (int aaa = 0; aaa < clothcc.Length; aaa++) {
						if(clothcc[aaa].GetComponent<Cloth>().enabled==false){
							clothcc[aaa].GetComponent<Cloth>().enabled=true;
						}
					}	
					if(toujin.GetComponent<Cloth>().enabled==false){
						toujin.GetComponent<Cloth>().enabled=true;
					}
				}
				
				// Continuous collision is forced off during a QTE, even if the run check above
				// switched it on earlier in the same frame.
				for (int aaa = 0; aaa < clothcc.Length; aaa++) {
					clothcc[aaa].GetComponent<Cloth>().enableContinuousCollision=false;
				}	
				
				// An object named fj keeps all cloth, xiuzi included, disabled for the whole QTE,
				// overriding the re-enable just above.
				if(gameObject.name=="fj"){
					for (int aaa = 0; aaa < clothcc.Length; aaa++) {
						clothcc[aaa].GetComponent<Cloth>().enabled=false;
					}	
					toujin.GetComponent<Cloth>().enabled=false;
					
					xiuzi.GetComponent<Cloth>().enabled=false;
				}
				
				// Holding timeqte at 0.58 means every post-QTE countdown starts from the same
				// value.
				timeqte=0.58f;
			}else{
				timeqte11=0;
				// After a QTE, about 0.31 s (0.58 / 1.88) pass before cloth returns; before any
				// QTE, timeqte starts at 0 and drops below it on the first frame, so cloth stays
				// on.
				timeqte-=Time.deltaTime*1.88f;
				if(timeqte>0f){
					for (int aaa = 0; aaa < clothcc.Length; aaa++) {
						clothcc[aaa].GetComponent<Cloth>().enabled=false;
					}	
					toujin.GetComponent<Cloth>().enabled=false;
				}else{
					for (int aaa = 0; aaa < clothcc.Length; aaa++) {
						if(clothcc[aaa].GetComponent<Cloth>().enabled==false){
							clothcc[aaa].GetComponent<Cloth>().enabled=true;
						}
					}	
					if(toujin.GetComponent<Cloth>().enabled==false){
						toujin.GetComponent<Cloth>().enabled=true;
					};
				}
			
				
				// xiuzi comes back sooner: timeqte falls from 0.58 to 0.5 in about 0.04 s (0.08 /
				// 1.88).
				if(timeqte>0.5f){
					xiuzi.GetComponent<Cloth>().enabled=false;
				}else{
					if(xiuzi.GetComponent<Cloth>().enabled==false){
						xiuzi.GetComponent<Cloth>().enabled=true;
					}
				}
				
			}
		}
	}
}
