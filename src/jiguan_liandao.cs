/*
 * Drives a swinging blade trap's animation and sound. Start offsets the swing clip and audio by
 * zhonglei so blades of different kinds move out of step. Update ties the swing speed to
 * zhuangtai.shijianzanting and fades the sound by distance to target.
 */
using UnityEngine;

public class jiguan_liandao : MonoBehaviour
{
    public GameObject target;
    float timecc;
    float suiji;
    //1红2黄3蓝
    public int zhonglei = 1;//默认
    // Use this for initialization
    void Start()
    {
        if (target == null)
        {
            target = GameObject.Find("target");
        }
        //初始化区分类型
        if (zhonglei == 1)
        {
            this.gameObject.GetComponent<Animation>()["DTP_CeilingTraps_SwingingBlade_Damaged_Swinging_Anim"].time = 0;
            this.gameObject.GetComponent<AudioSource>().time = 0.610f;
        }
        else if (zhonglei == 2)
        {
            this.gameObject.GetComponent<Animation>()["DTP_CeilingTraps_SwingingBlade_Damaged_Swinging_Anim"].time = 0.8f;
            this.gameObject.GetComponent<AudioSource>().time = 0.95f;
        }
        else if (zhonglei == 3)
        {
            this.gameObject.GetComponent<Animation>()["DTP_CeilingTraps_SwingingBlade_Damaged_Swinging_Anim"].time = 1.6f;
            this.gameObject.GetComponent<AudioSource>().time = 0.550f;
        }

        // Random.Range with ints excludes 15, so suiji is 10 to 14 times 0.05, giving 0.5 to 0.7
        // seconds between volume checks.
        suiji = Random.Range(10, 15) * 0.05f;

    }

    // Update is called once per frame
    void Update()
    {
        // Setting speed from shijianzanting every frame makes the swing slow down or stop with the
        // global time factor.
        this.gameObject.GetComponent<Animation>()["DTP_CeilingTraps_SwingingBlade_Damaged_Swinging_Anim"].speed = zhuangtai.shijianzanting;

        timecc += Time.deltaTime;

        //左右设置

        if (zhuangtai.shijianzanting < 1)
        {
            this.gameObject.GetComponent<AudioSource>().volume = 0;
        }
        else
        {
            if (timecc > suiji)
            {
                timecc = 0;
                // Volume moves one Lerp step toward 1 within 13 units of target and toward 0
                // outside. The step is taken only once per suiji interval, so a full fade spans
                // many intervals; while the time factor is below 1 the volume is held at 0.
                if ((target.transform.position - this.gameObject.transform.position).sqrMagnitude < 13 * 13)
                {
                    this.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(this.gameObject.GetComponent<AudioSource>().volume, 1, Time.deltaTime * 5);
                }
                else
                {
                    this.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(this.gameObject.GetComponent<AudioSource>().volume, 0, Time.deltaTime * 5);
                }
            }
        }


    }
}
