/*
 * This swaps a monster's own renderers for a replacement skin model and keeps that skin in step
 * with workshop dress events. Start caches the renderers in its children and, when zhuangtai.mod
 * is set, copies fourteen skin prefabs from WorkshopHelp.ArrWeapon indices 20 to 33 into static
 * zhuangtai fields. It then picks one by this object's exact name and remembers that index as
 * slot. A chosen skin is instantiated as a child and the original renderers are hidden.
 * Person_muou_xg components link the copy and its Bip01 bone back to this object. OnWorkshopDress
 * later replaces or removes the skin when an event carries the matching slot.
 */
using UnityEngine;
using ralretix;

public class mod_xiaoguai : MonoBehaviour 
{
	//换肤
	GameObject pifu;
	/// <summary>
	/// The current skin instance, destroyed and rebuilt on each matching dress event.
	/// </summary>
	GameObject pifuobj;
	/// <summary>
	/// Only renderers on objects active at Start are collected, since GetComponentsInChildren skips
	/// inactive ones by default. These are hidden while a skin is shown and shown again when an
	/// event brings no prefab.
	/// </summary>
	SkinnedMeshRenderer [] delays1;
	MeshRenderer [] delays2;
	/// <summary>
	/// This is the workshop index the object answers to. It stays -1 when zhuangtai.mod is false or
	/// the name matches none of the fourteen, so then no event with index 20 to 33 reaches it.
	/// </summary>
	int slot = -1;

	void Start () 
	{
		delays1 = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
		delays2 = this.gameObject.GetComponentsInChildren<MeshRenderer>();
		if( zhuangtai.mod ) //普通场景
		{
			// These statics are shared by all instances and are set again whenever any instance
			// starts in mod mode. An ArrWeapon entry that is not a GameObject gives null.
			zhuangtai.mod_xlx_pifu = WorkshopHelp.ArrWeapon[20] as GameObject;
			zhuangtai.mod_zlx_pifu = WorkshopHelp.ArrWeapon[21] as GameObject;
			zhuangtai.mod_garrovel_pifu = WorkshopHelp.ArrWeapon[22] as GameObject;
			zhuangtai.mod_taldenix_pifu = WorkshopHelp.ArrWeapon[23] as GameObject;
			zhuangtai.mod_bxmy_pifu = WorkshopHelp.ArrWeapon[24] as GameObject;
			zhuangtai.mod_xiaogou_pifu = WorkshopHelp.ArrWeapon[25] as GameObject;
			zhuangtai.mod_dagou_pifu = WorkshopHelp.ArrWeapon[26] as GameObject;
			zhuangtai.mod_bianfu_pifu = WorkshopHelp.ArrWeapon[27] as GameObject;
			zhuangtai.mod_nvyao_pifu = WorkshopHelp.ArrWeapon[28] as GameObject;
			//eui
			zhuangtai.mod_shixue_pifu = WorkshopHelp.ArrWeapon[29] as GameObject;
			zhuangtai.mod_shadan_pifu = WorkshopHelp.ArrWeapon[30] as GameObject;
			zhuangtai.mod_torvero_pifu = WorkshopHelp.ArrWeapon[31] as GameObject;
			//boss
			zhuangtai.mod_hf_pifu = WorkshopHelp.ArrWeapon[32] as GameObject;
			zhuangtai.mod_fl_pifu = WorkshopHelp.ArrWeapon[33] as GameObject;
			
			// Names must match exactly, including spaces and "(mod)". The slot equals the
			// ArrWeapon index of the prefab taken; for example, "bianfu(mod)" gets mod_bianfu_pifu
			// from index 27 and slot 27.
			if( this.gameObject.name == "xlx_new (mod)" ) //小灵虚换肤
			{
				pifu = zhuangtai.mod_xlx_pifu;
				slot = 20;
			}
			else if( this.gameObject.name == "zlx_new (mod)" ) //高级灵虚换肤
			{
				pifu = zhuangtai.mod_zlx_pifu;
				slot = 21;
			}
			else if( this.gameObject.name == "gaojilingxu (mod)" ) //顶级灵虚换肤
			{
				pifu = zhuangtai.mod_garrovel_pifu;
				slot = 22;
			}
			
			else if( this.gameObject.name == "dijimoyao_new (mod)" ) //小魔妖换肤
			{
				pifu = zhuangtai.mod_taldenix_pifu;
				slot = 23;
			}
			else if( this.gameObject.name == "gaojimoyao_new (mod)" ) //高级魔妖换肤
			{
				pifu = zhuangtai.mod_bxmy_pifu;
				slot = 24;
			}
			
			else if( this.gameObject.name == "SiZuGuai_skin(mod)" ) //小狗换肤
			{
				pifu = zhuangtai.mod_xiaogou_pifu;
				slot = 25;
			}
			else if( this.gameObject.name == "sizujingying(mod)" ) //大狗换肤
			{
				pifu = zhuangtai.mod_dagou_pifu;
				slot = 26;
			}
			
			else if( this.gameObject.name == "bianfu(mod)" ) //蝙蝠换肤
			{
				pifu = zhuangtai.mod_bianfu_pifu;
				slot = 27;
			}
			
			else if( this.gameObject.name == "NYL_skin(mod)" ) //女妖狼换肤
			{
				pifu = zhuangtai.mod_nvyao_pifu;
				slot = 28;
			}
			//eui
			else if( this.gameObject.name == "shixuekuangmo_new (mod)" ) //尸血矿魔换肤
			{
				pifu = zhuangtai.mod_shixue_pifu;
				slot = 29;
			}
			else if( this.gameObject.name == "shaerdan(mod)" ) //沙尔丹换肤
			{
				pifu = zhuangtai.mod_shadan_pifu;
				slot = 30;
			}
			else if( this.gameObject.name == "xiaohuaiqing_new (mod)" ) //小沽青换肤
			{
				pifu = zhuangtai.mod_torvero_pifu;
				slot = 31;
			}
			//boss
			else if( this.gameObject.name == "boss_huangfu(new) (mod)" ) //黄埔松
			{
				pifu = zhuangtai.mod_hf_pifu;
				slot = 32;
			}
			else if( this.gameObject.name == "boss_fangli (mod)" ) //拎着下巴的
			{
				pifu = zhuangtai.mod_fl_pifu;
				slot = 33;
			}
			
			// With no prefab, whether from a null entry or an unmatched name, the original
			// renderers stay visible.
			if( pifu )
			{
				for( int i = 0; i < delays1.Length; i++ )
				{
					delays1[i].gameObject.SetActive (false);
				}
				for( int j = 0; j < delays2.Length; j++ )
				{
					delays2[j].gameObject.SetActive (false);
				}
				
				// The copy is created in world space and only parented below, where its local
				// position, rotation and scale are reset so it sits exactly on this object.
				pifuobj = Instantiate ( pifu );
				pifuobj.SetActive (true);
				// The root copy gets zhu = true, while the Bip01 bone below gets zhu = false and
				// jiagenjiedian = true; both point person at this object.
				pifuobj.AddComponent<Person_muou_xg>();
				pifuobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuobj.GetComponent<Person_muou_xg>().person = this.gameObject;
				
				Transform [] chils = pifuobj.GetComponentsInChildren<Transform>();
				for( int may = 0; may < chils.Length; may++ )
				{
					// Every child takes this object's layer, so layer-based rendering and physics
					// treat the skin the same as this object.
					chils[may].gameObject.layer = this.gameObject.layer;
					if( chils[may].name == "Bip01" )
					{
						chils[may].gameObject.AddComponent<Person_muou_xg>();
						chils[may].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						chils[may].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						chils[may].gameObject.GetComponent<Person_muou_xg>().person = this.gameObject;
					}
				}
				
				pifuobj.transform.parent = this.gameObject.transform;
				pifuobj.transform.localPosition = new Vector3( 0f, 0f, 0f );
				pifuobj.transform.localEulerAngles = new Vector3( 0f, 0f, 0f );
				pifuobj.transform.localScale = new Vector3( 1f, 1f, 1f );
			}
		}
		
		// This subscribes even when no slot was found. The static event keeps a reference to this
		// instance until OnDestroy removes it.
		UI_Workshop.Act_OnDress += OnWorkshopDress;
	}
	
	private void OnDestroy()
	{
		// Without this, the static event would keep calling into a destroyed component.
		UI_Workshop.Act_OnDress -= OnWorkshopDress;
	}
	
	/// <summary>
	/// Handles a workshop selection: index is the chosen slot, and prefab1 is the new skin or null
	/// to bring back the original look.
	/// </summary>
	void OnWorkshopDress(int index, Object prefab1)
	{
		// Anything that is not a GameObject becomes null here and so takes the restore branch.
		var prefab = prefab1 as GameObject;
		
		// Inactive or disabled instances ignore the event, as do other slots; for example, index
		// 24 reaches only an object named "gaojimoyao_new (mod)".
		if( !this.gameObject.activeSelf )
		{
			return;
		}
		
		if( !this.enabled )
		{
			return;
		}
		if( index != slot )
		{
			return;
		}
		// The old skin goes first, so a null prefab leaves no skin at all. Destroy takes effect at
		// the end of the frame, while the new copy below is made at once.
		if( pifuobj ) Destroy ( pifuobj );
		if( prefab )
		{
			// The prefab is stored in the shared static as well as in pifu.
			if( zhuangtai.mod )  //普通场景
			{
				if( this.gameObject.name == "xlx_new (mod)" ) //小灵虚换肤
				{
					zhuangtai.mod_xlx_pifu = prefab;
					pifu = zhuangtai.mod_xlx_pifu;
				}
				else if( this.gameObject.name == "zlx_new (mod)" ) //高级灵虚换肤
				{
					zhuangtai.mod_zlx_pifu = prefab;
					pifu = zhuangtai.mod_zlx_pifu;
				}
				else if( this.gameObject.name == "gaojilingxu (mod)" ) //顶级灵虚换肤
				{
					zhuangtai.mod_garrovel_pifu = prefab;
					pifu = zhuangtai.mod_garrovel_pifu;
				}
				
				else if( this.gameObject.name == "dijimoyao_new (mod)" ) //小魔妖换肤
				{
					zhuangtai.mod_taldenix_pifu = prefab;
					pifu = zhuangtai.mod_taldenix_pifu;
				}
				else if( this.gameObject.name == "gaojimoyao_new (mod)" ) //高级魔妖换肤
				{
					zhuangtai.mod_bxmy_pifu = prefab;
					pifu = zhuangtai.mod_bxmy_pifu;
				}
				
				else if( this.gameObject.name == "SiZuGuai_skin(mod)" ) //小狗换肤
				{
					zhuangtai.mod_xiaogou_pifu = prefab;
					pifu = zhuangtai.mod_xiaogou_pifu;
				}
				else if( this.gameObject.name == "sizujingying(mod)" ) //大狗换肤
				{
					zhuangtai.mod_dagou_pifu = prefab;
					pifu = zhuangtai.mod_dagou_pifu;
				}
				
				else if( this.gameObject.name == "bianfu(mod)" ) //蝙蝠换肤
				{
					zhuangtai.mod_bianfu_pifu = prefab;
					pifu = zhuangtai.mod_bianfu_pifu;
				}
				
				else if( this.gameObject.name == "NYL_skin(mod)" ) //女妖狼换肤
				{
					zhuangtai.mod_nvyao_pifu = prefab;
					pifu = zhuangtai.mod_nvyao_pifu;
				}
				//eui
				else if( this.gameObject.name == "shixuekuangmo_new (mod)" ) //尸血矿魔换肤
				{
					zhuangtai.mod_shixue_pifu = prefab;
					pifu = zhuangtai.mod_shixue_pifu;
				}
				else if( this.gameObject.name == "shaerdan(mod)" ) //沙尔丹换肤
				{
					zhuangtai.mod_shadan_pifu = prefab;
					pifu = zhuangtai.mod_shadan_pifu;
				}
				else if( this.gameObject.name == "xiaohuaiqing_new (mod)" ) //小沽青换肤
				{
					zhuangtai.mod_torvero_pifu = prefab;
					pifu = zhuangtai.mod_torvero_pifu;
				}
				//boss
				else if( this.gameObject.name == "boss_huangfu(new) (mod)" ) //黄埔松
				{
					zhuangtai.mod_hf_pifu = prefab;
					pifu = zhuangtai.mod_hf_pifu;
				}
				else if( this.gameObject.name == "boss_fangli (mod)" ) //拎着下巴的
				{
					zhuangtai.mod_fl_pifu = prefab;
					pifu = zhuangtai.mod_fl_pifu;
				}
				
			}
			// These are the same build steps as in Start; keep the two blocks in step when
			// changing either one.
			if( pifu )
			{
				for( int i = 0; i < delays1.Length; i++ )
				{
					delays1[i].gameObject.SetActive (false);
				}
				for( int j = 0; j < delays2.Length; j++ )
				{
					delays2[j].gameObject.SetActive (false);
				}
				
				pifuobj = Instantiate ( pifu );
				pifuobj.SetActive (true);
				pifuobj.AddComponent<Person_muou_xg>();
				pifuobj.GetComponent<Person_muou_xg>().zhu = true;
				pifuobj.GetComponent<Person_muou_xg>().person = this.gameObject;
				
				Transform [] chils = pifuobj.GetComponentsInChildren<Transform>();
				for( int may = 0; may < chils.Length; may++ )
				{
					chils[may].gameObject.layer = this.gameObject.layer;
					if( chils[may].name == "Bip01" )
					{
						chils[may].gameObject.AddComponent<Person_muou_xg>();
						chils[may].gameObject.GetComponent<Person_muou_xg>().zhu = false;
						chils[may].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
						chils[may].gameObject.GetComponent<Person_muou_xg>().person = this.gameObject;
					}
				}
				
				pifuobj.transform.parent = this.gameObject.transform;
				pifuobj.transform.localPosition = new Vector3( 0f, 0f, 0f );
				pifuobj.transform.localEulerAngles = new Vector3( 0f, 0f, 0f );
				pifuobj.transform.localScale = new Vector3( 1f, 1f, 1f );
			}
		}
		else
		{
			// Restores only the renderers collected in Start.
			for( int i = 0; i < delays1.Length; i++ )
			{
				delays1[i].gameObject.SetActive (true);
			}
			for( int j = 0; j < delays2.Length; j++ )
			{
				delays2[j].gameObject.SetActive (true);
			}
		}
	}
}
