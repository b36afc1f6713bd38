/*
 * Shows a health bar for an enemy whose life is on the ShouweilangHit component of the same
 * GameObject, scaled by difficulty into a percentage each Update. Start disables the component, so
 * neither Update nor OnGUI runs until other code enables it.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
public class xuetiao_gzbb_lang : MonoBehaviour
{
	private void Start()
	{
		base.enabled = false;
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
		if (Input.GetKey(KeyCode.Tab))
		{
			return;
		}
		float num = Screen.width * 1f / 1920f * 1f;
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_boss.width / 2 * num * 1f, Screen.height - (this.xt_boss.height + 70 - 40) * num, xt_boss.width * num * 1f, xt_boss.height * num * 1.2f), this.xt_boss);
		GUI.DrawTexture(new Rect(Screen.width / 2- this.xt_life.width / 2 * num * 1f, Screen.height - (this.xt_life.height + 105 - 40) * num, xt_life.width * num * (this.life * 0.01f) * 1f, xt_life.height * num * 1.2f), this.xt_life);
	}

	private void Update()
	{
		if (zhuangtai.hard == 1)
		{
			// At hard 1, a ShouweilangHit.life of 350 gives about 100, a full bar.
			this.life = 0.2857f * gameObject.GetComponent<ShouweilangHit>().life;
		}
		if (zhuangtai.hard == 2)
		{
			this.life = 0.2f * gameObject.GetComponent<ShouweilangHit>().life;
		}
		if (zhuangtai.hard == 3)
		{
			this.life = 0.1818f * gameObject.GetComponent<ShouweilangHit>().life;
		}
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
