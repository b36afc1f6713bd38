/*
 * Grows the object evenly at 2 * speed units per second until its x scale reaches daxiao, then
 * deactivates it and its children.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class chongjibocc : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (base.gameObject.transform.localScale.x < this.daxiao)
		{
			base.gameObject.transform.localScale += new Vector3(2f, 2f, 2f) * Time.deltaTime * this.speed;
			return;
		}
		base.gameObject.SetActiveRecursively(false);
	}

	public float speed;

	public float daxiao;
}
