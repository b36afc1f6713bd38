using UnityEngine;
using ralretix;
using UnityEngine.UI;

public class shitouxiaoshi : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}

    float timecc;
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime*1;
        if (timecc>1)
        {
            // The shader is swapped to a transparent one so that lowering alpha shows. Alpha falls
            // 0.25 per second, fully clear about 4 s after the first second.
            gameObject.GetComponent<Renderer>().material.shader = Shader.Find("Transparent/Diffuse");
            gameObject.GetComponent<Renderer>().material.color -= new Color(0, 0, 0, Time.deltaTime * 0.25f);
        }
          
    }


}
