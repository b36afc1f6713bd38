/*
 * Pulls target horizontally toward this object while it is between 6.29 units (8.5 * 0.74) and
 * juli away, keeping target's height. Nothing happens while zhuangtai.shijianzanting is below 1 or
 * zhuangtai.life_nan1 is not positive.
 */
using UnityEngine;

public class jiguan_xiren : MonoBehaviour
{
    public GameObject target;
    public float juli = 8.8f;
    public float speed = 1.6f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (zhuangtai.shijianzanting < 1)
        {
            return;
        }
        if (Vector3.SqrMagnitude(transform.position - target.transform.position) < juli * juli && Vector3.SqrMagnitude(transform.position - target.transform.position) > (8.5f * 0.74f) *
            (8.5f * 0.74f)
            && zhuangtai.life_nan1 > 0)
        {
            // The Lerp step is Time.deltaTime * speed, so at 60 fps with speed 1.6 about 2.7% of
            // the gap closes per frame.
            target.transform.position = Vector3.Lerp(target.transform.position, new Vector3(transform.position.x, target.transform.position.y,
            transform.position.z), Time.deltaTime * speed);
        }
    }
}
