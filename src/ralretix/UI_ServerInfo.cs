/*
 * Empty component that UI_Lobby holds a reference to and hides when it starts.
 */
using UnityEngine;
using UnityEngine.UI;
using MasterServerKit;

namespace ralretix
{
	public class UI_ServerInfo : MonoBehaviour
	{
	
	}
}
