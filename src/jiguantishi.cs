/*
 * Pulses the brightness of the jiguancaizhi material while maincc.gamenum is anything other than
 * 2, 3 or 4, and holds it at a fixed grey otherwise. tishi is recomputed every frame, so setting
 * it elsewhere has no lasting effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class jiguantishi : MonoBehaviour {
    public Material jiguancaizhi;
    public bool tishi;
    float pdtime;
    float rgb=0.5f;



    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if(maincc.gamenum==3|| maincc.gamenum == 4|| maincc.gamenum == 2)
        {
            tishi = false;
        }else
        {
            tishi = true;
        }

        if(tishi==false)
        {
            jiguancaizhi.color = new Color(0.85f, 0.85f, 0.85f, 1f);
        }else
        {
            // pdtime gains 1.6 per second, so each half of the pulse lasts 0.625 seconds and a
            // full cycle lasts 1.25.
            pdtime += Time.deltaTime *1.6f ;
            if(pdtime<1f)
            {
                 rgb = Mathf.Lerp(rgb, 1.5f, Time.deltaTime * 5f);
                jiguancaizhi.color = new Color(rgb, rgb, rgb, 1f);
               
            }
            else if (pdtime < 2f)
            {
                rgb = Mathf.Lerp(rgb, 0.65f, Time.deltaTime * 5f);
                jiguancaizhi.color = new Color(rgb, rgb, rgb, 1f);
            }else
            {
                pdtime = 0f;
            }

        }
    }
}
