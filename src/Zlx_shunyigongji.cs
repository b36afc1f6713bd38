/*
 * Forces guai into attack12 on a timer: time spent outside the attack animation adds up in timecc,
 * and once it passes 3 seconds the attack is set and the timer restarts.
 */
using UnityEngine;

public class Zlx_shunyigongji : MonoBehaviour {

	public GameObject guai;
	public GameObject moxing1;
	public GameObject moxing2;
	public GameObject moxing3;
	float timecc;
	// Use this for initialization
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(guai.GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.attack)
		{
			timecc+=Time.deltaTime;
		}
		if(timecc>3)
		{
			guai.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.attack;
			guai.GetComponent<ZlxAttack>().state=ZlxAttack.Hero_Attack.attack12;
			timecc=0;
			
		}
		else if(guai.GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.attack&&guai.GetComponent<ZlxAttack>().state!=ZlxAttack.Hero_Attack.attack12)
		{
			guai.GetComponent<ZlxAnimation>().state=ZlxAnimation.Hero_State.idle;
		}
	}
}
