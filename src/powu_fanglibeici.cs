/*
 * Plays a scripted camera cutscene around the character fj and twelve other characters in three
 * groups of four, and on its first run it swaps those characters' meshes for skin prefabs. The
 * first Update only does the skin swap, using the prefabs held in zhuangtai when zhuangtai.mod is
 * set, and then deactivates this object. Each later activation drives the cutscene frame by frame.
 * It picks one of three camera clips, using raycasts to check for walls, slows every clip to half
 * speed after 1.8 seconds, and keeps the controlled character fj_caozuo out of the scene. When
 * fj's clip nears its end, it restores the camera and fj_caozuo, rewinds every clip, moves on to
 * the next camera choice, clears zhuangtai.QTEpd and deactivates itself again.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public partial class powu_fanglibeici : MonoBehaviour {


	/// <summary>
	/// Its "zhongjie_beihou" clip sets the timing of the whole cutscene: the half-speed point, the
	/// end check and the rewind. Both wall raycasts also start from its position and use its
	/// facing.
	/// </summary>
	public GameObject fj;
	/// <summary>
	/// First of the taldenix group of four. Each member is hidden after 1.8 seconds, and its
	/// "chuji_beihou" clip has its speed set and its time rewound along with the others.
	/// </summary>
	public GameObject taldenix1;
	public GameObject taldenix2;
	public GameObject taldenix3;
	public GameObject taldenix4;
	/// <summary>
	/// First of the xlx group of four. It is handled the same way as the taldenix group and gets
	/// the pifuxlx skin.
	/// </summary>
	public GameObject xlx1;
	public GameObject xlx2;
	public GameObject xlx3;
	public GameObject xlx4;
	/// <summary>
	/// First of the zlx group of four. It is handled the same way as the taldenix group and gets
	/// the pifuzlx skin.
	/// </summary>
	public GameObject zlx1;
	public GameObject zlx2;
	public GameObject zlx3;
	public GameObject zlx4;
	/// <summary>
	/// Its Animation holds the three camera clips xiangji01, xiangji02 and xiangji03. Only the clip
	/// picked by xjdh_suiji is started during a cutscene.
	/// </summary>
	public GameObject xj;
	/// <summary>
	/// Start overwrites this with the object of Camera.main, so any value assigned in the Inspector
	/// is replaced.
	/// </summary>
	public GameObject maincamera;
	/// <summary>
	/// Start looks this up by the name "target". During the cutscene it is placed in front of
	/// qtecamera every frame.
	/// </summary>
	public GameObject targetxj;
	/// <summary>
	/// Gives the pose that targetxj copies. Its DepthOfField focalTransform is handed to the main
	/// camera while the cutscene runs.
	/// </summary>
	public GameObject qtecamera;
	/// <summary>
	/// Written back as the main camera's far clip plane when the cutscene ends, so it must already
	/// hold the value to restore.
	/// </summary>
	public float farcam;
	/// <summary>
	/// The controlled character. It is held in idle and parked 100 units below oldpos during the
	/// cutscene, then put back and switched to run at the end.
	/// </summary>
	public GameObject fj_caozuo;


	/// <summary>
	/// Skin prefab for the xlx group. It is copied from zhuangtai only when zhuangtai.mod is set;
	/// if it stays null, the xlx characters keep their own meshes.
	/// </summary>
	GameObject pifuxlx;
	/// <summary>
	/// One spawned copy per xlx character. The first copy being non-null is the check that stops
	/// the xlx swap from running twice.
	/// </summary>
	GameObject pifuxlxobj;
	GameObject pifuxlxobj2;
	GameObject pifuxlxobj3;
	GameObject pifuxlxobj4;
	/// <summary>
	/// Skin prefab for the zlx group, taken from zhuangtai under the same rule as pifuxlx.
	/// pifuzlxobj then guards the zlx swap in the same way.
	/// </summary>
	GameObject pifuzlx;
	GameObject pifuzlxobj;
	GameObject pifuzlxobj2;
	GameObject pifuzlxobj3;
	GameObject pifuzlxobj4;
	/// <summary>
	/// Skin prefab for the taldenix group, taken from zhuangtai.mod_taldenix_pifu. pifuxmyobj
	/// guards the taldenix swap in the same way.
	/// </summary>
	GameObject pifuxmy;
	GameObject pifuxmyobj;
	GameObject pifuxmyobj2;
	GameObject pifuxmyobj3;
	GameObject pifuxmyobj4;

	/// <summary>
	/// Set to true once the two wall raycasts have run for the current cutscene. It is cleared when
	/// the cutscene ends.
	/// </summary>
	bool jiancepd;
	/// <summary>
	/// Shared by both raycasts. Each cast overwrites it.
	/// </summary>
	RaycastHit hit;

	/// <summary>
	/// 0 until the first Update has done the skin setup, and 1 after that. Since nothing here sets
	/// it back to 0, the setup branch runs only once for this component.
	/// </summary>
	int numcc=0;
	/// <summary>
	/// Picks the camera clip: 1, 2 or 3 selects xiangji01, xiangji02 or xiangji03. It moves on by
	/// one after each cutscene and wraps from 3 to 1, and the wall checks at the start of a
	/// cutscene can override it.
	/// </summary>
	int xjdh_suiji=1;
	/// <summary>
	/// The pose of fj_caozuo to restore. It must be set before this object is activated, because
	/// each cutscene frame offsets fj_caozuo from oldpos and the end step puts it back at oldpos
	/// and oldrot.
	/// </summary>
	public Vector3 oldpos, oldrot;

	/// <summary>
	/// Caches the main camera's object and the object named "target" for the cutscene frames.
	/// </summary>
	void Start () {
		maincamera = Camera.main.gameObject;
		targetxj = GameObject.Find ("target");

	}


	/// <summary>
	/// The first call after creation does only the skin setup and then deactivates the object.
	/// Every call during a later activation advances the cutscene by one frame.
	/// </summary>
	void Update () {

		// numcc is set to 1 first, so this branch runs once even though it ends with an early
		// return.
		if (numcc == 0) {
			numcc = 1;
			// Outside mod mode, the three skin fields stay null and all three swaps below are
			// skipped.
			if (zhuangtai.mod) {
				pifuxlx = zhuangtai.mod_xlx_pifu;

				pifuzlx = zhuangtai.mod_zlx_pifu;

				pifuxmy = zhuangtai.mod_taldenix_pifu;
			}

			if (pifuxlx && pifuxlxobj==null) {
				// Deactivates each object under xlx1 that carries a SkinnedMeshRenderer, so the
				// original mesh is no longer drawn and only the skin copy shows.
				SkinnedMeshRenderer[] renderers = xlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				// MeshRenderer objects such as attached props are hidden as well, so nothing from
				// the original model is drawn.
				MeshRenderer[] render2 = xlx1.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render2.Length;++i)
					render2[i].gameObject.SetActive(false);
				// The copy is activated and tagged with a Person_muou_xg marked zhu that points at
				// xlx1, tying the copy to the character it replaces.
				pifuxlxobj = Instantiate (pifuxlx);
				pifuxlxobj.SetActive (true);
				pifuxlxobj.AddComponent<Person_muou_xg> ();
				pifuxlxobj.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj.GetComponent<Person_muou_xg> ().person = xlx1;
				// Every transform in the copy takes xlx1's layer, so layer-based rules such as the
				// raycast layer checks below treat the skin like the character. Any transform
				// named "Bip01" gets its own Person_muou_xg, marked as not zhu but jiagenjiedian,
				// that also points at xlx1.
				Transform[] aaa = pifuxlxobj.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = xlx1.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx1;
					}
				}
				// Parenting with zero local position and rotation and unit scale puts the copy
				// exactly on xlx1 and makes it follow xlx1 from then on.
				pifuxlxobj.transform.parent = xlx1.transform;
				pifuxlxobj.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj.transform.localScale = new Vector3 (1, 1, 1);

				// Repeats the swap for xlx2. Each character gets its own instance from the same
				// prefab.
				renderers = xlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render2 = xlx2.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render2.Length;++i)
					render2[i].gameObject.SetActive(false);
				pifuxlxobj2 = Instantiate (pifuxlx);
				pifuxlxobj2.SetActive (true);
				pifuxlxobj2.AddComponent<Person_muou_xg> ();
				pifuxlxobj2.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj2.GetComponent<Person_muou_xg> ().person = xlx2;
				aaa = pifuxlxobj2.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = xlx2.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx2;
					}
				}
				pifuxlxobj2.transform.parent = xlx2.transform;
				pifuxlxobj2.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj2.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj2.transform.localScale = new Vector3 (1, 1, 1);

				renderers = xlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render2 = xlx3.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render2.Length;++i)
					render2[i].gameObject.SetActive(false);
				pifuxlxobj3 = Instantiate (pifuxlx);
				pifuxlxobj3.SetActive (true);
				pifuxlxobj3.AddComponent<Person_muou_xg> ();
				pifuxlxobj3.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj3.GetComponent<Person_muou_xg> ().person = xlx3;
				aaa = pifuxlxobj3.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = xlx3.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx3;
					}
				}
				pifuxlxobj3.transform.parent = xlx3.transform;
				pifuxlxobj3.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj3.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj3.transform.localScale = new Vector3 (1, 1, 1);
				renderers = xlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render2 = xlx4.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render2.Length;++i)
					render2[i].gameObject.SetActive(false);
				pifuxlxobj4 = Instantiate (pifuxlx);
				pifuxlxobj4.SetActive (true);
				pifuxlxobj4.AddComponent<Person_muou_xg> ();
				pifuxlxobj4.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxlxobj4.GetComponent<Person_muou_xg> ().person = xlx4;
				aaa = pifuxlxobj4.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = xlx4.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = xlx4;
					}
				}
				pifuxlxobj4.transform.parent = xlx4.transform;
				pifuxlxobj4.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxlxobj4.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxlxobj4.transform.localScale = new Vector3 (1, 1, 1);

			}



			// Same swap as the xlx group, for zlx1 to zlx4 with the pifuzlx prefab.
			if (pifuzlx && pifuzlxobj==null) {
				SkinnedMeshRenderer[] renderers = zlx1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				MeshRenderer[] render3 = zlx1.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render3.Length;++i)
					render3[i].gameObject.SetActive(false);
				pifuzlxobj = Instantiate (pifuzlx);
				pifuzlxobj.SetActive (true);
				pifuzlxobj.AddComponent<Person_muou_xg> ();
				pifuzlxobj.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj.GetComponent<Person_muou_xg> ().person = zlx1;
				Transform[] aaa = pifuzlxobj.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = zlx1.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx1;
					}
				}
				pifuzlxobj.transform.parent = zlx1.transform;
				pifuzlxobj.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj.transform.localScale = new Vector3 (1, 1, 1);
				renderers = zlx2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render3 = zlx2.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render3.Length;++i)
					render3[i].gameObject.SetActive(false);
				pifuzlxobj2 = Instantiate (pifuzlx);
				pifuzlxobj2.SetActive (true);
				pifuzlxobj2.AddComponent<Person_muou_xg> ();
				pifuzlxobj2.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj2.GetComponent<Person_muou_xg> ().person = zlx2;
				aaa = pifuzlxobj2.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = zlx2.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx2;
					}
				}
				pifuzlxobj2.transform.parent = zlx2.transform;
				pifuzlxobj2.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj2.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj2.transform.localScale = new Vector3 (1, 1, 1);
				renderers = zlx3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render3 = zlx3.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render3.Length;++i)
					render3[i].gameObject.SetActive(false);
				pifuzlxobj3 = Instantiate (pifuzlx);
				pifuzlxobj3.SetActive (true);
				pifuzlxobj3.AddComponent<Person_muou_xg> ();
				pifuzlxobj3.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj3.GetComponent<Person_muou_xg> ().person = zlx3;
				aaa = pifuzlxobj3.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = zlx3.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx3;
					}
				}
				pifuzlxobj3.transform.parent = zlx3.transform;
				pifuzlxobj3.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj3.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj3.transform.localScale = new Vector3 (1, 1, 1);
				renderers = zlx4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render3 = zlx4.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render3.Length;++i)
					render3[i].gameObject.SetActive(false);
				pifuzlxobj4 = Instantiate (pifuzlx);
				pifuzlxobj4.SetActive (true);
				pifuzlxobj4.AddComponent<Person_muou_xg> ();
				pifuzlxobj4.GetComponent<Person_muou_xg> ().zhu = true;
				pifuzlxobj4.GetComponent<Person_muou_xg> ().person = zlx4;
				aaa = pifuzlxobj4.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = zlx4.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = zlx4;
					}
				}
				pifuzlxobj4.transform.parent = zlx4.transform;
				pifuzlxobj4.transform.localPosition = new Vector3 (0, 0, 0);
				pifuzlxobj4.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuzlxobj4.transform.localScale = new Vector3 (1, 1, 1);

			}

			// Same swap as above, for the taldenix group with the taldenix skin.
			if (pifuxmy && (pifuxmyobj==null)) {
				SkinnedMeshRenderer[] renderers = taldenix1.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				MeshRenderer[] render4 = taldenix1.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render4.Length;++i)
					render4[i].gameObject.SetActive(false);
				pifuxmyobj = Instantiate (pifuxmy);
				pifuxmyobj.SetActive (true);
				pifuxmyobj.AddComponent<Person_muou_xg> ();
				pifuxmyobj.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj.GetComponent<Person_muou_xg> ().person = taldenix1;
				Transform[] aaa = pifuxmyobj.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = taldenix1.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix1;
					}
				}
				pifuxmyobj.transform.parent = taldenix1.transform;
				pifuxmyobj.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj.transform.localScale = new Vector3 (1, 1, 1);
				renderers = taldenix2.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render4 = taldenix2.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render4.Length;++i)
					render4[i].gameObject.SetActive(false);
				pifuxmyobj2 = Instantiate (pifuxmy);
				pifuxmyobj2.SetActive (true);
				pifuxmyobj2.AddComponent<Person_muou_xg> ();
				pifuxmyobj2.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj2.GetComponent<Person_muou_xg> ().person = taldenix2;
				aaa = pifuxmyobj2.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = taldenix2.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix2;
					}
				}
				pifuxmyobj2.transform.parent = taldenix2.transform;
				pifuxmyobj2.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj2.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj2.transform.localScale = new Vector3 (1, 1, 1);
				renderers = taldenix3.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render4 = taldenix3.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render4.Length;++i)
					render4[i].gameObject.SetActive(false);
				pifuxmyobj3 = Instantiate (pifuxmy);
				pifuxmyobj3.SetActive (true);
				pifuxmyobj3.AddComponent<Person_muou_xg> ();
				pifuxmyobj3.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj3.GetComponent<Person_muou_xg> ().person = taldenix3;
				aaa = pifuxmyobj3.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = taldenix3.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix3;
					}
				}
				pifuxmyobj3.transform.parent = taldenix3.transform;
				pifuxmyobj3.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj3.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj3.transform.localScale = new Vector3 (1, 1, 1);
				renderers = taldenix4.GetComponentsInChildren<SkinnedMeshRenderer>();
				for(int i=0;i<renderers.Length;++i)
					renderers[i].gameObject.SetActive(false);
				render4 = taldenix4.GetComponentsInChildren<MeshRenderer>();
				for(int i=0;i<render4.Length;++i)
					render4[i].gameObject.SetActive(false);
				pifuxmyobj4 = Instantiate (pifuxmy);
				pifuxmyobj4.SetActive (true);
				pifuxmyobj4.AddComponent<Person_muou_xg> ();
				pifuxmyobj4.GetComponent<Person_muou_xg> ().zhu = true;
				pifuxmyobj4.GetComponent<Person_muou_xg> ().person = taldenix4;
				aaa = pifuxmyobj4.GetComponentsInChildren<Transform> ();
				for (int i = 0; i < aaa.Length; ++i) {
					aaa [i].gameObject.layer = taldenix4.layer;
					if (aaa [i].name == "Bip01") {
						aaa [i].gameObject.AddComponent<Person_muou_xg> ();
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().zhu = false;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().jiagenjiedian = true;
						aaa [i].gameObject.GetComponent<Person_muou_xg> ().person = taldenix4;
					}
				}
				pifuxmyobj4.transform.parent = taldenix4.transform;
				pifuxmyobj4.transform.localPosition = new Vector3 (0, 0, 0);
				pifuxmyobj4.transform.localEulerAngles = new Vector3 (0, 0, 0);
				pifuxmyobj4.transform.localScale = new Vector3 (1, 1, 1);

			}

			// The setup frame ends by hiding this object. The cutscene part below only runs during
			// later activations, and numcc keeps it from repeating the setup.
			gameObject.SetActive (false);
			return;

		}

		// Applied every cutscene frame, so the controlled character stays in idle for the whole
		// scene.
		fj_caozuo.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;

		// jiancepd is set here and cleared when the scene ends, so both wall checks run once at
		// the start of every cutscene this component plays, adjusting the angle the cycle left.
		if (!jiancepd) {
			jiancepd = true;

			// Casts a ray 6 units long, starting 1.5 units above fj and pointing opposite to its
			// facing, to look for a wall behind it.
			if(Physics.Raycast(fj.transform.position+new Vector3(0,1.5f,0),fj.transform.forward*(-1),out hit,6)){
				// Hits on layers 8, 12, 13, 14 or 30, or on an object named "xiangjiCube", are
				// ignored. Any other collider counts as a wall.
				if(hit.collider.gameObject.layer==8||hit.collider.gameObject.layer==12||hit.collider.gameObject.layer==13||hit.collider.gameObject.layer==30||hit.collider.gameObject.layer==14){

				}else{
					if(hit.collider.gameObject.name!="xiangjiCube"){
						// Logs a message when a wall is found behind fj.
						Debug.Log ("背后有墙");
						// A wall behind only changes camera choice 1, switching it to 3. Choices 2
						// and 3 are left unchanged.
						if(xjdh_suiji==1){
							xjdh_suiji=3;
						}

					}
				}

			}

			// Casts a ray starting 2 units above fj, pointing forward, using the same ignore
			// rules. It runs after the back check, so a wall in front wins: with walls on both
			// sides, a choice of 1 becomes 3 and then goes back to 1.
			if(Physics.Raycast(fj.transform.position+new Vector3(0,2,0),fj.transform.forward*(1),out hit,6)){
				if(hit.collider.gameObject.layer==8||hit.collider.gameObject.layer==12||hit.collider.gameObject.layer==13||hit.collider.gameObject.layer==30||hit.collider.gameObject.layer==14){

				}else{
					if(hit.collider.gameObject.name!="xiangjiCube"){
						// Logs a message when a wall is found in front of fj.
						Debug.Log ("身前有墙");
						xjdh_suiji=1;
					}
				}
			}
		}
		// Play is called only when the clip is not already playing, so the camera clip is not
		// restarted on every frame.
		if(xjdh_suiji==1){
			if(!xj.GetComponent<Animation>().IsPlaying("xiangji01")){
				xj.GetComponent<Animation>().Play("xiangji01");
			}
		}else if(xjdh_suiji==2){
			if(!xj.GetComponent<Animation>().IsPlaying("xiangji02")){
				xj.GetComponent<Animation>().Play("xiangji02");
			}
		}else if(xjdh_suiji==3){
			if(!xj.GetComponent<Animation>().IsPlaying("xiangji03")){
				xj.GetComponent<Animation>().Play("xiangji03");
			}
		}


		// After 1.8 seconds of fj's clip, the twelve characters are hidden and every clip, camera
		// clips included, runs at half speed. The rest of the scene then takes twice as long in
		// real time: for example, 2 more seconds of clip time take 4 seconds.
		if(fj.GetComponent<Animation>()["zhongjie_beihou"].time>1.8f){
			taldenix1.SetActive(false);
			taldenix2.SetActive(false);
			taldenix3.SetActive(false);
			taldenix4.SetActive(false);
			fj.GetComponent<Animation>()["zhongjie_beihou"].speed=0.5f;
			taldenix1.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			taldenix2.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			taldenix3.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			taldenix4.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			xj.GetComponent<Animation>()["xiangji01"].speed=0.5f;
			xj.GetComponent<Animation>()["xiangji02"].speed=0.5f;
			xj.GetComponent<Animation>()["xiangji03"].speed=0.5f;

			xlx1.SetActive(false);
			xlx1.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			xlx2.SetActive(false);
			xlx2.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			xlx3.SetActive(false);
			xlx3.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			xlx4.SetActive(false);
			xlx4.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			zlx1.SetActive(false);
			zlx1.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			zlx2.SetActive(false);
			zlx2.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			zlx3.SetActive(false);
			zlx3.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
			zlx4.SetActive(false);
			zlx4.GetComponent<Animation>()["chuji_beihou"].speed=0.5f;
		}else{
			// Before 1.8 seconds, every clip runs at normal speed. This also undoes the half speed
			// left over from the previous cutscene, since the clips are rewound but their speeds
			// are not reset at the end.
			fj.GetComponent<Animation>()["zhongjie_beihou"].speed=1f;
			taldenix1.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			taldenix2.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			taldenix3.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			taldenix4.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			xj.GetComponent<Animation>()["xiangji01"].speed=1f;
			xj.GetComponent<Animation>()["xiangji02"].speed=1f;
			xj.GetComponent<Animation>()["xiangji03"].speed=1f;

			xlx1.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			xlx2.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			xlx3.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			xlx4.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			zlx1.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			zlx2.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			zlx3.GetComponent<Animation>()["chuji_beihou"].speed=1f;
			zlx4.GetComponent<Animation>()["chuji_beihou"].speed=1f;
		}


		// The cutscene ends slightly before fj's clip does. For example, with a 5-second clip and
		// fps.ccyanchi at 0.2, it ends once the clip time passes 4.7.
		if (fj.GetComponent<Animation> () ["zhongjie_beihou"].time > fj.GetComponent<Animation> () ["zhongjie_beihou"].length - 0.1f - fps.ccyanchi) {
			// Puts the main camera back at its fixed local pose, turns off depth of field when
			// present and restores the far clip plane saved in farcam.
			maincamera.transform.localPosition = new Vector3 (0.13f, 0.06f, 0);
			maincamera.transform.localEulerAngles = new Vector3 (0, 0, 0);
			if (maincamera.GetComponent<DepthOfField> ()) {
				maincamera.GetComponent<DepthOfField> ().enabled = false;
			}
			// Restores the far clip plane saved in farcam.
			maincamera.GetComponent<Camera> ().farClipPlane = farcam;

			// Hands control back: the character is set to run, jitingpd is cleared, and its saved
			// position and rotation are restored from oldpos and oldrot.
			fj_caozuo.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.run;
			fj_caozuo.GetComponent<PersonAnimation_nan1> ().jitingpd = 0;
			fj_caozuo.transform.position = oldpos;
			fj_caozuo.transform.eulerAngles = oldrot;

			// Every clip is rewound to 0 so the next activation starts the scene from the
			// beginning. Speeds are set again on the first frame of that activation.
			fj.GetComponent<Animation> () ["zhongjie_beihou"].time = 0;
			taldenix1.GetComponent<Animation>()["chuji_beihou"].time=0;
			taldenix2.GetComponent<Animation>()["chuji_beihou"].time=0;
			taldenix3.GetComponent<Animation>()["chuji_beihou"].time=0;
			taldenix4.GetComponent<Animation>()["chuji_beihou"].time=0;
			xj.GetComponent<Animation>()["xiangji01"].time=0;
			xj.GetComponent<Animation>()["xiangji02"].time=0;
			xj.GetComponent<Animation>()["xiangji03"].time=0;

			xlx1.GetComponent<Animation>()["chuji_beihou"].time=0;
			xlx2.GetComponent<Animation>()["chuji_beihou"].time=0;
			xlx3.GetComponent<Animation>()["chuji_beihou"].time=0;
			xlx4.GetComponent<Animation>()["chuji_beihou"].time=0;
			zlx1.GetComponent<Animation>()["chuji_beihou"].time=0;
			zlx2.GetComponent<Animation>()["chuji_beihou"].time=0;
			zlx3.GetComponent<Animation>()["chuji_beihou"].time=0;
			zlx4.GetComponent<Animation>()["chuji_beihou"].time=0;

			// Moves to the next camera choice: 1 becomes 2, 2 becomes 3, and 3 becomes 1.
			if(xjdh_suiji<3){
				xjdh_suiji++;
			}else{
				xjdh_suiji=1;
			}

			// Clearing jiancepd makes the next cutscene run its wall checks again. The object then
			// hides itself until it is activated again.
			zhuangtai.QTEpd = false;
			jiancepd = false;
			gameObject.SetActive (false);
		} else {

			// Places targetxj 5.5 units ahead of qtecamera and 1.5 units below it, along
			// targetxj's own axes. Since the next line copies qtecamera's rotation onto targetxj
			// each frame, these axes match qtecamera's from the second frame on; on the first
			// frame they are whatever rotation targetxj already had.
			targetxj.transform.position = qtecamera.transform.position + targetxj.transform.forward * 5.5f
			-targetxj.transform.up * 1.5f;
			targetxj.transform.eulerAngles = qtecamera.transform.eulerAngles;
			// Narrows the main camera's view to 40 degrees for the cutscene.
			maincamera.GetComponent<Camera> ().fieldOfView = 40;
			if (maincamera.GetComponent<DepthOfField> ()) {
				maincamera.GetComponent<DepthOfField> ().enabled = true;

				// Focus follows the same transform that qtecamera's DepthOfField uses.
				maincamera.GetComponent<DepthOfField> ().focalTransform = qtecamera.GetComponent<DepthOfField> ().focalTransform;
			}
			// Each frame, fj_caozuo is parked 100 units straight below its saved point and its
			// xialuotime is reset to 0, keeping it out of the shot until the end step puts it back
			// at oldpos.
			fj_caozuo.transform.position = oldpos - new Vector3 (0, 100f, 0);
			fj_caozuo.GetComponent<PersonAnimation_nan1> ().xialuotime = 0;

		}

	}

}
