/*
 * Plays a character's appear sequence on enable and then hands over to the real model in Orig. The
 * coroutine plays a first clip and effect, and after 0.75 s a second clip and effect plus an
 * upward launch. Update then moves the CharacterController under gravity and fades the glow. On
 * landing it spawns a floor effect and finishes, with a 2 s timer as the fallback finish.
 */
using UnityEngine;
using System.Collections;

public class MaleYR_Appear : MonoBehaviour {

	public GameObject Orig;

	private CharacterController controller;
	public Animation ani;

	public Material baseMat;

	public GameObject MaleYR_Appear_FX_01;
	public GameObject MaleYR_Appear_FX_02;
	public GameObject MaleYR_Appear_FX_03;

	private bool started;
	private float upSpeed;

	private float strength = 1f;
	private float changeTime = Mathf.Infinity;

	private float gravity = 45f;

	private float finalTime = Mathf.Infinity;

	void OnEnable(){
		// The material swap comes at 1.25 s. That is when strength, which falls 2 per second from
		// 1 after the launch at 0.75 s, reaches 0.
		changeTime = Time.time + 0.75f + 0.5f;
		controller =this.GetComponentInChildren<CharacterController>();
		StartCoroutine(AppearController());
		finalTime = Time.time + 2;
		ani.Play("Maleyr_Appear_00",PlayMode.StopAll);
	}
	
	// Update is called once per frame
	void Update () {
		controller.Move(Vector3.up * upSpeed * Time.deltaTime);
		if(Time.time >= changeTime){
			changeTime = Mathf.Infinity;
			this.GetComponentInChildren<SkinnedMeshRenderer>().material = baseMat;
		}

		if(started){
			this.GetComponentInChildren<SkinnedMeshRenderer>().material.SetFloat("_GlowStrength",strength);
			strength -= 2f * Time.deltaTime;
			upSpeed -= gravity * Time.deltaTime;
		}

		// Landing only counts while falling after launch. With 15 up and 45 gravity, the apex
		// comes 0.33 s after launch and the return to start height about 1.42 s after enable,
		// before the 2 s fallback.
		if((controller.collisionFlags & CollisionFlags.Below) != 0){
			if(upSpeed < 0 && started){
				started = false;
				upSpeed = 0;
				Ground();
			}
		}

		if(Time.time >= finalTime){
			finalTime = Mathf.Infinity;
			appearFinish();
		}
	}

	IEnumerator AppearController(){
		GameObject temp = GameObject.Instantiate(MaleYR_Appear_FX_01,this.transform.position,this.transform.rotation);
		temp.transform.parent = null;
		yield return StartCoroutine(WFS(0.75f));
		ani.Play("Maleyr_Appear_01",PlayMode.StopAll);
		temp = GameObject.Instantiate(MaleYR_Appear_FX_02,this.transform.position,this.transform.rotation);
		upSpeed = 15f;
		started = true;
	}

	void Ground(){
		GameObject floor = GameObject.Instantiate(MaleYR_Appear_FX_03,this.transform.position,this.transform.rotation);
		floor.transform.parent = null;
		appearFinish();
	}

	IEnumerator WFS(float a){
		yield return new WaitForSeconds(a);
	}

	/// <summary>
	/// Destroy only takes effect after the current frame, so Orig is still activated on the next
	/// line.
	/// </summary>
	public void appearFinish(){
		GameObject.Destroy(this.gameObject);
		Orig.SetActive(true);
	}
}
