/*
 * Keeps an orthographic camera posy units above target on every frame. About every 5.6 seconds
 * (timecc grows by 0.18 per second and resets after passing 1), it resets the orthographic size
 * from the scene name zhuangtai.cjname and the quality level, and turns off SS_CameraEvents if it
 * is present.
 */
using UnityEngine;

public class xj_jiance_dingwei : MonoBehaviour {
	public GameObject target;
	float timecc;
	public float posy=100;
	
	// Use this for initialization
	void Start () {
		// The GUILayer and FlareLayer components must exist on this object, because they are
		// disabled without a check.
		gameObject.GetComponent<Camera>().orthographicSize=15;
		gameObject.GetComponent<GUILayer>().enabled=false;
		gameObject.GetComponent<FlareLayer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.position=target.transform.position+new Vector3(0,posy,0);
		timecc+=Time.deltaTime*0.18f;
		if(timecc>1){
			timecc=0;
			if(zhuangtai.cjname!="_GameClient_Game"&&zhuangtai.cjname!="_GameClient_Game_pestilence"&&zhuangtai.cjname!="_GameClient_Game_pk"&&zhuangtai.cjname!="sence_zhulindaroubo"){
			// Quality levels 5, 4 and 3 map to sizes 15, 12 and 10; any other level leaves both
			// the size and SS_CameraEvents unchanged.
			if(QualitySettings.GetQualityLevel()==5){
				gameObject.GetComponent<Camera>().orthographicSize=15;
				if(gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>()){
					gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>().enabled=false;
				}
			}else	if(QualitySettings.GetQualityLevel()==4){
				gameObject.GetComponent<Camera>().orthographicSize=12;
				if(gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>()){
					gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>().enabled=false;
				}
			}else	if(QualitySettings.GetQualityLevel()==3){
				gameObject.GetComponent<Camera>().orthographicSize=10;
				if(gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>()){
					gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>().enabled=false;
				}
			}
			}else{
					// The four named scenes get fixed large sizes whatever the quality level: 158
					// for _GameClient_Game and sence_zhulindaroubo, and 258 for the pestilence and
					// pk scenes.
					if(zhuangtai.cjname=="_GameClient_Game"){
						gameObject.GetComponent<Camera>().orthographicSize=158;
					}
						else if(zhuangtai.cjname=="_GameClient_Game_pestilence"||zhuangtai.cjname=="_GameClient_Game_pk"){
							gameObject.GetComponent<Camera>().orthographicSize=258;
						}
						else if(zhuangtai.cjname=="sence_zhulindaroubo"){
							gameObject.GetComponent<Camera>().orthographicSize=158;
						}
					if(gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>()){
						gameObject.GetComponent<LostPolygon.SwiftShadows.SS_CameraEvents>().enabled=false;
					}
			}
		}
	}
}
