using UnityEngine;

/// <summary>
/// Bat spike shot: flies forward at sudu and, on reaching the ground height dimiany, leaves the
/// dici spike prefab there and destroys itself.
/// </summary>
public class BF_shengchengdici : MonoBehaviour
{
	public float dimiany;//地面高度
	public GameObject dici;
	public float sudu = 15f;
	public float shengming = 4f;
	float time;

	void Update()
	{
		time += Time.deltaTime;
		transform.position += transform.forward * sudu * Time.deltaTime;
		if (transform.position.y <= dimiany)
		{
			if (dici != null)
			{
				Instantiate(dici, new Vector3(transform.position.x, dimiany, transform.position.z), Quaternion.identity);
			}
			Destroy(gameObject);
		}
		else if (time > shengming)
		{
			Destroy(gameObject);
		}
	}
}
