/*
 * Plays a scripted finishing move. On its first Update it optionally swaps skin prefabs onto
 * twelve models, then deactivates itself; after that, each time it is active it drives a timed
 * camera and character sequence. Each play begins with two short raycasts from fj, which can
 * choose which of three camera clips on xj to use. While fj's zhongjie_qian1 clip runs, its
 * playback time picks a speed band. That speed is applied to the clip, the three camera clips and
 * every model's qian1 clip so they stay in step. Near the end of the clip the camera, the
 * character pose and all clip times are reset, the flags are cleared and the object deactivates
 * itself.
 */
using UnityEngine;

public partial class powu_fangliqianci1 : MonoBehaviour
{
	/// <summary>
	/// Public object fields are assigned in the Inspector. The twelve taldenix/xlx/zlx models are
	/// handled the same way in every phase below, so a model added to one block must be added to
	/// all of them.
	/// </summary>
	public GameObject fj;
	public GameObject taldenix1;
	public GameObject taldenix2;
	public GameObject taldenix3;
	public GameObject taldenix4;
	public GameObject xlx1;
	public GameObject xlx2;
	public GameObject xlx3;
	public GameObject xlx4;
	public GameObject zlx1;
	public GameObject zlx2;
	public GameObject zlx3;
	public GameObject zlx4;
	/// <summary>
	/// Holds the Animation with the camera clips xiangji01, xiangji02 and xiangji03; only the clip
	/// selected by xjdh_suiji is started, but all three get the same speed and time writes.
	/// </summary>
	public GameObject xj;
	/// <summary>
	/// Replaced in Start by the object of Camera.main, so any value set in the Inspector is
	/// discarded.
	/// </summary>
	public GameObject maincamera;
	/// <summary>
	/// Replaced in Start by GameObject.Find("target"); if no active object has that name, Find
	/// returns null and the per-frame placement in Update throws.
	/// </summary>
	public GameObject targetxj;
	/// <summary>
	/// Its position, rotation and DepthOfField focal transform are copied every frame while the
	/// move runs. When the main camera has DepthOfField, this object must carry one too, because
	/// its focalTransform is read without a check.
	/// </summary>
	public GameObject qtecamera;
	/// <summary>
	/// Public and not assigned in this class; its value is written back to the main camera's far
	/// clip plane when the move ends.
	/// </summary>
	public float farcam;
	/// <summary>
	/// The object carrying PersonAnimation_nan1. It is held in idle and moved 100 units below
	/// oldpos during the move, then set to run and returned to oldpos and oldrot at the end.
	/// </summary>
	public GameObject fj_caozuo;
	/// <summary>
	/// Skin prefabs are read from zhuangtai only when zhuangtai.mod is true; a null prefab leaves
	/// its group of four models with their own renderers.
	/// </summary>
	private GameObject pifuxlx;
	/// <summary>
	/// Instantiated skin copies, one per model. The first copy of each group doubles as the guard
	/// that keeps that group from being swapped twice.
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
	/// Set on the first frame of the move and cleared at its end, so the wall check runs once per
	/// play.
	/// </summary>
	private bool jiancepd;

	/// <summary>
	/// Shared by both wall raycasts, so after the second cast it holds that cast's result, not the
	/// first.
	/// </summary>
	private RaycastHit hit;

	/// <summary>
	/// Selects the camera clip: 1 plays xiangji01, 2 plays xiangji02, 3 plays xiangji03. It starts
	/// at 1, advances after every play, and the wall checks can overwrite it at the start of the
	/// next play.
	/// </summary>
	private int xjdh_suiji = 1;
	/// <summary>
	/// Zero until the first Update has run the skin setup; it is set to 1 before anything else, so
	/// setup is never repeated.
	/// </summary>
	private int numcc;
	/// <summary>
	/// Only read in this class. They must hold fj_caozuo's world position and Euler angles from
	/// before the move, because the character is parked relative to oldpos and restored to both at
	/// the end.
	/// </summary>
	public Vector3 oldpos, oldrot;

	/// <summary>
	/// Runs once before the first Update, so maincamera and targetxj are already set when Update
	/// reaches the sequence code.
	/// </summary>
	private void Start()
	{
		maincamera = Camera.main.gameObject;
		targetxj = GameObject.Find("target");
	}

	/// <summary>
	/// Works in two modes. The first call does one-time skin setup and deactivates the object.
	/// Every later call advances the sequence by one frame until the end test in the final branch
	/// turns the object off again.
	/// </summary>
	private void Update()
	{
		// One-time setup block. It returns after deactivating the object, so none of the sequence
		// code runs on this frame.
		if (numcc == 0)
		{
			numcc = 1;
			// With mod off, the three skin fields stay null, so all three swap blocks below are
			// skipped and only the deactivation happens.
			if (zhuangtai.mod)
			{
				pifuxlx = zhuangtai.mod_xlx_pifu;
				pifuzlx = zhuangtai.mod_zlx_pifu;
				pifuxmy = zhuangtai.mod_taldenix_pifu;
			}
			// The bool cast of a Unity object is false for null or destroyed objects. The block
			// runs only when an xlx skin prefab exists and no copy has been made yet.
			if ((bool)pifuxlx && pifuxlxobj == null)
			{
				// Deactivates every GameObject under xlx1 that carries a SkinnedMeshRenderer or
				// MeshRenderer. Only the skin copy added below stays visible, while xlx1 itself
				// keeps its Animation.
				SkinnedMeshRenderer[] componentsInChildren = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				MeshRenderer[] componentsInChildren2 = xlx1.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				// A fresh copy is made from the prefab for each model; the four models never share
				// one instance.
				pifuxlxobj = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj.SetActive(value: true);
				// The copy's root gets Person_muou_xg with zhu true and person pointing at the
				// model it dresses.
				pifuxlxobj.AddComponent<Person_muou_xg>();
				pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
				// Every transform in the copy is moved to the model's layer, so cameras and
				// raycasts that filter by layer treat the skin like the model.
				Transform[] componentsInChildren3 = pifuxlxobj.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = xlx1.layer;
					// Only a transform named exactly Bip01 gets the second Person_muou_xg, with
					// zhu false and jiagenjiedian true. A skin whose bone root has another name
					// gets no bone component.
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = xlx1;
					}
				}
				// The parent is set first, then local position, rotation and scale are reset. The
				// copy therefore sits on the model's origin at unit scale, whatever transform the
				// prefab had.
				pifuxlxobj.transform.parent = xlx1.transform;
				pifuxlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
				// Repeats the same hide, instantiate, tag, layer and parent steps for xlx2, xlx3
				// and xlx4, each with its own copy.
				componentsInChildren = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = xlx2.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuxlxobj2 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj2.SetActive(value: true);
				pifuxlxobj2.AddComponent<Person_muou_xg>();
				pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
				componentsInChildren3 = pifuxlxobj2.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = xlx2.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = xlx2;
					}
				}
				pifuxlxobj2.transform.parent = xlx2.transform;
				pifuxlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = xlx3.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuxlxobj3 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj3.SetActive(value: true);
				pifuxlxobj3.AddComponent<Person_muou_xg>();
				pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
				componentsInChildren3 = pifuxlxobj3.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = xlx3.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = xlx3;
					}
				}
				pifuxlxobj3.transform.parent = xlx3.transform;
				pifuxlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = xlx4.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuxlxobj4 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj4.SetActive(value: true);
				pifuxlxobj4.AddComponent<Person_muou_xg>();
				pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
				componentsInChildren3 = pifuxlxobj4.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = xlx4.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = xlx4;
					}
				}
				pifuxlxobj4.transform.parent = xlx4.transform;
				pifuxlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// Same swap for the four zlx models using the zlx skin. It is guarded by pifuzlxobj,
			// so it runs independently of the xlx block.
			if ((bool)pifuzlx && pifuzlxobj == null)
			{
				SkinnedMeshRenderer[] componentsInChildren = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				MeshRenderer[] componentsInChildren2 = zlx1.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuzlxobj = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj.SetActive(value: true);
				pifuzlxobj.AddComponent<Person_muou_xg>();
				pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
				Transform[] componentsInChildren3 = pifuzlxobj.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = zlx1.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = zlx1;
					}
				}
				pifuzlxobj.transform.parent = zlx1.transform;
				pifuzlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = zlx2.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuzlxobj2 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj2.SetActive(value: true);
				pifuzlxobj2.AddComponent<Person_muou_xg>();
				pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
				componentsInChildren3 = pifuzlxobj2.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = zlx2.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = zlx2;
					}
				}
				pifuzlxobj2.transform.parent = zlx2.transform;
				pifuzlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = zlx3.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuzlxobj3 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj3.SetActive(value: true);
				pifuzlxobj3.AddComponent<Person_muou_xg>();
				pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
				componentsInChildren3 = pifuzlxobj3.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = zlx3.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = zlx3;
					}
				}
				pifuzlxobj3.transform.parent = zlx3.transform;
				pifuzlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = zlx4.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuzlxobj4 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj4.SetActive(value: true);
				pifuzlxobj4.AddComponent<Person_muou_xg>();
				pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
				componentsInChildren3 = pifuzlxobj4.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = zlx4.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = zlx4;
					}
				}
				pifuzlxobj4.transform.parent = zlx4.transform;
				pifuzlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// Identical swap for the taldenix models using the taldenix skin.
			if ((bool)pifuxmy && pifuxmyobj == null)
			{
				SkinnedMeshRenderer[] componentsInChildren = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				MeshRenderer[] componentsInChildren2 = taldenix1.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuxmyobj = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj.SetActive(value: true);
				pifuxmyobj.AddComponent<Person_muou_xg>();
				pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
				Transform[] componentsInChildren3 = pifuxmyobj.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = taldenix1.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
					}
				}
				pifuxmyobj.transform.parent = taldenix1.transform;
				pifuxmyobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = taldenix2.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuxmyobj2 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj2.SetActive(value: true);
				pifuxmyobj2.AddComponent<Person_muou_xg>();
				pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
				componentsInChildren3 = pifuxmyobj2.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = taldenix2.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
					}
				}
				pifuxmyobj2.transform.parent = taldenix2.transform;
				pifuxmyobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = taldenix3.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuxmyobj3 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj3.SetActive(value: true);
				pifuxmyobj3.AddComponent<Person_muou_xg>();
				pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
				componentsInChildren3 = pifuxmyobj3.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = taldenix3.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
					}
				}
				pifuxmyobj3.transform.parent = taldenix3.transform;
				pifuxmyobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int i = 0; i < componentsInChildren.Length; i++)
				{
					componentsInChildren[i].gameObject.SetActive(value: false);
				}
				componentsInChildren2 = taldenix4.GetComponentsInChildren<MeshRenderer>();
				for (int i = 0; i < componentsInChildren2.Length; i++)
				{
					componentsInChildren2[i].gameObject.SetActive(value: false);
				}
				pifuxmyobj4 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj4.SetActive(value: true);
				pifuxmyobj4.AddComponent<Person_muou_xg>();
				pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
				componentsInChildren3 = pifuxmyobj4.GetComponentsInChildren<Transform>();
				for (int i = 0; i < componentsInChildren3.Length; i++)
				{
					componentsInChildren3[i].gameObject.layer = taldenix4.layer;
					if (componentsInChildren3[i].name == "Bip01")
					{
						componentsInChildren3[i].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[i].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
					}
				}
				pifuxmyobj4.transform.parent = taldenix4.transform;
				pifuxmyobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// The object goes inactive right after setup; Update does nothing more until the
			// object is activated again.
			base.gameObject.SetActive(value: false);
			return;
		}
		// Runs once per play. The existing flag is reset only in the end branch, so a play cut
		// short before that branch keeps the old camera choice.
		if (!jiancepd)
		{
			jiancepd = true;
			// Casts 6 units straight behind fj from 1.5 units above its pivot. Hits on layers 8,
			// 12, 13, 14 and 30 or on an object named xiangjiCube are ignored, so only other
			// geometry selects clip 2.
			if (Physics.Raycast(fj.transform.position + new Vector3(0f, 1.5f, 0f), fj.transform.forward * -1f, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
			{
				Debug.Log("背后有墙");
				xjdh_suiji = 2;
			}
			// Casts 6 units ahead from 2 units up with the same filters. Because it runs after the
			// back check, a wall in front wins: walls on both sides leave xjdh_suiji at 1.
			if (Physics.Raycast(fj.transform.position + new Vector3(0f, 2f, 0f), fj.transform.forward * 1f, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
			{
				Debug.Log("身前有墙");
				xjdh_suiji = 1;
			}
		}
		// Written every frame, so other code that changes the state during the move is overridden
		// until the end branch sets run.
		fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		// The IsPlaying guard means Play is only issued when the chosen clip is not already
		// running, instead of being called again on every frame.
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
		else if (xjdh_suiji == 3 && !xj.GetComponent<Animation>().IsPlaying("xiangji03"))
		{
			xj.GetComponent<Animation>().Play("xiangji03");
		}
		// Picks a speed band from fj's clip time, checked in this order: above 3.45 gives 0.6,
		// below 1.15 gives 1.1, from 1.15 up to 2.15 gives 1.15, and anything else gives 1.2. For
		// example, a time of 2.5 falls through to 1.2.
		if (fj.GetComponent<Animation>()["zhongjie_qian1"].time > 3.45f)
		{
			// Past 3.45 the twelve models are deactivated on every frame, while their qian1 speed
			// is still set so they resume in step when reactivated.
			taldenix1.SetActive(value: false);
			taldenix2.SetActive(value: false);
			taldenix3.SetActive(value: false);
			taldenix4.SetActive(value: false);
			fj.GetComponent<Animation>()["zhongjie_qian1"].speed = 0.6f;
			taldenix1.GetComponent<Animation>()["qian1"].speed = 0.6f;
			taldenix2.GetComponent<Animation>()["qian1"].speed = 0.6f;
			taldenix3.GetComponent<Animation>()["qian1"].speed = 0.6f;
			taldenix4.GetComponent<Animation>()["qian1"].speed = 0.6f;
			xj.GetComponent<Animation>()["xiangji01"].speed = 0.6f;
			xj.GetComponent<Animation>()["xiangji02"].speed = 0.6f;
			xj.GetComponent<Animation>()["xiangji03"].speed = 0.6f;
			xlx1.SetActive(value: false);
			xlx1.GetComponent<Animation>()["qian1"].speed = 0.6f;
			xlx2.SetActive(value: false);
			xlx2.GetComponent<Animation>()["qian1"].speed = 0.6f;
			xlx3.SetActive(value: false);
			xlx3.GetComponent<Animation>()["qian1"].speed = 0.6f;
			xlx4.SetActive(value: false);
			xlx4.GetComponent<Animation>()["qian1"].speed = 0.6f;
			zlx1.SetActive(value: false);
			zlx1.GetComponent<Animation>()["qian1"].speed = 0.6f;
			zlx2.SetActive(value: false);
			zlx2.GetComponent<Animation>()["qian1"].speed = 0.6f;
			zlx3.SetActive(value: false);
			zlx3.GetComponent<Animation>()["qian1"].speed = 0.6f;
			zlx4.SetActive(value: false);
			zlx4.GetComponent<Animation>()["qian1"].speed = 0.6f;
		}
		else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time < 1.15f)
		{
			// Opening band: the clips run 10 percent faster than normal. The same value goes to
			// every clip so the models and camera stay aligned with fj.
			fj.GetComponent<Animation>()["zhongjie_qian1"].speed = 1.1f;
			taldenix1.GetComponent<Animation>()["qian1"].speed = 1.1f;
			taldenix2.GetComponent<Animation>()["qian1"].speed = 1.1f;
			taldenix3.GetComponent<Animation>()["qian1"].speed = 1.1f;
			taldenix4.GetComponent<Animation>()["qian1"].speed = 1.1f;
			xj.GetComponent<Animation>()["xiangji01"].speed = 1.1f;
			xj.GetComponent<Animation>()["xiangji02"].speed = 1.1f;
			xj.GetComponent<Animation>()["xiangji03"].speed = 1.1f;
			xlx1.GetComponent<Animation>()["qian1"].speed = 1.1f;
			xlx2.GetComponent<Animation>()["qian1"].speed = 1.1f;
			xlx3.GetComponent<Animation>()["qian1"].speed = 1.1f;
			xlx4.GetComponent<Animation>()["qian1"].speed = 1.1f;
			zlx1.GetComponent<Animation>()["qian1"].speed = 1.1f;
			zlx2.GetComponent<Animation>()["qian1"].speed = 1.1f;
			zlx3.GetComponent<Animation>()["qian1"].speed = 1.1f;
			zlx4.GetComponent<Animation>()["qian1"].speed = 1.1f;
		}
		else if (fj.GetComponent<Animation>()["zhongjie_qian1"].time >= 1.15f && fj.GetComponent<Animation>()["zhongjie_qian1"].time < 2.15f)
		{
			// Middle band from 1.15 up to but not including 2.15. The lower bound repeats what the
			// earlier branch already excludes.
			fj.GetComponent<Animation>()["zhongjie_qian1"].speed = 1.15f;
			taldenix1.GetComponent<Animation>()["qian1"].speed = 1.15f;
			taldenix2.GetComponent<Animation>()["qian1"].speed = 1.15f;
			taldenix3.GetComponent<Animation>()["qian1"].speed = 1.15f;
			taldenix4.GetComponent<Animation>()["qian1"].speed = 1.15f;
			xj.GetComponent<Animation>()["xiangji01"].speed = 1.15f;
			xj.GetComponent<Animation>()["xiangji02"].speed = 1.15f;
			xj.GetComponent<Animation>()["xiangji03"].speed = 1.15f;
			xlx1.GetComponent<Animation>()["qian1"].speed = 1.15f;
			xlx2.GetComponent<Animation>()["qian1"].speed = 1.15f;
			xlx3.GetComponent<Animation>()["qian1"].speed = 1.15f;
			xlx4.GetComponent<Animation>()["qian1"].speed = 1.15f;
			zlx1.GetComponent<Animation>()["qian1"].speed = 1.15f;
			zlx2.GetComponent<Animation>()["qian1"].speed = 1.15f;
			zlx3.GetComponent<Animation>()["qian1"].speed = 1.15f;
			zlx4.GetComponent<Animation>()["qian1"].speed = 1.15f;
		}
		else
		{
			// Covers 2.15 through 3.45 inclusive. A time of exactly 3.45 fails the strict
			// greater-than test above and lands here at 1.2.
			fj.GetComponent<Animation>()["zhongjie_qian1"].speed = 1.2f;
			taldenix1.GetComponent<Animation>()["qian1"].speed = 1.2f;
			taldenix2.GetComponent<Animation>()["qian1"].speed = 1.2f;
			taldenix3.GetComponent<Animation>()["qian1"].speed = 1.2f;
			taldenix4.GetComponent<Animation>()["qian1"].speed = 1.2f;
			xj.GetComponent<Animation>()["xiangji01"].speed = 1.2f;
			xj.GetComponent<Animation>()["xiangji02"].speed = 1.2f;
			xj.GetComponent<Animation>()["xiangji03"].speed = 1.2f;
			xlx1.GetComponent<Animation>()["qian1"].speed = 1.2f;
			xlx2.GetComponent<Animation>()["qian1"].speed = 1.2f;
			xlx3.GetComponent<Animation>()["qian1"].speed = 1.2f;
			xlx4.GetComponent<Animation>()["qian1"].speed = 1.2f;
			zlx1.GetComponent<Animation>()["qian1"].speed = 1.2f;
			zlx2.GetComponent<Animation>()["qian1"].speed = 1.2f;
			zlx3.GetComponent<Animation>()["qian1"].speed = 1.2f;
			zlx4.GetComponent<Animation>()["qian1"].speed = 1.2f;
		}
		// The end test subtracts 0.1 and fps.ccyanchi from the clip length. For example, a 5
		// second clip with ccyanchi 0.2 ends once time exceeds 4.7, before the clip itself
		// finishes.
		if (fj.GetComponent<Animation>()["zhongjie_qian1"].time > fj.GetComponent<Animation>()["zhongjie_qian1"].length - 0.1f - fps.ccyanchi)
		{
			// Puts the main camera back at its fixed local offset, turns off depth of field when
			// present and restores the far clip plane saved in farcam.
			maincamera.transform.localPosition = new Vector3(0.13f, 0.06f, 0f);
			maincamera.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			if ((bool)maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
			{
				maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
			}
			maincamera.GetComponent<Camera>().farClipPlane = farcam;
			// Returns the character to run and zeroes jitingpd, which undoes the idle state forced
			// on every frame above.
			fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
			fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0f;
			// Restores the saved pose, undoing the 100 unit drop applied each frame in the else
			// branch.
			fj_caozuo.transform.position = oldpos;
			fj_caozuo.transform.eulerAngles = oldrot;
			// Rewinds all sixteen clips to zero, so the next activation starts from the beginning
			// and the speed bands begin again at 1.1.
			fj.GetComponent<Animation>()["zhongjie_qian1"].time = 0f;
			taldenix1.GetComponent<Animation>()["qian1"].time = 0f;
			taldenix2.GetComponent<Animation>()["qian1"].time = 0f;
			taldenix3.GetComponent<Animation>()["qian1"].time = 0f;
			taldenix4.GetComponent<Animation>()["qian1"].time = 0f;
			xj.GetComponent<Animation>()["xiangji01"].time = 0f;
			xj.GetComponent<Animation>()["xiangji02"].time = 0f;
			xj.GetComponent<Animation>()["xiangji03"].time = 0f;
			xlx1.GetComponent<Animation>()["qian1"].time = 0f;
			xlx2.GetComponent<Animation>()["qian1"].time = 0f;
			xlx3.GetComponent<Animation>()["qian1"].time = 0f;
			xlx4.GetComponent<Animation>()["qian1"].time = 0f;
			zlx1.GetComponent<Animation>()["qian1"].time = 0f;
			zlx2.GetComponent<Animation>()["qian1"].time = 0f;
			zlx3.GetComponent<Animation>()["qian1"].time = 0f;
			zlx4.GetComponent<Animation>()["qian1"].time = 0f;
			// Cycles the camera choice 1 to 2 to 3 and back to 1. For example, a play that used
			// clip 3 leaves 1 for the next play unless a wall check overrides it.
			if (xjdh_suiji < 3)
			{
				xjdh_suiji++;
			}
			else
			{
				xjdh_suiji = 1;
			}
			// Clears zhuangtai.QTEpd, and clears jiancepd so the wall raycasts run again on the
			// next play.
			zhuangtai.QTEpd = false;
			jiancepd = false;
			// Deactivating here stops Update, so the reset above happens once per play.
			base.gameObject.SetActive(value: false);
		}
		else
		{
			// Places targetxj 5.5 units along its forward axis and 1.5 units below along its up
			// axis from qtecamera. These axes are read before the next line copies qtecamera's
			// rotation, so the offset follows the rotation set on the previous frame.
			targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
			targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
			// The field of view is forced to 40 every frame while the move runs.
			maincamera.GetComponent<Camera>().fieldOfView = 40f;
			if ((bool)maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>())
			{
				// Enables depth of field and focuses it on the same transform as qtecamera's
				// effect; this is skipped when the main camera has no DepthOfField.
				maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
				maincamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform = qtecamera.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().focalTransform;
			}
			// Parks the controlled character 100 units below its saved position on every frame,
			// measured from oldpos rather than its current position.
			fj_caozuo.transform.position = oldpos - new Vector3(0f, 100f, 0f);
			// Reset every frame, so any xialuotime that builds up on the parked character is
			// cleared until the move ends.
			fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0f;
		}
	}
}
