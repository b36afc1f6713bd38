using UnityEngine;

/// <summary>
/// Guide arrow over the hero. While chuanjiantou is set it points at the boat (chuan) and is
/// shown; otherwise it is hidden.
/// </summary>
public class zhujuejiantou : MonoBehaviour
{
	public bool chuanjiantou;//指向船
	public GameObject chuan;
	public GameObject jiantou;//箭头模型

	void Update()
	{
		bool xianshi = chuanjiantou && chuan != null;
		if (jiantou != null && jiantou.activeSelf != xianshi)
		{
			jiantou.SetActive(xianshi);
		}
		if (xianshi)
		{
			Vector3 mubiao = new Vector3(chuan.transform.position.x, transform.position.y, chuan.transform.position.z);
			if ((mubiao - transform.position).sqrMagnitude > 0.0001f)
			{
				transform.rotation = Quaternion.LookRotation(mubiao - transform.position);
			}
		}
	}
}
