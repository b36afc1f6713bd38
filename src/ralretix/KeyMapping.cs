using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Keyboard twin of JoyStickMapping: the key of each pad button, with the default bindings
    /// of MyPlayerActions (Up = Q).
    /// </summary>
    public class KeyMapping
    {
        public static KeyMapping Instance { get; private set; } = new KeyMapping();

        public KeyCode Up = KeyCode.Q;
    }
}
