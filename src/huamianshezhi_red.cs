using UnityEngine;

public class huamianshezhi_red : MonoBehaviour {

	public Material cave3;
	public Texture red;
	public Texture white;
	// Use this for initialization
	void Start () {
		// zhuangtai.red is read once at start; changing it later does not swap the texture. cave3
		// is a shared material asset, so the change affects every renderer that uses it.
		if(zhuangtai.red)
			cave3.mainTexture = red;
		else
			cave3.mainTexture = white;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
