/*
 * At Start, destroys each object in desobj when zhuangtai.cjname names one of the three listed
 * game client scenes; otherwise it does nothing.
 */
using UnityEngine;

public class Fl_texiao_youhua : MonoBehaviour {

    public GameObject[] desobj;
   
	// Use this for initialization
	void Start () {
        if (zhuangtai.cjname== "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
        {
            for (int i = 0; i < desobj.Length; i++)
            {
                Destroy(desobj[i]);
            }

        }
    }
}
