/*
 * Runs a one-shot cutscene: while the object is active it drives the "qiankan_dajian02" clip on a
 * lead object and twelve actors, plays one of three camera clips, steers a camera target and the
 * main camera's effects, and keeps the player object out of sight. The first Update does no
 * playback. It swaps in replacement skin prefabs from the static zhuangtai fields when mod mode is
 * on, then deactivates the object, so each later activation starts the sequence. The clip time of
 * fj's "qiankan_dajian02" is the only clock: it gates actor hiding, slowdown, the backward steps
 * of this object and the final restore. On finishing it rewinds every clip, restores the player's
 * pose and the camera settings, advances the camera clip choice, clears zhuangtai.QTEpd and
 * deactivates itself again.
 */
using UnityEngine;
using InControl;

public partial class powu_dajianqianci2 : MonoBehaviour
{

    /// <summary>
    /// Lead object whose Animation state "qiankan_dajian02" is the sequence clock. Its time is read
    /// for every threshold below, and its speed and time are changed together with the same clip on
    /// all twelve actors.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// The taldenix1 to taldenix4 actors each need an Animation holding "qiankan_dajian02". Their
    /// visible models are replaced when a taldenix skin prefab is set.
    /// </summary>
    public GameObject taldenix1;
    public GameObject taldenix2;
    public GameObject taldenix3;
    public GameObject taldenix4;

    /// <summary>
    /// The xlx1 to xlx4 actors follow the same rules as the taldenix group: they need the same
    /// clip, and their models are replaced when pifuxlx is set.
    /// </summary>
    public GameObject xlx1;
    public GameObject xlx2;
    public GameObject xlx3;
    public GameObject xlx4;

    /// <summary>
    /// The zlx1 to zlx4 actors follow the same rules, with pifuzlx as their skin prefab.
    /// </summary>
    public GameObject zlx1;
    public GameObject zlx2;
    public GameObject zlx3;
    public GameObject zlx4;

    /// <summary>
    /// Needs an Animation holding "xiangji01", "xiangji02" and "xiangji03". xjdh_suiji decides
    /// which one plays during a run.
    /// </summary>
    public GameObject xj;
    /// <summary>
    /// Overwritten in Start with Camera.main's GameObject, so any inspector value is discarded.
    /// </summary>
    public GameObject maincamera;
    /// <summary>
    /// Assigned in Start by a name lookup. It is repositioned every playing frame relative to
    /// qtecamera.
    /// </summary>
    public GameObject targetxj;
    /// <summary>
    /// Supplies the position and rotation copied onto targetxj. When the main camera has a
    /// DepthOfField, its focal transform is read from this object's DepthOfField, so one is
    /// expected here in that case.
    /// </summary>
    public GameObject qtecamera;
    /// <summary>
    /// Far clip plane written back to the main camera when the sequence finishes. This script never
    /// assigns it.
    /// </summary>
    public float farcam;
    /// <summary>
    /// Player object with PersonAnimation_nan1. While playing it is held idle and kept 100 units
    /// below oldpos. At the finish it is set to run and put back at oldpos and oldrot.
    /// </summary>
    public GameObject fj_caozuo;

    /// <summary>
    /// Skin prefab for the xlx actors. It is private and not serialized, so it stays null unless
    /// zhuangtai.mod copies a prefab in, and null skips the xlx replacement.
    /// </summary>
    private GameObject pifuxlx;
    /// <summary>
    /// The four clones of pifuxlx, one per xlx actor. The first one being non-null marks the xlx
    /// replacement as done.
    /// </summary>
    private GameObject pifuxlxobj;
    private GameObject pifuxlxobj2;
    private GameObject pifuxlxobj3;
    private GameObject pifuxlxobj4;

    /// <summary>
    /// Skin prefab for the zlx actors, taken from zhuangtai.mod_zlx_pifu in mod mode, with one
    /// clone per zlx actor below.
    /// </summary>
    private GameObject pifuzlx;
    private GameObject pifuzlxobj;
    private GameObject pifuzlxobj2;
    private GameObject pifuzlxobj3;
    private GameObject pifuzlxobj4;

    /// <summary>
    /// Skin prefab for the taldenix actors, taken from zhuangtai.mod_taldenix_pifu in mod mode,
    /// with one clone per taldenix actor below.
    /// </summary>
    private GameObject pifuxmy;
    private GameObject pifuxmyobj;
    private GameObject pifuxmyobj2;
    private GameObject pifuxmyobj3;
    private GameObject pifuxmyobj4;

    /// <summary>
    /// Zero only until the first Update, then 1 for the component's lifetime. It separates the
    /// one-time skin setup from playback.
    /// </summary>
    private int numcc;
    /// <summary>
    /// Selects camera clip 1, 2 or 3. It starts at 1 and steps by one at each finish, wrapping 3
    /// back to 1, so runs play 01, 02, 03, 01 and so on.
    /// </summary>
    private int xjdh_suiji = 1;
    /// <summary>
    /// Pose the player is restored to. While playing, the player is parked at oldpos minus 100 on
    /// y, so both values need to hold the player's pose before the object is activated.
    /// </summary>
    public Vector3 oldpos, oldrot;

    // Use this for initialization
    void Start()
    {
        // Start runs once per component, not once per activation, so these three steps happen only
        // on the first enable.
        maincamera = Camera.main.gameObject;
        // A one-time shift of 2 units against its own forward axis. The timed steps in Update move
        // the object further along the same axis, and nothing here moves it back.
        gameObject.transform.position -= transform.forward * 2f;
        // GameObject.Find searches by name once. The result is reused for every run.
        targetxj = GameObject.Find("target");
    }

    // Update is called once per frame
    void Update()
    {
        // The first Update takes this branch and never plays the sequence. Setting numcc first
        // keeps the branch from running again.
        if (numcc == 0)
        {
            numcc = 1;

            // Skin prefabs come only from zhuangtai in mod mode. Otherwise all three stay null,
            // the three blocks below are skipped, and the original models stay visible.
            if (zhuangtai.mod)
            {
                pifuxlx = zhuangtai.mod_xlx_pifu;
                pifuzlx = zhuangtai.mod_zlx_pifu;
                pifuxmy = zhuangtai.mod_taldenix_pifu;
            }

            // For each xlx actor: hide its renderers, clone the skin, tag the clone and its Bip01
            // bone with Person_muou_xg, copy the actor's layer, and seat the clone under the
            // actor. The null check on the first clone stops a second set of clones being made.
            if (pifuxlx && pifuxlxobj == null)
            {
                // Each renderer is hidden by deactivating its GameObject rather than disabling the
                // component, so child objects under it go dark too. GetComponentsInChildren skips
                // objects that are already inactive.
                SkinnedMeshRenderer[] skinrenders = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                MeshRenderer[] render = xlx1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                // The clone is activated explicitly, so it is live even if the prefab asset is
                // stored inactive.
                pifuxlxobj = Instantiate(pifuxlx);
                pifuxlxobj.SetActive(true);
                // The root marker gets zhu = true and points at the actor it replaces. The Bip01
                // marker below gets zhu = false and jiagenjiedian = true, with the same actor.
                pifuxlxobj.AddComponent<Person_muou_xg>();
                pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
                // GetComponentsInChildren<Transform> includes the clone's root. Every object in
                // the clone therefore takes the actor's layer and is culled and lit by layer the
                // same way as the model it replaces.
                Transform[] trs = pifuxlxobj.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = xlx1.layer;
                    // This is an exact name match. Every transform named "Bip01" gets its own
                    // marker, and a skin without one gets no bone marker.
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = xlx1;
                    }
                }

                // Assigning parent keeps the world pose. The local position, rotation and scale
                // are therefore forced to identity afterwards, so the clone sits exactly on the
                // actor's origin; setting them before parenting would not do this.
                pifuxlxobj.transform.parent = xlx1.transform;
                pifuxlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj.transform.localScale = new Vector3(1f, 1f, 1f);

                // The same replacement for the second xlx actor, reusing the arrays declared
                // above.
                skinrenders = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = xlx2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuxlxobj2 = Instantiate(pifuxlx);
                pifuxlxobj2.SetActive(true);
                pifuxlxobj2.AddComponent<Person_muou_xg>();
                pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
                trs = pifuxlxobj2.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = xlx2.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = xlx2;
                    }
                }

                pifuxlxobj2.transform.parent = xlx2.transform;
                pifuxlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);

                // Same replacement for the third xlx actor.
                skinrenders = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = xlx3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuxlxobj3 = Instantiate(pifuxlx);
                pifuxlxobj3.SetActive(true);
                pifuxlxobj3.AddComponent<Person_muou_xg>();
                pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
                trs = pifuxlxobj3.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = xlx3.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = xlx3;
                    }
                }

                pifuxlxobj3.transform.parent = xlx3.transform;
                pifuxlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);

                // Same replacement for the fourth xlx actor.
                skinrenders = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = xlx4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuxlxobj4 = Instantiate(pifuxlx);
                pifuxlxobj4.SetActive(true);
                pifuxlxobj4.AddComponent<Person_muou_xg>();
                pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
                trs = pifuxlxobj4.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = xlx4.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = xlx4;
                    }
                }

                pifuxlxobj4.transform.parent = xlx4.transform;
                pifuxlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            // The zlx actors go through the identical replacement with pifuzlx. The first zlx
            // clone guards against running it twice.
            if (pifuzlx && pifuzlxobj == null)
            {
                SkinnedMeshRenderer[] skinrenders = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                MeshRenderer[] render = zlx1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuzlxobj = Instantiate(pifuzlx);
                pifuzlxobj.SetActive(true);
                pifuzlxobj.AddComponent<Person_muou_xg>();
                pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
                Transform[] trs = pifuzlxobj.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = zlx1.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = zlx1;
                    }
                }

                pifuzlxobj.transform.parent = zlx1.transform;
                pifuzlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj.transform.localScale = new Vector3(1f, 1f, 1f);

                // Same replacement for the second zlx actor.
                skinrenders = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = zlx2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuzlxobj2 = Instantiate(pifuzlx);
                pifuzlxobj2.SetActive(true);
                pifuzlxobj2.AddComponent<Person_muou_xg>();
                pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
                trs = pifuzlxobj2.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = zlx2.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = zlx2;
                    }
                }

                pifuzlxobj2.transform.parent = zlx2.transform;
                pifuzlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);

                skinrenders = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = zlx3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuzlxobj3 = Instantiate(pifuzlx);
                pifuzlxobj3.SetActive(true);
                pifuzlxobj3.AddComponent<Person_muou_xg>();
                pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
                trs = pifuzlxobj3.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = zlx3.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = zlx3;
                    }
                }

                pifuzlxobj3.transform.parent = zlx3.transform;
                pifuzlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);

                // Same replacement for the fourth zlx actor.
                skinrenders = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = zlx4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuzlxobj4 = Instantiate(pifuzlx);
                pifuzlxobj4.SetActive(true);
                pifuzlxobj4.AddComponent<Person_muou_xg>();
                pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
                trs = pifuzlxobj4.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = zlx4.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = zlx4;
                    }
                }

                pifuzlxobj4.transform.parent = zlx4.transform;
                pifuzlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuzlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuzlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            // Same replacement as the block above, applied to the taldenix actors.
            if (pifuxmy && pifuxmyobj == null)
            {
                SkinnedMeshRenderer[] skinrenders = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                MeshRenderer[] render = taldenix1.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuxmyobj = Instantiate(pifuxmy);
                pifuxmyobj.SetActive(true);
                pifuxmyobj.AddComponent<Person_muou_xg>();
                pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
                Transform[] trs = pifuxmyobj.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = taldenix1.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
                    }
                }

                pifuxmyobj.transform.parent = taldenix1.transform;
                pifuxmyobj.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj.transform.localScale = new Vector3(1f, 1f, 1f);

                skinrenders = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = taldenix2.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuxmyobj2 = Instantiate(pifuxmy);
                pifuxmyobj2.SetActive(true);
                pifuxmyobj2.AddComponent<Person_muou_xg>();
                pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
                trs = pifuxmyobj2.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = taldenix2.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
                    }
                }

                pifuxmyobj2.transform.parent = taldenix2.transform;
                pifuxmyobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj2.transform.localScale = new Vector3(1f, 1f, 1f);

                skinrenders = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = taldenix3.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuxmyobj3 = Instantiate(pifuxmy);
                pifuxmyobj3.SetActive(true);
                pifuxmyobj3.AddComponent<Person_muou_xg>();
                pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
                trs = pifuxmyobj3.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = taldenix3.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
                    }
                }

                pifuxmyobj3.transform.parent = taldenix3.transform;
                pifuxmyobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj3.transform.localScale = new Vector3(1f, 1f, 1f);

                skinrenders = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
                for (int i = 0; i < skinrenders.Length; i++)
                {
                    skinrenders[i].gameObject.SetActive(false);
                }

                render = taldenix4.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < render.Length; i++)
                {
                    render[i].gameObject.SetActive(false);
                }

                pifuxmyobj4 = Instantiate(pifuxmy);
                pifuxmyobj4.SetActive(true);
                pifuxmyobj4.AddComponent<Person_muou_xg>();
                pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
                pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
                trs = pifuxmyobj4.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trs.Length; i++)
                {
                    trs[i].gameObject.layer = taldenix4.layer;
                    if (trs[i].name == "Bip01")
                    {
                        trs[i].gameObject.AddComponent<Person_muou_xg>();
                        trs[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                        trs[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
                    }
                }

                pifuxmyobj4.transform.parent = taldenix4.transform;
                pifuxmyobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
                pifuxmyobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                pifuxmyobj4.transform.localScale = new Vector3(1f, 1f, 1f);
            }

            // Deactivating ends the setup frame. Because numcc is already 1, the next activation
            // goes straight to playback, and the return keeps playback from running this frame.
            gameObject.SetActive(false);
            return;
        }

        // Written every playing frame, so the player stays idle whatever else sets its state
        // meanwhile.
        fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

        // Play is called only when the chosen clip is not already playing, so it is not restarted
        // every frame.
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

        // Past 1.7 s of clip time, the actors are hidden and all clips run at 0.8. This is applied
        // every frame, so the rate holds until the finish. Before 1.7 s, every frame forces 1
        // instead, which clears any 0.8 left from the previous run.
        if (fj.GetComponent<Animation>()["qiankan_dajian02"].time > 1.7f)
        {
            // The taldenix, xlx and zlx actors are hidden from this point on. Their speeds are still
            // set, and those speeds take effect on the next activation.
            taldenix1.SetActive(false);
            taldenix2.SetActive(false);
            taldenix3.SetActive(false);
            taldenix4.SetActive(false);

            // fj stays active and keeps playing at 0.8. Each real second then advances 0.8 s of
            // clip, so 1 s of remaining clip takes 1.25 s.
            fj.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            taldenix1.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            taldenix2.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            taldenix3.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            taldenix4.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            xj.GetComponent<Animation>()["xiangji01"].speed = 0.8f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 0.8f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 0.8f;

            xlx1.SetActive(false);
            xlx1.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            xlx2.SetActive(false);
            xlx2.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            xlx3.SetActive(false);
            xlx3.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            xlx4.SetActive(false);
            xlx4.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;

            zlx1.SetActive(false);
            zlx1.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            zlx2.SetActive(false);
            zlx2.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            zlx3.SetActive(false);
            zlx3.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
            zlx4.SetActive(false);
            zlx4.GetComponent<Animation>()["qiankan_dajian02"].speed = 0.8f;
        }
        else
        {
            // Normal rate for every clip before the slowdown point, reapplied each frame.
            fj.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            taldenix1.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            taldenix2.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            taldenix3.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            taldenix4.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            xj.GetComponent<Animation>()["xiangji01"].speed = 1f;
            xj.GetComponent<Animation>()["xiangji02"].speed = 1f;
            xj.GetComponent<Animation>()["xiangji03"].speed = 1f;

            xlx1.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            xlx2.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            xlx3.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            xlx4.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;

            zlx1.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            zlx2.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            zlx3.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
            zlx4.GetComponent<Animation>()["qiankan_dajian02"].speed = 1f;
        }

        // The finish threshold lies 0.1 s plus fps.ccyanchi before the clip's end. For example,
        // with a length of 3.0 and ccyanchi of 0.2, the first frame with time above 2.7 finishes
        // the run.
        if (fj.GetComponent<Animation>()["qiankan_dajian02"].time > fj.GetComponent<Animation>()["qiankan_dajian02"].length - 0.1f - fps.ccyanchi)
        {
            // Puts the main camera back at a fixed local offset of 0.06 on y with zero local
            // rotation under its parent.
            maincamera.transform.localPosition = new Vector3(0f, 0.06f, 0f);
            maincamera.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            // Like the playing branch, this line tests whether the component exists before
            // turning depth of field off.
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
            // Restores the far clip plane from farcam. The FOV set while playing is left as it is.
            maincamera.GetComponent<Camera>().farClipPlane = farcam;

            // Hands the player back to the run state and zeroes jitingpd before its pose is
            // restored.
            fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
            fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0f;

            // Undoes the 100-unit drop applied every playing frame.
            fj_caozuo.transform.position = oldpos;
            fj_caozuo.transform.eulerAngles = oldrot;

            // Rewinding every clip to 0 makes the next activation start from the beginning. It
            // also keeps the time-window moves at the end of Update inactive for the rest of this
            // frame, since 0 is not above 0.
            fj.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            taldenix1.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            taldenix2.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            taldenix3.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            taldenix4.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            xj.GetComponent<Animation>()["xiangji01"].time = 0f;
            xj.GetComponent<Animation>()["xiangji02"].time = 0f;
            xj.GetComponent<Animation>()["xiangji03"].time = 0f;

            xlx1.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            xlx2.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            xlx3.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            xlx4.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;

            zlx1.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            zlx2.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            zlx3.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;
            zlx4.GetComponent<Animation>()["qiankan_dajian02"].time = 0f;

            // Cycles the camera clip: 1 becomes 2, 2 becomes 3, and 3 wraps to 1.
            if (xjdh_suiji < 3)
            {
                xjdh_suiji += 1;
            }
            else
            {
                xjdh_suiji = 1;
            }

            // Clears the shared zhuangtai.QTEpd flag as the run ends.
            zhuangtai.QTEpd = false;

            // SetActive(false) does not stop this method. The rest of Update still runs this
            // frame, with all clip times already at 0.
            gameObject.SetActive(false);
        }
        else
        {
            // This uses targetxj's forward and up before the next line copies qtecamera's
            // rotation, so the offset follows last frame's orientation. Once the two match, the
            // target sits 5.5 units ahead of and 1.5 units below qtecamera. Swapping the two lines
            // would use the current camera axes instead.
            targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
            targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
            // A fixed 45-degree field of view, applied every playing frame.
            maincamera.GetComponent<Camera>().fieldOfView = 45f;
            // Depth of field is touched only when the main camera has the component. Its focal
            // transform is copied from qtecamera's every frame, so changes on qtecamera follow at
            // once.
            if (maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
            {
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
                maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform = qtecamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform;
            }
            // Keeps the player 100 units below its saved pose every frame so it stays out of the
            // shot. Its xialuotime is reset to 0 each frame too.
            fj_caozuo.transform.position = oldpos - new Vector3(0f, 100f, 0f);
            fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0f;
        }

        // There are three clip-time windows, with exclusive bounds, in which this object steps
        // backward along its local z at 11.5, 18.8 and 10.8 units per second. At rate 1 that is
        // about 0.1 × 11.5 ≈ 1.15, 0.15 × 18.8 ≈ 2.82 and 0.1 × 10.8 ≈ 1.08 units, about 5.05 in
        // total. The exact distance depends on how frames fall at the window edges.
        if (fj.GetComponent<Animation>()["qiankan_dajian02"].time > 0f && fj.GetComponent<Animation>()["qiankan_dajian02"].time < 0.1f)
        {
            gameObject.transform.Translate(new Vector3(0f, 0f, -Time.deltaTime * 11.5f));
        }
        else if (fj.GetComponent<Animation>()["qiankan_dajian02"].time > 0.45f && fj.GetComponent<Animation>()["qiankan_dajian02"].time < 0.6f)
        {
            // The middle window is the longest and fastest step, 0.45 to 0.6 s of clip time.
            gameObject.transform.Translate(new Vector3(0f, 0f, -Time.deltaTime * 18.8f));
        }
        else if (fj.GetComponent<Animation>()["qiankan_dajian02"].time > 1.2f && fj.GetComponent<Animation>()["qiankan_dajian02"].time < 1.3f)
        {
            // The last step, 1.2 to 1.3 s, ends before the 1.7 s slowdown, so all three windows
            // play at rate 1.
            gameObject.transform.Translate(new Vector3(0f, 0f, -Time.deltaTime * 10.8f));
        }
    }

}
