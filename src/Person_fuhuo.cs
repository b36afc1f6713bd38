/*
 * Shows a revive prompt over this downed character and starts the revive action on the controlled
 * character. Start resolves the two player models and loads four prompt textures. Update picks the
 * active model from zhuangtai.fjwuqi and sets keyikaiqi when this character is in a death or
 * defeat hit state within range. On a right-trigger press while grounded, it switches that model
 * into the jiuren attack. OnGUI draws the prompt only while keyikaiqi is set and no blocking state
 * is on.
 */
using UnityEngine;
using ralretix;

public class Person_fuhuo : MonoBehaviour {

	private float julicc;
	public GameObject fj;
	private GameObject fj_obj;
	private GameObject fl_obj;
	private bool keyikaiqi;
	private Texture2D uifuhuo;
	private Texture2D uifuhuo_en;
	private Texture2D uifuhuo_pc;
	private Texture2D uifuhuo_pc_en;
	
	void Start () {
		fj = GameObject.Find("fj");
		
		// fj_obj and fl_obj are assigned the other way round depending on which extra model the
		// found object holds, so Update can switch between them.
		if(fj.GetComponent<PersonAttack_nan1>().fangli_model){
			fj_obj = fj;
			fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model){
			fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
			fl_obj = fj;
		}
		uifuhuo = Resources.Load("uinew/fuhuo") as Texture2D;
		uifuhuo_en = Resources.Load("uinew/fuhuo_en") as Texture2D;
		uifuhuo_pc = Resources.Load("uinew/fuhuo_pc") as Texture2D;
		uifuhuo_pc_en = Resources.Load("uinew/fuhuo_pc_en") as Texture2D;
	}

	void OnGUI () {
		
		if(fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.jiuren){
			return;
		}
		
		if(maincc.gamenum == 4){
			return;
		}
		
		if(zhuangtai.duihuapd){
			return;
		}
		
		if(zhuangtai.QTEpd){
			return;
		}
		
		if(zhuangtai.ui){
			return;
		}
		
		if(keyikaiqi){
			
			Vector2 guaipos = Camera .main.WorldToScreenPoint(this.transform.position+new Vector3(0,0.88f,0));
			
			// WorldToScreenPoint measures y from the bottom of the screen and GUI measures it from
			// the top, so y is flipped.
			guaipos = new Vector2(guaipos .x, Screen.height - guaipos .y);
			
			// Scales from a 1920-wide layout, so a width of 1280 gives 0.667. The two ultrawide
			// sizes use fixed values instead.
			float xvar = Screen.width*1f/1920*1;
			if(Screen.width == 2560 && Screen.height == 1080){
				xvar = 1;
			}
			if(Screen.width == 3440 && Screen.height == 1440){
				xvar = 1.35f;
			}
			
			GUI.color = new Color(1,1,1,0.75f);
			
			if(DataMgr.LastInputIsJoystickOrKeyboard){
				if(I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN"){
					// The size is taken from uifuhuo for every texture. At xvar 1, a 200 px
					// texture draws 76 px wide, with its left edge 38 px left of the point so it
					// is centred.
					GUI.DrawTexture(new Rect(guaipos.x-uifuhuo.width*0.5f*xvar*0.38f,guaipos.y,uifuhuo.width*xvar*0.38f,uifuhuo.height*xvar*0.38f),uifuhuo);
				}else{
					GUI.color = new Color(1,1,1,0.95f);
					GUI.DrawTexture(new Rect(guaipos.x-uifuhuo.width*0.5f*xvar*0.38f,guaipos.y,uifuhuo.width*xvar*0.38f,uifuhuo.height*xvar*0.38f),uifuhuo_en);
				}
			}else{
				GUI.color = new Color(1,1,1,0.95f);
				if(I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN"){
					GUI.DrawTexture(new Rect(guaipos.x-uifuhuo.width*0.5f*xvar*0.38f,guaipos.y,uifuhuo.width*xvar*0.38f,uifuhuo.height*xvar*0.38f),uifuhuo_pc);
				}else{
					GUI.color = new Color(1,1,1,0.95f);
					GUI.DrawTexture(new Rect(guaipos.x-uifuhuo.width*0.5f*xvar*0.38f,guaipos.y,uifuhuo.width*xvar*0.38f,uifuhuo.height*xvar*0.38f),uifuhuo_pc_en);
				}
			}
		}
	}

	void Update () {
		
		if(zhuangtai.fjwuqi == 4){
			if(fj != fl_obj){
				fj = fl_obj;
			}
		}else{
			if(fj != fj_obj){
				fj = fj_obj;
			}
		}
		
		if(this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit){
			if(this.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die || this.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1
			 || this.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || this.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2
			 ){
				julicc = Vector3.SqrMagnitude(fj.transform.position - this.transform.position);	
				
				// Squared distance avoids a square root; 3.5344 is 1.88 squared.
				if(julicc < 3.5344f){
					keyikaiqi = true;
					if(JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightTrigger_WasPressed : false){
						if(fj.GetComponent<CharacterController>().isGrounded)
						{
							fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
							
							fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.jiuren;
							
							fj.transform.LookAt(this.gameObject.transform);
							// Keeps only the yaw, so the model does not tilt toward a target
							// standing at a different height.
							fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y,0);
							
						}
					}
				}else{
					keyikaiqi = false;
				}
			}else{
				keyikaiqi = false;
			}
		}else{
			keyikaiqi = false;
		}
	}
}
