/*
 * Sends each 2D trigger entry on this object to the fluid game's handler.
 */
using UnityEngine;

namespace ralretix
{
	public class TriggerCheck : MonoBehaviour
	{
		private void OnTriggerEnter2D(Collider2D collision)
		{
			UI_GameFruid.Instance.Act_OnTriggerEnter(this);
		}

		public bool isTriggerFlow;
	}
}
