/*
 * Runs a slide move for the player while the collider named "fj" stays inside this trigger. Start
 * records which object is fj_obj and which is fl_obj, and Update keeps fj pointing at the one that
 * matches zhuangtai.fjwuqi. OnTriggerStay acts on that current fj. Without stop, it forces the
 * attack/xiahua states and, after 0.25 s of stay time, shows the effects. With stop set, it turns
 * an active xiahua back into jumpdaiji/attack0 and hides the effects.
 */
using UnityEngine;

public class xiahua_chufa : MonoBehaviour {
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	public GameObject xiahuatexiao;
	public GameObject xiahuatexiao1;
	public bool groundxianshi =true;
	public bool stop;
	public GameObject BrokenGround;
	public GameObject BrokenGround1;
	float timecc;
	// Use this for initialization
	void Start () {
		if(fj==null){
			fj=GameObject.Find("fj");
		}
		// The model reference that is set tells which object fj is: a set fangli_model means fj is
		// the fj_obj, and its fangli_model is the other character.
		if(fj.GetComponent<PersonAttack_nan1>().fangli_model){
			fj_obj=fj;
			fl_obj=fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model){
			fl_obj=fj;
			fj_obj=fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Weapon value 4 selects fl_obj; every other value selects fj_obj.
		if(zhuangtai.fjwuqi==4){
			if(fj!=fl_obj){
				fj=fl_obj;
			}
		}
		else{
		if(fj!=fj_obj){
				fj=fj_obj;
			}	
		}
	}
	void OnTriggerStay(Collider other){
		if(other.gameObject.name=="fj"){
			
				// The landing value is cleared on every stay frame, whether or not stop is set.
				fj.GetComponent<PersonAnimation_nan1>().luodipd=0;
				if(!stop){
			
					// In jumpdaiji the slide is not forced and timecc does not advance.
					if( fj.GetComponent<PersonAnimation_nan1>().state!=PersonAnimation_nan1.Hero_State.jumpdaiji){
					 fj.GetComponent<PersonAnimation_nan1>().state= PersonAnimation_nan1.Hero_State.attack;
						fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.xiahua;
						// timecc is never reset, so after 0.25 s of total stay time the effects
						// appear at once on later stays.
						timecc+=Time.deltaTime;
						if(timecc>0.25f){
						
						if(xiahuatexiao){
						xiahuatexiao.SetActive(true);}
						if(xiahuatexiao1){
							xiahuatexiao1.SetActive(true);}
						// groundxianshi chooses between showing and hiding the broken ground;
						// BrokenGround1 is optional.
						if(groundxianshi){
						BrokenGround.SetActive(true);
						if(BrokenGround1){
							BrokenGround1.SetActive(true);
						}
						}
						
						else{
							BrokenGround.SetActive(false);
							if(BrokenGround1){
							BrokenGround1.SetActive(false);
						}}
					}
						
				}
					
			
			}
			else{
			if(fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack){
				
				
		
				
			if(fj.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiahua){
				 fj.GetComponent<PersonAnimation_nan1>().state= PersonAnimation_nan1.Hero_State.jumpdaiji;
            	fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;	
			
			if(xiahuatexiao){
						xiahuatexiao.SetActive(false);}
						if(xiahuatexiao1){
							xiahuatexiao1.SetActive(false);}
				}
			}		
			}
		}
	}
}
