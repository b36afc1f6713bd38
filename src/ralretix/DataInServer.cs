using System.Collections.Generic;
using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Net-game state kept on the server (host): the enemy sync object spawned for each enemy
    /// index, which doors or chests are open, and how many clients have loaded the game scene.
    /// dataForSync_enemyPrefab is the networked prefab spawned for an enemy.
    /// </summary>
    public class DataInServer : MonoBehaviour
    {
        public static DataInServer Instance { get; private set; }

        public GameObject dataForSync_enemyPrefab;
        public DataForSync[] arrDataForSync = new DataForSync[256];
        public bool[] arrItemIsOpened = new bool[256];

        Dictionary<int, int> dicLoadedCount = new Dictionary<int, int>();

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Counts one client that has loaded the scene of gameMode; true once all
        /// playerCountInRoom have, after which the count starts again for the next game.
        /// </summary>
        public bool AllGameSceneLoaded(int gameMode, int playerCountInRoom)
        {
            int n;
            dicLoadedCount.TryGetValue(gameMode, out n);
            n++;
            if (n >= playerCountInRoom)
            {
                dicLoadedCount[gameMode] = 0;
                return true;
            }
            dicLoadedCount[gameMode] = n;
            return false;
        }
    }
}
