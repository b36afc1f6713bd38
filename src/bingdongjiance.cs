/*
 * When an object with one of four names enters this trigger and the linked caishiban has both cai
 * and menkaile true, it spawns bingmian at this object's pose and destroys that caishiban's object
 * and itself.
 */
using UnityEngine;

public class bingdongjiance : MonoBehaviour
{
    public GameObject dizhuanpengzhuang;
    public GameObject bingmian;

    // Use this for initialization
    void Start () {
	
	}
	
	
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "bing2(Clone)" || other.gameObject.name == "bing1(Clone)" || other.gameObject.name == "qishou2" || other.gameObject.name == "dazhao1(Clone)")
        {
            if (dizhuanpengzhuang.GetComponent<caishiban>().cai && dizhuanpengzhuang.GetComponent<caishiban>().menkaile == true)
            {
                Destroy(dizhuanpengzhuang);
                Instantiate(bingmian, gameObject.transform.position, gameObject.transform.rotation);
                Destroy(this.gameObject);
            }
        }
    }
}
