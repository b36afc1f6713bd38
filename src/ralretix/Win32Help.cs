using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Windows helpers. SetImeEnable turns the input method of the game window on or off (off
    /// while playing, so keys are not eaten by a Chinese IME); on other platforms it does
    /// nothing.
    /// </summary>
    public class Win32Help
    {
        [DllImport("user32.dll")]
        static extern IntPtr GetActiveWindow();

        [DllImport("imm32.dll")]
        static extern IntPtr ImmAssociateContext(IntPtr hWnd, IntPtr hIMC);

        static IntPtr savedContext = IntPtr.Zero;

        public static void SetImeEnable(bool enable)
        {
            if (Application.platform != RuntimePlatform.WindowsPlayer && Application.platform != RuntimePlatform.WindowsEditor)
            {
                return;
            }
            try
            {
                IntPtr hWnd = GetActiveWindow();
                if (hWnd == IntPtr.Zero)
                {
                    return;
                }
                if (enable)
                {
                    if (savedContext != IntPtr.Zero)
                    {
                        ImmAssociateContext(hWnd, savedContext);
                        savedContext = IntPtr.Zero;
                    }
                }
                else
                {
                    IntPtr old = ImmAssociateContext(hWnd, IntPtr.Zero);
                    if (old != IntPtr.Zero)
                    {
                        savedContext = old;
                    }
                }
            }
            catch (DllNotFoundException)
            {
                // No user32/imm32 (not really Windows): nothing to switch.
            }
        }
    }
}
