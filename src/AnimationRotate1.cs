using UnityEngine;

/// <summary>
/// Turns the object by rotateSpeed degrees per second (pressure plates and rotating floors
/// switch it on and off).
/// </summary>
public class AnimationRotate1 : MonoBehaviour
{
	public Vector3 rotateSpeed = new Vector3(0f, 30f, 0f);

	void Update()
	{
		transform.Rotate(rotateSpeed * Time.deltaTime);
	}
}
