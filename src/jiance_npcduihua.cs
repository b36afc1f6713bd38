using UnityEngine;

/// <summary>
/// Activates juqingchufa and turns itself off once every object in npcduihua has been destroyed.
/// </summary>
public class jiance_npcduihua : MonoBehaviour {
    public GameObject[] npcduihua;
    public GameObject juqingchufa;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        bool pd = false;
		// An empty array leaves pd false, which fires on the first frame.
		for (int i = 0; i < npcduihua.Length; i++)
        {
            if (npcduihua[i])
            {
                pd = true;
            }
        }

        if (!pd)
        {
            juqingchufa.SetActive(true);
            gameObject.SetActive(false);
        }

    }
}
