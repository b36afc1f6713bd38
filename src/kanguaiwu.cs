/*
 * Runs a timed cutscene from this object's viewpoint: until timeover seconds pass it holds target
 * at this object's pose, disables the look scripts and keeps the characters idle, fading in a
 * black overlay during the last two seconds. Afterwards it restores control, moves target above
 * the controlled person, re-enables character animation, activates or destroys the linked objects
 * and removes itself unless qiechangjing is set.
 */
using UnityEngine;

public class kanguaiwu : MonoBehaviour {
    public GameObject zhuxiangji;
    public float xiangjijuliyuan;
    public float timeover;
    private float timecc;
    public GameObject nan1;
    public GameObject nan2;
    public GameObject nv1;
    public GameObject nv2;
    public GameObject target;
    public GameObject juqingshuajuqing;
    public GameObject juqingdistory;
    public bool qiechangjing;
    public Texture2D hei;
    /// <summary>
    /// Overlay alpha; it rises by 0.59 per second from near zero, reaching full black after roughly
    /// 1.7 seconds of fade.
    /// </summary>
    private float ui_colora_end = 0.0001f;

	// Use this for initialization
	void Start () {
        // Zero leaves the camera's far clip plane unchanged.
        if (xiangjijuliyuan != 0)
        {
            zhuxiangji.GetComponent<Camera>().farClipPlane = xiangjijuliyuan;
        }
	}
	
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime;
        if (timecc > timeover)
        {
            target.GetComponent<MouseLookcc>().enabled = true;
            target.GetComponent<MouseLookcc1>().enabled = true;
            // Places target 1.9 units above the person, with a small z offset.
            target.transform.position = target.GetComponent<MouseLookcc>().person.transform.position + new Vector3(0, 1.9f, -0.07f);
            nan1.GetComponent<PersonAnimation_nan1>().enabled = true;
            nan2.GetComponent<PersonAnimation_nan2>().enabled = true;
            // A female character gets its animation re-enabled only if it is the one being
            // controlled; both male characters always do.
            if(nv1!=null &&target.GetComponent<MouseLookcc>().person ==nv1 )
            {
                nv1.GetComponent<PersonAnimation_nv1>().enabled = true;
            }
            if (nv2 != null && target.GetComponent<MouseLookcc>().person == nv2)
            {
                nv2.GetComponent<PersonAnimation_nv2>().enabled = true;
            }
            if (juqingshuajuqing != null)
            {
                juqingshuajuqing.SetActive(true);
            }
            if (juqingdistory != null)
            {
                Destroy(juqingdistory);
            }
            // This branch runs on every frame after timeover, so with qiechangjing set it repeats
            // each frame.
            if (!qiechangjing)
            {
                Destroy(gameObject);
            }
        }
        else
        {
            nan1.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            nan2.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
            if (nv1 != null)
            {
                nv1.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
            }
            if (nv2 != null)
            {
                nv2.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
            target.GetComponent<MouseLookcc>().enabled = false;
            target.GetComponent<MouseLookcc1>().enabled = false;
            target.transform.position = gameObject.transform.position;
            target.transform.eulerAngles = gameObject.transform.eulerAngles;
            if (timecc > timeover - 2f)
            { 
                ui_colora_end += Time.deltaTime * 0.59f;
            }
        }
	}

    void OnGUI()
    {
        GUI.color = new Color(1f, 1f, 1f, ui_colora_end);
        GUI.DrawTexture(new Rect(0, 0, Screen.width*2, Screen.height), hei);
    }
}
