/*
 * Drives a spinning projectile to a point fixed at Start, taking x and z from target and y from
 * Shaerdan_touCaozuo.targety, then spawns baopo there, shakes the main camera and destroys itself.
 * Each frame it moves a deltaTime*time fraction of the remaining distance; time grows slowly
 * beyond 6.5 units and fast within them.
 */
using UnityEngine;

public partial class yunshi : MonoBehaviour
{

	public GameObject target;
	public GameObject boss;
	Vector3 pos;

	// Use this for initialization
	void Start()
	{
		pos = new Vector3(target.transform.position.x, Shaerdan_touCaozuo.targety, target.transform.position.z);
	}
	private float dis;
	public GameObject baopo;
	private float speed = 300;
	private float time = 2;
	// Update is called once per frame
	void Update()
	{
		if (boss == null)
		{
			Object.Destroy(gameObject);
		}
		speed += Time.deltaTime * 50;

		gameObject.transform.Rotate(new Vector3(Time.deltaTime * 3 * speed, Time.deltaTime * 5 * speed, Time.deltaTime * 2 * speed), Space.Self);//子弹将自身绕中心旋转
		if (Vector3.Distance(gameObject.transform.position, pos) > 6.5f)
		{
			time += Time.deltaTime * 2;
		}
		else
		{
			time += Time.deltaTime * 60;
		}
		// At 60 fps with time 2 the step is about 3.3 percent of the gap; once deltaTime*time
		// reaches 1, Lerp clamps and lands on pos.
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos, Time.deltaTime * time);//进行Lerp差值赋值
		if ((Vector3.Distance(gameObject.transform.position, pos)) < 1.4f)
		{
			{
				Object.Instantiate(baopo, pos + new Vector3(0, 0, 0), (target.transform.rotation));

				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 8);
				Object.Destroy(gameObject);
			}
		}

	}

}
