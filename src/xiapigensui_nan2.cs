using UnityEngine;

/// <summary>
/// Same as the plunge follower, but held 4.5 above the target's height instead of below it.
/// </summary>
public class xiapigensui_nan2 : MonoBehaviour
{
    public GameObject target;
    float timegensui;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The target needs an Animation component. Only the height follows, and only while the
        // plunge clip plays.
        if (target != null && target.GetComponent<Animation>().IsPlaying("kongzhongxiapi_3"))
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, target.transform.position.y + 4.5f, gameObject.transform.position.z);

    }
}
