using UnityEngine;

/// <summary>
/// Slowing orb cast by a boss: it drifts toward target and, while the hero "fj" is within
/// banjing of it, halves the hero's speed (zhuangtai.fjjiansu). It ends after shengming seconds
/// or when its boss is gone, and then gives the speed back.
/// </summary>
public class jiansutexiao : MonoBehaviour
{
	public GameObject target;
	public GameObject boss;
	public float sudu = 3f;//移动速度
	public float banjing = 3f;//减速范围
	public float shengming = 6f;//存在时间
	float time;
	bool jiansu;

	void Update()
	{
		time += Time.deltaTime;
		if (time > shengming || boss == null)
		{
			Destroy(gameObject);
			return;
		}
		if (target == null)
		{
			return;
		}
		Vector3 mubiao = new Vector3(target.transform.position.x, transform.position.y, target.transform.position.z);
		transform.position = Vector3.MoveTowards(transform.position, mubiao, sudu * Time.deltaTime);
		bool zaifanwei = target.name == "fj" && Vector3.Distance(mubiao, transform.position) < banjing;
		if (zaifanwei)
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
