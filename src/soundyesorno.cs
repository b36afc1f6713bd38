using UnityEngine;

/// <summary>
/// Sound-effect switch: yinxiaoyuanpd is true while sound effects are on (effect volume above 0).
/// </summary>
public class soundyesorno : MonoBehaviour
{
	public static bool yinxiaoyuanpd = true;//音效是否开启

	void Update()
	{
		yinxiaoyuanpd = zhuangtai.yinxiao > 0;
	}
}
