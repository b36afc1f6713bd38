/*
 * Every frame, sets which model pieces of a character are visible from three public integers: a
 * weapon tier, an outfit number and a skin number. Update reads them in that order. The weapon and
 * outfit sections switch prebuilt objects on and off with SetActive. The skin section also loads,
 * spawns and destroys whole character prefabs from Resources. Each branch first checks one marker
 * object's activeSelf, so its loops run only on the frame a value changes. The skin section runs
 * last and can switch off outfit objects that the outfit section turned on in the same frame.
 */
using UnityEngine;

/// <summary>
/// Update calls GetComponent&lt;FjAnimation&gt;() on this GameObject every frame, so the object
/// must carry an FjAnimation component or Update throws.
/// </summary>
public class zhuangtai_zhuangbei_renji : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        #region 装备
        // Tier 0 changes nothing, so whatever weapon objects are already active stay as they are.
        // Values above 5 or below 0 fall through every branch and also change nothing.
        if (wuqidengji == 0)
        {
            
        }
        else if(wuqidengji == 1)
        {
            // Element 0 works as a marker. Once it is active, the loop is skipped, so SetActive is
            // called only on the frame the tier changes. Every array read this way needs at least
            // one element, or indexing [0] throws IndexOutOfRangeException.
            if (!quantao1[0].activeSelf)
            {
                for (int i = 0; i < quantao1.Length; i++)
                {
                    quantao1[i].SetActive(true);
                }
            }

            if (!jian1[0].activeSelf)
            {
                for (int i = 0; i < jian1.Length; i++)
                {
                    jian1[i].SetActive(true);
                }
            }

            if (!qiang1[0].activeSelf)
            {
                for (int i = 0; i < qiang1.Length; i++)
                {
                    qiang1[i].SetActive(true);
                }
            }

            if (!dajian1[0].activeSelf)
            {
                for (int i = 0; i < dajian1.Length; i++)
                {
                    dajian1[i].SetActive(true);
                }
            }

            if (!shuangchi1[0].activeSelf)
            {
                for (int i = 0; i < shuangchi1.Length; i++)
                {
                    shuangchi1[i].SetActive(true);
                }
            }
        }
        else if (wuqidengji == 2)
        {
            // Moving from tier 1 to 2, quantao2[0] is still inactive, so all of quantao2 is
            // switched on and all of quantao1 off. On the next frame quantao2[0] is active and
            // this block is skipped.
            if (!quantao2[0].activeSelf)
            {
                for (int i = 0; i < quantao2.Length; i++)
                {
                    quantao2[i].SetActive(true);
                }
                for (int i = 0; i < quantao1.Length; i++)
                {
                    quantao1[i].SetActive(false);
                }
            }

            if (!jian2[0].activeSelf)
            {
                for (int i = 0; i < jian2.Length; i++)
                {
                    jian2[i].SetActive(true);
                }
                for (int i = 0; i < jian1.Length; i++)
                {
                    jian1[i].SetActive(false);
                }
            }

            if (!qiang2[0].activeSelf)
            {
                for (int i = 0; i < qiang2.Length; i++)
                {
                    qiang2[i].SetActive(true);
                }
                for (int i = 0; i < qiang1.Length; i++)
                {
                    qiang1[i].SetActive(false);
                }
            }

            if (!dajian2[0].activeSelf)
            {
                for (int i = 0; i < dajian2.Length; i++)
                {
                    dajian2[i].SetActive(true);
                }
                for (int i = 0; i < dajian1.Length; i++)
                {
                    dajian1[i].SetActive(false);
                }
            }
            // Tier 2 has no dual-weapon array of its own; it keeps showing shuangchi1, the same
            // set as tier 1.
            if (!shuangchi1[0].activeSelf)
            {
                for (int i = 0; i < shuangchi1.Length; i++)
                {
                    shuangchi1[i].SetActive(true);
                }
            }
        }
        else if (wuqidengji == 3)
        {
            // Tier 3 switches off both tier 1 and tier 2 sets. A jump straight from tier 1 to tier
            // 3 therefore ends with only the tier 3 objects visible in this family.
            if (!quantao3[0].activeSelf)
            {
                for (int i = 0; i < quantao3.Length; i++)
                {
                    quantao3[i].SetActive(true);
                }
                for (int i = 0; i < quantao1.Length; i++)
                {
                    quantao1[i].SetActive(false);
                }
                for (int i = 0; i < quantao2.Length; i++)
                {
                    quantao2[i].SetActive(false);
                }
            }

            if (!jian3[0].activeSelf)
            {
                for (int i = 0; i < jian3.Length; i++)
                {
                    jian3[i].SetActive(true);
                }
                for (int i = 0; i < jian1.Length; i++)
                {
                    jian1[i].SetActive(false);
                }
                for (int i = 0; i < jian2.Length; i++)
                {
                    jian2[i].SetActive(false);
                }
            }

            if (!qiang3[0].activeSelf)
            {
                for (int i = 0; i < qiang3.Length; i++)
                {
                    qiang3[i].SetActive(true);
                }
                for (int i = 0; i < qiang1.Length; i++)
                {
                    qiang1[i].SetActive(false);
                }
                for (int i = 0; i < qiang2.Length; i++)
                {
                    qiang2[i].SetActive(false);
                }
            }

            if (!dajian3[0].activeSelf)
            {
                for (int i = 0; i < dajian3.Length; i++)
                {
                    dajian3[i].SetActive(true);
                }
                for (int i = 0; i < dajian1.Length; i++)
                {
                    dajian1[i].SetActive(false);
                }
                for (int i = 0; i < dajian2.Length; i++)
                {
                    dajian2[i].SetActive(false);
                }
            }
            // shuangchi2 serves both tier 3 and tier 4. Going from 3 to 4, its marker is already
            // active, so the dual-weapon objects stay untouched.
            if (!shuangchi2[0].activeSelf)
            {
                for (int i = 0; i < shuangchi2.Length; i++)
                {
                    shuangchi2[i].SetActive(true);
                }
                for (int i = 0; i < shuangchi1.Length; i++)
                {
                    shuangchi1[i].SetActive(false);
                }
            }
        }
        else if (wuqidengji == 4)
        {
            // Tier 4 shows the youheng arrays and switches off all three numbered tiers of the
            // same family.
            if (!quantao_youheng[0].activeSelf)
            {
                for (int i = 0; i < quantao_youheng.Length; i++)
                {
                    quantao_youheng[i].SetActive(true);
                }
                for (int i = 0; i < quantao1.Length; i++)
                {
                    quantao1[i].SetActive(false);
                }
                for (int i = 0; i < quantao2.Length; i++)
                {
                    quantao2[i].SetActive(false);
                }
                for (int i = 0; i < quantao3.Length; i++)
                {
                    quantao3[i].SetActive(false);
                }
            }

            if (!jian_youheng[0].activeSelf)
            {
                for (int i = 0; i < jian_youheng.Length; i++)
                {
                    jian_youheng[i].SetActive(true);
                }
                for (int i = 0; i < jian1.Length; i++)
                {
                    jian1[i].SetActive(false);
                }
                for (int i = 0; i < jian2.Length; i++)
                {
                    jian2[i].SetActive(false);
                }
                for (int i = 0; i < jian3.Length; i++)
                {
                    jian3[i].SetActive(false);
                }
            }

            if (!qiang_youheng[0].activeSelf)
            {
                for (int i = 0; i < qiang_youheng.Length; i++)
                {
                    qiang_youheng[i].SetActive(true);
                }
                for (int i = 0; i < qiang1.Length; i++)
                {
                    qiang1[i].SetActive(false);
                }
                for (int i = 0; i < qiang2.Length; i++)
                {
                    qiang2[i].SetActive(false);
                }
                for (int i = 0; i < qiang3.Length; i++)
                {
                    qiang3[i].SetActive(false);
                }
            }

            if (!dajian_youheng[0].activeSelf)
            {
                for (int i = 0; i < dajian_youheng.Length; i++)
                {
                    dajian_youheng[i].SetActive(true);
                }
                for (int i = 0; i < dajian1.Length; i++)
                {
                    dajian1[i].SetActive(false);
                }
                for (int i = 0; i < dajian2.Length; i++)
                {
                    dajian2[i].SetActive(false);
                }
                for (int i = 0; i < dajian3.Length; i++)
                {
                    dajian3[i].SetActive(false);
                }
            }
            if (!shuangchi2[0].activeSelf)
            {
                for (int i = 0; i < shuangchi2.Length; i++)
                {
                    shuangchi2[i].SetActive(true);
                }
                for (int i = 0; i < shuangchi1.Length; i++)
                {
                    shuangchi1[i].SetActive(false);
                }
            }
        }
        else if (wuqidengji == 5)
        {
            // Tier 5 shows the jinling arrays and switches off all four lower sets of each family:
            // tiers 1 to 3 and youheng.
            if (!quantao_jinling[0].activeSelf)
            {
                for (int i = 0; i < quantao_jinling.Length; i++)
                {
                    quantao_jinling[i].SetActive(true);
                }
                for (int i = 0; i < quantao1.Length; i++)
                {
                    quantao1[i].SetActive(false);
                }
                for (int i = 0; i < quantao2.Length; i++)
                {
                    quantao2[i].SetActive(false);
                }
                for (int i = 0; i < quantao3.Length; i++)
                {
                    quantao3[i].SetActive(false);
                }
                for (int i = 0; i < quantao_youheng.Length; i++)
                {
                    quantao_youheng[i].SetActive(false);
                }
            }

            if (!jian_jinling[0].activeSelf)
            {
                for (int i = 0; i < jian_jinling.Length; i++)
                {
                    jian_jinling[i].SetActive(true);
                }
                for (int i = 0; i < jian1.Length; i++)
                {
                    jian1[i].SetActive(false);
                }
                for (int i = 0; i < jian2.Length; i++)
                {
                    jian2[i].SetActive(false);
                }
                for (int i = 0; i < jian3.Length; i++)
                {
                    jian3[i].SetActive(false);
                }
                for (int i = 0; i < jian_youheng.Length; i++)
                {
                    jian_youheng[i].SetActive(false);
                }
            }

            if (!qiang_jinling[0].activeSelf)
            {
                for (int i = 0; i < qiang_jinling.Length; i++)
                {
                    qiang_jinling[i].SetActive(true);
                }
                for (int i = 0; i < qiang1.Length; i++)
                {
                    qiang1[i].SetActive(false);
                }
                for (int i = 0; i < qiang2.Length; i++)
                {
                    qiang2[i].SetActive(false);
                }
                for (int i = 0; i < qiang3.Length; i++)
                {
                    qiang3[i].SetActive(false);
                }
                for (int i = 0; i < qiang_youheng.Length; i++)
                {
                    qiang_youheng[i].SetActive(false);
                }
            }

            if (!dajian_jinling[0].activeSelf)
            {
                for (int i = 0; i < dajian_jinling.Length; i++)
                {
                    dajian_jinling[i].SetActive(true);
                }
                for (int i = 0; i < dajian1.Length; i++)
                {
                    dajian1[i].SetActive(false);
                }
                for (int i = 0; i < dajian2.Length; i++)
                {
                    dajian2[i].SetActive(false);
                }
                for (int i = 0; i < dajian3.Length; i++)
                {
                    dajian3[i].SetActive(false);
                }
                for (int i = 0; i < dajian_youheng.Length; i++)
                {
                    dajian_youheng[i].SetActive(false);
                }
            }
            // Tier 5 is the only tier that uses shuangchi3; both lower dual-weapon sets are
            // switched off here.
            if (!shuangchi3[0].activeSelf)
            {
                for (int i = 0; i < shuangchi3.Length; i++)
                {
                    shuangchi3[i].SetActive(true);
                }
                for (int i = 0; i < shuangchi1.Length; i++)
                {
                    shuangchi1[i].SetActive(false);
                }
                for (int i = 0; i < shuangchi2.Length; i++)
                {
                    shuangchi2[i].SetActive(false);
                }
            }
        }

        // Outfit section. Each value from 0 to 7 has its own branch; any other value changes
        // nothing.
        if (zhuangbeidengji == 0)
        {
            // shenzi is the marker for outfit 0. Every other outfit branch switches shenzi off, so
            // returning to 0 from any of them runs this block again.
            if (!shenzi.activeSelf)
            {
                shenzi.SetActive(true);
                shou.SetActive(true);
                jiao.SetActive(true);
                toufa.SetActive(true);
                bianzi.SetActive(true);
                // bianzi has two preset x/y positions. (-0.17, -0.082) is used for outfits 0, 2, 6
                // and 7, and (-0.09, -0.07) for 1, 3, 4 and 5. The current local z is read back
                // and kept, so only x and y move.
                bianzi.transform.localPosition = new Vector3(-0.17f, -0.082f, bianzi.transform.localPosition.z);
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(false);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(false);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(false);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(false);
                }
            }
        }
        else if (zhuangbeidengji == 1)
        {
            // Outfit 1 uses menpai_fuzhuang[0] as its marker and shows all four menpai arrays
            // together. All four are treated as one unit, so menpai_fuzhuang must not be empty.
            if (!menpai_fuzhuang[0].activeSelf)
            {
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(true);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(true);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(true);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(true);
                }
                // Outfit 1 hides the body, hand and foot pieces but leaves toufa and bianzi as
                // they are.
                shenzi.SetActive(false);
                shou.SetActive(false);
                jiao.SetActive(false);
                bianzi.transform.localPosition = new Vector3(-0.09f, -0.07f, bianzi.transform.localPosition.z);
            }
        }
        else if (zhuangbeidengji == 2)
        {
            // Outfits 2 to 7 each have one GameObject of their own, used both as the marker and as
            // the outfit shown. Each hides the menpai arrays and the plain body pieces.
            if (!yexing.activeSelf)
            {
                yexing.SetActive(true);
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(false);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(false);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(false);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(false);
                }
                shenzi.SetActive(false);
                shou.SetActive(false);
                jiao.SetActive(false);
                bianzi.transform.localPosition = new Vector3(-0.17f, -0.082f, bianzi.transform.localPosition.z);
            }
        }
        else if (zhuangbeidengji == 3)
        {
            // Outfit 3 switches off yexing, the only named outfit numbered below it. Each later
            // branch does the same for every named outfit below its own number.
            if (!ziming.activeSelf)
            {
                ziming.SetActive(true);
                yexing.SetActive(false);
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(false);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(false);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(false);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(false);
                }
                shenzi.SetActive(false);
                shou.SetActive(false);
                jiao.SetActive(false);
                bianzi.transform.localPosition = new Vector3(-0.09f, -0.07f, bianzi.transform.localPosition.z);
            }
        }
        else if (zhuangbeidengji == 4)
        {
            if (!wumian.activeSelf)
            {
                wumian.SetActive(true);
                yexing.SetActive(false);
                ziming.SetActive(false);
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(false);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(false);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(false);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(false);
                }
                shenzi.SetActive(false);
                // Unlike outfits 2, 3, 5, 6 and 7, outfit 4 keeps shou visible while hiding shenzi
                // and jiao.
                shou.SetActive(true);
                jiao.SetActive(false);
                bianzi.transform.localPosition = new Vector3(-0.09f, -0.07f, bianzi.transform.localPosition.z);
            }
        }
        else if (zhuangbeidengji == 5)
        {
            if (!wuxiayi.activeSelf)
            {
                wuxiayi.SetActive(true);
                yexing.SetActive(false);
                ziming.SetActive(false);
                wumian.SetActive(false);
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(false);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(false);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(false);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(false);
                }
                shenzi.SetActive(false);
                shou.SetActive(false);
                jiao.SetActive(false);
                bianzi.transform.localPosition = new Vector3(-0.09f, -0.07f, bianzi.transform.localPosition.z);
            }
        }
        else if (zhuangbeidengji == 6)
        {
            if (!youhuan.activeSelf)
            {
                youhuan.SetActive(true);
                yexing.SetActive(false);
                ziming.SetActive(false);
                wumian.SetActive(false);
                wuxiayi.SetActive(false);
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(false);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(false);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(false);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(false);
                }
                shenzi.SetActive(false);
                shou.SetActive(false);
                jiao.SetActive(false);
                // Outfit 6 puts bianzi back at the outfit 0 position, not the position used by
                // outfits 3 to 5.
                bianzi.transform.localPosition = new Vector3(-0.17f, -0.082f, bianzi.transform.localPosition.z);
            }
        }
        else if (zhuangbeidengji == 7)
        {
            if (!junzhuang.activeSelf)
            {
                junzhuang.SetActive(true);
                yexing.SetActive(false);
                ziming.SetActive(false);
                wumian.SetActive(false);
                wuxiayi.SetActive(false);
                youhuan.SetActive(false);
                for (int i = 0; i < menpai_fuzhuang.Length; i++)
                {
                    menpai_fuzhuang[i].SetActive(false);
                }
                for (int i = 0; i < menpai_shoutao.Length; i++)
                {
                    menpai_shoutao[i].SetActive(false);
                }
                for (int i = 0; i < menpai_xiezi.Length; i++)
                {
                    menpai_xiezi[i].SetActive(false);
                }
                for (int i = 0; i < menpai_maozi.Length; i++)
                {
                    menpai_maozi[i].SetActive(false);
                }
                shenzi.SetActive(false);
                shou.SetActive(false);
                jiao.SetActive(false);
                bianzi.transform.localPosition = new Vector3(-0.17f, -0.082f, bianzi.transform.localPosition.z);
                // These five references are checked through Unity's object-to-bool conversion. An
                // unassigned or destroyed reference is skipped instead of throwing. Only outfit 7
                // hides these head pieces.
                if (toufa)
                {
                    toufa.SetActive(false);
                }
                if (hair)
                {
                    hair.SetActive(false);
                }
                if (face)
                {
                    face.SetActive(false);
                }
                if (eyes_nei)
                {
                    eyes_nei.SetActive(false);
                }
                if (eyes_wai)
                {
                    eyes_wai.SetActive(false);
                }
            }
        }
        #endregion
        #region 皮肤
        // Skin section. It runs after the outfit section in the same Update, so changes it makes
        // win for this frame.
        if (pifunum == 0)
        {
            // The girl flag on FjAnimation is written on every frame, not only when pifunum
            // changes. Each write also costs a GetComponent lookup.
            gameObject.GetComponent<FjAnimation>().girl = false;
            // meimei and zhujuenew1 are used without a null check here, so both must be assigned.
            if (meimei.activeSelf)
            {
                meimei.SetActive(false);
            }

            // Unity's Destroy takes effect at the end of the frame and leaves the field pointing
            // at a destroyed object. Unity's null comparison treats that object as null, so the
            // later "== null" checks see it as gone and can spawn it again.
            if (dudouobj)
            {
                Destroy(dudouobj);
            }
            if (jsobj)
            {
                Destroy(jsobj);
            }
            if (maomiobj)
            {
                Destroy(maomiobj);
            }
            if (jinjiaobj)
            {
                Destroy(jinjiaobj);
            }
            if (qipaoobj)
            {
                Destroy(qipaoobj);
            }
            if (!zhujuenew1.activeSelf)
            {
                zhujuenew1.SetActive(true);
            }
        }
        else
        {
            // This else covers every non-zero pifunum, including negative values and values above
            // 6. Those values get girl = true here but match none of the skin branches below.
            gameObject.GetComponent<FjAnimation>().girl = true;
            if (zhujuenew1.activeSelf)
            {
                zhujuenew1.SetActive(false);
            }
            // The outfit section may have just switched one of these on earlier in this same
            // Update. This block switches it back off, so with any non-zero skin, none of the six
            // named outfits stays visible at the end of the frame.
            if (yexing.activeSelf)
            {
                yexing.SetActive(false);
            }
            if (ziming.activeSelf)
            {
                ziming.SetActive(false);
            }
            if (wumian.activeSelf)
            {
                wumian.SetActive(false);
            }
            if (wuxiayi.activeSelf)
            {
                wuxiayi.SetActive(false);
            }
            if (youhuan.activeSelf)
            {
                youhuan.SetActive(false);
            }
            if (junzhuang.activeSelf)
            {
                junzhuang.SetActive(false);
            }
        }
        // This is a separate if-chain from the 0/else test above; both run on every frame. For
        // pifunum 1 the plain meimei object is shown and every spawned skin instance is destroyed.
        if (pifunum == 1)
        {
            if (!meimei.activeSelf)
            {
                meimei.SetActive(true);
            }

            if (dudouobj)
            {
                Destroy(dudouobj);
            }
            if (jsobj)
            {
                Destroy(jsobj);
            }
            if (maomiobj)
            {
                Destroy(maomiobj);
            }
            if (jinjiaobj)
            {
                Destroy(jinjiaobj);
            }
            if (qipaoobj)
            {
                Destroy(qipaoobj);
            }
        }
        else if (pifunum == 2)
        {
            // The skin instance is created lazily. The first frame with pifunum 2 finds dudouobj
            // null, then loads, instantiates and places the prefab. Later frames find it alive and
            // skip the block. Switching to another skin destroys it, and switching back later
            // creates a new one.
            if (dudouobj == null)
            { 
                // The prefab must sit under a Resources folder at this path. Otherwise Load
                // returns null and Instantiate on the next line fails.
                meimei_dudou = Resources.Load("juese/meimei_dudou 1_renji") as GameObject;
                dudouobj = Instantiate(meimei_dudou);
                dudouobj.SetActive(true);
                // Both meimei and the prefab's root must carry Person_muounan1, because oldname is
                // copied from one to the other.
                dudouobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                // By default GetComponentsInChildren returns components on the root and on active
                // children only. Only the child named "Bip01" gets oldname copied here; the root
                // was already set above.
                Person_muounan1[] childSpreads = dudouobj.GetComponentsInChildren<Person_muounan1>();
                for (int i = 0; i < childSpreads.Length; i++)
                {
                    if (childSpreads[i].name == "Bip01")
                    {
                        childSpreads[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                    }
                }
                // Setting transform.parent keeps the world pose. The three resets that follow then
                // put the instance at its new parent's origin, with no rotation and unit scale, as
                // a sibling of meimei.
                dudouobj.transform.parent = meimei.transform.parent;
                dudouobj.transform.localPosition = new Vector3(0, 0, 0);
                dudouobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                dudouobj.transform.localScale = new Vector3(1, 1, 1);
            }
            // meimei is hidden after the replacement is spawned, so the two are not shown
            // together.
            if (meimei)
            {
                meimei.SetActive(false);
            }
            if (jsobj)
            {
                Destroy(jsobj);
            }
            if (maomiobj)
            {
                Destroy(maomiobj);
            }
            if (jinjiaobj)
            {
                Destroy(jinjiaobj);
            }
            if (qipaoobj)
            {
                Destroy(qipaoobj);
            }
        }
        else if (pifunum == 3)
        {
            if (jsobj == null)
            {
                // Same steps as the pifunum 2 branch, with a different prefab and jsobj as the
                // live instance.
                meimei_js = Resources.Load("juese/meimei_jiangshi 1_renji") as GameObject;
                jsobj = Instantiate(meimei_js);
                jsobj.SetActive(true);
                jsobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                Person_muounan1[] childSpreads = jsobj.GetComponentsInChildren<Person_muounan1>();
                for (int i = 0; i < childSpreads.Length; i++)
                {
                    if (childSpreads[i].name == "Bip01")
                    {
                        childSpreads[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                    }
                }
                jsobj.transform.parent = meimei.transform.parent;
                jsobj.transform.localPosition = new Vector3(0, 0, 0);
                jsobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                jsobj.transform.localScale = new Vector3(1, 1, 1);
            }
            if (meimei)
            {
                meimei.SetActive(false);
            }
            if (dudouobj)
            {
                Destroy(dudouobj);
            }
            if (maomiobj)
            {
                Destroy(maomiobj);
            }
            if (jinjiaobj)
            {
                Destroy(jinjiaobj);
            }
            if (qipaoobj)
            {
                Destroy(qipaoobj);
            }
        }
        else if (pifunum == 4)
            {
                // pifunum 4 spawns into maomiobj and destroys the other four instance fields.
                if (maomiobj == null)
            {
                meimei_maomi = Resources.Load("juese/meimei_baowen 1_renji") as GameObject;
                maomiobj = Instantiate(meimei_maomi);
                maomiobj.SetActive(true);
                maomiobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                Person_muounan1[] childSpreads = maomiobj.GetComponentsInChildren<Person_muounan1>();
                for (int i = 0; i < childSpreads.Length; i++)
                {
                    if (childSpreads[i].name == "Bip01")
                    {
                        childSpreads[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                    }
                }
                maomiobj.transform.parent = meimei.transform.parent;
                maomiobj.transform.localPosition = new Vector3(0, 0, 0);
                maomiobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                maomiobj.transform.localScale = new Vector3(1, 1, 1);
            }
            if (meimei)
            {
                meimei.SetActive(false);
            }
            if (dudouobj)
            {
                Destroy(dudouobj);
            }
            if (jsobj)
            {
                Destroy(jsobj);
            }
            if (jinjiaobj)
            {
                Destroy(jinjiaobj);
            }
            if (qipaoobj)
            {
                Destroy(qipaoobj);
            }
        }
        else if (pifunum == 5)
        {
            if (jinjiaobj == null)
            {
                // The loaded prefab is stored in jinjia, and the spawned copy in jinjiaobj.
                jinjia = Resources.Load("juese/meimei_nvjunzhuang_renji") as GameObject;
                jinjiaobj = Instantiate(jinjia);
                jinjiaobj.SetActive(true);
                jinjiaobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                Person_muounan1[] childSpreads = jinjiaobj.GetComponentsInChildren<Person_muounan1>();
                for (int i = 0; i < childSpreads.Length; i++)
                {
                    if (childSpreads[i].name == "Bip01")
                    {
                        childSpreads[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                    }
                }
                jinjiaobj.transform.parent = meimei.transform.parent;
                jinjiaobj.transform.localPosition = new Vector3(0, 0, 0);
                jinjiaobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                jinjiaobj.transform.localScale = new Vector3(1, 1, 1);
            }
            if (meimei)
            {
                meimei.SetActive(false);
            }

            if (dudouobj)
            {
                Destroy(dudouobj);
            }
            if (jsobj)
            {
                Destroy(jsobj);
            }
            if (maomiobj)
            {
                Destroy(maomiobj);
            }
            if (qipaoobj)
            {
                Destroy(qipaoobj);
            }
        }
        else if (pifunum == 6)
        {
            if (qipaoobj == null)
            {
                // This branch also stores its loaded prefab in jinjia, the field used by pifunum
                // 5. Its spawned copy goes into qipaoobj.
                jinjia = Resources.Load("juese/meimei_hushi_renji") as GameObject;
                qipaoobj = Instantiate(jinjia);
                qipaoobj.SetActive(true);
                qipaoobj.GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                Person_muounan1[] childSpreads = qipaoobj.GetComponentsInChildren<Person_muounan1>();
                for (int i = 0; i < childSpreads.Length; i++)
                {
                    if (childSpreads[i].name == "Bip01")
                    {
                        childSpreads[i].GetComponent<Person_muounan1>().oldname = meimei.GetComponent<Person_muounan1>().oldname;
                    }
                }
                qipaoobj.transform.parent = meimei.transform.parent;
                qipaoobj.transform.localPosition = new Vector3(0, 0, 0);
                qipaoobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                qipaoobj.transform.localScale = new Vector3(1, 1, 1);
            }
            // Every other spawned skin instance is destroyed, so at most one of the five instance
            // fields is alive after this frame.
            if (meimei)
            {
                meimei.SetActive(false);
            }
            if (jsobj)
            {
                Destroy(jsobj);
            }
            if (maomiobj)
            {
                Destroy(maomiobj);
            }
            if (dudouobj)
            {
                Destroy(dudouobj);
            }
            if (jinjiaobj)
            {
                Destroy(jinjiaobj);
            }
        }
        #endregion
    }

    //武器等级
    public int wuqidengji;
    //装备等级
    public int zhuangbeidengji;
    //皮肤
    public int pifunum;
    #region 装备
    //衣服等级
    //普通
    public GameObject shenzi;
    //手
    public GameObject shou;
    //脚
    public GameObject jiao;
    //头发
    public GameObject toufa;
    /// <summary>
    /// Outfit branches move this object between two local x/y positions and always keep its z.
    /// </summary>
    public GameObject bianzi;
    /// <summary>
    /// Read only by outfit 7, which hides it when assigned.
    /// </summary>
    public GameObject hair;
    //脸
    public GameObject face;
    //眼内
    public GameObject eyes_nei;
    //眼外
    public GameObject eyes_wai;

    //武器等级
    //武器显示
    //全套
    public GameObject[] quantao1;
    /// <summary>
    /// Tier 2 full set. Like every weapon array whose element 0 is read, it needs at least one
    /// element.
    /// </summary>
    public GameObject[] quantao2;
    public GameObject[] quantao3;
    /// <summary>
    /// Shown for weapon tier 4 and switched off by tier 5.
    /// </summary>
    public GameObject[] quantao_youheng;
    /// <summary>
    /// Shown only for weapon tier 5; no branch switches it off.
    /// </summary>
    public GameObject[] quantao_jinling;
    //剑
    public GameObject[] jian1;
    public GameObject[] jian2;
    public GameObject[] jian3;
    public GameObject[] jian_youheng;
    /// <summary>
    /// Weapon tier 5 only; tiers 1 to 4 never touch it.
    /// </summary>
    public GameObject[] jian_jinling;
    //枪
    public GameObject[] qiang1;
    public GameObject[] qiang2;
    public GameObject[] qiang3;
    public GameObject[] qiang_youheng;
    /// <summary>
    /// Weapon tier 5 only; like the other jinling arrays, it is never switched off by this script.
    /// </summary>
    public GameObject[] qiang_jinling;
    //大剑
    public GameObject[] dajian1;
    public GameObject[] dajian2;
    public GameObject[] dajian3;
    public GameObject[] dajian_youheng;
    /// <summary>
    /// Weapon tier 5 only; tiers 1 to 4 never touch it.
    /// </summary>
    public GameObject[] dajian_jinling;
    /// <summary>
    /// The dual-weapon family has only three arrays. Tiers 1 and 2 use shuangchi1, tiers 3 and 4
    /// use shuangchi2, and tier 5 uses shuangchi3.
    /// </summary>
    public GameObject[] shuangchi1;
    public GameObject[] shuangchi2;
    public GameObject[] shuangchi3;
    #endregion
    #region 皮肤
    /// <summary>
    /// Shown when pifunum is 0 and hidden for any other value.
    /// </summary>
    public GameObject zhujuenew1;
    #region 妹妹
    //妹妹
    public GameObject meimei;
    //妹妹肚兜
    private GameObject meimei_dudou;
    /// <summary>
    /// Live instance of the pifunum 2 skin. It is null until that skin is first chosen and reads as
    /// null again once destroyed. Private, so it is not serialised and starts null.
    /// </summary>
    private GameObject dudouobj;
    //妹妹僵尸
    private GameObject meimei_js;
    /// <summary>
    /// Live instance of the pifunum 3 skin; it is created and destroyed in the same way as
    /// dudouobj.
    /// </summary>
    private GameObject jsobj;
    //妹妹豹纹
    private GameObject meimei_maomi;
    /// <summary>
    /// Live instance of the pifunum 4 skin.
    /// </summary>
    private GameObject maomiobj;
    //妹妹女军装
    private GameObject jinjia;
    /// <summary>
    /// Holds the last prefab loaded by pifunum 5 or 6; jinjiaobj is the live pifunum 5 instance.
    /// </summary>
    private GameObject jinjiaobj;
    //妹妹旗袍
    private GameObject meimei_qipao;
    /// <summary>
    /// Live instance of the pifunum 6 skin.
    /// </summary>
    private GameObject qipaoobj;
    #endregion

    #region 门派装备
    /// <summary>
    /// The four menpai arrays are shown together only for outfit 1 and hidden by every other outfit
    /// from 0 to 7.
    /// </summary>
    public GameObject[] menpai_fuzhuang;
    public GameObject[] menpai_shoutao;
    public GameObject[] menpai_xiezi;
    public GameObject[] menpai_maozi;
    //夜行
    public GameObject yexing;
    //子明
    public GameObject ziming;
    /// <summary>
    /// Outfit 4. It is hidden again by outfits 5 to 7 and by any non-zero skin.
    /// </summary>
    public GameObject wumian;
    /// <summary>
    /// Outfit 5. It is hidden again by outfits 6 and 7 and by any non-zero skin.
    /// </summary>
    public GameObject wuxiayi;
    //游寰
    public GameObject youhuan;
    /// <summary>
    /// Outfit 7. It is the only outfit that also hides the optional head pieces.
    /// </summary>
    public GameObject junzhuang;
    #endregion
    #endregion

    /// <summary>
    /// Defaults to 1 when the component is added. Unity serialises public fields, so a value set in
    /// the Inspector replaces this initialiser.
    /// </summary>
    public int ainum = 1;
}
