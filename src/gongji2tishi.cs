/*
 * Shows a ground warning marker while guai plays daqipao: for the first 3.5 s of that animation it
 * eases toward target at guai's height and fades in, and it removes itself when guai is gone or,
 * unless yunshi is set, when daqipao stops.
 */
using UnityEngine;

public class gongji2tishi : MonoBehaviour {

    public GameObject target;
    public GameObject guai;
    public GameObject tishicaizhi;
    public bool yunshi;
    private float num = -0.1f;
	// Use this for initialization
	void Start () {
        num = -0.1f;
    }
	
	// Update is called once per frame
	void Update () {
        
        // Alpha starts at -0.1 and rises 1.2 per second, so it passes 0 after about 0.08 s and
        // reaches 1 after about 0.92 s.
        num += Time.deltaTime * 1.2f;
        if(guai==null)
        {
            Destroy(this.gameObject);
            return;
        }
        if (guai.GetComponent<Animation>()["daqipao"].time < 3.5f)
        {
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, target.transform.position, Time.deltaTime * 2);
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, guai.transform.position.y, gameObject.transform.position.z);
            tishicaizhi.GetComponent<Renderer>().material.SetColor("_TintColor", new Color(tishicaizhi.GetComponent<Renderer>().material.GetColor("_TintColor").r, tishicaizhi.GetComponent<Renderer>().material.GetColor("_TintColor").g, tishicaizhi.GetComponent<Renderer>().material.GetColor("_TintColor").b, num));
        }
        if (!yunshi && !guai.GetComponent<Animation>().IsPlaying("daqipao"))
            Destroy(this.gameObject);
	}
}
