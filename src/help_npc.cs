/*
 * Once longzi is gone, disables this object's kandizi interaction and shows juqingxj and xiexie
 * for 2 seconds. It then walks the NPC forward at doubled animation speed, and after 5 seconds
 * fades the body's material alpha and destroys the object. timecc is the single clock for every
 * stage.
 */
using UnityEngine;

public class help_npc : MonoBehaviour {
    public GameObject longzi;
    public GameObject body;
    public GameObject xiexie;
    private float timecc;
    public float zouluspeed = 1;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


        // Unity's null comparison also treats a destroyed longzi as null, so destroying it starts
        // the sequence.
        if (longzi == null)
        {
            timecc += Time.deltaTime;
            // In gamenum 2 without ansha, the 2 s display is skipped by jumping timecc just past
            // it, and only while it is still at or below 2.
            if (maincc.gamenum == 2 && !maincc.ansha && timecc<=2)
            {
                timecc = 2.1f;
            }
            if (gameObject.GetComponent<kandizi>().enabled)
            {
                gameObject.GetComponent<kandizi>().qteanniu.SetActive(false);
                gameObject.GetComponent<kandizi>().enabled = false;
                xuetiao_zhujue.jiaohuui = false;
            }
            if (timecc > 2)
            {
                gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                gameObject.GetComponent<Animation>()["zoulu"].speed = 2;
                gameObject.transform.Translate(new Vector3(0, 0, Time.deltaTime* zouluspeed * 2));
                // Between 2 and 2.5 s the display objects are hidden every frame, not just once.
                if (timecc< 2.5f)
                {
                    gameObject.GetComponent<kandizi>().juqingxj.SetActive(false);
                    xiexie.SetActive(false);
                    
                }
            }
            else
            {
                gameObject.GetComponent<kandizi>().juqingxj.SetActive(true);
                xiexie.SetActive(true);
            }
            if (timecc > 5)
            {
                // Alpha drops by 2 per second, so starting from 1 it reaches 0 after about half a
                // second, destroying the object at roughly 5.5 s.
                body.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
                body.GetComponent<Renderer>().material.color = new Color(body.GetComponent<Renderer>().material.color.r, body.GetComponent<Renderer>().material.color.g, body.GetComponent<Renderer>().material.color.b, body.GetComponent<Renderer>().material.color.a - Time.deltaTime * 2);
                if (body.GetComponent<Renderer>().material.color.a <= 0)
                {
                    xuetiao_zhujue.jiaohuui = false;
                    Destroy(gameObject);
                }
            }

        }
    }
}
