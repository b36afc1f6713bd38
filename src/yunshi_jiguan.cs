/*
 * Flies a spinning projectile to target's position copied at Start, with the same Lerp approach as
 * yunshi, but spin starts at 30 and grows 500 per second and the near-range rate is 40. Within 1.4
 * units it spawns baopo, shakes the camera and destroys itself. yunshi_chufa sets target right
 * after Instantiate, before Start runs.
 */
using UnityEngine;

public partial class yunshi_jiguan : MonoBehaviour
{

	public GameObject target;
	Vector3 pos;

	// Use this for initialization
	void Start()
	{
		pos = new Vector3(target.transform.position.x, target.transform.position.y, target.transform.position.z);
	}
	private float dis;
	public GameObject baopo;
	private float speed = 30;
	private float time = 2;
	// Update is called once per frame
	void Update()
	{
		speed += Time.deltaTime * 500;

		gameObject.transform.Rotate(new Vector3(Time.deltaTime * 3 * speed, Time.deltaTime * 5 * speed, Time.deltaTime * 2 * speed), Space.Self);//子弹将自身绕中心旋转
		if (Vector3.Distance(gameObject.transform.position, pos) > 6.5f)
		{
			time += Time.deltaTime * 2;
		}
		else
		{
			time += Time.deltaTime * 40;
		}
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
