// Stand-in for the Water 2D asset's spawner: while running, each spawner lets fall drops of liquid (2D bodies) from where it stands; no fluid is simulated.
using System.Collections.Generic;
using UnityEngine;

namespace Water2D
{
    public class Water2D_Spawner : MonoBehaviour
    {
        // A drop: a circle of this radius, one every this many seconds.
        const float DropRadius = 0.1f, DropInterval = 0.05f;

        // Stand-in only: true between RunSpawner and Stop/StopSpawner.
        public static bool IsSpawning { get; private set; }

        static readonly List<GameObject> drops = new List<GameObject>();
        float nextDrop;

        static Water2D_Spawner() { PlayerLoop.AddResetSystem(() => { IsSpawning = false; drops.Clear(); }); }

        public static void RunSpawner() { IsSpawning = true; }

        /// <summary>Stops pouring; the drops already out go on falling.</summary>
        public static void Stop() { IsSpawning = false; }

        /// <summary>Stops pouring and takes the poured drops away.</summary>
        public static void StopSpawner()
        {
            IsSpawning = false;
            foreach (GameObject drop in drops)
                if (drop) Destroy(drop);
            drops.Clear();
        }

        // Each drop is a Rigidbody2D with a CircleCollider2D beside the spawner (a child of its parent), at its position.
        void FixedUpdate()
        {
            if (!IsSpawning || Time.time < nextDrop) return;
            nextDrop = Time.time + DropInterval;
            GameObject drop = new GameObject("drop");
            drop.transform.SetParent(transform.parent, false);
            drop.transform.position = transform.position;
            drop.AddComponent<Rigidbody2D>();
            drop.AddComponent<CircleCollider2D>().radius = DropRadius;
            drops.Add(drop);
        }
    }
}
