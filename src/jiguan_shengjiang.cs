/*
 * Moves this object's Animation between a drop clip and a pull-up clip. Setting pd from outside
 * plays the drop at half speed, then clears pd and restarts the timer. Once shangshengyanshi
 * seconds pass without a new pd and pd1 is set, the pull-up plays at speed 0.2 and pd1 is cleared,
 * so each time pd1 is set allows one rise.
 */
using UnityEngine;

public class jiguan_shengjiang : MonoBehaviour
{
    private float huanyuantime;
    public bool pd;
    public bool pd1;
    public float shangshengyanshi = 3.0f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {

        }
        if (pd)
        {
            // When the drop interrupts a running pull-up, the further the pull-up had run, the
            // earlier the drop clip starts: under 1.5 s it starts at 0.6, under 3 s at 0.5, and
            // otherwise at 0.4. For example, a pull-up time of 2.0 starts the drop at 0.5.
            if (gameObject.GetComponent<Animation>().IsPlaying("DTP_CeilingTraps_FallingSpikeGrate_5MeterPullUp_Anim"))
            {
                if (gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterPullUp_Anim"].time < 1.5f)
                {
                    gameObject.GetComponent<Animation>().Play("DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim");
                    gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].time = 0.6f;
                    gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].speed = 0.5f;
                }
                else if (gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterPullUp_Anim"].time < 3f)
                {
                    gameObject.GetComponent<Animation>().Play("DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim");
                    gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].time = 0.5f;
                    gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].speed = 0.5f;
                }
                else
                {
                    gameObject.GetComponent<Animation>().Play("DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim");
                    gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].time = 0.4f;
                    gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].speed = 0.5f;
                }
            }
            else
            {
                // With no pull-up running, the drop plays from its start.
                gameObject.GetComponent<Animation>().Play("DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim");
                gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].time = 0f;
                gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterDrop_Anim"].speed = 0.5f;
            }
            pd = false;
            huanyuantime = 0;
        }
        else
        {
            // The timer counts from the last pd. With the default 3.0, the rise begins on the
            // first frame more than 3 seconds after the drop.
            huanyuantime += Time.deltaTime;
            if (huanyuantime > shangshengyanshi&&pd1)
            {
                gameObject.GetComponent<Animation>().Play("DTP_CeilingTraps_FallingSpikeGrate_5MeterPullUp_Anim");
                gameObject.GetComponent<Animation>()["DTP_CeilingTraps_FallingSpikeGrate_5MeterPullUp_Anim"].speed = 0.2f;
                pd1 = false;
            }
        }
    }
}
