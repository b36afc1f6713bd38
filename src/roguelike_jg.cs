/*
 * On the first Update, destroys only the Destory_jg array that matches zhuangtai.roguelikesuiji
 * (0, 1 or 2 selects the first, second or third), and leaves the other two arrays alone.
 */
using UnityEngine;

public class roguelike_jg : MonoBehaviour {

	void Start () {
		
	}
    public GameObject[] Destory_jg1;
    public GameObject[] Destory_jg2;
    public GameObject[] Destory_jg3;

    /// <summary>
    /// Set on the first Update so the destruction pass runs at most once; any other roguelikesuiji
    /// value destroys nothing.
    /// </summary>
    bool pd;
	void Update () {
        if (!pd) {
            pd = true;
            if (zhuangtai.roguelikesuiji == 0) {
                for (int i = 0; i < Destory_jg1.Length; i++) {
                    if (Destory_jg1[i]) {
                        Destroy(Destory_jg1[i]);
                    }
                }
            }
            else if (zhuangtai.roguelikesuiji == 1) {
                for (int i = 0; i < Destory_jg2.Length; i++) {
                    if (Destory_jg2[i]) {
                        Destroy(Destory_jg2[i]);
                    }
                }
            }
            else if (zhuangtai.roguelikesuiji == 2) {
                for (int i = 0; i < Destory_jg3.Length; i++) {
                    if (Destory_jg3[i]) {
                        Destroy(Destory_jg3[i]);
                    }
                }
            }
        }
    }
}
