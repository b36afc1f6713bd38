/*
 * Each frame that target is within 6.512 units (8.8 * 0.74), pulls it horizontally toward this
 * object by a Time.deltaTime * 1.6 fraction of the gap, keeping its height, with no pause or life
 * check.
 */
using UnityEngine;

public class longjuanfeng_xiren : MonoBehaviour
{
    public GameObject target;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Vector3.SqrMagnitude(transform.position - target.transform.position) < (8.8f * 0.74f) *
            (8.8f * 0.74f))
        {
            target.transform.position = Vector3.Lerp(target.transform.position, new Vector3(transform.position.x, target.transform.position.y,
        transform.position.z), Time.deltaTime * 1.6f);
        }
    }
}
