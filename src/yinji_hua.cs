/*
 * Turns slowly to face target on the ground plane and, on a timer, spawns copies of dimiankaihua
 * 0.05 above its own position, each with a random yaw. zhonglei picks the pattern: 0 spawns one
 * copy per tick, 1 spawns nine along the object's forward axis, and any other value spawns
 * nothing. speed sets how fast the timer fills, so a tick comes every 1/speed seconds, for example
 * every 0.5 s at speed 2.
 */
using UnityEngine;

public class yinji_hua : MonoBehaviour
{
    public GameObject dimiankaihua;
    float timecc;
    Quaternion cc;
    public float speed = (1f);
    public int zhonglei = 1;
    public Transform target;
    public GameObject ren;

    // Use this for initialization
    void Start()
    {
    }
    public void zhuan()
    {
        // With no target the rotation stays as it is, but spawning goes on.
        if (target)
        {
            Vector3 t = new Vector3(target.position.x, transform.position.y, target.position.z);
            Quaternion rotation = default(Quaternion);
            rotation = Quaternion.LookRotation(transform.position - t);
            rotation.eulerAngles += new Vector3(0, 180, 0);
            // Slerp by deltaTime × 2.8 closes about 4.7% of the remaining angle per frame at 60
            // frames per second.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * (2.8f));
        }
    }
    // Update is called once per frame
    void Update()
    {
        zhuan();
        timecc += (Time.deltaTime * speed);

        if (zhonglei == 0)
        {
            if (timecc > (1))
            {
                // Setting 0 instead of subtracting 1 drops the overshoot past 1, so ticks are
                // never closer than 1/speed seconds.
                timecc = 0;
                Vector3 cc2 = transform.rotation.eulerAngles;

                cc2 = transform.rotation.eulerAngles;

                // Int Random.Range excludes 360, so the added yaw is a whole number of degrees
                // from 0 to 359.
                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                // cc is a reused field; setting eulerAngles replaces its whole rotation, so
                // nothing from earlier ticks carries over.
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z), cc);

            }
        }
        else if (zhonglei == 1)
        {
            if (timecc > (1))
            {
                timecc = 0;
                Vector3 cc2 = transform.rotation.eulerAngles;
               
                cc2 = transform.rotation.eulerAngles;

                // cc2 keeps adding up, so each copy's yaw is the previous copy's plus another
                // random 0 to 359 degrees.
                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z), cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                // Copies go at 0, ±2.5, ±5, ±7.5 and ±9 units along forward, a row 18 units long
                // centred on the object.
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * 2.5f, cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * -2.5f, cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * 5f, cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * -5f, cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * 7.5f, cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * -7.5f, cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * 9, cc);

                cc2 += new Vector3(0, Random.Range(0, 360), 0);
                cc.eulerAngles = cc2;
                Instantiate(dimiankaihua, new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 0.05f, gameObject.transform.position.z) + transform.forward * -9, cc);

            }
        }
    }
}
