/*
 * Drives a one-time animated sequence for fj, three four-member groups (taldenix, xlx and zlx) and
 * a camera rig xj, and then returns control to fj_caozuo. On the first Update only, it can replace
 * each group member's visible meshes with an instance of a prefab taken from zhuangtai, and then
 * it deactivates itself. Each later activation casts two rays to choose one of three camera clips.
 * It sets every clip's speed from the time of fj's zhongjie_qian2: 0.8 before 1.9 seconds and 0.6
 * after. While the sequence runs it keeps the camera target and fj_caozuo in set positions. Near
 * the clip's end it restores the camera and fj_caozuo, rewinds every clip, moves to the next angle
 * and deactivates itself again.
 */
using UnityEngine;

public partial class powu_fangliqianci2 : MonoBehaviour
{
    /// <summary>
    /// Its zhongjie_qian2 animation state is the clock for the whole run, because its time selects
    /// the speed phase and the end point. Both wall rays start from its position and use its
    /// facing. The object must have an Animation that holds that state.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// First of the four taldenix members. Each one needs an Animation with a qian2 state, whose
    /// speed is set every frame and whose time is rewound at the end. When a replacement prefab is
    /// given, the member's own mesh objects are hidden and the instance is placed under it.
    /// </summary>
    public GameObject taldenix1;
    public GameObject taldenix2;
    public GameObject taldenix3;
    public GameObject taldenix4;
    /// <summary>
    /// The xlx1 to xlx4 and zlx1 to zlx4 members follow the same rules as the taldenix ones. Each
    /// has a qian2 state driven in step with fj, and each can have its visible meshes replaced.
    /// </summary>
    public GameObject xlx1;
    public GameObject xlx2;
    public GameObject xlx3;
    public GameObject xlx4;
    public GameObject zlx1;
    public GameObject zlx2;
    public GameObject zlx3;
    public GameObject zlx4;
    /// <summary>
    /// Camera rig that holds three clips, xiangji01 to xiangji03. xjdh_suiji chooses which clip is
    /// played, but all three get the same speed and are rewound together.
    /// </summary>
    public GameObject xj;
    /// <summary>
    /// Start overwrites this with Camera.main's object, so any Inspector value is not kept. A run
    /// sets its field of view and depth of field, and the end of the run resets its local pose and
    /// far clip plane.
    /// </summary>
    public GameObject maincamera;
    /// <summary>
    /// Start replaces this with the first object named target found in the scene. On each frame of
    /// a run it is posed relative to qtecamera.
    /// </summary>
    public GameObject targetxj;
    /// <summary>
    /// Supplies the pose that targetxj follows. When the main camera has a DepthOfField, the focal
    /// transform is copied from this object's DepthOfField.
    /// </summary>
    public GameObject qtecamera;
    /// <summary>
    /// Written to the main camera's far clip plane when a run ends. Nothing else here reads it.
    /// </summary>
    public float farcam;
    /// <summary>
    /// Object that carries PersonAnimation_nan1. During a run it is held idle and kept 100 units
    /// below oldpos. At the end it is set to run and put back at oldpos and oldrot.
    /// </summary>
    public GameObject fj_caozuo;

    /// <summary>
    /// Camera angle index from 1 to 3, which selects xiangji01, 02 or 03. It starts at 1, moves on
    /// after each run, and the wall rays may change it at the start of the next run.
    /// </summary>
    private int xjdh_suiji = 1;
    /// <summary>
    /// These prefabs are copied from zhuangtai on the first Update when zhuangtai.mod is set, and
    /// stay null otherwise. A null prefab skips the matching replacement block. Each prefab has
    /// four instance fields, one for each member of its group.
    /// </summary>
    private GameObject pifuxlx;
    /// <summary>
    /// The first instance field also acts as the guard: its block only runs while it is null.
    /// </summary>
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
    /// True once the wall rays have run for the current run. It is cleared at the end so the next
    /// activation casts them again.
    /// </summary>
    private bool jiancepd;
    /// <summary>
    /// Both rays share this field, so the second cast replaces the result of the first.
    /// </summary>
    private RaycastHit hit;
    /// <summary>
    /// Stays 0 until the first Update sets it to 1. Nothing here resets it, so the replacement
    /// setup happens once in the component's lifetime.
    /// </summary>
    private int numcc;
    /// <summary>
    /// fj_caozuo is parked relative to this pose during the run and restored to it at the end.
    /// These fields must hold the right values before the object is activated.
    /// </summary>
    public Vector3 oldpos, oldrot;

    /// <summary>
    /// Runs once before the first Update, so both references are ready before any run frame.
    /// </summary>
    void Start()
    {
        maincamera = Camera.main.gameObject;
        targetxj = GameObject.Find("target");
    }

    /// <summary>
    /// Update has two roles. The very first call only prepares the models and deactivates the
    /// object. Each call after a later activation moves the sequence forward one frame, until the
    /// end condition deactivates the object.
    /// </summary>
    void Update()
    {
        // numcc is set before the setup work, so the setup cannot repeat even if a block below
        // throws partway.
        if (numcc == 0)
        {
            numcc = 1;
            // Without zhuangtai.mod the three prefab fields stay null, every replacement block
            // below is skipped, and the members' own meshes stay visible.
            if (zhuangtai.mod)
            {
                pifuxlx = zhuangtai.mod_xlx_pifu;
                pifuzlx = zhuangtai.mod_zlx_pifu;
                pifuxmy = zhuangtai.mod_taldenix_pifu;
            }
            // Hiding happens before the instance is parented under xlx1. Otherwise
            // GetComponentsInChildren would also find the new instance's renderers and switch them
            // off. Every member below uses the same order.
            if (pifuxlx && pifuxlxobj == null)
            {
                // This deactivates the whole GameObject of each skinned renderer, not just the
                // renderer, so every other component on those objects stops as well.
                SkinnedMeshRenderer[] jsbh2039 = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                // A second pass finds plain MeshRenderer objects. Objects already made inactive by
                // the first pass are not returned again, because GetComponentsInChildren skips
                // inactive objects by default.
                MeshRenderer[] jsbh2202 = xlx1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                // Each member gets its own instance; the prefab itself is never parented or
                // changed.
                pifuxlxobj = Instantiate(pifuxlx);
                pifuxlxobj.SetActive(true);
                // The root component is flagged zhu = true and linked to its owner, xlx1, through
                // person.
                pifuxlxobj.AddComponent<Person_muou_xg>();
                pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
                // Every transform in the instance takes the owner's layer, so layer-based culling
                // and ray filters treat it the same way as xlx1.
                Transform[] jsbh3132 = pifuxlxobj.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh3132.Length; i++)
                {
                    jsbh3132[i].gameObject.layer = xlx1.layer;
                    // Any transform named exactly Bip01 gets a second Person_muou_xg with zhu
                    // false and jiagenjiedian true, also tied to xlx1. If several transforms share
                    // that name, each one gets its own component.
                    if (jsbh3132[i].name == "Bip01")
                    {
                        jsbh3132[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().person = xlx1;
                    }
                }
                // After parenting, the local position, rotation and scale are reset. The instance
                // then sits exactly at its owner's origin and inherits the owner's rotation and
                // scale.
                pifuxlxobj.transform.parent = xlx1.transform;
                pifuxlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
                // Repeats the same steps for xlx2, and then for xlx3 and xlx4, storing each
                // instance in its own field.
                jsbh2039 = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = xlx2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuxlxobj2 = Instantiate(pifuxlx);
                pifuxlxobj2.SetActive(true);
                pifuxlxobj2.AddComponent<Person_muou_xg>();
                pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
                jsbh3132 = pifuxlxobj2.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh3132.Length; i++)
                {
                    jsbh3132[i].gameObject.layer = xlx2.layer;
                    if (jsbh3132[i].name == "Bip01")
                    {
                        jsbh3132[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().person = xlx2;
                    }
                }
                pifuxlxobj2.transform.parent = xlx2.transform;
                pifuxlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = xlx3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuxlxobj3 = Instantiate(pifuxlx);
                pifuxlxobj3.SetActive(true);
                pifuxlxobj3.AddComponent<Person_muou_xg>();
                pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
                jsbh3132 = pifuxlxobj3.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh3132.Length; i++)
                {
                    jsbh3132[i].gameObject.layer = xlx3.layer;
                    if (jsbh3132[i].name == "Bip01")
                    {
                        jsbh3132[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().person = xlx3;
                    }
                }
                pifuxlxobj3.transform.parent = xlx3.transform;
                pifuxlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = xlx4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuxlxobj4 = Instantiate(pifuxlx);
                pifuxlxobj4.SetActive(true);
                pifuxlxobj4.AddComponent<Person_muou_xg>();
                pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
                jsbh3132 = pifuxlxobj4.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh3132.Length; i++)
                {
                    jsbh3132[i].gameObject.layer = xlx4.layer;
                    if (jsbh3132[i].name == "Bip01")
                    {
                        jsbh3132[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh3132[i].gameObject.GetComponent<Person_muou_xg>().person = xlx4;
                    }
                }
                pifuxlxobj4.transform.parent = xlx4.transform;
                pifuxlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            // The same steps for the zlx group using pifuzlx. Only pifuzlxobj being null is
            // checked, so the four members are set up together or not at all.
            if (pifuzlx && pifuzlxobj == null)
            {
                SkinnedMeshRenderer[] jsbh2039 = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                MeshRenderer[] jsbh2202 = zlx1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuzlxobj = Instantiate(pifuzlx);
                pifuzlxobj.SetActive(true);
                pifuzlxobj.AddComponent<Person_muou_xg>();
                pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
                Transform[] jsbh15339 = pifuzlxobj.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh15339.Length; i++)
                {
                    jsbh15339[i].gameObject.layer = zlx1.layer;
                    if (jsbh15339[i].name == "Bip01")
                    {
                        jsbh15339[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().person = zlx1;
                    }
                }
                pifuzlxobj.transform.parent = zlx1.transform;
                pifuzlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = zlx2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuzlxobj2 = Instantiate(pifuzlx);
                pifuzlxobj2.SetActive(true);
                pifuzlxobj2.AddComponent<Person_muou_xg>();
                pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
                jsbh15339 = pifuzlxobj2.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh15339.Length; i++)
                {
                    jsbh15339[i].gameObject.layer = zlx2.layer;
                    if (jsbh15339[i].name == "Bip01")
                    {
                        jsbh15339[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().person = zlx2;
                    }
                }
                pifuzlxobj2.transform.parent = zlx2.transform;
                pifuzlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = zlx3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuzlxobj3 = Instantiate(pifuzlx);
                pifuzlxobj3.SetActive(true);
                pifuzlxobj3.AddComponent<Person_muou_xg>();
                pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
                jsbh15339 = pifuzlxobj3.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh15339.Length; i++)
                {
                    jsbh15339[i].gameObject.layer = zlx3.layer;
                    if (jsbh15339[i].name == "Bip01")
                    {
                        jsbh15339[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().person = zlx3;
                    }
                }
                pifuzlxobj3.transform.parent = zlx3.transform;
                pifuzlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = zlx4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuzlxobj4 = Instantiate(pifuzlx);
                pifuzlxobj4.SetActive(true);
                pifuzlxobj4.AddComponent<Person_muou_xg>();
                pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
                jsbh15339 = pifuzlxobj4.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh15339.Length; i++)
                {
                    jsbh15339[i].gameObject.layer = zlx4.layer;
                    if (jsbh15339[i].name == "Bip01")
                    {
                        jsbh15339[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh15339[i].gameObject.GetComponent<Person_muou_xg>().person = zlx4;
                    }
                }
                pifuzlxobj4.transform.parent = zlx4.transform;
                pifuzlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            // These are the same steps as the xlx group, using the taldenix skin and owners.
            if (pifuxmy && pifuxmyobj == null)
            {
                SkinnedMeshRenderer[] jsbh2039 = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                MeshRenderer[] jsbh2202 = taldenix1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuxmyobj = Instantiate(pifuxmy);
                pifuxmyobj.SetActive(true);
                pifuxmyobj.AddComponent<Person_muou_xg>();
                pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
                Transform[] jsbh33792 = pifuxmyobj.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh33792.Length; i++)
                {
                    jsbh33792[i].gameObject.layer = taldenix1.layer;
                    if (jsbh33792[i].name == "Bip01")
                    {
                        jsbh33792[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
                    }
                }
                pifuxmyobj.transform.parent = taldenix1.transform;
                pifuxmyobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = taldenix2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuxmyobj2 = Instantiate(pifuxmy);
                pifuxmyobj2.SetActive(true);
                pifuxmyobj2.AddComponent<Person_muou_xg>();
                pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
                jsbh33792 = pifuxmyobj2.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh33792.Length; i++)
                {
                    jsbh33792[i].gameObject.layer = taldenix2.layer;
                    if (jsbh33792[i].name == "Bip01")
                    {
                        jsbh33792[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
                    }
                }
                pifuxmyobj2.transform.parent = taldenix2.transform;
                pifuxmyobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj2.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = taldenix3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuxmyobj3 = Instantiate(pifuxmy);
                pifuxmyobj3.SetActive(true);
                pifuxmyobj3.AddComponent<Person_muou_xg>();
                pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
                jsbh33792 = pifuxmyobj3.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh33792.Length; i++)
                {
                    jsbh33792[i].gameObject.layer = taldenix3.layer;
                    if (jsbh33792[i].name == "Bip01")
                    {
                        jsbh33792[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
                    }
                }
                pifuxmyobj3.transform.parent = taldenix3.transform;
                pifuxmyobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj3.transform.localScale = new Vector3(1f, 1f, 1f);
                jsbh2039 = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < jsbh2039.Length; i++)
                {
                    jsbh2039[i].gameObject.SetActive(false);
                }
                jsbh2202 = taldenix4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < jsbh2202.Length; i++)
                {
                    jsbh2202[i].gameObject.SetActive(false);
                }
                pifuxmyobj4 = Instantiate(pifuxmy);
                pifuxmyobj4.SetActive(true);
                pifuxmyobj4.AddComponent<Person_muou_xg>();
                pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
                jsbh33792 = pifuxmyobj4.GetComponentsInChildren<Transform>();
                for (int i = 0; i < jsbh33792.Length; i++)
                {
                    jsbh33792[i].gameObject.layer = taldenix4.layer;
                    if (jsbh33792[i].name == "Bip01")
                    {
                        jsbh33792[i].gameObject.AddComponent<Person_muou_xg>();
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        jsbh33792[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
                    }
                }
                pifuxmyobj4.transform.parent = taldenix4.transform;
                pifuxmyobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            // Setup ends with the object inactive, so no run frames happen until it is activated
            // again. The return stops the rest of Update from running in this frame.
            this.gameObject.SetActive(false);
            return;
        }
        // The wall check runs once per activation, on the first frame after the skins already
        // exist. jiancepd is cleared at the end of the move, so every run corrects the angle.
        if (!jiancepd)
        {
            jiancepd = true;
            // Back ray: it starts 1.5 units above fj and looks 6 units opposite fj's forward
            // direction. A qualifying hit moves angle 1 or 2 to angle 3, and angle 3 stays as it
            // is.
            if (Physics.Raycast(fj.transform.position + new Vector3(0f, 1.5f, 0f), fj.transform.forward * -1f, out hit, 6f))
            {
                // Hits on layers 8, 12, 13, 14 or 30, or on an object named xiangjiCube, are
                // treated as no wall and leave the angle unchanged.
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 || hit.collider.gameObject.layer == 14) { }
                else if (hit.collider.gameObject.name != "xiangjiCube")
                {
                    Debug.Log("背后有墙");
                    if (xjdh_suiji == 1 || xjdh_suiji == 2)
                    {
                        xjdh_suiji = 3;
                    }
                }
            }
            // Front ray: it starts 2 units above fj and looks 6 units along fj's forward
            // direction. A qualifying hit turns angle 3 into 1. It runs after the back ray, so
            // with walls on both sides angle 2 first becomes 3 and then becomes 1.
            if (Physics.Raycast(fj.transform.position + new Vector3(0f, 2f, 0f), fj.transform.forward * 1f, out hit, 6f))
            {
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 || hit.collider.gameObject.layer == 14) { }
                else if (hit.collider.gameObject.name != "xiangjiCube")
                {
                    Debug.Log("身前有墙");
                    if (xjdh_suiji == 3)
                    {
                        xjdh_suiji = 1;
                    }
                }
            }
        }

        // This is applied again every frame, so PersonAnimation_nan1 stays in idle for the whole
        // run.
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

        if (xjdh_suiji == 1)
        {
            // Play is only called when the chosen clip is not already playing. The rewind at the
            // end means the next run starts this clip from time zero.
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


        // After 1.9 seconds of zhongjie_qian2 the slow phase begins: every member of all three
        // groups is deactivated and all clips drop from 0.8 to 0.6 speed. These calls repeat on
        // every frame while the condition holds.
        if (fj.GetComponent<Animation>()["zhongjie_qian2"].time > 1.9f)
        {
            taldenix1.SetActive(false);
            taldenix2.SetActive(false);
            taldenix3.SetActive(false);
            taldenix4.SetActive(false);
            fj.GetComponent<Animation>()["zhongjie_qian2"].speed = 0.6f;
            taldenix1.GetComponent<Animation>()["qian2"].speed = 0.6f;
            taldenix2.GetComponent<Animation>()["qian2"].speed = 0.6f;
            taldenix3.GetComponent<Animation>()["qian2"].speed = 0.6f;
            taldenix4.GetComponent<Animation>()["qian2"].speed = 0.6f;
            xj.GetComponent<Animation>()["xiangji01"].speed = 0.6f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 0.6f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 0.6f;
            xlx1.SetActive(false);
            xlx1.GetComponent<Animation>()["qian2"].speed = 0.6f;
            xlx2.SetActive(false);
            xlx2.GetComponent<Animation>()["qian2"].speed = 0.6f;
            xlx3.SetActive(false);
            xlx3.GetComponent<Animation>()["qian2"].speed = 0.6f;
            xlx4.SetActive(false);
            xlx4.GetComponent<Animation>()["qian2"].speed = 0.6f;
            zlx1.SetActive(false);
            zlx1.GetComponent<Animation>()["qian2"].speed = 0.6f;
            zlx2.SetActive(false);
            zlx2.GetComponent<Animation>()["qian2"].speed = 0.6f;
            zlx3.SetActive(false);
            zlx3.GetComponent<Animation>()["qian2"].speed = 0.6f;
            zlx4.SetActive(false);
            zlx4.GetComponent<Animation>()["qian2"].speed = 0.6f;
        }
        else
        {
            // Before 1.9 seconds every clip runs at 0.8. The speed is set each frame, so all the
            // clips stay in step with fj.
            fj.GetComponent<Animation>()["zhongjie_qian2"].speed = 0.8f;
            taldenix1.GetComponent<Animation>()["qian2"].speed = 0.8f;
            taldenix2.GetComponent<Animation>()["qian2"].speed = 0.8f;
            taldenix3.GetComponent<Animation>()["qian2"].speed = 0.8f;
            taldenix4.GetComponent<Animation>()["qian2"].speed = 0.8f;
            xj.GetComponent<Animation>()["xiangji01"].speed = 0.8f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 0.8f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 0.8f;
            xlx1.GetComponent<Animation>()["qian2"].speed = 0.8f;
            xlx2.GetComponent<Animation>()["qian2"].speed = 0.8f;
            xlx3.GetComponent<Animation>()["qian2"].speed = 0.8f;
            xlx4.GetComponent<Animation>()["qian2"].speed = 0.8f;
            zlx1.GetComponent<Animation>()["qian2"].speed = 0.8f;
            zlx2.GetComponent<Animation>()["qian2"].speed = 0.8f;
            zlx3.GetComponent<Animation>()["qian2"].speed = 0.8f;
            zlx4.GetComponent<Animation>()["qian2"].speed = 0.8f;
        }
        // End test: the run finishes once fj's clip time is greater than its length minus 0.1
        // minus fps.ccyanchi. For example, with a length of 6 and ccyanchi of 0.2, the run ends
        // once the time passes 5.7.
        if (fj.GetComponent<Animation>()["zhongjie_qian2"].time > fj.GetComponent<Animation>()["zhongjie_qian2"].length - 0.1f - fps.ccyanchi)
        {
            // Puts the main camera back to a fixed local pose and zero local rotation, and then
            // restores farcam as its far clip plane.
            maincamera.transform.localPosition = new Vector3(0.13f, 0.06f, 0f);
            maincamera.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            // Depth of field is only toggled when the component exists, so a main camera without
            // it still passes through this step.
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
            }
            maincamera.GetComponent<Camera>().farClipPlane = farcam;
            // Hands movement back to fj_caozuo: its state becomes run, jitingpd becomes 0, and the
            // saved pose from oldpos and oldrot replaces the 100-unit drop used during the run.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0;
            fj_caozuo.transform.position = oldpos;
            fj_caozuo.transform.eulerAngles = oldrot;
            // Every clip time goes back to 0, including the two camera clips not chosen this run,
            // so any angle chosen next time starts from the beginning.
            fj.GetComponent<Animation>()["zhongjie_qian2"].time = 0f;
            taldenix1.GetComponent<Animation>()["qian2"].time = 0f;
            taldenix2.GetComponent<Animation>()["qian2"].time = 0f;
            taldenix3.GetComponent<Animation>()["qian2"].time = 0f;
            taldenix4.GetComponent<Animation>()["qian2"].time = 0f;
            xj.GetComponent<Animation>()["xiangji01"].time = 0f;
            xj.GetComponent<Animation>()["xiangji02"].time = 0f;
            xj.GetComponent<Animation>()["xiangji03"].time = 0f;
            xlx1.GetComponent<Animation>()["qian2"].time = 0f;
            xlx2.GetComponent<Animation>()["qian2"].time = 0f;
            xlx3.GetComponent<Animation>()["qian2"].time = 0f;
            xlx4.GetComponent<Animation>()["qian2"].time = 0f;
            zlx1.GetComponent<Animation>()["qian2"].time = 0f;
            zlx2.GetComponent<Animation>()["qian2"].time = 0f;
            zlx3.GetComponent<Animation>()["qian2"].time = 0f;
            zlx4.GetComponent<Animation>()["qian2"].time = 0f;
            // The angle steps through 1, 2, 3, 1 between runs. The wall check can override it at
            // the start of each run.
            if (xjdh_suiji < 3)
            {
                xjdh_suiji = xjdh_suiji + 1;
            }
            else
            {
                xjdh_suiji = 1;
            }
            // zhuangtai.QTEpd is set to false in the same frame that the run ends and the object
            // deactivates.
            zhuangtai.QTEpd = false;
            jiancepd = false;
            this.gameObject.SetActive(false);
        }
        else
        {

            // targetxj is placed 5.5 units ahead of and 1.5 units below qtecamera along targetxj's
            // own axes. Those axes come from the rotation it had before the next line copies
            // qtecamera's rotation. Once that rotation stops changing, the offsets follow
            // qtecamera's axes.
            targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
            targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
            // The field of view is set to 40 on every frame of the run. When the main camera has a
            // DepthOfField, it is enabled and given qtecamera's focal transform.
            maincamera.GetComponent<Camera>().fieldOfView = 40;
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform = qtecamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform;
            }
            // fj_caozuo is held 100 units below oldpos for the whole run. The position is
            // recomputed each frame from oldpos, so it never drifts further.
            fj_caozuo.transform.position = oldpos - new Vector3(0, 100, 0);
            // xialuotime is reset to zero on every frame while fj_caozuo is parked.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0;
        }

    }
}
