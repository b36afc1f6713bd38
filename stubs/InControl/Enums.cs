// Stand-in for InControl: the Key, Mouse and InputControlType enums and the key table behind key bindings.
using System.Collections.Generic;
using UnityEngine;

namespace InControl
{
    /// <summary>
    /// Fewer keys than InControl's Key enum, which also has the Command keys among others, so a
    /// member's numeric value here need not match the library's.
    /// </summary>
    public enum Key
    {
        None,
        Shift, Alt, Control,
        LeftShift, LeftAlt, LeftControl,
        RightShift, RightAlt, RightControl,
        Escape,
        F1, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        Key0, Key1, Key2, Key3, Key4, Key5, Key6, Key7, Key8, Key9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Backquote, Minus, Equals, Backspace, Tab, LeftBracket, RightBracket, Backslash,
        Semicolon, Quote, Return, Comma, Period, Slash, Space,
        Insert, Delete, Home, End, PageUp, PageDown,
        LeftArrow, UpArrow, RightArrow, DownArrow,
        Pad0, Pad1, Pad2, Pad3, Pad4, Pad5, Pad6, Pad7, Pad8, Pad9,
        Numlock, PadDivide, PadMultiply, PadMinus, PadPlus, PadEnter, PadPeriod,
        CapsLock,
    }

    /// <summary>
    /// Only the three buttons and the two wheel directions; InControl's Mouse also has pointer-axis
    /// members and extra buttons.
    /// </summary>
    public enum Mouse
    {
        None,
        LeftButton, RightButton, MiddleButton,
        PositiveScrollWheel, NegativeScrollWheel,
    }

    /// <summary>
    /// Gamepad controls. The order is the one the game's code relies on (it loops over ranges of this
    /// enum): the five left-stick controls LeftStickUp..LeftStickButton are consecutive, and the fourteen
    /// command buttons run from Back to Back + 13.
    /// </summary>
    public enum InputControlType
    {
        None = 0,

        LeftStickUp, LeftStickDown, LeftStickLeft, LeftStickRight, LeftStickButton,
        RightStickUp, RightStickDown, RightStickLeft, RightStickRight, RightStickButton,

        DPadUp, DPadDown, DPadLeft, DPadRight,

        LeftTrigger, RightTrigger,
        LeftBumper, RightBumper,

        Action1, Action2, Action3, Action4,

        Back, Start, Select, System, Options, Pause, Menu, Share, Home, View, Power, Capture, Plus, Minus,
    }

    /// <summary>The keyboard keys: their engine KeyCode and the name a key binding shows.</summary>
    internal static class KeyTable
    {
        internal struct Entry
        {
            public KeyCode[] codes;
            public string name;
        }

        internal static readonly Dictionary<Key, Entry> Keys = new Dictionary<Key, Entry>();

        static void Add(Key key, string name, params KeyCode[] codes)
        {
            Keys[key] = new Entry { codes = codes, name = name };
        }

        static KeyTable()
        {
            Add(Key.Shift, "Shift", KeyCode.LeftShift, KeyCode.RightShift);
            Add(Key.Alt, "Alt", KeyCode.LeftAlt, KeyCode.RightAlt);
            Add(Key.Control, "Control", KeyCode.LeftControl, KeyCode.RightControl);
            Add(Key.LeftShift, "Left Shift", KeyCode.LeftShift);
            Add(Key.LeftAlt, "Left Alt", KeyCode.LeftAlt);
            Add(Key.LeftControl, "Left Control", KeyCode.LeftControl);
            Add(Key.RightShift, "Right Shift", KeyCode.RightShift);
            Add(Key.RightAlt, "Right Alt", KeyCode.RightAlt);
            Add(Key.RightControl, "Right Control", KeyCode.RightControl);
            Add(Key.Escape, "Escape", KeyCode.Escape);
            for (int i = 0; i < 12; i++) Add(Key.F1 + i, "F" + (i + 1), KeyCode.F1 + i);
            for (int i = 0; i < 10; i++) Add(Key.Key0 + i, "Num " + i, KeyCode.Alpha0 + i);
            for (int i = 0; i < 26; i++) Add(Key.A + i, ((char)('A' + i)).ToString(), KeyCode.A + i);
            Add(Key.Backquote, "Backquote", KeyCode.BackQuote);
            Add(Key.Minus, "Minus", KeyCode.Minus);
            Add(Key.Equals, "Equals", KeyCode.Equals);
            Add(Key.Backspace, "Backspace", KeyCode.Backspace);
            Add(Key.Tab, "Tab", KeyCode.Tab);
            Add(Key.LeftBracket, "Left Bracket", KeyCode.LeftBracket);
            Add(Key.RightBracket, "Right Bracket", KeyCode.RightBracket);
            Add(Key.Backslash, "Backslash", KeyCode.Backslash);
            Add(Key.Semicolon, "Semicolon", KeyCode.Semicolon);
            Add(Key.Quote, "Quote", KeyCode.Quote);
            Add(Key.Return, "Return", KeyCode.Return);
            Add(Key.Comma, "Comma", KeyCode.Comma);
            Add(Key.Period, "Period", KeyCode.Period);
            Add(Key.Slash, "Slash", KeyCode.Slash);
            Add(Key.Space, "Space", KeyCode.Space);
            Add(Key.Insert, "Insert", KeyCode.Insert);
            Add(Key.Delete, "Delete", KeyCode.Delete);
            Add(Key.Home, "Home", KeyCode.Home);
            Add(Key.End, "End", KeyCode.End);
            Add(Key.PageUp, "PageUp", KeyCode.PageUp);
            Add(Key.PageDown, "PageDown", KeyCode.PageDown);
            Add(Key.LeftArrow, "Left Arrow", KeyCode.LeftArrow);
            Add(Key.UpArrow, "Up Arrow", KeyCode.UpArrow);
            Add(Key.RightArrow, "Right Arrow", KeyCode.RightArrow);
            Add(Key.DownArrow, "Down Arrow", KeyCode.DownArrow);
            for (int i = 0; i < 10; i++) Add(Key.Pad0 + i, "Pad " + i, KeyCode.Keypad0 + i);
            Add(Key.Numlock, "Numlock", KeyCode.Numlock);
            Add(Key.PadDivide, "Pad Divide", KeyCode.KeypadDivide);
            Add(Key.PadMultiply, "Pad Multiply", KeyCode.KeypadMultiply);
            Add(Key.PadMinus, "Pad Minus", KeyCode.KeypadMinus);
            Add(Key.PadPlus, "Pad Plus", KeyCode.KeypadPlus);
            Add(Key.PadEnter, "Pad Enter", KeyCode.KeypadEnter);
            Add(Key.PadPeriod, "Pad Period", KeyCode.KeypadPeriod);
            Add(Key.CapsLock, "Caps Lock", KeyCode.CapsLock);
        }

        internal static bool IsPressed(Key key)
        {
            Entry e;
            if (!Keys.TryGetValue(key, out e)) return false;
            foreach (var c in e.codes) if (Input.GetKey(c)) return true;
            return false;
        }

        internal static string Name(Key key)
        {
            Entry e;
            return Keys.TryGetValue(key, out e) ? e.name : key.ToString();
        }
    }
}
