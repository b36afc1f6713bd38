using UnityEngine;

/// <summary>
/// During the plunge attack this object follows the target's height 0.5 below it. X and Z are kept.
/// </summary>
public class xiapigensui : MonoBehaviour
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
        // The target must have an Animation component, otherwise this check fails. Outside the
        // plunge clip the object does not move.
        if (target != null && target.GetComponent<Animation>().IsPlaying("kongzhongxiapi_3"))
            gameObject.transform.position = new Vector3(gameObject.transform.position.x, target.transform.position.y - 0.5f, gameObject.transform.position.z);
            
    }
}
