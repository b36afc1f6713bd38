/*
 * Each frame, this moves the object to its starting position plus the offset (x, y, z), using a
 * translation matrix.
 */
using InControl;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class juzhensy : MonoBehaviour
{
	public Matrix4x4 matrix;

	public Vector4 startpos;

	public Vector4 v;

	public float x = 1f;

	public float y = 1f;

	public float z = 1f;

	private void Start()
	{
		startpos = new Vector4(base.gameObject.transform.position.x, base.gameObject.transform.position.y, base.gameObject.transform.position.z, 1f);
	}

	private void Update()
	{
		sysy();
	}

	private void sysy()
	{
		matrix = Matrix4x4.identity;
		matrix.m03 = x;
		matrix.m13 = y;
		matrix.m23 = z;
		// Because startpos has w = 1, the matrix adds the offset. For example, a start of (2,0,5)
		// with x=y=z=1 gives (3,1,6).
		v = matrix * startpos;
		base.transform.position = new Vector3(v.x, v.y, v.z);
	}
}
