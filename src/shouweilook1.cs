/*
 * Each frame, turns this object toward the target and stretches its z scale with their distance,
 * while trigger contacts set a flag for touching objects whose names are not on the listed names.
 */
using UnityEngine;

public class shouweilook1 : MonoBehaviour
{
    public GameObject target;
    public bool zhangai;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.LookAt(target.transform);
        // Only z follows distance: a target 10 units away gives z scale 2.9.
        gameObject.transform.localScale = new Vector3(0.1f, 0.1f, Vector3.Distance(target.transform.position, this.gameObject.transform.position) * 0.29f);
    }
    private void OnTriggerStay(Collider other)
    {
        // Cube, shiye1 and shiye2 match neither test, so they leave the flag unchanged.
        if (other.gameObject.name == "qy" || other.gameObject.name == "fj" || other.gameObject.name == "lh" || other.gameObject.name == "ceshihezi" || other.gameObject.name == "xunluo_jiance")
        {
            zhangai = false;
        }
        //当碰撞且不等于以下列表则判定障碍为真
        if (other.gameObject.name != "qy" && other.gameObject.name != "fj" && other.gameObject.name != "lh" && other.gameObject.name != "Cube" && other.gameObject.name != "shiye1" && other.gameObject.name != "shiye2" && other.gameObject.name != "ceshihezi"&& other.gameObject.name != "xunluo_jiance")
        {
            zhangai = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        // This list lacks xunluo_jiance, so that object leaving also clears the flag.
        if (other.gameObject.name != "qy" && other.gameObject.name != "fj" && other.gameObject.name != "lh" && other.gameObject.name != "Cube" && other.gameObject.name != "shiye1" && other.gameObject.name != "shiye2" && other.gameObject.name != "ceshihezi")
        {
            zhangai = false;
        }  
    }
}
