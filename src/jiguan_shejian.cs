/*
 * Fires a bow trap once. The first trigger entry by the object named "fj", or by an object
 * carrying any of the listed hit components, plays the attack clip and sound, hides yincang and
 * shows pengzhuang.
 */
using UnityEngine;

public class jiguan_shejian : MonoBehaviour
{
    public GameObject pengzhuang;
    public GameObject yincang;

    bool pd;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.name == "fj" || collision.gameObject.GetComponent<XlxHit>() || collision.gameObject.GetComponent<ZlxHit>() ||
            collision.gameObject.GetComponent<GarrovelHit>() || collision.gameObject.GetComponent<TaldenixHit>() || collision.gameObject.GetComponent<BTaldenixHit>() ||
            collision.gameObject.GetComponent<GouHit>() || collision.gameObject.GetComponent<BGouHit>() || collision.gameObject.GetComponent<ShixueHit>() ||
            collision.gameObject.GetComponent<TorveroHit>() || collision.gameObject.GetComponent<HfHit>()
            )
        {
            pd = true;

            this.gameObject.GetComponent<Animation>().Play("Bow_trap_Arm|C_Attack");
            yincang.SetActive(false);
            pengzhuang.SetActive(true);

            this.gameObject.GetComponent<AudioSource>().Play();

            // Turning off the box collider and this component stops any later entry from firing
            // the trap again.
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.enabled = false;
        }
    }
}
