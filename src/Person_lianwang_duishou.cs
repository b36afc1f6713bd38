/*
 * Start sets up a duel. Each weapon gets a HouziQuantou whose guai is its owner, duishou is
 * flagged in caozuo_nan1, and its PersonAnimation_nan1 targets fj.
 */
using UnityEngine;
using ralretix;
using UnityStandardAssets.ImageEffects;

public class Person_lianwang_duishou : MonoBehaviour {

	public GameObject fj;
	public GameObject fjwuqi;
	public GameObject duishou;
	public GameObject duishouwuqi;

	void Start () {
		fjwuqi.AddComponent<HouziQuantou>();
		fjwuqi.GetComponent<HouziQuantou>().guai = fj;
		
		duishou.GetComponent<caozuo_nan1>().duishou = true;
		
		duishouwuqi.AddComponent<HouziQuantou>();
		duishouwuqi.GetComponent<HouziQuantou>().guai = duishou;

		duishou.GetComponent<PersonAnimation_nan1>().target_guai = fj.transform;

	}

	void Update () {
		// The key checks run only outside network games.
		if(!NetMgr.isNetGame)
		{
			if(Input.GetKeyDown(KeyCode.O))
			{
			}
			
			if(Input.GetKeyDown(KeyCode.P))
			{
			}
			
			if(Input.GetKeyDown(KeyCode.L))
			{
			}
			
		}
	}
}
