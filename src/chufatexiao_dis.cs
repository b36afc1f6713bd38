/*
 * Destroys this effect object once the shared game counter equals 2 or targetxj comes within 2
 * units. Until then it scales two particle emitters with that distance each frame.
 */
using UnityEngine;

public class chufatexiao_dis : MonoBehaviour
{
    public GameObject targetxj;
    public GameObject downeffect;
    public GameObject SmallerLines;//次线
    public GameObject MainLine;//主线

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (maincc.gamenum == 2)
            GameObject.Destroy(gameObject);
        var t_dis = Vector3.Distance(targetxj.transform.position, gameObject.transform.position);
        if (t_dis < 2)
            Destroy(gameObject);

        //指定范围内的特效
        SmallerLines.GetComponent<ParticleEmitter>().minSize = 0 * t_dis * 0.05f;
        // Sizes grow linearly with distance: at 20 units the factor is 1, so SmallerLines spans 0
        // to 3 and MainLine 3 to 13; at 10 units every bound is halved.
        SmallerLines.GetComponent<ParticleEmitter>().maxSize = 3 * t_dis * 0.05f;
        MainLine.GetComponent<ParticleEmitter>().minSize = 3 * t_dis * 0.05f;
        MainLine.GetComponent<ParticleEmitter>().maxSize = 13 * t_dis * 0.05f;

    }
}
