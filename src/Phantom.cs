/*
 * Shows fading ghost copies of MainModel by reusing up to four prebuilt phantom objects (slots A
 * to D) in turn. Phantom_Start copies the main model's current animation pose into the next slot,
 * places it and sets its strength. Update holds each active slot for its keep time, then lowers
 * the strength to zero, writing it as _Alpha and _GlowStrength on that slot's material and
 * deactivating the slot at zero. Start must run before Phantom_Start, because it caches the
 * materials and detaches and hides the phantoms.
 */
using UnityEngine;

public class Phantom : MonoBehaviour {

	public GameObject MainModel;

	/// <summary>
	/// Slot used by the next Phantom_Start; it advances after each call and wraps at maxNum.
	/// </summary>
	private int num;
	/// <summary>
	/// Number of slots in the rotation: 4 gives A, B, C, D, A and 3 gives A, B, C, A. Use 3 when
	/// Phantom_04 is left unassigned, a case Start and Phantom_Stop allow for.
	/// </summary>
	public int maxNum = 4;

	//------A-------
	public GameObject Phantom_01;

	private Material M_A_01;

	private bool A_working;

	/// <summary>
	/// Strength of slot A; the shader values are the base values times this.
	/// </summary>
	private float A_magni = 1;
	/// <summary>
	/// Time at which slot A stops holding and starts fading; it stays Infinity until the slot is
	/// first started.
	/// </summary>
	private float A_keepTime = Mathf.Infinity;
	private float A_fadespeed;
	//---------------------------

	//------B-------
	public GameObject Phantom_02;

	private Material M_B_01;

	private bool B_working;

	private float B_magni = 1;
	private float B_keepTime = Mathf.Infinity;
	private float B_fadespeed;
	//---------------------------

	//------C-------
	public GameObject Phantom_03;

	private Material M_C_01;

	private bool C_working;

	private float C_magni = 1;
	private float C_keepTime = Mathf.Infinity;
	private float C_fadespeed;
	//---------------------------

	//------D-------
	public GameObject Phantom_04;

	private Material M_D_01;

	private bool D_working;

	private float D_magni = 1;
	private float D_keepTime = Mathf.Infinity;
	private float D_fadespeed;
	//---------------------------

	public float base_Alpha_01 = 0.5f;
	public float base_glow_01 = 0.25f;
	public float base_glow_02 = 0.25f;

	void Start(){
		// Reading .material gives each phantom its own material instance, so fading one slot
		// leaves the other slots and the shared asset unchanged.
		M_A_01 = Phantom_01.GetComponentInChildren<SkinnedMeshRenderer>().material;
		M_B_01 = Phantom_02.GetComponentInChildren<SkinnedMeshRenderer>().material;
		M_C_01 = Phantom_03.GetComponentInChildren<SkinnedMeshRenderer>().material;
		if(Phantom_04){
			M_D_01 = Phantom_04.GetComponentInChildren<SkinnedMeshRenderer>().material;
		}
		Phantom_01.SetActive(false);
		Phantom_02.SetActive(false);
		Phantom_03.SetActive(false);
		if(Phantom_04){
			Phantom_04.SetActive(false);
		}

		// Detached so that a phantom stays where it was placed instead of following this object;
		// ApplyOffset may reparent it later.
		Phantom_01.transform.parent = null;
		Phantom_02.transform.parent = null;
		Phantom_03.transform.parent = null;
		if(Phantom_04){
			Phantom_04.transform.parent = null;
		}
			
	}

	/// <summary>
	/// Hides every phantom when this component is disabled, so no ghosts are left in the scene.
	/// </summary>
	void OnDisable(){
		Phantom_Stop();
	}

	void Update () {

		// A slot still in its hold time skips only its own fading this frame; later slots still
		// fade.
		if(A_working && Time.time >= A_keepTime){
			if(Time.time < A_keepTime){
				return;
			}

			// The fade is linear. With baseMagani 1 and fadeTime 0.5, fadespeed is 2, so alpha
			// drops from the default 0.5 to 0 over half a second after the hold.
			A_magni -= A_fadespeed * Time.deltaTime;
			if(A_magni <= 0){
				A_magni = 0;
				Phantom_01.SetActive(false);
				A_working = false;
			}

			A_apply(A_magni);
		}

		if(B_working && Time.time >= B_keepTime){
			if(Time.time < B_keepTime){
				return;
			}

			B_magni -= B_fadespeed * Time.deltaTime;
			if(B_magni <= 0){
				B_magni = 0;
				Phantom_02.SetActive(false);
				B_working = false;
			}

			B_apply(B_magni);
		}

		if(C_working && Time.time >= C_keepTime){
			if(Time.time < C_keepTime){
				return;
			}

			C_magni -= C_fadespeed * Time.deltaTime;
			if(C_magni <= 0){
				C_magni = 0;
				Phantom_03.SetActive(false);
				C_working = false;
			}

			C_apply(C_magni);
		}

		if(D_working && Time.time >= D_keepTime){
			if(Time.time < D_keepTime){
				return;
			}

			D_magni -= D_fadespeed * Time.deltaTime;
			if(D_magni <= 0){
				D_magni = 0;
				Phantom_04.SetActive(false);
				D_working = false;
			}

			D_apply(D_magni);
		}

	}

	/// <summary>
	/// aniName must exist on both MainModel's Animation and the slot's phantom. If MainModel is not
	/// playing it, the phantom starts from time 0.
	/// </summary>
	public void Phantom_Start(string aniName,float keepTime,float fadeTime,float baseMagani,bool willStop,bool willParent,Vector3 DistanceOffset,float aniTimeOffset){
		float t = 0;

		if(MainModel.GetComponent<Animation>().IsPlaying(aniName)){
			t = MainModel.GetComponent<Animation>()[aniName].time;
			// aniTimeOffset counts frames of at most 0.02 s each. An offset of 2 at deltaTime
			// 0.0167 moves the pose back about 0.033 s, while at deltaTime 0.05 it moves back 0.04
			// s.
			if(Time.deltaTime > 0.02f){
				t = t - aniTimeOffset * 0.02f;
			}else{
				t = t - aniTimeOffset * Time.deltaTime;
			}

		}

		// A slot that is still fading restarts from full strength when its turn comes again.
		switch(num){
		case 0:
			A_start(aniName,t,keepTime,fadeTime,baseMagani,willStop);
			ApplyOffset(Phantom_01.transform,willParent,DistanceOffset);
			break;
		case 1:
			B_start(aniName,t,keepTime,fadeTime,baseMagani,willStop);
			ApplyOffset(Phantom_02.transform,willParent,DistanceOffset);
			break;
		case 2:
			C_start(aniName,t,keepTime,fadeTime,baseMagani,willStop);
			ApplyOffset(Phantom_03.transform,willParent,DistanceOffset);
			break;
		case 3:
			D_start(aniName,t,keepTime,fadeTime,baseMagani,willStop);
			ApplyOffset(Phantom_04.transform,willParent,DistanceOffset);
			break;
		}


		if(num == maxNum-1){
			num = 0;
		}else{
			num ++;
		}

	}

	public void Phantom_Stop(){
		if(Phantom_01){
			Phantom_01.GetComponent<Animation>().Stop();
			Phantom_01.SetActive(false);
		}
		if(Phantom_02){
			Phantom_02.GetComponent<Animation>().Stop();
			Phantom_02.SetActive(false);
		}
		if(Phantom_03){
			Phantom_03.GetComponent<Animation>().Stop();
			Phantom_03.SetActive(false);
		}
		if(Phantom_04){
			Phantom_04.GetComponent<Animation>().Stop();
			Phantom_04.SetActive(false);
		}
		
	}

	private void A_start(string aniName,float aniTime,float keepTime,float fadeTime,float baseMagani,bool stop){
		Phantom_01.SetActive(true);
		Phantom_01.GetComponent<Animation>().Stop();
		Phantom_01.GetComponent<Animation>().Play(aniName,PlayMode.StopAll);
		// Setting the time after Play makes the phantom take the main model's pose. willStop
		// freezes it there with speed 0; otherwise it keeps playing at the main model's speed.
		Phantom_01.GetComponent<Animation>()[aniName].time = aniTime;
		if(stop){
			Phantom_01.GetComponent<Animation>()[aniName].speed = 0;
		}else{
			Phantom_01.GetComponent<Animation>()[aniName].speed = MainModel.GetComponent<Animation>()[aniName].speed;
		}


		A_magni = 1 * baseMagani;
		A_keepTime = Time.time + keepTime;
		// fadespeed comes from the starting strength, so any baseMagani fades out in exactly
		// fadeTime. A fadeTime of 0 gives an infinite speed, so the slot vanishes on its first
		// fading frame.
		A_fadespeed = A_magni / fadeTime;
		A_apply(A_magni);
		A_working = true;
	}

	/// <summary>
	/// Alpha and glow scale together with a; slots B to D use the same base_Alpha_01 and
	/// base_glow_01.
	/// </summary>
	private void A_apply(float a){
		M_A_01.SetFloat("_Alpha",base_Alpha_01 * a);
		M_A_01.SetFloat("_GlowStrength",base_glow_01 * a);
	}

	private void A_stop(){
		M_A_01.SetFloat("_Alpha",0);
		M_A_01.SetFloat("_GlowStrength",0);
		Phantom_01.SetActive(false);
		A_working = false;
	}

	private void B_start(string aniName,float aniTime,float keepTime,float fadeTime,float baseMagani,bool stop){
		Phantom_02.SetActive(true);
		Phantom_02.GetComponent<Animation>().Stop();
		Phantom_02.GetComponent<Animation>().Play(aniName,PlayMode.StopAll);
		Phantom_02.GetComponent<Animation>()[aniName].time = aniTime;
		if(stop){
			Phantom_02.GetComponent<Animation>()[aniName].speed = 0;
		}else{
			Phantom_02.GetComponent<Animation>()[aniName].speed = MainModel.GetComponent<Animation>()[aniName].speed;
		}
		

		B_magni = 1 * baseMagani;
		B_keepTime = Time.time + keepTime;
		B_fadespeed = B_magni / fadeTime;
		B_apply(B_magni);
		B_working = true;
	}

	private void B_apply(float a){
		M_B_01.SetFloat("_Alpha",base_Alpha_01 * a);
		M_B_01.SetFloat("_GlowStrength",base_glow_01 * a);
	}

	private void B_stop(){
		M_B_01.SetFloat("_Alpha",0);
		M_B_01.SetFloat("_GlowStrength",0);
	}

	private void C_start(string aniName,float aniTime,float keepTime,float fadeTime,float baseMagani,bool stop){
		Phantom_03.SetActive(true);
		Phantom_03.GetComponent<Animation>().Stop();
		Phantom_03.GetComponent<Animation>().Play(aniName,PlayMode.StopAll);
		Phantom_03.GetComponent<Animation>()[aniName].time = aniTime;
		if(stop){
			Phantom_03.GetComponent<Animation>()[aniName].speed = 0;
		}else{
			Phantom_03.GetComponent<Animation>()[aniName].speed = MainModel.GetComponent<Animation>()[aniName].speed;
		}


		C_magni = 1 * baseMagani;
		C_keepTime = Time.time + keepTime;
		C_fadespeed = C_magni / fadeTime;
		C_apply(C_magni);
		C_working = true;
	}

	private void C_apply(float a){
		M_C_01.SetFloat("_Alpha",base_Alpha_01 * a);
		M_C_01.SetFloat("_GlowStrength",base_glow_01 * a);
	}

	private void C_stop(){
		M_C_01.SetFloat("_Alpha",0);
		M_C_01.SetFloat("_GlowStrength",0);
	}

	private void D_start(string aniName,float aniTime,float keepTime,float fadeTime,float baseMagani,bool stop){
		Phantom_04.SetActive(true);
		Phantom_04.GetComponent<Animation>().Stop();
		Phantom_04.GetComponent<Animation>().Play(aniName,PlayMode.StopAll);
		Phantom_04.GetComponent<Animation>()[aniName].time = aniTime;
		if(stop){
			Phantom_04.GetComponent<Animation>()[aniName].speed = 0;
		}else{
			Phantom_04.GetComponent<Animation>()[aniName].speed = MainModel.GetComponent<Animation>()[aniName].speed;
		}


		D_magni = 1 * baseMagani;
		D_keepTime = Time.time + keepTime;
		D_fadespeed = D_magni / fadeTime;
		D_apply(D_magni);
		D_working = true;
	}

	private void D_apply(float a){
		M_D_01.SetFloat("_Alpha",base_Alpha_01 * a);
		M_D_01.SetFloat("_GlowStrength",base_glow_01 * a);
	}

	private void D_stop(){
		M_D_01.SetFloat("_Alpha",0);
		M_D_01.SetFloat("_GlowStrength",0);
	}

	/// <summary>
	/// Without parenting, the phantom is left in world space at MainModel's position and rotation.
	/// With parenting, it becomes MainModel's child with zero local rotation, sitting at
	/// MainModel's position when offset is zero and at that local offset otherwise.
	/// </summary>
	private void ApplyOffset(Transform ori,bool parent ,Vector3 offset){
		if(!parent){
			ori.transform.parent = null;
			ori.transform.position = MainModel.transform.position;
			ori.transform.rotation = MainModel.transform.rotation;
		}else{
			ori.transform.parent = MainModel.transform;
			ori.transform.localEulerAngles = Vector3.zero;
			if(offset == Vector3.zero){
				ori.transform.position = MainModel.transform.position;
			}else{
				ori.localPosition = offset;
			}
		}
	}
}
