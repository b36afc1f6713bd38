/*
 * Each LateUpdate copies the invader flag from NetMgr's sync data into a static field and branches
 * on it. While the flag is false, an inactive fuqin_wanjia is parked far away and a timer counts
 * how long it stays inactive. That timer enables a UI entry button in one time window and disables
 * it once the object is active again. While the flag is true, the yadianna_guanqia script is
 * disabled, fuqin_wanjia is destroyed, and two objects are activated. In the same branch, every
 * assigned fj outfit object on PersonAnimation_nan1 is pushed to local (0,-50,0).
 */
using UnityEngine;
using ralretix;
using UnityStandardAssets.ImageEffects;

public class Network_ruqin : MonoBehaviour {

	/// <summary>
	/// Static, so every instance writes the same value each frame and other scripts can read it
	/// without a reference.
	/// </summary>
	public static bool ruqinpd= false;
	public GameObject fj;
	public GameObject huochairen;
	public GameObject yadianna_guanqia;
	/// <summary>
	/// Seconds that fuqin_wanjia has been inactive; reset to zero only when it becomes active
	/// again.
	/// </summary>
	private float meiren_ruqintime;
	public GameObject fuqin_wanjia;
	public GameObject guai_xuegong_1;
	
	void Start () {
	}

	void LateUpdate () {
		ruqinpd = NetMgr.Instance.dataForSyncPlayer.isInvader;
		

		if(!ruqinpd){
			
			if(!fuqin_wanjia.activeSelf){
				
				fuqin_wanjia.transform.position = new Vector3(8888,8888,8888);

				meiren_ruqintime += Time.deltaTime;
				
				// This fires on every frame inside the window, not once. At 60 fps the timer
				// crosses 2 after about 120 frames, and the call repeats for roughly 95 frames
				// until 3.58. Past that the timer keeps growing but makes no more calls.
				if(meiren_ruqintime>2&&meiren_ruqintime<3.58f){
					UI_netGame.Instance.Btn_EnableEnterWhenInGame();
				}
			}else{
				
				// The nonzero check makes the disable call happen once per return to active,
				// instead of on every frame.
				if(meiren_ruqintime != 0f)
				{
					UI_netGame.Instance.Btn_NotEnableEnterWhenInGame();
					meiren_ruqintime = 0f;
				}
			}
		}

		if(ruqinpd){
			
			yadianna_guanqia.GetComponent<yadianna_guanqia>().enabled = false;

			// Unity's object bool check is false once the destroy has taken effect, so later
			// frames skip the call.
			if(fuqin_wanjia){
				Destroy(fuqin_wanjia);
			}
			
			guai_xuegong_1.SetActive(true);
			
			huochairen.SetActive(true);
			// Each outfit field is tested with Unity's object bool check, so unassigned ones are
			// skipped. The same position is rewritten every frame, overriding any other change to
			// it.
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
			if(fj.GetComponent<PersonAnimation_nan1>().fjmeimei_hushi){
				fj.GetComponent<PersonAnimation_nan1>().fjmeimei_hushi.transform.localPosition = new Vector3 (0,-50,0);
			}
		}
	}
}
