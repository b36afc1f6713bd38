/*
 * Shows one of four scene sets picked by keys 1–4 and slowly turns the object about world Y in
 * random bursts. Update stores the choice in numcc, which is public and can also be preset. Every
 * frame it then reactivates that set's meimei, yinyue and dimian objects and deactivates the rest,
 * so anything else that toggles them is overridden on the next frame.
 */
using UnityEngine;

public class neiyixiu : MonoBehaviour {
	public int numcc;
	public GameObject meimei1;
	public GameObject meimei2;
	public GameObject meimei3;
	public GameObject meimei4;
	public GameObject shitou;
	public GameObject yinyue1;
	public GameObject yinyue2;
	public GameObject yinyue3;
	public GameObject yinyue4;
	public GameObject dimian1;
	public GameObject dimian2;
	public GameObject dimian3;
	public GameObject youjiaohuai;
	public GameObject youshou;
	public GameObject zuoshou;
	int yansenum;
	public Material dudoucaizhi;
	public Texture dudou1;
	public Texture dudou2;
	public Texture dudou3;
	public Material xiezicaizhi;
	public Texture xiezi1;
	public Texture xiezi2;
	public Texture xiezi3;
	public Material jiangshicaizhi;
	public Texture jiangshi1;
	public Texture jiangshi2;
	public Texture jiangshi3;
	public Material xiezijscaizhi;
	public Texture xiezijs1;
	public Texture xiezijs2;
	public Texture xiezijs3;
	float timecc;
	void Start () {
	}
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Alpha1)) {
			numcc = 0;
		}
		if (Input.GetKeyDown (KeyCode.Alpha2)) {
			numcc = 1;
		}
		if (Input.GetKeyDown (KeyCode.Alpha3)) {
			numcc = 2;
		}
		if (Input.GetKeyDown (KeyCode.Alpha4)) {
			numcc = 3;
		}
		// Random.Range with int arguments yields 1–9, so timecc grows at 0.8–7.2 per second,
		// re-rolled each frame; the object turns 0.5° per frame while timecc is below 1, then
		// idles until it passes 3 and restarts from 0.
		timecc += Time.deltaTime * Random.Range (1, 10)*(0.8f);
		if (timecc < 1) {
			gameObject.transform.eulerAngles += new Vector3(0, 0.5f, 0);
		}
	
		
		if (timecc > 3) {
			timecc=0;
		}
		if (numcc == 0) {
		
			meimei1.SetActive (true);
			// shitou is optional, and each branch tests it before toggling it.
			if(shitou){
			shitou.SetActive (true);
			}
			yinyue1.SetActive (true);
			dimian1.SetActive (true);
			meimei2.SetActive (false);
			yinyue2.SetActive (false);
			meimei3.SetActive (false);
			yinyue3.SetActive (false);
			meimei4.SetActive (false);
			yinyue4.SetActive (false);		
			dimian2.SetActive (false);
			dimian3.SetActive (false);
		} else if (numcc == 1) {
			
			meimei2.SetActive (true);
			yinyue2.SetActive (true);
			dimian2.SetActive (true);
			meimei1.SetActive (false);
			if(shitou){
				shitou.SetActive (false);
			}
			yinyue1.SetActive (false);
			meimei3.SetActive (false);
			yinyue3.SetActive (false);
			meimei4.SetActive (false);
			yinyue4.SetActive (false);	
			dimian1.SetActive (false);
			dimian3.SetActive (false);
			// Only set 1 poses the hands, and they keep this pose after a switch to another set.
			youshou.transform.localEulerAngles=new Vector3(74.58f,31,9.7f);
			zuoshou.transform.localEulerAngles=new Vector3(-25.7f,19.276f,-60);
		} else if (numcc == 2) {
			
			meimei3.SetActive (true);
			yinyue3.SetActive (true);
			dimian3.SetActive (true);
			meimei1.SetActive (false);
			if(shitou){
				shitou.SetActive (false);
			}
			yinyue1.SetActive (false);
			meimei2.SetActive (false);
			yinyue2.SetActive (false);
			meimei4.SetActive (false);
			yinyue4.SetActive (false);
			dimian2.SetActive (false);
			dimian1.SetActive (false);
		} else if (numcc == 3) {
		
			meimei4.SetActive (true);
			yinyue4.SetActive (true);
			// Set 3 reuses dimian3 as its ground, so sets 2 and 3 share it.
			dimian3.SetActive (true);
			meimei1.SetActive (false);
			if(shitou){
				shitou.SetActive (false);
			}
			yinyue1.SetActive (false);
			meimei2.SetActive (false);
			yinyue2.SetActive (false);
			meimei3.SetActive (false);
			yinyue3.SetActive (false);		
			dimian2.SetActive (false);
			dimian1.SetActive (false);
		}
	}
}
