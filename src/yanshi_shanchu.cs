using UnityEngine;

/// <summary>
/// Destroys shanchu once fj has stayed in this trigger for yanshi seconds in total.
/// </summary>
public class yanshi_shanchu : MonoBehaviour
{
    public GameObject shanchu;
    float timecc;

    public float yanshi = 1f;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "fj")
        {

            timecc += Time.deltaTime;
            if (timecc > yanshi)
            {
                if (shanchu)
                {
                    Destroy(shanchu);
                }
                // Disabling does not stop trigger callbacks; later stays may run again, but
                // shanchu is already gone.
                this.enabled = false;

            }
        }

    }
}
