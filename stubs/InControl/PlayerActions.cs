// Stand-in for InControl: player action sets, actions, their key/mouse/gamepad bindings and listening for new bindings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using UnityEngine;

namespace InControl
{
    /// <summary>
    /// Lets an action set poll its actions each update: an action's value is the highest value of
    /// its bindings, and any value above zero counts as pressed. Bindings are equal when their Code
    /// strings match, so Save writes those codes and Load parses them back, silently dropping codes
    /// it cannot parse and lines naming no action. Listening for a new binding begins in
    /// StartListening, which notes whether an accepted input is already held. Listen then waits for
    /// that input's release and takes the first newly held input the options accept. The found
    /// input passes through OnBindingFound and the duplicate checks, and is then either put in
    /// place of the binding being replaced or appended, dropping the oldest bindings when
    /// MaxAllowedBindings is reached.
    /// </summary>
    public enum BindingSourceRejectionType { None, DuplicateBindingOnAction, DuplicateBindingOnActionSet }

    /// <summary>Something an action can be bound to; two sources are equal when they name the same input.</summary>
    public abstract class BindingSource : IEquatable<BindingSource>
    {
        public abstract string Name { get; }
        public abstract string DeviceName { get; }

        /// <summary>The input's value now, 0..1.</summary>
        internal abstract float GetValue(InputDevice device);

        /// <summary>This stand-in's save form, e.g. "Key:Space".</summary>
        internal abstract string Code { get; }

        internal static BindingSource FromCode(string code)
        {
            int colon = code.IndexOf(':');
            if (colon < 0) return null;
            string kind = code.Substring(0, colon), value = code.Substring(colon + 1);
            Key key;
            Mouse mouse;
            InputControlType control;
            if (kind == "Key" && Enum.TryParse(value, out key)) return new KeyBindingSource(key);
            if (kind == "Mouse" && Enum.TryParse(value, out mouse)) return new MouseBindingSource(mouse);
            if (kind == "Device" && Enum.TryParse(value, out control)) return new DeviceBindingSource(control);
            return null;
        }

        public bool Equals(BindingSource other)
        {
            return !ReferenceEquals(other, null) && Code == other.Code;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as BindingSource);
        }

        public override int GetHashCode()
        {
            return Code.GetHashCode();
        }

        public static bool operator ==(BindingSource a, BindingSource b)
        {
            if (ReferenceEquals(a, null)) return ReferenceEquals(b, null);
            return a.Equals(b);
        }

        public static bool operator !=(BindingSource a, BindingSource b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return DeviceName + ": " + Name;
        }
    }

    public class KeyBindingSource : BindingSource
    {
        public KeyBindingSource(Key key)
        {
            Control = key;
        }

        public Key Control { get; private set; }
        public override string Name { get { return KeyTable.Name(Control); } }
        public override string DeviceName { get { return "Keyboard"; } }
        internal override string Code { get { return "Key:" + Control; } }

        internal override float GetValue(InputDevice device)
        {
            return KeyTable.IsPressed(Control) ? 1f : 0f;
        }
    }

    public class MouseBindingSource : BindingSource
    {
        public MouseBindingSource(Mouse mouseControl)
        {
            Control = mouseControl;
        }

        public Mouse Control { get; private set; }
        public override string Name { get { return Control.ToString(); } }
        public override string DeviceName { get { return "Mouse"; } }
        internal override string Code { get { return "Mouse:" + Control; } }

        internal override float GetValue(InputDevice device)
        {
            switch (Control)
            {
                case Mouse.LeftButton: return Input.GetMouseButton(0) ? 1f : 0f;
                case Mouse.RightButton: return Input.GetMouseButton(1) ? 1f : 0f;
                case Mouse.MiddleButton: return Input.GetMouseButton(2) ? 1f : 0f;
                case Mouse.PositiveScrollWheel: return Input.mouseScrollDelta.y > 0f ? 1f : 0f;
                case Mouse.NegativeScrollWheel: return Input.mouseScrollDelta.y < 0f ? 1f : 0f;
                default: return 0f;
            }
        }
    }

    public class DeviceBindingSource : BindingSource
    {
        static readonly Dictionary<InputControlType, string> names = new Dictionary<InputControlType, string>
        {
            { InputControlType.Action1, "A" }, { InputControlType.Action2, "B" },
            { InputControlType.Action3, "X" }, { InputControlType.Action4, "Y" },
            { InputControlType.LeftTrigger, "Left Trigger" }, { InputControlType.RightTrigger, "Right Trigger" },
            { InputControlType.LeftBumper, "Left Bumper" }, { InputControlType.RightBumper, "Right Bumper" },
            { InputControlType.DPadUp, "DPad Up" }, { InputControlType.DPadDown, "DPad Down" },
            { InputControlType.DPadLeft, "DPad Left" }, { InputControlType.DPadRight, "DPad Right" },
            { InputControlType.LeftStickButton, "Left Stick Button" }, { InputControlType.RightStickButton, "Right Stick Button" },
            { InputControlType.LeftStickUp, "Left Stick Up" }, { InputControlType.LeftStickDown, "Left Stick Down" },
            { InputControlType.LeftStickLeft, "Left Stick Left" }, { InputControlType.LeftStickRight, "Left Stick Right" },
            { InputControlType.RightStickUp, "Right Stick Up" }, { InputControlType.RightStickDown, "Right Stick Down" },
            { InputControlType.RightStickLeft, "Right Stick Left" }, { InputControlType.RightStickRight, "Right Stick Right" },
        };

        public DeviceBindingSource(InputControlType control)
        {
            Control = control;
        }

        public InputControlType Control { get; private set; }

        public override string Name
        {
            get
            {
                string n;
                return names.TryGetValue(Control, out n) ? n : Control.ToString();
            }
        }

        public override string DeviceName { get { return "Controller"; } }
        internal override string Code { get { return "Device:" + Control; } }

        internal override float GetValue(InputDevice device)
        {
            return Mathf.Max(0f, device.GetControl(Control).Value);
        }
    }

    /// <summary>What listening for a new binding accepts, and the callbacks it makes.</summary>
    public class BindingListenOptions
    {
        public bool IncludeControllers = true;
        public bool IncludeUnknownControllers;
        public bool IncludeMouseButtons;
        public bool IncludeMouseScrollWheel;
        public bool IncludeKeys = true;
        public bool IncludeModifiersAsFirstClassKeys;
        public uint MaxAllowedBindings;
        /// <summary>
        /// Nothing in this stub reads this limit, so an action may gain any number of bindings of
        /// one kind, whereas InControl caps the bindings of each source type at this value when it
        /// is non-zero.
        /// </summary>
        public uint MaxAllowedBindingsPerType;
        public bool AllowDuplicateBindingsPerSet;
        public bool UnsetDuplicateBindingsOnSet;

        /// <summary>Called with each input found while listening; false drops it.</summary>
        public Func<PlayerAction, BindingSource, bool> OnBindingFound;
        public Action<PlayerAction, BindingSource> OnBindingAdded;
        public Action<PlayerAction, BindingSource, BindingSourceRejectionType> OnBindingRejected;
    }

    /// <summary>
    /// A set of actions. Its states are updated once per frame by <see cref="InputManager"/>. Save/Load use
    /// this stand-in's own plain text: one line per action, "name TAB Key:Space TAB Device:Action1 …".
    /// </summary>
    public abstract class PlayerActionSet
    {
        readonly List<PlayerAction> actions = new List<PlayerAction>();
        internal PlayerAction listeningAction;
        internal BindingSource listeningReplace;
        bool listenWaitRelease;

        protected PlayerActionSet()
        {
            ListenOptions = new BindingListenOptions();
            InputManager.AddActionSet(this);
        }

        public ReadOnlyCollection<PlayerAction> Actions
        {
            get { return actions.AsReadOnly(); }
        }

        public BindingListenOptions ListenOptions { get; set; }

        protected PlayerAction CreatePlayerAction(string name)
        {
            var action = new PlayerAction(name, this);
            actions.Add(action);
            return action;
        }

        /// <summary>Puts every action back to its default bindings.</summary>
        public void Reset()
        {
            foreach (var a in actions) a.ResetBindings();
        }

        public string Save()
        {
            var sb = new StringBuilder();
            foreach (var a in actions)
            {
                sb.Append(a.Name);
                foreach (var b in a.Bindings) sb.Append('\t').Append(b.Code);
                sb.Append('\n');
            }
            return sb.ToString();
        }

        public void Load(string data)
        {
            if (string.IsNullOrEmpty(data)) return;
            foreach (var line in data.Split('\n'))
            {
                var cells = line.TrimEnd('\r').Split('\t');
                var action = actions.Find(a => a.Name == cells[0]);
                if (action == null) continue;
                var bindings = new List<BindingSource>();
                for (int i = 1; i < cells.Length; i++)
                {
                    var b = BindingSource.FromCode(cells[i]);
                    if (b != null) bindings.Add(b);
                }
                action.SetBindings(bindings);
            }
        }

        internal void StartListening(PlayerAction action, BindingSource replace)
        {
            listeningAction = action;
            listeningReplace = replace;
            listenWaitRelease = FindInput(InputManager.ActiveDevice) != null;
        }

        internal void Update()
        {
            var device = InputManager.ActiveDevice;
            foreach (var a in actions.ToArray()) a.Update(device);
            if (listeningAction != null) Listen(device);
        }

        /// <summary>The first input held now that the listen options accept, or null.</summary>
        BindingSource FindInput(InputDevice device)
        {
            var o = ListenOptions;
            if (o.IncludeKeys)
            {
                foreach (var key in KeyTable.Keys.Keys)
                {
                    if (key == Key.Shift || key == Key.Alt || key == Key.Control) continue;
                    if (!o.IncludeModifiersAsFirstClassKeys && key >= Key.LeftShift && key <= Key.RightControl) continue;
                    if (KeyTable.IsPressed(key)) return new KeyBindingSource(key);
                }
            }
            if (o.IncludeMouseButtons)
            {
                foreach (var m in new[] { Mouse.LeftButton, Mouse.RightButton, Mouse.MiddleButton })
                {
                    var b = new MouseBindingSource(m);
                    if (b.GetValue(device) > 0f) return b;
                }
            }
            if (o.IncludeMouseScrollWheel)
            {
                foreach (var m in new[] { Mouse.PositiveScrollWheel, Mouse.NegativeScrollWheel })
                {
                    var b = new MouseBindingSource(m);
                    if (b.GetValue(device) > 0f) return b;
                }
            }
            if (o.IncludeControllers)
            {
                foreach (InputControlType t in Enum.GetValues(typeof(InputControlType)))
                {
                    if (t == InputControlType.None) continue;
                    if (device.GetControl(t).IsPressed) return new DeviceBindingSource(t);
                }
            }
            return null;
        }

        void Listen(InputDevice device)
        {
            var action = listeningAction;
            var found = FindInput(device);
            // Inputs held when listening began (such as the confirm press) must be let go first.
            if (listenWaitRelease)
            {
                if (found == null) listenWaitRelease = false;
                return;
            }
            if (found == null) return;
            listenWaitRelease = true;
            var o = ListenOptions;

            if (o.OnBindingFound != null && !o.OnBindingFound(action, found)) return;
            if (listeningAction != action) return;

            var reason = BindingSourceRejectionType.None;
            if (found != listeningReplace && action.HasBinding(found))
            {
                reason = BindingSourceRejectionType.DuplicateBindingOnAction;
            }
            else if (!o.AllowDuplicateBindingsPerSet)
            {
                foreach (var other in actions)
                {
                    if (other == action || !other.HasBinding(found)) continue;
                    if (o.UnsetDuplicateBindingsOnSet) other.RemoveBinding(found);
                    else reason = BindingSourceRejectionType.DuplicateBindingOnActionSet;
                }
            }
            if (reason != BindingSourceRejectionType.None)
            {
                if (o.OnBindingRejected != null) o.OnBindingRejected(action, found, reason);
                return;
            }

            listeningAction = null;
            if (!ReferenceEquals(listeningReplace, null) && action.HasBinding(listeningReplace))
                action.ReplaceBinding(listeningReplace, found);
            else
                action.AddBinding(found, o.MaxAllowedBindings);
            if (o.OnBindingAdded != null) o.OnBindingAdded(action, found);
        }
    }

    /// <summary>
    /// A named action, pressed while any of its bindings is. WasRepeated is true on the press and then,
    /// while held, after 0.5 s and every 0.1 s (unscaled time).
    /// </summary>
    public class PlayerAction
    {
        const float RepeatFirst = 0.5f;
        const float RepeatEvery = 0.1f;

        readonly List<BindingSource> bindings = new List<BindingSource>();
        readonly List<BindingSource> defaultBindings = new List<BindingSource>();
        bool isPressed;
        bool wasPressedBefore;
        bool repeated;
        float heldTime;
        float nextRepeat;

        public PlayerAction(string name, PlayerActionSet owner)
        {
            Name = name;
            Owner = owner;
        }

        public string Name { get; private set; }
        public PlayerActionSet Owner { get; private set; }

        public ReadOnlyCollection<BindingSource> Bindings
        {
            get { return bindings.AsReadOnly(); }
        }

        public bool IsPressed { get { InputManager.UpdateIfNeeded(); return isPressed; } }
        public bool WasPressed { get { InputManager.UpdateIfNeeded(); return isPressed && !wasPressedBefore; } }
        public bool WasReleased { get { InputManager.UpdateIfNeeded(); return !isPressed && wasPressedBefore; } }
        public bool WasRepeated { get { InputManager.UpdateIfNeeded(); return repeated; } }

        internal bool IsListeningForBinding
        {
            get { return Owner.listeningAction == this; }
        }

        public void AddDefaultBinding(Key key) { AddDefaultBinding(new KeyBindingSource(key)); }
        public void AddDefaultBinding(Mouse control) { AddDefaultBinding(new MouseBindingSource(control)); }
        public void AddDefaultBinding(InputControlType control) { AddDefaultBinding(new DeviceBindingSource(control)); }

        public void AddDefaultBinding(BindingSource binding)
        {
            if (defaultBindings.Contains(binding)) return;
            defaultBindings.Add(binding);
            if (!bindings.Contains(binding)) bindings.Add(binding);
        }

        /// <summary>Puts <paramref name="replace"/> in the place of <paramref name="find"/> (first match).</summary>
        public void ReplaceBinding(BindingSource find, BindingSource replace)
        {
            int i = bindings.IndexOf(find);
            if (i >= 0) bindings[i] = replace;
        }

        public void RemoveBindingAt(int index)
        {
            bindings.RemoveAt(index);
        }

        public void ListenForBindingReplacing(BindingSource binding)
        {
            Owner.StartListening(this, binding);
        }

        public void StopListeningForBinding()
        {
            if (IsListeningForBinding) Owner.listeningAction = null;
        }

        public void ResetBindings()
        {
            bindings.Clear();
            bindings.AddRange(defaultBindings);
        }

        internal bool HasBinding(BindingSource binding)
        {
            return bindings.Contains(binding);
        }

        internal void RemoveBinding(BindingSource binding)
        {
            bindings.Remove(binding);
        }

        internal void AddBinding(BindingSource binding, uint maxAllowed)
        {
            if (maxAllowed > 0) while (bindings.Count >= maxAllowed) bindings.RemoveAt(0);
            bindings.Add(binding);
        }

        internal void SetBindings(List<BindingSource> list)
        {
            bindings.Clear();
            bindings.AddRange(list);
        }

        internal void Update(InputDevice device)
        {
            float v = 0f;
            foreach (var b in bindings) v = Mathf.Max(v, b.GetValue(device));
            wasPressedBefore = isPressed;
            isPressed = v > 0f;
            repeated = false;
            if (!isPressed) { heldTime = 0f; return; }
            if (!wasPressedBefore)
            {
                repeated = true;
                heldTime = 0f;
                nextRepeat = RepeatFirst;
                return;
            }
            heldTime += Time.unscaledDeltaTime;
            if (heldTime >= nextRepeat)
            {
                repeated = true;
                nextRepeat += RepeatEvery;
            }
        }
    }
}
