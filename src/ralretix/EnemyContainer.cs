using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// The enemies of one room of a net-game scene (NetMgr numbers them in hierarchy order, so
    /// every peer must list the same enemies in the same order).
    /// </summary>
    public class EnemyContainer : MonoBehaviour
    {
        public GameObject[] goEnemies;
    }
}
