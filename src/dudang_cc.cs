/*
 * Picks the name of a scene to load and stores it in the static cjname, so other code can read it
 * after this object is gone. The inspector value cjnum chooses a branch. Values 1 and 2 draw a
 * random variant from a fixed list and redraw to avoid repeating the last draw. Each other listed
 * value maps to one fixed name. The static suiji carries the last draw from one Start to the next,
 * and Update does nothing, so the choice is made once per instance.
 */
using UnityEngine;

public class dudang_cc : MonoBehaviour
{
    /// <summary>
    /// Written only in Start; if cjnum matches no branch, the value left by an earlier instance
    /// stays.
    /// </summary>
    public static string cjname = string.Empty;
    /// <summary>
    /// Static, so the last random draw survives between instances; it starts at 0, so the first
    /// random draw treats 0 as the value to avoid.
    /// </summary>
    public static int suiji = 0;
    int oldsuiji;
    public int cjnum = 1;//测试场景id
    /// <summary>
    /// These four statics are neither read nor written in this file.
    /// </summary>
    public static Vector3 fjpos = new Vector3(0f, 0f, 0f);
    public static Vector3 fjrot = new Vector3(0f, 0f, 0f);
    public static Vector3 xjpos = new Vector3(0f, 0f, 0f);
    public static Vector3 xjrot = new Vector3(0f, 0f, 0f);
    void Start()
    {
        // Captured before any redraw; the retries below compare against it.
        oldsuiji = suiji;
        if (cjnum == 0)
        {
            cjname = "_ui_firstScene";
        }
        else if (cjnum == 1)
        {

            // The int overload of Random.Range excludes its maximum, so this yields 0 to 4. Up to
            // three redraws follow, so repeating the last value needs four equal draws in a row, a
            // chance of 1 in 625.
            suiji = UnityEngine.Random.Range(0, 5);
            if (suiji == oldsuiji)
            {
                suiji = UnityEngine.Random.Range(0, 5);
            }
            if (suiji == oldsuiji)
            {
                suiji = UnityEngine.Random.Range(0, 5);
            }
            if (suiji == oldsuiji)
            {
                suiji = UnityEngine.Random.Range(0, 5);
            }
            // Each of the five possible values maps to exactly one name, so this branch always
            // sets cjname.
            if (suiji == 0)
            {
                cjname = "load_shiwan";
            }
            else if (suiji == 1)
            {
                cjname = "load_shiwanfan";
            }
            else if (suiji == 2)
            {
                cjname = "load_shiwan_dilao2";
            }
            else if (suiji == 3)
            {
                cjname = "load_shiwan_dilao2fan";
            }
            else if (suiji == 4)
            {
                cjname = "load_shiwan_jiguan";
            }
        }
        else if (cjnum == 2)
        {

            // Here the range is 0 to 3, so a repeat has a chance of 1 in 256; if the last draw was
            // 4 from the other branch, no repeat is possible.
            suiji = UnityEngine.Random.Range(0, 4);
            if (suiji == oldsuiji)
            {
                suiji = UnityEngine.Random.Range(0, 4);
            }
            if (suiji == oldsuiji)
            {
                suiji = UnityEngine.Random.Range(0, 4);
            }
            if (suiji == oldsuiji)
            {
                suiji = UnityEngine.Random.Range(0, 4);
            }
            if (suiji == 0)
            {
                cjname = "load_shangu";
            }
            else if (suiji == 1)
            {
                cjname = "load_shangufan";
            }
            else if (suiji == 2)
            {
                cjname = "load_shangucunzi";
            }
            else if (suiji == 3)
            {
                cjname = "load_shangucunzifan";
            }
        }
       
        else if (cjnum == 31)//副本·夕照之地
        {
            // The fixed-name branches leave suiji alone, so the next random branch still compares
            // against the older draw.
            cjname = "load_fenjidi1";
        }
        else if (cjnum == 32)//副本·日暮海滩
        {
            cjname = "load_fenjidi2";
        }
        else if (cjnum == 33)
        {
            cjname = "load_fenjidi3";
        }
        else if (cjnum == 34)
        {
            cjname = "load_fenjidi4";
        }
        else if (cjnum == 35)
        {
            cjname = "load_fenjidi5";
        }
        else if (cjnum == 101)//普通难度
        {
            cjname = "load_xuegong1";
        }
        else if (cjnum == 111)
        {
            cjname = "load_xuegong11";
        }
        else if (cjnum == 121)
        {
            cjname = "load_xuegong21";
        }
        else if (cjnum == 131)
        {
            cjname = "load_xuegong31";
        }
        else if (cjnum == 141)
        {
            cjname = "load_xuegong41";
        }
        else if (cjnum == 151)
        {
            cjname = "load_xuegong51";
        }
        else if (cjnum == 161)
        {
            cjname = "load_xuegong61";
        }
        else if (cjnum == 171)
        {
            cjname = "load_xuegong71";
        }
        else if (cjnum == 181)
        {
            cjname = "load_xuegong81";
        }
        else if (cjnum == 201)
        {
            cjname = "load_diyu1";
        }
        else if (cjnum == 202)
        {
            cjname = "load_diyu2";
        }
        else if (cjnum == 203)
        {
            cjname = "load_diyu3";
        }
        else if (cjnum == 204)
        {
            cjname = "load_diyu4";
        }
        else if (cjnum == 205)
        {
            cjname = "load_diyu5";
        }
        else if (cjnum == 301)
        {
            cjname = "load_leitai";
        }
    }
    void Update()
    {
    }

}
