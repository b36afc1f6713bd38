// Stand-in for InControl: InputManager, gamepad devices and their controls, updated once per frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace InControl
{
    /// <summary>One button or half-axis of a device: value 0..1, pressed when above its lower dead zone.</summary>
    public class InputControl
    {
        internal float raw;
        float value;
        bool isPressed;
        bool wasPressedBefore;

        internal InputControl(string name, InputControlType type)
        {
            Name = name;
            Target = type;
        }

        public string Name { get; private set; }
        public InputControlType Target { get; private set; }
        public float LowerDeadZone { get; set; }

        public float Value { get { InputManager.UpdateIfNeeded(); return value; } }
        public bool IsPressed { get { InputManager.UpdateIfNeeded(); return isPressed; } }
        public bool WasPressed { get { InputManager.UpdateIfNeeded(); return isPressed && !wasPressedBefore; } }
        public bool WasReleased { get { InputManager.UpdateIfNeeded(); return !isPressed && wasPressedBefore; } }

        internal void Commit(float v)
        {
            wasPressedBefore = isPressed;
            float a = Mathf.Abs(v);
            // Only a lower dead zone is applied, and the rest of the range is rescaled to 0..1;
            // InControl's controls also have an upper dead zone, which this stub lacks. Example:
            // LowerDeadZone 0.2 and raw 0.6 give (0.6 - 0.2) / 0.8 = 0.5, and raw -0.6 gives -0.5.
            value = a <= LowerDeadZone ? 0f : Mathf.Sign(v) * Mathf.Clamp01((a - LowerDeadZone) / (1f - LowerDeadZone));
            isPressed = value != 0f;
        }
    }

    /// <summary>A stick or pad direction: Vector (x right, y up), pressed when off-centre beyond its dead zone.</summary>
    public class TwoAxisInputControl
    {
        Vector2 vector;
        bool isPressed;
        bool wasPressedBefore;

        public float LowerDeadZone { get; set; }

        public Vector2 Vector { get { InputManager.UpdateIfNeeded(); return vector; } }
        public Vector2 Value { get { return Vector; } }
        public bool IsPressed { get { InputManager.UpdateIfNeeded(); return isPressed; } }
        public bool WasPressed { get { InputManager.UpdateIfNeeded(); return isPressed && !wasPressedBefore; } }

        internal void Commit(float x, float y)
        {
            wasPressedBefore = isPressed;
            var v = new Vector2(x, y);
            float m = v.magnitude;
            if (m <= LowerDeadZone) vector = Vector2.zero;
            else vector = v / m * Mathf.Clamp01((m - LowerDeadZone) / (1f - LowerDeadZone));
            isPressed = vector != Vector2.zero;
        }
    }

    /// <summary>
    /// A gamepad. Its values are set by the stand-in-only <see cref="SetValue"/> (from the start program
    /// or a test) and take effect at the next frame's update. <see cref="Null"/>, the device in use when
    /// none is attached, reads zero everywhere.
    /// </summary>
    public class InputDevice
    {
        public static readonly InputDevice Null = new InputDevice("None");

        readonly Dictionary<InputControlType, InputControl> controls = new Dictionary<InputControlType, InputControl>();
        readonly Dictionary<InputControlType, float> pending = new Dictionary<InputControlType, float>();

        public InputDevice(string name)
        {
            Name = name;
            foreach (InputControlType t in Enum.GetValues(typeof(InputControlType)))
                if (t != InputControlType.None) controls[t] = new InputControl(t.ToString(), t);
            LeftStick = new TwoAxisInputControl();
            RightStick = new TwoAxisInputControl();
            Direction = new TwoAxisInputControl();
            Command = new InputControl("Command", InputControlType.None);
        }

        public string Name { get; private set; }

        public TwoAxisInputControl LeftStick { get; private set; }
        public TwoAxisInputControl RightStick { get; private set; }
        /// <summary>The DPad, or the left stick when the DPad is centred.</summary>
        public TwoAxisInputControl Direction { get; private set; }
        /// <summary>Pressed while any command button (Back … Minus) is.</summary>
        public InputControl Command { get; private set; }

        public InputControl Action1 { get { return controls[InputControlType.Action1]; } }
        public InputControl Action2 { get { return controls[InputControlType.Action2]; } }
        public InputControl Action3 { get { return controls[InputControlType.Action3]; } }
        public InputControl Action4 { get { return controls[InputControlType.Action4]; } }
        public InputControl DPadUp { get { return controls[InputControlType.DPadUp]; } }
        public InputControl DPadDown { get { return controls[InputControlType.DPadDown]; } }
        public InputControl DPadLeft { get { return controls[InputControlType.DPadLeft]; } }
        public InputControl DPadRight { get { return controls[InputControlType.DPadRight]; } }
        public InputControl LeftBumper { get { return controls[InputControlType.LeftBumper]; } }
        public InputControl RightBumper { get { return controls[InputControlType.RightBumper]; } }
        public InputControl LeftTrigger { get { return controls[InputControlType.LeftTrigger]; } }
        public InputControl RightTrigger { get { return controls[InputControlType.RightTrigger]; } }
        public InputControl LeftStickButton { get { return controls[InputControlType.LeftStickButton]; } }
        public InputControl RightStickButton { get { return controls[InputControlType.RightStickButton]; } }
        public InputControl RightStickUp { get { return controls[InputControlType.RightStickUp]; } }
        public InputControl RightStickDown { get { return controls[InputControlType.RightStickDown]; } }
        public InputControl RightStickLeft { get { return controls[InputControlType.RightStickLeft]; } }
        public InputControl RightStickRight { get { return controls[InputControlType.RightStickRight]; } }

        public bool CommandWasPressed { get { return Command.WasPressed; } }

        /// <summary>A button (not a stick direction) was pressed this frame.</summary>
        public bool AnyButtonWasPressed
        {
            get
            {
                foreach (var c in controls.Values)
                    if (!IsStickDirection(c.Target) && c.WasPressed) return true;
                return false;
            }
        }

        public InputControl GetControl(InputControlType type)
        {
            InputControl c;
            // Every type but None has a control, so only None lands here. It gets a fresh control
            // that is never committed and reads zero, where InControl returns the shared
            // InputControl.Null.
            return controls.TryGetValue(type, out c) ? c : new InputControl(type.ToString(), type);
        }

        /// <summary>The control called <paramref name="name"/> (its InputControlType name).</summary>
        public InputControl GetControlByName(string name)
        {
            InputControlType t;
            if (Enum.TryParse(name, out t) && controls.ContainsKey(t)) return controls[t];
            // An unknown name likewise gives a fresh control that is never updated, rather than
            // InControl's InputControl.Null.
            return new InputControl(name, InputControlType.None);
        }

        /// <summary>Rumble has no output here.</summary>
        public void Vibrate(float intensity)
        {
        }

        public void Vibrate(float leftMotor, float rightMotor)
        {
        }

        /// <summary>Stand-in only: sets a control's raw value (0..1), seen from the next update.</summary>
        public void SetValue(InputControlType type, float value)
        {
            if (this == Null) return;
            pending[type] = value;
        }

        internal bool HasInput
        {
            get
            {
                foreach (var v in pending.Values) if (v != 0f) return true;
                return false;
            }
        }

        internal static bool IsStickDirection(InputControlType t)
        {
            return (t >= InputControlType.LeftStickUp && t <= InputControlType.LeftStickRight)
                || (t >= InputControlType.RightStickUp && t <= InputControlType.RightStickRight);
        }

        float Raw(InputControlType t)
        {
            float v;
            return pending.TryGetValue(t, out v) ? v : 0f;
        }

        internal void Update()
        {
            bool command = false;
            foreach (var c in controls.Values)
            {
                c.Commit(Raw(c.Target));
                if (c.Target >= InputControlType.Back && c.IsPressed) command = true;
            }
            Command.Commit(command ? 1f : 0f);
            LeftStick.Commit(Raw(InputControlType.LeftStickRight) - Raw(InputControlType.LeftStickLeft), Raw(InputControlType.LeftStickUp) - Raw(InputControlType.LeftStickDown));
            RightStick.Commit(Raw(InputControlType.RightStickRight) - Raw(InputControlType.RightStickLeft), Raw(InputControlType.RightStickUp) - Raw(InputControlType.RightStickDown));
            float dx = Raw(InputControlType.DPadRight) - Raw(InputControlType.DPadLeft);
            float dy = Raw(InputControlType.DPadUp) - Raw(InputControlType.DPadDown);
            if (dx == 0f && dy == 0f)
                Direction.Commit(Raw(InputControlType.LeftStickRight) - Raw(InputControlType.LeftStickLeft), Raw(InputControlType.LeftStickUp) - Raw(InputControlType.LeftStickDown));
            else
                Direction.Commit(dx, dy);
        }
    }

    /// <summary>
    /// The devices and action sets, updated once per frame: on the first read of a state in a frame, or in
    /// the player loop's update systems when nothing read one.
    /// </summary>
    public static class InputManager
    {
        static readonly List<InputDevice> devices = new List<InputDevice>();
        static readonly List<PlayerActionSet> actionSets = new List<PlayerActionSet>();
        static InputDevice activeDevice;
        static int updatedFrame = -1;
        static bool hooked;

        public static InputDevice ActiveDevice
        {
            get
            {
                UpdateIfNeeded();
                return activeDevice ?? InputDevice.Null;
            }
        }

        /// <summary>A keyboard key is held.</summary>
        public static bool AnyKeyIsPressed
        {
            get
            {
                foreach (var key in KeyTable.Keys.Keys) if (KeyTable.IsPressed(key)) return true;
                return false;
            }
        }

        /// <summary>Connects a gamepad (e.g. a test's); the first one becomes the active device.</summary>
        public static void AttachDevice(InputDevice device)
        {
            Hook();
            if (device == null || device == InputDevice.Null || devices.Contains(device)) return;
            devices.Add(device);
            if (activeDevice == null) activeDevice = device;
        }

        public static void DetachDevice(InputDevice device)
        {
            devices.Remove(device);
            if (activeDevice == device) activeDevice = devices.Count > 0 ? devices[0] : null;
        }

        internal static void AddActionSet(PlayerActionSet set)
        {
            Hook();
            if (!actionSets.Contains(set)) actionSets.Add(set);
        }

        static void Hook()
        {
            if (hooked) return;
            hooked = true;
            // InControl updates from its InControlManager component. Here the first state read of
            // a frame, or this update system, runs the update, so no manager object has to be in
            // the scene.
            PlayerLoop.AddUpdateSystem(UpdateIfNeeded);
            PlayerLoop.AddResetSystem(() =>
            {
                devices.Clear();
                actionSets.Clear();
                activeDevice = null;
                updatedFrame = -1;
            });
        }

        internal static void UpdateIfNeeded()
        {
            Hook();
            int frame = Time.frameCount;
            if (frame == updatedFrame) return;
            updatedFrame = frame;
            foreach (var d in devices.ToArray())
            {
                d.Update();
                // Each frame, any attached device with a nonzero pending value becomes active, and
                // the last one in attach order wins. It stays active after its values return to
                // zero, whereas InControl follows the device whose input changed most recently.
                if (d.HasInput) activeDevice = d;
            }
            InputDevice.Null.Update();
            foreach (var s in actionSets.ToArray()) s.Update();
        }
    }
}
