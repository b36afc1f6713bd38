/*
 * Each frame, turns this object's two weapon trail components on only while one of eight animation
 * clips on ren is playing inside its own time window, and off otherwise. Update first switches
 * both trails off, then checks the clips one by one. Any match switches them back on, so several
 * matches in the same frame have the same effect as one.
 */
using UnityEngine;

public class daoguang : MonoBehaviour {

    /// <summary>
    /// Supplies the Animation component whose clips are tested; if ren has none, every check in
    /// Update throws.
    /// </summary>
    public GameObject ren;
    public GameObject jian;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Cleared first so emission stops on the first frame that no window matches.
        dg(false);
        // The window is exclusive at both ends: a state time of 0.5 s emits, while 0.3 s or 0.8 s
        // does not.
        if (ren.GetComponent<Animation>().IsPlaying("putonggongji_1") && ren.GetComponent<Animation>()["putonggongji_1"].time > 0.3f && ren.GetComponent<Animation>()["putonggongji_1"].time < 0.75f)
        {
            dg(true);
        }
        if (ren.GetComponent<Animation>().IsPlaying("putonggongji_2") && ren.GetComponent<Animation>()["putonggongji_2"].time > 0f && ren.GetComponent<Animation>()["putonggongji_2"].time < 0.45f)
        {
            dg(true);
        }
        if (ren.GetComponent<Animation>().IsPlaying("putonggongji_3") && ren.GetComponent<Animation>()["putonggongji_3"].time > 0.5f && ren.GetComponent<Animation>()["putonggongji_3"].time < 0.83f)
        {
            dg(true);
        }
        if (ren.GetComponent<Animation>().IsPlaying("putonggongji_4") && ren.GetComponent<Animation>()["putonggongji_4"].time > 0.1f && ren.GetComponent<Animation>()["putonggongji_4"].time < 1.5f)
        {
            dg(true);
        }
        if (ren.GetComponent<Animation>().IsPlaying("putonggongji_5") && ren.GetComponent<Animation>()["putonggongji_5"].time > 0.1f && ren.GetComponent<Animation>()["putonggongji_5"].time < 0.5f)
        {
            dg(true);
        }

        if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji_1") && ren.GetComponent<Animation>()["kongzhongputonggongji_1"].time > 0.3f && ren.GetComponent<Animation>()["kongzhongputonggongji_1"].time < 0.45f)
        {
            dg(true);
        }
        if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji_2") && ren.GetComponent<Animation>()["kongzhongputonggongji_2"].time > 0.1f && ren.GetComponent<Animation>()["kongzhongputonggongji_2"].time < 0.5f)
        {
            dg(true);
        }
        if (ren.GetComponent<Animation>().IsPlaying("kongzhongputonggongji_3") && ren.GetComponent<Animation>()["kongzhongputonggongji_3"].time > 0.1f && ren.GetComponent<Animation>()["kongzhongputonggongji_3"].time < 1.1f)
        {
            dg(true);
        }

    }
    void dg(bool pd)
    {
        // Both trail types must be on this same GameObject, or the assignment throws.
        gameObject.GetComponent<MeleeWeaponTrail>().Emit = pd;
        gameObject.GetComponent<MeleeWeaponTrail1>().Emit = pd;
    }

}
