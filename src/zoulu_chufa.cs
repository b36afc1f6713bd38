using UnityEngine;

/// <summary>
/// Forced-walk zone: sets zoulupd on while fj is inside, or off when stop is ticked; once makes it
/// fire a single time.
/// </summary>
public class zoulu_chufa : MonoBehaviour
{
    public bool stop;
    public bool once;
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
            if (stop == false)
            {
                zhuangtai.zoulupd = true;
            }
            else
            {
                zhuangtai.zoulupd = false;
            }
            if(once)
            {
                gameObject.SetActive(false);
            }
        }

    }
}
