/*
 * Runs a timed appear sequence once on Start, then hands over to Orig. The coroutine hides
 * shadows, sets the body's _Alpha to 0 and hides wuqi, while Update spins the object as long as
 * Rot is set. It then fades the body in, swaps to baseMat and restores the original rotation. Next
 * it plays the descent clip and shows a landing effect and wuqi. Finally it activates Orig and
 * destroys itself about 2.3 s in (0.25 + 0.5 + 0.6 + 0.1 + 0.853).
 */
using UnityEngine;
using System.Collections;

public class NiaoRen_Appear : MonoBehaviour {

	public GameObject Orig;

	public Animation ani;

	public GameObject wuqi;
	public GameObject body;

	public Material baseMat;

	public GameObject NR_Appear_FX_01;
	public GameObject NR_Appear_FX_03;

	public Vector3 rotVec = new Vector3(0f,30f,0f);
	private Quaternion OriRot;

	// Use this for initialization
	void Start () {
		StartCoroutine(AppearController());
	}

	IEnumerator AppearController(){

		//基础信息设置
		body.GetComponent<SkinnedMeshRenderer>().castShadows = false;
		body.GetComponent<SkinnedMeshRenderer>().material.SetFloat("_Alpha",0f);

		OriRot = this.transform.rotation;
		
		wuqi.GetComponent<MeshRenderer>().enabled = false;

		//溶解特效1
		GameObject temp = GameObject.Instantiate(NR_Appear_FX_01,this.transform.position,this.transform.rotation);
		temp.transform.parent=null;

		//等待
		yield return StartCoroutine(WFS(0.25f));

		//身体渐变
		Fade = true;
		body.GetComponent<SkinnedMeshRenderer>().castShadows = true;
		yield return StartCoroutine(WFS(0.5f));


		//重置材质
		Fade = false;
		body.GetComponent<SkinnedMeshRenderer>().material = baseMat;

		//停止转圈
		Rot = false;
		this.transform.rotation = OriRot;

		//播放1帧开始的“飞下来...”动画
		ani.Play("NiaoRen_Appear_02",PlayMode.StopAll);

		//等待（和动画一个长度）
		yield return StartCoroutine(WFS(0.6f));


		//落地特效
		temp = GameObject.Instantiate(NR_Appear_FX_03,wuqi.transform.position,wuqi.transform.rotation);
		temp.transform.parent=wuqi.transform;


		//武器淡入
		yield return StartCoroutine(WFS(0.1f));
		wuqi.GetComponent<MeshRenderer>().enabled = true;


		//等待
		yield return StartCoroutine(WFS(0.853f));


		//完成，销毁自己
		Orig.SetActive(true);
		Destroy(this.gameObject);

	}

	private bool Rot = true;
	private bool Fade = false;
	private float curAlpha = 0;


	// Update is called once per frame
	void Update () {
		//转圈
		if(Rot){
			this.transform.Rotate(rotVec * Time.deltaTime);
		}

		//颜色渐变
		if(Fade){
			// At 3 per second, alpha reaches 1 after about 0.33 s, inside the 0.5 s fade window,
			// so the body is fully opaque before baseMat replaces the material.
			curAlpha += 3 * Time.deltaTime;
			if(curAlpha >1){
				curAlpha = 1;
			}
			body.GetComponent<SkinnedMeshRenderer>().material.SetFloat("_Alpha",curAlpha);
		}


	}

	IEnumerator WFS(float a){
		yield return new WaitForSeconds(a);
	}

	//执行这个方法完成出场动画后替代恢复原样
	public void appearFinish(){
		// Restores the visible end state of the sequence without activating Orig or destroying
		// this object.
		wuqi.GetComponent<MeshRenderer>().enabled = true;
		body.GetComponent<SkinnedMeshRenderer>().material = baseMat;
		body.GetComponent<SkinnedMeshRenderer>().castShadows = true;
	}

}
