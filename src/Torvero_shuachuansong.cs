/*
 * Once the die animation has played for more than five seconds, turns chuansong on. The timer
 * resets whenever die is not playing.
 */
using UnityEngine;


public class Torvero_shuachuansong : MonoBehaviour
{
    public GameObject chuansong;
    float timeccc;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<Animation>().IsPlaying("die")==true)
        {
            timeccc += Time.deltaTime;
            if (timeccc>5)
            {
                // Skipped when chuansong is unassigned or destroyed.
                if (chuansong)
                {
                    chuansong.SetActive(true);
                }
            }
        }
        else
        {
            timeccc = 0;
        }
    }
}
