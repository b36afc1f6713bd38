/*
 * Replaces the look of twelve animated objects once, then on each later activation runs a timed
 * sequence driven by the time of the qianci_new clip on fj. The first Update after the component
 * starts does only the skin setup and deactivates its own GameObject; every later Update belongs
 * to the sequence. During the sequence it picks a camera clip on xj (steered by two wall
 * raycasts), slows all clips after 1.34 seconds, places targetxj and the main camera's depth of
 * field, and parks fj_caozuo 100 units below oldpos. When the clip nears its end it restores the
 * camera and fj_caozuo, rewinds every clip, advances the camera choice, clears zhuangtai.QTEpd and
 * deactivates itself. The fields xjdh_suiji and jiancepd keep their values between activations.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public partial class powu_jianqianci : MonoBehaviour
{
    public GameObject fj;

    /// <summary>
    /// First of four taldenix objects; each group of four (taldenix, xlx, zlx) is handled the same
    /// way: optionally reskinned on the first Update, deactivated once qianci_new passes 1.34, and
    /// its own clip is sped, slowed and rewound together with qianci_new. The taldenix clip is
    /// qianci_jian.
    /// </summary>
    public GameObject taldenix1;

    public GameObject taldenix2;

    public GameObject taldenix3;

    public GameObject taldenix4;

    /// <summary>
    /// Like taldenix1, but its clip is qianci_jian_new and its skin prefab comes from
    /// zhuangtai.mod_xlx_pifu.
    /// </summary>
    public GameObject xlx1;

    public GameObject xlx2;

    public GameObject xlx3;

    public GameObject xlx4;

    /// <summary>
    /// Like xlx1, with its clip qianci_jian_new and its skin prefab taken from
    /// zhuangtai.mod_zlx_pifu.
    /// </summary>
    public GameObject zlx1;

    public GameObject zlx2;

    public GameObject zlx3;

    public GameObject zlx4;

    public GameObject xj;

    /// <summary>
    /// Overwritten in Start with Camera.main's GameObject, so any inspector value is replaced; it
    /// gets FOV 58 and depth of field during the run and a fixed local pose at the end.
    /// </summary>
    public GameObject maincamera;

    /// <summary>
    /// Replaced in Start by the scene object named "target", so such an object must exist before
    /// Update places it every frame.
    /// </summary>
    public GameObject targetxj;

    /// <summary>
    /// Its local rotation is forced to (0, 270, 0) in Start; each frame its world position and
    /// rotation place targetxj, and its DepthOfField supplies the focal transform for the main
    /// camera, so it needs that component whenever the main camera has one.
    /// </summary>
    public GameObject qtecamera;

    /// <summary>
    /// This class never assigns it; its value is only written to the main camera's far clip plane
    /// when the sequence ends.
    /// </summary>
    public float farcam;

    /// <summary>
    /// Carries PersonAnimation_nan1: held in idle every frame of the run, moved 100 units below
    /// oldpos, then put back at oldpos and oldrot and set to run at the end.
    /// </summary>
    public GameObject fj_caozuo;

    /// <summary>
    /// Camera clip choice: 1 plays xiangji01_new, 2 and 3 both play xiangji03_new. It persists
    /// between activations, steps 1, 2, 3 and back to 1 at each end of the sequence, and the wall
    /// raycasts can change it before playback starts.
    /// </summary>
    private int xjdh_suiji = 1;

    /// <summary>
    /// Skin prefab for the xlx group, copied from zhuangtai only when zhuangtai.mod is true; while
    /// it stays null the xlx swap is skipped.
    /// </summary>
    private GameObject pifuxlx;

    /// <summary>
    /// Clone placed under xlx1; being non-null also marks the xlx swap as done, which blocks a
    /// second set of clones.
    /// </summary>
    private GameObject pifuxlxobj;

    private GameObject pifuxlxobj2;

    private GameObject pifuxlxobj3;

    private GameObject pifuxlxobj4;

    /// <summary>
    /// Skin prefab for the zlx group, copied from zhuangtai.mod_zlx_pifu under the same condition
    /// as pifuxlx.
    /// </summary>
    private GameObject pifuzlx;

    private GameObject pifuzlxobj;

    private GameObject pifuzlxobj2;

    private GameObject pifuzlxobj3;

    private GameObject pifuzlxobj4;

    /// <summary>
    /// Skin prefab for the taldenix group, copied from zhuangtai.mod_taldenix_pifu under the same
    /// condition as pifuxlx.
    /// </summary>
    private GameObject pifuxmy;

    private GameObject pifuxmyobj;

    private GameObject pifuxmyobj2;

    private GameObject pifuxmyobj3;

    private GameObject pifuxmyobj4;

    /// <summary>
    /// Set once the two wall raycasts have run, so they happen only on the first sequence frame of
    /// an activation; cleared at the end so the next run checks again.
    /// </summary>
    private bool jiancepd;

    /// <summary>
    /// Shared by both raycasts; each call overwrites it, and only the collider of the current hit
    /// is read.
    /// </summary>
    private RaycastHit hit;

    /// <summary>
    /// Zero until the first Update; it is never reset, so the skin setup branch runs once for the
    /// component's lifetime and every later Update goes to the sequence.
    /// </summary>
    private int numcc;
    /// <summary>
    /// Not assigned in this class; oldpos is the base for parking fj_caozuo 100 units lower during
    /// the run, and both values are written back to fj_caozuo at the end.
    /// </summary>
    public Vector3 oldpos, oldrot;

    /// <summary>
    /// Runs once before the first Update. The 1.5 unit step back is along this object's own
    /// forward, and Update's backward Translate steps add to it on every run.
    /// </summary>
    private void Start()
    {
        maincamera = Camera.main.gameObject;
        base.gameObject.transform.position -= base.transform.forward * 1.5f;
        qtecamera.transform.localEulerAngles = new Vector3(0f, 270f, 0f);
        targetxj = GameObject.Find("target");
    }

    /// <summary>
    /// Two phases told apart by numcc; in the sequence phase every decision reads the current time
    /// of fj's qianci_new clip, so clip speed changes also shift when the later thresholds are
    /// reached.
    /// </summary>
    private void Update()
    {
        // The very first Update only prepares skins and then hides this object; the sequence runs
        // only after the object is activated again.
        if (numcc == 0)
        {
            numcc = 1;
            // When zhuangtai.mod is false the three prefab fields keep their current values, which
            // are null unless set before, and every swap below is skipped.
            if (zhuangtai.mod)
            {
                pifuxlx = zhuangtai.mod_xlx_pifu;
                pifuzlx = zhuangtai.mod_zlx_pifu;
                pifuxmy = zhuangtai.mod_taldenix_pifu;
            }
            // The (bool) cast is Unity's object test, so a null or destroyed prefab counts as
            // false; the null check on the first clone keeps the swap from repeating.
            if ((bool)pifuxlx && pifuxlxobj == null)
            {
                // GetComponentsInChildren includes xlx1 itself and skips inactive children;
                // deactivating the GameObjects holding the skinned and plain mesh renderers hides
                // the original look before the clone is added.
                SkinnedMeshRenderer[] componentsInChildren = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer in componentsInChildren)
                {
                    skinnedMeshRenderer.gameObject.SetActive(value: false);
                }
                MeshRenderer[] componentsInChildren2 = xlx1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < componentsInChildren2.Length; i++)
                {
                    componentsInChildren2[i].gameObject.SetActive(value: false);
                }
                // Each of the four targets gets its own clone of the same prefab; SetActive(true)
                // makes the clone active even if the prefab is stored inactive.
                pifuxlxobj = Object.Instantiate(pifuxlx);
                pifuxlxobj.SetActive(value: true);
                // The clone root gets a Person_muou_xg with zhu true and person pointing at xlx1.
                pifuxlxobj.AddComponent<Person_muou_xg>();
                pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
                // Every transform in the clone, root included, takes xlx1's layer so it renders
                // and collides on the same layer as xlx1; each transform named Bip01 gets a second
                // Person_muou_xg with zhu false, jiagenjiedian true and person xlx1.
                Transform[] componentsInChildren3 = pifuxlxobj.GetComponentsInChildren<Transform>();
                foreach (Transform transform in componentsInChildren3)
                {
                    transform.gameObject.layer = xlx1.layer;
                    if (transform.name == "Bip01")
                    {
                        transform.gameObject.AddComponent<Person_muou_xg>();
                        transform.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform.gameObject.GetComponent<Person_muou_xg>().person = xlx1;
                    }
                }
                // Setting parent keeps the clone's world pose, so local position and rotation are
                // zeroed and scale set to one afterwards to snap it onto xlx1's origin; it then
                // follows xlx1 and inherits its scale.
                pifuxlxobj.transform.parent = xlx1.transform;
                pifuxlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
                // The same four steps repeat for xlx2, stored in pifuxlxobj2, then for xlx3 and
                // xlx4.
                componentsInChildren = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer2 in componentsInChildren)
                {
                    skinnedMeshRenderer2.gameObject.SetActive(value: false);
                }
                componentsInChildren2 = xlx2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < componentsInChildren2.Length; i++)
                {
                    componentsInChildren2[i].gameObject.SetActive(value: false);
                }
                pifuxlxobj2 = Object.Instantiate(pifuxlx);
                pifuxlxobj2.SetActive(value: true);
                pifuxlxobj2.AddComponent<Person_muou_xg>();
                pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
                componentsInChildren3 = pifuxlxobj2.GetComponentsInChildren<Transform>();
                foreach (Transform transform2 in componentsInChildren3)
                {
                    transform2.gameObject.layer = xlx2.layer;
                    if (transform2.name == "Bip01")
                    {
                        transform2.gameObject.AddComponent<Person_muou_xg>();
                        transform2.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform2.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform2.gameObject.GetComponent<Person_muou_xg>().person = xlx2;
                    }
                }
                pifuxlxobj2.transform.parent = xlx2.transform;
                pifuxlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer3 in componentsInChildren)
                {
                    skinnedMeshRenderer3.gameObject.SetActive(value: false);
                }
                componentsInChildren2 = xlx3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < componentsInChildren2.Length; i++)
                {
                    componentsInChildren2[i].gameObject.SetActive(value: false);
                }
                pifuxlxobj3 = Object.Instantiate(pifuxlx);
                pifuxlxobj3.SetActive(value: true);
                pifuxlxobj3.AddComponent<Person_muou_xg>();
                pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
                componentsInChildren3 = pifuxlxobj3.GetComponentsInChildren<Transform>();
                foreach (Transform transform3 in componentsInChildren3)
                {
                    transform3.gameObject.layer = xlx3.layer;
                    if (transform3.name == "Bip01")
                    {
                        transform3.gameObject.AddComponent<Person_muou_xg>();
                        transform3.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform3.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform3.gameObject.GetComponent<Person_muou_xg>().person = xlx3;
                    }
                }
                pifuxlxobj3.transform.parent = xlx3.transform;
                pifuxlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer4 in componentsInChildren)
                {
                    skinnedMeshRenderer4.gameObject.SetActive(value: false);
                }
                componentsInChildren2 = xlx4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < componentsInChildren2.Length; i++)
                {
                    componentsInChildren2[i].gameObject.SetActive(value: false);
                }
                pifuxlxobj4 = Object.Instantiate(pifuxlx);
                pifuxlxobj4.SetActive(value: true);
                pifuxlxobj4.AddComponent<Person_muou_xg>();
                pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
                componentsInChildren3 = pifuxlxobj4.GetComponentsInChildren<Transform>();
                foreach (Transform transform4 in componentsInChildren3)
                {
                    transform4.gameObject.layer = xlx4.layer;
                    if (transform4.name == "Bip01")
                    {
                        transform4.gameObject.AddComponent<Person_muou_xg>();
                        transform4.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform4.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform4.gameObject.GetComponent<Person_muou_xg>().person = xlx4;
                    }
                }
                pifuxlxobj4.transform.parent = xlx4.transform;
                pifuxlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            // Same swap for zlx1 to zlx4 using pifuzlx; only the first clone field is tested, so
            // all four clones are made together in one pass.
            if ((bool)pifuzlx && pifuzlxobj == null)
            {
                SkinnedMeshRenderer[] componentsInChildren = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer5 in componentsInChildren)
                {
                    skinnedMeshRenderer5.gameObject.SetActive(value: false);
                }
                MeshRenderer[] componentsInChildren4 = zlx1.GetComponentsInChildren<MeshRenderer>();
                for (int j = 0; j < componentsInChildren4.Length; j++)
                {
                    componentsInChildren4[j].gameObject.SetActive(value: false);
                }
                // Clone for zlx1; the remaining zlx clones go to pifuzlxobj2 to pifuzlxobj4 in the
                // same way.
                pifuzlxobj = Object.Instantiate(pifuzlx);
                pifuzlxobj.SetActive(value: true);
                pifuzlxobj.AddComponent<Person_muou_xg>();
                pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
                Transform[] componentsInChildren5 = pifuzlxobj.GetComponentsInChildren<Transform>();
                foreach (Transform transform5 in componentsInChildren5)
                {
                    transform5.gameObject.layer = zlx1.layer;
                    if (transform5.name == "Bip01")
                    {
                        transform5.gameObject.AddComponent<Person_muou_xg>();
                        transform5.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform5.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform5.gameObject.GetComponent<Person_muou_xg>().person = zlx1;
                    }
                }
                pifuzlxobj.transform.parent = zlx1.transform;
                pifuzlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer6 in componentsInChildren)
                {
                    skinnedMeshRenderer6.gameObject.SetActive(value: false);
                }
                componentsInChildren4 = zlx2.GetComponentsInChildren<MeshRenderer>();
                for (int j = 0; j < componentsInChildren4.Length; j++)
                {
                    componentsInChildren4[j].gameObject.SetActive(value: false);
                }
                pifuzlxobj2 = Object.Instantiate(pifuzlx);
                pifuzlxobj2.SetActive(value: true);
                pifuzlxobj2.AddComponent<Person_muou_xg>();
                pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
                componentsInChildren5 = pifuzlxobj2.GetComponentsInChildren<Transform>();
                foreach (Transform transform6 in componentsInChildren5)
                {
                    transform6.gameObject.layer = zlx2.layer;
                    if (transform6.name == "Bip01")
                    {
                        transform6.gameObject.AddComponent<Person_muou_xg>();
                        transform6.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform6.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform6.gameObject.GetComponent<Person_muou_xg>().person = zlx2;
                    }
                }
                pifuzlxobj2.transform.parent = zlx2.transform;
                pifuzlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer7 in componentsInChildren)
                {
                    skinnedMeshRenderer7.gameObject.SetActive(value: false);
                }
                componentsInChildren4 = zlx3.GetComponentsInChildren<MeshRenderer>();
                for (int j = 0; j < componentsInChildren4.Length; j++)
                {
                    componentsInChildren4[j].gameObject.SetActive(value: false);
                }
                pifuzlxobj3 = Object.Instantiate(pifuzlx);
                pifuzlxobj3.SetActive(value: true);
                pifuzlxobj3.AddComponent<Person_muou_xg>();
                pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
                componentsInChildren5 = pifuzlxobj3.GetComponentsInChildren<Transform>();
                foreach (Transform transform7 in componentsInChildren5)
                {
                    transform7.gameObject.layer = zlx3.layer;
                    if (transform7.name == "Bip01")
                    {
                        transform7.gameObject.AddComponent<Person_muou_xg>();
                        transform7.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform7.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform7.gameObject.GetComponent<Person_muou_xg>().person = zlx3;
                    }
                }
                pifuzlxobj3.transform.parent = zlx3.transform;
                pifuzlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer8 in componentsInChildren)
                {
                    skinnedMeshRenderer8.gameObject.SetActive(value: false);
                }
                componentsInChildren4 = zlx4.GetComponentsInChildren<MeshRenderer>();
                for (int j = 0; j < componentsInChildren4.Length; j++)
                {
                    componentsInChildren4[j].gameObject.SetActive(value: false);
                }
                pifuzlxobj4 = Object.Instantiate(pifuzlx);
                pifuzlxobj4.SetActive(value: true);
                pifuzlxobj4.AddComponent<Person_muou_xg>();
                pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
                componentsInChildren5 = pifuzlxobj4.GetComponentsInChildren<Transform>();
                foreach (Transform transform8 in componentsInChildren5)
                {
                    transform8.gameObject.layer = zlx4.layer;
                    if (transform8.name == "Bip01")
                    {
                        transform8.gameObject.AddComponent<Person_muou_xg>();
                        transform8.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform8.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform8.gameObject.GetComponent<Person_muou_xg>().person = zlx4;
                    }
                }
                pifuzlxobj4.transform.parent = zlx4.transform;
                pifuzlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            // Same skin swap for taldenix1 to taldenix4, guarded by pifuxmyobj so it happens once.
            if ((bool)pifuxmy && pifuxmyobj == null)
            {
                SkinnedMeshRenderer[] componentsInChildren = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer9 in componentsInChildren)
                {
                    skinnedMeshRenderer9.gameObject.SetActive(value: false);
                }
                MeshRenderer[] componentsInChildren6 = taldenix1.GetComponentsInChildren<MeshRenderer>();
                for (int k = 0; k < componentsInChildren6.Length; k++)
                {
                    componentsInChildren6[k].gameObject.SetActive(value: false);
                }
                // Clones of pifuxmy for taldenix1 to taldenix4 are stored in pifuxmyobj to
                // pifuxmyobj4, each parented and aligned like the xlx clones.
                pifuxmyobj = Object.Instantiate(pifuxmy);
                pifuxmyobj.SetActive(value: true);
                pifuxmyobj.AddComponent<Person_muou_xg>();
                pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
                Transform[] componentsInChildren7 = pifuxmyobj.GetComponentsInChildren<Transform>();
                foreach (Transform transform9 in componentsInChildren7)
                {
                    transform9.gameObject.layer = taldenix1.layer;
                    if (transform9.name == "Bip01")
                    {
                        transform9.gameObject.AddComponent<Person_muou_xg>();
                        transform9.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform9.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform9.gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
                    }
                }
                pifuxmyobj.transform.parent = taldenix1.transform;
                pifuxmyobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer10 in componentsInChildren)
                {
                    skinnedMeshRenderer10.gameObject.SetActive(value: false);
                }
                componentsInChildren6 = taldenix2.GetComponentsInChildren<MeshRenderer>();
                for (int k = 0; k < componentsInChildren6.Length; k++)
                {
                    componentsInChildren6[k].gameObject.SetActive(value: false);
                }
                pifuxmyobj2 = Object.Instantiate(pifuxmy);
                pifuxmyobj2.SetActive(value: true);
                pifuxmyobj2.AddComponent<Person_muou_xg>();
                pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
                componentsInChildren7 = pifuxmyobj2.GetComponentsInChildren<Transform>();
                foreach (Transform transform10 in componentsInChildren7)
                {
                    transform10.gameObject.layer = taldenix2.layer;
                    if (transform10.name == "Bip01")
                    {
                        transform10.gameObject.AddComponent<Person_muou_xg>();
                        transform10.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform10.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform10.gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
                    }
                }
                pifuxmyobj2.transform.parent = taldenix2.transform;
                pifuxmyobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj2.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer11 in componentsInChildren)
                {
                    skinnedMeshRenderer11.gameObject.SetActive(value: false);
                }
                componentsInChildren6 = taldenix3.GetComponentsInChildren<MeshRenderer>();
                for (int k = 0; k < componentsInChildren6.Length; k++)
                {
                    componentsInChildren6[k].gameObject.SetActive(value: false);
                }
                pifuxmyobj3 = Object.Instantiate(pifuxmy);
                pifuxmyobj3.SetActive(value: true);
                pifuxmyobj3.AddComponent<Person_muou_xg>();
                pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
                componentsInChildren7 = pifuxmyobj3.GetComponentsInChildren<Transform>();
                foreach (Transform transform11 in componentsInChildren7)
                {
                    transform11.gameObject.layer = taldenix3.layer;
                    if (transform11.name == "Bip01")
                    {
                        transform11.gameObject.AddComponent<Person_muou_xg>();
                        transform11.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform11.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform11.gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
                    }
                }
                pifuxmyobj3.transform.parent = taldenix3.transform;
                pifuxmyobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj3.transform.localScale = new Vector3(1f, 1f, 1f);
                componentsInChildren = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skinnedMeshRenderer12 in componentsInChildren)
                {
                    skinnedMeshRenderer12.gameObject.SetActive(value: false);
                }
                componentsInChildren6 = taldenix4.GetComponentsInChildren<MeshRenderer>();
                for (int k = 0; k < componentsInChildren6.Length; k++)
                {
                    componentsInChildren6[k].gameObject.SetActive(value: false);
                }
                pifuxmyobj4 = Object.Instantiate(pifuxmy);
                pifuxmyobj4.SetActive(value: true);
                pifuxmyobj4.AddComponent<Person_muou_xg>();
                pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
                componentsInChildren7 = pifuxmyobj4.GetComponentsInChildren<Transform>();
                foreach (Transform transform12 in componentsInChildren7)
                {
                    transform12.gameObject.layer = taldenix4.layer;
                    if (transform12.name == "Bip01")
                    {
                        transform12.gameObject.AddComponent<Person_muou_xg>();
                        transform12.gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        transform12.gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        transform12.gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
                    }
                }
                pifuxmyobj4.transform.parent = taldenix4.transform;
                pifuxmyobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            // Hides this object right after setup; the return skips the sequence logic for this
            // frame.
            base.gameObject.SetActive(value: false);
            return;
        }
        // Written every frame, so fj_caozuo's state stays idle for the whole run until the end
        // branch sets run.
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        if (!jiancepd)
        {
            jiancepd = true;
            // Casts 6 units straight behind fj from 1.5 units above its pivot; hits on layers 8,
            // 12, 13, 14 or 30, or on an object named xiangjiCube, are ignored. A qualifying hit
            // turns choice 1 into 2 and leaves 2 and 3 as they are.
            if (Physics.Raycast(fj.transform.position + new Vector3(0f, 1.5f, 0f), fj.transform.forward * -1f, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
            {
                Debug.Log("背后有墙");
                if (xjdh_suiji == 1)
                {
                    xjdh_suiji = 2;
                }
            }
            // Casts 6 units forward from 2 units up with the same filter; a qualifying hit turns 2
            // or 3 into 1. Because this check runs second, hits on both sides starting from 1 end
            // as 1: the back check makes it 2, the front check sets it back to 1.
            if (Physics.Raycast(fj.transform.position + new Vector3(0f, 2f, 0f), fj.transform.forward * 1f, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
            {
                Debug.Log("身前有墙");
                if (xjdh_suiji == 2 || xjdh_suiji == 3)
                {
                    xjdh_suiji = 1;
                }
            }
        }
        // Play is called only when the clip is not already playing, so the check every frame keeps
        // one camera clip running without restarting it.
        if (xjdh_suiji == 1)
        {
            if (!xj.GetComponent<Animation>().IsPlaying("xiangji01_new"))
            {
                xj.GetComponent<Animation>().Play("xiangji01_new");
            }
        }
        else if (xjdh_suiji == 2)
        {
            if (!xj.GetComponent<Animation>().IsPlaying("xiangji03_new"))
            {
                xj.GetComponent<Animation>().Play("xiangji03_new");
            }
        }
        else if (xjdh_suiji == 3 && !xj.GetComponent<Animation>().IsPlaying("xiangji03_new"))
        {
            xj.GetComponent<Animation>().Play("xiangji03_new");
        }
        // Past 1.34 seconds of qianci_new time the twelve objects are deactivated and the main and
        // figure clips run at 0.8 speed; both steps are repeated every frame while the time stays
        // past this point.
        if (fj.GetComponent<Animation>()["qianci_new"].time > 1.34f)
        {
            taldenix1.SetActive(value: false);
            taldenix2.SetActive(value: false);
            taldenix3.SetActive(value: false);
            taldenix4.SetActive(value: false);
            xlx1.SetActive(value: false);
            xlx2.SetActive(value: false);
            xlx3.SetActive(value: false);
            xlx4.SetActive(value: false);
            zlx1.SetActive(value: false);
            zlx2.SetActive(value: false);
            zlx3.SetActive(value: false);
            zlx4.SetActive(value: false);
            fj.GetComponent<Animation>()["qianci_new"].speed = 0.8f;
            taldenix1.GetComponent<Animation>()["qianci_jian"].speed = 0.8f;
            taldenix2.GetComponent<Animation>()["qianci_jian"].speed = 0.8f;
            taldenix3.GetComponent<Animation>()["qianci_jian"].speed = 0.8f;
            taldenix4.GetComponent<Animation>()["qianci_jian"].speed = 0.8f;
            xlx1.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            xlx2.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            xlx3.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            xlx4.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            zlx1.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            zlx2.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            zlx3.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            zlx4.GetComponent<Animation>()["qianci_jian_new"].speed = 0.8f;
            // Past 3 seconds the camera clips drop to 0.01 speed while qianci_new keeps its 0.8,
            // so the camera clips barely advance for the rest of the run; between 1.34 and 3 they
            // match 0.8.
            if (fj.GetComponent<Animation>()["qianci_new"].time > 3f)
            {
                xj.GetComponent<Animation>()["xiangji01_new"].speed = 0.01f;
                xj.GetComponent<Animation>()["xiangji02_new"].speed = 0.01f;
                xj.GetComponent<Animation>()["xiangji03_new"].speed = 0.01f;
            }
            else
            {
                xj.GetComponent<Animation>()["xiangji01_new"].speed = 0.8f;
                xj.GetComponent<Animation>()["xiangji02_new"].speed = 0.8f;
                xj.GetComponent<Animation>()["xiangji03_new"].speed = 0.8f;
            }
        }
        else
        {
            // Below 1.34 every clip plays at speed 1; since times are rewound to 0 at the end,
            // this branch also undoes the slowdown on the first frame of the next run.
            xj.GetComponent<Animation>()["xiangji01_new"].speed = 1f;
            xj.GetComponent<Animation>()["xiangji02_new"].speed = 1f;
            xj.GetComponent<Animation>()["xiangji03_new"].speed = 1f;
            fj.GetComponent<Animation>()["qianci_new"].speed = 1f;
            taldenix1.GetComponent<Animation>()["qianci_jian"].speed = 1f;
            taldenix2.GetComponent<Animation>()["qianci_jian"].speed = 1f;
            taldenix3.GetComponent<Animation>()["qianci_jian"].speed = 1f;
            taldenix4.GetComponent<Animation>()["qianci_jian"].speed = 1f;
            xlx1.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
            xlx2.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
            xlx3.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
            xlx4.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
            zlx1.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
            zlx2.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
            zlx3.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
            zlx4.GetComponent<Animation>()["qianci_jian_new"].speed = 1f;
        }
        // The run ends 0.6 seconds plus fps.ccyanchi before the end of qianci_new. For example,
        // with a clip length of 4 and ccyanchi of 0.2 it ends on the first frame where time
        // exceeds 3.2; with ccyanchi 0 it ends past 3.4.
        if (fj.GetComponent<Animation>()["qianci_new"].time > fj.GetComponent<Animation>()["qianci_new"].length - 0.6f - fps.ccyanchi)
        {
            // The main camera goes back to a fixed local pose, its depth of field is turned off,
            // and its far clip plane is restored from farcam. Like the other branch, this branch
            // checks that DepthOfField exists before using it.
            maincamera.transform.localPosition = new Vector3(0f, 0.06f, 0f);
            maincamera.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            if ((bool)maincamera.GetComponent<DepthOfField>())
            {
                maincamera.GetComponent<DepthOfField>().enabled = false;
            }
            maincamera.GetComponent<Camera>().farClipPlane = farcam;
            // fj_caozuo is set to run with jitingpd reset to 0, then gets back the position and
            // rotation stored in oldpos and oldrot.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0f;
            fj_caozuo.transform.position = oldpos;
            fj_caozuo.transform.eulerAngles = oldrot;
            // Every clip time is rewound to 0 so the next activation starts from the beginning; at
            // time 0 the speed branch above restores speed 1 on that next frame.
            fj.GetComponent<Animation>()["qianci_new"].time = 0f;
            taldenix1.GetComponent<Animation>()["qianci_jian"].time = 0f;
            taldenix2.GetComponent<Animation>()["qianci_jian"].time = 0f;
            taldenix3.GetComponent<Animation>()["qianci_jian"].time = 0f;
            taldenix4.GetComponent<Animation>()["qianci_jian"].time = 0f;
            xj.GetComponent<Animation>()["xiangji01_new"].time = 0f;
            xj.GetComponent<Animation>()["xiangji02_new"].time = 0f;
            xj.GetComponent<Animation>()["xiangji03_new"].time = 0f;
            xlx1.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            xlx2.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            xlx3.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            xlx4.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            zlx1.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            zlx2.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            zlx3.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            zlx4.GetComponent<Animation>()["qianci_jian_new"].time = 0f;
            // Values below 3 increase by one and 3 or more wrap to 1, so successive runs cycle 1,
            // 2, 3, 1 unless a wall check overrides the value.
            if (xjdh_suiji < 3)
            {
                xjdh_suiji++;
            }
            else
            {
                xjdh_suiji = 1;
            }
            // Clearing jiancepd lets the next activation run the wall raycasts again;
            // zhuangtai.QTEpd is cleared before this object deactivates itself.
            jiancepd = false;
            zhuangtai.QTEpd = false;
            base.gameObject.SetActive(value: false);
        }
        else
        {
            // targetxj is placed 5.5 units along its own forward and 1.5 units down its own up
            // from qtecamera; those axes come from its rotation before the next line copies
            // qtecamera's, so once the rotations match it sits 5.5 ahead of and 1.5 below the
            // camera.
            targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
            targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
            // The field of view is set to 58 on every frame of the run.
            maincamera.GetComponent<Camera>().fieldOfView = 58f;
            if ((bool)maincamera.GetComponent<DepthOfField>())
            {
                // The focal transform is read from qtecamera's DepthOfField each frame, so that
                // component must exist there whenever the main camera has one.
                maincamera.GetComponent<DepthOfField>().enabled = true;
                maincamera.GetComponent<DepthOfField>().focalTransform = qtecamera.GetComponent<DepthOfField>().focalTransform;
            }
            // fj_caozuo is kept 100 units below oldpos and its xialuotime is zeroed every frame
            // until the end branch returns it.
            fj_caozuo.transform.position = oldpos - new Vector3(0f, 100f, 0f);
            fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0f;
        }
        // In three windows of qianci_new time this object moves backward along its local z: 1 unit
        // per second between 0.4 and 0.6, 2 between 1.1 and 1.4, 1 between 1.5 and 1.65. Translate
        // uses real frame time while the windows use clip time, so after the 0.8 slowdown at 1.34
        // a window lasts longer; 1.5 to 1.65 takes about 0.19 seconds and gives about 0.19 units.
        if (fj.GetComponent<Animation>()["qianci_new"].time > 0.4f && fj.GetComponent<Animation>()["qianci_new"].time < 0.6f)
        {
            base.gameObject.transform.Translate(new Vector3(0f, 0f, (0f - Time.deltaTime) * 1f));
        }
        else if (fj.GetComponent<Animation>()["qianci_new"].time > 1.1f && fj.GetComponent<Animation>()["qianci_new"].time < 1.4f)
        {
            // From 1.1 to 1.34 at speed 1 this covers about 0.48 units, and from 1.34 to 1.4 at
            // speed 0.8 about 0.15 more, roughly 0.63 for the window.
            base.gameObject.transform.Translate(new Vector3(0f, 0f, (0f - Time.deltaTime) * 2f));
        }
        else if (fj.GetComponent<Animation>()["qianci_new"].time > 1.5f && fj.GetComponent<Animation>()["qianci_new"].time < 1.65f)
        {
            base.gameObject.transform.Translate(new Vector3(0f, 0f, (0f - Time.deltaTime) * 1f));
        }
    }
}
