// Stand-in for the Water 2D asset's spawner: it holds whether liquid is being spawned; no liquid is simulated.
using UnityEngine;

namespace Water2D
{
    public class Water2D_Spawner : MonoBehaviour
    {
        // Stand-in only: true between RunSpawner and Stop/StopSpawner.
        public static bool IsSpawning { get; private set; }

        static Water2D_Spawner() { PlayerLoop.AddResetSystem(() => IsSpawning = false); }

        public static void RunSpawner() { IsSpawning = true; }
        public static void Stop() { IsSpawning = false; }
        public static void StopSpawner() { IsSpawning = false; }
    }
}
