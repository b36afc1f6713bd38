using UnityEngine;

/// <summary>
/// Frame-rate meter. fpscc is the frames per second measured over the last half second (effects
/// are skipped below 28); ccyanchi is the extra margin, in seconds of clip time, that the move
/// scripts take off a clip's end (length - 0.1 - ccyanchi) so a slow frame cannot step past it:
/// the frame time beyond 1/60 s, at most 0.1. fenjing, zidouqi and zizhong are shared flags of
/// the finisher scripts.
/// </summary>
public class fps : MonoBehaviour
{
	public static float ccyanchi = 0f;//延迟补偿
	public static float fpscc = 60f;//当前帧数
	public static bool fenjing;
	public static bool zidouqi;
	public static bool zizhong;
	public float gengxinjiange = 0.5f;//刷新间隔
	float leiji;
	int zhenshu;

	void Update()
	{
		leiji += Time.unscaledDeltaTime;
		zhenshu++;
		if (leiji >= gengxinjiange)
		{
			fpscc = zhenshu / leiji;
			ccyanchi = Mathf.Clamp(1f / fpscc - 1f / 60f, 0f, 0.1f);
			leiji = 0;
			zhenshu = 0;
		}
	}
}
