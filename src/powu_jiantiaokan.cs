/*
 * Plays a jump-slash cutscene around fj and twelve actor rigs, driven by fj's "tiaokan_new" clip
 * time. On its first Update the component only swaps optional skin prefabs from zhuangtai onto the
 * taldenix, xlx and zlx rigs, then deactivates itself. Each later time it is enabled, Update runs
 * in a fixed order. It holds fj_caozuo idle and out of view, picks one of three camera clips after
 * two wall raycasts, and scales every clip's speed by stage. It also moves the main camera's
 * lookat target and depth of field, and dollies this object. Once fj's clip is nearly finished, it
 * resets the clips and cameras, returns fj_caozuo to its saved pose and running state, clears
 * zhuangtai.QTEpd and deactivates again.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

//跳砍镜头
public partial class powu_jiantiaokan : MonoBehaviour {

	/// <summary>
	/// Its "tiaokan_new" clip time is the clock for every stage of the sequence. Its position and
	/// forward axis are the origin and direction of the wall raycasts.
	/// </summary>
	public GameObject fj; //飞机

	/// <summary>
	/// Each taldenix rig plays "tiaokan_jian" at fj's speed, receives a copy of the taldenix skin,
	/// and is hidden during the middle speed stage.
	/// </summary>
	public GameObject taldenix1;
	public GameObject taldenix2;
	public GameObject taldenix3;
	public GameObject taldenix4;

	/// <summary>
	/// Each xlx rig plays "tiaokan_jian_new" at the same speeds as fj and receives a copy of the
	/// xlx skin prefab.
	/// </summary>
	public GameObject xlx1;
	public GameObject xlx2;
	public GameObject xlx3;
	public GameObject xlx4;

	/// <summary>
	/// Each zlx rig plays "tiaokan_jian_new" at the same speeds as fj and receives a copy of the
	/// zlx skin prefab.
	/// </summary>
	public GameObject zlx1;
	public GameObject zlx2;
	public GameObject zlx3;
	public GameObject zlx4;

	/// <summary>
	/// Holds the three alternative clips "xiangji01_new" to "xiangji03_new"; xjdh_suiji selects
	/// which one plays.
	/// </summary>
	public GameObject xj; //相机

	/// <summary>
	/// Start overwrites this with Camera.main, so any Inspector value is replaced. During playback
	/// its FOV and depth of field are changed; at the end its local pose and far clip are reset.
	/// </summary>
	public GameObject maincamera;
	/// <summary>
	/// Start looks this up by the name "target". While the cutscene runs, each frame keeps it 5.5
	/// units ahead of and 1.5 below qtecamera, matching qtecamera's rotation.
	/// </summary>
	public GameObject targetxj;
	/// <summary>
	/// Start forces its local yaw to 270. Its DepthOfField focal transform is copied to the main
	/// camera, so it needs a DepthOfField whenever the main camera has one.
	/// </summary>
	public GameObject qtecamera;
	/// <summary>
	/// Far clip distance written back to the main camera when the cutscene ends; this class writes
	/// it back rather than reading the camera's value, so it has to be set beforehand.
	/// </summary>
	public float farcam;

	/// <summary>
	/// Needs a PersonAnimation_nan1. It is held idle and parked 100 units below oldpos during
	/// playback, then put back at oldpos/oldrot with state run.
	/// </summary>
	public GameObject fj_caozuo; // topfj1 飞机操作物体



	/// <summary>
	/// Shared by both wall raycasts; the second cast overwrites the first result.
	/// </summary>
	RaycastHit hit;


	/// <summary>
	/// Skin prefabs for the three rig groups, read from zhuangtai only when zhuangtai.mod is set. A
	/// null prefab leaves that group's original meshes in place.
	/// </summary>
	GameObject pifuxlx;
	/// <summary>
	/// One instantiated copy per rig. The first copy of each group being null is the guard that
	/// keeps a group from being skinned twice.
	/// </summary>
	GameObject pifuxlxobj;
	GameObject pifuxlxobj2;
	GameObject pifuxlxobj3;
	GameObject pifuxlxobj4;

	GameObject pifuzlx;
	GameObject pifuzlxobj;
	GameObject pifuzlxobj2;
	GameObject pifuzlxobj3;
	GameObject pifuzlxobj4;

	GameObject pifuxmy;
	GameObject pifuxmyobj;
	GameObject pifuxmyobj2;
	GameObject pifuxmyobj3;
	GameObject pifuxmyobj4;

	/// <summary>
	/// False until the wall raycasts have run for the current activation; the end branch resets it
	/// so every run checks again.
	/// </summary>
	bool jiancepd;
	/// <summary>
	/// Pose that fj_caozuo is offset from while hidden and restored to at the end. This file reads
	/// these values but does not set them, so they must hold the pose before the cutscene is
	/// enabled.
	/// </summary>
	public Vector3 oldpos, oldrot;



	// Use this for initialization
	void Start () {

		// Replaces the serialized reference with whatever camera is tagged main when Start runs.
		maincamera = Camera.main.gameObject; //获取相机

		//初始化镜头参数
		gameObject.transform.position -= gameObject.transform.forward * 1.5f; //镜头往飞机方向移动1.5
		// Start runs only the first time the component is enabled, so this offset and the yaw are
		// applied once, not on every reactivation.
		qtecamera.transform.localEulerAngles = new Vector3(0f,270f,0f);

		// GameObject.Find only finds active objects. If none named "target" exists, this stays
		// null and the per-frame lookat step cannot run.
		targetxj = GameObject.Find("target");

	}

	/// <summary>
	/// 0 means the one-time skin setup has not run yet. It is set to 1 at the start of that setup,
	/// so every later Update goes straight to the cutscene path.
	/// </summary>
	int numcc = 0;

	/// <summary>
	/// After each finished run it advances 1→2→3→1. The wall raycasts at the start of a run can
	/// also change it.
	/// </summary>
	int xjdh_suiji = 1; //相机随机，1右面，2左面，3抬高

	// Update is called once per frame
	void Update () {

		//开始实例化皮肤
		if (numcc == 0) {
			numcc = 1;
			// When zhuangtai.mod is false, the three prefab fields stay null and every skin block
			// below is skipped.
			if (zhuangtai.mod) {
				pifuxlx = zhuangtai.mod_xlx_pifu;
				pifuzlx = zhuangtai.mod_zlx_pifu;
				pifuxmy = zhuangtai.mod_taldenix_pifu;
			}




			// For each xlx rig, the block does the same steps in order. It deactivates every
			// GameObject under the rig that holds a SkinnedMeshRenderer or MeshRenderer, and
			// instantiates the skin with a Person_muou_xg marker. It then copies the rig's layer
			// onto the whole skin and mounts the skin at the rig's origin. The zlx and taldenix
			// blocks repeat this pattern.
			if (pifuxlx && pifuxlxobj == null) {
				SkinnedMeshRenderer[] smr = xlx1.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				MeshRenderer[] mr = xlx1.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				// A fresh copy per rig, so the four rigs never share one skin instance.
				pifuxlxobj = GameObject.Instantiate (pifuxlx);
				pifuxlxobj.SetActive (true);
				// Root marker: zhu is true and person points at the rig this copy follows.
				pifuxlxobj.AddComponent<Person_muou_xg> ();
				pifuxlxobj.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj.GetComponent<Person_muou_xg> ().person = xlx1;
				// Every transform in the copy takes the rig's layer, so anything filtering by
				// layer treats the skin like the rig. Any node named "Bip01" also gets its own
				// Person_muou_xg with zhu false, jiagenjiedian true and the same person.
				Transform[] t = pifuxlxobj.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = xlx1.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx1;
					}
				}

				// Parented last, then given zero local position and rotation and unit scale, so
				// the skin sits exactly on the rig whatever transform the prefab carried.
				pifuxlxobj.transform.parent = xlx1.transform;
				pifuxlxobj.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj.transform.localScale = new Vector3 (1, 1, 1);

				//xlx2

				smr = xlx2.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = xlx2.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuxlxobj2 = GameObject.Instantiate (pifuxlx);
				pifuxlxobj2.SetActive (true);
				pifuxlxobj2.AddComponent<Person_muou_xg> ();
				pifuxlxobj2.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj2.GetComponent<Person_muou_xg> ().person = xlx2;
				t = pifuxlxobj2.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = xlx2.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx2;
					}
				}
				pifuxlxobj2.transform.parent = xlx2.transform;
				pifuxlxobj2.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj2.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj2.transform.localScale = new Vector3 (1, 1, 1);

				//xlx3

				smr = xlx3.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = xlx3.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuxlxobj3 = GameObject.Instantiate (pifuxlx);
				pifuxlxobj3.SetActive (true);
				pifuxlxobj3.AddComponent<Person_muou_xg> ();
				pifuxlxobj3.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj3.GetComponent<Person_muou_xg> ().person = xlx3;
				t = pifuxlxobj3.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = xlx3.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx3;
					}
				}
				pifuxlxobj3.transform.parent = xlx3.transform;
				pifuxlxobj3.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj3.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj3.transform.localScale = new Vector3 (1, 1, 1);

				//xlx4

				smr = xlx4.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = xlx4.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuxlxobj4 = GameObject.Instantiate (pifuxlx);
				pifuxlxobj4.SetActive (true);
				pifuxlxobj4.AddComponent<Person_muou_xg> ();
				pifuxlxobj4.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj4.GetComponent<Person_muou_xg> ().person = xlx4;
				t = pifuxlxobj4.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = xlx4.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx4;
					}
				}
				pifuxlxobj4.transform.parent = xlx4.transform;
				pifuxlxobj4.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj4.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj4.transform.localScale = new Vector3 (1, 1, 1);

			}//if (pifuxlx && pifuxlxobj == null)


			// zlx group: the same steps as the xlx block, with the zlx skin and zlx1 to zlx4.
			if (pifuzlx && pifuzlxobj == null) {
				SkinnedMeshRenderer[] smr = zlx1.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				MeshRenderer[] mr = zlx1.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuzlxobj = GameObject.Instantiate (pifuzlx);
				pifuzlxobj.SetActive (true);
				pifuzlxobj.AddComponent<Person_muou_xg> ();
				pifuzlxobj.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj.GetComponent<Person_muou_xg> ().person = zlx1;
				Transform[] t = pifuzlxobj.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = zlx1.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx1;
					}
				}

				pifuzlxobj.transform.parent = zlx1.transform;
				pifuzlxobj.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj.transform.localScale = new Vector3 (1, 1, 1);

				//zlx2

				smr = zlx2.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = zlx2.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuzlxobj2 = GameObject.Instantiate (pifuzlx);
				pifuzlxobj2.SetActive (true);
				pifuzlxobj2.AddComponent<Person_muou_xg> ();
				pifuzlxobj2.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj2.GetComponent<Person_muou_xg> ().person = zlx2;
				t = pifuzlxobj2.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = zlx2.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx2;
					}
				}
				pifuzlxobj2.transform.parent = zlx2.transform;
				pifuzlxobj2.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj2.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj2.transform.localScale = new Vector3 (1, 1, 1);

				//zlx3

				smr = zlx3.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = zlx3.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuzlxobj3 = GameObject.Instantiate (pifuzlx);
				pifuzlxobj3.SetActive (true);
				pifuzlxobj3.AddComponent<Person_muou_xg> ();
				pifuzlxobj3.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj3.GetComponent<Person_muou_xg> ().person = zlx3;
				t = pifuzlxobj3.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = zlx3.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx3;
					}
				}
				pifuzlxobj3.transform.parent = zlx3.transform;
				pifuzlxobj3.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj3.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj3.transform.localScale = new Vector3 (1, 1, 1);

				//zlx4

				smr = zlx4.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = zlx4.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuzlxobj4 = GameObject.Instantiate (pifuzlx);
				pifuzlxobj4.SetActive (true);
				pifuzlxobj4.AddComponent<Person_muou_xg> ();
				pifuzlxobj4.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj4.GetComponent<Person_muou_xg> ().person = zlx4;
				t = pifuzlxobj4.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = zlx4.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx4;
					}
				}
				pifuzlxobj4.transform.parent = zlx4.transform;
				pifuzlxobj4.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj4.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj4.transform.localScale = new Vector3 (1, 1, 1);
			}



			// taldenix group: the same steps again, with the taldenix skin and taldenix1 to
			// taldenix4.
			if (pifuxmy && pifuxmyobj == null) {
				SkinnedMeshRenderer[] smr = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				MeshRenderer[] mr = taldenix1.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuxmyobj = GameObject.Instantiate (pifuxmy);
				pifuxmyobj.SetActive (true);
				pifuxmyobj.AddComponent<Person_muou_xg> ();
				pifuxmyobj.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj.GetComponent<Person_muou_xg> ().person = taldenix1;
				Transform[] t = pifuxmyobj.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = taldenix1.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix1;
					}
				}


				pifuxmyobj.transform.parent = taldenix1.transform;
				pifuxmyobj.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj.transform.localScale = new Vector3 (1, 1, 1);

				//taldenix2

				smr = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = taldenix2.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuxmyobj2 = GameObject.Instantiate (pifuxmy);
				pifuxmyobj2.SetActive (true);
				pifuxmyobj2.AddComponent<Person_muou_xg> ();
				pifuxmyobj2.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj2.GetComponent<Person_muou_xg> ().person = taldenix2;
				t = pifuxmyobj2.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = taldenix2.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix2;
					}
				}
				pifuxmyobj2.transform.parent = taldenix2.transform;
				pifuxmyobj2.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj2.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj2.transform.localScale = new Vector3 (1, 1, 1);

				//taldenix3

				smr = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = taldenix3.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuxmyobj3 = GameObject.Instantiate (pifuxmy);
				pifuxmyobj3.SetActive (true);
				pifuxmyobj3.AddComponent<Person_muou_xg> ();
				pifuxmyobj3.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj3.GetComponent<Person_muou_xg> ().person = taldenix3;
				t = pifuxmyobj3.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = taldenix3.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix3;
					}
				}
				pifuxmyobj3.transform.parent = taldenix3.transform;
				pifuxmyobj3.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj3.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj3.transform.localScale = new Vector3 (1, 1, 1);

				//taldenix4

				smr = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer> ();
				for (int i = 0; i < smr.Length; i++) {
					smr [i].gameObject.SetActive (false);
				}
				mr = taldenix4.GetComponentsInChildren<MeshRenderer> ();
				for (int i = 0; i < mr.Length; i++) {
					mr [i].gameObject.SetActive (false);
				}
				pifuxmyobj4 = GameObject.Instantiate (pifuxmy);
				pifuxmyobj4.SetActive (true);
				pifuxmyobj4.AddComponent<Person_muou_xg> ();
				pifuxmyobj4.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj4.GetComponent<Person_muou_xg> ().person = taldenix4;
				t = pifuxmyobj4.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < t.Length; i++) {
					t [i].gameObject.layer = taldenix4.layer;
					if (t [i].name == "Bip01") {
						t [i].gameObject.AddComponent<Person_muou_xg> ();
						t [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						t [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						t [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix4;
					}
				}
				pifuxmyobj4.transform.parent = taldenix4.transform;
				pifuxmyobj4.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj4.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj4.transform.localScale = new Vector3 (1, 1, 1);

			}//if (pifuxmy && pifuxmyobj == null)


			//隐藏qte场景
			gameObject.SetActive(false);
			// The first activation only prepares skins and hides the object. The cutscene itself
			// plays on later enables, with numcc already 1.
			return; //这里退出循环
		}

		// Forced every frame, so fj_caozuo stays idle for the whole cutscene; only the end branch
		// switches it to run.
		fj_caozuo.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;

		//检测随机
		if (jiancepd == false) {
			// Set first so the two raycasts run once per activation, on the first cutscene frame.
			jiancepd = true;

			//飞机检测
			if (Physics.Raycast (fj.transform.position + new Vector3(0f,1.5f,0f), fj.transform.forward * -1, out hit, 6)) {
				// The first cast starts 1.5 units above fj and looks backward 6 units. Hits on
				// layers 8, 12, 13, 30 or 14, and on a collider named "xiangjiCube", are ignored.
				// Any other hit counts as a wall behind.
				if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 ||
					hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 ||
					hit.collider.gameObject.layer == 14) {
					
				} else {
					if (hit.collider.gameObject.name != "xiangjiCube") {
						Debug.Log ("背后有墙");
						//左铲技能镜头是固定的不应该改变
						if (xjdh_suiji == 1) {
							xjdh_suiji = 2;
						}
					}
				}
			}//fj

			// The second cast starts 2 units up and looks forward 6 units. It runs after the
			// first, so with walls on both sides, 1 becomes 2 and then back to 1, and 3 also
			// becomes 1.
			if (Physics.Raycast (fj.transform.position + new Vector3(0f,2f,0f), fj.transform.forward * 1, out hit, 6)) {
				if (hit.collider.gameObject.layer == 8 || hit.collider.gameObject.layer == 12 ||
					hit.collider.gameObject.layer == 13 || hit.collider.gameObject.layer == 30 ||
					hit.collider.gameObject.layer == 14) {
					
				} else {
					if (hit.collider.gameObject.name != "xiangjiCube") {
						Debug.Log ("身前有墙");
						//左铲技能镜头是固定的不应该改变
						if (xjdh_suiji == 2 || xjdh_suiji == 3) {
							xjdh_suiji = 1;
						}
					}
				}
			}//fj

		}


		// Play is called only when the chosen clip is not already playing, so it is not restarted
		// every frame.
		if (xjdh_suiji == 1) {
			if (!xj.GetComponent<Animation> ().IsPlaying ("xiangji01_new")) {
				xj.GetComponent<Animation> ().Play ("xiangji01_new");
			}
		} else if (xjdh_suiji == 2) {
			if (!xj.GetComponent<Animation> ().IsPlaying ("xiangji02_new")) {
				xj.GetComponent<Animation> ().Play ("xiangji02_new");
			}
		} else if (xjdh_suiji == 3) {
			if (!xj.GetComponent<Animation> ().IsPlaying ("xiangji03_new")) {
				xj.GetComponent<Animation> ().Play ("xiangji03_new");
			}
		}


		// Three speed stages keyed on fj's clip time. Up to 1.18 s everything runs at 0.8; from
		// 1.18 to 3.88 at 0.88 (xiangji02_new at 0.9); past 3.88 at 0.58. Every rig and camera
		// clip gets the same speed as fj so they stay in step.
		if (fj.GetComponent<Animation> () ["tiaokan_new"].time > 1.18f) {
			if (fj.GetComponent<Animation> () ["tiaokan_new"].time > 3.88f) { //第四段高潮加速
				// This stage only sets speeds; it does not reactivate the rigs hidden in the
				// middle stage.
				fj.GetComponent<Animation> () ["tiaokan_new"].speed = 0.58f;
				taldenix1.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.58f;
				taldenix2.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.58f;
				taldenix3.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.58f;
				taldenix4.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.58f;

				xj.GetComponent<Animation> () ["xiangji01_new"].speed = 0.58f;
				xj.GetComponent<Animation> () ["xiangji02_new"].speed = 0.58f;
				xj.GetComponent<Animation> () ["xiangji03_new"].speed = 0.58f;

				xlx1.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;
				xlx2.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;
				xlx3.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;
				xlx4.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;

				zlx1.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;
				zlx2.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;
				zlx3.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;
				zlx4.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.58f;
			} else { //第二和第三段低速
				// All twelve rigs are deactivated on every frame of this stage before their speeds
				// are set.
				taldenix1.SetActive (false);
				taldenix2.SetActive (false);
				taldenix3.SetActive (false);
				taldenix4.SetActive (false);
				fj.GetComponent<Animation> () ["tiaokan_new"].speed = 0.88f;
				taldenix1.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.88f;
				taldenix2.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.88f;
				taldenix3.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.88f;
				taldenix4.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.88f;

				xj.GetComponent<Animation> () ["xiangji01_new"].speed = 0.88f;
				// xiangji02_new runs slightly faster than the other camera clips in this stage.
				xj.GetComponent<Animation> () ["xiangji02_new"].speed = 0.9f;
				xj.GetComponent<Animation> () ["xiangji03_new"].speed = 0.88f;

				xlx1.SetActive (false);
				xlx2.SetActive (false);
				xlx3.SetActive (false);
				xlx4.SetActive (false);
				xlx1.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;
				xlx2.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;
				xlx3.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;
				xlx4.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;

				zlx1.SetActive (false);
				zlx2.SetActive (false);
				zlx3.SetActive (false);
				zlx4.SetActive (false);
				zlx1.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;
				zlx2.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;
				zlx3.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;
				zlx4.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.88f;
			}
		} else { //第一段慢
			// Stage one sets every clip to 0.8 each frame, including the first frame after the
			// rewind at the end of the previous run.
			fj.GetComponent<Animation> () ["tiaokan_new"].speed = 0.8f;
			taldenix1.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.8f;
			taldenix2.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.8f;
			taldenix3.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.8f;
			taldenix4.GetComponent<Animation> () ["tiaokan_jian"].speed = 0.8f;

			xj.GetComponent<Animation> () ["xiangji01_new"].speed = 0.8f;
			xj.GetComponent<Animation> () ["xiangji02_new"].speed = 0.8f;
			xj.GetComponent<Animation> () ["xiangji03_new"].speed = 0.8f;

			xlx1.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;
			xlx2.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;
			xlx3.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;
			xlx4.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;

			zlx1.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;
			zlx2.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;
			zlx3.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;
			zlx4.GetComponent<Animation> () ["tiaokan_jian_new"].speed = 0.8f;
		}





		//结束镜头，开始正常跑
		if (fj.GetComponent<Animation>()["tiaokan_new"].time > fj.GetComponent<Animation>()["tiaokan_new"].length - 0.05f - fps.ccyanchi) { //硬控制了防止鬼畜


			// End branch, entered once fj's clip time passes its length minus 0.05 minus
			// fps.ccyanchi. For example, a 5 s clip with ccyanchi 0.1 ends once time exceeds 4.85.
			// The main camera goes back to 0.06 above its parent with zero rotation.
			maincamera.transform.localPosition = new Vector3 (0f,0.06f,0f);
			maincamera.transform.localEulerAngles = new Vector3(0f,0f,0f);

			// DepthOfField is optional on the main camera; both here and during playback it is
			// touched only if present.
			if (maincamera.GetComponent<DepthOfField> ()) {
				maincamera.GetComponent<DepthOfField>().enabled = false; //关闭
			}
			maincamera.GetComponent<Camera> ().farClipPlane = farcam;
		
			// Hands control back: the state becomes run and jitingpd is cleared.
			fj_caozuo.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.run;
			fj_caozuo.GetComponent<PersonAnimation_nan1> ().jitingpd = 0;

			// Undoes the 100-unit drop applied on every playback frame.
			fj_caozuo.transform.position = oldpos;
			fj_caozuo.transform.eulerAngles = oldrot;

			// Every clip time is rewound to 0 so the next activation starts all clips from the
			// beginning, in the 0.8 stage.
			fj.GetComponent<Animation> () ["tiaokan_new"].time = 0;
			taldenix1.GetComponent<Animation> () ["tiaokan_jian"].time = 0;
			taldenix2.GetComponent<Animation> () ["tiaokan_jian"].time = 0;
			taldenix3.GetComponent<Animation> () ["tiaokan_jian"].time = 0;
			taldenix4.GetComponent<Animation> () ["tiaokan_jian"].time = 0;
			xj.GetComponent<Animation> () ["xiangji01_new"].time = 0;
			xj.GetComponent<Animation> () ["xiangji02_new"].time = 0;
			xj.GetComponent<Animation> () ["xiangji03_new"].time = 0;
			xlx1.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;
			xlx2.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;
			xlx3.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;
			xlx4.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;
			zlx1.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;
			zlx2.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;
			zlx3.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;
			zlx4.GetComponent<Animation> () ["tiaokan_jian_new"].time = 0;

			//切换相机
			if (xjdh_suiji < 3) {
				// The next run uses the next camera clip: 1→2 and 2→3; 3 wraps back to 1.
				xjdh_suiji = xjdh_suiji + 1;
			} else {
				xjdh_suiji = 1;
			}

			// Cleared so the wall raycasts run again on the next activation.
			jiancepd = false; //检测没

			// Clears zhuangtai.QTEpd before the object hides itself.
			zhuangtai.QTEpd = false;

		
			// Update stops until something enables the object again.
			gameObject.SetActive(false);

		} else {




			//lookat设置
			targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f - targetxj.transform.up * 1.5f;
			// The position set just above uses targetxj's forward and up from before this rotation
			// copy, so its offset lags one frame behind qtecamera's orientation.
			targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;


			// FOV is held at 58 on every playback frame.
			maincamera.GetComponent<Camera> ().fieldOfView = 58;
			if (maincamera.GetComponent<DepthOfField> ()) {
				maincamera.GetComponent<DepthOfField> ().enabled = true;
				// This reads qtecamera's DepthOfField, so qtecamera needs one whenever the main
				// camera has one.
				maincamera.GetComponent<DepthOfField> ().focalTransform = qtecamera.GetComponent<DepthOfField> ().focalTransform;
			}



			// On each frame fj_caozuo is kept 100 units below oldpos with xialuotime zeroed, so it
			// stays out of view until the end branch restores it.
			fj_caozuo.transform.position = oldpos - new Vector3 (0f, 100f, 0f);
			fj_caozuo.GetComponent<PersonAnimation_nan1> ().xialuotime = 0;
		}

		// Dollies this object backward along its local z: 4.5 units/s while clip time is 0.66–0.95
		// and 2.5 units/s during 1.58–1.9; the 0–0.1 branch does nothing. At speed 0.8 the first
		// window lasts about 0.29/0.8 ≈ 0.36 s, moving about 1.6 units. At 0.88 the second lasts
		// about 0.36 s, moving about 0.9 units.
		if (fj.GetComponent<Animation>()["tiaokan_new"].time > 0f && fj.GetComponent<Animation>()["tiaokan_new"].time < 0.1f) {
		} else if (fj.GetComponent<Animation>()["tiaokan_new"].time > 0.66f && fj.GetComponent<Animation>()["tiaokan_new"].time < 0.95f) {
			gameObject.transform.Translate (new Vector3 (0f, 0f, 0f - Time.deltaTime * 4.5f));
		} else if (fj.GetComponent<Animation>()["tiaokan_new"].time > 1.58f && fj.GetComponent<Animation>()["tiaokan_new"].time < 1.9f) {
			gameObject.transform.Translate (new Vector3 (0f, 0f, 0f - Time.deltaTime * 2.5f));
		}

	}

}
