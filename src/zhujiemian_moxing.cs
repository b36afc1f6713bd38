/*
 * Starts the menu music once a cover object is gone or hidden, and at that moment activates one
 * randomly chosen model; the music volume follows the BackgroundMusic setting every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class zhujiemian_moxing : MonoBehaviour
{
    public GameObject heiping,yinyue;
    public GameObject[] moxingsuiji;
    
    public GameObject di;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
        // The activeSelf check on yinyue makes this one-shot: once the music object is on, no
        // further model is picked.
        if (heiping == null && SceneManager.GetActiveScene().name == "_ui_firstScene")
        {
            if (yinyue.activeSelf == false)
            {
                yinyue.SetActive(true);
                // Music starts 2.18 s into the clip; Random.Range with ints excludes its upper
                // bound, so any index of moxingsuiji can be picked.
                yinyue.GetComponent<AudioSource>().time = 2.18f;
                moxingsuiji[Random.Range(0,moxingsuiji.Length)].SetActive(true);
            }
        }else if (heiping.GetComponent<Image>() == null || heiping.activeSelf == false)
        {
            if (yinyue.activeSelf == false)
            {
                yinyue.SetActive(true);
                yinyue.GetComponent<AudioSource>().time = 2.18f;
                moxingsuiji[Random.Range(0, moxingsuiji.Length)].SetActive(true);
            }
        }
        // Adds a fixed 0.18 to the setting value on every frame.
        yinyue.GetComponent<AudioSource>().volume = 0.18f + ralretix.UI_SettingDetail.BackgroundMusic;
    }
}
