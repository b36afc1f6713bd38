/*
 * Fades a set of UI Image rings in and out on separate random cycles, changing only their alpha
 * each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class zhujiemian_guangquan : MonoBehaviour
{

    /// <summary>
    /// Must hold at most 10 entries, because the speed and time arrays are fixed at 10 and indexed
    /// with the same i.
    /// </summary>
    public GameObject[] guangquan;
    float[] guangquanspeed = new float[10];
    float[] guangquantime = new float[10];

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < guangquanspeed.Length; i++)
        {
            // The int overload of Random.Range gives 50 to 99, so speeds run from 0.5 to 0.99
            // phase units per second.
            guangquanspeed[i] = Random.Range(50, 100) * 0.01f;
        }
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < guangquan.Length; i++)
        {
            // A phase below 1 eases alpha toward 0.8, a phase from 1 to 2 eases it toward 0, then
            // the phase resets; at speed 0.5 a full cycle lasts 4 s.
            guangquantime[i] += Time.deltaTime * guangquanspeed[i];
            if (guangquantime[i] < 1)
            {
                guangquan[i].GetComponent<Image>().color = Color.Lerp(guangquan[i].GetComponent<Image>().color, new Color(guangquan[i].GetComponent<Image>().color.r, guangquan[i].GetComponent<Image>().color.g, guangquan[i].GetComponent<Image>().color.b, 0.8f), Time.deltaTime * 8);
            }
            else if (guangquantime[i] < 2)
            {
                guangquan[i].GetComponent<Image>().color = Color.Lerp(guangquan[i].GetComponent<Image>().color, new Color(guangquan[i].GetComponent<Image>().color.r, guangquan[i].GetComponent<Image>().color.g, guangquan[i].GetComponent<Image>().color.b, 0), Time.deltaTime * 1.8f);
            }
            else
            {
                guangquantime[i] = 0;
            }
        }

    }
}
