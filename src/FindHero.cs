using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registry of the monsters in the scene (each guaiAi adds itself on Start). Destroyed entries
/// are dropped whenever a new one is added.
/// </summary>
public class FindHero : MonoBehaviour
{
	public static List<Transform> list = new List<Transform>();

	void Update()
	{
		list.RemoveAll(t => t == null);
	}
}
