/*
 * Grows a pull field that drags the boss's FenggongziCaozuo target toward it. Its scale grows at
 * 0.6 per second up to about 1 until overtime passes, then shrinks at 0.3 per second, and the
 * object is destroyed when the scale reaches zero. It is destroyed at once if the boss or its
 * target is gone.
 */
using UnityEngine;

public class xishou : MonoBehaviour {
    float showtime = 0;
    public GameObject boss;
    public float overtime = 10;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {

        if (boss == null)
        {
            Destroy(gameObject);
            return;
        }
        if (boss.GetComponent<FenggongziCaozuo>().target == null)
        {
            Destroy(gameObject);
            return;
        }
        
        showtime += Time.deltaTime;
        if (showtime > overtime)
        {
            if (gameObject.transform.localScale.x > 0)
            {
                gameObject.transform.localScale -= new Vector3(Time.deltaTime * 0.3f, Time.deltaTime * 0.3f, Time.deltaTime * 0.3f);
            }
            else
            {
                Destroy(gameObject);
            }
        }
        else
        {
            if (gameObject.transform.localScale.x < 1f)
            {
                gameObject.transform.localScale += new Vector3(Time.deltaTime * 0.6f, Time.deltaTime * 0.6f, Time.deltaTime * 0.6f);
            }
        }
        // The pull only works above 0.6 scale (from zero scale that takes 1 s) and within 10 units
        // (squared distance under 100). It shakes the camera and moves the target's x and z by
        // deltaTime * 0.5 of the gap, keeping the target's height.
        if (boss.GetComponent<FenggongziCaozuo>().target)
        {
            if (gameObject.transform.localScale.x >0.6f)
            {
                if (Vector3.SqrMagnitude(gameObject.transform.position - boss.GetComponent<FenggongziCaozuo>().target.position) < 100)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.2f, 1f);
                    boss.GetComponent<FenggongziCaozuo>().target.position = new Vector3(Vector3.Lerp(boss.GetComponent<FenggongziCaozuo>().target.position, gameObject.transform.position, Time.deltaTime * 0.5f).x, boss.GetComponent<FenggongziCaozuo>().target.position.y, Vector3.Lerp(boss.GetComponent<FenggongziCaozuo>().target.position, gameObject.transform.position, Time.deltaTime * 0.5f).z);
                    

                }
            }
            
        }

    }
}
