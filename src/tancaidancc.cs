/*
 * Opens the esc menu on Escape or a gamepad Menu press if it is not already open, setting
 * zhuangtai.ui and playing esc_muisc from 0.3 s at zhuangtai.yinxiao volume.
 */
using UnityEngine;

public class tancaidancc : MonoBehaviour
{
	public GameObject esc;
	GameObject escmuisc;

	void Start()
	{
		// Looked up by name once, so esc_muisc must exist when Start runs.
		escmuisc = GameObject.Find("esc_muisc");
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Menu_WasPressed : false))
		{
			if (esc.activeSelf == false)
			{
				zhuangtai.ui = true;
				escmuisc.GetComponent<AudioSource>().time = 0.3f;
				escmuisc.GetComponent<AudioSource>().volume = 1 * zhuangtai.yinxiao;
				escmuisc.GetComponent<AudioSource>().Play();
				esc.SetActive(true);
				esc.GetComponent<tanchukuang1>().tanchukuang_open();
			}
		}
	}
}
