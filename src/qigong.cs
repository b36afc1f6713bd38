using UnityEngine;

/// <summary>
/// Homing energy shot. It flies along its forward axis at sudu and, once target is set, turns
/// toward a point gaodu above the target at zhuanxiang degrees per second. It destroys itself
/// after shengming seconds or on reaching the target; the damage comes from its collider.
/// </summary>
public class qigong : MonoBehaviour
{
	public Transform target;
	public float sudu = 18f;//飞行速度
	public float zhuanxiang = 240f;//转向速度
	public float gaodu = 1.2f;//瞄准高度
	public float shengming = 4f;//存在时间
	float time;

	void Update()
	{
		time += Time.deltaTime;
		if (time > shengming)
		{
			Destroy(gameObject);
			return;
		}
		if (target != null)
		{
			Vector3 mubiao = target.position + new Vector3(0, gaodu, 0);
			Vector3 fangxiang = mubiao - transform.position;
			if (fangxiang.sqrMagnitude < 0.04f)
			{
				Destroy(gameObject);
				return;
			}
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(fangxiang), zhuanxiang * Time.deltaTime);
		}
		transform.position += transform.forward * sudu * Time.deltaTime;
	}
}
