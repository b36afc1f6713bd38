/*
 * Holds a public framerate setting, 120 by default, alongside an empty Start.
 */
using UnityEngine;

public class Set60Fps : MonoBehaviour
{
	public int framerate = 120;

	private void Start()
	{
	}
}
