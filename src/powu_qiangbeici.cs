//----------------------------------------------------------------------
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
//----------------------------------------------------------------------
public partial class powu_qiangbeici: MonoBehaviour
{
    /// <summary>
    /// Only its position, its forward axis and its "beici_qiang" animation clip are used. The
    /// clip's time sets when the characters are hidden and when the sequence ends, and the position
    /// and axis are the origin and direction of the two wall raycasts.
    /// </summary>
    public GameObject fj;//飞机控制
    /// <summary>
    /// The four taldenix objects, like xlx1–xlx4 and zlx1–zlx4, are handled the same way. Each can
    /// get its own skin copy, each has its "beici_qiang" clip time reset at the end, and each is
    /// deactivated once the clip passes 0.88 seconds.
    /// </summary>
    public GameObject taldenix1;//喜锰逸1
    public GameObject taldenix2;
    public GameObject taldenix3;
    public GameObject taldenix4;
    public GameObject xlx1;//喜柳絮1
    public GameObject xlx2;
    public GameObject xlx3;
    public GameObject xlx4;
    public GameObject zlx1;//周柳絮1
    public GameObject zlx2;
    public GameObject zlx3;
    public GameObject zlx4;
    /// <summary>
    /// The Animation on this object must hold the clips "xiangji01", "xiangji02" and "xiangji03".
    /// xjdh_suiji picks which one plays, and all three are rewound at the end.
    /// </summary>
    public GameObject xj;//相机
    public GameObject maincamera;
    /// <summary>
    /// Any value assigned in the Inspector is replaced in Start by the active object named
    /// "target". While the sequence runs, it is moved every frame relative to qtecamera.
    /// </summary>
    public GameObject targetxj;//相机目标位置
    /// <summary>
    /// Its position and rotation place targetxj every frame. Its DepthOfField focal transform is
    /// copied to the main camera, so it needs a DepthOfField whenever the main camera has one.
    /// </summary>
    public GameObject qtecamera;
    /// <summary>
    /// Written back to the main camera's far clip plane when the sequence ends; this script never
    /// reads it otherwise.
    /// </summary>
    public float farcam;
    /// <summary>
    /// Needs a PersonAnimation_nan1 component. It is held at idle, moved 100 units below oldpos
    /// while the sequence runs, and then put back to oldpos and oldrot in the run state.
    /// </summary>
    public GameObject fj_caozuo;
    /// <summary>
    /// Skin prefab references, assigned only in the setup frame and only when zhuangtai.mod is
    /// true. When a prefab stays null, the matching character keeps its own renderers.
    /// </summary>
    private GameObject pifuxlx;//喜柳絮皮肤预设体
    /// <summary>
    /// Besides holding the first clone, a non-null value blocks the xlx skin block from running a
    /// second time. The zlx and xmy first-clone fields do the same for their blocks.
    /// </summary>
    private GameObject pifuxlxobj;//喜柳絮皮肤预设体obj
    private GameObject pifuxlxobj2;//喜柳絮皮肤预设体obj
    private GameObject pifuxlxobj3;//喜柳絮皮肤预设体obj
    private GameObject pifuxlxobj4;//喜柳絮皮肤预设体obj
    private GameObject pifuzlx;//周柳絮皮肤预设体
    private GameObject pifuzlxobj;//周柳絮皮肤预设体obj
    private GameObject pifuzlxobj2;//周柳絮皮肤预设体obj
    private GameObject pifuzlxobj3;//周柳絮皮肤预设体obj
    private GameObject pifuzlxobj4;//周柳絮皮肤预设体obj
    private GameObject pifuxmy;//喜锰逸皮肤预设体
    private GameObject pifuxmyobj;//喜锰逸皮肤预设体obj
    private GameObject pifuxmyobj2;//喜锰逸皮肤预设体obj
    private GameObject pifuxmyobj3;//喜锰逸皮肤预设体obj
    private GameObject pifuxmyobj4;//喜锰逸皮肤预设体obj
    /// <summary>
    /// Set once per cut-scene and cleared at its end, so the wall check runs at the start of
    /// every played cut-scene, adjusting the angle the cycle at the end gives.
    /// </summary>
    private bool jiancepd;//检测位置后面和前面是否是墙壁
    //检测位置
    private RaycastHit hit;
    /// <summary>
    /// Starts at 1. Each finished sequence advances it 1→2→3→1, and the wall check may override it
    /// before the camera clip is chosen.
    /// </summary>
    private int xjdh_suiji = 1;//相机切换1：身后方，2然后方，3：左边偏后方
    /// <summary>
    /// Zero only until the first Update, which runs the skin setup. Nothing here sets it back, so
    /// the setup runs at most once per component instance.
    /// </summary>
    private int numcc;//创建第几次，因为一帧没创建出来
    /// <summary>
    /// Read at the end to restore fj_caozuo, and used as the base of the lowered position during
    /// the sequence. They are never written here, so they must be filled in before the object is
    /// enabled.
    /// </summary>
    public Vector3 oldpos, oldrot;

    // Use this for initialization
    void Start()
    {
        //找到相机
        maincamera = Camera.main.gameObject;
        //处理相机的位置信息
        qtecamera.transform.localEulerAngles=new Vector3(0,270,0);
        // GameObject.Find only returns active objects, so "target" must be active when Start runs,
        // or every later frame throws on targetxj.
        targetxj = GameObject.Find("target");
    }

    // Update is called once per frame
    void Update()
    {
        // Setup frame: it creates the skins, then turns this object off and returns, so the
        // cut-scene logic below only runs on later activations.
        if (numcc == 0)
        {//创建皮肤
            // Set before any work, so that later activations skip the setup even when every skin
            // prefab is null.
            numcc = 1;
            //判断角色用的皮肤，发过来皮肤就使用正常皮肤
            if (zhuangtai.mod)
            {
                // When zhuangtai.mod is false, these stay null and the three skin blocks below are
                // all skipped by their null checks.
                pifuxlx = zhuangtai.mod_xlx_pifu;
                pifuzlx = zhuangtai.mod_zlx_pifu;
                pifuxmy = zhuangtai.mod_taldenix_pifu;
            }
            //修改喜柳絮皮肤
            if (pifuxlx && pifuxlxobj == null)
            {
                // The character's own mesh objects are hidden before the clone is parented under
                // it. Doing it in this order keeps the new skin's renderers out of these searches;
                // reversing the order would hide the skin as well.
                SkinnedMeshRenderer[] numax;//获取身上的脸的皮肤数组
                numax = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numax.Length; i++)
                {
                    numax[i].gameObject.SetActive(false);
                }
                MeshRenderer[] nummeshxx;//获取身上的脸的meshrenderer数组
                nummeshxx = xlx1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshxx.Length; i++)
                {
                    nummeshxx[i].gameObject.SetActive(false);
                }
                // The clone starts at the scene root, so it is parented and reset further down.
                // The root and its "Bip01" bones each get a Person_muou_xg pointing back at xlx1.
                pifuxlxobj = Instantiate(pifuxlx);
                pifuxlxobj.SetActive(true);
                pifuxlxobj.AddComponent<Person_muou_xg>();
                pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;//主角色
                Transform[] transformxx;
                transformxx = pifuxlxobj.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformxx.Length; q++)
                {
                    // Every transform in the clone, including its root, takes xlx1's layer, so the
                    // skin is treated the same as the character by any camera culling mask or
                    // physics rule keyed to that layer.
                    transformxx[q].gameObject.layer = xlx1.layer;
                    // Each child named exactly "Bip01" gets its own Person_muou_xg with zhu false
                    // and jiagenjiedian true. The root component instead has zhu true.
                    if (transformxx[q].name == "Bip01")
                    {//equip加跟节点
                        transformxx[q].gameObject.AddComponent<Person_muou_xg>();
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().person = xlx1;//主角色
                    }

                }
                // Assigning parent keeps the world pose, so the next three lines are needed to
                // snap the skin onto xlx1's pivot with no offset, rotation or scale change.
                pifuxlxobj.transform.parent = xlx1.transform;
                pifuxlxobj.transform.localPosition = new Vector3(0, 0, 0);
                pifuxlxobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxlxobj.transform.localScale = new Vector3(1, 1, 1);


                // The same hide, clone, tag and attach steps repeat for xlx2, reusing the arrays
                // declared above.
                numax = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numax.Length; i++)
                {
                    numax[i].gameObject.SetActive(false);
                }
                nummeshxx = xlx2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshxx.Length; i++)
                {
                    nummeshxx[i].gameObject.SetActive(false);
                }
                pifuxlxobj2 = Instantiate(pifuxlx);
                pifuxlxobj2.SetActive(true);
                pifuxlxobj2.AddComponent<Person_muou_xg>();
                pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;//主角色
                transformxx = pifuxlxobj2.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformxx.Length; q++)
                {
                    transformxx[q].gameObject.layer = xlx2.layer;
                    if (transformxx[q].name == "Bip01")
                    {//equip加跟节点
                        transformxx[q].gameObject.AddComponent<Person_muou_xg>();
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().person = xlx2;//主角色
                    }

                }
                pifuxlxobj2.transform.parent = xlx2.transform;
                pifuxlxobj2.transform.localPosition = new Vector3(0, 0, 0);
                pifuxlxobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxlxobj2.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for xlx3, each with its own clone of the same prefab.
                numax = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numax.Length; i++)
                {
                    numax[i].gameObject.SetActive(false);
                }
                nummeshxx = xlx3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshxx.Length; i++)
                {
                    nummeshxx[i].gameObject.SetActive(false);
                }
                pifuxlxobj3 = Instantiate(pifuxlx);
                pifuxlxobj3.SetActive(true);
                pifuxlxobj3.AddComponent<Person_muou_xg>();
                pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;//主角色
                transformxx = pifuxlxobj3.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformxx.Length; q++)
                {
                    transformxx[q].gameObject.layer = xlx3.layer;
                    if (transformxx[q].name == "Bip01")
                    {//equip加跟节点
                        transformxx[q].gameObject.AddComponent<Person_muou_xg>();
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().person = xlx3;//主角色
                    }

                }
                pifuxlxobj3.transform.parent = xlx3.transform;
                pifuxlxobj3.transform.localPosition = new Vector3(0, 0, 0);
                pifuxlxobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxlxobj3.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for xlx4, which completes the four xlx skins.
                numax = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numax.Length; i++)
                {
                    numax[i].gameObject.SetActive(false);
                }
                nummeshxx = xlx4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshxx.Length; i++)
                {
                    nummeshxx[i].gameObject.SetActive(false);
                }
                pifuxlxobj4 = Instantiate(pifuxlx);
                pifuxlxobj4.SetActive(true);
                pifuxlxobj4.AddComponent<Person_muou_xg>();
                pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;//主角色
                transformxx = pifuxlxobj4.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformxx.Length; q++)
                {
                    transformxx[q].gameObject.layer = xlx4.layer;
                    if (transformxx[q].name == "Bip01")
                    {//equip加跟节点
                        transformxx[q].gameObject.AddComponent<Person_muou_xg>();
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformxx[q].gameObject.GetComponent<Person_muou_xg>().person = xlx4;//主角色
                    }

                }
                pifuxlxobj4.transform.parent = xlx4.transform;
                pifuxlxobj4.transform.localPosition = new Vector3(0, 0, 0);
                pifuxlxobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxlxobj4.transform.localScale = new Vector3(1, 1, 1);
            }
                //修改周柳絮皮肤
            if (pifuzlx && pifuzlxobj == null)
            {
                // The zlx skin block follows the xlx pattern step for step, using pifuzlx and
                // zlx1–zlx4.
                SkinnedMeshRenderer[] numazz;//获取身上的脸的皮肤数组
                numazz = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numazz.Length; i++)
                {
                    numazz[i].gameObject.SetActive(false);
                }
                MeshRenderer[] nummeshzz;//获取身上的脸的meshrenderer数组
                nummeshzz = zlx1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshzz.Length; i++)
                {
                    nummeshzz[i].gameObject.SetActive(false);
                }
                pifuzlxobj = Instantiate(pifuzlx);
                pifuzlxobj.SetActive(true);
                pifuzlxobj.AddComponent<Person_muou_xg>();
                pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;//主角色
                Transform[] transformzz;
                transformzz = pifuzlxobj.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformzz.Length; q++)
                {
                    transformzz[q].gameObject.layer = zlx1.layer;
                    if (transformzz[q].name == "Bip01")
                    {//equip加跟节点
                        transformzz[q].gameObject.AddComponent<Person_muou_xg>();
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().person = zlx1;//主角色
                    }

                }
                pifuzlxobj.transform.parent = zlx1.transform;
                pifuzlxobj.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for zlx2.
                numazz = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numazz.Length; i++)
                {
                    numazz[i].gameObject.SetActive(false);
                }
                nummeshzz = zlx2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshzz.Length; i++)
                {
                    nummeshzz[i].gameObject.SetActive(false);
                }
                pifuzlxobj2 = Instantiate(pifuzlx);
                pifuzlxobj2.SetActive(true);
                pifuzlxobj2.AddComponent<Person_muou_xg>();
                pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;//主角色
                transformzz = pifuzlxobj2.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformzz.Length; q++)
                {
                    transformzz[q].gameObject.layer = zlx2.layer;
                    if (transformzz[q].name == "Bip01")
                    {//equip加跟节点
                        transformzz[q].gameObject.AddComponent<Person_muou_xg>();
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().person = zlx2;//主角色
                    }

                }
                pifuzlxobj2.transform.parent = zlx2.transform;
                pifuzlxobj2.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj2.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for zlx3.
                numazz = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numazz.Length; i++)
                {
                    numazz[i].gameObject.SetActive(false);
                }
                nummeshzz = zlx3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshzz.Length; i++)
                {
                    nummeshzz[i].gameObject.SetActive(false);
                }
                pifuzlxobj3 = Instantiate(pifuzlx);
                pifuzlxobj3.SetActive(true);
                pifuzlxobj3.AddComponent<Person_muou_xg>();
                pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;//主角色
                transformzz = pifuzlxobj3.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformzz.Length; q++)
                {
                    transformzz[q].gameObject.layer = zlx3.layer;
                    if (transformzz[q].name == "Bip01")
                    {//equip加跟节点
                        transformzz[q].gameObject.AddComponent<Person_muou_xg>();
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().person = zlx3;//主角色
                    }

                }
                pifuzlxobj3.transform.parent = zlx3.transform;
                pifuzlxobj3.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj3.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for zlx4.
                numazz = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numazz.Length; i++)
                {
                    numazz[i].gameObject.SetActive(false);
                }
                nummeshzz = zlx4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshzz.Length; i++)
                {
                    nummeshzz[i].gameObject.SetActive(false);
                }
                pifuzlxobj4 = Instantiate(pifuzlx);
                pifuzlxobj4.SetActive(true);
                pifuzlxobj4.AddComponent<Person_muou_xg>();
                pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;//主角色
                transformzz = pifuzlxobj4.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transformzz.Length; q++)
                {
                    transformzz[q].gameObject.layer = zlx4.layer;
                    if (transformzz[q].name == "Bip01")
                    {//equip加跟节点
                        transformzz[q].gameObject.AddComponent<Person_muou_xg>();
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transformzz[q].gameObject.GetComponent<Person_muou_xg>().person = zlx4;//主角色
                    }

                }
                pifuzlxobj4.transform.parent = zlx4.transform;
                pifuzlxobj4.transform.localPosition = new Vector3(0, 0, 0);
                pifuzlxobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuzlxobj4.transform.localScale = new Vector3(1, 1, 1);
            }

            //修改喜锰逸皮肤
            if (pifuxmy && pifuxmyobj == null)
            {
                // The taldenix characters take their skin from pifuxmy and store the clones in the
                // pifuxmyobj fields.
                SkinnedMeshRenderer[] numaxx;//获取身上的脸的皮肤数组
                numaxx = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numaxx.Length; i++)
                {
                    numaxx[i].gameObject.SetActive(false);
                }
                MeshRenderer[] nummeshx;//获取身上的脸的meshrenderer数组
                nummeshx = taldenix1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshx.Length; i++)
                {
                    nummeshx[i].gameObject.SetActive(false);
                }
                pifuxmyobj = Instantiate(pifuxmy);
                pifuxmyobj.SetActive(true);
                pifuxmyobj.AddComponent<Person_muou_xg>();
                pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;//主角色
                // Inside this block, a bare "transform" means this local array, not the
                // component's own Transform. Member access such as pifuxmyobj.transform is
                // unaffected.
                Transform[] transform;
                transform = pifuxmyobj.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transform.Length; q++)
                {
                    transform[q].gameObject.layer = taldenix1.layer;
                    if (transform[q].name == "Bip01")
                    {//equip加跟节点
                        transform[q].gameObject.AddComponent<Person_muou_xg>();
                        transform[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;//主角色
                    }

                }
                pifuxmyobj.transform.parent = taldenix1.transform;
                pifuxmyobj.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for taldenix2.
                numaxx = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numaxx.Length; i++)
                {
                    numaxx[i].gameObject.SetActive(false);
                }
                nummeshx = taldenix2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshx.Length; i++)
                {
                    nummeshx[i].gameObject.SetActive(false);
                }
                pifuxmyobj2 = Instantiate(pifuxmy);
                pifuxmyobj2.SetActive(true);
                pifuxmyobj2.AddComponent<Person_muou_xg>();
                pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;//主角色
                transform = pifuxmyobj2.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transform.Length; q++)
                {
                    transform[q].gameObject.layer = taldenix2.layer;
                    if (transform[q].name == "Bip01")
                    {//equip加跟节点
                        transform[q].gameObject.AddComponent<Person_muou_xg>();
                        transform[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;//主角色
                    }

                }
                pifuxmyobj2.transform.parent = taldenix2.transform;
                pifuxmyobj2.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj2.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj2.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for taldenix3.
                numaxx = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numaxx.Length; i++)
                {
                    numaxx[i].gameObject.SetActive(false);
                }
                nummeshx = taldenix3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshx.Length; i++)
                {
                    nummeshx[i].gameObject.SetActive(false);
                }
                pifuxmyobj3 = Instantiate(pifuxmy);
                pifuxmyobj3.SetActive(true);
                pifuxmyobj3.AddComponent<Person_muou_xg>();
                pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;//主角色
                transform = pifuxmyobj3.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transform.Length; q++)
                {
                    transform[q].gameObject.layer = taldenix3.layer;
                    if (transform[q].name == "Bip01")
                    {//equip加跟节点
                        transform[q].gameObject.AddComponent<Person_muou_xg>();
                        transform[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;//主角色
                    }

                }
                pifuxmyobj3.transform.parent = taldenix3.transform;
                pifuxmyobj3.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj3.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj3.transform.localScale = new Vector3(1, 1, 1);

                // The same steps for taldenix4.
                numaxx = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < numaxx.Length; i++)
                {
                    numaxx[i].gameObject.SetActive(false);
                }
                nummeshx = taldenix4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < nummeshx.Length; i++)
                {
                    nummeshx[i].gameObject.SetActive(false);
                }
                pifuxmyobj4 = Instantiate(pifuxmy);
                pifuxmyobj4.SetActive(true);
                pifuxmyobj4.AddComponent<Person_muou_xg>();
                pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;//主角色
                transform = pifuxmyobj4.GetComponentsInChildren<Transform>();
                for (int q = 0; q < transform.Length; q++)
                {
                    transform[q].gameObject.layer = taldenix4.layer;
                    if (transform[q].name == "Bip01")
                    {//equip加跟节点
                        transform[q].gameObject.AddComponent<Person_muou_xg>();
                        transform[q].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform[q].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;//主角色
                    }

                }
                pifuxmyobj4.transform.parent = taldenix4.transform;
                pifuxmyobj4.transform.localPosition = new Vector3(0, 0, 0);
                pifuxmyobj4.transform.localEulerAngles = new Vector3(0, 0, 0);
                pifuxmyobj4.transform.localScale = new Vector3(1, 1, 1);
            }
            // Turns itself off right after setup, so Update stops until this object is activated
            // again, at which point the cut-scene branch runs.
            this.gameObject.SetActive(false);
            return;
        }
        // Forced to idle every frame. On the final frame it is overwritten with run further down,
        // because that assignment comes later in the same Update.
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        if (jiancepd == false)
        {//检测位置后面和前面是否是墙壁
            jiancepd = true;//只需检测一次
            //位置后方检测
            if (Physics.Raycast(fj.transform.position + new Vector3(0, 1.5f, 0), fj.transform.forward * -1, out hit, 6.0f))
            {//这些层不考虑当作前后有墙壁
                // The rear ray starts 1.5 units above fj and reaches 6 units straight back. Hits
                // on layers 8, 12, 13, 14 and 30, and on the object named "xiangjiCube", do not
                // count as walls.
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 || hit.collider.gameObject.layer == 14)
                {
                }
                else
                {
                    if (hit.collider.gameObject.name != "xiangjiCube")
                    {//测试用的cube位置
                        Debug.Log("背后有墙");
                        // A wall behind moves angles 1 and 2 to angle 3, and angle 3 stays as it
                        // is.
                        if (xjdh_suiji == 1 || xjdh_suiji == 2)
                        {
                            xjdh_suiji = 3;
                        }
                    }
                }
            }
                //位置前方检测
            if (Physics.Raycast(fj.transform.position + new Vector3(0, 2f, 0), fj.transform.forward * 1, out hit, 6.0f))
            {//这些层不考虑当作前后有墙壁
                // The front ray starts 2 units up and reaches 6 units forward, with the same
                // exclusions. It runs after the rear check, so with walls on both sides a start
                // value of 2 becomes 3 and then 1.
                if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 || hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 || hit.collider.gameObject.layer == 14)
                {
                }
                else
                {
                    if (hit.collider.gameObject.name != "xiangjiCube")
                    {
                        Debug.Log("身前有墙");
                        // A wall in front moves only angle 3 back to 1. Angles 1 and 2 are kept.
                        if (xjdh_suiji == 3)
                        {
                            xjdh_suiji = 1;
                        }
                    }
                }
            }
        }
        // The IsPlaying guard keeps the per-frame call from re-issuing Play on a clip that is
        // already running. Values outside 1–3 play nothing, but the cycle below only produces 1 to
        // 3.
        if (xjdh_suiji == 1)
        {//相机位置1
            if (xj.GetComponent<Animation>().IsPlaying("xiangji01") == false)
            {
                xj.GetComponent<Animation>().Play("xiangji01");
            }
        }
        else if (xjdh_suiji == 2)
        {//相机位置2
            if (xj.GetComponent<Animation>().IsPlaying("xiangji02") == false)
            {
                xj.GetComponent<Animation>().Play("xiangji02");
            }
        }
        else if (xjdh_suiji == 3)
        {
            if (xj.GetComponent<Animation>().IsPlaying("xiangji03") == false)
            {
                xj.GetComponent<Animation>().Play("xiangji03");
            }
        }

        // Once the clip has run past 0.88 seconds, all twelve characters are deactivated, and this
        // repeats every frame after that. Nothing in this script activates them again.
        if (fj.GetComponent<Animation>()["beici_qiang"].time > 0.88f)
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
        // The end threshold is the clip length minus 0.1 minus fps.ccyanchi. For example, a
        // 3.0-second clip with ccyanchi 0.2 ends once time passes 2.7. If ccyanchi is at least
        // length − 0.1, the sequence ends on its first frame.
        if (fj.GetComponent<Animation>()["beici_qiang"].time > fj.GetComponent<Animation>()["beici_qiang"].length - 0.1f - fps.ccyanchi)
        {
            // The main camera goes back to a fixed local offset of (0, 0.06, 0) with zero rotation
            // relative to its parent, and depth of field is switched off only if the component
            // exists.
            maincamera.transform.localPosition = new Vector3(0, 0.06f, 0);
            maincamera.transform.localEulerAngles = new Vector3(0, 0, 0);
            if (maincamera.GetComponent<DepthOfField>())
            {
                maincamera.GetComponent<DepthOfField>().enabled = false;
            }
            maincamera.GetComponent<Camera>().farClipPlane = farcam;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0;
            // This undoes the 100-unit drop applied every frame in the else branch, restoring the
            // exact pose stored in oldpos and oldrot.
            fj_caozuo.transform.position = oldpos;
            fj_caozuo.transform.eulerAngles = oldrot;
            // Every character and camera clip is rewound to 0 so the next activation starts from
            // the beginning. GetComponent still works on the characters that were deactivated at
            // 0.88 seconds.
            fj.GetComponent<Animation>()["beici_qiang"].time = 0;
            taldenix1.GetComponent<Animation>()["beici_qiang"].time = 0;
            taldenix2.GetComponent<Animation>()["beici_qiang"].time = 0;
            taldenix3.GetComponent<Animation>()["beici_qiang"].time = 0;
            taldenix4.GetComponent<Animation>()["beici_qiang"].time = 0;
            xj.GetComponent<Animation>()["xiangji01"].time = 0;//时间初始
            xj.GetComponent<Animation>()["xiangji02"].time = 0;
            xj.GetComponent<Animation>()["xiangji03"].time = 0;
            xlx1.GetComponent<Animation>()["beici_qiang"].time = 0;
            xlx2.GetComponent<Animation>()["beici_qiang"].time = 0;
            xlx3.GetComponent<Animation>()["beici_qiang"].time = 0;
            xlx4.GetComponent<Animation>()["beici_qiang"].time = 0;
            zlx1.GetComponent<Animation>()["beici_qiang"].time = 0;
            zlx2.GetComponent<Animation>()["beici_qiang"].time = 0;
            zlx3.GetComponent<Animation>()["beici_qiang"].time = 0;
            zlx4.GetComponent<Animation>()["beici_qiang"].time = 0;
            // Advances the camera angle for the next run: 1→2, 2→3, 3→1. For example, a run that
            // ended on 3 starts the next one on 1, before that run's wall check.
            if (xjdh_suiji < 3)
            {
                xjdh_suiji++;
            }
            else
            {
                xjdh_suiji = 1;
            }
            // Cleared in the same frame the sequence ends, just before this object turns itself
            // off.
            zhuangtai.QTEpd = false;
            // Cleared so the next activation repeats both wall raycasts against the new position.
            jiancepd = false;
            this.gameObject.SetActive(false);
        }
        else
        {//出自己再让相机对准自己，否则bug
            // Placed 5.5 units along targetxj's own forward and 1.5 units down its own up from
            // qtecamera. Because the rotation is copied on the next line, the offset uses the
            // rotation left from the previous frame.
            targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
            targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
            // Field of view is fixed at 40 on every frame of the sequence.
            maincamera.GetComponent<Camera>().fieldOfView = (40);
            //不要不景深，需要对此景深
            if (maincamera.GetComponent<DepthOfField>())
            {
                maincamera.GetComponent<DepthOfField>().enabled = true;
                // Focus follows whatever transform qtecamera's DepthOfField is aimed at. This line
                // throws if the main camera has DepthOfField but qtecamera does not.
                maincamera.GetComponent<DepthOfField>().focalTransform = qtecamera.GetComponent<DepthOfField>().focalTransform;
            }
            //处理飞的同时往下掉
            fj_caozuo.transform.position = oldpos - new Vector3(0, 100, 0);
            // Zeroed on every frame, together with holding fj_caozuo 100 units below oldpos, for
            // as long as the sequence runs.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0;
        }
    }



}
