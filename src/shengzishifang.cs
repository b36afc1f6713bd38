using UnityEngine;

/// <summary>
/// Thrown rope of the nv2 heroine. Its root stays on jian_target (her hand) while the rope
/// stretches along its forward axis at sudu up to zuichang units. When it touches an enemy it
/// stops growing and sets Shengzi.suozhu (the heroine then pulls herself in); it destroys itself
/// after shengming seconds, which releases the catch.
/// </summary>
public class shengzishifang : MonoBehaviour
{
	public Transform jian_target;
	public float sudu = 40f;//伸长速度
	public float zuichang = 20f;//最长长度
	public float shengming = 1.5f;//存在时间
	float changdu;
	float time;

	void LateUpdate()
	{
		time += Time.deltaTime;
		if (time > shengming)
		{
			Destroy(gameObject);
			return;
		}
		if (jian_target != null)
		{
			transform.position = jian_target.position;
		}
		if (changdu < zuichang)
		{
			changdu = Mathf.Min(zuichang, changdu + sudu * Time.deltaTime);
		}
		transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y, changdu);
	}

	void OnTriggerEnter(Collider other)
	{
		string n = other.gameObject.name;
		if (n != "qy" && n != "fj" && n != "lh" && n != "welnetro" && (other.gameObject.GetComponent<CharacterController>() != null || n.StartsWith("hit_")))
		{
			Shengzi.suozhu = true;
			zuichang = changdu;
		}
	}

	void OnDestroy()
	{
		Shengzi.suozhu = false;
	}
}
