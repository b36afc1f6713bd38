/*
 * Grows an effect object, pulls a target toward it while the effect is large enough, then shrinks
 * and removes it. Update sets the static xuannixishoupd flag true every frame and clears it just
 * before each Destroy. Destroy happens when boss is gone, when boss's XuanniCaozuo has no target,
 * or when the scale has shrunk to zero after overtime seconds.
 */
using UnityEngine;

public class xishou_xuanni : MonoBehaviour {
    private float showtime;
    public float overtime = 10;
    public GameObject boss;
     public static bool xuannixishoupd = false;
    public float speed = 0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        xuannixishoupd = true;
        if (boss == null)
        {
            xuannixishoupd = false;
            Destroy(this.gameObject);
        }
        else
        {
            if (boss.GetComponent<XuanniCaozuo>().target == null)
            {
                xuannixishoupd = false;
                Destroy(this.gameObject);
            }
            else
            {
                showtime += Time.deltaTime;
                if (showtime > overtime)
                {
                    if (this.gameObject.transform.localScale.x > 0f)
                    {
                        this.gameObject.transform.localScale = this.gameObject.transform.localScale - new Vector3(Time.deltaTime * 0.3f, Time.deltaTime * 0.3f, Time.deltaTime * 0.3f);
                    }
                    else
                    {
                        xuannixishoupd = false;
                        Destroy(this.gameObject);
                    }


                }
                else
                {
                    if (this.gameObject.transform.localScale.x < 1f)
                    {
                        // At 0.6 per second the scale grows from 0 to 1 in about 1.7 s, and it
                        // stops once x reaches 1, possibly slightly past it.
                        this.gameObject.transform.localScale = this.gameObject.transform.localScale + new Vector3(Time.deltaTime * 0.6f, Time.deltaTime * 0.6f, Time.deltaTime * 0.6f);
                    }
                }
                if (boss.GetComponent<XuanniCaozuo>().target)
                {
                    if (this.gameObject.transform.localScale.x > 0.6f && Vector3.Distance(this.gameObject.transform.position, boss.GetComponent<XuanniCaozuo>().target.position) < 11)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.2f, 1f);
                        // Only x and z are pulled, by Lerp with t = deltaTime × speed, and the
                        // target's height is kept. With speed 0.5 and 0.02 s frames, the target
                        // closes 1% of the horizontal gap each frame.
                        boss.GetComponent<XuanniCaozuo>().target.position = new Vector3(Vector3.Lerp(boss.GetComponent<XuanniCaozuo>().target.position, this.gameObject.transform.position, Time.deltaTime * speed).x, boss.GetComponent<XuanniCaozuo>().target.position.y, Vector3.Lerp(boss.GetComponent<XuanniCaozuo>().target.position, this.gameObject.transform.position, Time.deltaTime * speed).z);
                    }
                }
            }

        }
    
    }
}
