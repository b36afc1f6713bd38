using UnityEngine;


/// <summary>
/// Drops a huoqiu copy at this transform's position and rotation at random intervals.
/// </summary>
public class xiahuoqiu : MonoBehaviour
{
	public GameObject huoqiu;
	Quaternion
		cc;


	// Use this for initialization
	void Start()
	{
		// Integer overloads: the first drop can come 0 to 14 s earlier than the interval, and the
		// interval is a whole 10 to 14 s, picked once.
		timecc = Random.Range(0, 15);
		suijicc = Random.Range(10, 15);
	}
	float timecc;
	float suijicc;
	// Update is called once per frame
	void Update()
	{
		timecc += Time.deltaTime;
		if (timecc > suijicc)
		{
			timecc = 0;
			Vector3 abc = transform.rotation.eulerAngles;
			cc.eulerAngles = abc;
			GameObject.Instantiate(huoqiu, transform.position + new Vector3(0, 0, 0), cc);
		}

	}
}
