/*
 * Every LateUpdate activates huochairen and moves each assigned fj outfit object on
 * PersonAnimation_nan1 to local position (0,-50,0), with no network flag checked. Because it runs
 * in LateUpdate, the write comes after all Update calls and after animation is applied for the
 * frame. The outfits therefore stay at that offset whatever else moved them.
 */
using UnityEngine;


public class Network_ruqinmoxing : MonoBehaviour {

	public GameObject fj;
	public GameObject huochairen;
	
	void Start () {
	}

	void LateUpdate () {
		
		// SetActive(true) is repeated each frame, so anything that deactivates huochairen is
		// undone by the next LateUpdate.
		huochairen.SetActive(true);
		// The bool test uses Unity's overloaded check, so outfit fields that are unassigned or
		// destroyed are skipped rather than throwing. fj itself and its PersonAnimation_nan1 must
		// exist, or the lookup fails.
		if(fj.GetComponent<PersonAnimation_nan1>().fjshamate){
			fj.GetComponent<PersonAnimation_nan1>().fjshamate.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjyexing){
			fj.GetComponent<PersonAnimation_nan1>().fjyexing.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjziming){
			fj.GetComponent<PersonAnimation_nan1>().fjziming.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjwumian){
			fj.GetComponent<PersonAnimation_nan1>().fjwumian.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjwuxiayi){
			fj.GetComponent<PersonAnimation_nan1>().fjwuxiayi.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjyouhuan){
			fj.GetComponent<PersonAnimation_nan1>().fjyouhuan.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjjunzhuang){
			fj.GetComponent<PersonAnimation_nan1>().fjjunzhuang.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjmeimei){
			fj.GetComponent<PersonAnimation_nan1>().fjmeimei.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjmeimei_dudou){
			fj.GetComponent<PersonAnimation_nan1>().fjmeimei_dudou.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjmeimei_js){
			fj.GetComponent<PersonAnimation_nan1>().fjmeimei_js.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjmeimei_maomi){
			fj.GetComponent<PersonAnimation_nan1>().fjmeimei_maomi.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjdaozhang){
			fj.GetComponent<PersonAnimation_nan1>().fjdaozhang.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjfanghufu){
			fj.GetComponent<PersonAnimation_nan1>().fjfanghufu.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjnvjisi){
			fj.GetComponent<PersonAnimation_nan1>().fjnvjisi.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjxiaoli){
			fj.GetComponent<PersonAnimation_nan1>().fjxiaoli.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjxiaolidudou){
			fj.GetComponent<PersonAnimation_nan1>().fjxiaolidudou.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjdudou){
			fj.GetComponent<PersonAnimation_nan1>().fjdudou.transform.localPosition = new Vector3 (0,-50,0);
		}
		if(fj.GetComponent<PersonAnimation_nan1>().fjmeimei_qipao){
			fj.GetComponent<PersonAnimation_nan1>().fjmeimei_qipao.transform.localPosition = new Vector3 (0,-50,0);
		}
		// Last of the outfit fields. Any other outfit field on PersonAnimation_nan1 is only moved
		// if it gets a matching block here and in Network_ruqin.
		if(fj.GetComponent<PersonAnimation_nan1>().fjmeimei_hushi){
			fj.GetComponent<PersonAnimation_nan1>().fjmeimei_hushi.transform.localPosition = new Vector3 (0,-50,0);
		}
	}
}
