/*
 * Keys 1–4 each show one of qipao1–qipao4 and hide the other three, so after any of these presses
 * exactly one of the four is active until another key is pressed. Key O turns muiscqipao on, and
 * nothing here turns it off.
 */
using UnityEngine;

public class qipaoxiu : MonoBehaviour {
	public GameObject qipao1;
	public GameObject qipao2;
	public GameObject qipao3;
	public GameObject qipao4;
	public GameObject qipao5;
	public GameObject qipao6;
	public GameObject muiscqipao;

	void Start () {
	
	}
	

	void Update () {
		if (Input.GetKeyDown (KeyCode.Alpha1)) {
			qipao1.SetActive(true);
			qipao2.SetActive(false);
			qipao3.SetActive(false);
			qipao4.SetActive(false);
		
		}
		if (Input.GetKeyDown (KeyCode.Alpha2)) {
			qipao2.SetActive(true);
			qipao1.SetActive(false);
			qipao3.SetActive(false);
			qipao4.SetActive(false);
			
		}
		if (Input.GetKeyDown (KeyCode.Alpha3)) {
			qipao3.SetActive(true);
			qipao1.SetActive(false);
			qipao2.SetActive(false);
			qipao4.SetActive(false);
			
		}
		if (Input.GetKeyDown (KeyCode.Alpha4)) {
			qipao4.SetActive(true);
			qipao1.SetActive(false);
			qipao2.SetActive(false);
			qipao3.SetActive(false);
			
		}
		if (Input.GetKeyDown (KeyCode.O)) {
			muiscqipao.SetActive (true);
		}
	}
}
