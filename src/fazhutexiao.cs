using UnityEngine;

/// <summary>
/// Makes the lens flare on guang follow whether this object's skinned mesh renderer is enabled.
/// </summary>
public class fazhutexiao : MonoBehaviour
{
    public GameObject guang;
    void Start () {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        guang.GetComponent<LensFlare>().enabled = gameObject.GetComponent<SkinnedMeshRenderer>().enabled;
    }
}
