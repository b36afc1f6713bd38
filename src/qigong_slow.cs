using UnityEngine;

/// <summary>
/// Slow homing shot: like qigong, but slower and turning less, so it can be dodged.
/// </summary>
public class qigong_slow : MonoBehaviour
{
	public Transform target;
	public float sudu = 8f;//飞行速度
	public float zhuanxiang = 90f;//转向速度
	public float gaodu = 1.2f;//瞄准高度
	public float shengming = 6f;//存在时间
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
