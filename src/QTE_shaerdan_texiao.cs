/*
 * Spawns effect prefabs and changes four skinned meshes by polling, every frame, the playback time
 * of the shaerdan_chenggong and shibai_130 states on shaerdan's Animation. Each spawn has a time
 * window and an int flag. The first frame inside the window spawns and sets the flag to 1, later
 * frames skip, and leaving the window sets it back to 0 so the next pass fires again. Every spawn
 * uses the cc rotation, rebuilt from this object's rotation. The tui1 to tui4 renderers follow
 * fixed time thresholds that are undone near the clip's start.
 */
using UnityEngine;

public class QTE_shaerdan_texiao : MonoBehaviour
{
	public GameObject zadishibai;
	/// <summary>
	/// One-shot flag for the shibai_130 spawn; unlike the other flags, it is cleared whenever the
	/// time is outside 0.5 to 1 s.
	/// </summary>
	int shibainum;
	public GameObject shaerdan;
	public GameObject zadi1;
	public GameObject zadi1target;
	int zadi1num;
	public GameObject zadi2target;
	int zadi2num;
	public GameObject bing2;
	public GameObject bing2target;
	int bing2num;

	/// <summary>
	/// These four renderers switch together: they get the old material and are visible before 1.5
	/// s, get the bing material after 9.3 s, and are hidden in pairs after 13.7 s and 17 s.
	/// </summary>
	public GameObject tui1;
	public GameObject tui2;
	public GameObject tui3;
	public GameObject tui4;
	public Material old;
	public Material bing;

	public GameObject youtuisui;
	public GameObject youtuisuitarget;
	int youtuisuinum;
	public GameObject zuotuisui;
	public GameObject zuotuisuitarget;
	int zuotuisuinum;


	public GameObject dajitexiao;
	public GameObject suishitexiao;
	int dajitexiaonum;
	int dajitexiao2num;
	public GameObject dajitexiao2target;
	// Use this for initialization
	void Start  () {
		
	}
	/// <summary>
	/// Shared spawn rotation; every block sets its eulerAngles right before use, so the 85 degree z
	/// offset added in the last block does not carry over into the others.
	/// </summary>
	Quaternion cc  = new Quaternion();

	void Update () {

		// While the time is below 1.5 s, the renderers get the old material back and are shown
		// again, and the zadi1, zadi2 and bing2 flags are cleared. This undoes the later
		// thresholds from the previous pass, and no later shaerdan_chenggong window can fire in
		// such a frame.
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 1.5) {
			tui1.GetComponent<SkinnedMeshRenderer> ().material = old;
			tui2.GetComponent<SkinnedMeshRenderer> ().material = old;
			tui3.GetComponent<SkinnedMeshRenderer> ().material = old;
			tui4.GetComponent<SkinnedMeshRenderer> ().material = old;
			tui1.GetComponent<SkinnedMeshRenderer> ().enabled = true;
			tui2.GetComponent<SkinnedMeshRenderer> ().enabled = true;
			tui3.GetComponent<SkinnedMeshRenderer> ().enabled = true;
			tui4.GetComponent<SkinnedMeshRenderer> ().enabled = true;
			zadi1num = 0;
			zadi2num = 0;
			bing2num = 0;
		}
		// Example: at 1.6 s zadi1num is 0, so zadi1 spawns at zadi1target and the flag becomes 1;
		// frames up to 3 s skip, and after 3 s the flag returns to 0. Exactly 1.5 s matches
		// neither this block nor the reset above.
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 1.5 && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 3f && zadi1num == 0) {
			zadi1num = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate (zadi1, new Vector3 (zadi1target.transform.position.x, zadi1target.transform.position.y - 0f, zadi1target.transform.position.z), cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 3f) {
			zadi1num = 0;
		}


		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 3.3 && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 5f && zadi2num == 0) {
			zadi2num = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate (zadi1, new Vector3 (zadi2target.transform.position.x, zadi2target.transform.position.y - 0f, zadi2target.transform.position.z), cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 5f) {
			zadi2num = 0;
		}
			
		// This window runs on the shibai_130 state and also spawns zadi1, at zadishibai. The else
		// branch clears the flag on any frame outside 0.5 to 1 s, including frames before the
		// window.
		if (shaerdan.GetComponent<Animation> ()["shibai_130"].time > 0.5 && shaerdan.GetComponent<Animation> ()["shibai_130"].time < 1f && shibainum == 0) {
			shibainum = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate (zadi1, new Vector3 (zadishibai.transform.position.x, zadishibai.transform.position.y - 0f, zadishibai.transform.position.z), cc);
		} else if (shaerdan.GetComponent<Animation> ()["shibai_130"].time < 0.5f || shaerdan.GetComponent<Animation> ()["shibai_130"].time > 1f) {
			shibainum = 0;
		}
		//冰手枪
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 9.1 && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 11f && bing2num == 0) {
			bing2num = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate (bing2, new Vector3 (bing2target.transform.position.x, bing2target.transform.position.y - 0f, bing2target.transform.position.z), cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 11f) {
			bing2num = 0;
		}



		//右腿碎1
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 13.7f && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 16f && youtuisuinum == 0) {
			youtuisuinum = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate (youtuisui, new Vector3 (youtuisuitarget.transform.position.x, youtuisuitarget.transform.position.y - 0f, youtuisuitarget.transform.position.z), cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 16f) {
			youtuisuinum = 0;
		}

		//左腿碎
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 17f && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 19f && zuotuisuinum == 0) {
			zuotuisuinum = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			Instantiate (zuotuisui, new Vector3 (zuotuisuitarget.transform.position.x, zuotuisuitarget.transform.position.y - 0f, zuotuisuitarget.transform.position.z), cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 19f) {
			zuotuisuinum = 0;
		}



		//QT材质替换
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 9.3f) {
			tui1.GetComponent<SkinnedMeshRenderer> ().material = bing;
			tui2.GetComponent<SkinnedMeshRenderer> ().material = bing;
			tui3.GetComponent<SkinnedMeshRenderer> ().material = bing;
			tui4.GetComponent<SkinnedMeshRenderer> ().material = bing;
		}
		// tui1 and tui3 are hidden at the same 13.7 s threshold as the youtuisui spawn, and tui2
		// and tui4 at 17 s together with zuotuisui.
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 13.7f) {
			tui1.GetComponent<SkinnedMeshRenderer> ().enabled = false;
			tui3.GetComponent<SkinnedMeshRenderer> ().enabled = false;
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 17f) {
			tui2.GetComponent<SkinnedMeshRenderer> ().enabled = false;
			tui4.GetComponent<SkinnedMeshRenderer> ().enabled = false;
		}






		
		// Anchored on youtuisuitarget; one dajitexiao and one suishitexiao go at each of y+2, y+1
		// and y+3, so six objects spawn in this one frame.
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 11.3f && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 13f && dajitexiaonum == 0) {
			dajitexiaonum = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 0f);
			cc.eulerAngles = aa;
			//左侧大击特效
			Instantiate (dajitexiao, new Vector3 (youtuisuitarget.transform.position.x, youtuisuitarget.transform.position.y+2 , youtuisuitarget.transform.position.z), cc);
			Instantiate (suishitexiao, new Vector3 (youtuisuitarget.transform.position.x, youtuisuitarget.transform.position.y+2, youtuisuitarget.transform.position.z), cc);

			Instantiate (dajitexiao, new Vector3 (youtuisuitarget.transform.position.x, youtuisuitarget.transform.position.y+1, youtuisuitarget.transform.position.z), cc);
			Instantiate (suishitexiao, new Vector3 (youtuisuitarget.transform.position.x, youtuisuitarget.transform.position.y+1, youtuisuitarget.transform.position.z), cc);

			Instantiate (dajitexiao, new Vector3 (youtuisuitarget.transform.position.x, youtuisuitarget.transform.position.y + 3, youtuisuitarget.transform.position.z), cc);
			Instantiate (suishitexiao, new Vector3 (youtuisuitarget.transform.position.x, youtuisuitarget.transform.position.y+3, youtuisuitarget.transform.position.z), cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 13f) {
			dajitexiaonum = 0;
		}

		//右侧大击特效
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 16.2f && shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time < 18f && dajitexiao2num == 0) {
			dajitexiao2num = 1;
			Vector3 aa = transform.rotation.eulerAngles;
			aa += new Vector3 (0f, 0f, 85f);
			cc.eulerAngles = aa;
			Instantiate (dajitexiao, new Vector3 (dajitexiao2target.transform.position.x, dajitexiao2target.transform.position.y+2, dajitexiao2target.transform.position.z), cc);
			Instantiate (suishitexiao, new Vector3 (dajitexiao2target.transform.position.x, dajitexiao2target.transform.position.y+2, dajitexiao2target.transform.position.z), cc);

			Instantiate (dajitexiao, new Vector3 (dajitexiao2target.transform.position.x, dajitexiao2target.transform.position.y+1, dajitexiao2target.transform.position.z), cc);
			Instantiate (suishitexiao, new Vector3 (dajitexiao2target.transform.position.x, dajitexiao2target.transform.position.y+1, dajitexiao2target.transform.position.z), cc);

			Instantiate (dajitexiao, new Vector3 (dajitexiao2target.transform.position.x, dajitexiao2target.transform.position.y+3, dajitexiao2target.transform.position.z), cc);
			Instantiate (suishitexiao, new Vector3 (dajitexiao2target.transform.position.x, dajitexiao2target.transform.position.y+3, dajitexiao2target.transform.position.z), cc);
		}
		if (shaerdan.GetComponent<Animation> ()["shaerdan_chenggong"].time > 18f) {
			dajitexiao2num = 0;
		}
	}
}
