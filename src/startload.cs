/*
 * Starts loading the scene named by loadname with activation held back, and Update allows
 * activation only after more than 22 seconds of scaled time have passed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ralretix;

public class startload : MonoBehaviour
{
	private AsyncOperation async;

	public Texture2D logo1;

	public Texture2D logo2;

	public Texture2D logo3;

	public Texture2D logo4;

	public string loadname;

	private float num;

	private int numpd;

	private float touming;

	private int jiazaipd;

	private IEnumerator Start()
	{
		Cursor.visible = false;
		async = Application.LoadLevelAsync(loadname);
		async.allowSceneActivation = false;
		yield return async;
	}

	private void Update()
	{
		num += Time.deltaTime;
		if (num > 22f)
		{
			async.allowSceneActivation = true;
		}
	}
}
