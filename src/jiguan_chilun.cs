/*
 * Keeps an audio clip looping inside its 58-to-60-second window and fades it in when target is
 * within 12 units. It mutes the clip while zhuangtai.shijianzanting is below 1 or
 * donghuaspeed.chilun_close is set.
 */
using UnityEngine;

public class jiguan_chilun : MonoBehaviour {
	public GameObject target;

	private float timecc;
	private float suiji;

	void Start () {
		if (target == null) {
			target = GameObject.Find ("target");
		}

		// Random.Range(10,15) gives 10 to 14, so suiji is 0.5 to 0.7 seconds.
		suiji = Random.Range (10, 15) * 0.05f;
		
		GetComponent<AudioSource> ().time = 58f;
		GetComponent<AudioSource> ().volume = 0f;
	}
	
	void Update () {
		timecc += Time.deltaTime;

		if (zhuangtai.shijianzanting < 1f || donghuaspeed.chilun_close) {
			GetComponent<AudioSource> ().volume = 0f;
		}
		else {
			if (timecc > suiji) {
				// Because the timer resets to 0.4 rather than 0, later volume checks come every
				// 0.1 to 0.3 seconds.
				timecc = 0.4f;
				if (Vector3.SqrMagnitude (target.transform.position - gameObject.transform.position) < 144) {
					GetComponent<AudioSource> ().volume = Mathf.Lerp (GetComponent<AudioSource> ().volume, 1f, Time.deltaTime * 5f);
				}
				else {
					GetComponent<AudioSource> ().volume = Mathf.Lerp (GetComponent<AudioSource> ().volume, 0f, Time.deltaTime * 5f);
				}
			}
		}
		
		if (GetComponent<AudioSource> ().time > 60f) {
			GetComponent<AudioSource> ().time = 58f;
		}
		else if (GetComponent<AudioSource> ().time < 58f) {
			GetComponent<AudioSource> ().time = 58f;
		}
	}
}
