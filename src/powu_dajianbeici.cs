/*
 * Runs a timed cutscene each time its GameObject is activated, after a one-time setup on the very
 * first Update. That setup, when zhuangtai.mod is set, hides the meshes of up to twelve actors,
 * puts an instantiated skin copy under each one, and then deactivates the object. On each later
 * activation, Update casts wall rays once from fj to choose one of three camera clips on xj, and
 * then each frame plays that clip, keeps every clip's speed in step, and poses targetxj and the
 * main camera from qtecamera. The time of fj's beici_dajian clip drives everything: after 1.8
 * seconds the actors are hidden and every clip slows to 0.9, and near the clip's end the camera
 * and fj_caozuo are restored, every clip time is zeroed, the camera choice advances and the object
 * switches itself off. Members of zhuangtai and fps are read or written here, and oldpos and
 * oldrot must hold fj_caozuo's pose before activation.
 */
using System;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public partial class powu_dajianbeici : MonoBehaviour
{
	public GameObject fj;

	/// <summary>
	/// First of the four taldenix actors. Each needs an Animation with a beici_dajian clip, gets a
	/// skin copy when pifuxmy is set, and is deactivated once fj's clip passes 1.8 seconds.
	/// </summary>
	public GameObject taldenix1;

	public GameObject taldenix2;

	public GameObject taldenix3;

	public GameObject taldenix4;

	/// <summary>
	/// First of the four xlx actors, handled like the taldenix ones but with the pifuxlx prefab.
	/// </summary>
	public GameObject xlx1;

	public GameObject xlx2;

	public GameObject xlx3;

	public GameObject xlx4;

	/// <summary>
	/// First of the four zlx actors, handled like the taldenix ones but with the pifuzlx prefab.
	/// </summary>
	public GameObject zlx1;

	public GameObject zlx2;

	public GameObject zlx3;

	public GameObject zlx4;

	public GameObject xj;

	/// <summary>
	/// Start replaces any Inspector value with Camera.main's GameObject. At the cutscene end this
	/// object gets a fixed local pose and farcam as its far clip plane.
	/// </summary>
	public GameObject maincamera;

	/// <summary>
	/// Start replaces this with the object found by the name target. Each cutscene frame it is
	/// placed in front of and below qtecamera and given qtecamera's rotation.
	/// </summary>
	public GameObject targetxj;

	/// <summary>
	/// Source of the pose for targetxj and of the focalTransform copied into the main camera's
	/// DepthOfField, so it needs a DepthOfField component whenever the main camera has one.
	/// </summary>
	public GameObject qtecamera;

	/// <summary>
	/// Far clip plane distance written to the main camera when the cutscene ends; nothing else in
	/// this class sets the plane.
	/// </summary>
	public float farcam;

	/// <summary>
	/// Must carry PersonAnimation_nan1. While the cutscene plays it is held in idle and parked
	/// below oldpos, and at the end it is set to run and put back at oldpos and oldrot.
	/// </summary>
	public GameObject fj_caozuo;

	/// <summary>
	/// Skin prefab for the xlx actors, read from zhuangtai.mod_xlx_pifu. The four fields after it
	/// hold the copies made from it, one per actor.
	/// </summary>
	private GameObject pifuxlx;

	private GameObject pifuxlxobj;

	private GameObject pifuxlxobj2;

	private GameObject pifuxlxobj3;

	private GameObject pifuxlxobj4;

	/// <summary>
	/// Skin prefab for the zlx actors, read from zhuangtai.mod_zlx_pifu, with its four copies in
	/// the following fields.
	/// </summary>
	private GameObject pifuzlx;

	private GameObject pifuzlxobj;

	private GameObject pifuzlxobj2;

	private GameObject pifuzlxobj3;

	private GameObject pifuzlxobj4;

	/// <summary>
	/// Skin prefab for the taldenix actors, read from zhuangtai.mod_taldenix_pifu, with its four
	/// copies in the following fields.
	/// </summary>
	private GameObject pifuxmy;

	private GameObject pifuxmyobj;

	private GameObject pifuxmyobj2;

	private GameObject pifuxmyobj3;

	private GameObject pifuxmyobj4;

	/// <summary>
	/// Set once the wall rays have been cast for the current activation.
	/// </summary>
	private bool jiancepd;

	/// <summary>
	/// Shared by both wall raycasts, and read only inside the condition that filled it.
	/// </summary>
	private RaycastHit hit;

	/// <summary>
	/// Zero until the first Update, which does the skin setup and sets it to 1. Nothing resets it,
	/// so the setup runs once per component instance.
	/// </summary>
	private int numcc;

	/// <summary>
	/// Picks camera clip xiangji01, xiangji02 or xiangji03 for the values 1 to 3. It advances 1, 2,
	/// 3, then back to 1 after each finished cutscene. The wall check can override it, and the
	/// override carries into the next cycle: for example, 2 with a wall behind becomes 3, and then
	/// 1 after that cutscene.
	/// </summary>
	private int xjdh_suiji = 1;
	/// <summary>
	/// The end of the cutscene returns fj_caozuo to this pose, and every cutscene frame parks it
	/// 100 units below oldpos, so both must be set before the object is activated.
	/// </summary>
	public Vector3 oldpos, oldrot;

	private void Start()
	{
		// Start runs before the first Update, so both lookups are ready for the setup frame and
		// for every cutscene frame. GameObject.Find finds only active objects and returns null
		// when none is named target.
		maincamera = Camera.main.gameObject;
		targetxj = GameObject.Find("target");
	}

	private void Update()
	{
		// The first Update takes this branch instead of playing the cutscene. It swaps the skins
		// and then switches the object off, so the cutscene only starts on a later activation.
		if (numcc == 0)
		{
			numcc = 1;
			// Without zhuangtai.mod the three prefab fields stay null and all three guards below
			// skip. The prefabs are read only on this one frame, so later changes in zhuangtai are
			// not picked up.
			if (zhuangtai.mod)
			{
				pifuxlx = zhuangtai.mod_xlx_pifu;
				pifuzlx = zhuangtai.mod_zlx_pifu;
				pifuxmy = zhuangtai.mod_taldenix_pifu;
			}
			// Unity's bool conversion is false for a null or destroyed object. The null check on
			// the first copy keeps the group from being instantiated twice.
			if ((bool)pifuxlx && pifuxlxobj == null)
			{
				// Deactivating each GameObject under the actor that holds a SkinnedMeshRenderer or
				// MeshRenderer hides the actor's own meshes. GetComponentsInChildren skips
				// inactive children by default, so meshes that are already hidden are left as they
				// are.
				SkinnedMeshRenderer[] componentsInChildren = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer in componentsInChildren)
				{
					skinnedMeshRenderer.gameObject.SetActive(value: false);
				}
				MeshRenderer[] componentsInChildren2 = xlx1.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer in componentsInChildren2)
				{
					meshRenderer.gameObject.SetActive(value: false);
				}
				// Every actor gets its own Instantiate of the same prefab. SetActive(true) shows
				// the copy even if the prefab asset was saved inactive.
				pifuxlxobj = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj.SetActive(value: true);
				// The copy's root gets a Person_muou_xg with zhu true and person set to its actor.
				// A node named Bip01 below it gets a second one with zhu false and jiagenjiedian
				// true, pointing at the same actor.
				pifuxlxobj.AddComponent<Person_muou_xg>();
				pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
				// GetComponentsInChildren includes the root, so the copy and all its descendants
				// take the actor's layer and match the same layer masks. If several nodes are
				// named Bip01, each one gets a component.
				Transform[] componentsInChildren3 = pifuxlxobj.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren3.Length; j++)
				{
					componentsInChildren3[j].gameObject.layer = xlx1.layer;
					if (componentsInChildren3[j].name == "Bip01")
					{
						componentsInChildren3[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().person = xlx1;
					}
				}
				// Setting parent keeps the world pose, so the local position, rotation and scale
				// are reset afterwards to lay the copy exactly on the actor's origin.
				pifuxlxobj.transform.parent = xlx1.transform;
				pifuxlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
				// The same steps repeat for xlx2 and reuse the arrays; xlx3 and xlx4 follow in the
				// same way.
				componentsInChildren = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer2 in componentsInChildren)
				{
					skinnedMeshRenderer2.gameObject.SetActive(value: false);
				}
				componentsInChildren2 = xlx2.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer2 in componentsInChildren2)
				{
					meshRenderer2.gameObject.SetActive(value: false);
				}
				pifuxlxobj2 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj2.SetActive(value: true);
				pifuxlxobj2.AddComponent<Person_muou_xg>();
				pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
				componentsInChildren3 = pifuxlxobj2.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren3.Length; j++)
				{
					componentsInChildren3[j].gameObject.layer = xlx2.layer;
					if (componentsInChildren3[j].name == "Bip01")
					{
						componentsInChildren3[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().person = xlx2;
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
				foreach (MeshRenderer meshRenderer3 in componentsInChildren2)
				{
					meshRenderer3.gameObject.SetActive(value: false);
				}
				pifuxlxobj3 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj3.SetActive(value: true);
				pifuxlxobj3.AddComponent<Person_muou_xg>();
				pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
				componentsInChildren3 = pifuxlxobj3.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren3.Length; j++)
				{
					componentsInChildren3[j].gameObject.layer = xlx3.layer;
					if (componentsInChildren3[j].name == "Bip01")
					{
						componentsInChildren3[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().person = xlx3;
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
				foreach (MeshRenderer meshRenderer4 in componentsInChildren2)
				{
					meshRenderer4.gameObject.SetActive(value: false);
				}
				pifuxlxobj4 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj4.SetActive(value: true);
				pifuxlxobj4.AddComponent<Person_muou_xg>();
				pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
				componentsInChildren3 = pifuxlxobj4.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren3.Length; j++)
				{
					componentsInChildren3[j].gameObject.layer = xlx4.layer;
					if (componentsInChildren3[j].name == "Bip01")
					{
						componentsInChildren3[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[j].gameObject.GetComponent<Person_muou_xg>().person = xlx4;
					}
				}
				pifuxlxobj4.transform.parent = xlx4.transform;
				pifuxlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// Same guard and steps for the four zlx actors with the pifuzlx prefab.
			if ((bool)pifuzlx && pifuzlxobj == null)
			{
				SkinnedMeshRenderer[] componentsInChildren4 = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer5 in componentsInChildren4)
				{
					skinnedMeshRenderer5.gameObject.SetActive(value: false);
				}
				MeshRenderer[] componentsInChildren5 = zlx1.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer5 in componentsInChildren5)
				{
					meshRenderer5.gameObject.SetActive(value: false);
				}
				pifuzlxobj = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj.SetActive(value: true);
				pifuzlxobj.AddComponent<Person_muou_xg>();
				pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
				Transform[] componentsInChildren6 = pifuzlxobj.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren6.Length; j++)
				{
					componentsInChildren6[j].gameObject.layer = zlx1.layer;
					if (componentsInChildren6[j].name == "Bip01")
					{
						componentsInChildren6[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().person = zlx1;
					}
				}
				pifuzlxobj.transform.parent = zlx1.transform;
				pifuzlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren4 = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer6 in componentsInChildren4)
				{
					skinnedMeshRenderer6.gameObject.SetActive(value: false);
				}
				componentsInChildren5 = zlx2.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer6 in componentsInChildren5)
				{
					meshRenderer6.gameObject.SetActive(value: false);
				}
				pifuzlxobj2 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj2.SetActive(value: true);
				pifuzlxobj2.AddComponent<Person_muou_xg>();
				pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
				componentsInChildren6 = pifuzlxobj2.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren6.Length; j++)
				{
					componentsInChildren6[j].gameObject.layer = zlx2.layer;
					if (componentsInChildren6[j].name == "Bip01")
					{
						componentsInChildren6[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().person = zlx2;
					}
				}
				pifuzlxobj2.transform.parent = zlx2.transform;
				pifuzlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren4 = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer7 in componentsInChildren4)
				{
					skinnedMeshRenderer7.gameObject.SetActive(value: false);
				}
				componentsInChildren5 = zlx3.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer7 in componentsInChildren5)
				{
					meshRenderer7.gameObject.SetActive(value: false);
				}
				pifuzlxobj3 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj3.SetActive(value: true);
				pifuzlxobj3.AddComponent<Person_muou_xg>();
				pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
				componentsInChildren6 = pifuzlxobj3.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren6.Length; j++)
				{
					componentsInChildren6[j].gameObject.layer = zlx3.layer;
					if (componentsInChildren6[j].name == "Bip01")
					{
						componentsInChildren6[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().person = zlx3;
					}
				}
				pifuzlxobj3.transform.parent = zlx3.transform;
				pifuzlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren4 = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer8 in componentsInChildren4)
				{
					skinnedMeshRenderer8.gameObject.SetActive(value: false);
				}
				componentsInChildren5 = zlx4.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer8 in componentsInChildren5)
				{
					meshRenderer8.gameObject.SetActive(value: false);
				}
				pifuzlxobj4 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj4.SetActive(value: true);
				pifuzlxobj4.AddComponent<Person_muou_xg>();
				pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
				componentsInChildren6 = pifuzlxobj4.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren6.Length; j++)
				{
					componentsInChildren6[j].gameObject.layer = zlx4.layer;
					if (componentsInChildren6[j].name == "Bip01")
					{
						componentsInChildren6[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren6[j].gameObject.GetComponent<Person_muou_xg>().person = zlx4;
					}
				}
				pifuzlxobj4.transform.parent = zlx4.transform;
				pifuzlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// This group has the same guard and steps again, for the taldenix actors.
			if ((bool)pifuxmy && pifuxmyobj == null)
			{
				SkinnedMeshRenderer[] componentsInChildren7 = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer9 in componentsInChildren7)
				{
					skinnedMeshRenderer9.gameObject.SetActive(value: false);
				}
				MeshRenderer[] componentsInChildren8 = taldenix1.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer9 in componentsInChildren8)
				{
					meshRenderer9.gameObject.SetActive(value: false);
				}
				pifuxmyobj = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj.SetActive(value: true);
				pifuxmyobj.AddComponent<Person_muou_xg>();
				pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
				Transform[] componentsInChildren9 = pifuxmyobj.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren9.Length; j++)
				{
					componentsInChildren9[j].gameObject.layer = taldenix1.layer;
					if (componentsInChildren9[j].name == "Bip01")
					{
						componentsInChildren9[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
					}
				}
				pifuxmyobj.transform.parent = taldenix1.transform;
				pifuxmyobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren7 = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer10 in componentsInChildren7)
				{
					skinnedMeshRenderer10.gameObject.SetActive(value: false);
				}
				componentsInChildren8 = taldenix2.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer10 in componentsInChildren8)
				{
					meshRenderer10.gameObject.SetActive(value: false);
				}
				pifuxmyobj2 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj2.SetActive(value: true);
				pifuxmyobj2.AddComponent<Person_muou_xg>();
				pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
				componentsInChildren9 = pifuxmyobj2.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren9.Length; j++)
				{
					componentsInChildren9[j].gameObject.layer = taldenix2.layer;
					if (componentsInChildren9[j].name == "Bip01")
					{
						componentsInChildren9[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
					}
				}
				pifuxmyobj2.transform.parent = taldenix2.transform;
				pifuxmyobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren7 = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer11 in componentsInChildren7)
				{
					skinnedMeshRenderer11.gameObject.SetActive(value: false);
				}
				componentsInChildren8 = taldenix3.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer11 in componentsInChildren8)
				{
					meshRenderer11.gameObject.SetActive(value: false);
				}
				pifuxmyobj3 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj3.SetActive(value: true);
				pifuxmyobj3.AddComponent<Person_muou_xg>();
				pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
				componentsInChildren9 = pifuxmyobj3.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren9.Length; j++)
				{
					componentsInChildren9[j].gameObject.layer = taldenix3.layer;
					if (componentsInChildren9[j].name == "Bip01")
					{
						componentsInChildren9[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
					}
				}
				pifuxmyobj3.transform.parent = taldenix3.transform;
				pifuxmyobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren7 = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer skinnedMeshRenderer12 in componentsInChildren7)
				{
					skinnedMeshRenderer12.gameObject.SetActive(value: false);
				}
				componentsInChildren8 = taldenix4.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer meshRenderer12 in componentsInChildren8)
				{
					meshRenderer12.gameObject.SetActive(value: false);
				}
				pifuxmyobj4 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj4.SetActive(value: true);
				pifuxmyobj4.AddComponent<Person_muou_xg>();
				pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
				componentsInChildren9 = pifuxmyobj4.GetComponentsInChildren<Transform>();
				for (int j = 0; j < componentsInChildren9.Length; j++)
				{
					componentsInChildren9[j].gameObject.layer = taldenix4.layer;
					if (componentsInChildren9[j].name == "Bip01")
					{
						componentsInChildren9[j].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren9[j].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
					}
				}
				pifuxmyobj4.transform.parent = taldenix4.transform;
				pifuxmyobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// Setup ends by switching the object off and returning, so this frame plays no
			// cutscene. Because numcc is now 1, every later Update goes to the cutscene code.
			base.gameObject.SetActive(value: false);
			return;
		}
		// Holds fj_caozuo in idle every cutscene frame, overriding any state set elsewhere between
		// frames.
		fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		// The wall check runs only once per activation. jiancepd is cleared at the cutscene end,
		// so each later activation checks the walls again.
		if (!jiancepd)
		{
			jiancepd = true;
			// Both rays run 6 units from fj's position, one raised 1.5 units and cast along fj's
			// back, the other raised 2 units and cast along fj's forward axis. A hit counts only
			// if it is outside layers 8, 12, 13, 14 and 30 and not on an object named xiangjiCube.
			if (Physics.Raycast(fj.transform.position + new Vector3(0f, 1.5f, 0f), fj.transform.forward * -1f, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
			{
				Debug.Log("背后有墙");
				// A wall behind moves choice 1 or 2 to clip 3, and the forward check then moves 3
				// back to 1. With walls on both sides a 1 becomes 3 and then 1 again, so clip 1
				// plays. A starting 3 with only a wall behind stays 3.
				if (xjdh_suiji == 1 || xjdh_suiji == 2)
				{
					xjdh_suiji = 3;
				}
			}
			if (Physics.Raycast(fj.transform.position + new Vector3(0f, 2f, 0f), fj.transform.forward * 1f, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
			{
				Debug.Log("身前有墙");
				if (xjdh_suiji == 3)
				{
					xjdh_suiji = 1;
				}
			}
		}
		// Play is called only when the chosen clip is not already playing, so calling this every
		// frame does not restart it.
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
		// After 1.8 seconds of fj's clip, all twelve actors are deactivated and every clip,
		// including the three on xj, runs at speed 0.9, reassigned each frame. Before that point
		// each speed is held at 1, which also undoes the 0.9 left from the previous run.
		if (fj.GetComponent<Animation>()["beici_dajian"].time > 1.8f)
		{
			taldenix1.SetActive(value: false);
			taldenix2.SetActive(value: false);
			taldenix3.SetActive(value: false);
			taldenix4.SetActive(value: false);
			fj.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			taldenix1.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			taldenix2.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			taldenix3.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			taldenix4.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			xj.GetComponent<Animation>()["xiangji01"].speed = 0.9f;
			xj.GetComponent<Animation>()["xiangji02"].speed = 0.9f;
			xj.GetComponent<Animation>()["xiangji03"].speed = 0.9f;
			xlx1.SetActive(value: false);
			xlx1.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			xlx2.SetActive(value: false);
			xlx2.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			xlx3.SetActive(value: false);
			xlx3.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			xlx4.SetActive(value: false);
			xlx4.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			zlx1.SetActive(value: false);
			zlx1.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			zlx2.SetActive(value: false);
			zlx2.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			zlx3.SetActive(value: false);
			zlx3.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
			zlx4.SetActive(value: false);
			zlx4.GetComponent<Animation>()["beici_dajian"].speed = 0.9f;
		}
		else
		{
			fj.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			taldenix1.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			taldenix2.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			taldenix3.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			taldenix4.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			xj.GetComponent<Animation>()["xiangji01"].speed = 1f;
			xj.GetComponent<Animation>()["xiangji02"].speed = 1f;
			xj.GetComponent<Animation>()["xiangji03"].speed = 1f;
			xlx1.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			xlx2.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			xlx3.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			xlx4.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			zlx1.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			zlx2.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			zlx3.GetComponent<Animation>()["beici_dajian"].speed = 1f;
			zlx4.GetComponent<Animation>()["beici_dajian"].speed = 1f;
		}
		// The cutscene ends a little before the clip does: with a 5-second clip and fps.ccyanchi
		// at 0.2, this branch runs once the time passes 4.7. Until then the else branch poses the
		// camera each frame.
		if (fj.GetComponent<Animation>()["beici_dajian"].time > fj.GetComponent<Animation>()["beici_dajian"].length - 0.1f - fps.ccyanchi)
		{
			// Puts the main camera back to a fixed local pose, turns off its DepthOfField if it
			// has one, and restores farcam as the far clip plane.
			maincamera.transform.localPosition = new Vector3(0f, 0.06f, 0f);
			maincamera.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
			if ((bool)maincamera.GetComponent<DepthOfField>()) maincamera.GetComponent<DepthOfField>().enabled = false;
			maincamera.GetComponent<Camera>().farClipPlane = farcam;
			// fj_caozuo goes back to running, its jitingpd is zeroed, and it is moved from its
			// parked spot back to oldpos and oldrot.
			fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
			fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0f;
			fj_caozuo.transform.position = oldpos;
			fj_caozuo.transform.eulerAngles = oldrot;
			// Zeroing every clip time lets the next activation start all clips from the beginning,
			// and keeps the 1.8-second and end checks from firing on its first frame.
			fj.GetComponent<Animation>()["beici_dajian"].time = 0f;
			taldenix1.GetComponent<Animation>()["beici_dajian"].time = 0f;
			taldenix2.GetComponent<Animation>()["beici_dajian"].time = 0f;
			taldenix3.GetComponent<Animation>()["beici_dajian"].time = 0f;
			taldenix4.GetComponent<Animation>()["beici_dajian"].time = 0f;
			xj.GetComponent<Animation>()["xiangji01"].time = 0f;
			xj.GetComponent<Animation>()["xiangji02"].time = 0f;
			xj.GetComponent<Animation>()["xiangji03"].time = 0f;
			xlx1.GetComponent<Animation>()["beici_dajian"].time = 0f;
			xlx2.GetComponent<Animation>()["beici_dajian"].time = 0f;
			xlx3.GetComponent<Animation>()["beici_dajian"].time = 0f;
			xlx4.GetComponent<Animation>()["beici_dajian"].time = 0f;
			zlx1.GetComponent<Animation>()["beici_dajian"].time = 0f;
			zlx2.GetComponent<Animation>()["beici_dajian"].time = 0f;
			zlx3.GetComponent<Animation>()["beici_dajian"].time = 0f;
			zlx4.GetComponent<Animation>()["beici_dajian"].time = 0f;
			// Advances the camera choice for the next run: 1 to 2, 2 to 3, and 3 to 1.
			if (xjdh_suiji < 3)
			{
				xjdh_suiji++;
			}
			else
			{
				xjdh_suiji = 1;
			}
			// After clearing zhuangtai.QTEpd the object switches itself off, and the cutscene runs
			// again only when other code reactivates it.
			zhuangtai.QTEpd = false;
			jiancepd = false;
			base.gameObject.SetActive(value: false);
		}
		else
		{
			// Places targetxj 5.5 units along its forward axis and 1.5 units down its up axis from
			// qtecamera, using its axes as they stand before the next line copies qtecamera's
			// rotation. For example, with qtecamera at (0, 2, 0) and both objects upright and
			// facing +z, targetxj lands at (0, 0.5, 5.5).
			targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
			targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
			// The field of view is set to 45 every frame, and the end branch leaves it at that
			// value.
			maincamera.GetComponent<Camera>().fieldOfView = 45f;
			// DepthOfField is changed only when the main camera has one, and its focus target is
			// copied from qtecamera's DepthOfField every frame.
			if ((bool)maincamera.GetComponent<DepthOfField>())
			{
				maincamera.GetComponent<DepthOfField>().enabled = true;
				maincamera.GetComponent<DepthOfField>().focalTransform = qtecamera.GetComponent<DepthOfField>().focalTransform;
			}
			// fj_caozuo is held 100 units below oldpos, with its xialuotime zeroed, for as long as
			// the cutscene runs; the end branch then returns it to oldpos.
			fj_caozuo.transform.position = oldpos - new Vector3(0f, 100f, 0f);
			fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0f;
		}
	}
}
