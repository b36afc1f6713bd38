using UnityEngine;

/// <summary>
/// Stuck blade or arrow mark: shown by the hit code, which sets showtime to 0; it hides itself
/// after xiaoshitime seconds.
/// </summary>
public class jianxiaoshi : MonoBehaviour
{
	public float showtime;//显示时间
	public float xiaoshitime = 3f;//消失时间

	void Update()
	{
		showtime += Time.deltaTime;
		if (showtime > xiaoshitime)
		{
			showtime = 0;
			gameObject.SetActive(false);
		}
	}
}
