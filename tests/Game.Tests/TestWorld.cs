using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps its world in statics, as Unity does: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>
    /// Each test starts from an empty world: no objects, no scenes, time at zero, and saves in a
    /// fresh folder of its own.
    /// </summary>
    public abstract class TestWorld : IDisposable
    {
        protected readonly string dataRoot;
        protected readonly StringWriter log = new StringWriter();

        protected TestWorld()
        {
            PlayerLoop.Reset();
            dataRoot = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
            Application.SetDataRoot(dataRoot);
            Debug.logWriter = log;
        }

        public virtual void Dispose()
        {
            PlayerLoop.Reset();
            Debug.logWriter = Console.Out;
            try { Directory.Delete(dataRoot, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        /// <summary>Runs frames of 1/60 s until the condition holds; false after maxFrames.</summary>
        protected static bool RunUntil(Func<bool> condition, int maxFrames = 600)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                PlayerLoop.Frame();
            }
            return condition();
        }
    }
}
