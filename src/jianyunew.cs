/*
 * Emits projectiles at this object while ren's attack clips are inside fixed time windows. During
 * kongzhonghuali2 it spawns jian copies along this object's rotation; during dimianhualijineng1 it
 * spawns kongjian copies with a random yaw.
 */
using UnityEngine;

public class jianyunew : MonoBehaviour {

    public GameObject jian;
    public GameObject kongjian;
    public GameObject ren;
    float timepd;
    // Use this for initialization
    void Start () {
		
	}
    Quaternion cc;
    // Update is called once per frame
    void Update () {

		if(ren.GetComponent<PersonAnimation_nv2>().state==PersonAnimation_nv2.Hero_State.attack&&
            ren.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.konghuali2&&
            ren.GetComponent<Animation>()["kongzhonghuali2"].time>0.3f&&
            ren.GetComponent<Animation>()["kongzhonghuali2"].time<2.8f)
        {
            // timepd grows four times faster than game time, so a spawn comes after more than
            // 0.15/4 = 0.0375 s. It is shared by both branches and keeps its value between
            // attacks.
            timepd += Time.deltaTime*4;
            if (timepd > 0.15f) { timepd = 0; Instantiate(jian, gameObject.transform.position, gameObject.transform.rotation); }
        }
        else if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack &&
            ren.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmhuali1 &&
            ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.85f &&
            ren.GetComponent<Animation>()["dimianhualijineng1"].time < 2.7f)
        {
            timepd += Time.deltaTime * 4;
            if (timepd > 0.2f) {
                timepd = 0;
                Vector3 cc1 = transform.rotation.eulerAngles;
               
                // The gap here is over 0.2/4 = 0.05 s. Random.Range with ints excludes 60, so the
                // yaw offset runs from -30 to 29 degrees.
                cc1 += new Vector3(0, Random.Range(0, 60) - 30, 0);
                cc.eulerAngles = cc1;
                Instantiate(kongjian, gameObject.transform.position, cc); 
            }
        }
    }
}
