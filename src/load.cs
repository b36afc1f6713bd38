/*
 * Runs a loading screen: Start restores normal time, hides and locks the cursor, shows one random
 * tip in the language picked by the localization code, and adjusts texture settings at quality
 * levels 5 and 6. Meanwhile the jiazai coroutine resets practice-scene values and loads the scene
 * named by loadname in the background. StartCoroutine runs jiazai up to its first yield at once,
 * so the static resets and the load request happen before any tip is chosen.
 */
using Facepunch.Steamworks;
using I2.Loc;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralretix;
using System.Collections;
using System;
using System.Collections.Generic;

public class load : MonoBehaviour
{
    public GUISkin skin;
    public GameObject wenzi_UI;
    private string wenzi;
    public string loadname;
    public string[] wenzitishi = new string[10];
    public string[] wenzitishi_en = new string[10];
    public bool shangupd;
    public float speed = 1f;
    private float time;
    private int num;
	
	private void Start ()
	{
		Time.timeScale = 1f;
		StartCoroutine(jiazai());
		Cursor.visible = false;
		Cursor.visible = false;
		Cursor.lockState = CursorLockMode.Locked;
		// Both arrays are rebuilt here, so any tips set in the Inspector are replaced by the ten
		// entries below.
		wenzitishi = new string[10];
		wenzitishi_en = new string[10];
        wenzitishi[0] = "提示：当受到敌人攻击时，使用嗜血印技能混元气脱身。";
		wenzitishi[1] = "提示：嗜血印技能可以显著提升你的属性和战斗技巧。";
		wenzitishi[2] = "提示：强力的武器装备可以使攻击力和防御力大幅度提升。";
		wenzitishi[3] = "提示：打开红色的宝箱可获得大量血灵。";
		wenzitishi[4] = "提示：头上有皇冠标记的敌人能够召唤援兵，使用终结技快速消灭它们。";
		wenzitishi[5] = "提示：走路不会惊动巡逻的敌人，慢走到其身后可对其发动终结技。";
		wenzitishi[6] = "提示：武器的招式和作用各不相同，战斗时应针对敌人特点灵活选择。";
		wenzitishi[7] = "提示：仔细调查场景中每一个小线索，会有意想不到的发现或惊喜。";
		wenzitishi[8] = "提示：打开绿色的宝箱可恢复生命值。";
		wenzitishi[9] = "提示：使用任意嗜血印主动技能都可以打破精英怪或BOSS的霸体效果。";
		wenzitishi_en[0] = "Tip: When attacked by an enemy, use a mixed gas counterattack.";
		wenzitishi_en[1] = "Tip: Bloodspell skills can significantly improve your combat skills.";
		wenzitishi_en[2] = "Tip: Powerful weaponry can greatly increase attack power and defense.";
		wenzitishi_en[3] = "Tip: Open the red treasure chest to get a lot of blood.";
		wenzitishi_en[4] = "Tip: Enemies with a crown mark on their heads can summon a reinforcement.";
		wenzitishi_en[5] = "Tip: Walking will not alarm the patrolling enemies.";
		wenzitishi_en[6] = "Tip: Weapons have different moves and should be chosen flexibly for enemy features.";
		wenzitishi_en[7] = "Tip: Investigate every clue in the scene and there will be unexpected discoveries.";
		wenzitishi_en[8] = "Tip: Open the green treasure chest to restore health.";
		wenzitishi_en[9] = "Tip: Use any Bloodspell Seal active skill to break the domineering effect of elite monsters or BOSS.";
		// Only the exact code zh-CN gets the Chinese list, and every other code falls back to
		// English. The integer Range excludes its maximum, so the index runs from 0 to 9.
		if (LocalizationManager.CurrentLanguageCode == "zh-CN")
		{
			wenzi = wenzitishi[UnityEngine.Random.Range(0, wenzitishi.Length)];
		}
		else
		{
			wenzi = wenzitishi_en[UnityEngine.Random.Range(0, wenzitishi_en.Length)];
		}
		maincc.gamenum = 1;
		int a = UnityEngine.Random.Range(0, 14);
		wenzi_UI.GetComponent<Text>().text = wenzi;
		// At level 5 both branches halve texture resolution and differ only in Enable versus
		// ForceEnable anisotropic filtering. At level 6, shangupd halves textures and the other
		// branch keeps full resolution. Other levels are left as they are.
		if (shangupd)
		{
			if (QualitySettings.GetQualityLevel() == 5)
			{
				QualitySettings.masterTextureLimit = 1;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
			}
			if (QualitySettings.GetQualityLevel() == 6)
			{
				QualitySettings.masterTextureLimit = 1;
			}
		}
		else
		{
			if (QualitySettings.GetQualityLevel() == 5)
			{
				QualitySettings.masterTextureLimit = 1;
				QualitySettings.anisotropicFiltering = AnisotropicFiltering.ForceEnable;
			}
			if (QualitySettings.GetQualityLevel() == 6)
			{
				QualitySettings.masterTextureLimit = 0;
			}
		}
	}
	
	private void OnGUI ()
	{
		GUI.skin = skin;
		float num = Screen.width * 1f / 1920f * 1f;
	}
	
	private void FixedUpdate ()
	{
	}
	
	private IEnumerator jiazai ()
	{
		// Health and nuqi for both characters are reset only when the target is the practice
		// scene.
		if (loadname == "sence_lianxi")
		{
			zhuangtai.life_nan1 = 100f;
			zhuangtai.life_nan2 = 100f;
			zhuangtai.nuqi_nan1 = 0f;
			zhuangtai.nuqi_nan2 = 0f;
		}
		// Scene activation keeps its default, so the new scene replaces this one as soon as
		// loading finishes.
		AsyncOperation async = SceneManager.LoadSceneAsync(loadname);
		yield return async;
	}
}
