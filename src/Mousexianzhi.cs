/*
 * Declares the Windows user32 SetCursorPos import for moving the cursor; its Start and FixedUpdate
 * methods are empty.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using ralretix;

public class Mousexianzhi : MonoBehaviour
{
    [DllImport("user32.dll", EntryPoint = "SetCursorPos")]
    public extern static int SetCursorPos(int x, int y);
    void Start()
    {
    }

    void FixedUpdate()
    {
    }
}
