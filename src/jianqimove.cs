using UnityEngine;

/// <summary>
/// Sword-wave projectile: flies along its up axis (it is spawned turned 90 degrees on Z) at
/// sudu and destroys itself after shengming seconds. chentupd makes it kick up dust where it
/// passes, when a chentu prefab is set.
/// </summary>
public class jianqimove : MonoBehaviour
{
	public bool chentupd;//是否产生尘土
	public GameObject chentu;
	public float sudu = 20f;
	public float shengming = 1.2f;
	public float chentujiange = 0.1f;
	float time;
	float chentutime;

	void Update()
	{
		time += Time.deltaTime;
		if (time > shengming)
		{
			Destroy(gameObject);
			return;
		}
		transform.position += transform.up * sudu * Time.deltaTime;
		if (chentupd && chentu != null)
		{
			chentutime += Time.deltaTime;
			if (chentutime > chentujiange)
			{
				chentutime = 0;
				Instantiate(chentu, new Vector3(transform.position.x, transform.position.y - 1f, transform.position.z), Quaternion.identity);
			}
		}
	}
}
