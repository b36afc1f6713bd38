/*
 * Gives each vertex a color that cycles over time. The red, green and blue channels are sines at
 * speeds 1, 0.45 and 1.2, offset by the vertex's distance from the mesh origin.
 */
using UnityEngine;

public class ColorChangerVertex : MonoBehaviour
{
	private void Start()
	{
		this.mesh = base.GetComponent<MeshFilter>().mesh;
		// Sized once from the starting vertex count.
		this.meshColors = new Color[this.mesh.vertices.Length];
	}

	private void Update()
	{
		for (int i = 0; i < this.meshColors.Length; i++)
		{
			float num = this.mesh.vertices[i].magnitude;
			float r = Mathf.Abs(Mathf.Sin(Time.timeSinceLevelLoad + num));
			float g = Mathf.Abs(Mathf.Sin(Time.timeSinceLevelLoad * 0.45f + num));
			float b = Mathf.Abs(Mathf.Sin(Time.timeSinceLevelLoad * 1.2f + num));
			Color color = new Color(r, g, b);
			this.meshColors[i] = color;
		}
		this.mesh.colors = this.meshColors;
	}

	private Mesh mesh;

	private Color[] meshColors;
}
