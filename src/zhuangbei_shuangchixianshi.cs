/*
 * Shows or hides every descendant of this object each frame according to the shared static mode
 * zhuangtai.shuangchiqiehuan, with hetipd choosing which of modes 1 and 2 shows them; any other
 * mode value leaves them as they are.
 */
using UnityEngine;

public class zhuangbei_shuangchixianshi : MonoBehaviour
{
    public bool hetipd;
    private Transform[] ziwuti;
    private float timeccc;
    void Start()
    {
        // The array holds this object's own Transform and every nested descendant, but only those
        // active at this moment, so children inactive at Start are never toggled later.
        ziwuti = this.gameObject.GetComponentsInChildren<Transform>();
    }
    void Update()
    {
        if (zhuangtai.shuangchiqiehuan == 1)
        {
            if (hetipd == true)
            {
                for (int i = 0; i < ziwuti.Length; i++)
                {
                    // Skipping self keeps this object, and so its Update, running.
                    if (ziwuti[i].gameObject != this.gameObject)
                    {
                        ziwuti[i].gameObject.SetActive(false);

                    }
                }
            }
            else
            {
                for (int i = 0; i < ziwuti.Length; i++)
                {
                    if (ziwuti[i].gameObject != this.gameObject)
                    {
                        ziwuti[i].gameObject.SetActive(true);

                    }
                }
            }
        }
        else if (zhuangtai.shuangchiqiehuan == 2)
        {
            if (hetipd == true)
            {
                for (int i = 0; i < ziwuti.Length; i++)
                {
                    if (ziwuti[i].gameObject != this.gameObject)
                    {
                        ziwuti[i].gameObject.SetActive(true);

                    }
                }
            }
            else
            {
                for (int i = 0; i < ziwuti.Length; i++)
                {
                    if (ziwuti[i].gameObject != this.gameObject)
                    {
                        ziwuti[i].gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
