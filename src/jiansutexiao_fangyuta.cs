using UnityEngine;

/// <summary>
/// Slowing field left where the boss stands by its defence-tower form: while the hero "fj" is
/// within banjing of it, the hero's speed is halved (zhuangtai.fjjiansu). It ends after
/// shengming seconds or when its boss is gone, and then gives the speed back.
/// </summary>
public class jiansutexiao_fangyuta : MonoBehaviour
{
	public GameObject boss;
	public float banjing = 4f;//减速范围
	public float shengming = 8f;//存在时间
	float time;
	bool jiansu;
	GameObject fj;

	void Update()
	{
		time += Time.deltaTime;
		if (time > shengming || boss == null)
		{
			Destroy(gameObject);
			return;
		}
		if (fj == null)
		{
			fj = GameObject.Find("fj");
			if (fj == null)
			{
				return;
			}
		}
		if (Vector3.Distance(fj.transform.position, transform.position) < banjing)
		{
			zhuangtai.fjjiansu = 0.5f;
			jiansu = true;
		}
		else if (jiansu)
		{
			zhuangtai.fjjiansu = 1f;
			jiansu = false;
		}
	}

	void OnDestroy()
	{
		if (jiansu)
		{
			zhuangtai.fjjiansu = 1f;
		}
	}
}
