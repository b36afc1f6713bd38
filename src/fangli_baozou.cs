/*
 * On start, clears zhuangtai.paoku and turns off chasing on fj's PersonAttack_hundun if one is
 * present. It then forces an attack state on fj or on fl, depending on zhuangtai.fjwuqi.
 */
using UnityEngine;

public class fangli_baozou : MonoBehaviour {
    public GameObject fj;
    public GameObject fl;
    private float timecc;
	// Use this for initialization
	void Start () {
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
        zhuangtai.paoku = 0;
        if (fj.GetComponent<PersonAttack_hundun>())
        {
            fj.GetComponent<PersonAttack_hundun>().zhuizhu = false;
        }
        // Weapon values 0, 1, 2, 3 and 5 drive fj; 4 drives fl with the fangli variant. Any other
        // value changes neither object and leaves zhuangtai.baozou untouched.
        if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
        {
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhouyin_baozou;
            zhuangtai.baozou = 188888888;
        }
        else if (zhuangtai.fjwuqi == 4)
        {
            fl.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fl.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhouyin_baozou_fangli;
            zhuangtai.baozou = 188888888;
        }

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
