using UnityEngine;

/// <summary>
/// Picture cutscene: shows the frames in tu one after another, each for meizhangtime seconds
/// or until Enter, the left mouse button or A skips it; after the last frame none is active.
/// juqingtime counts the seconds since the cutscene was enabled (juqing_chufanew ends the scene
/// once it passes 1 and no frame is showing).
/// </summary>
public class juqing_main : MonoBehaviour
{
	public GameObject[] tu;//剧情图
	public float juqingtime;//剧情时间
	public float meizhangtime = 3f;//每张图显示的时间
	int dangqian;
	float zhangtime;

	void OnEnable()
	{
		juqingtime = 0;
		zhangtime = 0;
		dangqian = 0;
		for (int i = 0; i < tu.Length; i++)
		{
			if (tu[i] != null)
			{
				tu[i].SetActive(i == 0);
			}
		}
	}

	void Update()
	{
		juqingtime += Time.deltaTime;
		if (dangqian >= tu.Length)
		{
			return;
		}
		zhangtime += Time.deltaTime;
		bool tiaoguo = zhangtime > 0.5f && (Input.GetKeyDown(KeyCode.Return) || Input.GetMouseButtonDown(0) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.A_WasPressed));
		if (zhangtime > meizhangtime || tiaoguo)
		{
			if (tu[dangqian] != null)
			{
				tu[dangqian].SetActive(false);
			}
			dangqian++;
			zhangtime = 0;
			if (dangqian < tu.Length && tu[dangqian] != null)
			{
				tu[dangqian].SetActive(true);
			}
		}
	}
}
