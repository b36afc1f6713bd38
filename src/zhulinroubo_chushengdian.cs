/*
 * Places the player at a random spawn point when the scene starts and moves any nearby renji
 * objects out of the way.
 */
using UnityEngine;

public class zhulinroubo_chushengdian : MonoBehaviour
{
    public GameObject[] chushengdian1;//左边出生点
    public GameObject[] chushengdian2;//右边出生点
    public GameObject fj;
    public GameObject targetxj;
    public GameObject[] renji;
    public GameObject zhongjianpos;

    // Start is called before the first frame update
    void Start()
    {
        // Random.Range with ints excludes the upper bound, so the index runs from 0 to 7 and
        // chushengdian1 needs at least eight entries.
        int nnn= Random.Range(0,8);
        GameObject aaa = chushengdian1[nnn];
        fj.transform.position = aaa.transform.position;
        // Only the yaw is copied, so the player stays upright. targetxj gets the same yaw but
        // keeps its own pitch and roll.
        fj.transform.eulerAngles = new Vector3(0, aaa.transform.eulerAngles.y, 0);
        targetxj.transform.eulerAngles = new Vector3(targetxj.transform.eulerAngles.x, aaa.transform.eulerAngles.y, targetxj.transform.eulerAngles.z);
        for (int i = 0; i < renji.Length; i++)
        {
            // Any renji within 5 units of the spawn is moved to zhongjianpos.
            if (Vector3.Distance(fj.transform.position, renji[i].transform.position) < 5)
            {
                renji[i].transform.position = zhongjianpos.transform.position;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
