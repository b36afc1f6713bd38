/*
 * Pulses a rim glow on moxing until a qualifying object enters the trigger, and then fires once.
 * When it fires it plays its animation and sound, shows pengzhuang, makes fu's collider a trigger
 * and its rigidbody kinematic, and destroys itself 5 seconds later. Trigger entries are ignored
 * until the component has updated for 1.18 seconds.
 */
using UnityEngine;

public class jiguan_bushoujia : MonoBehaviour {
	public GameObject fu;
	public GameObject tishi;
	public GameObject pengzhuang;

	private float timecc;
	private float r;
	private float timepd;
	private float timeyouhua;
	private float timecd;

	private bool pd;
	public GameObject moxing;

	public bool wanjiapd;

	private Color gaoliang = new Color(0f,0f,0f,1f);

	// Use this for initialization
	void Start () {
		// Random.Range(0,20) yields 0 to 19, so the starting phase is 0 to 1.9.
		timecc = Random.Range(0,20)*0.1f;
	}

	// Update is called once per frame
	void Update () {

		timecd += Time.deltaTime;

		// At 60 fps timepd passes 1 every 6 frames and each step adds 0.05 to timecc, so the
		// 0-to-2 pulse takes 40 steps, about 4 seconds.
		timepd+=Time.deltaTime*12f;
		if(timepd>1f){
			timepd=0;
			timecc+=Time.deltaTime*3f;
			if(timecc>0&&timecc<1){
				r=Mathf.Lerp(r,0.88f,Time.deltaTime*3f*3f);
			}
			else if(timecc>=1&&timecc<2){
				r=Mathf.Lerp(r,0.2f,Time.deltaTime*3f*3f);
			}
			else{
				timecc=0f;
			}

			gaoliang=new Color(r,r,r,1f);
			if(moxing){
				// Materials 1 to 3 are indexed directly, so moxing needs at least four materials.
				moxing.GetComponent<SkinnedMeshRenderer>().materials[1].SetColor("_RimColor",gaoliang);
				moxing.GetComponent<SkinnedMeshRenderer>().materials[2].SetColor("_RimColor",gaoliang);
				moxing.GetComponent<SkinnedMeshRenderer>().materials[3].SetColor("_RimColor",gaoliang);
			}

		}
		if (pd) {
			timeyouhua += Time.deltaTime;
			if (timeyouhua > 5f) {
				this.enabled = false;
				Destroy (this.gameObject);
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (timecd > 1.18f) {
			if (!pd) {
				if (other.gameObject.name == "fj" || other.gameObject.name == "fj_wanjia(Clone)" || other.gameObject.GetComponent<XlxCaozuo> () || other.gameObject.GetComponent<ZlxCaozuo> () || other.gameObject.GetComponent<GarrovelCaozuo> () || other.gameObject.GetComponent<TaldenixCaozuo> () || other.gameObject.GetComponent<BTaldenixCaozuo> () || other.gameObject.GetComponent<GouCaozuo> () || other.gameObject.GetComponent<BGouCaozuo> () || other.gameObject.GetComponent<ShixueCaozuo> () || other.gameObject.GetComponent<TorveroCaozuo> () || other.gameObject.GetComponent<HfCaozuo> () || other.gameObject.GetComponent<FjCaozuo> ()) {
					
					// With wanjiapd set, the fj_wanjia(Clone) object is skipped and the object
					// stays armed. Otherwise that object adds 1 to achievement 10009.
					if (wanjiapd) {
						if (other.gameObject.name == "fj_wanjia(Clone)") {
							return;
						}
					}
					else {
						if(other.gameObject.name == "fj_wanjia(Clone)"){
							ralretix.Achievement.IncreaseCurrent (10009, 1, true);
						}
					}
					
					// Setting pd makes this branch run only once and starts the 5-second countdown
					// to destruction in Update.
					pd=true;
					if(fu){
						fu.GetComponent<BoxCollider>().isTrigger=true;
						fu.GetComponent<Rigidbody>().isKinematic=true;
					}
					
					if(tishi){
						tishi.SetActive(false);
					}
					
					GetComponent<Animation> ().Play ("Arm_Bear_trap|Empty_Attack");
					pengzhuang.SetActive (true);
					GetComponent<AudioSource> ().Play ();
					GetComponent<BoxCollider> ().enabled = false;
					
					if(moxing){
						moxing.GetComponent<SkinnedMeshRenderer>().materials[1].SetColor("_RimColor",new Color(0f,0f,0f,0f));
						moxing.GetComponent<SkinnedMeshRenderer>().materials[2].SetColor("_RimColor",new Color(0f,0f,0f,0f));
						moxing.GetComponent<SkinnedMeshRenderer>().materials[3].SetColor("_RimColor",new Color(0f,0f,0f,0f));
					}
				}
			}
		}
	}

}
