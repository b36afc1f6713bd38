/*
 * Moves forward at speed and steers toward the target of the boss's Shaerdan_banCaozuo, or
 * Shaerdan_touCaozuo when the first is missing, aiming 0.3 units below it.
 */
using UnityEngine;

public class jiguangzhui : MonoBehaviour {
    private float rospeed = 1;
    public float speed = 1;
    public GameObject boss;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        gameObject.transform.Translate(new Vector3(0, 0, Time.deltaTime * speed));
         Quaternion info_move;
        if (boss.GetComponent<Shaerdan_banCaozuo>())
        {
            info_move = Quaternion.LookRotation((boss.GetComponent<Shaerdan_banCaozuo>().target.position + new Vector3(0, -0.3f, 0)) - transform.position);
        }
        else
        {
            info_move = Quaternion.LookRotation((boss.GetComponent<Shaerdan_touCaozuo>().target.position + new Vector3(0, -0.3f, 0)) - transform.position);
        }
        // Turns gradually at a rate of 5 * rospeed per second; rospeed is private and stays 1.
        transform.rotation = Quaternion.Slerp(transform.rotation, info_move, Time.deltaTime * 5 * rospeed);
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
    }
}
