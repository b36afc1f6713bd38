using UnityEngine;

/// <summary>
/// Flickers the Light on this object: its intensity moves randomly around the starting value by
/// up to fudu, changing every jiange seconds.
/// </summary>
public class LightShake : MonoBehaviour
{
	public float fudu = 0.3f;//幅度
	public float jiange = 0.05f;//间隔
	float yuanshi = -1f;
	float jishi;

	void Update()
	{
		Light l = GetComponent<Light>();
		if (l == null)
		{
			return;
		}
		if (yuanshi < 0)
		{
			yuanshi = l.intensity;
		}
		jishi += Time.deltaTime;
		if (jishi > jiange)
		{
			jishi = 0;
			l.intensity = yuanshi + Random.Range(-fudu, fudu);
		}
	}

	void OnDisable()
	{
		Light l = GetComponent<Light>();
		if (l != null && yuanshi >= 0)
		{
			l.intensity = yuanshi;
		}
	}
}
