using UnityEngine;

/// <summary>
/// Forces the speed of the named clip every frame, overriding changes made elsewhere.
/// </summary>
public class donghuaspeed : MonoBehaviour {
	public float speed=1;
	public string dhname;
	public static bool chilun_close=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.GetComponent<Animation>()[dhname].speed=speed;

		// Only the saw clip follows the pause factor and the static chilun_close switch;
		// chilun_close wins and stops it.
		if(dhname=="DTP_Floortraps_SawbladeSlit_Sawing_Anim")
		{
			gameObject.GetComponent<Animation>()[dhname].speed=speed*zhuangtai.shijianzanting;
			if(chilun_close)gameObject.GetComponent<Animation>()[dhname].speed=0;
		}
	}
}
