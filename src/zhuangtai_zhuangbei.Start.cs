/*
 * Prepares a character's equipment display when the component starts. Start hides a fixed set of
 * body, hair, face and shoe objects and some weapon groups. It then creates weapon variants from
 * prefabs under Resources, places each one on the parent and pose of an existing weapon, and
 * leaves it hidden either by its renderer or by deactivation. The arrays it fills (shuangchi_*,
 * jian_youheng, jian_zhusheqi, jian_jinling, qiang_*, dajian_*, quantao_*) are shared state that
 * other members switch on later. After tuning some cloth pieces, it subscribes to the workshop
 * dress event, finds the hand bones under meimei and calls zhuangbei_quzhi last, so that call sees
 * every variant already built.
 */
using System;
using DG.Tweening;
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Input = UnityEngine.Input;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class zhuangtai_zhuangbei : MonoBehaviour
{
    /// <summary>
    /// Hides the default body parts and gear, then spawns the extra weapon variants hidden, so that
    /// later code only has to switch them on. Several steps read this.meimei.transform.parent, so
    /// meimei and its parent must be assigned before Start runs.
    /// </summary>
    private void Start()
    {
        // These nine objects are turned off with SetActive, so their children and scripts go
        // inactive too, unlike the weapon renderers hidden further down. None of the nine is
        // checked for null, so each field must be assigned. An unassigned one raises an exception
        // on its line, and none of the setup below would then run.
        this.toufa.SetActive(false);
        this.jiao.SetActive(false);
        this.shou.SetActive(false);
        this.shenzi.SetActive(false);
        this.bianzi.SetActive(false);
        this.hair.SetActive(false);
        this.face.SetActive(false);
        this.eyes_nei.SetActive(false);
        this.eyes_wai.SetActive(false);
        // menpai_xiezi, menpai_maozi, jian1, jian3, qiang3, dajian3, quantao3 and the outfit
        // arrays are used without a null check, so each must be assigned, even if only as an empty
        // array.
        for (int i = 0; i < this.menpai_xiezi.Length; i++)
        {
            // Every entry in menpai_xiezi starts hidden. An empty slot in the array stops Start at
            // this point, the same as an unassigned field above.
            this.menpai_xiezi[i].SetActive(false);
        }
        // The three groups guarded by a null check here are optional. A null array skips its loop,
        // but every entry inside a non-null array must exist, and each entry in the first two must
        // carry a MeshRenderer for GetComponent to return.
        if (this.dajian_tulongdao != null)
        {
            for (int k = 0; k < this.dajian_tulongdao.Length; k++)
            {
                // These weapons are hidden by turning off their renderer, not the object, so they
                // and their children stay active.
                this.dajian_tulongdao[k].GetComponent<MeshRenderer>().enabled = false;
            }
        }
        if (this.jian_taomujian != null)
        {
            for (int l = 0; l < this.jian_taomujian.Length; l++)
            {
                // Same renderer-only hiding as the two-handed blades just above, with the same
                // requirement that each entry has a MeshRenderer.
                this.jian_taomujian[l].GetComponent<MeshRenderer>().enabled = false;
            }
        }
        if (this.qiang_wuxiayi != null)
        {
            for (int m = 0; m < this.qiang_wuxiayi.Length; m++)
            {
                // Unlike the two groups above, qiang_wuxiayi entries are deactivated as whole
                // objects, so their scripts and children stop as well.
                this.qiang_wuxiayi[m].SetActive(false);
            }
        }
        // In network play and in these named scenes, the two shipin19 values are reset to 0. The
        // first two checks read the active scene name, while the last two read zhuangtai.cjname.
        if (ralretix.NetMgr.isNetGame || SceneManager.GetActiveScene().name == "_GameClient_Game" || SceneManager.GetActiveScene().name == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            // Any one of the four checks is enough. For example, a non-network game whose cjname
            // is "sence_zhulindaroubo" still resets both values. The reset runs before
            // zhuangbei_quzhi at the end of Start, so if that call reads these statics it sees 0.
            zhuangtai.shipin19 = 0;
            zhuangtai.shipin19_2 = 0;
        }
        for (int n = 0; n < this.menpai_maozi.Length; n++)
        {
            GameObject gameObject = this.menpai_maozi[n];
            // This appends "_mp" once per Start. Other code matching on these names has to expect
            // the suffix.
            gameObject.name += "_mp";
        }
        // Object.Destroy takes effect at the end of the frame, so these references are not null
        // until then.
        if (this.meimei_maomi)
        {
            // The if tests use Unity's object truth check, which is false for both an unassigned
            // and an already destroyed object. Each of the three meimei_* objects is therefore
            // optional and is destroyed at most once here.
            Object.Destroy(this.meimei_maomi);
        }
        if (this.meimei_js)
        {
            Object.Destroy(this.meimei_js);
        }
        if (this.meimei_dudou)
        {
            Object.Destroy(this.meimei_dudou);
        }
        // The length of jian1 picks the layout. Three entries get the full set of 10 slots per
        // finish array, filled by five prefabs. Two entries get the camera set of 5 slots, filled
        // by two prefabs. Any other length creates no double-blade variants at all.
        if (this.jian1.Length == 3 && this.jian1[0])
        {
            // The four finish arrays are replaced with new ones, so any earlier contents are
            // dropped. Slot 0 comes from the right light blade, slots 1–2 from the middle blade,
            // 3–4 from the left light blade, 5–6 from the middle hb blade and 7–9 from the light
            // hb blade. A two- or three-entry jian1 whose first entry is missing or destroyed
            // fails the test above and leaves the arrays untouched.
            this.shuangchi_huangjin = new GameObject[10];
            this.shuangchi_menpai = new GameObject[10];
            this.shuangchi_torvero = new GameObject[10];
            this.shuangchi_huangjinyin = new GameObject[10];
            // Each prefab below is spawned only when meimei exists and its parent carries
            // PersonAttack_nan1. If it doesn't, the matching slots in the four arrays stay null,
            // so callers must tolerate null entries.
            if (this.meimei && this.meimei.transform.parent.GetComponent<PersonAttack_nan1>())
            {
                // The path is relative to a Resources folder, so the asset must exist there under
                // that exact name for Instantiate to get an object to copy.
                GameObject gameObject4 = Object.Instantiate(Resources.Load("shuangchi/shuangchiji_qing_right")) as GameObject;
                // Assigning transform.parent keeps the world pose, so the three local assignments
                // that follow are what actually place the blade relative to jian1[0]'s
                // grandparent. This ordering is repeated for every spawned variant in Start.
                gameObject4.transform.parent = this.jian1[0].transform.parent.parent;
                gameObject4.transform.localPosition = new Vector3(0.02835829f, 0.02500095f, -0.5971262f);
                gameObject4.transform.localEulerAngles = new Vector3(90f, 0f, 9.189f);
                // Scale is uniform. For example, 0.88 on each axis makes the blade 88% of its
                // parent's size in every direction, while the middle and hb middle blades below
                // use 0.95.
                gameObject4.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
                // The attack component receives the whole instance, while the four finish arrays
                // below receive only its children. The blade and its finishes are therefore
                // reached through different owners.
                this.meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model2 = gameObject4;
                // GetComponentsInChildren returns the root at index 0 and then the children
                // depth-first, so slot 1 is the first child. These indices rely on the prefab
                // keeping that exact child order and count (at least 5 transforms here).
                Transform[] componentsInChildren3 = gameObject4.GetComponentsInChildren<Transform>();
                this.shuangchi_huangjin[0] = componentsInChildren3[1].gameObject;
                this.shuangchi_menpai[0] = componentsInChildren3[2].gameObject;
                this.shuangchi_torvero[0] = componentsInChildren3[3].gameObject;
                this.shuangchi_huangjinyin[0] = componentsInChildren3[4].gameObject;
            }
            // The guard is evaluated again for each prefab. When PersonAttack_nan1 is missing,
            // this middle blade is not created and slots 1 and 2 of all four arrays stay null.
            if (this.meimei && this.meimei.transform.parent.GetComponent<PersonAttack_nan1>())
            {
                GameObject gameObject5 = Object.Instantiate(Resources.Load("shuangchi/shuangchiji_zhong")) as GameObject;
                // Parented like the right blade, under jian1[0]'s grandparent, but with its own
                // local pose and a 0.95 scale.
                gameObject5.transform.parent = this.jian1[0].transform.parent.parent;
                gameObject5.transform.localPosition = new Vector3(0.0066f, -0.012f, -0.6f);
                gameObject5.transform.localEulerAngles = new Vector3(86.398f, -6.307f, 1.963f);
                gameObject5.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
                this.meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchizhong_model = gameObject5;
                // Two children per finish. The pairs at indices 1–2, 3–4, 5–6 and 7–8 fill slots 1
                // and 2 of huangjin, menpai, torvero and huangjinyin in that order, so the prefab
                // needs at least 9 transforms.
                Transform[] componentsInChildren4 = gameObject5.GetComponentsInChildren<Transform>();
                this.shuangchi_huangjin[1] = componentsInChildren4[1].gameObject;
                this.shuangchi_huangjin[2] = componentsInChildren4[2].gameObject;
                this.shuangchi_menpai[1] = componentsInChildren4[3].gameObject;
                this.shuangchi_menpai[2] = componentsInChildren4[4].gameObject;
                this.shuangchi_torvero[1] = componentsInChildren4[5].gameObject;
                this.shuangchi_torvero[2] = componentsInChildren4[6].gameObject;
                this.shuangchi_huangjinyin[1] = componentsInChildren4[7].gameObject;
                this.shuangchi_huangjinyin[2] = componentsInChildren4[8].gameObject;
            }
            // This block only needs PersonAnimation_nan1, not PersonAttack_nan1. It still spawns
            // the left blade and fills slots 3 and 4 when the attack component is absent.
            if (this.meimei && this.meimei.transform.parent.GetComponent<PersonAnimation_nan1>())
            {
                // The left blade is instantiated before its bone is searched, so it exists even
                // when no Bone023 is found.
                GameObject gameObject6 = Object.Instantiate(Resources.Load("shuangchi/shuangchiji_qing_left")) as GameObject;
                // fjshamate on PersonAnimation_nan1 must be assigned. GetComponentsInChildren
                // scans fjshamate itself and its active descendants, so a Bone023 under an
                // inactive object is not found.
                Transform[] componentsInChildren5 = this.meimei.transform.parent.GetComponent<PersonAnimation_nan1>().fjshamate.GetComponentsInChildren<Transform>();
                // The blade is parented to a bone named "Bone023" under fjshamate. If no bone has
                // that name, the instance stays at the scene root with its prefab transform. If
                // several bones match, the last one found wins.
                for (int num = 0; num < componentsInChildren5.Length; num++)
                {
                    if (componentsInChildren5[num].gameObject.name == "Bone023")
                    {
                        // Here the parent is the bone itself, so the pose is a zero offset with a
                        // 90° roll about z, and the blade follows that bone as it moves.
                        gameObject6.transform.parent = componentsInChildren5[num].gameObject.transform;
                        gameObject6.transform.localPosition = new Vector3(0f, 0f, 0f);
                        gameObject6.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
                        gameObject6.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
                    }
                }
                if (this.meimei.transform.parent.GetComponent<PersonAttack_nan1>())
                {
                    this.meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchiqing_model1 = gameObject6;
                }
                // The prefab needs at least 9 transforms, because indices 1 to 8 are read.
                Transform[] componentsInChildren6 = gameObject6.GetComponentsInChildren<Transform>();
                this.shuangchi_huangjin[3] = componentsInChildren6[1].gameObject;
                this.shuangchi_huangjin[4] = componentsInChildren6[2].gameObject;
                this.shuangchi_menpai[3] = componentsInChildren6[3].gameObject;
                this.shuangchi_menpai[4] = componentsInChildren6[4].gameObject;
                this.shuangchi_torvero[3] = componentsInChildren6[5].gameObject;
                this.shuangchi_torvero[4] = componentsInChildren6[6].gameObject;
                this.shuangchi_huangjinyin[3] = componentsInChildren6[7].gameObject;
                this.shuangchi_huangjinyin[4] = componentsInChildren6[8].gameObject;
            }
            if (this.meimei && this.meimei.transform.parent.GetComponent<PersonAttack_nan1>())
            {
                // The two hb blades attach under qiang1's hierarchy instead of jian1's. They share
                // one rotation, which the two camera prefabs in the two-entry layout also use.
                GameObject gameObject8 = Object.Instantiate(Resources.Load("shuangchi/shuangchi_zhong_hb")) as GameObject;
                // This reads qiang1[1], so the three-blade layout also requires qiang1 to hold at
                // least two entries.
                gameObject8.transform.parent = this.qiang1[1].transform.parent.parent;
                gameObject8.transform.localPosition = new Vector3(-0.876f, 0.023f, -0.116f);
                gameObject8.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
                gameObject8.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
                // This reference and wuqishuangchiqinghb_model are set only when PersonAttack_nan1
                // is present, which the guard above already guarantees.
                this.meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchizhonghb_model = gameObject8;
                Transform[] componentsInChildren8 = gameObject8.GetComponentsInChildren<Transform>();
                // Slots 5 and 6 are filled in pairs, read from indices 1–8 in the same order as
                // the middle blade.
                this.shuangchi_huangjin[5] = componentsInChildren8[1].gameObject;
                this.shuangchi_huangjin[6] = componentsInChildren8[2].gameObject;
                this.shuangchi_menpai[5] = componentsInChildren8[3].gameObject;
                this.shuangchi_menpai[6] = componentsInChildren8[4].gameObject;
                this.shuangchi_torvero[5] = componentsInChildren8[5].gameObject;
                this.shuangchi_torvero[6] = componentsInChildren8[6].gameObject;
                this.shuangchi_huangjinyin[5] = componentsInChildren8[7].gameObject;
                this.shuangchi_huangjinyin[6] = componentsInChildren8[8].gameObject;
            }
            if (this.meimei && this.meimei.transform.parent.GetComponent<PersonAttack_nan1>())
            {
                GameObject gameObject9 = Object.Instantiate(Resources.Load("shuangchi/shuangchi_qing_hb")) as GameObject;
                gameObject9.transform.parent = this.qiang1[1].transform.parent.parent;
                gameObject9.transform.localPosition = new Vector3(-0.8760027f, 0.02301005f, -0.1160066f);
                gameObject9.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
                gameObject9.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
                this.meimei.transform.parent.GetComponent<PersonAttack_nan1>().wuqishuangchiqinghb_model = gameObject9;
                // This prefab carries three children per finish, so it needs at least 13
                // transforms.
                Transform[] componentsInChildren9 = gameObject9.GetComponentsInChildren<Transform>();
                // Three children per finish, in order: huangjin from 1–3, menpai from 4–6, torvero
                // from 7–9 and huangjinyin from 10–12, filling slots 7, 8 and 9 of each array.
                this.shuangchi_huangjin[7] = componentsInChildren9[1].gameObject;
                this.shuangchi_huangjin[8] = componentsInChildren9[2].gameObject;
                this.shuangchi_huangjin[9] = componentsInChildren9[3].gameObject;
                this.shuangchi_menpai[7] = componentsInChildren9[4].gameObject;
                this.shuangchi_menpai[8] = componentsInChildren9[5].gameObject;
                this.shuangchi_menpai[9] = componentsInChildren9[6].gameObject;
                this.shuangchi_torvero[7] = componentsInChildren9[7].gameObject;
                this.shuangchi_torvero[8] = componentsInChildren9[8].gameObject;
                this.shuangchi_torvero[9] = componentsInChildren9[9].gameObject;
                this.shuangchi_huangjinyin[7] = componentsInChildren9[10].gameObject;
                this.shuangchi_huangjinyin[8] = componentsInChildren9[11].gameObject;
                this.shuangchi_huangjinyin[9] = componentsInChildren9[12].gameObject;
            }
        }
        // Unlike the three-blade layout, these prefabs are not gated on meimei, and nothing hands
        // them to an attack component. They are only reachable through the four finish arrays.
        // They attach under qiang1[0], so qiang1 must not be empty.
        if (this.jian1.Length == 2 && this.jian1[0])
        {
            // jian1 cannot hold both two and three entries, so at most one of the two layouts
            // runs. Here the arrays are rebuilt at length 5: slots 0–1 come from the middle camera
            // prefab and slots 2–4 from the light camera prefab, the same 2 + 3 split as the hb
            // pair in the three-blade layout.
            this.shuangchi_huangjin = new GameObject[5];
            this.shuangchi_menpai = new GameObject[5];
            this.shuangchi_torvero = new GameObject[5];
            this.shuangchi_huangjinyin = new GameObject[5];
            GameObject gameObject11 = Object.Instantiate(Resources.Load("shuangchi/shuangchi_zhong_hb_camera")) as GameObject;
            gameObject11.transform.parent = this.qiang1[0].transform.parent.parent;
            gameObject11.transform.localPosition = new Vector3(-0.876f, 0.023f, -0.116f);
            gameObject11.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
            gameObject11.transform.localScale = new Vector3(0.95f, 0.95f, 0.95f);
            // Two children per finish: indices 1–2 go to huangjin, 3–4 to menpai, 5–6 to torvero
            // and 7–8 to huangjinyin, each into slots 0 and 1. The prefab needs at least 9
            // transforms.
            Transform[] componentsInChildren11 = gameObject11.GetComponentsInChildren<Transform>();
            this.shuangchi_huangjin[0] = componentsInChildren11[1].gameObject;
            this.shuangchi_huangjin[1] = componentsInChildren11[2].gameObject;
            this.shuangchi_menpai[0] = componentsInChildren11[3].gameObject;
            this.shuangchi_menpai[1] = componentsInChildren11[4].gameObject;
            this.shuangchi_torvero[0] = componentsInChildren11[5].gameObject;
            this.shuangchi_torvero[1] = componentsInChildren11[6].gameObject;
            this.shuangchi_huangjinyin[0] = componentsInChildren11[7].gameObject;
            this.shuangchi_huangjinyin[1] = componentsInChildren11[8].gameObject;
            // The light camera blade uses the same position and rotation as the middle one but a
            // 0.88 scale.
            GameObject gameObject12 = Object.Instantiate(Resources.Load("shuangchi/shuangchi_qing_hb_camera")) as GameObject;
            gameObject12.transform.parent = this.qiang1[0].transform.parent.parent;
            gameObject12.transform.localPosition = new Vector3(-0.876f, 0.023f, -0.116f);
            gameObject12.transform.localEulerAngles = new Vector3(-253.997f, 53.76699f, -21.383f);
            gameObject12.transform.localScale = new Vector3(0.88f, 0.88f, 0.88f);
            // Three children per finish, read from indices 1–12, fill slots 2, 3 and 4 of each
            // array, so this prefab needs at least 13 transforms.
            Transform[] componentsInChildren12 = gameObject12.GetComponentsInChildren<Transform>();
            this.shuangchi_huangjin[2] = componentsInChildren12[1].gameObject;
            this.shuangchi_huangjin[3] = componentsInChildren12[2].gameObject;
            this.shuangchi_huangjin[4] = componentsInChildren12[3].gameObject;
            this.shuangchi_menpai[2] = componentsInChildren12[4].gameObject;
            this.shuangchi_menpai[3] = componentsInChildren12[5].gameObject;
            this.shuangchi_menpai[4] = componentsInChildren12[6].gameObject;
            this.shuangchi_torvero[2] = componentsInChildren12[7].gameObject;
            this.shuangchi_torvero[3] = componentsInChildren12[8].gameObject;
            this.shuangchi_torvero[4] = componentsInChildren12[9].gameObject;
            this.shuangchi_huangjinyin[2] = componentsInChildren12[10].gameObject;
            this.shuangchi_huangjinyin[3] = componentsInChildren12[11].gameObject;
            this.shuangchi_huangjinyin[4] = componentsInChildren12[12].gameObject;
        }
        // Each blade in jian3 gets three variants: youheng, zhusheqi and jinling. The prefab is
        // chosen by the blade's name. Only the first three entries are handled. Any further slots
        // in the new arrays stay null.
        if (this.jian3.Length != 0)
        {
            // The array is sized from jian3, so jian_youheng[i] pairs with jian3[i].
            this.jian_youheng = new GameObject[this.jian3.Length];
            // Both prefabs are loaded once and reused for up to three instances. The as-cast
            // leaves a variable null if its asset is missing or is not a GameObject.
            GameObject original = Resources.Load("wuqi/tangdao_youheng1") as GameObject;
            GameObject original2 = Resources.Load("wuqi/tangdao_youheng2") as GameObject;
            // The name must be exactly "tangdao3_1" or "tangdao3_2". Otherwise no instance is
            // created and the next line throws a NullReferenceException.
            if (this.jian3[0].name == "tangdao3_1")
            {
                // The prefab number follows the blade's suffix. For example, a jian3[0] named
                // "tangdao3_2" takes tangdao_youheng2.
                this.jian_youheng[0] = Object.Instantiate<GameObject>(original);
            }
				else 
				if (this.jian3[0].name == "tangdao3_2")
            {
                this.jian_youheng[0] = Object.Instantiate<GameObject>(original2);
            }
            // The variant copies the blade's parent and local pose, so it sits in the same spot
            // once its renderer is turned on.
            this.jian_youheng[0].transform.parent = this.jian3[0].transform.parent;
            this.jian_youheng[0].transform.localPosition = this.jian3[0].transform.localPosition;
            this.jian_youheng[0].transform.localEulerAngles = this.jian3[0].transform.localEulerAngles;
            this.jian_youheng[0].transform.localScale = this.jian3[0].transform.localScale;
            // Only the renderer is turned off here, so the object and its scripts stay active. The
            // jinling variants below are deactivated as a whole instead.
            this.jian_youheng[0].GetComponent<MeshRenderer>().enabled = false;
            // The second and third blades repeat the first blade's steps. Each length check lets a
            // one-blade jian3 stop after index 0 without reading past the array.
            if (this.jian3.Length > 1)
            {
                if (this.jian3[1].name == "tangdao3_1")
                {
                    this.jian_youheng[1] = Object.Instantiate<GameObject>(original);
                }
				else 
				if (this.jian3[1].name == "tangdao3_2")
                {
                    this.jian_youheng[1] = Object.Instantiate<GameObject>(original2);
                }
                this.jian_youheng[1].transform.parent = this.jian3[1].transform.parent;
                this.jian_youheng[1].transform.localPosition = this.jian3[1].transform.localPosition;
                this.jian_youheng[1].transform.localEulerAngles = this.jian3[1].transform.localEulerAngles;
                this.jian_youheng[1].transform.localScale = this.jian3[1].transform.localScale;
                this.jian_youheng[1].GetComponent<MeshRenderer>().enabled = false;
            }
            if (this.jian3.Length > 2)
            {
                if (this.jian3[2].name == "tangdao3_1")
                {
                    this.jian_youheng[2] = Object.Instantiate<GameObject>(original);
                }
				else 
					if (this.jian3[2].name == "tangdao3_2")
                {
                    this.jian_youheng[2] = Object.Instantiate<GameObject>(original2);
                }
                this.jian_youheng[2].transform.parent = this.jian3[2].transform.parent;
                this.jian_youheng[2].transform.localPosition = this.jian3[2].transform.localPosition;
                this.jian_youheng[2].transform.localEulerAngles = this.jian3[2].transform.localEulerAngles;
                this.jian_youheng[2].transform.localScale = this.jian3[2].transform.localScale;
                this.jian_youheng[2].GetComponent<MeshRenderer>().enabled = false;
            }
            // zhusheqi variants follow the same name-to-prefab rule and pose copy as the youheng
            // ones, and are also hidden by renderer only.
            this.jian_zhusheqi = new GameObject[this.jian3.Length];
            GameObject original3 = Resources.Load("wuqi/tangdao_zhusheqi1") as GameObject;
            GameObject original4 = Resources.Load("wuqi/tangdao_zhusheqi2") as GameObject;
            if (this.jian3[0].name == "tangdao3_1")
            {
                this.jian_zhusheqi[0] = Object.Instantiate<GameObject>(original3);
            }
			else 
				if (this.jian3[0].name == "tangdao3_2")
            {
                this.jian_zhusheqi[0] = Object.Instantiate<GameObject>(original4);
            }
            this.jian_zhusheqi[0].transform.parent = this.jian3[0].transform.parent;
            this.jian_zhusheqi[0].transform.localPosition = this.jian3[0].transform.localPosition;
            this.jian_zhusheqi[0].transform.localEulerAngles = this.jian3[0].transform.localEulerAngles;
            this.jian_zhusheqi[0].transform.localScale = this.jian3[0].transform.localScale;
            this.jian_zhusheqi[0].GetComponent<MeshRenderer>().enabled = false;
            if (this.jian3.Length > 1)
            {
                if (this.jian3[1].name == "tangdao3_1")
                {
                    this.jian_zhusheqi[1] = Object.Instantiate<GameObject>(original3);
                }
				else 
					if (this.jian3[1].name == "tangdao3_2")
                {
                    this.jian_zhusheqi[1] = Object.Instantiate<GameObject>(original4);
                }
                this.jian_zhusheqi[1].transform.parent = this.jian3[1].transform.parent;
                this.jian_zhusheqi[1].transform.localPosition = this.jian3[1].transform.localPosition;
                this.jian_zhusheqi[1].transform.localEulerAngles = this.jian3[1].transform.localEulerAngles;
                this.jian_zhusheqi[1].transform.localScale = this.jian3[1].transform.localScale;
                this.jian_zhusheqi[1].GetComponent<MeshRenderer>().enabled = false;
            }
            if (this.jian3.Length > 2)
            {
                if (this.jian3[2].name == "tangdao3_1")
                {
                    this.jian_zhusheqi[2] = Object.Instantiate<GameObject>(original3);
                }
				else 
					if (this.jian3[2].name == "tangdao3_2")
                {
                    this.jian_zhusheqi[2] = Object.Instantiate<GameObject>(original4);
                }
                this.jian_zhusheqi[2].transform.parent = this.jian3[2].transform.parent;
                this.jian_zhusheqi[2].transform.localPosition = this.jian3[2].transform.localPosition;
                this.jian_zhusheqi[2].transform.localEulerAngles = this.jian3[2].transform.localEulerAngles;
                this.jian_zhusheqi[2].transform.localScale = this.jian3[2].transform.localScale;
                this.jian_zhusheqi[2].GetComponent<MeshRenderer>().enabled = false;
            }
            this.jian_jinling = new GameObject[this.jian3.Length];
            // Both jinling prefabs need a jinling_huanse component, because the result of
            // GetComponent is used directly to set fj.
            GameObject original5 = Resources.Load("wuqi/tangdao_jinling1") as GameObject;
            GameObject original6 = Resources.Load("wuqi/tangdao_jinling2") as GameObject;
            if (this.jian3[0].name == "tangdao3_1")
            {
                this.jian_jinling[0] = Object.Instantiate<GameObject>(original5);
            }
			else 
				if (this.jian3[0].name == "tangdao3_2")
            {
                this.jian_jinling[0] = Object.Instantiate<GameObject>(original6);
            }
            this.jian_jinling[0].transform.parent = this.jian3[0].transform.parent;
            this.jian_jinling[0].transform.localPosition = this.jian3[0].transform.localPosition;
            this.jian_jinling[0].transform.localEulerAngles = this.jian3[0].transform.localEulerAngles;
            this.jian_jinling[0].transform.localScale = this.jian3[0].transform.localScale;
            // jinling_huanse is given the character root as fj. This throws if meimei is null,
            // even though other steps check meimei first.
            this.jian_jinling[0].GetComponent<jinling_huanse>().fj = this.meimei.transform.parent.gameObject;
            // fj is set before SetActive(false), so the reference is already in place whenever the
            // variant is activated later.
            this.jian_jinling[0].SetActive(false);
            if (this.jian3.Length > 1)
            {
                if (this.jian3[1].name == "tangdao3_1")
                {
                    this.jian_jinling[1] = Object.Instantiate<GameObject>(original5);
                }
				else 
					if (this.jian3[1].name == "tangdao3_2")
                {
                    this.jian_jinling[1] = Object.Instantiate<GameObject>(original6);
                }
                this.jian_jinling[1].transform.parent = this.jian3[1].transform.parent;
                this.jian_jinling[1].transform.localPosition = this.jian3[1].transform.localPosition;
                this.jian_jinling[1].transform.localEulerAngles = this.jian3[1].transform.localEulerAngles;
                this.jian_jinling[1].transform.localScale = this.jian3[1].transform.localScale;
                this.jian_jinling[1].GetComponent<jinling_huanse>().fj = this.meimei.transform.parent.gameObject;
                this.jian_jinling[1].SetActive(false);
            }
            if (this.jian3.Length > 2)
            {
                if (this.jian3[2].name == "tangdao3_1")
                {
                    this.jian_jinling[2] = Object.Instantiate<GameObject>(original5);
                }
				else 
					if (this.jian3[2].name == "tangdao3_2")
                {
                    this.jian_jinling[2] = Object.Instantiate<GameObject>(original6);
                }
                this.jian_jinling[2].transform.parent = this.jian3[2].transform.parent;
                this.jian_jinling[2].transform.localPosition = this.jian3[2].transform.localPosition;
                this.jian_jinling[2].transform.localEulerAngles = this.jian3[2].transform.localEulerAngles;
                this.jian_jinling[2].transform.localScale = this.jian3[2].transform.localScale;
                this.jian_jinling[2].GetComponent<jinling_huanse>().fj = this.meimei.transform.parent.gameObject;
                this.jian_jinling[2].SetActive(false);
            }
        }
        // Spears handle every entry of qiang3 in a loop, not a fixed three, and need no name match
        // because each variant kind has a single prefab.
        if (this.qiang3.Length != 0)
        {
            GameObject original7 = Resources.Load("wuqi/qiang_youheng") as GameObject;
            this.qiang_youheng = new GameObject[this.qiang3.Length];
            for (int num2 = 0; num2 < this.qiang3.Length; num2++)
            {
                this.qiang_youheng[num2] = Object.Instantiate<GameObject>(original7);
                this.qiang_youheng[num2].transform.parent = this.qiang3[num2].transform.parent;
                this.qiang_youheng[num2].transform.localPosition = this.qiang3[num2].transform.localPosition;
                this.qiang_youheng[num2].transform.localEulerAngles = this.qiang3[num2].transform.localEulerAngles;
                // The scale is made uniform from the blade's z scale alone. For example, a spear
                // scaled (1, 2, 0.5) gives a variant scaled (0.5, 0.5, 0.5).
                this.qiang_youheng[num2].transform.localScale = new Vector3(this.qiang3[num2].transform.localScale.z, this.qiang3[num2].transform.localScale.z, this.qiang3[num2].transform.localScale.z);
                this.qiang_youheng[num2].GetComponent<MeshRenderer>().enabled = false;
            }
            // Each loop loads its prefab once before iterating, so all variants of one kind are
            // copies of the same asset.
            GameObject original8 = Resources.Load("wuqi/qiang_shuyejia") as GameObject;
            this.qiang_shuyejia = new GameObject[this.qiang3.Length];
            for (int num3 = 0; num3 < this.qiang3.Length; num3++)
            {
                this.qiang_shuyejia[num3] = Object.Instantiate<GameObject>(original8);
                this.qiang_shuyejia[num3].transform.parent = this.qiang3[num3].transform.parent;
                this.qiang_shuyejia[num3].transform.localPosition = this.qiang3[num3].transform.localPosition;
                this.qiang_shuyejia[num3].transform.localEulerAngles = this.qiang3[num3].transform.localEulerAngles;
                this.qiang_shuyejia[num3].transform.localScale = new Vector3(this.qiang3[num3].transform.localScale.z, this.qiang3[num3].transform.localScale.z, this.qiang3[num3].transform.localScale.z);
                // The shuyejia spears are deactivated as whole objects, while the youheng and
                // jinling spears stay active with only their renderer off.
                this.qiang_shuyejia[num3].SetActive(false);
            }
            GameObject original9 = Resources.Load("wuqi/qiang_jinling") as GameObject;
            this.qiang_jinling = new GameObject[this.qiang3.Length];
            for (int num4 = 0; num4 < this.qiang3.Length; num4++)
            {
                this.qiang_jinling[num4] = Object.Instantiate<GameObject>(original9);
                this.qiang_jinling[num4].transform.parent = this.qiang3[num4].transform.parent;
                this.qiang_jinling[num4].transform.localPosition = this.qiang3[num4].transform.localPosition;
                // Only the first spear on an object named "zhuangtai_zhuangbei" gets a -88° roll.
                // Every other spear gets +18°, so renaming this object changes how that ring is
                // oriented.
                if (num4 == 0 && this.gameObject.name == "zhuangtai_zhuangbei")
                {
                    // Example: for a spear at (0, 90, 10), the first ring on an object with that
                    // name ends at (0, 90, -78), and any other ring at (0, 90, 28).
                    this.qiang_jinling[num4].transform.localEulerAngles = this.qiang3[num4].transform.localEulerAngles + new Vector3(0f, 0f, -88f);
                }
                else
                {
                    this.qiang_jinling[num4].transform.localEulerAngles = this.qiang3[num4].transform.localEulerAngles + new Vector3(0f, 0f, 18f);
                }
                // The x and y axes are shrunk to 75% of z while the length is kept. For example, z
                // = 1.2 gives (0.9, 0.9, 1.2).
                this.qiang_jinling[num4].transform.localScale = new Vector3(this.qiang3[num4].transform.localScale.z * 0.75f, this.qiang3[num4].transform.localScale.z * 0.75f, this.qiang3[num4].transform.localScale.z);
                // fj is set on every spear ring, so meimei and its parent must be present whenever
                // qiang3 is non-empty.
                this.qiang_jinling[num4].GetComponent<jinling_huanse>().fj = this.meimei.transform.parent.gameObject;
                this.qiang_jinling[num4].GetComponent<MeshRenderer>().enabled = false;
            }
        }
        // Two-handed blades copy position, rotation and full scale from each dajian3 entry, with
        // no added offset or scale change.
        if (this.dajian3.Length != 0)
        {
            GameObject original10 = Resources.Load("wuqi/dajian_youheng") as GameObject;
            this.dajian_youheng = new GameObject[this.dajian3.Length];
            for (int num5 = 0; num5 < this.dajian3.Length; num5++)
            {
                this.dajian_youheng[num5] = Object.Instantiate<GameObject>(original10);
                this.dajian_youheng[num5].transform.parent = this.dajian3[num5].transform.parent;
                this.dajian_youheng[num5].transform.localPosition = this.dajian3[num5].transform.localPosition;
                this.dajian_youheng[num5].transform.localEulerAngles = this.dajian3[num5].transform.localEulerAngles;
                this.dajian_youheng[num5].transform.localScale = this.dajian3[num5].transform.localScale;
                this.dajian_youheng[num5].GetComponent<MeshRenderer>().enabled = false;
            }
            GameObject original11 = Resources.Load("wuqi/dajian_wenduji") as GameObject;
            this.dajian_wenduji = new GameObject[this.dajian3.Length];
            for (int num6 = 0; num6 < this.dajian3.Length; num6++)
            {
                this.dajian_wenduji[num6] = Object.Instantiate<GameObject>(original11);
                this.dajian_wenduji[num6].transform.parent = this.dajian3[num6].transform.parent;
                this.dajian_wenduji[num6].transform.localPosition = this.dajian3[num6].transform.localPosition;
                this.dajian_wenduji[num6].transform.localEulerAngles = this.dajian3[num6].transform.localEulerAngles;
                this.dajian_wenduji[num6].transform.localScale = this.dajian3[num6].transform.localScale;
                // wenduji is the two-handed blade variant that is deactivated as a whole. youheng
                // and jinling keep their objects active with the renderer off.
                this.dajian_wenduji[num6].SetActive(false);
            }
            GameObject original12 = Resources.Load("wuqi/dajian_jinling") as GameObject;
            this.dajian_jinling = new GameObject[this.dajian3.Length];
            for (int num7 = 0; num7 < this.dajian3.Length; num7++)
            {
                this.dajian_jinling[num7] = Object.Instantiate<GameObject>(original12);
                this.dajian_jinling[num7].transform.parent = this.dajian3[num7].transform.parent;
                this.dajian_jinling[num7].transform.localPosition = this.dajian3[num7].transform.localPosition;
                this.dajian_jinling[num7].transform.localEulerAngles = this.dajian3[num7].transform.localEulerAngles;
                this.dajian_jinling[num7].transform.localScale = this.dajian3[num7].transform.localScale;
                // As with spears, a non-empty dajian3 requires meimei and its parent for the
                // jinling rings.
                this.dajian_jinling[num7].GetComponent<jinling_huanse>().fj = this.meimei.transform.parent.gameObject;
                this.dajian_jinling[num7].GetComponent<MeshRenderer>().enabled = false;
            }
        }
        // Gauntlets run three loops over quantao3. Each loop creates one variant per entry and
        // picks its pose from the gauntlet's name.
        if (this.quantao3.Length != 0)
        {
            GameObject original13 = Resources.Load("wuqi/quantao_youheng") as GameObject;
            this.quantao_youheng = new GameObject[this.quantao3.Length];
            for (int num8 = 0; num8 < this.quantao3.Length; num8++)
            {
                this.quantao_youheng[num8] = Object.Instantiate<GameObject>(original13);
                // Only the first two gauntlet variants are renamed. Any further ones keep the
                // default "(Clone)" name from Instantiate, so lookups by these names only find
                // two.
                if (num8 == 0)
                {
                    this.quantao_youheng[num8].name = "quantao_youhuan1";
                }
                else if (num8 == 1)
                {
                    this.quantao_youheng[num8].name = "quantao_youhuan2";
                }
                // The parent is set before the pose, so the fixed offsets in the first two
                // branches are local to the gauntlet's parent, not to the gauntlet itself.
                this.quantao_youheng[num8].transform.parent = this.quantao3[num8].transform.parent;
                // The two named gauntlet meshes use fixed offsets instead of the gauntlet's own
                // pose. Any other name copies that pose directly.
                if (this.quantao3[num8].name == "WuQi_QuanTao04")
                {
                    // Matching is on exact names. A renamed gauntlet, or a third copy named
                    // "WuQi_QuanTao04 (2)", falls through to the copied pose in the last branch.
                    this.quantao_youheng[num8].transform.localPosition = new Vector3(-0.336f, 0.006f, 0.009f);
                    this.quantao_youheng[num8].transform.localEulerAngles = new Vector3(179.945f, -94.612f, -288.343f);
                    this.quantao_youheng[num8].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
                }
                else if (this.quantao3[num8].name == "WuQi_QuanTao04 (1)")
                {
                    this.quantao_youheng[num8].transform.localPosition = new Vector3(-0.34f, -0.006f, -0.007f);
                    this.quantao_youheng[num8].transform.localEulerAngles = new Vector3(181.129f, -82.08f, -91.16f);
                    this.quantao_youheng[num8].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
                }
                else
                {
                    this.quantao_youheng[num8].transform.localPosition = this.quantao3[num8].transform.localPosition;
                    this.quantao_youheng[num8].transform.localEulerAngles = this.quantao3[num8].transform.localEulerAngles;
                    this.quantao_youheng[num8].transform.localScale = this.quantao3[num8].transform.localScale;
                }
                this.quantao_youheng[num8].GetComponent<MeshRenderer>().enabled = false;
            }
            // feiwutong repeats the youheng naming, placement and 1.31 scale, and is likewise
            // hidden by renderer only.
            GameObject original14 = Resources.Load("wuqi/quantao_feiwutong") as GameObject;
            this.quantao_feiwutong = new GameObject[this.quantao3.Length];
            for (int num9 = 0; num9 < this.quantao3.Length; num9++)
            {
                this.quantao_feiwutong[num9] = Object.Instantiate<GameObject>(original14);
                if (num9 == 0)
                {
                    this.quantao_feiwutong[num9].name = "quantao_feiwutong1";
                }
                else if (num9 == 1)
                {
                    this.quantao_feiwutong[num9].name = "quantao_feiwutong2";
                }
                this.quantao_feiwutong[num9].transform.parent = this.quantao3[num9].transform.parent;
                if (this.quantao3[num9].name == "WuQi_QuanTao04")
                {
                    this.quantao_feiwutong[num9].transform.localPosition = new Vector3(-0.336f, 0.006f, 0.009f);
                    this.quantao_feiwutong[num9].transform.localEulerAngles = new Vector3(179.945f, -94.612f, -288.343f);
                    this.quantao_feiwutong[num9].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
                }
                else if (this.quantao3[num9].name == "WuQi_QuanTao04 (1)")
                {
                    this.quantao_feiwutong[num9].transform.localPosition = new Vector3(-0.34f, -0.006f, -0.007f);
                    this.quantao_feiwutong[num9].transform.localEulerAngles = new Vector3(181.129f, -82.08f, -91.16f);
                    this.quantao_feiwutong[num9].transform.localScale = new Vector3(1.31f, 1.31f, 1.31f);
                }
                else
                {
                    this.quantao_feiwutong[num9].transform.localPosition = this.quantao3[num9].transform.localPosition;
                    this.quantao_feiwutong[num9].transform.localEulerAngles = this.quantao3[num9].transform.localEulerAngles;
                    this.quantao_feiwutong[num9].transform.localScale = this.quantao3[num9].transform.localScale;
                }
                this.quantao_feiwutong[num9].GetComponent<MeshRenderer>().enabled = false;
            }
            // jinling uses the same positions and rotations as the other two gauntlet variants but
            // a smaller 1.1 scale.
            GameObject original15 = Resources.Load("wuqi/quantao_jinling") as GameObject;
            this.quantao_jinling = new GameObject[this.quantao3.Length];
            for (int num10 = 0; num10 < this.quantao3.Length; num10++)
            {
                this.quantao_jinling[num10] = Object.Instantiate<GameObject>(original15);
                if (num10 == 0)
                {
                    this.quantao_jinling[num10].name = "quantao_jinling1";
                }
                else if (num10 == 1)
                {
                    this.quantao_jinling[num10].name = "quantao_jinling2";
                }
                this.quantao_jinling[num10].transform.parent = this.quantao3[num10].transform.parent;
                if (this.quantao3[num10].name == "WuQi_QuanTao04")
                {
                    this.quantao_jinling[num10].transform.localPosition = new Vector3(-0.336f, 0.006f, 0.009f);
                    this.quantao_jinling[num10].transform.localEulerAngles = new Vector3(179.945f, -94.612f, -288.343f);
                    this.quantao_jinling[num10].transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                }
                else if (this.quantao3[num10].name == "WuQi_QuanTao04 (1)")
                {
                    this.quantao_jinling[num10].transform.localPosition = new Vector3(-0.34f, -0.006f, -0.007f);
                    this.quantao_jinling[num10].transform.localEulerAngles = new Vector3(181.129f, -82.08f, -91.16f);
                    // The negative x scale mirrors the second gauntlet's ring, so the youheng and
                    // feiwutong variants above are not mirrored the same way.
                    this.quantao_jinling[num10].transform.localScale = new Vector3(-1.1f, 1.1f, 1.1f);
                }
                else
                {
                    this.quantao_jinling[num10].transform.localPosition = this.quantao3[num10].transform.localPosition;
                    this.quantao_jinling[num10].transform.localEulerAngles = this.quantao3[num10].transform.localEulerAngles;
                    this.quantao_jinling[num10].transform.localScale = this.quantao3[num10].transform.localScale;
                }
                // Each gauntlet ring also gets the character root, so meimei and its parent are
                // required whenever quantao3 is non-empty.
                this.quantao_jinling[num10].GetComponent<jinling_huanse>().fj = this.meimei.transform.parent.gameObject;
                this.quantao_jinling[num10].GetComponent<MeshRenderer>().enabled = false;
            }
        }
        // Every entry of menpai_fuzhuang must be non-null. Every entry named exactly "pifeng" that
        // has a Cloth is tuned, and all others are left as they are.
        for (int num11 = 0; num11 < this.menpai_fuzhuang.Length; num11++)
        {
            // The cloak keeps its Cloth but turns off continuous collision and solves at 12 Hz,
            // trading accuracy for cost. Its cloth_cc script is disabled so it cannot override
            // these settings.
            if (this.menpai_fuzhuang[num11].gameObject.name == "pifeng" && this.menpai_fuzhuang[num11].gameObject.GetComponent<Cloth>())
            {
                if (this.menpai_fuzhuang[num11].gameObject.GetComponent<cloth_cc>())
                {
                    this.menpai_fuzhuang[num11].gameObject.GetComponent<cloth_cc>().enabled = false;
                }
                this.menpai_fuzhuang[num11].gameObject.GetComponent<Cloth>().enableContinuousCollision = false;
                this.menpai_fuzhuang[num11].gameObject.GetComponent<Cloth>().clothSolverFrequency = 12f;
            }
        }
        // The yexing "qunbai" piece gets the same treatment as the cloak above: cloth_cc disabled
        // if present, continuous collision off and the solver at 12 Hz.
        for (int num12 = 0; num12 < this.yexing_fuzhuang.Length; num12++)
        {
            if (this.yexing_fuzhuang[num12].gameObject.name == "qunbai" && this.yexing_fuzhuang[num12].gameObject.GetComponent<Cloth>())
            {
                if (this.yexing_fuzhuang[num12].gameObject.GetComponent<cloth_cc>())
                {
                    this.yexing_fuzhuang[num12].gameObject.GetComponent<cloth_cc>().enabled = false;
                }
                this.yexing_fuzhuang[num12].gameObject.GetComponent<Cloth>().enableContinuousCollision = false;
                this.yexing_fuzhuang[num12].gameObject.GetComponent<Cloth>().clothSolverFrequency = 12f;
            }
        }
        // The static workshop dress event now holds a reference to this component. OnWorkshopDress
        // will run for every dress change from here on.
        ralretix.UI_Workshop.Act_OnDress += this.OnWorkshopDress;
        // String equality is case-sensitive, so "Pifeng" below and "pifeng" above are separate
        // names, and each loop only affects pieces with its own spelling.
        for (int num16 = 0; num16 < this.ziming_fuzhuang.Length; num16++)
        {
            // The "Maomao" and "Pifeng" pieces keep their meshes but have cloth simulation turned
            // off entirely.
            if (this.ziming_fuzhuang[num16].name == "Maomao")
            {
                // Cloth is checked first, so a piece with this name but no Cloth is skipped.
                if (this.ziming_fuzhuang[num16].GetComponent<Cloth>())
                {
                    this.ziming_fuzhuang[num16].GetComponent<Cloth>().enabled = false;
                }
            }
        }
        for (int num17 = 0; num17 < this.wumian_fuzhuang.Length; num17++)
        {
            if (this.wumian_fuzhuang[num17].name == "Pifeng")
            {
                if (this.wumian_fuzhuang[num17].GetComponent<Cloth>())
                {
                    this.wumian_fuzhuang[num17].GetComponent<Cloth>().enabled = false;
                }
            }
        }
        for (int num18 = 0; num18 < this.yexing_fuzhuang.Length; num18++)
        {
            if (this.yexing_fuzhuang[num18].name == "qunbai")
            {
                if (this.yexing_fuzhuang[num18].GetComponent<Cloth>())
                {
                    this.yexing_fuzhuang[num18].GetComponent<Cloth>().enableContinuousCollision = false;
                }
            }
        }
        // For a Unity object, != null also treats a destroyed object as null, so the bone search
        // runs only on a live meimei.
        if (this.meimei != null)
        {
            // The hand bones are found by name. If a name is missing, the field keeps its previous
            // value. If a name repeats, the last match wins.
            Transform[] componentsInChildren13 = this.meimei.GetComponentsInChildren<Transform>();
            foreach (Transform transform in componentsInChildren13)
            {
                if (transform.gameObject.name == "Bip01 L Hand")
                {
                    this.zuoshou = transform;
                }
                if (transform.gameObject.name == "Bip01 R Hand")
                {
                    this.youshou = transform;
                }
            }
            // Adds xiaotou only when the hand lacks it, so a repeated setup never stacks a second
            // copy.
            if (this.zuoshou && !this.zuoshou.GetComponent<xiaotou>())
            {
                // xiaotou is added to the bone GameObjects themselves, so it moves with the hands
                // as the skeleton animates.
                this.zuoshou.gameObject.AddComponent<xiaotou>();
            }
            if (this.youshou && !this.youshou.GetComponent<xiaotou>())
            {
                this.youshou.gameObject.AddComponent<xiaotou>();
            }
        }
        // The worn equipment sets the weapon type, armour ids, stats and accessory flags the
        // model switching reads.
        this.zhuangbei_quzhi();
    }
}
