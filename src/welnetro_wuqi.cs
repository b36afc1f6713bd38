using UnityEngine;
using UnityEngine.Audio;

public class welnetro_wuqi : MonoBehaviour
{
    /// <summary>
    /// References only; this script has no behaviour of its own.
    /// </summary>
    public GameObject wuqi_jh;

    public GameObject wuqi_jz;

    public GameObject wuqi_mp;

    public GameObject wuqi_sz;

    public GameObject wuqi_zf;

    private void Start()
    {
    }

    private void Update()
    {
    }
}
