/*
 * Keeps this object 0.7 units below xjtarget each frame and enables its BoxCollider only while the
 * CharacterController of the person referenced by xjtarget's MouseLookcc is grounded.
 */
using UnityEngine;

public class xjpengzhuang_dixing : MonoBehaviour
    
{
    public GameObject xjtarget;
    // Use this for initialization
    void Start () {
		
	}

	// Update is called once per frame
	void Update ()
    {
        this.gameObject.transform.position = xjtarget.transform.position- new Vector3(0, 0.7f, 0);



        // Requires MouseLookcc on xjtarget and a CharacterController on its person.
        if(xjtarget.GetComponent<MouseLookcc>().person.GetComponent<CharacterController>().isGrounded)
		{
            this.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
		else
		{
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
 
    }
}
