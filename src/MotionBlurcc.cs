using UnityEngine;

/// <summary>
/// Motion blur on the camera, switched on during fast hero moves. It only holds its strength;
/// nothing is drawn here.
/// </summary>
public class MotionBlurcc : MonoBehaviour
{
	public float blurAmount = 0.6f;
}
