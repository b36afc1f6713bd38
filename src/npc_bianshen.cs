/*
 * Once pdcc is set, as bianshen_jihuo does, plays the "bianshen" clip and counts time. In the
 * first second it lights texiaolight and starts three particle systems. At 5 s it spawns texiao
 * once at this position and rotation. After 5.3 s it breaks longzi, activates guai and deactivates
 * this NPC.
 */
using UnityEngine;

public class npc_bianshen : MonoBehaviour {
    public GameObject guai;
    public GameObject texiao;
    public GameObject texiaolight;
    public GameObject Lightning;
    public GameObject Lightning2;
    public GameObject Fog;
    public GameObject longzi;

    public bool pdcc;
    Quaternion cc;
    private float timecc;
    private bool pdtexiao;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (pdcc)
        {
            gameObject.GetComponent<Animation>().CrossFade("bianshen",0.2f);
            timecc += Time.deltaTime;

            if (timecc>0 && timecc < 1)
            {
                texiaolight.SetActive(true);
                // Only Lightning's isPlaying is checked, which keeps the three systems from
                // restarting on every frame of that second.
                if (!Lightning.GetComponent<ParticleSystem>().isPlaying)
                {
                    Lightning.GetComponent<ParticleSystem>().Play();
                    Lightning2.GetComponent<ParticleSystem>().Play();
                    Fog.GetComponent<ParticleSystem>().Play();
                }
            }

            // pdtexiao makes the spawn happen once, even though later frames still exceed 5.
            if (timecc > 5 && !pdtexiao)
            {
                pdtexiao = true;
                Vector3 rotaA = gameObject.transform.rotation.eulerAngles;
                rotaA += new Vector3(0, 0, 0);
                cc.eulerAngles = rotaA;
                GameObject temp = Instantiate(texiao, gameObject.transform.position+new Vector3(0,0,0), cc);
            }
            if (timecc > 5.3f)
            {
                longzi.GetComponent<Broken>().Broke();
                guai.SetActive(true);
                enabled = false;
                gameObject.SetActive(false);
            }
        }
	}
}
