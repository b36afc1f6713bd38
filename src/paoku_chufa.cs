/*
 * While fj is inside, sets zhuangtai.paoku to 10 and turns on chasing in PersonAttack_hundun; with
 * stop set, it clears both instead. With once set, the trigger deactivates after its first
 * contact.
 */
using UnityEngine;

public class paoku_chufa : MonoBehaviour {
    public bool stop;
    public bool once;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerStay (Collider other) 
    {
        if (other.gameObject.name == "fj")
        {
            if (!stop)
            {
                zhuangtai.paoku = 10;
                if (other.gameObject.GetComponent<PersonAttack_hundun>())
                {
                    other.gameObject.GetComponent<PersonAttack_hundun>().zhuizhu = true;
                }
            }
            else
            {
                zhuangtai.paoku = 0;
                if (other.gameObject.GetComponent<PersonAttack_hundun>())
                {
                    other.gameObject.GetComponent<PersonAttack_hundun>().zhuizhu = false;
                }
            }
            // Deactivating stops further OnTriggerStay calls, so a once trigger applies its
            // setting only a single time.
            if (once)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
