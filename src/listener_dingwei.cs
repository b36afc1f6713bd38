/*
 * Each frame this object is placed at the camera during QTE; otherwise it goes 2 units above fj,
 * or above fl when meimeipd is set. Its rotation always copies the camera's.
 */
using UnityEngine;

public class listener_dingwei : MonoBehaviour
{
    public GameObject fj;
    public GameObject fl;
    public GameObject camera;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (zhuangtai.QTEpd == false)
        {
            if (zhuangtai.meimeipd == false)
            {
                gameObject.transform.position = fj.transform.position + new Vector3(0f, 2f, 0f);
            }
            else
            {
                gameObject.transform.position = fl.transform.position + new Vector3(0f, 2f, 0f);
            }
        }
        else
        {
            gameObject.transform.position = camera.transform.position ;
        }
        // Adding a zero vector leaves the camera angles unchanged.
        gameObject.transform.eulerAngles = camera.transform.eulerAngles + new Vector3(0f, 0f, 0f);
	}
}
