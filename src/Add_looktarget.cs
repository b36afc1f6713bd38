/*
 * Attaches a CursorHit to two scene objects, found by name when they are not assigned. Each
 * CursorHit points at this object's HeadLookController and gets a vertical offset from posy. All
 * of this runs once, in Start.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralretix;

public class Add_looktarget : MonoBehaviour
{
	public GameObject lookme_fj;

	public GameObject lookme_fl;

	/// <summary>
	/// Becomes the y of each CursorHit.setpos; x and z stay zero.
	/// </summary>
	public float posy = 0.5f;

	private void Start()
	{
		if (lookme_fj == null)
		{
			lookme_fj = GameObject.Find("lookfjplease");
		}
		if (lookme_fl == null)
		{
			lookme_fl = GameObject.Find("lookflplease");
		}
		if ((bool)lookme_fj)
		{
			CursorHit cursorHit = lookme_fj.AddComponent<CursorHit>();
			cursorHit.headLook = base.gameObject.GetComponent<HeadLookController>();
			cursorHit.setpos = new Vector3(0f, posy, 0f);
		}
		if ((bool)lookme_fl)
		{
			CursorHit cursorHit2 = lookme_fl.AddComponent<CursorHit>();
			cursorHit2.headLook = base.gameObject.GetComponent<HeadLookController>();
			cursorHit2.setpos = new Vector3(0f, posy, 0f);
		}
	}

	private void Update()
	{
	}
}
