/*
 * Sets up this object's XnCaozuo and gives its XnHit 1000 life at start; once that life drops
 * below 500 it reveals the shuaguai objects and shuaxj and destroys destoryxj.
 */
using UnityEngine;

public class Xn_huanjing : MonoBehaviour
{
    public GameObject[] shuaguai;
    public GameObject shuaxj;
    public GameObject destoryxj;

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<XnCaozuo>().zhonglei = 2;
        gameObject.GetComponent<XnCaozuo>().shibei1pd = true;
        gameObject.GetComponent<XnCaozuo>().shibei2pd = true;
        gameObject.GetComponent<XnCaozuo>().shibei2pd = true;
        gameObject.GetComponent<XnHit>().life = 1000;
    }

    // Update is called once per frame
    void Update()
    {
        // This check stays true every frame after the drop, so each action repeats; the null
        // checks skip slots that are empty or already destroyed.
        if (gameObject.GetComponent<XnHit>().life < 500)
        {
            for (int j = 0; j < shuaguai.Length; j++)
            {
                if (shuaguai[j] != null)
                {
                    shuaguai[j].SetActive(true);
                }
            }

            if (destoryxj != null)
            {
                Destroy(destoryxj);
            }

            if (shuaxj != null)
            {
                shuaxj.SetActive(true);
            }
        }
    }
}
