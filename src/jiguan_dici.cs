/*
 * Standing on the trigger presses dizhuan down with a sound, and leaving it raises dici from local
 * y -3.15 toward -1 for 0.3 timer seconds before dici retracts. The timer runs only while kaiguan
 * is set, and it clears kaiguan at 5.3.
 */
using UnityEngine;

public class jiguan_dici : MonoBehaviour {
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
		if(kaiguan){
			timecc+=Time.deltaTime*speed;
		}

		if(timecc>5.3f){
			timecc=0;
			kaiguan=false;
		}
		else if(timecc>5){
			dici.transform.localPosition=Vector3.Lerp(dici.transform.localPosition,new Vector3(0,-1,0),Time.deltaTime* 25f);
			// The collider is on only between 5 and 5.1, the first 0.1 of the 0.3-second rise.
			if(timecc>5f&&timecc<5.1f){
				dici.GetComponent<BoxCollider>().enabled=true;
			}
            else{
                dici.GetComponent<BoxCollider>().enabled = false;
            }
		}
		else{
			dici.transform.localPosition=Vector3.Lerp(dici.transform.localPosition,new Vector3(0,-3.15f,0),Time.deltaTime* 5f);
		}
	}

	void OnTriggerStay(Collider other){
		if(other.gameObject.name == "fj"||other.gameObject.GetComponent<GarrovelHit>()){
			if(dizhuan.transform.localPosition.y>old_y-0.05f){
					dizhuan.transform.localPosition-=new Vector3(0,Time.deltaTime*0.188f,0);
				if(!GetComponent<AudioSource>().isPlaying){
					GetComponent<AudioSource>().Play();
					GetComponent<AudioSource>().volume=1f;
					GetComponent<AudioSource>().time=0.1f;
				}
			}
			else{
				GetComponent<AudioSource>().volume-=Time.deltaTime*5f;
			}
			// Clearing numpd on every stay frame re-arms the strike for the next exit.
			numpd=0;		
		}
	}

	void OnTriggerExit(Collider other){
		if(other.gameObject.name == "fj"||other.gameObject.GetComponent<GarrovelHit>()){
			dizhuan.transform.localPosition=new Vector3(dizhuan.transform.localPosition.x,old_y,dizhuan.transform.localPosition.z);
			GetComponent<AudioSource>().volume=0;
			GetComponent<AudioSource>().Stop();
			// Random.Range(0,10) returns 0 to 9, so a GarrovelHit exit skips the strike 6 times in
			// 10.
			if(other.gameObject.GetComponent<GarrovelHit>()&&Random.Range(0,10)<6){
				return;
			}

			if(numpd==0){
				numpd=1;
				kaiguan=true;
				// Jumping to 4.99 starts the strike about 0.01 timer seconds later, and a timer
				// already past that value is left alone.
				if(timecc<4.99f){
					timecc=4.99f;
				}
				dici.GetComponent<AudioSource>().Play();
				dici.GetComponent<AudioSource>().time=10.88f;
				dici.GetComponent<AudioSource>().volume=0.5f;
				dici.GetComponent<AudioSource>().pitch=0.88f+Random.Range(0,10)*0.015f;
			}
		}
	}
}
