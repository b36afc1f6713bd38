using UnityEngine;

/// <summary>
/// Play mode flag: danji is 0 in single-player and 1 in a network game.
/// </summary>
public class FPSControl : MonoBehaviour
{
	public static int danji = 0;//0单机 1联机

	void Update()
	{
		danji = ralretix.NetMgr.isNetGame ? 1 : 0;
	}
}
