/*
 * When the object starts, turns on optional weapon effect objects on high quality presets, and may
 * show one hit effect from blood_new. The hit effect depends on the static weapon state in
 * zhuangtai: fjwuqi selects a rule, and either the main or the secondary equipped weapon ID is
 * checked, depending on zhuwuqipd. Some weapon ID groups under types 3 and 2 get no hit effect.
 * Type 0 gets one 30 percent of the time, and other types always get one.
 */
using UnityEngine;
using System;
public class huamianshezhi_shoujitexiao : MonoBehaviour {

    public GameObject[] youhuaobj;
    public GameObject[] blood_new;

    // Use this for initialization
    void Start()
    {
        //优化武器特效
        if (QualitySettings.GetQualityLevel() == 5 || QualitySettings.GetQualityLevel() == 4)
        {
            // Only quality levels 4 and 5 turn these on, and only while the main camera is close
            // to this object.
            for (int i = 0; i < youhuaobj.Length; i++)
            {
                // The squared distance is compared with 43.56, which is 6.6 squared, so no square
                // root is needed. A null entry is skipped.
                if (youhuaobj[i] && Vector3.SqrMagnitude(Camera.main.transform.position - gameObject.transform.position) < 43.56f)
                    youhuaobj[i].SetActive(true);
            }
        }
        

        //打击效果
        if (blood_new != null && blood_new.Length > 0)
        {
            // The equipped ID is integer-divided by 100 to get its group, so 30215 gives 302. For
            // type 3, groups 302, 304 and 307 of the active weapon get no hit effect.
            if (zhuangtai.fjwuqi == 3 && ((zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 302) || (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 304) || (zhuangtai.fjwuqi == 3 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 307) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 302) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 304) || (zhuangtai.fjwuqi == 3 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 307)))
            {

            }
            else{
                if (zhuangtai.fjwuqi == 3)
                {
                    // The index is rolled once and used for both the check and the activation;
                    // Range(0, 2) also assumes the array has at least two
                    // entries.
                    int xuhao3 = UnityEngine.Random.Range(0, 2);
                    if (blood_new[xuhao3] != null)
                    {
                        blood_new[xuhao3].SetActive(true);
                    }

                }
                else
                {
                    // For type 2, groups 201, 202, 204 and 207 of the active weapon, chosen by
                    // zhuwuqipd, likewise get no hit effect.
                    if (zhuangtai.fjwuqi == 2 && ((zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 201) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 202) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 204) || (zhuangtai.fjwuqi == 2 && zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_zhuwuqi / 100 == 207) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 201) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 202) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 204) || (zhuangtai.fjwuqi == 2 && !zhuangtai.zhuwuqipd && zhuangtai.zhuangbei_fuwuqi / 100 == 207)))
                    {

                    }
                    else
                    {
                        if (zhuangtai.fjwuqi == 0)
                        {
                            // Range(0, 10) returns 0..9, so values 0, 1 and 2 pass, a 30 percent
                            // chance.
                            if (UnityEngine.Random.Range(0, 10) < 3)
                            {
                                // Like type 3, this picks only from the first two entries.
                                int xuhao0 = UnityEngine.Random.Range(0, 2);
                                if (blood_new[xuhao0] != null)
                                {
                                    blood_new[xuhao0].SetActive(true);
                                }
                            }
                        }
                        else
                        {

                            // Other weapon types pick from the whole array; the index is again
                            // rolled once for both the check and the activation.
                            int xuhao = UnityEngine.Random.Range(0, blood_new.Length);
                            if (blood_new[xuhao] != null)
                            {
                                blood_new[xuhao].SetActive(true);
                            }

                        }
                    }
                }
            }
        }
    }
}
