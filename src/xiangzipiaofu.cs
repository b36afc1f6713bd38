/*
 * Makes the object bob vertically in a repeating four-second cycle: it eases toward 0.3 above its
 * starting height for two seconds, then toward 0.2 below it.
 */
using UnityEngine;

public class xiangzipiaofu : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
		y = this.gameObject.transform.position.y;
		rotx = this.gameObject.transform.eulerAngles.x;
		rotz = this.gameObject.transform.eulerAngles.z;
		// The integer range 0 to 39 gives a start of 0 to 3.9 seconds, so objects bob out of step.
		ytime =Random.Range(0, 40) * 0.1f;
    }
    float y;
    float rotx;
    float rotz;
    float ytime;
    // Update is called once per frame
    void Update()
    {
        ytime += Time.deltaTime;
		if (ytime <2)
        transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, y+0.3f, transform.position.z), Time.deltaTime*0.5f);
		else if (ytime<4) {
			transform.position = Vector3.Lerp (transform.position, new Vector3 (transform.position.x, y-0.2f, transform.position.z), Time.deltaTime*0.5f);
		} else {
			// This frame does not move the object.
			ytime = 0;
		}
    }
}
