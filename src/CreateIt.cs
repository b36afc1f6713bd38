/*
 * Spawns one of seven assigned prefabs when its key (A, S, D, W, X, Q or E) is pressed, and places
 * each new instance at the next of three spawn points in Pos, cycling through them. The last
 * spawned instance is kept in temp, so with destroy set each press removes it first and at most
 * one spawned object is left at a time.
 */
using UnityEngine;

public class CreateIt : MonoBehaviour {

	public GameObject createA;
	public GameObject createS;
	public GameObject createD;
	public GameObject createW;
	public GameObject createX;
	public GameObject createQ;
	public GameObject createE;

	private GameObject temp;
	public bool destroy;

	public int curPos;
	public Transform[] Pos;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetKeyDown(KeyCode.A)){
			if(destroy){
				Destroy(temp);
			}
			temp = GameObject.Instantiate(createA,Pos[curPos].position,Pos[curPos].rotation);
			// Only indices 0 to 2 are ever used, so Pos needs at least three entries; for example,
			// curPos 2 becomes 3 and wraps back to 0.
			curPos += 1;
			if(curPos >=3){
				curPos = 0;
			}
		}
		if(Input.GetKeyDown(KeyCode.S)){
			if(destroy){
				Destroy(temp);
			}
			temp = GameObject.Instantiate(createS,Pos[curPos].position,Pos[curPos].rotation);
			curPos += 1;
			if(curPos >=3){
				curPos = 0;
			}
		}
		if(Input.GetKeyDown(KeyCode.D)){
			if(destroy){
				Destroy(temp);
			}
			temp = GameObject.Instantiate(createD,Pos[curPos].position,Pos[curPos].rotation);
			curPos += 1;
			if(curPos >=3){
				curPos = 0;
			}
		}
		if(Input.GetKeyDown(KeyCode.W)){
			if(destroy){
				Destroy(temp);
			}
			temp = GameObject.Instantiate(createW,Pos[curPos].position,Pos[curPos].rotation);
			curPos += 1;
			if(curPos >=3){
				curPos = 0;
			}
		}
		if(Input.GetKeyDown(KeyCode.X)){
			if(destroy){
				Destroy(temp);
			}
			temp = GameObject.Instantiate(createX,Pos[curPos].position,Pos[curPos].rotation);
			curPos += 1;
			if(curPos >=3){
				curPos = 0;
			}
		}
		if(Input.GetKeyDown(KeyCode.Q)){
			if(destroy){
				Destroy(temp);
			}
			// Q and E may be left unassigned: the previous instance is still removed and curPos
			// still advances, but no new object is made, so temp keeps pointing at the destroyed
			// one.
			if(createQ){
				temp = GameObject.Instantiate(createQ,Pos[curPos].position,Pos[curPos].rotation);
			}
			curPos += 1;
			if(curPos >=3){
				curPos = 0;
			}
		}
		if(Input.GetKeyDown(KeyCode.E)){
			if(destroy){
				Destroy(temp);
			}
			if(createE){
				temp = GameObject.Instantiate(createE,Pos[curPos].position,Pos[curPos].rotation);
			}
			curPos += 1;
			if(curPos >=3){
				curPos = 0;
			}
		}
	}
}
