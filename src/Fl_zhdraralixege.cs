using UnityEngine;

/// <summary>
/// On the hardest difficulty (hard == 6), summons gege beside this boss once its life drops below
/// 1180.
/// </summary>
public class Fl_zhdraralixege : MonoBehaviour {

    public GameObject gege;

    // Use this for initialization
    void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        if (zhuangtai.hard == 6 && this.gameObject.GetComponent<FlHit>().life < 1180)
        {
            gege.SetActive(true);
            gege.transform.position = this.gameObject.transform.position + new Vector3(0.58f, 0.058f, 0);
            // Turns the check off so gege is placed only once.
            this.enabled = false;
        }
	}
}
