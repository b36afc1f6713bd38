/*
 * Steers a falling projectile toward where the target was at spawn. Each frame it pitches its nose
 * down at a rate chosen from the starting distance and moves forward. Once its local height drops
 * below 150.5, it spawns baopo at its own position and chuiziwuli at the recorded target point,
 * shakes the main camera and destroys itself.
 */
using UnityEngine;

public partial class huoqiureng : MonoBehaviour
{
    public GameObject pz;
    public GameObject target;
    public GameObject boss;
    float speed = 80;
    float time = 1;
    public float dis;
    public GameObject baopo;
    public GameObject chuiziwuli;
    Quaternion cc;
    Vector3 pos;
    void Start()
    {
        // The target position is copied once, so the impact point stays fixed even if the target
        // moves.
        pos = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);
        dis = Vector3.Distance(gameObject.transform.position, pos);
    }

    void Update()
    {
        if (boss == null)
        {
            Destroy(gameObject);
        }
        // pz is pinned back onto this object every frame.
        pz.transform.localPosition = new Vector3(0, 0, 0);
        time += Time.deltaTime * 5;
        // Closer targets get a faster downward pitch. For example, with dis 35 the factor is 3, so
        // pitch grows by 18·3·1.2 = 64.8 degrees per second. Exact multiples of ten from 20 to 60
        // match no range and keep 1, and anything up to 10 also keeps 1.
        float xiebian = 1;
        if (dis > 60)
        {
            xiebian = 0.8f;
        }
        else if (dis > 50 && dis < 60)
        {
            xiebian = 1.1f;
        }
        else if (dis > 40 && dis < 50)
        {
            xiebian = 2;
        }
        else if (dis > 30 && dis < 40)
        {
            xiebian = 3;
        }
        else if (dis > 20 && dis < 30)
        {
            xiebian = 4;
        }
        else if (dis > 10 && dis < 20)
        {
            xiebian = 6.6f;
        }
        // eulerAngles.x runs from 0 to 360. Angles from 0 to 90 turn toward straight down and snap
        // to 90 instead of overshooting, angles from 90 to 180 clamp to 90, and upward angles from
        // 180 to 360 reset to level.
        if (gameObject.transform.eulerAngles.x < 90 && gameObject.transform.eulerAngles.x >= 0)
        {
            if (gameObject.transform.eulerAngles.x + Time.deltaTime * 18 * xiebian * 1.2f < 90)
                gameObject.transform.Rotate(new Vector3(Time.deltaTime * 18 * xiebian * 1.2f, 0, 0), Space.Self);
            else
                gameObject.transform.eulerAngles = new Vector3(90, gameObject.transform.eulerAngles.y, 0);
        }
        else if (gameObject.transform.eulerAngles.x >= 90 && gameObject.transform.eulerAngles.x < 180)
            gameObject.transform.eulerAngles = new Vector3(90, gameObject.transform.eulerAngles.y, 0);
        else
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

        // Forward speed is 36 units per second along the current heading.
        gameObject.transform.Translate(new Vector3(0, 0, Time.deltaTime * 30 * 1.2f), Space.Self);
        if (gameObject.transform.localPosition.y < 150.5f)
        {
            Instantiate(baopo, transform.position + new Vector3(0, 0, 0), target.transform.rotation);
            Instantiate(chuiziwuli, pos + new Vector3(0, 1, 0), cc);
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 8);
            Destroy(gameObject);
        }
    }
}
