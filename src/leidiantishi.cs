using UnityEngine;

/// <summary>
/// Like guangtishi, but with no particle fade or spawn. It just brightens the light to intensity 8
/// and then removes itself.
/// </summary>
public class leidiantishi : MonoBehaviour {
    public GameObject light;
    public GameObject dianji;
    public float speed = 7;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    { 
        if (light.GetComponent<Light>().intensity < 8)
        {
            light.GetComponent<Light>().intensity += Time.deltaTime * speed;

        }
        else
        {
            Destroy(gameObject);
            
        }
    }
}
