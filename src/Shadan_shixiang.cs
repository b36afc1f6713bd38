/*
 * Keeps the object in the putongdaiji idle, with its speed scaled by zhuangtai.shijianzanting,
 * until it comes within julicc of ShadanCaozuo's target; it then enables ShadanCaozuo and
 * ShadanAnimation and disables itself.
 */
using UnityEngine;

public class Shadan_shixiang : MonoBehaviour
{
	public float julicc = 7f;

	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.20f);
		gameObject.GetComponent<Animation> ()["putongdaiji"].speed = 0.01f * zhuangtai.shijianzanting;

		// Comparing squared values avoids a square root; a julicc of 7 gives a threshold of 49.
		if (Vector3.SqrMagnitude (gameObject.transform.position - gameObject.GetComponent<ShadanCaozuo> ().target.position) < julicc * julicc) {
			gameObject.GetComponent<ShadanCaozuo> ().enabled = true;
			gameObject.GetComponent<ShadanAnimation> ().enabled = true;
			enabled = false;
		}
	}
}
