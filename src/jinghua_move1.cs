/*
 * Flies forward at a constant speed and eases toward a point 1.2 units above target at a fixed
 * turn rate; the close-range check does nothing. Because rospeed stays 3, a dazhao orb is always
 * set to speed 25.
 */
using UnityEngine;

public class jinghua_move1 : MonoBehaviour {
    public float speed=1;
    float rospeed=3;


    public Transform target;
    public bool dazhao;
    public GameObject baofa;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        gameObject.transform.Translate(new Vector3(0, 0, Time.deltaTime * speed));

        if (target !=null)
        {

            Quaternion dr = Quaternion.LookRotation(target.position + new Vector3(0, 1.2f, 0) - transform.position);



            transform.rotation = Quaternion.Slerp(transform.rotation, dr, Time.deltaTime * 1f * rospeed);


            if (Vector3.SqrMagnitude(target.position - gameObject.transform.position) <1)
            {
                

            }
        }


        if (dazhao && rospeed > 2)
        {
            speed = 25;
        }



    }
    



}
