/*
 * Keeps a difficulty-scaled percentage of the JsgongHit component's life in life, recomputed each
 * Update once other code enables the component, since Start disables it.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
public class xuetiao_js_gong : MonoBehaviour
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
		if (this.yincang)
		{
			return;
		}
		if (Input.GetKey(KeyCode.Tab))
		{
			return;
		}
		float num = Screen.width * 1f / 1920f * 1f;
	}

	private void Update()
	{
		if (zhuangtai.hard == 1)
		{
			// At hard 1, a JsgongHit.life of 75 gives 49.95.
			this.life = 0.666f * gameObject.GetComponent<JsgongHit>().life;
		}
		if (zhuangtai.hard == 2)
		{
			this.life = 0.348f * gameObject.GetComponent<JsgongHit>().life;
		}
		if (zhuangtai.hard == 3)
		{
			this.life = 0.305f * gameObject.GetComponent<JsgongHit>().life;
		}
		if (this.life < 0f)
		{
			this.life = 0f;
		}
	}

	/// <summary>
	/// When true, OnGUI returns before the Tab check.
	/// </summary>
	public bool yincang;

	public Texture2D xt_boss;

	public Texture2D xt_life;

	private GUIStyle sty;

	public float life = 100f;
}
