/*
 * Keeps an outfit's textures, materials, child objects and helper components in step with the
 * variant flags, and reapplies the choice each frame. Update first picks the source of those
 * flags. When the parent object is named "fj_wanjia(Clone)" they come from that parent's
 * Person_lianwang_wanjia component; otherwise they come from zhuangtai. Whenever a branch reads
 * tuokuzi, it comes from zhuangtai_zhuangbei. The neiyiname string selects one outfit branch, and
 * inside it the first flag equal to 1 wins; if no flag matches, the last applied look stays. Each
 * branch ends by switching xiaotou_transform components to follow which idle animation the
 * Person_muounan1 oldman object is playing.
 */
using UnityEngine;

/// <summary>
/// The component is meant for a child of a character, because Update reads
/// this.gameObject.transform.parent every frame without a null check. With no parent it throws
/// before any branch runs. The Inspector fields must be filled for whichever outfit neiyiname
/// names; a branch only touches its own fields, so the fields of other outfits may stay empty.
/// </summary>
public class neiyi_huanse : MonoBehaviour{

	/// <summary>
	/// Selects the branch in Update; the string is compared exactly, case included. Recognised
	/// values are "dudou", "hushi", "js", "maomi", "qipao", "shuipao", "jiangjun", "nvjisinew" and
	/// "nvjisileisi". Any other value makes Update do nothing beyond reading the parent's name.
	/// Start also reads it once, so a change after Start does not rerun the YuPao2 setup.
	/// </summary>
	public string neiyiname = "dudou";

	/// <summary>
	/// The dudou branch changes this Material's mainTexture itself rather than one renderer's copy.
	/// Every renderer that uses this Material asset therefore shows the same texture, including
	/// other characters wearing it.
	/// </summary>
	public Material dudoucaizhi;
	/// <summary>
	/// These three textures are used twice: as dudoucaizhi's texture in the dudou branch, and as
	/// the texture of both Resources-loaded materials in the js branch. Index k pairs with the
	/// shipin14_k or shipin15_k flag.
	/// </summary>
	public Texture dudou1;
	public Texture dudou2;
	public Texture dudou3;

	/// <summary>
	/// Shared by the dudou and js branches; in both, texture k is chosen by the same flag that
	/// picks dudou k, so the two always change together.
	/// </summary>
	public Material xiezicaizhi;
	public Texture xiezi1;
	public Texture xiezi2;
	public Texture xiezi3;

	public Material xiuzicaizhi;
	/// <summary>
	/// Only the maomi branch uses it. It is read through the base Renderer type, so any renderer
	/// kind works. The four materials below map one to one onto shipin16_1 to shipin16_4.
	/// </summary>
	public GameObject maomimesh;
	public Material maomicaizhi1;
	public Material maomicaizhi2;
	public Material maomicaizhi3;
	public Material maomicaizhi4;

	/// <summary>
	/// Filled in Start from Resources, not from the Inspector. They stay null until Start has run,
	/// and they remain null if the asset is missing or is not a Material.
	/// </summary>
	Material jsbutou;
	Material jstou;
	
	/// <summary>
	/// These seven hair objects are shared by the qipao, nvjisinew and nvjisileisi branches. Each
	/// of those branches hides all seven every frame and then shows one group, so at most one group
	/// is visible after Update.
	/// </summary>
	public GameObject qipao_faxing1;
	public GameObject qipao_faxing2_1;
	public GameObject qipao_faxing2_2;
	public GameObject qipao_faxing2_3;
	public GameObject qipao_faxing3;
	public GameObject qipao_faxing4_1;
	public GameObject qipao_faxing4_2;
	/// <summary>
	/// qipao_moxing1 must have at least two material slots, because slots 0 and 1 are read back
	/// before slot 2 is replaced. Its renderer ends up with exactly three slots once any variant
	/// has been applied.
	/// </summary>
	public GameObject qipao_moxing1;
	public GameObject qipao_moxing2;
	public GameObject qipao_moxing3;
	public GameObject qipao_moxing4;
	public GameObject qipao_moxing5;
	public Material qipao_caizhiqiu1;
	public Material qipao_caizhiqiu2;
	public Material qipao_caizhiqiu3;
	public Material qipao_caizhiqiu4;
	public Material qipao_caizhiqiu5;
	public Material qipao_caizhiqiu6;
	public Material qipao_caizhiqiu7;
	public Material qipao_caizhiqiu8;
	/// <summary>
	/// The siwa material does not follow the variant number one to one. In the qipao branch,
	/// variants 1 and 3 map to materials 1 and 3, variant 6 maps to material 3, and every other
	/// variant maps to material 2.
	/// </summary>
	public GameObject siwa_moxing;
	public Material siwa_caizhiqiu1;
	public Material siwa_caizhiqiu2;
	public Material siwa_caizhiqiu3;
	/// <summary>
	/// Each must carry a Cloth component. Only the opening qipao timer block touches them, and it
	/// only ever sets enabled to true.
	/// </summary>
	public GameObject buliao1;
	public GameObject buliao2;
	
	/// <summary>
	/// hushiyifu and hushiyifu_lou are kept as an either-or pair by the tuokuzi check. Both receive
	/// the same material, so switching between them keeps the colour.
	/// </summary>
	public GameObject hushiyifu;
	public GameObject hushiyifu_lou;
	public GameObject hushimaozi;
	public GameObject hushixie;
	/// <summary>
	/// Exactly one of the three is left active when a shipin24 flag matches. Each branch activates
	/// its own object first and then turns off the other two.
	/// </summary>
	public GameObject hushisiwa1;
	public GameObject hushisiwa2;
	public GameObject hushisiwa3;
	public Material hushiyifu_caizhiqiu1;
	public Material hushiyifu_caizhiqiu2;
	public Material hushiyifu_caizhiqiu3;
	public Material hushixie_caizhiqiu1;
	public Material hushixie_caizhiqiu2;
	public Material hushixie_caizhiqiu3;

	/// <summary>
	/// Seconds counted only while neiyiname is "qipao". It is never reset, so the cloth window it
	/// drives opens once for each instance of this component.
	/// </summary>
	private float timeccc;
	/// <summary>
	/// Seconds counted only in the shuipao branch, whichever flag source is used. It gates the
	/// first reactivation of YuPao2 and is never reset.
	/// </summary>
	private float shuipaobugtime;
	/// <summary>
	/// A scratch array reused by the qipao, nvjisi and shuipao branches. Renderer.materials takes a
	/// whole array, so the branches fill all three entries and then assign the array. It must keep
	/// length 3, because the assignment also sets the renderer's slot count.
	/// </summary>
	Material[] threeMaterials=new  Material[3];

	/// <summary>
	/// YuPao1 to YuPao3 and NeiYi are toggled against each other by tuokuzi in the shuipao branch.
	/// All four get the same outfit material.
	/// </summary>
	public GameObject YuPao1;
	public GameObject YuPao2;
	public GameObject YuPao3;
	public GameObject NeiYi;
	/// <summary>
	/// Its renderer needs at least three material slots. Slots 0 and 2 are read back and only slot
	/// 1 takes the outfit material.
	/// </summary>
	public GameObject jiaosheng;
	public GameObject NeiKu;
	public Material shuipaoyifu_caizhiqiu1;
	public Material shuipaoyifu_caizhiqiu2;
	public Material shuipaoyifu_caizhiqiu3;
	public Material NeiKu_caizhiqiu1;
	public Material NeiKu_caizhiqiu2;
	public Material NeiKu_caizhiqiu3;
	/// <summary>
	/// Their xiaotou_transform components are switched on and off by every branch except jiangjun,
	/// according to the oldman animation check. Every non-jiangjun outfit therefore needs these two
	/// objects assigned.
	/// </summary>
	public GameObject shuipaoxiong1;
	public GameObject shuipaoxiong2;
	/// <summary>
	/// The jiangjun branch's counterpart of shuipaoxiong1 and shuipaoxiong2. The xiong pair follows
	/// the idle animations; the youbi pair is only switched on in the local branch, and only when
	/// the parent carries zhungbei_ui_daijidh.
	/// </summary>
	public GameObject jiangjunxiong1;
	public GameObject jiangjunxiong2;
	public GameObject jiangjunyoubi1;
	public GameObject jiangjunyoubi2;
	/// <summary>
	/// These four renderers receive one of the four suojia materials. The choice is a two-by-two
	/// grid: tuokuzi picks the caizhiqiu2 family over caizhiqiu1, and shipin27_2 picks the _yin
	/// version over the plain one.
	/// </summary>
	public GameObject jiangjuntouming1;
	public GameObject jiangjuntouming2;
	public GameObject jiangjuntouming3;
	public GameObject jiangjuntouming4;
	public Material suojia_caizhiqiu1;
	public Material suojia_caizhiqiu2;
	public Material suojia_caizhiqiu1_yin;
	public Material suojia_caizhiqiu2_yin;
	/// <summary>
	/// jiangjunzj01's renderer gets a two-slot array: slot 0 uses the same material as
	/// jiangjunjianjia and slot 1 uses a xie material.
	/// </summary>
	public GameObject jiangjunjianjia;
	public GameObject jiangjunpiaodaiguge;
	public GameObject jiangjunshoutao;
	public GameObject jiangjunzj01;
	public Material jianjia_caizhiqiu;
	public Material jianjia_caizhiqiu_yin;
	public Material shoutao_caizhiqiu;
	public Material shoutao_caizhiqiu_yin;
	public Material xie_caizhiqiu;
	public Material xie_caizhiqiu_yin;
	/// <summary>
	/// A scratch array for jiangjunzj01. It is filled fresh before each assignment, so its earlier
	/// contents never carry over.
	/// </summary>
	Material[] twoMaterials=new  Material[2];

	// Use this for initialization
	void Start () 
	{
		// Resources.Load looks the path up under a Resources folder. The `as` cast yields null
		// rather than throwing when the asset is missing or of another type. Unity runs Start
		// before the first Update, so the js branch never sees these before this load has been
		// attempted.
		jsbutou=Resources.Load("caizhiqiu/jiangshi_butou") as Material;
		jstou=Resources.Load("caizhiqiu/jiangshi_tou") as Material;

		// Hides YuPao2 at start for the shuipao outfit. Update only shows it again once
		// shuipaobugtime passes 0.38 seconds while tuokuzi is false.
		if(neiyiname=="shuipao")
		{
			YuPao2.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns on the two Cloth components during a one-second window after the component starts
		// updating. The window runs from 0.5 to 1.5 seconds and ignores both endpoints.
		if (neiyiname=="qipao")
		{
			timeccc+=Time.deltaTime;
			// Example: at 60 frames per second deltaTime is about 0.0167, so timeccc passes 0.5
			// near frame 30 and 1.5 near frame 90. enabled is set on each frame in between. A
			// single frame longer than one second could jump over the whole window, and then this
			// code never enables the cloth.
			if (timeccc>0.5f && timeccc<1.5f)
			{
				buliao1.GetComponent<Cloth>().enabled=true;
				buliao2.GetComponent<Cloth>().enabled=true;
			}
		}

		// This exact name string decides the flag source. An instantiated object gets "(Clone)"
		// appended to its name, so only such a copy named "fj_wanjia" takes the per-player branch;
		// a renamed or non-cloned parent falls to the zhuangtai branch.
		if (this.gameObject.transform.parent.gameObject.name=="fj_wanjia(Clone)")
		{

		// In this branch every flag comes from the parent's Person_lianwang_wanjia. GetComponent
		// is called again for each test, and the parent must carry that component or the lookup
		// fails.
		if (neiyiname=="dudou")
		{

			  // The flags are tested in order 1, 2, 3 and the first one equal to 1 wins. Example:
			  // if shipin14_2 and shipin14_3 are both 1, set 2 is applied. If none is 1, both
			  // materials keep whatever texture they last had.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_1==1)
			  {
			  	dudoucaizhi.mainTexture=dudou1;
			  	xiezicaizhi.mainTexture=xiezi1;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_2==1)
			  {
			  	dudoucaizhi.mainTexture=dudou2;
			  	xiezicaizhi.mainTexture=xiezi2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin14_3==1)
			  {
			  	dudoucaizhi.mainTexture=dudou3;
			  	xiezicaizhi.mainTexture=xiezi3;
			  }

			  // The bare GetComponent and oldman tests use UnityEngine.Object's bool conversion,
			  // so a missing or destroyed object counts as false. The whole toggle is then skipped
			  // and xiaotou_transform keeps its previous enabled state. The check runs only when
			  // oldman's name is exactly "fj".
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  // oldman must have an Animation component. The xiaotou_transform pair is on only
			  // while one of the two named clips is playing, and it is switched off again on the
			  // first frame neither clip plays.
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="hushi")
		{
			  // The hushi outfit applies one material to the clothing, its alternate mesh and the
			  // hat, and a matching material to the shoes. The flag number k picks material k and
			  // the hushisiwa k object.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_1==1)
			  {
				  hushiyifu.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu1;
				  hushiyifu_lou.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu1;
				  hushimaozi.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu1;
				  hushixie.GetComponent<SkinnedMeshRenderer>().material=hushixie_caizhiqiu1;

				hushisiwa1.SetActive(true);
				hushisiwa2.SetActive(false);
				hushisiwa3.SetActive(false);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_2==1)
			  {
				  hushiyifu.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu2;
				  hushiyifu_lou.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu2;
				  hushimaozi.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu2;
				  hushixie.GetComponent<SkinnedMeshRenderer>().material=hushixie_caizhiqiu2;

				hushisiwa2.SetActive(true);
				hushisiwa1.SetActive(false);
				hushisiwa3.SetActive(false);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin24_3==1)
			  {
				  hushiyifu.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu3;
				  hushiyifu_lou.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu3;
				  hushimaozi.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu3;
				  hushixie.GetComponent<SkinnedMeshRenderer>().material=hushixie_caizhiqiu3;

				hushisiwa3.SetActive(true);
				hushisiwa1.SetActive(false);
				hushisiwa2.SetActive(false);
			  }

			// The activeSelf test makes the swap happen only when the visible piece is the wrong
			// one, so steady frames make no SetActive calls. hushiyifu is the reference: when it
			// is hidden, the code assumes the other piece is showing.
			if (zhuangtai_zhuangbei.tuokuzi)
			{
				if (hushiyifu.activeSelf)
				{
					hushiyifu.SetActive(false);
					hushiyifu_lou.SetActive(true);
				}
			}
			else
			{
			  	if (!hushiyifu.activeSelf)
			  	{
					  hushiyifu.SetActive(true);
					  hushiyifu_lou.SetActive(false);
			  	}
			}

			  // This repeats the dudou branch's toggle with the same name and clip conditions.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="js")
		{
			  // The js outfit has no material fields of its own. It puts dudou texture k on both
			  // Resources-loaded materials and xiezi texture k on xiezicaizhi, so a failed load in
			  // Start causes a null reference here.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_1==1)
			  {
					jstou.mainTexture=dudou1;
					jsbutou.mainTexture=dudou1;
			  	xiezicaizhi.mainTexture=xiezi1;
			  }		
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_2==1)
			  {
			  		jstou.mainTexture=dudou2;
			  		jsbutou.mainTexture=dudou2;
			  	xiezicaizhi.mainTexture=xiezi2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin15_3==1)
			  {
			  	jstou.mainTexture=dudou3;
			  	jsbutou.mainTexture=dudou3;
			  	xiezicaizhi.mainTexture=xiezi3;
			  }

			// All renderers whose object carries one of these five exact names get the jstou
			// material under tuokuzi and the jsbutou material otherwise. Renderers with any other
			// name are left alone.
			if (zhuangtai_zhuangbei.tuokuzi)
			{
				// GetComponentsInChildren includes this object itself but, with no argument, skips
				// inactive children. A matching child that is inactive this frame keeps its old
				// material until it is active during an Update.
				SkinnedMeshRenderer[] ajszb=this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int b=0;b<ajszb.Length;b++)
				{
					if (ajszb[b].name=="Pifeng_Hou" || ajszb[b].name=="Pifeng_Qian" || ajszb[b].name=="XiuZi" || ajszb[b].name=="Piaodai 1" || ajszb[b].name=="JSZ01")
					{
							// The second GetComponent call looks the renderer up again from the
							// matched renderer's own GameObject before assigning the material.
							ajszb[b].GetComponent<SkinnedMeshRenderer>().material=jstou;
					}
				}
			}
			else
			{
				SkinnedMeshRenderer[] ajszb=this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int b=0;b<ajszb.Length;b++)
				{
					if (ajszb[b].name=="Pifeng_Hou" || ajszb[b].name=="Pifeng_Qian" || ajszb[b].name=="XiuZi" || ajszb[b].name=="Piaodai 1" || ajszb[b].name=="JSZ01")
					{
							ajszb[b].GetComponent<SkinnedMeshRenderer>().material=jsbutou;
					}
				}
			}

			  // This is the same xiaotou_transform toggle as in the dudou branch.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="maomi")
		{
			  // Four variants, unlike the three-flag outfits. shipin16_k selects maomicaizhi k,
			  // with earlier flags taking priority as before.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_1==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi1;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_2==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_3==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi3;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin16_4==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi4;
			  }

			  // This is the same animation-driven toggle of the shuipaoxiong pair.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="qipao")
		{

			// All hair objects are hidden before one group is shown. A flag change therefore never
			// leaves two groups visible, and if no shipin22 flag is 1 every group stays hidden.
			qipao_faxing1.SetActive(false);
			qipao_faxing2_1.SetActive(false);
			qipao_faxing2_2.SetActive(false);
			qipao_faxing2_3.SetActive(false);
			qipao_faxing3.SetActive(false);
			qipao_faxing4_1.SetActive(false);
			qipao_faxing4_2.SetActive(false);

			  // Hair groups repeat every four variants. Variants 1 and 5 show faxing1, variants 2
			  // and 6 show the three faxing2 parts, variants 3 and 7 show faxing3, and variants 4
			  // and 8 show both faxing4 parts. Example: shipin22_6 equal to 1 shows faxing2_1 to
			  // faxing2_3.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_1==1 || this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_5==1)
			  {
				  qipao_faxing1.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_2==1 || this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_6==1)
			  {
				  qipao_faxing2_1.SetActive(true);
				  qipao_faxing2_2.SetActive(true);
				  qipao_faxing2_3.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_3==1 || this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_7==1)
			  {
				  qipao_faxing3.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_4==1 || this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_8==1)
			  {
				  qipao_faxing4_1.SetActive(true);
				  qipao_faxing4_2.SetActive(true);
			  }

			  // Unlike the hair, each of the eight variants has its own qipao material. Example:
			  // for variant 6, qipao_caizhiqiu6 goes to slot 2 of qipao_moxing1 and to the other
			  // four meshes, and siwa_caizhiqiu3 goes to siwa_moxing.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_1==1)
			  {
					// Renderer.materials returns a copy of the array, so changing one entry has no
					// effect. The code copies the two slots it keeps into threeMaterials and
					// assigns the whole array back.
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu1;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu1;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_2==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu2;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_3==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu3;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_4==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu4;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  // Variant 4 reuses siwa material 2, as do variants 5, 7 and 8 below; only
				  // variants 1, 3 and 6 use other siwa materials.
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_5==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu5;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_6==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu6;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_7==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu7;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin22_8==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu8;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }

			  // This is the same xiaotou_transform toggle, again driving the shuipaoxiong pair.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="shuipao")
		{

			// The timer advances on every frame this branch runs, including frames where tuokuzi
			// is true, so time spent with tuokuzi set still counts toward the 0.38 second delay.
			shuipaobugtime+=Time.deltaTime;

			// tuokuzi shows NeiYi and hides all three YuPao objects; otherwise the reverse. The
			// state is set every frame without checking activeSelf.
			if (zhuangtai_zhuangbei.tuokuzi)
			{
				YuPao1.SetActive(false);
				YuPao2.SetActive(false);
				YuPao3.SetActive(false);
				NeiYi.SetActive(true);
			}
			else
			{
				YuPao1.SetActive(true);
				// Example: at 30 frames per second, deltaTime is about 0.0333. After 11 frames the
				// timer is about 0.367, so YuPao2 first returns on the 12th frame, at about 0.4.
				// Once over the threshold, YuPao2 is reshown every frame tuokuzi is false.
				if (shuipaobugtime>0.38f)
				{
					YuPao2.SetActive(true);
				}
				YuPao3.SetActive(true);
				NeiYi.SetActive(false);
			}

			  // Outfit material k goes to YuPao1 to YuPao3, NeiYi and slot 1 of jiaosheng. In this
			  // per-player branch NeiKu is not given a material; only the zhuangtai branch sets
			  // it.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_1==1)
			  {
				  YuPao1.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  YuPao2.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  YuPao3.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  NeiYi.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  // Slots 0 and 2 keep jiaosheng's current materials and only slot 1 is replaced.
				  // The whole array is assigned back because single entries of Renderer.materials
				  // cannot be changed in place.
				  threeMaterials[0]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=shuipaoyifu_caizhiqiu1;
					threeMaterials[2]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[2];
					jiaosheng.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_2==1)
			  {
				  YuPao1.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  YuPao2.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  YuPao3.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  NeiYi.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  threeMaterials[0]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=shuipaoyifu_caizhiqiu2;
					threeMaterials[2]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[2];
					jiaosheng.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin28_3==1)
			  {
				  YuPao1.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  YuPao2.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  YuPao3.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  NeiYi.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  threeMaterials[0]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=shuipaoyifu_caizhiqiu3;
					threeMaterials[2]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[2];
					jiaosheng.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
			  }

			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="jiangjun")
		{

			// tuokuzi picks the caizhiqiu2 family and clear tuokuzi picks caizhiqiu1. shipin27_2
			// adds the _yin version. Example: tuokuzi true and shipin27_2 equal to 1 gives
			// suojia_caizhiqiu2_yin on all four meshes. With neither flag set, the four meshes are
			// not touched.
			if (zhuangtai_zhuangbei.tuokuzi)
			{
			  	if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_1==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
				  }
			  	else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_2==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
				  }
			}
			else
			{
			  	if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_1==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
				  }
			  	else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_2==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
				  }
			}

			  // These assignments are independent of tuokuzi. shipin27_1 uses the plain jianjia,
			  // shoutao and xie materials, and shipin27_2 uses their _yin versions.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_1==1)
			  {
					jiangjunjianjia.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu;
					jiangjunpiaodaiguge.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu;
					jiangjunshoutao.GetComponent <SkinnedMeshRenderer>().material =shoutao_caizhiqiu;
					// jiangjunzj01 gets a fresh two-slot array that pairs the jianjia material
					// with the xie material of the same version.
					twoMaterials[0]=jianjia_caizhiqiu;
					twoMaterials[1]=xie_caizhiqiu;
					jiangjunzj01.GetComponent<SkinnedMeshRenderer>().materials=twoMaterials;
				}
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin27_2==1)
			  {
					jiangjunjianjia.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu_yin;
					jiangjunpiaodaiguge.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu_yin;
					jiangjunshoutao.GetComponent <SkinnedMeshRenderer>().material =shoutao_caizhiqiu_yin;
					twoMaterials[0]=jianjia_caizhiqiu_yin;
					twoMaterials[1]=xie_caizhiqiu_yin;
					jiangjunzj01.GetComponent<SkinnedMeshRenderer>().materials=twoMaterials;
			  }

			  // In this per-player branch the youbi pair is always switched off, while the xiong
			  // pair follows the two idle clips. The toggle runs only when oldman is named "fj".
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	jiangjunxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	jiangjunxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  	jiangjunyoubi1.GetComponent<xiaotou_transform>().enabled=false;
			  	jiangjunyoubi2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  else
			  {
			  	jiangjunxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	jiangjunxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  	jiangjunyoubi1.GetComponent<xiaotou_transform>().enabled=false;
			  	jiangjunyoubi2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="nvjisinew")
		{
			// Reuses the qipao hair and material objects but reads shipin30 flags. There are four
			// variants, each with its own hair group, so there is no wrap-around as in qipao.
			qipao_faxing1.SetActive(false);
			qipao_faxing2_1.SetActive(false);
			qipao_faxing2_2.SetActive(false);
			qipao_faxing2_3.SetActive(false);
			qipao_faxing3.SetActive(false);
			qipao_faxing4_1.SetActive(false);
			qipao_faxing4_2.SetActive(false);

			  // Variant k shows hair group k. Priority follows flag order, and with no flag set
			  // all seven hair objects stay hidden from the reset above.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_1==1)
			  {
				  qipao_faxing1.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_2==1)
			  {
				  qipao_faxing2_1.SetActive(true);
				  qipao_faxing2_2.SetActive(true);
				  qipao_faxing2_3.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_3==1)
			  {
				  qipao_faxing3.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_4==1)
			  {
				  qipao_faxing4_1.SetActive(true);
				  qipao_faxing4_2.SetActive(true);
			  }

			  // The material table matches the first four qipao variants: variant k gets
			  // qipao_caizhiqiu k, and the siwa materials map 1 to 1, 2 to 2, 3 to 3 and 4 to 2.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_1==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu1;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu1;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_2==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu2;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_3==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu3;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin30_4==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu4;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }


			  // This is the same shuipaoxiong toggle as the other outfits.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="nvjisileisi")
		{
			// Identical to nvjisinew except that it reads shipin31 flags. Both outfits share the
			// same objects and materials.
			qipao_faxing1.SetActive(false);
			qipao_faxing2_1.SetActive(false);
			qipao_faxing2_2.SetActive(false);
			qipao_faxing2_3.SetActive(false);
			qipao_faxing3.SetActive(false);
			qipao_faxing4_1.SetActive(false);
			qipao_faxing4_2.SetActive(false);

			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_1==1)
			  {
				  qipao_faxing1.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_2==1)
			  {
				  qipao_faxing2_1.SetActive(true);
				  qipao_faxing2_2.SetActive(true);
				  qipao_faxing2_3.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_3==1)
			  {
				  qipao_faxing3.SetActive(true);
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_4==1)
			  {
				  qipao_faxing4_1.SetActive(true);
				  qipao_faxing4_2.SetActive(true);
			  }

			  // Variant k uses qipao_caizhiqiu k for all five meshes. The siwa choice again maps
			  // variant 4 to material 2.
			  if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_1==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu1;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu1;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_2==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu2;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_3==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu3;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (this.gameObject.transform.parent.gameObject.GetComponent<Person_lianwang_wanjia>().shipin31_4==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu4;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }

			  // This is the same shuipaoxiong toggle.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}

		}
		else
		{
		// From here the same outfits are handled again, with the flags read from zhuangtai instead
		// of the parent's component. The per-player branch above is not consulted when the parent
		// name does not match.
		if (neiyiname=="dudou")
		{

			  // Same priority order as before: the first zhuangtai.shipin14 flag equal to 1
			  // chooses both textures, and with none set the materials keep their last textures.
			  if (zhuangtai.shipin14_1==1)
			  {
			  	dudoucaizhi.mainTexture=dudou1;
			  	xiezicaizhi.mainTexture=xiezi1;
			  }
			  else if (zhuangtai.shipin14_2==1)
			  {
			  	dudoucaizhi.mainTexture=dudou2;
			  	xiezicaizhi.mainTexture=xiezi2;
			  }
			  else if (zhuangtai.shipin14_3==1)
			  {
			  	dudoucaizhi.mainTexture=dudou3;
			  	xiezicaizhi.mainTexture=xiezi3;
			  }

			  // This is the same oldman idle-clip toggle for the shuipaoxiong pair.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="hushi")
		{
			  // The zhuangtai version of the hushi variant choice; it applies the same materials
			  // and hushisiwa selection as the per-player branch.
			  if (zhuangtai.shipin24_1==1)
			  {
				  hushiyifu.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu1;
				  hushiyifu_lou.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu1;
				  hushimaozi.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu1;
				  hushixie.GetComponent<SkinnedMeshRenderer>().material=hushixie_caizhiqiu1;

				hushisiwa1.SetActive(true);
				hushisiwa2.SetActive(false);
				hushisiwa3.SetActive(false);
			  }
			  else if (zhuangtai.shipin24_2==1)
			  {
				  hushiyifu.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu2;
				  hushiyifu_lou.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu2;
				  hushimaozi.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu2;
				  hushixie.GetComponent<SkinnedMeshRenderer>().material=hushixie_caizhiqiu2;

				hushisiwa2.SetActive(true);
				hushisiwa1.SetActive(false);
				hushisiwa3.SetActive(false);
			  }
			  else if (zhuangtai.shipin24_3==1)
			  {
				  hushiyifu.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu3;
				  hushiyifu_lou.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu3;
				  hushimaozi.GetComponent<SkinnedMeshRenderer>().material=hushiyifu_caizhiqiu3;
				  hushixie.GetComponent<SkinnedMeshRenderer>().material=hushixie_caizhiqiu3;

				hushisiwa3.SetActive(true);
				hushisiwa1.SetActive(false);
				hushisiwa2.SetActive(false);
			  }

			// The tuokuzi swap works as in the per-player branch. It changes hushiyifu and
			// hushiyifu_lou only when hushiyifu's active state disagrees with the flag.
			if (zhuangtai_zhuangbei.tuokuzi)
			{
				if (hushiyifu.activeSelf)
				{
					hushiyifu.SetActive(false);
					hushiyifu_lou.SetActive(true);
				}
			}
			else
			{
			  	if (!hushiyifu.activeSelf)
			  	{
					  hushiyifu.SetActive(true);
					  hushiyifu_lou.SetActive(false);
			  	}
			}

			  // This is the same toggle for the shuipaoxiong pair.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="js")
		{
			  // The two Resources materials take dudou texture k from zhuangtai.shipin15 k.
			  // Because these are shared Material objects, the change is seen wherever the same
			  // assets are used.
			  if (zhuangtai.shipin15_1==1)
			  {
					jstou.mainTexture=dudou1;
					jsbutou.mainTexture=dudou1;
			  	xiezicaizhi.mainTexture=xiezi1;
			  }		
			  else if (zhuangtai.shipin15_2==1)
			  {
			  		jstou.mainTexture=dudou2;
			  		jsbutou.mainTexture=dudou2;
			  	xiezicaizhi.mainTexture=xiezi2;
			  }
			  else if (zhuangtai.shipin15_3==1)
			  {
			  	jstou.mainTexture=dudou3;
			  	jsbutou.mainTexture=dudou3;
			  	xiezicaizhi.mainTexture=xiezi3;
			  }

			// The same name filter and jstou or jsbutou choice as the per-player branch. The child
			// list is fetched again every frame, so renamed or newly activated children are picked
			// up.
			if (zhuangtai_zhuangbei.tuokuzi)
			{
				SkinnedMeshRenderer[] ajszb=this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int b=0;b<ajszb.Length;b++)
				{
					if (ajszb[b].name=="Pifeng_Hou" || ajszb[b].name=="Pifeng_Qian" || ajszb[b].name=="XiuZi" || ajszb[b].name=="Piaodai 1" || ajszb[b].name=="JSZ01")
					{
							ajszb[b].GetComponent<SkinnedMeshRenderer>().material=jstou;
					}
				}
			}
			else
			{
				SkinnedMeshRenderer[] ajszb=this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
				for (int b=0;b<ajszb.Length;b++)
				{
					if (ajszb[b].name=="Pifeng_Hou" || ajszb[b].name=="Pifeng_Qian" || ajszb[b].name=="XiuZi" || ajszb[b].name=="Piaodai 1" || ajszb[b].name=="JSZ01")
					{
							ajszb[b].GetComponent<SkinnedMeshRenderer>().material=jsbutou;
					}
				}
			}

			  // This is the same shuipaoxiong toggle.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="maomi")
		{
			  // The zhuangtai version of the four-way maomi material choice.
			  if (zhuangtai.shipin16_1==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi1;
			  }
			  else if (zhuangtai.shipin16_2==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi2;
			  }
			  else if (zhuangtai.shipin16_3==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi3;
			  }
			  else if (zhuangtai.shipin16_4==1)
			  {
				  maomimesh.GetComponent <Renderer>().material =maomicaizhi4;
			  }

			  // This is the same shuipaoxiong toggle.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="qipao")
		{

			// The hair reset and the paired hair groups match the per-player qipao branch, with
			// the flags read from zhuangtai.
			qipao_faxing1.SetActive(false);
			qipao_faxing2_1.SetActive(false);
			qipao_faxing2_2.SetActive(false);
			qipao_faxing2_3.SetActive(false);
			qipao_faxing3.SetActive(false);
			qipao_faxing4_1.SetActive(false);
			qipao_faxing4_2.SetActive(false);

			  // The same pairing applies: flags 1 and 5, 2 and 6, 3 and 7, and 4 and 8 share a
			  // hair group.
			  if (zhuangtai.shipin22_1==1 || zhuangtai.shipin22_5==1)
			  {
				  qipao_faxing1.SetActive(true);
			  }
			  else if (zhuangtai.shipin22_2==1 || zhuangtai.shipin22_6==1)
			  {
				  qipao_faxing2_1.SetActive(true);
				  qipao_faxing2_2.SetActive(true);
				  qipao_faxing2_3.SetActive(true);
			  }
			  else if (zhuangtai.shipin22_3==1 || zhuangtai.shipin22_7==1)
			  {
				  qipao_faxing3.SetActive(true);
			  }
			  else if (zhuangtai.shipin22_4==1 || zhuangtai.shipin22_8==1)
			  {
				  qipao_faxing4_1.SetActive(true);
				  qipao_faxing4_2.SetActive(true);
			  }

			  // The eight-way material choice with the same siwa mapping. slot 2 of qipao_moxing1
			  // is rebuilt through threeMaterials.
			  if (zhuangtai.shipin22_1==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu1;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu1;
			  }
			  else if (zhuangtai.shipin22_2==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu2;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (zhuangtai.shipin22_3==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu3;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (zhuangtai.shipin22_4==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu4;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (zhuangtai.shipin22_5==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu5;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu5;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (zhuangtai.shipin22_6==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu6;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu6;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (zhuangtai.shipin22_7==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu7;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu7;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (zhuangtai.shipin22_8==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu8;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu8;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }

			  // This is the same shuipaoxiong toggle.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="shuipao")
		{

			// The same shuipao timer and tuokuzi toggling as the per-player branch; Start's YuPao2
			// hiding applies here as well.
			shuipaobugtime+=Time.deltaTime;

			if (zhuangtai_zhuangbei.tuokuzi)
			{
				YuPao1.SetActive(false);
				YuPao2.SetActive(false);
				YuPao3.SetActive(false);
				NeiYi.SetActive(true);
			}
			else
			{
				YuPao1.SetActive(true);
				// YuPao2 stays hidden until the counter passes 0.38 seconds, as traced in the
				// per-player branch.
				if (shuipaobugtime>0.38f)
				{
					YuPao2.SetActive(true);
				}
				YuPao3.SetActive(true);
				NeiYi.SetActive(false);
			}

			  // This branch also gives NeiKu the NeiKu material with the same number as the outfit
			  // material. The zhuangtai path is therefore the only one that changes NeiKu's
			  // material.
			  if (zhuangtai.shipin28_1==1)
			  {
				  YuPao1.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  YuPao2.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  YuPao3.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  NeiYi.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu1;
				  NeiKu.GetComponent <SkinnedMeshRenderer>().material =NeiKu_caizhiqiu1;
				  threeMaterials[0]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=shuipaoyifu_caizhiqiu1;
					threeMaterials[2]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[2];
					jiaosheng.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
			  }
			  else if (zhuangtai.shipin28_2==1)
			  {
				  YuPao1.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  YuPao2.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  YuPao3.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  NeiYi.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu2;
				  NeiKu.GetComponent <SkinnedMeshRenderer>().material =NeiKu_caizhiqiu2;
				  threeMaterials[0]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=shuipaoyifu_caizhiqiu2;
					threeMaterials[2]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[2];
					jiaosheng.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
			  }
			  else if (zhuangtai.shipin28_3==1)
			  {
				  YuPao1.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  YuPao2.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  YuPao3.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  NeiYi.GetComponent <SkinnedMeshRenderer>().material =shuipaoyifu_caizhiqiu3;
				  NeiKu.GetComponent <SkinnedMeshRenderer>().material =NeiKu_caizhiqiu3;
				  threeMaterials[0]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=shuipaoyifu_caizhiqiu3;
					threeMaterials[2]=jiaosheng.GetComponent<SkinnedMeshRenderer>().materials[2];
					jiaosheng.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
			  }

			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="jiangjun")
		{

			// The same two-by-two suojia grid: tuokuzi picks the caizhiqiu2 family, and shipin27_2
			// picks the _yin variants.
			if (zhuangtai_zhuangbei.tuokuzi)
			{
			  	if (zhuangtai.shipin27_1==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2;
				  }
			  	else if (zhuangtai.shipin27_2==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu2_yin;
				  }
			}
			else
			{
			  	if (zhuangtai.shipin27_1==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1;
				  }
			  	else if (zhuangtai.shipin27_2==1)
			  	{
					  jiangjuntouming1.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
					  jiangjuntouming2.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
					  jiangjuntouming3.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
					  jiangjuntouming4.GetComponent <SkinnedMeshRenderer>().material =suojia_caizhiqiu1_yin;
				  }
			}

			  // The same plain or _yin choice for the armour, glove and shoe materials, rebuilt
			  // into twoMaterials.
			  if (zhuangtai.shipin27_1==1)
			  {
					jiangjunjianjia.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu;
					jiangjunpiaodaiguge.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu;
					jiangjunshoutao.GetComponent <SkinnedMeshRenderer>().material =shoutao_caizhiqiu;
					twoMaterials[0]=jianjia_caizhiqiu;
					twoMaterials[1]=xie_caizhiqiu;
					jiangjunzj01.GetComponent<SkinnedMeshRenderer>().materials=twoMaterials;
				}
			  else if (zhuangtai.shipin27_2==1)
			  {
					jiangjunjianjia.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu_yin;
					jiangjunpiaodaiguge.GetComponent <SkinnedMeshRenderer>().material =jianjia_caizhiqiu_yin;
					jiangjunshoutao.GetComponent <SkinnedMeshRenderer>().material =shoutao_caizhiqiu_yin;
					twoMaterials[0]=jianjia_caizhiqiu_yin;
					twoMaterials[1]=xie_caizhiqiu_yin;
					jiangjunzj01.GetComponent<SkinnedMeshRenderer>().materials=twoMaterials;
			  }

			  // Here the check is wider than in the per-player branch. oldman may also be
			  // "zhuangbei1new1_ui" carrying zhungbei_ui_daijidh, and in that case the same two
			  // idle clips switch the jiangjun pairs.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman)
			  {
			  // The outer test only checks that oldman exists. When its name matches neither case,
			  // all four xiaotou_transform components keep their previous state.
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj" || (this.gameObject.GetComponent<Person_muounan1>().oldman.name=="zhuangbei1new1_ui" && this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<zhungbei_ui_daijidh>()))
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	jiangjunxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	jiangjunxiong2.GetComponent<xiaotou_transform>().enabled=true;

			  	// This test looks at this object's parent, not at oldman. The youbi pair turns on
			  	// only when the parent carries zhungbei_ui_daijidh and one of the idle clips is
			  	// playing.
			  	if (this.gameObject.transform.parent.gameObject.GetComponent<zhungbei_ui_daijidh>())
			  	{
			  		jiangjunyoubi1.GetComponent<xiaotou_transform>().enabled=true;
			  		jiangjunyoubi2.GetComponent<xiaotou_transform>().enabled=true;
			  	}
			  	else
			  	{
			  		jiangjunyoubi1.GetComponent<xiaotou_transform>().enabled=false;
			  		jiangjunyoubi2.GetComponent<xiaotou_transform>().enabled=false;
			  	}
			  }
			  else
			  {
			  	// With neither idle clip playing, all four jiangjun components are switched off,
			  	// whatever the parent carries.
			  	jiangjunxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	jiangjunxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  	jiangjunyoubi1.GetComponent<xiaotou_transform>().enabled=false;
			  	jiangjunyoubi2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
			  }
		}
		else if (neiyiname=="nvjisinew")
		{
			// The zhuangtai version of nvjisinew, reading shipin30 flags. The hair groups map one
			// to one onto the four flags.
			qipao_faxing1.SetActive(false);
			qipao_faxing2_1.SetActive(false);
			qipao_faxing2_2.SetActive(false);
			qipao_faxing2_3.SetActive(false);
			qipao_faxing3.SetActive(false);
			qipao_faxing4_1.SetActive(false);
			qipao_faxing4_2.SetActive(false);

			  if (zhuangtai.shipin30_1==1)
			  {
				  qipao_faxing1.SetActive(true);
			  }
			  else if (zhuangtai.shipin30_2==1)
			  {
				  qipao_faxing2_1.SetActive(true);
				  qipao_faxing2_2.SetActive(true);
				  qipao_faxing2_3.SetActive(true);
			  }
			  else if (zhuangtai.shipin30_3==1)
			  {
				  qipao_faxing3.SetActive(true);
			  }
			  else if (zhuangtai.shipin30_4==1)
			  {
				  qipao_faxing4_1.SetActive(true);
				  qipao_faxing4_2.SetActive(true);
			  }

			  // Material k and the siwa mapping 1, 2, 3, 2 match the per-player nvjisinew branch.
			  if (zhuangtai.shipin30_1==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu1;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu1;
			  }
			  else if (zhuangtai.shipin30_2==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu2;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (zhuangtai.shipin30_3==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu3;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (zhuangtai.shipin30_4==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu4;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }

			  // This is the same shuipaoxiong toggle.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		else if (neiyiname=="nvjisileisi")
		{
			// The zhuangtai version of nvjisileisi, reading shipin31 flags. It uses the same
			// shared hair objects and material table as nvjisinew.
			qipao_faxing1.SetActive(false);
			qipao_faxing2_1.SetActive(false);
			qipao_faxing2_2.SetActive(false);
			qipao_faxing2_3.SetActive(false);
			qipao_faxing3.SetActive(false);
			qipao_faxing4_1.SetActive(false);
			qipao_faxing4_2.SetActive(false);

			  if (zhuangtai.shipin31_1==1)
			  {
				  qipao_faxing1.SetActive(true);
			  }
			  else if (zhuangtai.shipin31_2==1)
			  {
				  qipao_faxing2_1.SetActive(true);
				  qipao_faxing2_2.SetActive(true);
				  qipao_faxing2_3.SetActive(true);
			  }
			  else if (zhuangtai.shipin31_3==1)
			  {
				  qipao_faxing3.SetActive(true);
			  }
			  else if (zhuangtai.shipin31_4==1)
			  {
				  qipao_faxing4_1.SetActive(true);
				  qipao_faxing4_2.SetActive(true);
			  }

			  // Variant k applies qipao_caizhiqiu k to all five meshes, with the same siwa mapping
			  // as the other four-variant branches.
			  if (zhuangtai.shipin31_1==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu1;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu1;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu1;
			  }
			  else if (zhuangtai.shipin31_2==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu2;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu2;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }
			  else if (zhuangtai.shipin31_3==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu3;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu3;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu3;
			  }
			  else if (zhuangtai.shipin31_4==1)
			  {
					threeMaterials[0]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[0];
				  threeMaterials[1]=qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials[1];
				  threeMaterials[2]=qipao_caizhiqiu4;
				  qipao_moxing1.GetComponent<SkinnedMeshRenderer>().materials=threeMaterials;
				  qipao_moxing2.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing3.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing4.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  qipao_moxing5.GetComponent<SkinnedMeshRenderer>().material=qipao_caizhiqiu4;
				  siwa_moxing.GetComponent <SkinnedMeshRenderer>().material =siwa_caizhiqiu2;
			  }

			  // The last shuipaoxiong toggle. It runs after the materials are set, so the order of
			  // the two steps within the frame does not matter.
			  if (this.gameObject.GetComponent<Person_muounan1>() && this.gameObject.GetComponent<Person_muounan1>().oldman && this.gameObject.GetComponent<Person_muounan1>().oldman.name=="fj")
			  {
			  if (this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijimm") || this.gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijimm"))
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=true;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=true;
			  }
			  else
			  {
			  	shuipaoxiong1.GetComponent<xiaotou_transform>().enabled=false;
			  	shuipaoxiong2.GetComponent<xiaotou_transform>().enabled=false;
			  }
			  }
		}
		}
		
		
	}
}
