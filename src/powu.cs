/*
 * Runs a scripted sequence timed by the beici_new clip on fj, together with matching clips on
 * twelve other objects and three camera clips on xj. On its first Update it may replace the
 * visible meshes of three groups of four objects (xlx, zlx, taldenix) with instances of skin
 * prefabs read from zhuangtai, and then deactivates itself. On each later Update, which happens
 * only after the object is reactivated, it picks a camera clip using wall raycasts around fj and
 * sets clip speeds from beici_new's time. While the sequence runs, it parks fj_caozuo 100 units
 * below oldpos and copies qtecamera's depth-of-field focus onto the main camera. Near the end of
 * beici_new it restores the camera and fj_caozuo, rewinds every clip, advances the camera choice,
 * clears zhuangtai.QTEpd and deactivates again.
 */
using UnityEngine;

using System;


using UnityStandardAssets.ImageEffects;

public partial class powu : MonoBehaviour
{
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

	public GameObject xj;

	public GameObject maincamera;

	/// <summary>
	/// Found by name in Start and moved every frame of the sequence to sit ahead of qtecamera. If
	/// no object named "target" exists, this stays null.
	/// </summary>
	public GameObject targetxj;

	public GameObject qtecamera;

	/// <summary>
	/// Far clip plane written back to the main camera when the sequence finishes. The sequence
	/// itself never changes the far plane in this class, so this only puts back a known value.
	/// </summary>
	public float farcam;

	public GameObject fj_caozuo;

	public GameObject anshachufa2;

	/// <summary>
	/// Skin prefab for the xlx group, copied from zhuangtai.mod_xlx_pifu only when zhuangtai.mod is
	/// true. When it is null, the xlx objects keep their own meshes.
	/// </summary>
	private GameObject pifuxlx;

	/// <summary>
	/// The four pifuxlxobj fields hold the clones made for xlx1 to xlx4, in that order. The first
	/// one also acts as the "already swapped" marker for the group.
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
	/// True once the two wall raycasts have run for the current playthrough. It is reset at the end
	/// so that each playthrough probes again from fj's new pose.
	/// </summary>
	private bool jiancepd;

	/// <summary>
	/// Reused by both raycasts. The second cast overwrites the first, and only the tests inside
	/// each if statement read it.
	/// </summary>
	private RaycastHit hit;

	/// <summary>
	/// Zero until the one-time skin setup has run. After that it stays 1 for the component's life,
	/// so every later Update takes the sequence branch.
	/// </summary>
	private int numcc;

	/// <summary>
	/// Selects camera clip xiangji01_new, xiangji02_new or xiangji03_new (values 1, 2 or 3). It
	/// cycles 1→2→3→1 across playthroughs, and the wall raycasts can override it before a clip
	/// starts.
	/// </summary>
	private int xjdh_suiji = 1;
	/// <summary>
	/// Only read here: fj_caozuo is parked relative to oldpos during the sequence and restored to
	/// oldpos and oldrot at the end. Both must hold the intended pose before the object is
	/// activated.
	/// </summary>
	public Vector3 oldpos, oldrot;

	/// <summary>
	/// Grabs the main camera and the "target" object, and gives qtecamera a fixed local yaw of 270
	/// degrees. Any rotation assigned to qtecamera elsewhere before this point is replaced.
	/// </summary>
	private void Start()
	{
		maincamera = Camera.main.gameObject;
		qtecamera.transform.localEulerAngles = new Vector3(0f, 270f, 0f);
		targetxj = GameObject.Find("target");
	}

	/// <summary>
	/// Two modes, chosen by numcc. The first call does the one-time skin setup and switches the
	/// object off. Every later call advances the sequence by one frame until beici_new nearly ends.
	/// </summary>
	private void Update()
	{
		if (numcc == 0)
		{
			SkinnedMeshRenderer[] componentsInChildren;
			numcc = 1;
			// Without mod, the three pifu fields stay null, all three swap blocks below are
			// skipped, and only numcc and the deactivation take effect.
			if (zhuangtai.mod)
			{
				pifuxlx = zhuangtai.mod_xlx_pifu;
				pifuzlx = zhuangtai.mod_zlx_pifu;
				pifuxmy = zhuangtai.mod_taldenix_pifu;
			}
			// Casting a UnityEngine.Object to bool is false for null or destroyed objects, so a
			// missing prefab skips the group. Checking pifuxlxobj against null also stops a second
			// set of clones from being made.
			if ((bool)pifuxlx && pifuxlxobj == null)
			{
				// Hides the original look by deactivating every GameObject under xlx1 that carries
				// a SkinnedMeshRenderer, and then every one carrying a MeshRenderer.
				// GetComponentsInChildren skips inactive objects, so renderers already hidden are
				// left alone.
				componentsInChildren = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren2 = xlx1.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren2.Length; k++)
				{
					componentsInChildren2[k].gameObject.SetActive(false);
				}
				// The clone is activated explicitly in case the prefab was saved inactive. It is
				// then tagged as the main Person_muou_xg entry (zhu = true) linked back to xlx1.
				pifuxlxobj = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj.SetActive(true);
				pifuxlxobj.AddComponent<Person_muou_xg>();
				pifuxlxobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj.GetComponent<Person_muou_xg>().person = xlx1;
				// Every transform in the clone takes xlx1's layer so that cameras and raycasts
				// treat the skin like the body it replaces. Any node named exactly "Bip01" gets a
				// second Person_muou_xg with zhu false and jiagenjiedian true, also linked to
				// xlx1.
				Transform[] componentsInChildren3 = pifuxlxobj.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren3.Length; k++)
				{
					componentsInChildren3[k].gameObject.layer = xlx1.layer;
					if (componentsInChildren3[k].name == "Bip01")
					{
						componentsInChildren3[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().person = xlx1;
					}
				}
				// Parenting keeps the world pose, so local position and rotation are then zeroed
				// and scale set to one. After this the clone sits exactly on xlx1's origin and
				// follows its transform.
				pifuxlxobj.transform.parent = xlx1.transform;
				pifuxlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
				// The same hide, clone, tag, relayer and parent steps are repeated for xlx2, xlx3
				// and xlx4, each clone linked to its own object.
				componentsInChildren = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren4 = xlx2.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren4.Length; k++)
				{
					componentsInChildren4[k].gameObject.SetActive(false);
				}
				pifuxlxobj2 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj2.SetActive(true);
				pifuxlxobj2.AddComponent<Person_muou_xg>();
				pifuxlxobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj2.GetComponent<Person_muou_xg>().person = xlx2;
				componentsInChildren3 = pifuxlxobj2.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren3.Length; k++)
				{
					componentsInChildren3[k].gameObject.layer = xlx2.layer;
					if (componentsInChildren3[k].name == "Bip01")
					{
						componentsInChildren3[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().person = xlx2;
					}
				}
				pifuxlxobj2.transform.parent = xlx2.transform;
				pifuxlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren5 = xlx3.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren5.Length; k++)
				{
					componentsInChildren5[k].gameObject.SetActive(false);
				}
				pifuxlxobj3 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj3.SetActive(true);
				pifuxlxobj3.AddComponent<Person_muou_xg>();
				pifuxlxobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj3.GetComponent<Person_muou_xg>().person = xlx3;
				componentsInChildren3 = pifuxlxobj3.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren3.Length; k++)
				{
					componentsInChildren3[k].gameObject.layer = xlx3.layer;
					if (componentsInChildren3[k].name == "Bip01")
					{
						componentsInChildren3[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().person = xlx3;
					}
				}
				pifuxlxobj3.transform.parent = xlx3.transform;
				pifuxlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren6 = xlx4.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren6.Length; k++)
				{
					componentsInChildren6[k].gameObject.SetActive(false);
				}
				pifuxlxobj4 = UnityEngine.Object.Instantiate(pifuxlx);
				pifuxlxobj4.SetActive(true);
				pifuxlxobj4.AddComponent<Person_muou_xg>();
				pifuxlxobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuxlxobj4.GetComponent<Person_muou_xg>().person = xlx4;
				componentsInChildren3 = pifuxlxobj4.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren3.Length; k++)
				{
					componentsInChildren3[k].gameObject.layer = xlx4.layer;
					if (componentsInChildren3[k].name == "Bip01")
					{
						componentsInChildren3[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren3[k].gameObject.GetComponent<Person_muou_xg>().person = xlx4;
					}
				}
				pifuxlxobj4.transform.parent = xlx4.transform;
				pifuxlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// Same procedure for the zlx group, using zhuangtai.mod_zlx_pifu and zlx1 to zlx4. It
			// runs independently of whether the xlx group was swapped.
			if ((bool)pifuzlx && pifuzlxobj == null)
			{
				componentsInChildren = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren7 = zlx1.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren7.Length; k++)
				{
					componentsInChildren7[k].gameObject.SetActive(false);
				}
				pifuzlxobj = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj.SetActive(true);
				pifuzlxobj.AddComponent<Person_muou_xg>();
				pifuzlxobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj.GetComponent<Person_muou_xg>().person = zlx1;
				Transform[] componentsInChildren8 = pifuzlxobj.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren8.Length; k++)
				{
					componentsInChildren8[k].gameObject.layer = zlx1.layer;
					if (componentsInChildren8[k].name == "Bip01")
					{
						componentsInChildren8[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().person = zlx1;
					}
				}
				pifuzlxobj.transform.parent = zlx1.transform;
				pifuzlxobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren9 = zlx2.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren9.Length; k++)
				{
					componentsInChildren9[k].gameObject.SetActive(false);
				}
				pifuzlxobj2 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj2.SetActive(true);
				pifuzlxobj2.AddComponent<Person_muou_xg>();
				pifuzlxobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj2.GetComponent<Person_muou_xg>().person = zlx2;
				componentsInChildren8 = pifuzlxobj2.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren8.Length; k++)
				{
					componentsInChildren8[k].gameObject.layer = zlx2.layer;
					if (componentsInChildren8[k].name == "Bip01")
					{
						componentsInChildren8[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().person = zlx2;
					}
				}
				pifuzlxobj2.transform.parent = zlx2.transform;
				pifuzlxobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren10 = zlx3.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren10.Length; k++)
				{
					componentsInChildren10[k].gameObject.SetActive(false);
				}
				pifuzlxobj3 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj3.SetActive(true);
				pifuzlxobj3.AddComponent<Person_muou_xg>();
				pifuzlxobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj3.GetComponent<Person_muou_xg>().person = zlx3;
				componentsInChildren8 = pifuzlxobj3.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren8.Length; k++)
				{
					componentsInChildren8[k].gameObject.layer = zlx3.layer;
					if (componentsInChildren8[k].name == "Bip01")
					{
						componentsInChildren8[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().person = zlx3;
					}
				}
				pifuzlxobj3.transform.parent = zlx3.transform;
				pifuzlxobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren11 = zlx4.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren11.Length; k++)
				{
					componentsInChildren11[k].gameObject.SetActive(false);
				}
				pifuzlxobj4 = UnityEngine.Object.Instantiate(pifuzlx);
				pifuzlxobj4.SetActive(true);
				pifuzlxobj4.AddComponent<Person_muou_xg>();
				pifuzlxobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuzlxobj4.GetComponent<Person_muou_xg>().person = zlx4;
				componentsInChildren8 = pifuzlxobj4.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren8.Length; k++)
				{
					componentsInChildren8[k].gameObject.layer = zlx4.layer;
					if (componentsInChildren8[k].name == "Bip01")
					{
						componentsInChildren8[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren8[k].gameObject.GetComponent<Person_muou_xg>().person = zlx4;
					}
				}
				pifuzlxobj4.transform.parent = zlx4.transform;
				pifuzlxobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuzlxobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuzlxobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// Same procedure for the taldenix group, using the prefab read from
			// zhuangtai.mod_taldenix_pifu.
			if ((bool)pifuxmy && pifuxmyobj == null)
			{
				componentsInChildren = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren12 = taldenix1.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren12.Length; k++)
				{
					componentsInChildren12[k].gameObject.SetActive(false);
				}
				pifuxmyobj = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj.SetActive(true);
				pifuxmyobj.AddComponent<Person_muou_xg>();
				pifuxmyobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj.GetComponent<Person_muou_xg>().person = taldenix1;
				Transform[] componentsInChildren13 = pifuxmyobj.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren13.Length; k++)
				{
					componentsInChildren13[k].gameObject.layer = taldenix1.layer;
					if (componentsInChildren13[k].name == "Bip01")
					{
						componentsInChildren13[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().person = taldenix1;
					}
				}
				pifuxmyobj.transform.parent = taldenix1.transform;
				pifuxmyobj.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren14 = taldenix2.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren14.Length; k++)
				{
					componentsInChildren14[k].gameObject.SetActive(false);
				}
				pifuxmyobj2 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj2.SetActive(true);
				pifuxmyobj2.AddComponent<Person_muou_xg>();
				pifuxmyobj2.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj2.GetComponent<Person_muou_xg>().person = taldenix2;
				componentsInChildren13 = pifuxmyobj2.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren13.Length; k++)
				{
					componentsInChildren13[k].gameObject.layer = taldenix2.layer;
					if (componentsInChildren13[k].name == "Bip01")
					{
						componentsInChildren13[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().person = taldenix2;
					}
				}
				pifuxmyobj2.transform.parent = taldenix2.transform;
				pifuxmyobj2.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj2.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren15 = taldenix3.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren15.Length; k++)
				{
					componentsInChildren15[k].gameObject.SetActive(false);
				}
				pifuxmyobj3 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj3.SetActive(true);
				pifuxmyobj3.AddComponent<Person_muou_xg>();
				pifuxmyobj3.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj3.GetComponent<Person_muou_xg>().person = taldenix3;
				componentsInChildren13 = pifuxmyobj3.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren13.Length; k++)
				{
					componentsInChildren13[k].gameObject.layer = taldenix3.layer;
					if (componentsInChildren13[k].name == "Bip01")
					{
						componentsInChildren13[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().person = taldenix3;
					}
				}
				pifuxmyobj3.transform.parent = taldenix3.transform;
				pifuxmyobj3.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj3.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj3.transform.localScale = new Vector3(1f, 1f, 1f);
				componentsInChildren = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int k = 0; k < componentsInChildren.Length; k++)
				{
					componentsInChildren[k].GetComponent<Renderer>().gameObject.SetActive(false);
				}
				MeshRenderer[] componentsInChildren16 = taldenix4.GetComponentsInChildren<MeshRenderer>();
				for (int k = 0; k < componentsInChildren16.Length; k++)
				{
					componentsInChildren16[k].gameObject.SetActive(false);
				}
				pifuxmyobj4 = UnityEngine.Object.Instantiate(pifuxmy);
				pifuxmyobj4.SetActive(true);
				pifuxmyobj4.AddComponent<Person_muou_xg>();
				pifuxmyobj4.GetComponent<Person_muou_xg>().zhu = true;
				pifuxmyobj4.GetComponent<Person_muou_xg>().person = taldenix4;
				componentsInChildren13 = pifuxmyobj4.GetComponentsInChildren<Transform>();
				for (int k = 0; k < componentsInChildren13.Length; k++)
				{
					componentsInChildren13[k].gameObject.layer = taldenix4.layer;
					if (componentsInChildren13[k].name == "Bip01")
					{
						componentsInChildren13[k].gameObject.AddComponent<Person_muou_xg>();
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						componentsInChildren13[k].gameObject.GetComponent<Person_muou_xg>().person = taldenix4;
					}
				}
				pifuxmyobj4.transform.parent = taldenix4.transform;
				pifuxmyobj4.transform.localPosition = new Vector3(0f, 0f, 0f);
				pifuxmyobj4.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				pifuxmyobj4.transform.localScale = new Vector3(1f, 1f, 1f);
			}
			// Setup ends by switching this object off, so Update stops until something reactivates
			// it. The next call then takes the sequence branch because numcc is now 1.
			base.gameObject.SetActive(false);
		}
		else
		{
			// Forced to idle every frame of the sequence. On the final frame the end block below
			// sets it to run, which wins because it comes later in the same Update.
			fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			// The wall checks run once per playthrough, on its first frame, before any camera clip
			// is chosen below.
			if (!jiancepd)
			{
				jiancepd = true;
				// Casts 6 units straight behind fj from 1.5 units above its position. Hits on
				// layers 8, 12, 13, 14 or 30, or on an object named xiangjiCube, do not count.
				if (Physics.Raycast(fj.transform.position + new Vector3(0f, 1.5f, 0f), fj.transform.forward * -1f, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
				{
					Debug.Log("背后有墙");
					// A wall behind turns choice 1 or 2 into 3. For example, a pending choice of 2
					// with a wall behind plays xiangji03_new instead.
					if (xjdh_suiji == 1 || xjdh_suiji == 2)
					{
						xjdh_suiji = 3;
					}
				}
				// Casts 6 units ahead of fj from 2 units up, with the same exclusions. It runs
				// after the rear check, so when both sides are blocked a choice forced to 3 by the
				// rear check is sent back to 1.
				if (Physics.Raycast(fj.transform.position + new Vector3(0f, 2f, 0f), fj.transform.forward, out hit, 6f) && hit.collider.gameObject.layer != 8 && hit.collider.gameObject.layer != 12 && hit.collider.gameObject.layer != 13 && hit.collider.gameObject.layer != 30 && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.name != "xiangjiCube")
				{
					Debug.Log("身前有墙");
					// Only choice 3 is redirected. A pending 1 or 2 keeps its clip even when the
					// front is blocked.
					if (xjdh_suiji == 3)
					{
						xjdh_suiji = 1;
					}
				}
			}
			// Starts the chosen clip only if it is not already playing, so calling this every
			// frame does not restart it. Once it plays, these checks do nothing until the clip
			// stops.
			if (xjdh_suiji == 1)
			{
				if (!xj.GetComponent<Animation>().IsPlaying("xiangji01_new"))
				{
					xj.GetComponent<Animation>().Play("xiangji01_new");
				}
			}
			else if (xjdh_suiji == 2)
			{
				if (!xj.GetComponent<Animation>().IsPlaying("xiangji02_new"))
				{
					xj.GetComponent<Animation>().Play("xiangji02_new");
				}
			}
			else if (xjdh_suiji == 3 && !xj.GetComponent<Animation>().IsPlaying("xiangji03_new"))
			{
				xj.GetComponent<Animation>().Play("xiangji03_new");
			}
			// Past 1.1 seconds into beici_new, all twelve group objects are switched off. Their
			// clips still get new speeds every frame, and the clip times are reset at the end.
			if (fj.GetComponent<Animation>()["beici_new"].time > 1.1f)
			{
				taldenix1.SetActive(false);
				taldenix2.SetActive(false);
				taldenix3.SetActive(false);
				taldenix4.SetActive(false);
				// Late-phase speeds: fj at 0.96, the group clips at 0.6, camera clips 2 and 3 at
				// 0.96 and camera clip 1 at 0.999. These are written again on every frame that
				// passes the 1.1-second check.
				fj.GetComponent<Animation>()["beici_new"].speed = 0.96f;
				taldenix1.GetComponent<Animation>()["beici_jian"].speed = 0.6f;
				taldenix2.GetComponent<Animation>()["beici_jian"].speed = 0.6f;
				taldenix3.GetComponent<Animation>()["beici_jian"].speed = 0.6f;
				taldenix4.GetComponent<Animation>()["beici_jian"].speed = 0.6f;
				xj.GetComponent<Animation>()["xiangji01_new"].speed = 0.999f;
				xj.GetComponent<Animation>()["xiangji02_new"].speed = 0.96f;
				xj.GetComponent<Animation>()["xiangji03_new"].speed = 0.96f;
				xlx1.SetActive(false);
				xlx1.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
				xlx2.SetActive(false);
				xlx2.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
				xlx3.SetActive(false);
				xlx3.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
				xlx4.SetActive(false);
				xlx4.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
				zlx1.SetActive(false);
				zlx1.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
				zlx2.SetActive(false);
				zlx2.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
				zlx3.SetActive(false);
				zlx3.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
				zlx4.SetActive(false);
				zlx4.GetComponent<Animation>()["beici_jian_new"].speed = 0.6f;
			}
			else
			{
				// Early-phase speed: 0.9 for every clip. Because speed scales playback, beici_new
				// reaches 1.1 seconds after about 1.22 real seconds.
				fj.GetComponent<Animation>()["beici_new"].speed = 0.9f;
				taldenix1.GetComponent<Animation>()["beici_jian"].speed = 0.9f;
				taldenix2.GetComponent<Animation>()["beici_jian"].speed = 0.9f;
				taldenix3.GetComponent<Animation>()["beici_jian"].speed = 0.9f;
				taldenix4.GetComponent<Animation>()["beici_jian"].speed = 0.9f;
				xj.GetComponent<Animation>()["xiangji01_new"].speed = 0.9f;
				xj.GetComponent<Animation>()["xiangji02_new"].speed = 0.9f;
				xj.GetComponent<Animation>()["xiangji03_new"].speed = 0.9f;
				xlx1.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
				xlx2.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
				xlx3.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
				xlx4.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
				zlx1.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
				zlx2.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
				zlx3.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
				zlx4.GetComponent<Animation>()["beici_jian_new"].speed = 0.9f;
			}
			// Ends the sequence slightly before beici_new finishes. For a clip length of 5 and
			// fps.ccyanchi of 0.2, this fires once time passes 4.7. A larger ccyanchi ends it
			// earlier.
			if (fj.GetComponent<Animation>()["beici_new"].time > fj.GetComponent<Animation>()["beici_new"].length - 0.1f - fps.ccyanchi)
			{
				// Puts the main camera back at a fixed local offset of 0.06 up with no rotation,
				// relative to whatever it is parented to.
				maincamera.transform.localPosition = new Vector3(0f, 0.06f, 0f);
				maincamera.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
				// DepthOfField is only touched if the main camera has one. The (bool) test is
				// false when GetComponent finds nothing.
				if ((bool)maincamera.GetComponent<DepthOfField>())
				{
					maincamera.GetComponent<DepthOfField>().enabled = false;
				}
				maincamera.GetComponent<Camera>().farClipPlane = farcam;
				// jitingpd is zeroed together with the switch to run, on the same frame fj_caozuo
				// is moved back from its parked spot.
				fj_caozuo.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.run;
				fj_caozuo.GetComponent<PersonAnimation_nan1>().jitingpd = 0f;
				// Undoes the 100-unit drop applied on every earlier frame, restoring both position
				// and rotation from the saved values.
				fj_caozuo.transform.position = oldpos;
				fj_caozuo.transform.eulerAngles = oldrot;
				// Every clip is rewound to zero so that the next activation replays from the
				// start. This also makes the time checks above read 0 on the next run's first
				// frame.
				fj.GetComponent<Animation>()["beici_new"].time = 0f;
				taldenix1.GetComponent<Animation>()["beici_jian"].time = 0f;
				taldenix2.GetComponent<Animation>()["beici_jian"].time = 0f;
				taldenix3.GetComponent<Animation>()["beici_jian"].time = 0f;
				taldenix4.GetComponent<Animation>()["beici_jian"].time = 0f;
				xj.GetComponent<Animation>()["xiangji01_new"].time = 0f;
				xj.GetComponent<Animation>()["xiangji02_new"].time = 0f;
				xj.GetComponent<Animation>()["xiangji03_new"].time = 0f;
				xlx1.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				xlx2.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				xlx3.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				xlx4.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				zlx1.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				zlx2.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				zlx3.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				zlx4.GetComponent<Animation>()["beici_jian_new"].time = 0f;
				// Advances the camera choice for the next playthrough: 1 becomes 2, 2 becomes 3,
				// and 3 wraps to 1. Wall checks on the next run may still override it.
				if (xjdh_suiji < 3)
				{
					xjdh_suiji++;
				}
				else
				{
					xjdh_suiji = 1;
				}
				// Clearing jiancepd here lets the next playthrough re-run the wall raycasts.
				jiancepd = false;
				zhuangtai.QTEpd = false;
				// Switching off stops Update right after this frame. The anshachufa2 handling
				// below still runs in this call because deactivation does not abort the method.
				base.gameObject.SetActive(false);
				// On a completion where zhuangtai.ansha2 is still false, anshachufa2 is activated
				// and the flag is set. On any completion where the flag is already true,
				// anshachufa2 is destroyed instead. Nothing happens if the field is null or
				// already destroyed.
				if ((bool)anshachufa2)
				{
					if (zhuangtai.ansha2)
					{
						UnityEngine.Object.Destroy(anshachufa2);
					}
					else
					{
						zhuangtai.ansha2 = true;
						anshachufa2.SetActive(true);
					}
				}
			}
			else
			{
				// Places targetxj 5.5 units ahead of qtecamera and 1.5 units below that point. The
				// forward and up used here come from targetxj's current rotation, which is only
				// copied from qtecamera on the next line, so the offset reflects the previous
				// frame's orientation.
				targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
				targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
				// Field of view is pinned to 60 every frame of the sequence and is not restored at
				// the end.
				maincamera.GetComponent<Camera>().fieldOfView = 60f;
				// Enables depth of field and reuses qtecamera's focal transform, so focus follows
				// whatever that camera is set to focus on.
				if ((bool)maincamera.GetComponent<DepthOfField>())
				{
					maincamera.GetComponent<DepthOfField>().enabled = true;
					maincamera.GetComponent<DepthOfField>().focalTransform = qtecamera.GetComponent<DepthOfField>().focalTransform;
				}
				// Keeps fj_caozuo parked 100 units below oldpos for the whole sequence. xialuotime
				// is zeroed every frame while it is parked there.
				fj_caozuo.transform.position = oldpos - new Vector3(0f, 100f, 0f);
				fj_caozuo.GetComponent<PersonAnimation_nan1>().xialuotime = 0f;
			}
			// Only in the first 0.1 seconds of beici_new does this object slide along its own
			// forward axis. At speed 0.9 that window lasts about 0.11 real seconds.
			if (fj.GetComponent<Animation>()["beici_new"].time > 0f && fj.GetComponent<Animation>()["beici_new"].time < 0.1f)
			{
				// Translate defaults to local space, so the motion follows this object's facing at
				// 6.5 units per second. At 60 frames per second that is about 0.108 units per
				// frame, or roughly 0.7 units over the window.
				base.gameObject.transform.Translate(new Vector3(0f, 0f, Time.deltaTime * 6.5f));
			}
		}
	}
}
