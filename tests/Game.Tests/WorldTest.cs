using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Game.Tests
{
    /// <summary>
    /// Base of the world tests: besides the empty engine world of <see cref="TestWorld"/>, the game's
    /// own static fields (zhuangtai, guai, maincc, lianjicc, NetMgr …) go back to the values they
    /// had when the game's code was first loaded, as in a freshly started program.
    /// </summary>
    public abstract class WorldTest : TestWorld
    {
        readonly List<string> errors = new List<string>();
        readonly Action<string, string, UnityEngine.LogType> onLog;

        protected WorldTest()
        {
            GameStatics.Restore();
            onLog = (text, stack, type) =>
            {
                if (type != UnityEngine.LogType.Exception && type != UnityEngine.LogType.Error) return;
                string where = (stack ?? "").Split('\n')[0].Trim();
                string line = type + " " + text + " " + where;
                if (!errors.Contains(line)) errors.Add(line);
            };
            UnityEngine.Debug.onLog += onLog;
        }

        public override void Dispose()
        {
            UnityEngine.Debug.onLog -= onLog;
            base.Dispose();
        }

        /// <summary>Runs frames until the condition holds, giving sockets real time between frames; false after the timeout.</summary>
        protected static bool RunUntilNet(Func<bool> condition, double seconds = 5)
        {
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                if (condition()) return true;
                UnityEngine.PlayerLoop.Frame();
                System.Threading.Thread.Sleep(2);
            }
            return condition();
        }

        /// <summary>A key pressed as a player taps it: down for a frame, then up for a frame.</summary>
        protected static void Press(UnityEngine.KeyCode key)
        {
            UnityEngine.Input.SetKey(key, true);
            UnityEngine.PlayerLoop.Frame();
            UnityEngine.Input.SetKey(key, false);
            UnityEngine.PlayerLoop.Frame();
        }

        /// <summary>The distinct errors and exceptions logged so far, with where they were thrown (for failure messages).</summary>
        protected string Errors => string.Join("\n", errors);
    }

    static class GameStatics
    {
        sealed class Saved { public FieldInfo field; public object value; public object[] items; public DictionaryEntry[] entries; }
        static List<Saved> saved;

        /// <summary>
        /// The port of this run's cloud-save server: a free one, given to the game as its setting
        /// (CLOUD_SAVE_URL) so a test run does not meet a game running on the default port.
        /// </summary>
        public static int CloudPort { get; private set; }

        /// <summary>The folder the game's fixed paths (ConstData.localPath …) were taken from when its code loaded.</summary>
        public static string ProcessRoot { get; private set; }

        // Taken when the test assembly loads, before any test has run the game's code.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Snapshot()
        {
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            CloudPort = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("CLOUD_SAVE_URL", "http://127.0.0.1:" + CloudPort + "/");
            ProcessRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests", "run-" + Environment.ProcessId);
            UnityEngine.Application.SetDataRoot(ProcessRoot);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { System.IO.Directory.Delete(ProcessRoot, true); } catch (Exception) { } };
            saved = new List<Saved>();
            foreach (var t in typeof(zhuangtai).Assembly.GetTypes())
            {
                if (t.IsGenericTypeDefinition) continue;
                foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsLiteral) continue;
                    object v;
                    try { v = f.GetValue(null); } catch (Exception) { continue; }
                    var s = new Saved { field = f, value = v };
                    if (v is Array a) { s.items = new object[a.Length]; a.CopyTo(s.items, 0); }
                    else if (v is IList l) { s.items = new object[l.Count]; l.CopyTo(s.items, 0); }
                    else if (v is IDictionary d) { s.entries = new DictionaryEntry[d.Count]; d.CopyTo(s.entries, 0); }
                    else if (f.IsInitOnly) continue;
                    saved.Add(s);
                }
            }
        }

        public static void Restore()
        {
            foreach (var s in saved)
            {
                if (!s.field.IsInitOnly) s.field.SetValue(null, s.value);
                if (s.value is Array a) { for (int i = 0; i < a.Length; i++) a.SetValue(s.items[i], i); }
                else if (s.value is IList l) { l.Clear(); foreach (var x in s.items) l.Add(x); }
                else if (s.value is IDictionary d) { d.Clear(); foreach (var e in s.entries) d[e.Key] = e.Value; }
            }
        }
    }
}
