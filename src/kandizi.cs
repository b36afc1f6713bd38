/*
 * Runs an interaction point. Update shows a prompt when target is within a radius of this object.
 * A right-trigger press, or zidongkaishi in Start, starts the interaction: it parents target to
 * zhujue, activates xjupdate, turns the player model toward this object, spawns drops once and
 * switches on the juqing dialogue. OnGUI shows the dialogue while xjupdate is active. When the
 * dialogue ends, or if there is none, it tears the interaction down, enables any attached
 * mini-game components and disables this script.
 */
using UnityEngine;



public class kandizi : MonoBehaviour {
				/// <summary>
				/// This is the interaction radius, recomputed every Update from lookfj and the
				/// object's name.
				/// </summary>
				private float julicc=2.5f;
				public bool lookfj;
				public GameObject target;
				private GameObject zhujue;
				private GameObject huxi_xj2;
				public GameObject qteanniu;
				public GameObject xjupdate;
				private bool jinengshupd;
public GUISkin skin;
public string hua;
public GameObject juqingxj;
public GameObject juqing;

public bool gamepd;
private int uipd;
GameObject jingyuan;
public GameObject wupin;
public GameObject[] wupinshuzu;
public bool diao_wupin_jiangpin;
public bool diao_wupin_jingyuan=true;
/// <summary>
/// Set on the first drop, so drops spawn only once per instance even if the interaction starts
/// again.
/// </summary>
private bool tanchuwupinpd;
public string jishuname=string.Empty;
private float juli;
/// <summary>
/// Makes the jishuname counter increase only on the first press.
/// </summary>
private bool jishupd;

public GameObject fj;
GameObject fj_obj;
GameObject fl_obj;
/// <summary>
/// Static, so every instance shares it. Start resets it, and it is set true while a head-look
/// target is in use.
/// </summary>
public static bool lookpd=false;
public GameObject lookpos;
public bool looktarget=true;
public GameObject shiti_texiao;
				public GameObject jiaoxueplane;
				GameObject fjlooktarget;
public bool npc;
public bool zidongkaishi;
void Start () {
				lookpd=false;
if (target == null) {
target=GameObject.Find("target");//箱子的target
}
		zhujue=GameObject.Find("zhujue");//找zhujue
		huxi_xj2=GameObject.Find("huxi_xj2");
if (fj == null) {
fj=GameObject.Find("fj");//找fj
}
// fj_obj is fj when fj has a fangli_model, otherwise fj's fangjin_model; fl_obj is the other one
// of the pair, and Update switches fj between them.
if(fj.GetComponent<PersonAttack_nan1>().fangli_model){
fj_obj = fj;
fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
}else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model){
fl_obj = fj;
fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
}
if(fjlooktarget==null){
fjlooktarget=GameObject.Find("fjlooktargetnpc");
}
// Chooses the drop prefab once per instance: rolls 0–49 give jingyuan (50%), 50–59 jiaxue (10%)
// and 60–99 nuqi (40%).
int suiji=UnityEngine.Random.Range(0,100);
if(suiji<50)
jingyuan=Resources.Load("diaoluo/diaoluo_jingyuan") as GameObject;
else if(suiji<60)
jingyuan=Resources.Load("diaoluo/diaoluo_jiaxue") as GameObject;
else
jingyuan=Resources.Load("diaoluo/diaoluo_nuqi") as GameObject;

	if(shiti_texiao){
foreach(Transform t in shiti_texiao.GetComponentsInChildren<Transform>()){
	// Children whose names begin with "Point" get a light range of 2.3. Names shorter than five
	// characters are skipped, which keeps Substring(0,5) in range.
	if(t.name.Length>4&&t.name.Substring(0,5)=="Point")
	t.GetComponent<Light>().range=2.3f;
}
}
	// zidongkaishi starts the interaction at once with the same steps as a trigger press in
	// Update. It leaves out the visit counter, wupinshuzu, the skill-book rolls and the
	// achievement.
	if(zidongkaishi){
		target.transform.parent=zhujue.transform;//箱子centertarget
if(xjupdate){
xjupdate.SetActive(true);
qteanniu.SetActive(false);
xuetiao_zhujue.jiaohuui=false;
}
					if(shiti_texiao){
Destroy(shiti_texiao);
				}
				if(jiaoxueplane){
jiaoxueplane.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(0f, 0f, 0f,0f));
				}

		if(!npc&&!lookfj&&this.gameObject.GetComponent<BoxCollider>()){
		this.gameObject.GetComponent<BoxCollider>().enabled=false;
}

if(!tanchuwupinpd&&!npc&&diao_wupin_jingyuan){
tanchuwupinpd=true;
// Spawns five copies of the chosen drop 1 unit above this object, each with a random rotation of
// 0–349 degrees on each axis.
for(int i=0;i<5;i++){
				GameObject jinjia=	Instantiate(jingyuan, this.gameObject.transform.position+new Vector3(UnityEngine.Random.Range(0,0),1,UnityEngine.Random.Range(0,0)),this.gameObject.transform.rotation);
jinjia.transform.eulerAngles=new Vector3(UnityEngine.Random.Range(0,350),UnityEngine.Random.Range(0,350),UnityEngine.Random.Range(0,350));
}
if(this.wupin){
Instantiate(this.wupin, this.gameObject.transform.position+new Vector3(UnityEngine.Random.Range(0,0),1,UnityEngine.Random.Range(0,0)),this.gameObject.transform.rotation);
}
}

		if(looktarget){
				if(!jiaoxueplane)
				fj.transform.LookAt(this.gameObject.transform.position);
		fj.transform.eulerAngles=new Vector3(0,fj.transform.eulerAngles.y,0);
				if(!jiaoxueplane)
				if(lookpos){
				lookpd=true;
				if(fjlooktarget){
				// Aims the player's head half a unit above lookpos; segments[0] and
				// nonAffectedJoints[0] and [1] must exist.
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().target=lookpos.transform.position+new Vector3(0,0.5f,0);
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().segments[0].bendingMultiplier=0.6f;
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().segments[0].responsiveness=1f;
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().nonAffectedJoints[0].effect=0f;
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().nonAffectedJoints[1].effect=0f;
				}
				}
		}
				if(juqing){
			juqing.GetComponentInChildren<juqing_duihua>().kaiguan=true;
				}
	}
	// A matchWidthOrHeight of 1 scales the dialogue canvas by screen height.
	if(juqing)
	if(juqing.GetComponent<UnityEngine.UI.CanvasScaler>())
	juqing.GetComponent<UnityEngine.UI.CanvasScaler>().matchWidthOrHeight=1;
	}

/// <summary>
/// Handles the dialogue from showing it to tearing it down, and returns at once while a UI or QTE
/// is open.
/// </summary>
void OnGUI(){
		if(zhuangtai.ui)
				return;
		if(zhuangtai.QTEpd)
				return;

if(xjupdate){
if(xjupdate.activeSelf){
juqingxj.SetActive(true);
juqing.SetActive(true);
	// With lookfj, this object and the player model turn to face each other. Both are then
	// flattened to yaw only so neither tilts.
	if(lookfj){
			if(looktarget){
			this.gameObject.transform.LookAt(fj.transform);
			fj.transform.LookAt(this.gameObject.transform);
			fj.transform.eulerAngles=new Vector3(0,fj.transform.eulerAngles.y,0);
}
this.gameObject.transform.eulerAngles=new Vector3(0,this.gameObject.transform.eulerAngles.y,0);
}
}else{
if(juqing)
if(npc){
juqing.GetComponentInChildren<juqing_duihua>().juqingtime=0;
juqing.GetComponentInChildren<juqing_duihua>().heibianalpha=0;
juqingxj.SetActive(false);
lookpd=false;
}
}
		// A dialogue that has switched itself off and faded below zero alpha ends the interaction.
		// juqing is destroyed, mini-game components are enabled if gamepd is set, target goes back
		// under huxi_xj2, FMOD playback stops and this script disables itself.
		if(juqing)
		if(!juqing.GetComponentInChildren<juqing_duihua>().kaiguan)
		if(juqing.GetComponentInChildren<juqing_duihua>().heibianalpha<0){
Destroy(juqing);
juqingxj.SetActive(false);
	if(gamepd){
if(this.gameObject.GetComponent<caiguanzi>())
this.gameObject.GetComponent<caiguanzi>().enabled=true;
if(this.gameObject.GetComponent<zhuolaoshu>())
this.gameObject.GetComponent<zhuolaoshu>().enabled=true;
if(this.gameObject.GetComponent<bianshenmsg>())
this.gameObject.GetComponent<bianshenmsg>().enabled=true;
if(this.gameObject.GetComponent<taoquan>())
this.gameObject.GetComponent<taoquan>().enabled=true;
if(this.gameObject.GetComponent<daojiu>())
this.gameObject.GetComponent<daojiu>().enabled=true;
if(this.gameObject.GetComponent<juanzeng>())
this.gameObject.GetComponent<juanzeng>().enabled=true;
if(this.gameObject.GetComponent<juanzeng1>())
this.gameObject.GetComponent<juanzeng1>().enabled=true;
}
this.enabled=false;
		target.transform.parent=huxi_xj2.transform;
ralretix.FmodHelp.Stop();
lookpd=false;
	if(xjupdate){
	xjupdate.GetComponent<xjupdate_new>().timegaga=2;
	}
		}
}else{
// Without xjupdate there is no dialogue phase. juqing, if present, is destroyed on the first call
// and the same teardown runs, except for timegaga.
if(juqing){
Destroy(juqing);
juqingxj.SetActive(false);
	if(gamepd){
if(this.gameObject.GetComponent<caiguanzi>())
this.gameObject.GetComponent<caiguanzi>().enabled=true;
if(this.gameObject.GetComponent<zhuolaoshu>())
this.gameObject.GetComponent<zhuolaoshu>().enabled=true;
if(this.gameObject.GetComponent<bianshenmsg>())
this.gameObject.GetComponent<bianshenmsg>().enabled=true;
if(this.gameObject.GetComponent<taoquan>())
this.gameObject.GetComponent<taoquan>().enabled=true;
if(this.gameObject.GetComponent<daojiu>())
this.gameObject.GetComponent<daojiu>().enabled=true;
if(this.gameObject.GetComponent<juanzeng>())
this.gameObject.GetComponent<juanzeng>().enabled=true;
if(this.gameObject.GetComponent<juanzeng1>())
this.gameObject.GetComponent<juanzeng1>().enabled=true;
}
this.enabled=false;
lookpd=false;
target.transform.parent=huxi_xj2.transform;
ralretix.FmodHelp.Stop();
}
}
				}
	
/// <summary>
/// Update first switches fj to the model that matches the weapon state (fjwuqi 4 selects fl_obj),
/// then does nothing while a UI or QTE is open.
/// </summary>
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

	if(zhuangtai.ui)
		return;

	if(zhuangtai.QTEpd)
		return;
if(lookfj){
julicc=2.5f;
}else{
julicc=2.3f;
}
	// Example radii: 2.5 with lookfj, otherwise 2.3. An object named "yilong", or one whose name
	// starts with "jiaoxue", overrides both with 1.5. The check uses squared values, so 2.5
	// becomes 6.25.
	if(this.gameObject.name=="yilong"){
	julicc=1.5f;
	}
			if(this.gameObject.name.Length>6)
			if(this.gameObject.name.Substring(0,7)=="jiaoxue")
				julicc=1.5f;
		juli=Vector3.SqrMagnitude(target.transform.position-this.gameObject.transform.position);
		// Beyond 30 units (900 squared) the effect object is hidden; it shows again when target
		// comes closer.
		if(juli>30f*30f){
		if(shiti_texiao){
			shiti_texiao.SetActive(false);
}
}else{
if(shiti_texiao){
			shiti_texiao.SetActive(true);
}
}
		if(juli<julicc*julicc){
				if(this.xjupdate){
					// uipd records that this instance raised the shared prompt flag, so the
					// out-of-range branch clears the flag only in that case.
					if(!this.xjupdate.activeSelf){
				xuetiao_zhujue.jiaohuui=true;
				uipd=1;
					}
				}else{
				xuetiao_zhujue.jiaohuui=false;
				}
				// If JoyStickMapping has no instance, it counts as no press.
				if (ralretix.JoyStickMapping.Instance != null? ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed : false) {
		if(!jishupd){
		jishupd=true;
		// Only a known jishuname increases its zhuangtai counter; any other name, including the
		// empty default, counts nothing.
		if(jishuname=="jishu_dilao_dizi1")
		zhuangtai.jishu_dilao_dizi1++;
		else
		if(jishuname=="jishu_dilao_dizi2")
		zhuangtai.jishu_dilao_dizi2++;
		else
		if(jishuname=="jishu_dilao_miyu")
		zhuangtai.jishu_dilao_miyu++;
		else
		if(jishuname=="jishu_dilao_qiufan")
		zhuangtai.jishu_dilao_qiufan++;
		else
		if(jishuname=="jishu_shangu_haitadie")
		zhuangtai.jishu_shangu_haitadie++;
		else
		if(jishuname=="jishu_shangu_lxshiti1")
		zhuangtai.jishu_shangu_lxshiti1++;
		else
		if(jishuname=="jishu_shangu_lxshiti2")
		zhuangtai.jishu_shangu_lxshiti2++;
		else
		if(jishuname=="jishu_shangu_cmshiti1")
		zhuangtai.jishu_shangu_cmshiti1++;
		else
		if(jishuname=="jishu_shangu_cmshiti2")
		zhuangtai.jishu_shangu_cmshiti2++;
		else
		if(jishuname=="jishu_shangu_laotaitai")
		zhuangtai.jishu_shangu_laotaitai++;
		else
		if(jishuname=="jishu_shangu_laoyeye")
		zhuangtai.jishu_shangu_laoyeye++;
		}
				target.transform.parent=zhujue.transform;//箱子centertarget
if(xjupdate){
xjupdate.SetActive(true);
qteanniu.SetActive(false);
xuetiao_zhujue.jiaohuui=false;
}
					if(shiti_texiao){
Destroy(shiti_texiao);
				}
				if(jiaoxueplane){
jiaoxueplane.GetComponent<Renderer>().material.SetColor("_EmissionColor", new Color(0f, 0f, 0f,0f));
				}
		if(!npc&&!lookfj&&this.gameObject.GetComponent<BoxCollider>()){
		this.gameObject.GetComponent<BoxCollider>().enabled=false;
}

if(!tanchuwupinpd&&!npc&&diao_wupin_jingyuan){
tanchuwupinpd=true;
for(int i=0;i<5;i++){
				GameObject jinjia=	Instantiate(jingyuan, this.gameObject.transform.position+new Vector3(UnityEngine.Random.Range(0,0),1,UnityEngine.Random.Range(0,0)),this.gameObject.transform.rotation);
jinjia.transform.eulerAngles=new Vector3(UnityEngine.Random.Range(0,350),UnityEngine.Random.Range(0,350),UnityEngine.Random.Range(0,350));
}
if(this.wupin){
Instantiate(this.wupin, this.gameObject.transform.position+new Vector3(UnityEngine.Random.Range(0,0),1,UnityEngine.Random.Range(0,0)),this.gameObject.transform.rotation);
}
// Unlike Start, a trigger press also spawns each prefab in wupinshuzu.
if(wupinshuzu!=null){
for(int i=0;i<wupinshuzu.Length;i++){
Instantiate(wupinshuzu[i], this.gameObject.transform.position+new Vector3(UnityEngine.Random.Range(0,0),1,UnityEngine.Random.Range(0,0)),this.gameObject.transform.rotation);
}
}
	// Outside sence_xu and outside network games, each skill-book prefab rolls 0–499 and drops on
	// 498 or 499, a 2-in-500 (0.4%) chance per entry.
	if(zhuangtai.cjname!="sence_xu")
	if(ralretix.NetMgr.isNetGame){

	}else{
for(int i=0;i<zhuangtai.suijijinengshu.Length;i++){
		int ya=	UnityEngine.Random.Range(0,500);
if(ya>=498)
if(!jinengshupd){
			GameObject jinjia=Instantiate(zhuangtai.suijijinengshu[i], this.gameObject.transform.position+new Vector3(UnityEngine.Random.Range(0,0),1,UnityEngine.Random.Range(0,0)),this.gameObject.transform.rotation);
jinjia.transform.eulerAngles=new Vector3(UnityEngine.Random.Range(0,350),UnityEngine.Random.Range(0,350),UnityEngine.Random.Range(0,350));
	// A dropped book with jinghua_move gets target as its target.
	if(jinjia.GetComponent<jinghua_move>())
	jinjia.GetComponent<jinghua_move>().target=target.gameObject.transform;
}
}
	}
				// The achievement increase sits inside the once-only drop block, so each instance
				// adds to it at most once.
				if(zhuangtai.cjname!="sence_xu")
				ralretix.Achievement.IncreaseCurrent(10002,1);



}
				// The facing and head-look steps run on every press, not only the first.
				if(!jiaoxueplane)
				fj.transform.LookAt(this.gameObject.transform.position);
		fj.transform.eulerAngles=new Vector3(0,fj.transform.eulerAngles.y,0);
				if(!jiaoxueplane)
				if(lookpos){
				lookpd=true;
				if(fjlooktarget){
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().target=lookpos.transform.position+new Vector3(0,0.5f,0);
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().segments[0].bendingMultiplier=0.6f;
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().segments[0].responsiveness=1f;
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().nonAffectedJoints[0].effect=0f;
				fjlooktarget.GetComponent<fj_looknpc>().GetComponent<HeadLookController>().nonAffectedJoints[1].effect=0f;
}
				}
				if(juqing){
			juqing.GetComponentInChildren<juqing_duihua>().kaiguan=true;
				}
			}
	}else{
	// Out of range the QTE button is hidden every frame, and the prompt flag is cleared only if
	// this instance set it.
	qteanniu.SetActive(false);
		if(uipd==1){
				xuetiao_zhujue.jiaohuui=false;
				uipd=0;
		}
		}

	}


/// <summary>
/// Draws outlined text. The label is drawn four times in outlineColor, shifted by outlineWidth up,
/// down, left and right, then once in txtColor at the original spot. With y=100 and width 1 the
/// outline copies land at y 99 and 101, then at x−1 and x+1. GUI.color is left at txtColor.
/// </summary>
private	void MakeStroke (Rect position, string txt, Color txtColor,  Color outlineColor, float outlineWidth) {
		position.y -= outlineWidth;
    GUI.color = outlineColor;
    GUI.Label (position, txt);
    position.y += outlineWidth * 2.0f;
    GUI.Label (position, txt);
    position.y -= outlineWidth;
  
    position.x -= outlineWidth;
    GUI.Label (position, txt);
    position.x += outlineWidth * 2.0f;
    GUI.Label (position, txt);
    position.x -= outlineWidth;
   
    GUI.color = txtColor;
    GUI.Label (position, txt);
}

}
