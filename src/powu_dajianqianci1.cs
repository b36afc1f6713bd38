/*
 * Stages a timed sequence in which fj and three groups of four figures play the clip
 * qiankan_dajian01 while xj plays one of three camera clips. The first Update only prepares: when
 * zhuangtai.mod is set, it swaps each figure's meshes for an instance of that group's skin prefab,
 * then deactivates this object. Each later activation runs the sequence frame by frame off fj's
 * clip time until the clip nears its end. It then restores the main camera and fj_caozuo, rewinds
 * every clip, advances the camera choice, clears zhuangtai.QTEpd and deactivates itself again.
 */
using UnityEngine;

public partial class powu_dajianqianci1 : MonoBehaviour
{

    /// <summary>
    /// Its Animation state qiankan_dajian01 is the clock for the whole sequence: every time check
    /// in Update reads this clip's time. This script slows and rewinds that clip but never starts
    /// it.
    /// </summary>
    public GameObject fj;

    /// <summary>
    /// First of three groups of four figures. Each figure needs an Animation component holding a
    /// qiankan_dajian01 state, because Update sets its speed and time directly and would throw on a
    /// missing one.
    /// </summary>
    public GameObject taldenix1;
    public GameObject taldenix2;
    public GameObject taldenix3;
    public GameObject taldenix4;


    /// <summary>
    /// Second figure group, handled exactly like the taldenix group but skinned from
    /// zhuangtai.mod_xlx_pifu.
    /// </summary>
    public GameObject xlx1;
    public GameObject xlx2;
    public GameObject xlx3;
    public GameObject xlx4;


    /// <summary>
    /// Third figure group, skinned from zhuangtai.mod_zlx_pifu.
    /// </summary>
    public GameObject zlx1;
    public GameObject zlx2;
    public GameObject zlx3;
    public GameObject zlx4;


    /// <summary>
    /// Needs an Animation component with the states xiangji01, xiangji02 and xiangji03. Update
    /// indexes all three every frame, whichever one is playing.
    /// </summary>
    public GameObject xj;
    /// <summary>
    /// Any value assigned in the Inspector is replaced in Start by the scene's main camera.
    /// </summary>
    public GameObject maincamera;
    /// <summary>
    /// Filled in Start by a name lookup. While the sequence runs, it is placed in front of
    /// qtecamera each frame.
    /// </summary>
    public GameObject targetxj;
    /// <summary>
    /// Supplies the pose that targetxj follows. It must carry a DepthOfField component whenever the
    /// main camera has one, because its focal transform is copied across.
    /// </summary>
    public GameObject qtecamera;
    /// <summary>
    /// Far clip distance written back to the main camera when the sequence ends. Nothing here reads
    /// the camera's previous far clip value.
    /// </summary>
    public float farcam;

    /// <summary>
    /// Carries a PersonAnimation_nan1. It is held in idle and parked 100 units below oldpos while
    /// the sequence runs, then put back and switched to run.
    /// </summary>
    public GameObject fj_caozuo;

    /// <summary>
    /// Skin prefab for the xlx group plus its four instances, one per figure. The first instance
    /// doubles as the "already built" flag for the whole group.
    /// </summary>
    GameObject pifuxlx;
    GameObject pifuxlxobj;
    GameObject pifuxlxobj2;
    GameObject pifuxlxobj3;
    GameObject pifuxlxobj4;


    /// <summary>
    /// Skin prefab and four instances for the zlx group, with the same first-instance flag.
    /// </summary>
    GameObject pifuzlx;
    GameObject pifuzlxobj;
    GameObject pifuzlxobj2;
    GameObject pifuzlxobj3;
    GameObject pifuzlxobj4;




    /// <summary>
    /// Skin prefab and four instances for the taldenix group, with the same first-instance flag.
    /// </summary>
    GameObject pifuxmy;
    GameObject pifuxmyobj;
    GameObject pifuxmyobj2;
    GameObject pifuxmyobj3;
    GameObject pifuxmyobj4;

    /// <summary>
    /// Zero until the one-time skin setup has run, then 1 for good. Every later activation
    /// therefore goes straight to the sequence branch.
    /// </summary>
    int numcc;

    /// <summary>
    /// Picks the camera clip: 1, 2 or 3 selects xiangji01, xiangji02 or xiangji03. It advances once
    /// per finished sequence.
    /// </summary>
    int xjdh_suiji = 1;
    /// <summary>
    /// Pose that fj_caozuo is returned to at the end, and the base for its parking spot during
    /// play. This script only reads these, so they must be set before activation.
    /// </summary>
    public Vector3 oldpos, oldrot;

    // Use this for initialization
    void Start()
    {

        // Camera.main finds the enabled camera tagged MainCamera. If none exists, this line throws
        // and the rest of Start is skipped.
        maincamera = Camera.main.gameObject;
        // Start runs once per component lifetime, not once per activation, so this 2-unit pull
        // back along local forward happens only once. For example, facing +Z from (0,0,10) ends at
        // (0,0,8).
        gameObject.transform.position -= transform.forward * 2;
        // GameObject.Find only returns active objects. If no active "target" exists when Start
        // runs, targetxj stays null and the sequence branch throws when it places it.
        targetxj = GameObject.Find("target");


    }

    // Update is called once per frame
    void Update()
    {
        // Setup branch. It runs on the first Update and ends by deactivating this object, so no
        // sequence frame runs in the same activation.
        if (numcc == 0)
        {
            numcc = 1;


            // Without zhuangtai.mod the three prefab fields stay null, every skin block below is
            // skipped, and the figures keep their own meshes.
            if (zhuangtai.mod)
            {


                pifuxlx = zhuangtai.mod_xlx_pifu;


                pifuzlx = zhuangtai.mod_zlx_pifu;


                pifuxmy = zhuangtai.mod_taldenix_pifu;

            }



            // The skin is built only when a skin prefab is set and no copy exists yet, so
            // reactivating this object never stacks duplicate skins on the figures. The same guard
            // shape is repeated for the zlx and taldenix groups.
            if (pifuxlx && pifuxlxobj == null)
            {


                // The figure's own renderers must be hidden before the skin is instantiated and
                // parented. Done later, these searches would also find the new skin's renderers
                // and hide them. SetActive(false) acts on each renderer's whole GameObject, so its
                // children go dark too.
                SkinnedMeshRenderer[] renderArr;
                renderArr = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr.Length; i++)
                {
                    renderArr[i].gameObject.SetActive(false);
                }
                MeshRenderer[] mrarr;
                mrarr = xlx1.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr.Length; i++)
                {
                    mrarr[i].gameObject.SetActive(false);
                }


                // The copy appears at the prefab's own pose with no parent. Its pose is reset
                // after parenting below.
                pifuxlxobj = Instantiate(pifuxlx);




                // Activated explicitly, so a prefab saved inactive still shows.
                pifuxlxobj.SetActive(true);
                // The root gets a Person_muou_xg with zhu set to true and person pointing at the
                // figure it dresses.
                pifuxlxobj.AddComponent<Person_muou_xg>();
                pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
                Transform[] newptf;
                // GetComponentsInChildren includes the root itself, so the layer copy covers every
                // node of the skin. Camera culling masks and layer-based checks then treat the
                // skin like the figure it replaces.
                newptf = pifuxlxobj.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf.Length; i++)
                {

                    newptf[i].gameObject.layer = xlx1.layer;

                    // The match is exact and case-sensitive. Every node named Bip01 gets a second
                    // Person_muou_xg, with zhu false and jiagenjiedian true, and a skin without
                    // such a node gets only the root component.
                    if (newptf[i].name == "Bip01")
                    {
                        newptf[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().person = xlx1;
                    }


                }
                // Assigning parent keeps the world pose. The three following lines then snap the
                // skin onto the figure's origin with no rotation and unit local scale.
                pifuxlxobj.transform.parent = xlx1.transform;
                pifuxlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localScale = new Vector3(1f, 1f, 1f);



                // The same four steps repeat for figures 2 to 4, each copy filling its own slot
                // and taking that figure's layer and person.
                renderArr = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr.Length; i++)
                {
                    renderArr[i].gameObject.SetActive(false);
                }
                mrarr = xlx2.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr.Length; i++)
                {
                    mrarr[i].gameObject.SetActive(false);
                }

                pifuxlxobj2 = Instantiate(pifuxlx);




                pifuxlxobj2.SetActive(true);
                pifuxlxobj2.AddComponent<Person_muou_xg>();
                pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
                newptf = pifuxlxobj2.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf.Length; i++)
                {

                    newptf[i].gameObject.layer = xlx2.layer;

                    if (newptf[i].name == "Bip01")
                    {
                        newptf[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().person = xlx2;
                    }


                }
                pifuxlxobj2.transform.parent = xlx2.transform;
                pifuxlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);



                renderArr = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr.Length; i++)
                {
                    renderArr[i].gameObject.SetActive(false);
                }
                mrarr = xlx3.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr.Length; i++)
                {
                    mrarr[i].gameObject.SetActive(false);
                }

                pifuxlxobj3 = Instantiate(pifuxlx);




                pifuxlxobj3.SetActive(true);
                pifuxlxobj3.AddComponent<Person_muou_xg>();
                pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
                newptf = pifuxlxobj3.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf.Length; i++)
                {

                    newptf[i].gameObject.layer = xlx3.layer;

                    if (newptf[i].name == "Bip01")
                    {
                        newptf[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().person = xlx3;
                    }


                }
                pifuxlxobj3.transform.parent = xlx3.transform;
                pifuxlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);


                renderArr = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr.Length; i++)
                {
                    renderArr[i].gameObject.SetActive(false);
                }
                mrarr = xlx4.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr.Length; i++)
                {
                    mrarr[i].gameObject.SetActive(false);
                }


                pifuxlxobj4 = Instantiate(pifuxlx);




                pifuxlxobj4.SetActive(true);
                pifuxlxobj4.AddComponent<Person_muou_xg>();
                pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
                newptf = pifuxlxobj4.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf.Length; i++)
                {

                    newptf[i].gameObject.layer = xlx4.layer;

                    if (newptf[i].name == "Bip01")
                    {
                        newptf[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf[i].gameObject.GetComponent<Person_muou_xg>().person = xlx4;
                    }


                }
                pifuxlxobj4.transform.parent = xlx4.transform;
                pifuxlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);


            }




            // The zlx group is built from pifuzlx by the same steps: hide meshes, instantiate, tag
            // with Person_muou_xg, copy layers, mark Bip01, parent and reset.
            if (pifuzlx && pifuzlxobj == null)
            {

                SkinnedMeshRenderer[] renderArr1;
                renderArr1 = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr1.Length; i++)
                {
                    renderArr1[i].gameObject.SetActive(false);
                }
                MeshRenderer[] mrarr1;
                mrarr1 = zlx1.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr1.Length; i++)
                {
                    mrarr1[i].gameObject.SetActive(false);
                }


                // Only the first zlx figure's instance is checked by the guard. If it was
                // destroyed while the others remain, all four are built again.
                pifuzlxobj = Instantiate(pifuzlx);




                pifuzlxobj.SetActive(true);
                pifuzlxobj.AddComponent<Person_muou_xg>();
                pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
                Transform[] newptf1;
                newptf1 = pifuzlxobj.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf1.Length; i++)
                {

                    newptf1[i].gameObject.layer = zlx1.layer;

                    if (newptf1[i].name == "Bip01")
                    {
                        newptf1[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().person = zlx1;
                    }


                }
                pifuzlxobj.transform.parent = zlx1.transform;
                pifuzlxobj.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj.transform.localScale = new Vector3(1, 1, 1);


                renderArr1 = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr1.Length; i++)
                {
                    renderArr1[i].gameObject.SetActive(false);
                }
                mrarr1 = zlx2.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr1.Length; i++)
                {
                    mrarr1[i].gameObject.SetActive(false);
                }

                pifuzlxobj2 = Instantiate(pifuzlx);




                pifuzlxobj2.SetActive(true);
                pifuzlxobj2.AddComponent<Person_muou_xg>();
                pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
                newptf1 = pifuzlxobj2.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf1.Length; i++)
                {

                    newptf1[i].gameObject.layer = zlx2.layer;

                    if (newptf1[i].name == "Bip01")
                    {
                        newptf1[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().person = zlx2;
                    }


                }
                pifuzlxobj2.transform.parent = zlx2.transform;
                pifuzlxobj2.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj2.transform.localScale = new Vector3(1, 1, 1);


                renderArr1 = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr1.Length; i++)
                {
                    renderArr1[i].gameObject.SetActive(false);
                }
                mrarr1 = zlx3.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr1.Length; i++)
                {
                    mrarr1[i].gameObject.SetActive(false);
                }

                pifuzlxobj3 = Instantiate(pifuzlx);




                pifuzlxobj3.SetActive(true);
                pifuzlxobj3.AddComponent<Person_muou_xg>();
                pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
                newptf1 = pifuzlxobj3.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf1.Length; i++)
                {

                    newptf1[i].gameObject.layer = zlx3.layer;

                    if (newptf1[i].name == "Bip01")
                    {
                        newptf1[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().person = zlx3;
                    }


                }
                pifuzlxobj3.transform.parent = zlx3.transform;
                pifuzlxobj3.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj3.transform.localScale = new Vector3(1, 1, 1);


                renderArr1 = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr1.Length; i++)
                {
                    renderArr1[i].gameObject.SetActive(false);
                }
                mrarr1 = zlx4.GetComponentsInChildren<MeshRenderer>();
                for (var i = 0; i < mrarr1.Length; i++)
                {
                    mrarr1[i].gameObject.SetActive(false);
                }

                pifuzlxobj4 = Instantiate(pifuzlx);




                pifuzlxobj4.SetActive(true);
                pifuzlxobj4.AddComponent<Person_muou_xg>();
                pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
                newptf1 = pifuzlxobj4.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf1.Length; i++)
                {

                    newptf1[i].gameObject.layer = zlx4.layer;

                    if (newptf1[i].name == "Bip01")
                    {
                        newptf1[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf1[i].gameObject.GetComponent<Person_muou_xg>().person = zlx4;
                    }


                }
                pifuzlxobj4.transform.parent = zlx4.transform;
                pifuzlxobj4.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj4.transform.localScale = new Vector3(1, 1, 1);


            }




            // The taldenix group is built from pifuxmy by the same steps as the other two groups.
            if (pifuxmy && pifuxmyobj == null)
            {
                SkinnedMeshRenderer[] renderArr2;
                renderArr2 = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr2.Length; i++)
                {
                    renderArr2[i].gameObject.SetActive(false);
                }

                MeshRenderer[] mrarr2;
                mrarr2 = taldenix1.GetComponentsInChildren<MeshRenderer>();

                for (var i = 0; i < mrarr2.Length; i++)
                {
                    mrarr2[i].gameObject.SetActive(false);
                }




                pifuxmyobj = Instantiate(pifuxmy);




                pifuxmyobj.SetActive(true);
                pifuxmyobj.AddComponent<Person_muou_xg>();
                pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
                Transform[] newptf2;
                newptf2 = pifuxmyobj.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf2.Length; i++)
                {

                    newptf2[i].gameObject.layer = taldenix1.layer;

                    if (newptf2[i].name == "Bip01")
                    {
                        newptf2[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
                    }


                }
                pifuxmyobj.transform.parent = taldenix1.transform;
                pifuxmyobj.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj.transform.localScale = new Vector3(1, 1, 1);



                renderArr2 = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr2.Length; i++)
                {
                    renderArr2[i].gameObject.SetActive(false);
                }

                mrarr2 = taldenix2.GetComponentsInChildren<MeshRenderer>();

                for (var i = 0; i < mrarr2.Length; i++)
                {
                    mrarr2[i].gameObject.SetActive(false);
                }




                pifuxmyobj2 = Instantiate(pifuxmy);




                pifuxmyobj2.SetActive(true);
                pifuxmyobj2.AddComponent<Person_muou_xg>();
                pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
                newptf2 = pifuxmyobj2.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf2.Length; i++)
                {

                    newptf2[i].gameObject.layer = taldenix2.layer;

                    if (newptf2[i].name == "Bip01")
                    {
                        newptf2[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
                    }


                }
                pifuxmyobj2.transform.parent = taldenix2.transform;
                pifuxmyobj2.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj2.transform.localScale = new Vector3(1, 1, 1);


                renderArr2 = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr2.Length; i++)
                {
                    renderArr2[i].gameObject.SetActive(false);
                }

                mrarr2 = taldenix3.GetComponentsInChildren<MeshRenderer>();

                for (var i = 0; i < mrarr2.Length; i++)
                {
                    mrarr2[i].gameObject.SetActive(false);
                }




                pifuxmyobj3 = Instantiate(pifuxmy);




                pifuxmyobj3.SetActive(true);
                pifuxmyobj3.AddComponent<Person_muou_xg>();
                pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
                newptf2 = pifuxmyobj3.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf2.Length; i++)
                {

                    newptf2[i].gameObject.layer = taldenix3.layer;

                    if (newptf2[i].name == "Bip01")
                    {
                        newptf2[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
                    }


                }
                pifuxmyobj3.transform.parent = taldenix3.transform;
                pifuxmyobj3.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj3.transform.localScale = new Vector3(1, 1, 1);

                renderArr2 = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (var i = 0; i < renderArr2.Length; i++)
                {
                    renderArr2[i].gameObject.SetActive(false);
                }

                mrarr2 = taldenix4.GetComponentsInChildren<MeshRenderer>();

                for (var i = 0; i < mrarr2.Length; i++)
                {
                    mrarr2[i].gameObject.SetActive(false);
                }




                pifuxmyobj4 = Instantiate(pifuxmy);




                pifuxmyobj4.SetActive(true);
                pifuxmyobj4.AddComponent<Person_muou_xg>();
                pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
                newptf2 = pifuxmyobj4.GetComponentsInChildren<Transform>();
                for (var i = 0; i < newptf2.Length; i++)
                {

                    newptf2[i].gameObject.layer = taldenix4.layer;

                    if (newptf2[i].name == "Bip01")
                    {
                        newptf2[i].gameObject.AddComponent<Person_muou_xg>();
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        newptf2[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
                    }


                }
                pifuxmyobj4.transform.parent = taldenix4.transform;
                pifuxmyobj4.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj4.transform.localScale = new Vector3(1, 1, 1);


            }


            // Setup ends by hiding this object. numcc is now 1, so the next SetActive(true) from
            // elsewhere starts the sequence branch instead of setup.
            gameObject.SetActive(false);
        }
        else
        {
            // Re-applied every frame so that any other code switching the character's state is
            // overridden for as long as the sequence runs.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            // Each clip is restarted only if it is not already playing. It therefore plays once
            // through and is started again only if it finishes before the sequence does.
            if (xjdh_suiji == 1)
            {
                if (!xj.GetComponent<Animation>().IsPlaying("xiangji01"))
                {
                    xj.GetComponent<Animation>().Play("xiangji01");
                }
            }
            else if (xjdh_suiji == 2)
            {
                if (!xj.GetComponent<Animation>().IsPlaying("xiangji02"))
                {
                    xj.GetComponent<Animation>().Play("xiangji02");
                }
            }
            else if (xjdh_suiji == 3)
            {
                if (!xj.GetComponent<Animation>().IsPlaying("xiangji03"))
                {
                    xj.GetComponent<Animation>().Play("xiangji03");
                }
            }

            // After 2.1 seconds of clip time all twelve figures are hidden for the rest of the
            // sequence. Their speed is then no longer set, but the clip times are still reset at
            // the end.
            if (fj.GetComponent<Animation>()["qiankan_dajian01"].time > 2.1f)
            {
                taldenix1.SetActive(false);
                taldenix2.SetActive(false);
                taldenix3.SetActive(false);
                taldenix4.SetActive(false);

                xlx1.SetActive(false);
                xlx2.SetActive(false);
                xlx3.SetActive(false);
                xlx4.SetActive(false);

                zlx1.SetActive(false);
                zlx2.SetActive(false);
                zlx3.SetActive(false);
                zlx4.SetActive(false);
            }
            else
            {
                // Speed 0.9 means clip time advances 0.9 seconds per real second. Reaching the 2.1
                // mark therefore takes about 2.33 seconds.
                fj.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                taldenix1.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                taldenix2.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                taldenix3.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                taldenix4.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;


                // All three camera clips are slowed, not just the active one, so whichever is
                // chosen on the next run already matches the figures.
                xj.GetComponent<Animation>()["xiangji01"].speed = 0.9f;
                xj.GetComponent<Animation>()["xiangji02"].speed = 0.9f;
                xj.GetComponent<Animation>()["xiangji03"].speed = 0.9f;


                xlx1.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                xlx2.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                xlx3.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                xlx4.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;


                zlx1.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                zlx2.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                zlx3.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
                zlx4.GetComponent<Animation>()["qiankan_dajian01"].speed = 0.9f;
            }


            // The sequence ends 0.1 seconds of clip time before the clip's length, moved earlier
            // by fps.ccyanchi. For example, with length 3.0 and ccyanchi 0.2, it ends once time
            // passes 2.7.
            if (fj.GetComponent<Animation>()["qiankan_dajian01"].time > fj.GetComponent<Animation>()["qiankan_dajian01"].length - 0.1f - fps.ccyanchi)
            {
                // The pose is restored in the parent's local space, so the camera returns to a
                // fixed offset of 0.06 up from its parent.
                maincamera.transform.localPosition = new Vector3(0, 0.06f, 0);
                maincamera.transform.localEulerAngles = new Vector3(0, 0, 0);
                // The null test lets scenes without the DepthOfField effect skip it. Only the far
                // clip plane is restored; the 45 degree field of view set during play is left as
                // is.
                if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
                {
                    maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
                }
                maincamera.GetComponent<Camera>().farClipPlane = farcam;
                // jitingpd is zeroed at the same moment as the switch to run. The character is
                // returned from its parked spot to oldpos and oldrot.
                fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
                fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0f;
                fj_caozuo.transform.position = oldpos;
                fj_caozuo.transform.eulerAngles = oldrot;
                // Every clip is rewound to 0 so the next activation starts all figures and the
                // camera from the beginning. The check at the top of this block then reads false
                // again.
                fj.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;

                taldenix1.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                taldenix2.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                taldenix3.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                taldenix4.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;

                xj.GetComponent<Animation>()["xiangji01"].time = 0f;
                xj.GetComponent<Animation>()["xiangji02"].time = 0f;
                xj.GetComponent<Animation>()["xiangji03"].time = 0f;

                xlx1.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                xlx2.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                xlx3.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                xlx4.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;

                zlx1.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                zlx2.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                zlx3.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;
                zlx4.GetComponent<Animation>()["qiankan_dajian01"].time = 0f;

                // The cycle goes 1 → 2 → 3 → 1. Consecutive runs therefore use xiangji01,
                // xiangji02, xiangji03 and then start over.
                if (xjdh_suiji < 3)
                {
                    xjdh_suiji = xjdh_suiji + 1;
                }
                else
                {
                    xjdh_suiji = 1;
                }



                // zhuangtai.QTEpd is cleared just before this object deactivates itself, ending
                // the run.
                zhuangtai.QTEpd = false;
                gameObject.SetActive(false);
            }
            else
            {
                // The point lies 5.5 units ahead of and 1.5 units below qtecamera, measured along
                // the target's own axes as they stand before the rotation copy on the next line.
                // For example, with the target facing +Z and up +Y, and the camera at (0,2,0), the
                // target goes to (0,0.5,5.5).
                targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
                targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
                maincamera.GetComponent<Camera>().fieldOfView = 45f;
                if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
                {
                    // Enabled and focused every frame. The focal transform comes from qtecamera's
                    // DepthOfField, which must exist whenever the main camera has one, or this
                    // line throws.
                    maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
                    maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform = qtecamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform;
                }


                // While the sequence plays, the character is kept 100 units below its saved
                // position, out of shot. Its xialuotime is held at zero every frame.
                fj_caozuo.transform.position = oldpos - new Vector3(0, 100, 0);
                fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0f;

            }





            // This object moves back along its local z at 8.5 units per real second while the clip
            // time is between 0.58 and 0.7. At speed 0.9 that window lasts about 0.133 seconds, a
            // shift of about 1.13 units.
            if (fj.GetComponent<Animation>()["qiankan_dajian01"].time > 0.58f && fj.GetComponent<Animation>()["qiankan_dajian01"].time < 0.7f)
            {

                gameObject.transform.Translate(new Vector3(0f, 0f, -Time.deltaTime) * 8.5f, Space.Self);

            }
            else if (fj.GetComponent<Animation>()["qiankan_dajian01"].time > 1.2f && fj.GetComponent<Animation>()["qiankan_dajian01"].time < 1.6f)
            {

                // The second push back, at 4.8 units per second, runs while the clip time is
                // between 1.2 and 1.6. That window lasts about 0.444 real seconds, moving about
                // 2.13 units.
                gameObject.transform.Translate(new Vector3(0f, 0f, -Time.deltaTime) * 4.8f, Space.Self);

            }





        }






    }


}
