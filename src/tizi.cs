/*
 * Moves the object held in fj up or down between marker points and shows an on-screen prompt when
 * fj is near either end. While no move runs, OnGUI draws the prompt. On a right-trigger press it
 * sets fj's PersonAnimation_nan1 and PersonAttack_nan1 states, turns fj to face along the entry
 * marker and raises startpd. On each frame while startpd holds, Update eases fj toward the markers
 * or the nearest ziwuti child height, choosing by attack state and animation time, and clears
 * startpd when an end condition is met. The static up flag carries the direction from OnGUI into
 * Update.
 */
using UnityEngine;

public class tizi : MonoBehaviour
{
    /// <summary>
    /// Overwritten in Start by GameObject.Find and swapped in Update between fj_obj and fl_obj, so
    /// an Inspector value does not survive.
    /// </summary>
    public GameObject fj;
	/// <summary>
	/// The two candidates for fj, filled in Start from the found object and whichever model
	/// reference its PersonAttack_nan1 holds.
	/// </summary>
	private GameObject fj_obj;
	private GameObject fl_obj;
    public GameObject shangtizi_pos;
	public GameObject shangtiziover_pos;
	public GameObject xiatizi_pos;
    /// <summary>
    /// Squared distances from fj to shangtizi_pos and xiatizi_pos, refreshed in Update and read by
    /// OnGUI. Thresholds compare squares, so 0.25 means 0.5 units, 1.44 means 1.2 and 4.84 means
    /// 2.2.
    /// </summary>
    float julicc;
	float juliccxia;

    public GameObject ziwuti;
    /// <summary>
    /// Holds ziwuti and all its descendants; GetComponentsInChildren puts ziwuti's own transform at
    /// index 0, which the nearest-child search skips.
    /// </summary>
    Transform[] ziwuticc;

    Texture2D ui_jianqi;
	Texture2D ui_jianqi_pc;

	/// <summary>
	/// Direction of the current move, true for up; being static, every tizi instance reads and
	/// writes the same value.
	/// </summary>
	public static bool up=true;

	/// <summary>
	/// startpd gates all positioning in Update and hides the prompts in OnGUI while a move runs;
	/// fanglishang keeps the direction chosen for the tizi_fangli variant.
	/// </summary>
	bool startpd;
	bool fanglishang;

	// Use this for initialization
	void Start () {

        fj = GameObject.Find("fj");
		// If fangli_model is set, the found object becomes fj_obj and that model fl_obj;
		// otherwise, if fangjin_model is set, the roles are reversed.
		if(fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			fj_obj=fj;
			fl_obj=fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}
		else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{
			fl_obj=fj;
			fj_obj=fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
		ui_jianqi = Resources.Load("uinew/R2") as Texture2D;
		ui_jianqi_pc = Resources.Load("uinew/e") as Texture2D;
		ziwuticc = ziwuti.GetComponentsInChildren<Transform>();
        

	}
    // Update is called once per frame
    void Update ()
    {
		// Points fj at fl_obj while zhuangtai.fjwuqi is 4 and at fj_obj otherwise, so the rest of
		// Update and OnGUI act on the selected object.
		if(zhuangtai.fjwuqi==4)
		{
			if(fj!=fl_obj)
			{
				fj=fl_obj;
			}
		}
		else
		{
			if(fj!=fj_obj)
			{
				fj=fj_obj;
			}
		}
		if(maincc.gamenum==4){
			return;
		}
		// Any change of fj's PersonAnimation_nan1 state away from attack, such as to hit, cancels
		// the move.
		if(fj.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
		{
			startpd=false;
		}
		// Computed before the startpd check so OnGUI gets current distances even when no move
		// runs.
		julicc = Vector3.SqrMagnitude(fj.transform.position - shangtizi_pos.transform.position);
		juliccxia = Vector3.SqrMagnitude(fj.transform.position - xiatizi_pos.transform.position);

        if (startpd==true)
        {
            // Upward start: eases toward shangtizi_pos, covering Time.deltaTime*9 of the remaining
            // gap per frame, about 15% at 60 fps.
            if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi)
            {
                fj.transform.position = Vector3.Lerp(fj.transform.position, shangtizi_pos.transform.position, Time.deltaTime * 9f);
            }
			else if(fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizi_fangli )
			{
				// In the fjwuqi 4 variant, only the first 0.2 s of duoshan pulls toward the entry
				// marker, and only when moving up.
				if(fj.GetComponent<Animation>()["duoshan"].time<0.2f && fanglishang)
				{
					fj.transform.position = Vector3.Lerp(fj.transform.position, shangtizi_pos.transform.position, Time.deltaTime * 9f);
				}
			}



            // Picks the ziwuticc entry nearest to fj by straight distance; if ziwuti has no
            // children, paicc stays 0 and ziwuti's own height is used.
            float mincc = 100000f;
            int paicc=0;
            for (int i = 0; i < ziwuticc.Length; i++)
            {
                if (i != 0)
                {
                    float toplampdcc = Vector3.Distance(ziwuticc[i].position, fj.transform.position);
                    if (toplampdcc < mincc)
                    {
                        mincc = toplampdcc;
                        paicc = i;
                    }                    
                }
            }

			// In either tizidaiji state, only y is eased, toward the nearest child's height plus
			// 0.105, at rate 18, leaving x and z untouched.
			if(fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji1 || fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizidaiji2)
            {
                fj.transform.position = Vector3.Lerp(fj.transform.position, new Vector3(fj.transform.position.x, ziwuticc[paicc].position.y+0.105f, fj.transform.position.z), Time.deltaTime * 18f);
            }
			// In the four loop states, once their animation is past 0.4 s, the same height is
			// approached more slowly at rate 6.
			if (((fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop&&fj.GetComponent<Animation>()["shangtizi_loop"].time>0.4f) || (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop2&&fj.GetComponent<Animation>()["shangtizi_loop2"].time>0.4f) || (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop&&fj.GetComponent<Animation>()["xiatizi_loop"].time>0.4f) || (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi_loop2&&fj.GetComponent<Animation>()["xiatizi_loop2"].time>0.4f)))
			{
                fj.transform.position = Vector3.Lerp(fj.transform.position, new Vector3(fj.transform.position.x, ziwuticc[paicc].position.y+0.105f, fj.transform.position.z), Time.deltaTime * 6f);
			}




			if(zhuangtai.fjwuqi!=4)
			{
			// Upward finish: within 1.4 units of shangtiziover_pos, a loop or tizidaiji state is
			// replaced by shangtizi_over. The nested checks then ease x (rate 9) and z (rate 19)
			// toward that marker with y kept, or end the move, depending on that animation's time.
			if(Vector3.Distance(fj.transform.position,shangtiziover_pos.transform.position)<1.4f)
			{
				if(up==true)
				{
					if (fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop || fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.shangtizi_loop2 || fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.tizidaiji1 || fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.tizidaiji2) {

						fj.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.shangtizi_over;

						if (fj.GetComponent<Animation> ()["shangtizi_over"].time < 0.2f) {
							
							
							fj.transform.position = new Vector3 (Mathf.Lerp (fj.transform.position.x, shangtiziover_pos.transform.position.x, Time.deltaTime * 9f), fj.transform.position.y, Mathf.Lerp (fj.transform.position.z, shangtiziover_pos.transform.position.z, Time.deltaTime * 19f));
						} else if (fj.GetComponent<Animation> ()["shangtizi_over"].time > 1f) {
							startpd = false;
								}
					}
				}
			}
			}
			else
			{
				if(up==true)
				{
					// Upward finish for fjwuqi 4: after 0.35 s of duoshan, fj eases toward a point
					// 1.8 above and 1 unit along the forward of shangtiziover_pos at rate 5.8.
					// Past 0.7 s the move ends once fj is more than 0.8 above that marker.
					if(fanglishang)
					{
						if (fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.tizi_fangli ) {

							if(fj.GetComponent<Animation> ()["duoshan"].time>0.35f)
							{

								fj.transform.position=Vector3.Lerp (fj.transform.position, shangtiziover_pos.transform.position+new Vector3(0f,1.8f,0f)+shangtiziover_pos.transform.forward*1f, Time.deltaTime * 5.8f);
                           

								if( fj.GetComponent<Animation> ()["duoshan"].time>0.7f)
								{
									if(fj.transform.position.y>shangtiziover_pos.transform.position.y+0.8f)
									{
										startpd = false;
									}
								}
							}

						}  
					}
				}

			}




			if(zhuangtai.fjwuqi!=4)
			{
				// Downward finish: within 0.5 units of shangtizi_pos while up is false, the state
				// is set to xiatizi_over, and the move ends 0.3 s into that animation.
				if(julicc<0.25f)
				{
					if(up==false)
					{
						fj.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.xiatizi_over;
						if (fj.GetComponent<Animation> ()["xiatizi_over"].time > 0.3f) {
							startpd = false;
						}
					}
				}
			}
			else
			{
				if(up==false)
				{
					// Downward move for fjwuqi 4: after 0.35 s of duoshan, fj eases at rate 8.8
					// toward 0.18 above shangtizi_pos, shifted 1 unit against shangtiziover_pos's
					// forward. Past 0.7 s it ends once y is more than 0.18 above
					// shangtiziover_pos.
					if(fanglishang==false)
					{
						if (fj.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.tizi_fangli ) {
							
							if(fj.GetComponent<Animation> ()["duoshan"].time>0.35f)
							{
								
								
								fj.transform.position=Vector3.Lerp (fj.transform.position, shangtizi_pos.transform.position+new Vector3(0f,0.18f,0f)-shangtiziover_pos.transform.forward*1f, Time.deltaTime * 8.8f);
								
								
								if( fj.GetComponent<Animation> ()["duoshan"].time>0.7f)
								{
									if(fj.transform.position.y>shangtiziover_pos.transform.position.y+0.18f)
									{
										startpd = false;
									}
								}
							}
							
						}  
					}
					
				}
				
			}





			if(zhuangtai.fjwuqi!=4)
			{
			// Downward start: in the first 0.2 s of daiji_xiatizi, fj eases toward xiatizi_pos and
			// up is kept false so the upward finish cannot fire.
			if(fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xiatizi)
            {
				if(fj.GetComponent<Animation>()["daiji_xiatizi"].time<0.2f )
				{
					fj.transform.position = Vector3.Lerp(fj.transform.position, xiatizi_pos.transform.position, Time.deltaTime * 9f);
					up=false;
				}

			}
			}
			else
			{
				// In the fjwuqi 4 variant, a downward start only reasserts up as false during the
				// first 0.2 s of duoshan.
				if(fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.tizi_fangli )
				{
					if(fj.GetComponent<Animation>()["duoshan"].time<0.2f && !fanglishang)
					{
						
						up=false;
					}
				}
			}


		}

	}
    void OnGUI()
    {
		// Prompts and input are skipped in the same gamenum case as Update, while any of the
		// dialogue, QTE or UI flags is set, or while a move already runs.
		if(maincc.gamenum==4){
			return;
		}

		if(zhuangtai.duihuapd){
			return;
		}
		if(zhuangtai.QTEpd){
			return;
		}
		if(zhuangtai.ui)
		{
			return;
		}

		if(startpd)
		{
			return;
		}

		// Bottom prompt, drawn 0.6 above shangtizi_pos; WorldToScreenPoint counts y from the
		// bottom and GUI counts it from the top, hence the flip.
		if (julicc < 1.44f) {

				Vector2 tizipos;

			tizipos = Camera.main.WorldToScreenPoint (shangtizi_pos.transform.position+new Vector3(0f,0.6f,0f));
			tizipos = new Vector2 (tizipos.x, Screen.height - tizipos.y);




			float bb;
			// Scale is relative to a 1920-wide screen, so 1280 wide gives about 0.667; the two
			// exact resolutions below use 1 and 1.35 instead.
			bb=Screen.width*1f/1920f;

			if(Screen.width==2560&&Screen.height==1080)
			{
				bb=1f;
			}
			
			if(Screen.width==3440&&Screen.height==1440)
			{
				
				bb=1.35f;
			}

			GUI.color = new Color (1f, 1f, 1f, 0.75f);

			// After joystick or keyboard input, ui_jianqi is drawn at 0.9 scale and 75% alpha;
			// otherwise ui_jianqi_pc is drawn at 1.2 scale and 95% alpha, sized from ui_jianqi.
			// The rect is centred horizontally and hangs below the point.
			if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {

				GUI.DrawTexture (new Rect (tizipos.x - ui_jianqi.width * 0.5f * bb*0.9f, tizipos.y, ui_jianqi.width * bb*0.9f, ui_jianqi.height * bb*0.9f), ui_jianqi);

			} else {

				GUI.color = new Color (1f, 1f, 1f, 0.95f);

				GUI.DrawTexture (new Rect (tizipos.x - ui_jianqi.width * 0.5f * bb*1.2f, tizipos.y, ui_jianqi.width * bb*1.2f, ui_jianqi.height * bb*1.2f), ui_jianqi_pc);
			}

				
		// A start needs a right-trigger press (false without a JoyStickMapping instance), fj
		// grounded on its CharacterController and not in the hit state.
		if( ((ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed:false)) &&  fj.GetComponent<CharacterController> ().isGrounded && fj.GetComponent<PersonAnimation_nan1> ().state != PersonAnimation_nan1.Hero_State.hit )
				{
					
					fj.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;



					if (zhuangtai.fjwuqi != 4) {
						fj.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.shangtizi;
						fj.transform.eulerAngles = shangtizi_pos.transform.eulerAngles;
						// Positioning begins in the next frame's Update, since OnGUI runs after
						// Update.
						startpd = true;
						up = true;
					} else {
						fj.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.tizi_fangli;
						fanglishang = true;
						fj.transform.eulerAngles = shangtizi_pos.transform.eulerAngles;
						startpd = true;
						up = true;
					}


					
				}

		}



		// Top prompt, within 2.2 units of xiatizi_pos; the scale here has no fixed-resolution
		// overrides.
		if (juliccxia < 4.84f) {


			Vector2 tizipos2;

			tizipos2 = Camera.main.WorldToScreenPoint (xiatizi_pos.transform.position+new Vector3(0f,0.6f,0f));
			tizipos2 = new Vector2 (tizipos2.x, Screen.height - tizipos2.y);




			float bb;
			bb=Screen.width*1f/1920f;
			
			GUI.color = new Color (1f, 1f, 1f, 0.75f);

			if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard) {

				GUI.DrawTexture (new Rect (tizipos2.x - ui_jianqi.width * 0.5f * bb*0.9f, tizipos2.y, ui_jianqi.width * bb*0.9f, ui_jianqi.height * bb*0.9f), ui_jianqi);
			} else {

				GUI.color = new Color (1f, 1f, 1f, 0.95f);

				GUI.DrawTexture (new Rect (tizipos2.x - ui_jianqi.width * 0.5f * bb*1.2f, tizipos2.y, ui_jianqi.width * bb*1.2f, ui_jianqi.height * bb*1.2f), ui_jianqi_pc);
			}
			
			
			if( ((ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed:false)) &&  fj.GetComponent<CharacterController> ().isGrounded && fj.GetComponent<PersonAnimation_nan1> ().state != PersonAnimation_nan1.Hero_State.hit )
			{
				
				fj.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.attack;
				


				if (zhuangtai.fjwuqi != 4) {
					fj.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.xiatizi;
					fj.transform.eulerAngles = xiatizi_pos.transform.eulerAngles;
					
					startpd = true;

					up = false;
				} else {
					fj.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.tizi_fangli;
					fanglishang = false;
					// Turns fj to face opposite to xiatizi_pos by taking 180 degrees off its yaw.
					fj.transform.eulerAngles = xiatizi_pos.transform.eulerAngles - new Vector3 (0f, 180f, 0f);
					
					startpd = true;

					up = false;
				}
				
				
			}


		}

    }

}
