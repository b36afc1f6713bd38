/*
 * Runs a timed cutscene driven by fj's "qianci_qiang02" clip, with twelve more figures and a
 * camera rig (xj) animated alongside it. The first Update after this component is enabled does
 * only one thing: when zhuangtai.mod is set, it swaps in replacement skins taken from zhuangtai,
 * then deactivates the object. Each later activation plays one cutscene. During a play the main
 * camera is set up for depth of field, fj_caozuo is parked 100 units below oldpos, one pair of
 * wall raycasts picks a camera clip, and all clips slow to 0.7 speed after 1.8 seconds. Near the
 * clip's end everything is rewound, fj_caozuo returns to oldpos and oldrot, zhuangtai.QTEpd is
 * cleared and the object deactivates itself. oldpos and oldrot are never written here, so a play
 * restores whatever values were assigned before it began.
 */
using UnityEngine;

public partial class powu_qiangqianci2 : MonoBehaviour
{
    /// <summary>
    /// Its "qianci_qiang02" clip state drives the whole timeline. The clip time picks the slowdown,
    /// the end of the play and the two push-back windows, and this object's transform is the origin
    /// of both wall raycasts.
    /// </summary>
    public GameObject fj;

    /// <summary>
    /// First group of four figures; this group gets zhuangtai.mod_taldenix_pifu as its skin. All
    /// twelve figures get the same speed, rewind and hide handling as one another, and Update reads
    /// a "qianci_qiang02" state from each one's Animation.
    /// </summary>
    public GameObject taldenix1;
    public GameObject taldenix2;
    public GameObject taldenix3;
    public GameObject taldenix4;

    /// <summary>
    /// Second group of four figures; this group gets zhuangtai.mod_xlx_pifu as its skin.
    /// </summary>
    public GameObject xlx1;
    public GameObject xlx2;
    public GameObject xlx3;
    public GameObject xlx4;

    /// <summary>
    /// Third group of four figures; this group gets zhuangtai.mod_zlx_pifu as its skin.
    /// </summary>
    public GameObject zlx1;
    public GameObject zlx2;
    public GameObject zlx3;
    public GameObject zlx4;

    /// <summary>
    /// Camera rig whose Animation holds the three clips "xiangji01", "xiangji02" and "xiangji03";
    /// xjdh_suiji chooses which one plays.
    /// </summary>
    public GameObject xj;
    /// <summary>
    /// Start replaces this with Camera.main's object, so any Inspector value is ignored. During a
    /// play its field of view, depth of field and far clip are changed; its local pose, depth of
    /// field and far clip are set back at the end.
    /// </summary>
    public GameObject maincamera;
    /// <summary>
    /// Found by name in Start, then placed in front of qtecamera on every cutscene frame.
    /// </summary>
    public GameObject targetxj;

    /// <summary>
    /// Start sets its local rotation, and its world pose positions targetxj. Its DepthOfField
    /// focalTransform is copied to the main camera, so Update expects that component to be on it.
    /// </summary>
    public GameObject qtecamera;
    /// <summary>
    /// Far clip distance written back to the main camera when a play ends; nothing in this class
    /// changes it.
    /// </summary>
    public float farcam;

    /// <summary>
    /// Holds the PersonAnimation_nan1 whose state stays idle during a play and becomes run at its
    /// end. This is also the object that is moved below oldpos and then back.
    /// </summary>
    public GameObject fj_caozuo;




    /// <summary>
    /// Skin prefab read from zhuangtai; the four obj fields after it hold one copy per figure in
    /// the group. The zlx and taldenix fields below follow the same pattern.
    /// </summary>
    private GameObject pifuxlx;
    private GameObject pifuxlxobj;
    private GameObject pifuxlxobj2;
    private GameObject pifuxlxobj3;
    private GameObject pifuxlxobj4;

    private GameObject pifuzlx;
    private GameObject pifuzlxobj;
    private GameObject pifuzlxobj2;
    private GameObject pifuzlxobj3;
    private GameObject pifuzlxobj4;

    private GameObject pifuxmy;
    private GameObject pifuxmyobj;
    private GameObject pifuxmyobj2;
    private GameObject pifuxmyobj3;
    private GameObject pifuxmyobj4;


    /// <summary>
    /// Picks the camera clip: 1 plays "xiangji01", 2 "xiangji02" and 3 "xiangji03". It cycles
    /// 1→2→3→1 each time the cutscene ends, and the wall checks can override it.
    /// </summary>
    private int xjdh_suiji = 1;
    /// <summary>
    /// Set true on the first cutscene frame and cleared at its end, so the wall raycasts run
    /// once per play.
    /// </summary>
    private bool jiancepd;

    /// <summary>
    /// Shared by both wall raycasts; each cast overwrites it.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Pose that fj_caozuo gets back when a play ends. While the play runs, fj_caozuo sits at
    /// oldpos minus 100 on y instead.
    /// </summary>
    public Vector3 oldpos, oldrot;



    // Use this for initialization
    void Start()
    {
        maincamera = Camera.main.gameObject;


        // Moves the object 2 units back along its world forward, once, on first enable. The
        // clip-time translations at the end of Update push it further back during each play.
        gameObject.transform.position-=transform.forward*2;

        // Fixed local yaw for qtecamera; targetxj copies its resulting world rotation every
        // cutscene frame.
        qtecamera.transform.localEulerAngles = new Vector3(0, 270, 0);

        // GameObject.Find returns only an active object named "target", and null when there is
        // none.
        targetxj=GameObject.Find("target");
    }

    // Update is called once per frame
    private int numcc;

    /// <summary>
    /// On a play frame this forces idle, runs the wall checks once, keeps the chosen camera clip
    /// going and sets speeds from the clip time. It then either ends the play or stages the camera
    /// for another frame, and last applies any push-back. The very first call only swaps skins.
    /// </summary>
    void Update()
    {

        // numcc is 0 only on the first Update of this component's life. It becomes 1 at once, so
        // the skin swap runs a single time even though the object is re-enabled for every play.
        if (numcc == 0)
        {
            numcc = 1;

            // Without zhuangtai.mod the three prefab fields stay null, and none of the swap blocks
            // below run.
            if (zhuangtai.mod)
            {
                pifuxlx = zhuangtai.mod_xlx_pifu;
                pifuzlx = zhuangtai.mod_zlx_pifu;
                pifuxmy = zhuangtai.mod_taldenix_pifu;
            }

            // Unity's boolean test on a GameObject is false for a null or destroyed object, so
            // this block is skipped when no skin is supplied. The pifuxlxobj check stops a second
            // pass from stacking more copies.
            if (pifuxlx)
            {
                if ((!pifuxlxobj)){
                    // Hides the figure's current meshes by deactivating each renderer's
                    // GameObject. GetComponentsInChildren without includeInactive skips objects
                    // that are already inactive. This happens before the copy is parented, so the
                    // new skin's own renderers are not caught in the sweep.
                    SkinnedMeshRenderer[] oldmesh = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    MeshRenderer[] oldmesh2 = xlx1.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    // The copy is created at the prefab's own pose and is moved under the figure
                    // only further down.
                    pifuxlxobj = Instantiate(pifuxlx);
                    pifuxlxobj.SetActive(true);
                    // Each copy gets two kinds of Person_muou_xg, both pointing person at the same
                    // figure. The root gets one with zhu true, and any transform named Bip01 gets
                    // one with zhu false and jiagenjiedian true.
                    pifuxlxobj.AddComponent<Person_muou_xg>();
                    pifuxlxobj.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxlxobj.GetComponent<Person_muou_xg>().person=xlx1;
                    // Every transform in the copy, the root included, takes the figure's layer, so
                    // layer-based culling and raycasts treat the skin like the figure it replaces.
                    Transform[] xstrans = pifuxlxobj.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = xlx1.layer;
                        // The name match is exact, and every transform is tested, so a copy with
                        // several Bip01 nodes gets a component on each of them.
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =xlx1;
                        }
                   }
                    // Parenting this way keeps the world pose, so the local pose is then reset to
                    // sit exactly on the figure's origin at unit scale.
                    pifuxlxobj.transform.parent = xlx1.transform;
                    pifuxlxobj.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj.transform.localScale = new Vector3(1, 1, 1);



                    // Copies 2 to 4 repeat these steps for xlx2, xlx3 and xlx4. Only the first
                    // copy is checked for null, so all four are created together or not at all.
                    oldmesh = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = xlx2.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuxlxobj2 = Instantiate(pifuxlx);
                    pifuxlxobj2.SetActive(true);
                    pifuxlxobj2.AddComponent<Person_muou_xg>();
                    pifuxlxobj2.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxlxobj2.GetComponent<Person_muou_xg>().person=xlx2;
                     xstrans = pifuxlxobj2.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = xlx2.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =xlx2;
                        }
                    }
                    pifuxlxobj2.transform.parent = xlx2.transform;
                    pifuxlxobj2.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj2.transform.localScale = new Vector3(1, 1, 1);






                    oldmesh = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = xlx3.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuxlxobj3 = Instantiate(pifuxlx);
                    pifuxlxobj3.SetActive(true);
                    pifuxlxobj3.AddComponent<Person_muou_xg>();
                    pifuxlxobj3.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxlxobj3.GetComponent<Person_muou_xg>().person=xlx3;

                    xstrans = pifuxlxobj3.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = xlx3.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =xlx3;
                        }
                    }
                    pifuxlxobj3.transform.parent = xlx3.transform;
                    pifuxlxobj3.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj3.transform.localScale = new Vector3(1, 1, 1);

                    oldmesh = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = xlx4.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuxlxobj4 = Instantiate(pifuxlx);
                    pifuxlxobj4.SetActive(true);
                    pifuxlxobj4.AddComponent<Person_muou_xg>();
                    pifuxlxobj4.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxlxobj4.GetComponent<Person_muou_xg>().person=xlx4;
                    xstrans = pifuxlxobj4.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = xlx4.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =xlx4;
                        }
                     }
                    pifuxlxobj4.transform.parent = xlx4.transform;
                    pifuxlxobj4.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj4.transform.localScale = new Vector3(1, 1, 1);
                }

            }
            // Same swap as above, using pifuzlx for zlx1 to zlx4.
            if (pifuzlx)
            {
                if ((!pifuzlxobj))
                {
                    SkinnedMeshRenderer[] oldmesh = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    MeshRenderer[] oldmesh2 = zlx1.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuzlxobj = Instantiate(pifuzlx);
                    pifuzlxobj.SetActive(true);
                    pifuzlxobj.AddComponent<Person_muou_xg>();
                    pifuzlxobj.GetComponent<Person_muou_xg>().zhu=true;
                    pifuzlxobj.GetComponent<Person_muou_xg>().person=zlx1;
                    Transform[] xstrans = pifuzlxobj.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = zlx1.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =zlx1;
                        }
                    }


                    pifuzlxobj.transform.parent = zlx1.transform;
                    pifuzlxobj.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj.transform.localScale = new Vector3(1, 1, 1);



                    oldmesh = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = zlx2.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuzlxobj2 = Instantiate(pifuzlx);
                    pifuzlxobj2.SetActive(true);
                    pifuzlxobj2.AddComponent<Person_muou_xg>();
                    pifuzlxobj2.GetComponent<Person_muou_xg>().zhu=true;
                    pifuzlxobj2.GetComponent<Person_muou_xg>().person=zlx2;
                    xstrans = pifuzlxobj2.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = zlx2.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =zlx2;
                        }
                    }

                    pifuzlxobj2.transform.parent = zlx2.transform;
                    pifuzlxobj2.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj2.transform.localScale = new Vector3(1, 1, 1);



                    oldmesh = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = zlx3.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuzlxobj3 = Instantiate(pifuzlx);
                    pifuzlxobj3.SetActive(true);
                    pifuzlxobj3.AddComponent<Person_muou_xg>();
                    pifuzlxobj3.GetComponent<Person_muou_xg>().zhu=true;
                    pifuzlxobj3.GetComponent<Person_muou_xg>().person=zlx3;
                    xstrans = pifuzlxobj3.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = zlx3.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =zlx3;
                        }
                    }

                    pifuzlxobj3.transform.parent = zlx3.transform;
                    pifuzlxobj3.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj3.transform.localScale = new Vector3(1, 1, 1);

                    oldmesh = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = zlx4.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuzlxobj4 = Instantiate(pifuzlx);
                    pifuzlxobj4.SetActive(true);
                    pifuzlxobj4.AddComponent<Person_muou_xg>();
                    pifuzlxobj4.GetComponent<Person_muou_xg>().zhu=true;
                    pifuzlxobj4.GetComponent<Person_muou_xg>().person=zlx4;
                    xstrans = pifuzlxobj4.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = zlx4.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =zlx4;
                        }
                    }
                    pifuzlxobj4.transform.parent = zlx4.transform;
                    pifuzlxobj4.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj4.transform.localScale = new Vector3(1, 1, 1);
                }

            }

            // Same skin swap as above, for the taldenix figures.
            if (pifuxmy)
            {
                if ((!pifuxmyobj))
                {
                    SkinnedMeshRenderer[] oldmesh = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    MeshRenderer[] oldmesh2 = taldenix1.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuxmyobj = Instantiate(pifuxmy);
                    pifuxmyobj.SetActive(true);
                    pifuxmyobj.AddComponent<Person_muou_xg>();
                    pifuxmyobj.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxmyobj.GetComponent<Person_muou_xg>().person=taldenix1;
                    Transform[] xstrans = pifuxmyobj.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = taldenix1.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =taldenix1;
                        }
                    }

                    pifuxmyobj.transform.parent = taldenix1.transform;
                    pifuxmyobj.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj.transform.localScale = new Vector3(1, 1, 1);



                    oldmesh = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = taldenix2.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuxmyobj2 = Instantiate(pifuxmy);
                    pifuxmyobj2.SetActive(true);
                    pifuxmyobj2.AddComponent<Person_muou_xg>();
                    pifuxmyobj2.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxmyobj2.GetComponent<Person_muou_xg>().person=taldenix2;
                    xstrans = pifuxmyobj2.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = taldenix2.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =taldenix2;
                        }
                    }
                    pifuxmyobj2.transform.parent = taldenix2.transform;
                    pifuxmyobj2.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj2.transform.localScale = new Vector3(1, 1, 1);






                    oldmesh = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = taldenix3.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuxmyobj3 = Instantiate(pifuxmy);
                    pifuxmyobj3.SetActive(true);
                    pifuxmyobj3.AddComponent<Person_muou_xg>();
                    pifuxmyobj3.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxmyobj3.GetComponent<Person_muou_xg>().person=taldenix3;
                    xstrans = pifuxmyobj3.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = taldenix3.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =taldenix3;
                        }
                    }
                    pifuxmyobj3.transform.parent = taldenix3.transform;
                    pifuxmyobj3.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj3.transform.localScale = new Vector3(1, 1, 1);

                    oldmesh = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int a = 0; a < oldmesh.Length; a++)
                    {
                        oldmesh[a].gameObject.SetActive(false);
                    }
                    oldmesh2 = taldenix4.GetComponentsInChildren<MeshRenderer>();
                    for (int a = 0; a < oldmesh2.Length; a++)
                    {
                        oldmesh2[a].gameObject.SetActive(false);
                    }

                    pifuxmyobj4 = Instantiate(pifuxmy);
                    pifuxmyobj4.SetActive(true);
                    pifuxmyobj4.AddComponent<Person_muou_xg>();
                    pifuxmyobj4.GetComponent<Person_muou_xg>().zhu=true;
                    pifuxmyobj4.GetComponent<Person_muou_xg>().person=taldenix4;
                    xstrans = pifuxmyobj4.GetComponentsInChildren<Transform>();
                    for (int a = 0; a < xstrans.Length; a++)
                    {
                        xstrans[a].gameObject.layer = taldenix4.layer;
                        if (xstrans[a].name == "Bip01")
                        {
                            xstrans[a].gameObject.AddComponent<Person_muou_xg>();
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            xstrans[a].gameObject.GetComponent<Person_muou_xg>().person =taldenix4;
                        }
                    }
                    pifuxmyobj4.transform.parent = taldenix4.transform;
                    pifuxmyobj4.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj4.transform.localScale = new Vector3(1, 1, 1);
                }

            }


            // The setup frame ends by deactivating the object, so no cutscene frame runs until
            // something enables it again. Start is not called again on that re-enable.
            gameObject.SetActive(false);
            return;
        }

        // Idle is set again on every frame of the play. On the closing frame the end branch below
        // sets run later in the same frame, so run is the value that sticks.
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        // jiancepd stays true until the end branch clears it, so the camera choice made here holds
        // for the whole play.
        if ( jiancepd == false )
         {
            jiancepd=true;
            // Back check: casts 6 units along -forward, starting 1.5 units above fj's position.
            if (Physics.Raycast(fj.transform.position + new Vector3(0, 1.5f, 0), fj.transform.forward * -1, out hit, 6))
            {
                // Hits on layers 8, 12, 13, 14 and 30 are ignored, and so is any collider named
                // "xiangjiCube"; anything else counts as a wall. Physics.Raycast reports only the
                // nearest collider, so an ignored collider in front hides any wall behind it.
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 || hit.collider.gameObject.layer == 14)
                { }
                else
                {
                    if (hit.collider.gameObject.name != "xiangjiCube")
                    {
                        Debug.Log("背后有墙");
                        // A wall behind switches clip 1 or 2 to clip 3; clip 3 is left as it is.
                        if (xjdh_suiji == 1 || xjdh_suiji == 2)
                        {
                            xjdh_suiji = 3;
                        }
                    }
                }
            }
            // Front check: casts 6 units along forward, starting 2 units up. It runs after the
            // back check, so its result wins. Example: xjdh_suiji 2 with walls on both sides
            // becomes 3, then 1.
            if (Physics.Raycast(fj.transform.position + new Vector3(0, 2, 0), fj.transform.forward * 1, out hit, 6))
            {
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 || hit.collider.gameObject.layer == 14)
                { }
                else
                {
                    if (hit.collider.gameObject.name != "xiangjiCube")
                    {
                        Debug.Log("身前有墙");
                        // A wall in front only changes clip 3, which becomes clip 1; clips 1 and 2
                        // already pass this check.
                        if (xjdh_suiji == 3)
                        {
                            xjdh_suiji = 1;
                        }
                    }
                }
            }
        }

        // Play is called only while the chosen clip isn't already playing; the other two camera
        // clips are not touched here.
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



        // Speeds are written on every frame from fj's clip time. Past 1.8 s, all twelve figures
        // are deactivated and fj, the figures and all three camera clips run at 0.7 speed; before
        // that they are held at 1.
        if (fj.GetComponent<Animation>()["qianci_qiang02"].time >1.8f)
        {
            taldenix1.SetActive(false);
            taldenix2.SetActive(false);
            taldenix3.SetActive(false);
            taldenix4.SetActive(false);


            // Because fj's own clip also slows to 0.7, the rest of the clip after 1.8 s lasts
            // longer in real time. That also delays the end check below.
            fj.GetComponent<Animation>()["qianci_qiang02"].speed =0.7f;
            taldenix1.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            taldenix2.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            taldenix3.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            taldenix4.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;

            xj.GetComponent<Animation>()["xiangji01"].speed = 0.7f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 0.7f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 0.7f;

            xlx1.SetActive(false);
            xlx1.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            xlx2.SetActive(false);
            xlx2.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            xlx3.SetActive(false);
            xlx3.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            xlx4.SetActive(false);
            xlx4.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;

            zlx1.SetActive(false);
            zlx1.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            zlx2.SetActive(false);
            zlx2.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            zlx3.SetActive(false);
            zlx3.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;
            zlx4.SetActive(false);
            zlx4.GetComponent<Animation>()["qianci_qiang02"].speed = 0.7f;

        }
        else
        {

            // This branch also clears the 0.7 speed left over from the last play. The end branch
            // rewinds time to 0 but leaves the speeds unchanged.
            fj.GetComponent<Animation>()["qianci_qiang02"].speed =1f;
            taldenix1.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            taldenix2.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            taldenix3.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            taldenix4.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;

            xj.GetComponent<Animation>()["xiangji01"].speed = 1f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 1f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 1f;

            xlx1.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            xlx2.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            xlx3.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            xlx4.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;

            zlx1.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            zlx2.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            zlx3.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
            zlx4.GetComponent<Animation>()["qianci_qiang02"].speed = 1f;
        }



        // The play ends slightly before the clip's full length. Example: with a length of 4 s and
        // fps.ccyanchi of 0.2, the play closes once the time passes 3.7 s. A larger fps.ccyanchi
        // ends it sooner.
        if (fj.GetComponent<Animation>()["qianci_qiang02"].time>fj.GetComponent<Animation>()["qianci_qiang02"].length- 0.1f-fps.ccyanchi)
        {


            // The main camera goes back to a local pose 0.06 up with no rotation. The field of
            // view set to 40 during the play is not restored here.
            maincamera.transform.localPosition = new Vector3(0, 0.06f, 0);
            maincamera.transform.localEulerAngles = new Vector3(0, 0, 0);

            // Depth of field is optional on the main camera, so it is switched off only when the
            // component is present.
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
            }
            // Undoes nothing else on the camera; the far clip is simply overwritten with farcam.
            maincamera.GetComponent<Camera>().farClipPlane = farcam;
            // jitingpd goes back to 0 together with the switch to run.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd=0;

            // Restores the pose held in oldpos and oldrot, undoing the 100-unit drop used during
            // the play.
            fj_caozuo.transform.position = oldpos;
            fj_caozuo.transform.eulerAngles = oldrot;
            // Every clip goes back to time 0 so the next play starts from the top. This also means
            // the push-back checks at the bottom of Update see time 0 and do nothing on this
            // frame.
            fj.GetComponent<Animation>()["qianci_qiang02"].time=0;
            taldenix1.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            taldenix2.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            taldenix3.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            taldenix4.GetComponent<Animation>()["qianci_qiang02"].time = 0;

            xj.GetComponent<Animation>()["xiangji01"].time = 0;
            xj.GetComponent<Animation>()["xiangji02"].time = 0;
            xj.GetComponent<Animation>()["xiangji03"].time = 0;

            xlx1.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            xlx2.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            xlx3.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            xlx4.GetComponent<Animation>()["qianci_qiang02"].time = 0;

            zlx1.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            zlx2.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            zlx3.GetComponent<Animation>()["qianci_qiang02"].time = 0;
            zlx4.GetComponent<Animation>()["qianci_qiang02"].time = 0;

            // Advances the camera clip for the next play: 1 becomes 2, 2 becomes 3 and 3 becomes
            // 1. The wall checks may still change it when that play starts.
            if (xjdh_suiji < 3)
            {
                xjdh_suiji += 1;
            }
            else
            {
                xjdh_suiji = 1;
            }

            zhuangtai.QTEpd=false;
            // Cleared so the next play runs the wall raycasts again.
            jiancepd=false;
            // Deactivating here stops Update until the object is enabled again. numcc stays 1, so
            // the skin swap is not repeated.
            gameObject.SetActive(false);

        }
        else
        {
            // Places targetxj 5.5 units along its own forward and 1.5 units down along its own up,
            // measured from qtecamera. Its rotation is copied only on the next line, so this
            // offset uses the axes left by the previous frame's copy.
            targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward *5.5f- targetxj.transform.up * 1.5f;
            targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
            // Field of view is forced to 40 on every cutscene frame.
            maincamera.GetComponent<Camera>().fieldOfView = 40f;
            // When the main camera has depth of field, it focuses on the same transform as
            // qtecamera's depth of field.
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform = qtecamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform;
            }
                // Each frame moves fj_caozuo 100 units below oldpos and zeroes xialuotime; the end
                // branch puts it back.
                fj_caozuo.transform.position = oldpos - new Vector3(0, 100, 0);
            fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0;
        }

        // Two push-back windows on fj's clip time. Both bounds are strict, so a time of exactly 0
        // on the first frame does not count.
        if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 0f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 0.1f)
        {
            // Moves along local -z at 16.5 units per second. At speed 1 the 0.1 s window adds up
            // to about 1.65 units, depending on frame timing.
            this.gameObject.transform.Translate(new Vector3(0, 0, -Time.deltaTime *  16.5f));
        }
        else if (fj.GetComponent<Animation>()["qianci_qiang02"].time > 1.58f && fj.GetComponent<Animation>()["qianci_qiang02"].time < 1.75f)
        {
           // Moves 7.5 units per second between 1.58 s and 1.75 s, about 1.3 units in total. This
           // is still before the 1.8 s slowdown, so clip time and real time advance together here.
           this.gameObject.transform.Translate(new Vector3(0, 0, -Time.deltaTime  * 7.5f));
        }

    }
}
