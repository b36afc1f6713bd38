/*
 * While shaerdan exists, it is forced to idle each frame, its music is turned off and Bossguai is
 * disabled on shaerdanbossguai. On the first Update only, houwall is shown, qiao's animation stops
 * and fj is parented under fjfather.
 */
using UnityEngine;


public class xianzhishaerdan : MonoBehaviour
{
	public GameObject shaerdan;
	public GameObject shaerdanmuisc;
	public GameObject zuoshou;
	public GameObject youshou;
	public GameObject shaerdanbossguai;
	public GameObject houwall;
	public GameObject qiao;
	public GameObject fj;
	public GameObject fjfather;
	/// <summary>
	/// one guards the single-run block in Update.
	/// </summary>
	bool one;
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		if (shaerdan)
		{
			shaerdan.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
			shaerdanmuisc.SetActive(false);
			shaerdanbossguai.GetComponent<Bossguai>().enabled = false;
		}

		if (!one)
		{
			one = true;
			houwall.SetActive(true);
			qiao.GetComponent<Animation>().Stop();
			fj.transform.parent = fjfather.transform;
		}
	}
}
