using UnityEngine;

/// <summary>
/// Spawns a copy of shengcheng at this transform every shengcheng_time seconds while life_nan1 is
/// above 0.
/// </summary>
public class jishi_shengcheng : MonoBehaviour {
    public GameObject shengcheng;
    private float timecc;
    public float shengcheng_time = 1;
	// Use this for initialization
	void Start () {
        // Starting at 10 makes the first spawn happen on the first frame whenever shengcheng_time
        // is below 10.
        timecc = 10;
	}
	
	// Update is called once per frame
	void Update () {
        if (zhuangtai.life_nan1 > 0)
        {
            timecc += Time.deltaTime;
        }
		// The check sits outside the life guard, so a timer already past the limit still spawns
		// once after death.
		if (timecc > shengcheng_time)
        {
            timecc = 0;
            Instantiate(shengcheng, transform.position, transform.rotation);
        }
    }
}
