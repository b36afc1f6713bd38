/*
 * Each physics step, this picks and drives one attack routine for its object. It reads the sibling
 * JiankeAnimation state and the stored Hero_Attack value, and uses the playing clip's time to
 * decide several things: the movez and movey values written back to JiankeAnimation, the clip
 * speed scaled by bingdongtime, the shaders on bodycaizhi and jiancaizhi, and when and how large
 * the wuqi BoxCollider is enabled. The state field chains attack1 into attack2 into attack3 when
 * the JiankeCaozuo target, matched by name, is not in its hit state. houkongfan chooses the next
 * state by distance or by a random draw. attack1, attack2, attack3 and fangyu hand control back by
 * setting JiankeAnimation.state to idle near the end of their clip.
 */
using UnityEngine;

public class JiankeAttack : MonoBehaviour {

	/// <summary>
	/// Each value selects exactly one routine in AttackUpdate's switch.
	/// </summary>
	public enum Hero_Attack{
		attack1,attack2,attack3,
	    fangyu,houkongfan
	};
	/// <summary>
	/// Public, and also rewritten by the chaining in attack1, attack2 and houkongfan. Nothing here
	/// resets it after attack3 or fangyu, so the next attack phase runs whichever value it still
	/// holds.
	/// </summary>
	public Hero_Attack state;

	/// <summary>
	/// Its BoxCollider is enabled only inside each routine's listed time windows. It is resized per
	/// routine and put back to 1.5x1x1 whenever it is switched off.
	/// </summary>
	public GameObject wuqi;
	public GameObject dunpai;
	public GameObject bodycaizhi;
	public GameObject jiancaizhi;
	/// <summary>
	/// Starting at attack1 means the first attack phase begins at the start of the chain.
	/// </summary>
	void Start(){
		state=Hero_Attack.attack1;

	}
	/// <summary>
	/// The order matters: the hit check and the bingdongtime check return before anything else
	/// runs, and AttackUpdate runs last so its shader and collider writes win within the same step.
	/// </summary>
	void FixedUpdate(){
		// While hit, only the body shader is restored; no clip is driven and the wuqi collider
		// keeps its current enabled flag.
		if(gameObject.GetComponent<JiankeAnimation>().state==JiankeAnimation.Hero_State.hit){
			bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Bumped Specular_cull");
			return;
		}
		
		// The whole step is skipped only when bingdongtime equals exactly 0.1f. Any other value
		// flows through and multiplies the clip speeds below.
		if(gameObject.GetComponent<JiankeAnimation>().bingdongtime==0.1f){
			return;
		}
		// Outside the attack state the collider returns to its default size and is disabled, so no
		// hit window can carry over into other states.
		if(gameObject.GetComponent<JiankeAnimation>().state!=JiankeAnimation.Hero_State.attack){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1.5f,1f,1f);
			wuqi.GetComponent<BoxCollider>().enabled=false;
			bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Bumped Specular_cull");
		}
		// This runs whether or not an attack is playing, so jiancaizhi keeps the blur shader for
		// as long as state is attack1.
		if(state==Hero_Attack.attack1){
			bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Bumped Specular_cull");
			jiancaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Motion Blur/Diffuse Motion Blur Always");
		}
		else{
			jiancaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Bumped Specular_cull");
		}
		AttackUpdate();
	}

	/// <summary>
	/// Dispatch only happens in JiankeAnimation's attack state. The other states leave the collider
	/// and motion to the checks in FixedUpdate.
	/// </summary>
	void AttackUpdate(){
		if(gameObject.GetComponent<JiankeAnimation>().state==JiankeAnimation.Hero_State.attack){
			switch(state){
			case Hero_Attack.attack1:
				attack1();
				break;
			case Hero_Attack.attack2:
				attack2();
				break;
			case Hero_Attack.attack3:
				attack3();
				break;
			case Hero_Attack.fangyu:
				fangyu();
				break;
			case Hero_Attack.houkongfan:
				houkongfan();
				break;
			}
		}
		
		
	}
	/// <summary>
	/// The clip is cross-faded in every step with a 0.2 s fade. Its time then selects one branch of
	/// the if/else chain. The comparisons are strict, so exact boundary times such as 0.4 fall
	/// through to the final else.
	/// </summary>
	void attack1(){
		gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		// zhuan is called on every step while the clip time is below 3.
		if( gameObject.GetComponent<Animation>()["gongji01"].time<3){
			GetComponent<JiankeAnimation>().zhuan();
		}
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		// The opening 0.4 s plays at half speed with no forward motion. From 0.6 to 1.2 the clip
		// falls to the else branch, which also sets movez to 0.
		if(gameObject.GetComponent<Animation>()["gongji01"].time>0&&gameObject.GetComponent<Animation>()["gongji01"].time<0.4f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*0;
			gameObject.GetComponent<Animation>()["gongji01"].speed=0.5f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji01"].time>0.4f&&gameObject.GetComponent<Animation>()["gongji01"].time<0.6f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*3;
			gameObject.GetComponent<Animation>()["gongji01"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji01"].time>1.2f&&gameObject.GetComponent<Animation>()["gongji01"].time<1.6f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*3;
			gameObject.GetComponent<Animation>()["gongji01"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji01"].time>1.9f&&gameObject.GetComponent<Animation>()["gongji01"].time<2.3f){
			// In the 1.9 to 2.3 window, the chain moves on only if the target's name is one of
			// these four and its component is not in hit. gongji02 is preset to 0.58 so that
			// attack2 picks up from there on the next step. A target with any other name never
			// chains.
			if(gameObject.GetComponent<JiankeCaozuo>().target.name=="fj"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nan1>().state!=PersonAnimation_nan1.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji02"].time=0.58f;
					state=Hero_Attack.attack2;
				}
			}
			else if(gameObject.GetComponent<JiankeCaozuo>().target.name=="lh"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nan2>().state!=PersonAnimation_nan2.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji02"].time=0.58f;
					state=Hero_Attack.attack2;
				}
			}
			else if(gameObject.GetComponent<JiankeCaozuo>().target.name=="welnetro"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nv1>().state!=PersonAnimation_nv1.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji02"].time=0.58f;
					state=Hero_Attack.attack2;
				}
			}
			else if(gameObject.GetComponent<JiankeCaozuo>().target.name=="qy"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nv2>().state!=PersonAnimation_nv2.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji02"].time=0.58f;
					state=Hero_Attack.attack2;
				}
			}
			// Inside Unity's fixed step, Time.deltaTime is the fixed timestep. For example, at
			// 0.02 this gives movez = 0.09 per step.
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*4.5f;
			gameObject.GetComponent<Animation>()["gongji01"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji01"].time>2.3f&&gameObject.GetComponent<Animation>()["gongji01"].time<2.5f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*6;
			gameObject.GetComponent<Animation>()["gongji01"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else{
			GetComponent<JiankeAnimation>().movez=0;
			gameObject.GetComponent<Animation>()["gongji01"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		// The end threshold is the clip length minus 0.1 minus fps.ccyanchi. For example, with a
		// length of 3 and ccyanchi of 0, the state goes idle once time passes 2.9.
		if(gameObject.GetComponent<Animation>()["gongji01"].time>gameObject.GetComponent<Animation>()["gongji01"].length-0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
		// There are five hit windows, each widening the collider to 2.5 along x. This block runs
		// after the end check, so on the last step it can re-enable the collider; FixedUpdate's
		// non-attack branch then disables it on the next step.
		if((gameObject.GetComponent<Animation>()["gongji01"].time>0.4f&&gameObject.GetComponent<Animation>()["gongji01"].time<0.6f)||(
			gameObject.GetComponent<Animation>()["gongji01"].time>0.7f&&gameObject.GetComponent<Animation>()["gongji01"].time<0.9f)||(
				gameObject.GetComponent<Animation>()["gongji01"].time>1.3f&&gameObject.GetComponent<Animation>()["gongji01"].time<1.6f)||(
					gameObject.GetComponent<Animation>()["gongji01"].time>1.8f&&gameObject.GetComponent<Animation>()["gongji01"].time<2f)||(
						gameObject.GetComponent<Animation>()["gongji01"].time>2.3f&&gameObject.GetComponent<Animation>()["gongji01"].time<2.6f)){
							wuqi.GetComponent<BoxCollider>().enabled=true;
							wuqi.GetComponent<BoxCollider>().size=new Vector3(2.5f,1f,1f);
		}
		else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1.5f,1f,1f);
		}
	}
	/// <summary>
	/// When chained from attack1, the clip starts at 0.58 and holds still until 1, then rises
	/// toward the target between 1.4 and 2.2 and slams down from 2.2 to 2.4.
	/// </summary>
	void attack2(){
		gameObject.GetComponent<Animation>().CrossFade("gongji02" , 0.2f );
		if(gameObject.GetComponent<Animation>()["gongji02"].time<1.6f){
			GetComponent<JiankeAnimation>().zhuan();
		}
		// In the 0 to 1 window there is no forward motion and a steady downward movey.
		if(gameObject.GetComponent<Animation>()["gongji02"].time>0&&gameObject.GetComponent<Animation>()["gongji02"].time<1f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*0;
			GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>1.4f&&gameObject.GetComponent<Animation>()["gongji02"].time<1.6f){
			// From 1.4 s the body gets the blur shader, and the x and z coordinates are pulled
			// toward the target. At a timestep of 0.02 and a factor of 4, each step closes 8% of
			// the remaining gap. y is left to movey.
			bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Motion Blur/Diffuse Motion Blur Always");
			gameObject.transform.position=new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<JiankeCaozuo>().target.position.x,Time.deltaTime*4),gameObject.transform.position.y, Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<JiankeCaozuo>().target.position.z,Time.deltaTime*4));
			// The upward movey shrinks window by window: 11, 8, 6, 4, 2, then 0 multiples of the
			// timestep. The lift therefore fades out before the drop.
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*11;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>1.6f&&gameObject.GetComponent<Animation>()["gongji02"].time<1.7f){
			gameObject.transform.position=new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<JiankeCaozuo>().target.position.x,Time.deltaTime*3),gameObject.transform.position.y, Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<JiankeCaozuo>().target.position.z,Time.deltaTime*3));
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*8;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>1.7f&&gameObject.GetComponent<Animation>()["gongji02"].time<1.8f){
			gameObject.transform.position=new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<JiankeCaozuo>().target.position.x,Time.deltaTime*3),gameObject.transform.position.y, Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<JiankeCaozuo>().target.position.z,Time.deltaTime*3));
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*6;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>1.8f&&gameObject.GetComponent<Animation>()["gongji02"].time<1.9f){
			gameObject.transform.position=new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<JiankeCaozuo>().target.position.x,Time.deltaTime*2),gameObject.transform.position.y, Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<JiankeCaozuo>().target.position.z,Time.deltaTime*2));
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*4;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>1.9f&&gameObject.GetComponent<Animation>()["gongji02"].time<2.1f){
			// In this window x uses a factor of 2 and z a factor of 3, so the two axes close at
			// different rates.
			gameObject.transform.position=new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<JiankeCaozuo>().target.position.x,Time.deltaTime*2),gameObject.transform.position.y, Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<JiankeCaozuo>().target.position.z,Time.deltaTime*3));
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*2;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>2.1f&&gameObject.GetComponent<Animation>()["gongji02"].time<2.2f){
			// Here z is pulled at a factor of 8 while x stays at 2.
			gameObject.transform.position=new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<JiankeCaozuo>().target.position.x,Time.deltaTime*2),gameObject.transform.position.y, Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<JiankeCaozuo>().target.position.z,Time.deltaTime*8));
			GetComponent<JiankeAnimation>().movey=Time.deltaTime*0;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>2.2f&&gameObject.GetComponent<Animation>()["gongji02"].time<2.4f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*0;
			// A downward movey of 45 times the timestep is the drop, and it lines up with the
			// 6x6x6 collider window that opens at 2.2.
			GetComponent<JiankeAnimation>().movey=-Time.deltaTime*45;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji02"].time>2.4f&&gameObject.GetComponent<Animation>()["gongji02"].time<2.5f){
			// This branch writes no movez, movey or clip speed. It only restores the body shader
			// and may chain to attack3 with gongji03 preset to 1.5, using the same four-name
			// target check as attack1.
			bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Bumped Specular_cull");
			if(gameObject.GetComponent<JiankeCaozuo>().target.name=="fj"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nan1>().state!=PersonAnimation_nan1.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji03"].time=1.5f;
					state=Hero_Attack.attack3;
				}
			}
			else if(gameObject.GetComponent<JiankeCaozuo>().target.name=="lh"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nan2>().state!=PersonAnimation_nan2.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji03"].time=1.5f;
					state=Hero_Attack.attack3;
				}
			}
			else if(gameObject.GetComponent<JiankeCaozuo>().target.name=="welnetro"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nv1>().state!=PersonAnimation_nv1.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji03"].time=1.5f;
					state=Hero_Attack.attack3;
				}
			}
			else if(gameObject.GetComponent<JiankeCaozuo>().target.name=="qy"){
				if(gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<PersonAnimation_nv2>().state!=PersonAnimation_nv2.Hero_State.hit){
					gameObject.GetComponent<Animation>()["gongji03"].time=1.5f;
					state=Hero_Attack.attack3;
				}
			}
		}
		else{
			// The else branch also covers 1 to 1.4 and every exact boundary time. Each of these
			// sets movez to 0 with a light downward movey.
			GetComponent<JiankeAnimation>().movez=0;
			GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
			gameObject.GetComponent<Animation>()["gongji02"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		if(gameObject.GetComponent<Animation>()["gongji02"].time>gameObject.GetComponent<Animation>()["gongji02"].length-0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
		// The 6x6x6 box stays active from 2.2 to 2.5, which covers both the slam and the chaining
		// window.
		if(gameObject.GetComponent<Animation>()["gongji02"].time>2.2f&&gameObject.GetComponent<Animation>()["gongji02"].time<2.5f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(6f,6f,6f);
		}
		else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1.5f,1f,1f);
		}
	}
	/// <summary>
	/// When chained, the clip starts at 1.5, so about 0.5 s of standing still comes before the 2.1
	/// to 2.5 dash. zhuan runs until 2.1, so facing locks just as the dash begins.
	/// </summary>
	void attack3(){
		gameObject.GetComponent<Animation>().CrossFade("gongji03" , 0.2f );
		if(gameObject.GetComponent<Animation>()["gongji03"].time<2.1f){
			GetComponent<JiankeAnimation>().zhuan();
		}
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		// From 2.0 to 2.1 neither of the first two windows matches, so the else branch runs and
		// restores the body shader.
		if(gameObject.GetComponent<Animation>()["gongji03"].time>0&&gameObject.GetComponent<Animation>()["gongji03"].time<2f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*0;
			gameObject.GetComponent<Animation>()["gongji03"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation>()["gongji03"].time>2.1f&&gameObject.GetComponent<Animation>()["gongji03"].time<2.5f){
			bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Motion Blur/Diffuse Motion Blur Always");
			// The dash moves 16 times the timestep forward per step, which is 0.32 at 0.02.
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*16;
			gameObject.GetComponent<Animation>()["gongji03"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else{
			bodycaizhi.GetComponent<SkinnedMeshRenderer>().material.shader=Shader.Find ("Bumped Specular_cull");
			GetComponent<JiankeAnimation>().movez=0;
			gameObject.GetComponent<Animation>()["gongji03"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		// The end check sets idle but leaves the collider to the block below. State is never
		// changed here, so it stays attack3.
		if(gameObject.GetComponent<Animation>()["gongji03"].time>gameObject.GetComponent<Animation>()["gongji03"].length-0.1f-fps.ccyanchi){
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
		if(gameObject.GetComponent<Animation>()["gongji03"].time>2.1f&&gameObject.GetComponent<Animation>()["gongji03"].time<2.5f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			// A 3x3x3 box covers the dash window only.
			wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,3f,3f);
		}
		else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1.5f,1f,1f);
		}
	}
	/// <summary>
	/// The object moves backward (negative movez) for the first 1.1 s and sinks only gently for the
	/// first 0.8 s. The wuqi collider is never touched here.
	/// </summary>
	void houkongfan(){
		gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo" , 0.2f );
		if(gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time<0.2f){
			GetComponent<JiankeAnimation>().zhuan();
		}
		if(gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time>0&&gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time<0.8f){
			GetComponent<JiankeAnimation>().movey=-Time.deltaTime*1;
		}
		else{
			GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		}
		if(gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time>0&&gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time<1.1f){
			GetComponent<JiankeAnimation>().movez=Time.deltaTime*(-4);
			gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		else{
			GetComponent<JiankeAnimation>().movez=0;
			gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		}
		// This threshold sits 0.45 s before the end, earlier than the other routines.
		// JiankeAnimation.state is not set to idle, so the next step runs the chosen routine and
		// the attack continues.
		if(gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time>gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length-0.45f-fps.ccyanchi){
			// Within 3 units of the target, the next routine is attack1, with no clip time preset.
			if(Vector3.Distance(gameObject.transform.position,gameObject.GetComponent<JiankeCaozuo>().target.position)<3){
				state=Hero_Attack.attack1;
			}
			else if(Random.Range(0,10)<5){
				state=Hero_Attack.attack2;
				gameObject.GetComponent<Animation>()["gongji02"].time=1f;
			}
			else{
				state=Hero_Attack.attack3;
				gameObject.GetComponent<Animation>()["gongji03"].time=1.8f;
			}
			
		}
		
	}
	/// <summary>
	/// fangyu keeps the object in place with a downward movey, turns via zhuan only in the first
	/// 0.2 s, and goes idle near the clip end. It never touches the collider or the state field.
	/// </summary>
	void fangyu(){
		gameObject.GetComponent<Animation>().CrossFade("fangyu" , 0.2f );
		if(gameObject.GetComponent<Animation>()["fangyu"].time<0.2f){
			GetComponent<JiankeAnimation>().zhuan();
		}
		GetComponent<JiankeAnimation>().movey=-Time.deltaTime*5;
		GetComponent<JiankeAnimation>().movez=0;
		gameObject.GetComponent<Animation>()["fangyu"].speed=1f*gameObject.GetComponent<JiankeAnimation>().bingdongtime;
		if(gameObject.GetComponent<Animation>()["fangyu"].time>gameObject.GetComponent<Animation>()["fangyu"].length-0.1f-fps.ccyanchi){
			gameObject.GetComponent<JiankeAnimation>().state=JiankeAnimation.Hero_State.idle;
		}
	}
	void Lookat_Target(){

	}
}
