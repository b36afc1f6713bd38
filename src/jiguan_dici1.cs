/*
 * Fires dici on a fixed clock. timecc cycles from 0 to 5.3, and from 5 to 5.3 dici rises toward
 * local y -1 with its collider on and its sound started. At other times it retracts toward -3.15.
 */
using UnityEngine;

public class jiguan_dici1 : MonoBehaviour {
	public float timecc;
	public GameObject dici;
	private float old_y;
	private bool kaiguan;
	public GameObject dizhuan;
	private int numpd;
	public float speed=1f;
	
	void Start () {
		dici.transform.localPosition=new Vector3(0f,-3.15f,0f);
		if (dizhuan) {
			old_y = dizhuan.transform.localPosition.y;
		}
	}
	
	
	void Update () {
		timecc+=Time.deltaTime*speed;

		// Stopping the sound between 4 and 5 lets the isPlaying check below restart it on the next
		// strike.
		if(timecc>4f&&timecc<5f&&dici.GetComponent<AudioSource>()){
			if(dici.GetComponent<AudioSource>().isPlaying){
				dici.GetComponent<AudioSource>().Stop();
			}
		}
		
		if(timecc>5.3f){
			timecc=0f;
		}
		else if(timecc>5){
			dici.transform.localPosition=Vector3.Lerp(dici.transform.localPosition,new Vector3(0,-1,0),Time.deltaTime* 25f);
			if(timecc>5f&&timecc<5.3f){
				dici.GetComponent<BoxCollider>().enabled=true;
				if(dici.GetComponent<AudioSource>()){
					if(!dici.GetComponent<AudioSource>().isPlaying){
						dici.GetComponent<AudioSource>().Play();
						dici.GetComponent<AudioSource>().time=10.88f;
						dici.GetComponent<AudioSource>().volume=0.5f;
						// Pitch ranges from 0.88 to 1.015 in steps of 0.015.
						dici.GetComponent<AudioSource>().pitch=0.88f+Random.Range(0,10)*0.015f;
						dici.GetComponent<AudioSource>().minDistance=3f;
						dici.GetComponent<AudioSource>().maxDistance=6f;
					}
				}
			}
			else{
				dici.GetComponent<BoxCollider>().enabled=false;
			}
		}
		else{
			dici.transform.localPosition=Vector3.Lerp(dici.transform.localPosition,new Vector3(0,-3.15f,0),Time.deltaTime* 5f);
		}
	}
}
