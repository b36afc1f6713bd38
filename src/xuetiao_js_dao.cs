/*
 * Keeps a difficulty-scaled percentage of the life value of the JsHit component on the same
 * GameObject, stored in life and recomputed each Update while the component is enabled. Start
 * disables the component, so nothing runs until other code enables it. OnGUI checks
 * zhuangtai.dazhaoui, zhuangtai.ui, yincang and the Tab key before its scale step.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
public class xuetiao_js_dao : MonoBehaviour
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
		// Requires both JsCaozuo and JsHit on this GameObject; if either is missing, GetComponent
		// returns null and the access throws.
		if (!base.gameObject.GetComponent<JsCaozuo>().nan)
		{
			if (zhuangtai.hard == 1)
			{
				this.life = 0.444f * gameObject.GetComponent<JsHit>().life;
			}
			if (zhuangtai.hard == 2)
			{
				this.life = 0.271f * gameObject.GetComponent<JsHit>().life;
			}
			if (zhuangtai.hard == 3)
			{
				this.life = 0.244f * gameObject.GetComponent<JsHit>().life;
			}
		}
		else
		{
			if (zhuangtai.hard == 1)
			{
				this.life = 0.444f * gameObject.GetComponent<JsHit>().life;
			}
			if (zhuangtai.hard == 2)
			{
				this.life = 0.271f * gameObject.GetComponent<JsHit>().life;
			}
			if (zhuangtai.hard == 3)
			{
				this.life = 0.244f * gameObject.GetComponent<JsHit>().life;
			}
		}
		if (this.life < 0f)
		{
			this.life = 0f;
		}
	}

	public bool yincang;

	public Texture2D xt_boss;

	public Texture2D xt_life;

	private GUIStyle sty;

	public float life = 100f;
}
