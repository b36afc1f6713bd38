/*
 * Runs the heavy-attack states of the twin-weapon moveset, one method per state, and each method
 * decides everything from the current playback time of its own legacy Animation clip. On every
 * call a method cross-fades to its clip and sets the clip speed, scaled by
 * zhuangtai.shijianzanting. It calls FjAnimation.zhuan near the start of the clip, writes per-call
 * displacements into FjAnimation.movey and movez, and toggles the weapon models held by
 * PersonAttack_nan1. It also enables and sizes the BoxCollider on wuqi only inside a hit window.
 * Near the clip's end a method either moves this class's state to the next attack or sets
 * FjAnimation.state to idle, turning the collider off first.
 */
using UnityEngine;

public partial class FjAttack : MonoBehaviour
{
	/// <summary>
	/// Uses shuangchi_fangfanpd and shuangchi_zuhe4pd to pick one of three follow-ups:
	/// shuangchi_attackzhong2, shuangchi_attackzhongbianxing or shuangchi_zuhe4.
	/// </summary>
	private void shuangchi_attackzhong1 ()
	{
		shuangchiqiehuan = 2;
		GetComponent<Animation> ().CrossFade ("shuangchi_zhonggongji1", 0.158f);       
		// Between 0.5 s and 0.7 s the clip runs at 0.45 instead of 0.8, so that part of the swing
		// plays slower. With shijianzanting at 1 the clip advances 0.45 s per real second there.
		// The speed is rewritten after CrossFade on every call.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time > 0.5f && GetComponent<Animation> () ["shuangchi_zhonggongji1"].time < 0.7f) {

			GetComponent<Animation> () ["shuangchi_zhonggongji1"].speed = 0.45f * zhuangtai.shijianzanting;
		} else {
			GetComponent<Animation> () ["shuangchi_zhonggongji1"].speed = 0.8f * zhuangtai.shijianzanting;
		}

		if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time < 0.15f) {
			GetComponent<FjAnimation> ().zhuan ();
		}
		GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5;
		// Each displacement is Time.deltaTime times a rate times the clip speed. Because real time
		// in a window is clip time divided by speed, the total distance is rate × window length
		// whatever the speed: 8.2 × 0.12 ≈ 0.98 for the second window. Between 0.2 s and 0.28 s,
		// and from 0.4 s on, movez is 0.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time > 0 && GetComponent<Animation> () ["shuangchi_zhonggongji1"].time < 0.2f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.8f * GetComponent<Animation> () ["shuangchi_zhonggongji1"].speed;
		} else if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time > 0.28f && GetComponent<Animation> () ["shuangchi_zhonggongji1"].time < 0.4f) { 
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 8.2f * GetComponent<Animation> () ["shuangchi_zhonggongji1"].speed;
		} else {
			GetComponent<FjAnimation> ().movez = 0;
		}




		if (!shuangchi_fangfanpd) {
			//播放正常动作
			if (!shuangchi_zuhe4pd) {

				// The switch fires once the clip is within 1.318 s plus fps.ccyanchi of its end;
				// for a 2.0 s clip with ccyanchi at 0 that is at 0.682 s. The collider is turned
				// off because the next state sets it from its own windows. zhonggongji2 is rewound
				// to 0 so shuangchi_attackzhong2 plays it from the start.
				if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time > GetComponent<Animation> () ["shuangchi_zhonggongji1"].length - 1.318f - fps.ccyanchi) {
					wuqi.GetComponent<BoxCollider> ().enabled = false;
					state = Hero_Attack.shuangchi_attackzhong2;
					GetComponent<Animation> () ["shuangchi_zhonggongji2"].time = 0;
				}
			} else {
				// The zuhe4 branch cuts over 0.3 s later than the plain one (1.018 s instead of
				// 1.318 s before the end). It leaves zhonggongji2's time untouched.
				if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time 
					> GetComponent<Animation> () ["shuangchi_zhonggongji1"].length - 1.018f - fps.ccyanchi) {
					wuqi.GetComponent<BoxCollider> ().enabled = false;
					state = Hero_Attack.shuangchi_zuhe4;

				}
			}

		} else {
			if (!shuangchi_zuhe4pd) {
				if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time > GetComponent<Animation> () ["shuangchi_zhonggongji1"].length - 1.318f - fps.ccyanchi) {
					wuqi.GetComponent<BoxCollider> ().enabled = false;
					state = Hero_Attack.shuangchi_attackzhongbianxing;
					// shuangchi_attackzhongbianxing reuses zhonggongji2 but starts it at 0.18 s.
					// That time still falls in its full-speed branch, its zhuan window and its
					// first model branch.
					GetComponent<Animation> () ["shuangchi_zhonggongji2"].time = 0.18f;

				}
			} else {
				if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time 
					> GetComponent<Animation> () ["shuangchi_zhonggongji1"].length - 1.018f - fps.ccyanchi) {
					wuqi.GetComponent<BoxCollider> ().enabled = false;
					state = Hero_Attack.shuangchi_zuhe4;
				}
			}
		}


		// The heavy weapon model shows from 0.15 s to 1.05 s and the hb model otherwise. The three
		// qing models are switched off on every call, so only the heavy pair can show.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time > 0.15f && GetComponent<Animation> () ["shuangchi_zhonggongji1"].time < 1.05f) {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (true);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
		} else {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (true);
		}
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);




		// The hit window is 0.32–0.46 s. Outside it the box is disabled and shrunk back to unit
		// size, so the large box is not left in place for the next state.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji1"].time > 0.32f && GetComponent<Animation> () ["shuangchi_zhonggongji1"].time < 0.46f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 2.8f, 5.8f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}



	}

	/// <summary>
	/// Plays zhonggongji2 from wherever shuangchi_attackzhong1 left its time, at a fixed speed. It
	/// ends in FjAnimation idle rather than in another attack.
	/// </summary>
	private void shuangchi_attackzhong2 ()
	{
		shuangchiqiehuan = 2;

		GetComponent<Animation> ().CrossFade ("shuangchi_zhonggongji2", 0.1f);        
		GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting;        
		// zhuan keeps being called for the first 0.6 s, a longer window than in the other states
		// here.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.6f) {
			GetComponent<FjAnimation> ().zhuan ();
		}



		GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5;
		// There are three forward windows with gaps between them. The ranges 0.47–0.48 s and
		// 0.73–1.0 s, plus everything from 1.4 s on, give no forward motion.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 0.15f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.47f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.5f * GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed;
		} else if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 0.48f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.73f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 7.5f * GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed;
		} else if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 1.0f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 1.4f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.2f * GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed;
		} else {
			GetComponent<FjAnimation> ().movez = 0;
		}

		// Exits once the clip is within 0.96 s plus fps.ccyanchi of its end. It sets
		// FjAnimation.state, not this class's state.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > GetComponent<Animation> () ["shuangchi_zhonggongji2"].length - 0.96f -fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
		}
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 1.6f) {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (true);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
		} else {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (true);
		}
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);



		// && binds tighter than ||, so these are two separate hit windows, 0.25–0.4 s and 0.6–0.75
		// s, with the box off between them.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 0.25f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.4f ||
			GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 0.6f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.75f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 2.8f, 5.8f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}

	}

	/// <summary>
	/// A variant of the second heavy swing, entered from shuangchi_attackzhong1 when
	/// shuangchi_fangfanpd is set. It shares the zhonggongji2 clip, its movement windows and the
	/// idle exit. It changes the speed curve and the model sequence, and uses a larger hit box.
	/// </summary>
	private void shuangchi_attackzhongbianxing ()
	{
		shuangchiqiehuan = 2;

		GetComponent<Animation> ().CrossFade ("shuangchi_zhonggongji2", 0.2f);
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.2f) {
			GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting;
		} else if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.5f) {
			// From 0.2 s to 0.5 s the speed eases toward 0.18 × shijianzanting by a fraction
			// Time.deltaTime of the gap on each call; from 0.8 with dt 0.02 it becomes 0.8 + (0.18
			// − 0.8) × 0.02 = 0.7876. The slowdown also slows the clip's own time, so this stretch
			// lasts longer than 0.3 real seconds. After 0.5 s the speed snaps back to 0.8.
			GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed =
				Mathf.Lerp (GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed, 0.18f * zhuangtai.shijianzanting, Time.deltaTime);
		} else {
			GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting;
		}
        


		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.25f) {
			GetComponent<FjAnimation> ().zhuan ();
		}


		GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5;
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 0.15f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.47f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.5f * GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed;
		} else if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 0.48f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.73f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 7.5f * GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed;
		} else if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 1.0f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 1.4f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.2f * GetComponent<Animation> () ["shuangchi_zhonggongji2"].speed;
		} else {
			GetComponent<FjAnimation> ().movez = 0;
		}

		// The exit threshold here is 1.018 s before the end, against 0.96 s in
		// shuangchi_attackzhong2.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > GetComponent<Animation> () ["shuangchi_zhonggongji2"].length - 1.018f -fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
		}




		// Before 1.6 s the models change in three steps: only qinghb under 0.3 s, both qing models
		// from 0.3 s to 0.5 s, then the heavy model. After 1.6 s only the heavy and hb models are
		// toggled; the qing models stay as the last branch left them, which is off.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 1.6f) {
			if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.3f) {
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (true);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
			} else if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.5f) {
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (true);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (true);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
			} else {
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (true);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);

			}

        
		} else {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (true);
		}

		// There is a single hit window, 0.55–0.75 s. Its box (2.8 × 3.58 × 8.8) is larger than the
		// 1.8 × 2.8 × 5.8 box of the other grounded heavy swings.
		if (GetComponent<Animation> () ["shuangchi_zhonggongji2"].time > 0.55f && GetComponent<Animation> () ["shuangchi_zhonggongji2"].time < 0.75f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.8f, 3.58f, 8.8f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}

	}

	/// <summary>
	/// An airborne heavy swing whose clip speed and vertical motion depend on
	/// CharacterController.isGrounded. It ends in FjAnimation idle.
	/// </summary>
	private void shuangchi_kongattackzhong2 ()
	{
		shuangchiqiehuan = 2;

		GetComponent<Animation> ().CrossFade ("shuangchi_kongzhonggongji2", 0.158f);
		if (GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time < 0.1f) {
			GetComponent<FjAnimation> ().zhuan ();
		}


		GetComponent<FjAnimation> ().movey = 0;

		// Up to 0.18 s the character sinks slowly, at 0.58 × dt per call. Times from 0.18 s to
		// 0.25 s, exactly 0.25 s and 0.5 s, and everything after 0.5 s fall to the last branch,
		// which applies the usual 5 × dt downward push at speed 0.8.
		if (GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time < 0.18f) {
			GetComponent<FjAnimation> ().movey = -Time.deltaTime * 0.58f;
			GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting;
		} else if (GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time > 0.25f && GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time < 0.5f) {
			// While airborne between 0.25 s and 0.5 s, the character is pushed down at 38 × dt per
			// call and the clip nearly stops at 0.1. At that speed the 0.25 s stretch takes 2.5
			// real seconds unless the controller reports ground first. The 0.22–0.4 s hit window
			// overlaps this stretch, so the collider stays on during the fall.
			if (GetComponent<CharacterController> ().isGrounded) {
				GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5;
				GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting;
			} else {
				GetComponent<FjAnimation> ().movey = -Time.deltaTime * 38;
				GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].speed = 0.1f * zhuangtai.shijianzanting;
			}
		} else {
			GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5;
			GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting;
		}  


		// Forward motion happens only in the first 0.15 s, about 2.2 × 0.15 = 0.33 in total.
		if (GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time > 0 && GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time < 0.15f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 2.2f * GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].speed;
		} else {
			GetComponent<FjAnimation> ().movez = 0;
		}


		if (GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time > GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].length - 0.98f -fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.idle;
		}
        
		// The heavy model gives way to the hb model at 1.38 s, earlier than the 1.6 s used by the
		// grounded second swings.
		if (GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time < 1.38f) {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (true);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
		} else {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (true);
		}
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
		GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);

		if (GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time > 0.22f && GetComponent<Animation> () ["shuangchi_kongzhonggongji2"].time < 0.4f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.58f, 3.8f, 5.18f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}
        
	}

	/// <summary>
	/// First part of combo 1: a fast forward lunge, then a hand-off to shuangchi_zuhe1_2 through
	/// this class's state.
	/// </summary>
	private void shuangchi_zuhe1_1 ()
	{
		shuangchiqiehuan = 2;

		GetComponent<Animation> ().CrossFade ("shuangchi_zuhe1_1", 0.158f);        
		GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed = 0.8f * zhuangtai.shijianzanting; 
		if (GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.18f) {
			GetComponent<FjAnimation> ().zhuan ();
		}

		GetComponent<FjAnimation> ().movey = -Time.deltaTime * 5;
		// The 0.2–0.3 s lunge rate is 25.8, so the window covers 25.8 × 0.1 = 2.58 in total
		// whatever the clip speed. The later 0.58–0.66 s window adds only 1.2 × 0.08 ≈ 0.1.
		if (GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > 0.2f && GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.3f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 25.8f * GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed;
		} else if (GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > 0.58f && GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.66f) {
			GetComponent<FjAnimation> ().movez = Time.deltaTime * 1.2f * GetComponent<Animation> () ["shuangchi_zuhe1_1"].speed;
		} else {
			GetComponent<FjAnimation> ().movez = 0;
		}


		// Hands off once the clip is within 1.18 s plus fps.ccyanchi of its end. Unlike
		// shuangchi_attackzhong1, it does not rewind the next clip's time.
		if (GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > GetComponent<Animation> () ["shuangchi_zuhe1_1"].length - 1.18f -fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			state = Hero_Attack.shuangchi_zuhe1_2;
		}
        
		// Both qing models show for the first 0.15 s and the heavy model until 0.86 s; after that
		// the hb model takes over.
		if (GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.86f) {
			if (GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.15f) {
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (true);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (true);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
			} else { 
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (true);
				GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model1.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqing_model2.SetActive (false);
				GetComponent<PersonAttack_nan1> ().wuqishuangchiqinghb_model.SetActive (false);
			}
		} else {
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhong_model.SetActive (false);
			GetComponent<PersonAttack_nan1> ().wuqishuangchizhonghb_model.SetActive (true);
		}



		// The hit window, 0.18–0.35 s, covers the whole 0.2–0.3 s lunge, so the box is active
		// while the character moves fastest.
		if (GetComponent<Animation> () ["shuangchi_zuhe1_1"].time > 0.18f && GetComponent<Animation> () ["shuangchi_zuhe1_1"].time < 0.35f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.8f, 2.8f, 5.8f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}
        
	}
}
