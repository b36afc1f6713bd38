/*
 * Moves a spinning projectile to target's position as copied at Start, so later target movement is
 * not followed; it is destroyed once boss is null. Spin starts at 300 and grows 50 per second, so
 * at 60 fps it turns 15 degrees per frame on x at first.
 */
using UnityEngine;

public partial class yunshi1 : MonoBehaviour
{

	public GameObject target;
	public GameObject boss;
	Vector3 pos;

	// Use this for initialization
	void Start()
	{
		pos = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);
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
		gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, pos, Time.deltaTime * time);//进行Lerp差值赋值
		// Within 1.4 units it spawns baopo at pos with target's rotation, shakes the main camera
		// and destroys itself.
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
