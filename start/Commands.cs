// The program's start: the commands typed on standard input (keys, axes, clicks, waits, screen, quit).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace Start
{
    /// <summary>
    /// One command a line; each runs one frame after it, except <c>wait N</c>, which runs N frames.
    /// <code>
    /// key &lt;KeyCode&gt; down|up    hold or release a key (KeyCode names: W, A, Space, Return, Escape, LeftShift, UpArrow…)
    /// mouse &lt;0|1|2&gt; down|up    hold or release a mouse button
    /// axis &lt;name&gt; &lt;value&gt;      set an input axis (Horizontal, Vertical, mouse x, …); kept until changed
    /// click &lt;ObjectName&gt;       click the UI button (or toggle) on the active object of that name
    /// type &lt;ObjectName&gt; &lt;text&gt; type the text into the input field of that name (replacing what it held)
    /// choose &lt;ObjectName&gt; &lt;n&gt;  choose entry n (0 = first) of the dropdown of that name
    /// gui &lt;label&gt;              click the IMGUI button with that label in the next OnGUI pass
    /// wait &lt;frames&gt;            run that many frames (1/60 s each)
    /// screen                   print the texts on screen, then the online dialogs open (alert, loading)
    /// where &lt;ObjectName&gt;       print where the active object of that name is, its heading (degrees) and the clips it plays
    /// quit                     stop
    /// </code>
    /// Empty lines and lines starting with # are skipped.
    /// </summary>
    public sealed class Commands
    {
        readonly TextWriter output;
        readonly bool paced;
        readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

        /// <summary><paramref name="paced"/>: each frame lasts at least its frame step of wall time, as in a running game.</summary>
        public Commands(TextWriter output, bool paced)
        {
            this.output = output;
            this.paced = paced;
        }

        /// <summary>Runs one frame; paced, it first waits out the rest of the previous frame's wall time.</summary>
        public void Frame()
        {
            if (paced)
            {
                double rest = PlayerLoop.frameStep - clock.Elapsed.TotalSeconds;
                if (rest > 0) System.Threading.Thread.Sleep(TimeSpan.FromSeconds(rest));
                clock.Restart();
            }
            PlayerLoop.Frame();
        }

        /// <summary>Runs one line; false when the program should stop.</summary>
        public bool Run(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return true;
            output.WriteLine("> " + line);
            int space = line.IndexOf(' ');
            string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            int frames = 1;
            switch (verb)
            {
                case "quit":
                    return false;
                case "key":
                    {
                        string[] p = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        KeyCode key;
                        bool down;
                        if (p.Length != 2 || !Enum.TryParse(p[0], true, out key) || !UpDown(p[1], out down)) return Usage("key <KeyCode> down|up");
                        Input.SetKey(key, down);
                        break;
                    }
                case "mouse":
                    {
                        string[] p = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        int button;
                        bool down;
                        if (p.Length != 2 || !int.TryParse(p[0], out button) || button < 0 || button > 2 || !UpDown(p[1], out down)) return Usage("mouse <0|1|2> down|up");
                        Input.SetMouseButton(button, down);
                        break;
                    }
                case "axis":
                    {
                        int last = rest.LastIndexOf(' ');
                        float value;
                        if (last <= 0 || !float.TryParse(rest.Substring(last + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out value)) return Usage("axis <name> <value>");
                        Input.SetAxis(rest.Substring(0, last).Trim(), value);
                        break;
                    }
                case "click":
                    if (rest.Length == 0) return Usage("click <ObjectName>");
                    Click(rest);
                    break;
                case "type":
                    {
                        int space2 = rest.IndexOf(' ');
                        if (space2 <= 0) return Usage("type <ObjectName> <text>");
                        Type(rest.Substring(0, space2), rest.Substring(space2 + 1));
                        break;
                    }
                case "choose":
                    {
                        string[] p = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                        int index;
                        if (p.Length != 2 || !int.TryParse(p[1], out index) || index < 0) return Usage("choose <ObjectName> <n>");
                        Choose(p[0], index);
                        break;
                    }
                case "gui":
                    if (rest.Length == 0) return Usage("gui <label>");
                    GUI.QueueClick(rest);
                    break;
                case "wait":
                    if (!int.TryParse(rest, out frames) || frames < 0) return Usage("wait <frames>");
                    break;
                case "screen":
                    foreach (string text in ScreenText.Lines())
                        output.WriteLine("  | " + text.Replace("\n", "\n  | "));
                    foreach (var w in MasterServerKit.WindowManager.Instance.openWindows)
                        output.WriteLine("  [" + (string.IsNullOrEmpty(w.title) ? "…" : w.title) + "] " + w.text);
                    break;
                case "where":
                    {
                        GameObject go = GameObject.Find(rest);
                        if (go == null) output.WriteLine("  no active object named " + rest);
                        else output.WriteLine("  " + rest + " at " + Format(go.transform.position) + " facing " + go.transform.eulerAngles.y.ToString("0", CultureInfo.InvariantCulture) + Playing(go));
                        break;
                    }
                default:
                    return Usage("key, mouse, axis, click, type, choose, gui, wait, screen, where, quit");
            }
            for (int i = 0; i < frames && !Application.quitRequested; i++) Frame();
            return true;
        }

        // As Unity's event system does, an exception in a click's listeners is logged, not thrown.
        void Click(string name)
        {
            try
            {
                foreach (var button in UnityEngine.Object.FindObjectsOfType<Button>())
                    if (button.name == name && button.Click()) return;
                foreach (var toggle in UnityEngine.Object.FindObjectsOfType<Toggle>())
                    if (toggle.name == name && toggle.Click()) return;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            output.WriteLine("  no button named " + name + " can be clicked");
        }

        void Type(string name, string text)
        {
            foreach (var field in UnityEngine.Object.FindObjectsOfType<InputField>())
                if (field.name == name && field.isActiveAndEnabled && field.interactable)
                {
                    field.Type(text);
                    return;
                }
            output.WriteLine("  no input field named " + name);
        }

        void Choose(string name, int index)
        {
            foreach (var dropdown in UnityEngine.Object.FindObjectsOfType<Dropdown>())
                if (dropdown.name == name && dropdown.isActiveAndEnabled && dropdown.interactable)
                {
                    if (index >= dropdown.options.Count) output.WriteLine("  " + name + " has " + dropdown.options.Count + " entries");
                    else dropdown.value = index;
                    return;
                }
            output.WriteLine("  no dropdown named " + name);
        }

        // The clips an object's Animation is playing, e.g. " playing gongji01".
        static string Playing(GameObject go)
        {
            var anim = go.GetComponent<Animation>();
            if (anim == null) return "";
            string names = "";
            foreach (AnimationState state in anim)
                if (anim.IsPlaying(state.name)) names += " " + state.name;
            return names.Length == 0 ? "" : " playing" + names;
        }

        static bool UpDown(string word, out bool down)
        {
            down = string.Equals(word, "down", StringComparison.OrdinalIgnoreCase);
            return down || string.Equals(word, "up", StringComparison.OrdinalIgnoreCase);
        }

        static string Format(Vector3 v)
            => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", v.x, v.y, v.z);

        bool Usage(string usage)
        {
            output.WriteLine("  usage: " + usage);
            return true;
        }
    }
}
