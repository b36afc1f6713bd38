/*
 * Shows a health bar driven by the ShixueHit component on the same GameObject, with one fixed
 * factor, no difficulty check and no hiding on Tab.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
public class xuetiao_chuizi : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnGUI()
	{
		if (zhuangtai.dazhaoui)
        {
			return;
        }
		if (zhuangtai.ui)
        {
			return;
        }
		float num = Screen.width * 1f / 1920f * 1f;
		// Drawn at 1.3 times scale and 40 scaled pixels lower than the 1.6-scale bars.
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_boss.width / 2 * num * 1.3f, Screen.height - (this.xt_boss.height + 70 - 40) * num, xt_boss.width * num * 1.3f, xt_boss.height * num * 1.3f), this.xt_boss);
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_life.width / 2 * num * 1.3f, Screen.height - (this.xt_life.height + 95 - 40) * num, xt_life.width * num * (this.life * 0.01f) * 1.3f, xt_life.height * num * 1.3f), this.xt_life);
	}

	private void Update()
	{
		// A ShixueHit.life of 1000 gives 18.18; if ShixueHit is missing, this line throws.
		this.life = 0.01818f * gameObject.GetComponent<ShixueHit>().life;
		if (this.life < 0f)
		{
			this.life = 0f;
		}
	}

	public Texture2D xt_boss;


	public Texture2D xt_life;


	private GUIStyle sty;


	public float life = 100f;
}
