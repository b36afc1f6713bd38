using UnityEngine;

/// <summary>
/// After starttime seconds the object grows by speed per second on all axes, with no upper limit.
/// </summary>
public class juqing_fangda : MonoBehaviour
{
	public float starttime;
	public float speed = 1f;
	float timecc;

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		timecc += Time.deltaTime;
		if (timecc > starttime)
		{
			transform.localScale += new Vector3(Time.deltaTime * speed, Time.deltaTime * speed, Time.deltaTime * speed);
		}
	}
}
