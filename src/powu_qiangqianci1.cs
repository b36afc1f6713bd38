/*
 * Plays a one-shot scripted sequence: fj, the camera rig xj and four actors in each of three
 * groups run matching Animation clips while the vehicle fj_caozuo is parked out of sight. When the
 * sequence ends, the camera and vehicle are restored and the component switches itself off. The
 * very first Update only does setup: it swaps optional skin prefabs read from zhuangtai onto each
 * group of four actors, then deactivates the object. Every later activation runs one play. During
 * a play, two raycasts can change which of three camera clips is used, clip speeds drop once fj's
 * clip passes 1.3 seconds, and the main camera follows qtecamera's framing. Near the end of fj's
 * clip everything is rewound, the camera mode advances for the next play, and zhuangtai.QTEpd is
 * cleared.
 */
using UnityEngine;
using DG.Tweening;
using UnityStandardAssets.ImageEffects;

public partial class powu_qiangqianci1 : MonoBehaviour
{

    /// <summary>
    /// Lead rig. Its qianci_qiang01 clip time drives every phase decision in Update, and both wall
    /// raycasts start from its position and facing.
    /// </summary>
    public GameObject fj;            //飞机                                                               
    /// <summary>
    /// taldenix1 to taldenix4 each have their own qianci_qiang01 clip, kept at the same speed and
    /// rewound together with fj's. When pifuxmy is supplied, each one becomes the parent of a copy
    /// of it.
    /// </summary>
    public GameObject taldenix1;
    public GameObject taldenix2;
    public GameObject taldenix3;
    public GameObject taldenix4;
    /// <summary>
    /// xlx1 to xlx4 follow the same clip handling as the taldenix actors and receive copies of
    /// pifuxlx when it is supplied.
    /// </summary>
    public GameObject xlx1;
    public GameObject xlx2;
    public GameObject xlx3;
    public GameObject xlx4;
    /// <summary>
    /// zlx1 to zlx4 follow the same clip handling and receive copies of pifuzlx when it is
    /// supplied.
    /// </summary>
    public GameObject zlx1;
    public GameObject zlx2;
    public GameObject zlx3;
    public GameObject zlx4;
    /// <summary>
    /// Its Animation must hold xiangji01, xiangji02 and xiangji03. Update plays only the one chosen
    /// by xjdh_suiji, but it sets the speed and rewinds the time of all three.
    /// </summary>
    public GameObject xj;            //相机                                                               
    /// <summary>
    /// Overwritten in Start with Camera.main, so any value set in the Inspector is discarded.
    /// During a play its field of view and depth of field are driven; at the end its local pose and
    /// far clip plane are reset.
    /// </summary>
    public GameObject maincamera;//主摄像机

    /// <summary>
    /// Found by name in Start. On each play frame it is placed in front of qtecamera and given
    /// qtecamera's rotation.
    /// </summary>
    public GameObject targetxj;
    /// <summary>
    /// Start fixes its local rotation to 270 degrees about Y. Its position, rotation and
    /// DepthOfField focal transform are what the main camera setup follows during a play.
    /// </summary>
    public GameObject qtecamera;

    /// <summary>
    /// Written back to the main camera's farClipPlane when a play ends.
    /// </summary>
    public float farcam;          //摄像机裁剪平面距离
    /// <summary>
    /// Held idle and parked 100 units below oldpos for the whole play, then put back at oldpos and
    /// oldrot and switched to run.
    /// </summary>
    public GameObject fj_caozuo; //载具

    /// <summary>
    /// Camera mode: 1 plays xiangji01, 2 plays xiangji02 and 3 plays xiangji03.
    /// </summary>
    private int xjdh_suiji = 1;//随机相机动画
    /// <summary>
    /// Skin prefabs read from zhuangtai, plus the four instances made from each. The first instance
    /// of each group also acts as the sign that the group has already been skinned.
    /// </summary>
    private GameObject pifuxlx, pifuxlxobj, pifuxlxobj2, pifuxlxobj3, pifuxlxobj4, pifuzlx, pifuzlxobj, pifuzlxobj2, pifuzlxobj3, pifuzlxobj4, pifuxmy, pifuxmyobj, pifuxmyobj2, pifuxmyobj3, pifuxmyobj4;
    /// <summary>
    /// True once the wall probes have run for the current play.
    /// </summary>
    private bool jiancepd;
    /// <summary>
    /// Shared by both raycasts; the front probe overwrites whatever the back probe stored.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// 0 until the first Update has done the skin setup, then 1 for the rest of the component's
    /// life.
    /// </summary>
    private int numcc;
    /// <summary>
    /// When a play ends the vehicle is moved to these values, and during the play it is parked
    /// relative to oldpos. This class only reads them, so they must hold the vehicle's pose before
    /// a play starts.
    /// </summary>
    public Vector3 oldpos, oldrot;
    // Use this for initialization
    void Start()
    {
        // Start runs only on the first activation, before the setup Update, so its changes happen
        // once per component: the object is pulled 1 unit back along its forward axis and
        // qtecamera's local rotation is fixed.
        maincamera = Camera.main.gameObject;
        gameObject.transform.position -= transform.forward * 1f;

        qtecamera.transform.localEulerAngles = new Vector3(0, 270f, 0); ;

        // GameObject.Find returns only active objects. An active object named "target" must
        // therefore exist at this point, or the per-frame placement in Update throws.
        targetxj = GameObject.Find("target");
    }
    // Update is called once per frame
    void Update()
    {
        // The first Update only builds skins and then disables the object, so no animation logic
        // runs on that frame. Play logic starts from the next activation, with numcc already 1.
        if(numcc == 0)
        {
            numcc = 1;
            // Without zhuangtai.mod the three prefab fields stay null, and every actor keeps its
            // own meshes.
            if (zhuangtai.mod)
            {
                pifuxlx = zhuangtai.mod_xlx_pifu;
                pifuzlx = zhuangtai.mod_zlx_pifu;
                pifuxmy = zhuangtai.mod_taldenix_pifu;
            }

            // Each group is handled the same way for each of its four actors. First the
            // GameObjects of all child renderers are hidden and the skin is instantiated. The copy
            // is tagged as the main Person_muou_xg linked to the actor, and the actor's layer is
            // copied onto every transform in it. The "Bip01" bone is tagged, and the copy is
            // seated at the actor's origin.
            if (pifuxlx)
            {
                // Only the first instance is checked. Because numcc already keeps this block from
                // running twice, each group is built at most once.
                if(pifuxlxobj == null)
                {
                    // The renderers' GameObjects are deactivated rather than the renderers
                    // disabled, so every other component on those objects stops as well.
                    SkinnedMeshRenderer[] renders = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    MeshRenderer[] render2 = xlx1.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }

                    // Instantiate keeps the prefab's active state, so the explicit SetActive makes
                    // the copy active either way.
                    pifuxlxobj = Instantiate(pifuxlx);
                    pifuxlxobj.SetActive(true);
                    // The root's Person_muou_xg has zhu set, and its person field links back to
                    // the actor the copy replaces.
                    pifuxlxobj.AddComponent<Person_muou_xg>();
                    pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
                    Transform[] ts = pifuxlxobj.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        // The layer is copied to every descendant so that layer-based culling and
                        // raycast masks treat the skin the same way as the actor.
                        ts[i].gameObject.layer = xlx1.layer;
                        // Only a transform named exactly "Bip01" gets the second Person_muou_xg,
                        // flagged as jiagenjiedian with zhu false. A skin with no such bone gets
                        // none, and several matching bones would each get one.
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = xlx1;
                        }
                    }
                    // Assigning the parent keeps the world pose, so local position, rotation and
                    // scale are then reset to identity to place the skin exactly on the actor.
                    pifuxlxobj.transform.parent = xlx1.transform;
                    pifuxlxobj.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    // The same steps repeat for xlx2, then xlx3 and xlx4 below. Each actor gets
                    // its own instance of the same prefab.
                    renders = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = xlx2.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuxlxobj2 = Instantiate(pifuxlx);
                    pifuxlxobj2.SetActive(true);
                    pifuxlxobj2.AddComponent<Person_muou_xg>();
                    pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
                    ts = pifuxlxobj2.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = xlx2.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = xlx2;
                        }
                    }
                    pifuxlxobj2.transform.parent = xlx2.transform;
                    pifuxlxobj2.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = xlx3.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuxlxobj3 = Instantiate(pifuxlx);
                    pifuxlxobj3.SetActive(true);
                    pifuxlxobj3.AddComponent<Person_muou_xg>();
                    pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
                    ts = pifuxlxobj3.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = xlx3.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = xlx3;
                        }
                    }
                    pifuxlxobj3.transform.parent = xlx3.transform;
                    pifuxlxobj3.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = xlx4.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuxlxobj4 = Instantiate(pifuxlx);
                    pifuxlxobj4.SetActive(true);
                    pifuxlxobj4.AddComponent<Person_muou_xg>();
                    pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
                    ts = pifuxlxobj4.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = xlx4.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = xlx4;
                        }
                    }
                    pifuxlxobj4.transform.parent = xlx4.transform;
                    pifuxlxobj4.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxlxobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxlxobj4.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                }
            }
            // The zlx group repeats the xlx steps, putting copies of pifuzlx onto zlx1 to zlx4.
            if (pifuzlx)
            {
                if (pifuzlxobj == null)
                {
                    SkinnedMeshRenderer[] renders = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    MeshRenderer[] render2 = zlx1.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }

                    pifuzlxobj = Instantiate(pifuzlx);
                    pifuzlxobj.SetActive(true);
                    pifuzlxobj.AddComponent<Person_muou_xg>();
                    pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
                    pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
                    Transform[] ts = pifuzlxobj.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = zlx1.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = zlx1;
                        }
                    }
                    pifuzlxobj.transform.parent = zlx1.transform;
                    pifuzlxobj.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = zlx2.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuzlxobj2 = Instantiate(pifuzlx);
                    pifuzlxobj2.SetActive(true);
                    pifuzlxobj2.AddComponent<Person_muou_xg>();
                    pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                    pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
                    ts = pifuzlxobj2.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = zlx2.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = zlx2;
                        }
                    }
                    pifuzlxobj2.transform.parent = zlx2.transform;
                    pifuzlxobj2.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = zlx3.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuzlxobj3 = Instantiate(pifuzlx);
                    pifuzlxobj3.SetActive(true);
                    pifuzlxobj3.AddComponent<Person_muou_xg>();
                    pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                    pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
                    ts = pifuzlxobj3.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = zlx3.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = zlx3;
                        }
                    }
                    pifuzlxobj3.transform.parent = zlx3.transform;
                    pifuzlxobj3.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = zlx4.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuzlxobj4 = Instantiate(pifuzlx);
                    pifuzlxobj4.SetActive(true);
                    pifuzlxobj4.AddComponent<Person_muou_xg>();
                    pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                    pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
                    ts = pifuzlxobj4.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = zlx4.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = zlx4;
                        }
                    }
                    pifuzlxobj4.transform.parent = zlx4.transform;
                    pifuzlxobj4.transform.localPosition = new Vector3(0, 0, 0);
                    pifuzlxobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuzlxobj4.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                }
            }
            // The taldenix group repeats the same steps, putting copies of pifuxmy onto taldenix1
            // to taldenix4.
            if (pifuxmy)
            {
                if(pifuxmyobj == null)
                {
                    SkinnedMeshRenderer[] renders = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    MeshRenderer[] render2 = taldenix1.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuxmyobj = Instantiate(pifuxmy);
                    pifuxmyobj.SetActive(true);
                    pifuxmyobj.AddComponent<Person_muou_xg>();
                    pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
                    Transform[] ts = pifuxmyobj.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = taldenix1.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
                        }
                    }
                    pifuxmyobj.transform.parent = taldenix1.transform;
                    pifuxmyobj.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = taldenix2.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuxmyobj2 = Instantiate(pifuxmy);
                    pifuxmyobj2.SetActive(true);
                    pifuxmyobj2.AddComponent<Person_muou_xg>();
                    pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
                    ts = pifuxmyobj2.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = taldenix2.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
                        }
                    }
                    pifuxmyobj2.transform.parent = taldenix2.transform;
                    pifuxmyobj2.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = taldenix3.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuxmyobj3 = Instantiate(pifuxmy);
                    pifuxmyobj3.SetActive(true);
                    pifuxmyobj3.AddComponent<Person_muou_xg>();
                    pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
                    ts = pifuxmyobj3.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = taldenix3.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
                        }
                    }
                    pifuxmyobj3.transform.parent = taldenix3.transform;
                    pifuxmyobj3.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj3.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                    renders = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
                    for (int i = 0; i < renders.Length; i++)
                    {
                        renders[i].gameObject.SetActive(false);
                    }
                    render2 = taldenix4.GetComponentsInChildren<MeshRenderer>();
                    for (int i = 0; i < render2.Length; i++)
                    {
                        render2[i].gameObject.SetActive(false);
                    }
                    pifuxmyobj4 = Instantiate(pifuxmy);
                    pifuxmyobj4.SetActive(true);
                    pifuxmyobj4.AddComponent<Person_muou_xg>();
                    pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
                    pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
                    ts = pifuxmyobj4.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < ts.Length; i++)
                    {
                        ts[i].gameObject.layer = taldenix4.layer;
                        if (ts[i].name == "Bip01")
                        {
                            ts[i].gameObject.AddComponent<Person_muou_xg>();
                            ts[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                            ts[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
                        }
                    }
                    pifuxmyobj4.transform.parent = taldenix4.transform;
                    pifuxmyobj4.transform.localPosition = new Vector3(0, 0, 0);
                    pifuxmyobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                    pifuxmyobj4.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
                }
            }
            // The setup frame ends with the object disabled. A later SetActive(true) starts a
            // play, and the numcc check above skips setup from then on.
            gameObject.SetActive(false);
            return;
        }
        // Written on every play frame so the vehicle's own animation script stays idle while it is
        // parked.
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

        // jiancepd is cleared at the end of each play, so the two wall probes run once at the
        // start of every play, adjusting the camera mode the cycle at the end has reached.
        if (!jiancepd)
        {
            jiancepd = true;
            // Back probe: casts from 1.5 units above fj along its backward direction, up to 6
            // units. Hits on layers 8, 12, 13, 14 or 30, or on an object named "xiangjiCube", are
            // ignored. Any other hit counts as a wall and moves mode 1 or 2 to mode 3.
            if (Physics.Raycast(fj.transform.position + new Vector3(0,1.5f,0), fj.transform.forward * -1f, out hit, 6f))
            {
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30|| hit.collider.gameObject.layer ==14)
                {

                }
                else
                {
                    if (hit.collider.gameObject.name != "xiangjiCube")
                    {
                        Debug.Log("背后有墙");
                        if (xjdh_suiji == 1 || xjdh_suiji == 2)
                        {
                            xjdh_suiji = 3;
                        }
                    }
                }



            }
            // Front probe: casts from 2 units up along fj's forward direction for 6 units, with
            // the same ignore rules, and a wall there turns mode 3 into mode 1. Because it runs
            // second, it has the last word. With walls both behind and in front, mode 2 becomes 3
            // and then 1, and modes 1 and 3 also end at 1.
            if (Physics.Raycast(fj.transform.position + new Vector3(0f, 2f, 0f), fj.transform.forward * 1f, out hit, 6f))
            {
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 || hit.collider.gameObject.layer == 14)
                {

                }
                else
                {
                    if (hit.collider.gameObject.name != "xiangjiCube")
                    {
                        Debug.Log("身前有墙");
                        if (xjdh_suiji == 3)
                        {
                            xjdh_suiji = 1;
                        }
                    }
                }


            }
        }


        // Each branch starts its clip only if it is not already playing, so calling this every
        // frame does not restart it. Play by name also stops the other clips in the same layer of
        // xj's Animation.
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


        // Once fj's clip passes 1.3 seconds, every actor group is hidden and all clips, including
        // the camera ones, slow to 0.7; before that point they run at 0.9. This test runs every
        // frame, so the writes repeat for the rest of the play.
        if (fj.GetComponent<Animation>()["qianci_qiang01"].time > 1.3f)
        {
            taldenix1.SetActive(false);
            taldenix2.SetActive(false);
            taldenix3.SetActive(false);
            taldenix4.SetActive(false);

            // fj is not in the hidden list, so its clip keeps advancing and still reaches the end
            // test below.
            fj.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            taldenix1.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            taldenix2.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            taldenix3.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            taldenix4.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            // All three camera clips get the new speed, including the two that are not playing.
            xj.GetComponent<Animation>()["xiangji01"].speed = 0.7f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 0.7f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 0.7f;
            xlx1.SetActive(false);
            xlx1.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            xlx2.SetActive(false);
            xlx2.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            xlx3.SetActive(false);
            xlx3.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            xlx4.SetActive(false);
            xlx4.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            zlx1.SetActive(false);
            zlx1.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            zlx2.SetActive(false);
            zlx2.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            zlx3.SetActive(false);
            zlx3.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
            zlx4.SetActive(false);
            zlx4.GetComponent<Animation>()["qianci_qiang01"].speed = 0.7f;
        }
        else
        {
            // At the start of the next play fj's time is 0 again, so this branch puts back the 0.9
            // speed that the previous play left at 0.7.
            fj.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;


            taldenix1.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            taldenix2.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            taldenix3.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            taldenix4.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            xj.GetComponent<Animation>()["xiangji01"].speed = 0.9f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 0.9f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 0.9f;
            xlx1.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            xlx2.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            xlx3.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            xlx4.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            zlx1.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            zlx2.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            zlx3.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;
            zlx4.GetComponent<Animation>()["qianci_qiang01"].speed = 0.9f;

        }
        // End test: the play finishes 0.1 seconds plus fps.ccyanchi before the clip's length. For
        // example, with a 3.0 second clip and ccyanchi of 0.05, it fires once the time passes
        // 2.85. Clip time advances by speed, so the 0.7 phase stretches the real duration.
        if (fj.GetComponent<Animation>()["qianci_qiang01"].time > fj.GetComponent<Animation>()["qianci_qiang01"].length - 0.1f - fps.ccyanchi)
        {

            // The main camera goes back to a fixed local pose, 0.06 up with zero rotation relative
            // to its parent. Depth of field is turned off if the component exists.
            maincamera.transform.localPosition = new Vector3(0f, 0.06f, 0);
            maincamera.transform.localEulerAngles = new Vector3(0f, 0, 0f);
            if (maincamera.GetComponent<DepthOfField>())
            {
                maincamera.GetComponent<DepthOfField>().enabled = false;
            }
            maincamera.GetComponent<Camera>().farClipPlane = farcam;
            // The vehicle is switched to run, jitingpd is reset, and the vehicle moves from its
            // parked spot back to oldpos and oldrot.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0f; 
            fj_caozuo.transform.position = oldpos;
            fj_caozuo.transform.eulerAngles = oldrot;


            // Every clip is rewound to 0 so the next activation starts from the beginning. This
            // also makes the speed branch above choose 0.9 again.
            fj.GetComponent<Animation>()["qianci_qiang01"].time = 0;

            taldenix1.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            taldenix2.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            taldenix3.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            taldenix4.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            xj.GetComponent<Animation>()["xiangji01"].time = 0;
            xj.GetComponent<Animation>()["xiangji02"].time = 0;
            xj.GetComponent<Animation>()["xiangji03"].time = 0;
            xlx1.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            xlx2.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            xlx3.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            xlx4.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            zlx1.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            zlx2.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            zlx3.GetComponent<Animation>()["qianci_qiang01"].time = 0;
            zlx4.GetComponent<Animation>()["qianci_qiang01"].time = 0;



            // The mode cycles 1, 2, 3, 1, so successive plays rotate through the three camera
            // clips unless a wall probe overrides the next choice.
            if (xjdh_suiji < 3)
            {
                xjdh_suiji++;
            }
            else
            {
                xjdh_suiji = 1;
            }

            // Clearing QTEpd and jiancepd before deactivating lets both the outside state and the
            // next play's wall probes start fresh.
            zhuangtai.QTEpd = false;
            jiancepd = false;

            // Deactivating stops Update calls until the object is enabled again.
            gameObject.SetActive(false);




        }
        else
        {
            // Places the target 5.5 units along its own forward and 1.5 units down its own up from
            // qtecamera, then copies qtecamera's rotation. The rotation is assigned after the
            // position, so the position uses the previous frame's rotation.
            targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
            targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
            // The field of view is held at 40 for every frame of the play.
            maincamera.GetComponent<Camera>().fieldOfView = 40f;
            if (maincamera.GetComponent<DepthOfField>())
            {
                // The focal transform is copied from qtecamera's DepthOfField, so qtecamera needs
                // that component whenever the main camera has one.
                maincamera.GetComponent<DepthOfField>().enabled = true;
                maincamera.GetComponent<DepthOfField>().focalTransform = qtecamera.GetComponent<DepthOfField>().focalTransform;
            }
            
            // Keeping the vehicle 100 units below oldpos moves it out of the scene during the
            // play, and xialuotime is zeroed on every frame while it sits there.
            fj_caozuo.transform.position = oldpos - new Vector3(0f, 100f, 0f);
            fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0f;
            
        }


        // During the first 0.1 seconds of fj's clip, the whole object backs up along its local z
        // axis at 8.5 units per second. At 60 fps and speed 0.9 that is about six frames of
        // roughly 0.14 units each, near 0.85 units in all.
        if (fj.GetComponent<Animation>()["qianci_qiang01"].time > 0 && fj.GetComponent<Animation>()["qianci_qiang01"].time < 0.1f)
        {
            gameObject.transform.Translate(new Vector3(0f, 0f, -Time.deltaTime * 8.5f));
        }


    }


}
