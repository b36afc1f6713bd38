/*
 * Picks one of three object groups by zhuangtai.roguelikesuiji on the first Update: every object
 * in that group is activated, and every object in the other two groups is destroyed. Any value
 * other than 0, 1 or 2 leaves all three groups untouched. Null or already destroyed slots are
 * skipped through Unity's bool conversion of GameObject.
 */
using UnityEngine;

public class roguelike_guai : MonoBehaviour {

    public GameObject[] guai1;
    public GameObject[] guai2;
    public GameObject[] guai3;

    /// <summary>
    /// Set on the first Update so the selection runs at most once for this component's lifetime.
    /// </summary>
    bool pd;

    private void Start()
    {
        
    }
    /// <summary>
    /// The work happens in Update rather than Start, and the pd check turns every later frame into
    /// a no-op.
    /// </summary>
    void Update () {
        if (!pd) {
            pd = true;
            // Example: 0 activates guai1 and destroys guai2 and guai3, 1 keeps only guai2, and 2
            // keeps only guai3.
            if (zhuangtai.roguelikesuiji == 0) {
                for (int i = 0; i < guai1.Length; i++) {
                    if (guai1[i]) {
                        guai1[i].SetActive(true);
                    }
                }
                for (int i = 0; i < guai2.Length; i++)
                {
                    if (guai2[i])
                    {
                        Destroy(guai2[i]);
                    }
                }
                for (int i = 0; i < guai3.Length; i++)
                {
                    if (guai3[i])
                    {
                        Destroy(guai3[i]);
                    }
                }
            }
            else if(zhuangtai.roguelikesuiji==1)
            {
                for (int i = 0; i < guai2.Length; i++)
                {
                    if (guai2[i])
                    {
                        guai2[i].SetActive(true);
                    }
                }
                for (int i = 0; i < guai1.Length; i++)
                {
                    if (guai1[i])
                    {
                        Destroy(guai1[i]);
                    }
                }
                for (int i = 0; i < guai3.Length; i++)
                {
                    if (guai3[i])
                    {
                        Destroy(guai3[i]);
                    }
                }
            }
            else if (zhuangtai.roguelikesuiji == 2)
            {
                for (int i = 0; i < guai3.Length; i++)
                {
                    if (guai3[i])
                    {
                        guai3[i].SetActive(true);
                    }
                }
                for (int i = 0; i < guai1.Length; i++)
                {
                    if (guai1[i])
                    {
                        Destroy(guai1[i]);
                    }
                }
                for (int i = 0; i < guai2.Length; i++)
                {
                    if (guai2[i])
                    {
                        Destroy(guai2[i]);
                    }
                }
            }
        }
    }
}
