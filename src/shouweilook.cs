using UnityEngine;

/// <summary>
/// Sight line of a guard (shiye reads zhangai): stretched from this object to target, it sets
/// zhangai while anything but the heroes and the guard's own probes stands in between.
/// </summary>
public class shouweilook : MonoBehaviour
{
    public GameObject target;
    public bool zhangai;//是否有障碍

    void Update()
    {
        if (target == null)
        {
            return;
        }
        gameObject.transform.LookAt(target.transform);
        gameObject.transform.localScale = new Vector3(0.1f, 0.1f, Vector3.Distance(target.transform.position, this.gameObject.transform.position) * 0.29f);
    }

    bool bushizhangai(string name)
    {
        return name == "qy" || name == "fj" || name == "lh" || name == "welnetro" || name == "Cube" || name == "shiye1" || name == "shiye2" || name == "ceshihezi" || name == "xunluo_jiance";
    }

    private void OnTriggerStay(Collider other)
    {
        if (!bushizhangai(other.gameObject.name))
        {
            zhangai = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (!bushizhangai(other.gameObject.name))
        {
            zhangai = false;
        }
    }
}
