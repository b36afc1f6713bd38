/*
 * Each frame, hides and locks the cursor while DataMgr reports joystick or keyboard as the last
 * input, and shows and frees it otherwise.
 */
using UnityEngine;

namespace ralretix
{
  public class SwitchMouseJoystick : MonoBehaviour
  {
    void Update()
    {
      if (DataMgr.LastInputIsJoystickOrKeyboard)
      {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
      }
      else
      {
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
      }
    }
  }
}
