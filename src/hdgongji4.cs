/*
 * Drives a ground effect tied to HF. In the default mode it follows target's ground position at
 * HF's height and faces the camera. It spawns texiao every 2.4 s, plus a pair of texiao at two of
 * the three qitatarget objects in a rotating pattern. With xunlu set, it instead chases target
 * with a NavMeshAgent, spawning texiao and shaking the camera every 0.5 s. It destroys itself once
 * HF is gone.
 */
using UnityEngine;

public class hdgongji4 : MonoBehaviour {
    public GameObject qitatarget1;
    public GameObject qitatarget2;
    public GameObject qitatarget3;
    public bool look;
    public bool xunlu;
    public Transform target;
    public GameObject texiao;
    float looktime;
    public bool one;
    public GameObject HF;
    int numgaga;
    public float speed = 1;
    float rospeed = 1;
    /// <summary>
    /// Both timers start at 1.1, so the first single effect comes after (1.2 - 1.1) / 0.5 = 0.2 s
    /// and the first pair after (1.5 - 1.1) / 0.5 = 0.8 s.
    /// </summary>
    float  texiaotime=1.1f;
    float texiaotime1 = 1.1f; 
    void Start () {

        gameObject.transform.position = new Vector3(gameObject.transform.position.x,HF.transform.position.y, gameObject.transform.position.z);
    }
	
	// Update is called once per frame
	void Update () {

        if (HF==null)
        {
            Destroy(this.gameObject);
            return;
        }
        
		if (look)
        {
            // looktime is never reset here, so target turns toward this object only during the
            // first 2 s that look is set.
            looktime += Time.deltaTime;

            if (looktime < 2)
            {
                target.transform.LookAt(this.gameObject.transform);
            }
        }
        if (!xunlu)
        {
            if (target != null)
            {
                transform.position = new Vector3(target.transform.position.x, HF.transform.position.y, target.transform.position.z);

                // Face the camera, then add 90 degrees of yaw and drop pitch and roll.
                this.transform.LookAt(Camera.main.gameObject.transform);
                this.transform.eulerAngles = new Vector3(0f, this.transform.eulerAngles.y + 90, 0f);


                texiaotime += Time.deltaTime * 0.5f;
                if (texiaotime > 1.2f)
                {
                    Instantiate(texiao, this.gameObject.transform.position + new Vector3(0f, 0.2f, 0f), this.gameObject.transform.rotation);
                    texiaotime = 0;
                }

                texiaotime1 += Time.deltaTime * 0.5f;





                if (texiaotime1 > 1.5f && !one)
                {
                    // numgaga cycles 0, 1, 2, which picks targets 1 and 2, then 2 and 3, then 1
                    // and 2 again.
                    if (numgaga == 0)
                    {
                        Instantiate(texiao, qitatarget1.transform.position + new Vector3(0f, 0.2f, 0f), this.gameObject.transform.rotation);
                        Instantiate(texiao, qitatarget2.transform.position + new Vector3(0f, 0.2f, 0f), this.gameObject.transform.rotation);
                    }
                    else if (numgaga == 1)
                    {
                        Instantiate(texiao, qitatarget2.transform.position + new Vector3(0f, 0.2f, 0f), this.gameObject.transform.rotation);
                        Instantiate(texiao, qitatarget3.transform.position + new Vector3(0f, 0.2f, 0f), this.gameObject.transform.rotation);
                    }
                    else if (numgaga == 2)
                    {
                        Instantiate(texiao, qitatarget1.transform.position + new Vector3(0f, 0.2f, 0f), this.gameObject.transform.rotation);
                        Instantiate(texiao, qitatarget2.transform.position + new Vector3(0f, 0.2f, 0f), this.gameObject.transform.rotation);
                    }
                    numgaga++;
                    if (numgaga == 3)
                    {
                        numgaga = 0;
                    }
                    // Copying texiaotime ties the pair timer to the single-effect timer. At the
                    // first pair (0.8 s), texiaotime has already reset at 0.2 s and grown back to
                    // 0.3, so the next pair waits (1.5 - 0.3) / 0.5 = 2.4 s, the same period as
                    // the single effect.
                    texiaotime1 = texiaotime;
                }


            }
        }
        else
        {
            // This mode needs a NavMeshAgent on this object and a non-null target, since neither
            // is checked.
            this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
            texiaotime += Time.deltaTime * 2;
            if (texiaotime > 1)
            {
                Instantiate(texiao, this.gameObject.transform.position + new Vector3(0f, -0.7f, 0f), this.gameObject.transform.rotation);
               Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1f, 2f);
                texiaotime = 0;
            }

        }
	}
}
