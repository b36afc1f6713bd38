/*
 * Prepares and performs the drops when something is opened. Start scales jinghua_num by
 * zhuangtai.hard, sets jiaxuenum and loads the orb prefabs from Resources. The first Update loads
 * the item prefabs named by wupinname1 and wupinname2. open() then spawns jinghua_num orbs aimed
 * at target, rolls 10% chances for the two items, places key and gear drops, and destroys each
 * object in destroyobj. open() must run after the first Update, or the named items are not yet
 * loaded and are skipped.
 */
using UnityEngine;
using UnityEngine.AI;

public class jinghua_open : MonoBehaviour {
    public GameObject jinghua_obj;
    public GameObject jinghua_objlv;

    public GameObject diaoluo_yaoshi;
    public GameObject diaoluo_yaoshi_lianwang;
    public GameObject[] diaoluo_zhuangbei;
    public GameObject[] diaoluo_zhuangbei_suiji;

    GameObject diaoluo_wupin;
    GameObject diaoluo_wupin2;
    GameObject diaoluo_youhengshi;

    public int jinghua_num;

    public float jinghua_dis;

    public GameObject target;

    public string wupinname1=string.Empty;
    public string wupinname2 = string.Empty;

    public bool laoshu;
    private int lvnum;
    public bool jingyuan0;

    public GameObject[] destroyobj;
    bool pdcc;
    public int jiaxuenum;
    public bool alllv;
    bool jinengshupd;



    // Use this for initialization
    void Start () {

        if (zhuangtai.hard==1)
        {
            // The cast truncates: 3 orbs at hard 1 become 4 (3 × 1.58 = 4.74), and any result
            // below 1, including a starting 0, is raised to 1.
            jinghua_num = (int)(jinghua_num * 1.58f);
            if (jinghua_num <1)
            {
                jinghua_num = 1;
            }
            jiaxuenum = 2;
        }else if (zhuangtai.hard == 2)
        {
            jinghua_num = (int)(jinghua_num * 1.58f);
            if (jinghua_num < 1)
            {
                jinghua_num = 1;
            }
            jiaxuenum = 2;
        }else if (zhuangtai.hard == 3)
        {
            jinghua_num = (int)(jinghua_num * 1.25f);
            if (jinghua_num < 1)
            {
                jinghua_num = 1;
            }
            jiaxuenum = 2;
        }
        else if (zhuangtai.hard == 4)
        {
            jinghua_num = (int)(jinghua_num * 1.25f);
            if (jinghua_num < 1)
            {
                jinghua_num = 1;
            }
            jiaxuenum = 2;
        }
        else if (zhuangtai.hard == 5)
        {
            jinghua_num = (int)(jinghua_num * 1.2f);
            if (jinghua_num < 1)
            {
                jinghua_num = 1;
            }
            jiaxuenum = 1;
        }
        else if (zhuangtai.hard == 6)
        {
            jinghua_num = (int)(jinghua_num * 1f);
            if (jinghua_num < 1)
            {
                jinghua_num = 1;
            }
            jiaxuenum = 1;
        }


        // Whatever the difficulty branch set, jiaxuenum ends as -1, or as 10 with alllv. In open()
        // a roll of 0 to 9 always beats -1, giving ordinary orbs, and never beats 10, giving only
        // jinghua_objlv orbs.
        jiaxuenum = -1;

        if (alllv)
        {
            jiaxuenum = 10;
        }


        // Start reads transform.parent, so this object needs a parent. A parent TorveroCaozuo with
        // zhonglei 6 keeps the orb prefabs assigned in the inspector; anything else replaces them
        // from Resources.
        if (gameObject.transform.parent.gameObject.GetComponent<TorveroCaozuo>())
        {
            if (gameObject.transform.parent.gameObject.GetComponent<TorveroCaozuo>().zhonglei == 6)
            {
               
            }else
            {
                jinghua_obj = Resources.Load("diaoluo/diaoluo_jingyuan") as GameObject;
                jinghua_objlv = Resources.Load("diaoluo/diaoluo_jiaxue") as GameObject;
            }
          
          

        }else
        {
            jinghua_obj = Resources.Load("diaoluo/diaoluo_jingyuan") as GameObject;
            jinghua_objlv = Resources.Load("diaoluo/diaoluo_jiaxue") as GameObject;
        }

        

        diaoluo_youhengshi = Resources.Load("diaoluo/diaoluo_youhengshi") as GameObject;


        // jingyuan0 runs after the scaling and the minimum of 1, so it can still force zero orbs.
        if (jingyuan0)
        {
            jinghua_num = 0;
        }
    }
	
	// Update is called once per frame
	void Update () {
        // pdcc makes this block run on the first frame only. Names not listed leave the item
        // prefab null, and open() then skips it.
        if (!pdcc)
        {
            pdcc = true;

            if (wupinname1 == "canye")
            {
                diaoluo_wupin = Resources.Load("diaoluo/diaoluo_canye") as GameObject;
            }
            else if (wupinname1 == "yiben")
            {
                diaoluo_wupin = Resources.Load("diaoluo/diaoluo_yiben") as GameObject;
            }else if (wupinname1 == "zhouzhu")
            {
                diaoluo_wupin = Resources.Load("diaoluo/diaoluo_zhouzhu") as GameObject;
            }
            else if (wupinname1 == "yulingbei")
            {
                diaoluo_wupin = Resources.Load("diaoluo/diaoluo_yulingbei") as GameObject;
            }else if (wupinname1 == "linglongxin")
            {
                diaoluo_wupin = Resources.Load("diaoluo/diaoluo_linglongxin") as GameObject;
            }

            if (wupinname2== "suimabu")
            {
                diaoluo_wupin2 = Resources.Load("diaoluo/diaoluo_suimabu") as GameObject;
            }

        }



    }


    public void open()
    {
        // Each pass spawns one orb, so jinghua_num 0 spawns none.
        for (int i = 0; i < jinghua_num; i++)
        {

            // With int arguments the maximum is excluded, so the roll is 0 to 9.
            if (UnityEngine.Random.Range(0, 10)> jiaxuenum)
            {
                // Each axis offset is an integer from -5 to 4 times jinghua_dis; e.g. 0.2 gives
                // -1.0 to 0.8 in steps of 0.2. Rotation angles are 0 to 349 degrees.
                GameObject cIOBJB1 = GameObject.Instantiate(jinghua_obj, gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                cIOBJB1.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));

               

                if (cIOBJB1.GetComponent<jinghua_move>())
                {

                    // target must be set, or this line fails when the spawned orb carries
                    // jinghua_move.
                    cIOBJB1.GetComponent<jinghua_move>().target = target.transform;

                }


            }
            else
            {



                GameObject cIOBJB1 = GameObject.Instantiate(jinghua_objlv, gameObject.transform.position + new Vector3(Random.Range(-5, 5) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis, Random.Range(-5, 5) * jinghua_dis), gameObject.transform.rotation);
                cIOBJB1.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                if (cIOBJB1.GetComponent<jinghua_move>())
                {
                    cIOBJB1.GetComponent<jinghua_move>().target = target.transform;
                }
            }

        }

        // Each named item drops on a separate 10% roll. Random.Range(1, 2) always returns 1, so
        // the item appears exactly jinghua_dis above this object, offset -2 to 1 steps sideways.
        if (UnityEngine.Random.Range(0, 100) < 10)
        {
            if (diaoluo_wupin)
            {
                GameObject cIOBJB1 = GameObject.Instantiate(diaoluo_wupin, gameObject.transform.position + new Vector3(Random.Range(-2, 2) * jinghua_dis, Random.Range(1, 2) * jinghua_dis, Random.Range(-2, 2) * jinghua_dis), gameObject.transform.rotation);
            }

        }

        if (UnityEngine.Random.Range(0, 100) < 10)
        {
            if (diaoluo_wupin2)
            {
                GameObject cIOBJB1 = GameObject.Instantiate(diaoluo_wupin2, gameObject.transform.position + new Vector3(Random.Range(-2, 2) * jinghua_dis, Random.Range(1, 2) * jinghua_dis, Random.Range(-2, 2) * jinghua_dis), gameObject.transform.rotation);
            }
        }



        if (diaoluo_yaoshi)
        {
            float higt11 = 2;
            
            
             GameObject youhengshi1= GameObject.Instantiate(diaoluo_yaoshi, gameObject.transform.position + new Vector3(0, higt11, 0), gameObject.transform.rotation);

        }


        if (diaoluo_yaoshi_lianwang)
        {
            float higt11 = 2;
            // Unlike the other drops, this existing object is moved and switched on rather than
            // copied, so a second open() moves the same one.
            diaoluo_yaoshi_lianwang.transform.position = gameObject.transform.position + new Vector3(0, higt11, 0);

            diaoluo_yaoshi_lianwang.SetActive(true);
        }



        if (diaoluo_zhuangbei!=null && diaoluo_zhuangbei.Length!=0)
        {
            float higt11 = 2;
            // Three gear drops are spawned from diaoluo_zhuangbei. A pick equal to the previous
            // one is re-rolled once, and the re-roll can repeat it, so duplicates are possible.
            int indexx = Random.Range(0, diaoluo_zhuangbei.Length);
            int indexxc = indexx;
            // All three gear pieces spawn at the same point, 2 units above this object.
            GameObject youhengshi1 = GameObject.Instantiate(diaoluo_zhuangbei[indexx], gameObject.transform.position + new Vector3(0, higt11, 0), gameObject.transform.rotation);
            indexx= Random.Range(0, diaoluo_zhuangbei.Length);
            if (indexxc== indexx)
            {
                indexx = Random.Range(0, diaoluo_zhuangbei.Length);
                indexxc = indexx;
            }else
            {
                indexxc = indexx;
            }
            youhengshi1 = GameObject.Instantiate(diaoluo_zhuangbei[indexx], gameObject.transform.position + new Vector3(0, higt11, 0), gameObject.transform.rotation);

            indexx = Random.Range(0, diaoluo_zhuangbei.Length);
            if (indexxc == indexx)
            {
                indexx = Random.Range(0, diaoluo_zhuangbei.Length);
                indexxc = indexx;
            }
            else
            {
                indexxc = indexx;
            }
            youhengshi1 = GameObject.Instantiate(diaoluo_zhuangbei[indexx], gameObject.transform.position + new Vector3(0, higt11, 0), gameObject.transform.rotation);


        }


        // One further gear piece comes from diaoluo_zhuangbei_suiji, chosen uniformly.
        if (diaoluo_zhuangbei_suiji != null && diaoluo_zhuangbei_suiji.Length != 0)
        {
            float higt11 = 2;
            int indexx = Random.Range(0, diaoluo_zhuangbei_suiji.Length);

            GameObject youhengshi1 = GameObject.Instantiate(diaoluo_zhuangbei_suiji[indexx], gameObject.transform.position + new Vector3(0, higt11, 0), gameObject.transform.rotation);
        }

        if (destroyobj!=null &&destroyobj.Length!=0)
        {
            for(int i=0;i<destroyobj.Length;i++)
            {
                // Entries already destroyed or unassigned compare as false and are skipped.
                if(destroyobj[i])
                {
                    Destroy(destroyobj[i]);
                }
            }
        }




    }
}
