using UnityEngine;

/// <summary>
/// Enables qigong_slow on this object once timestart seconds have passed, counted from this
/// component's first frame.
/// </summary>
public class gongji2texiaojihuo : MonoBehaviour
{
    float timecc;
    public float timestart = 1;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        timecc += Time.deltaTime;
        if (timecc > timestart)
        {
            // Because timecc only grows, this sets enabled again every frame after the delay.
            gameObject.GetComponent<qigong_slow>().enabled = true;
        }
    }
}
