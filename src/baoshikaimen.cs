/*
 * Opens a door once every socket in baoshidizuo shows its gem. After a delay it can spawn a boss,
 * then raises the door with sound, camera shake and dust, and finally hides itself. Update picks
 * the active player model from the weapon state, runs the delay timer and moves the door.
 */
using UnityEngine;

public class baoshikaimen : MonoBehaviour {
public float gaoducc=7f;
public GameObject fj;
GameObject fj_obj;
GameObject fl_obj;

public  GameObject men;
public  GameObject chentu;
public GameObject tuimenxjupdate;
public GameObject kaimenxjupdate;
public GameObject huanyuanxjupdate;
private float gaodu;
public GameObject[] baoshidizuo;
private bool kaimen;
public bool menmove;
private bool jinrufanwei;
public GameObject qteanniu;
public GameObject duihuatishi;
private int duihuanum;
private int uipd;
void Start () {
	if (fj == null) {
fj=GameObject.Find("fj");//找fj
}
if(fj.GetComponent<PersonAttack_nan1>().fangli_model){
fj_obj = fj;
fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
}else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model){
fl_obj = fj;
fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
}
						this.gameObject.GetComponent<Renderer>().enabled=false;
						// The door's target height is relative to its starting local y; with the
						// door at y=1 and gaoducc=7 it stops at 8.
						gaodu=men.transform.localPosition.y+gaoducc;

	}
	
					private float yanchitime;
public  GameObject shuaboss;
public  GameObject bossobj;
					private float destime;
					void Update () {

if (zhuangtai.fjwuqi == 4) {
if (fj != fl_obj){
fj = fl_obj;
}
}
else
if (fj != fj_obj){
fj = fj_obj;
}

// An empty baoshidizuo array leaves this true, so the timer starts on the first frame.
bool baoshiquan4=true;
for (int i=0;i<baoshidizuo.Length;i++){
if (!baoshidizuo[i].GetComponent<jiguan_baoshi>().baoshiobj.activeSelf){
baoshiquan4=false;
}
}

// yanchitime also serves as the started flag: 0 means idle. After 1.5 s it resets to 0.1, so while
// bossobj is still set the opening check repeats every 1.4 s.
if(baoshiquan4&&yanchitime==0){
yanchitime=0.1f;
}
if(yanchitime>0){
yanchitime+=Time.deltaTime;
if(yanchitime>1.5f){
yanchitime=0.1f;
if(shuaboss){
shuaboss.SetActive(true);
if(bossobj==null){
kaimen=true;
huanyuanxjupdate.SetActive(false);
	Destroy(qteanniu);
menmove=true;
}
}else{
kaimen=true;
huanyuanxjupdate.SetActive(false);
	Destroy(qteanniu);
menmove=true;
}
}
}

if(menmove){
		if(men.transform.localPosition.y<gaodu){
				// The door rises 2.5 units per second, so the default 7-unit lift takes 2.8 s.
				men.transform.localPosition+=new Vector3(0,Time.deltaTime*2.5f,0);
		if(!this.gameObject.GetComponent<AudioSource>().isPlaying){
				this.gameObject.GetComponent<AudioSource>().Play();
					this.gameObject.GetComponent<AudioSource>().time=3.8f;
		}
					Camera.main.GetComponent<CameraShake>().Shake(this.gameObject,1,2);
				if(!chentu.GetComponent<ParticleSystem>().isPlaying){
			chentu.GetComponent<ParticleSystem>().Play();
				}
					tuimenxjupdate.SetActive(false);
					kaimenxjupdate.SetActive(true);
				Destroy(qteanniu);
}else{
		if(chentu.GetComponent<ParticleSystem>().isPlaying){
				chentu.GetComponent<ParticleSystem>().Stop();
		}
					kaimenxjupdate.SetActive(false);
					huanyuanxjupdate.SetActive(true);
					zhuangtai.duihuapd=false;
					destime+=Time.deltaTime;
					if(destime>2f){
					this.gameObject.SetActive(false);
}
}
}

	}
}
