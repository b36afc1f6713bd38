/*
 * Draws buttons that launch the puzzle prefab or other game prefabs. Each button starts a game and
 * logs the win flag and score when that game quits.
 */
using UnityEngine;

namespace ralretix {
    public class TestLaunchGame : MonoBehaviour {
        public GameObject goHuaRongDao;
        public int level = 1;

        public GameObject[] prefabGames;
        private void OnGUI() {
            if (GUILayout.Button("launch")) {
                var go = Instantiate(goHuaRongDao);
                go.SetActive(true);
                // Passing true searches inactive children too, since HuaRongDao activates itself
                // inside StartGame after its level name is set.
                var comp = go.GetComponentInChildren<HuaRongDao>(true);
                comp.StartGame(level, OnQuit);
            }

            foreach (var p in prefabGames) {
                if (GUILayout.Button("launch " + p.name)) {
                    var go = Instantiate(p);
                    var uiGB = go.GetComponentInChildren<UI_GameBase>();
                    uiGB.StartGame(OnQuit, null, null);
                }
            }
        }

        void OnQuit(bool isWin, int score) {
            MonoBehaviour.print("[TestLaunchGame]: isWin:" + isWin + " score:" + score);
        }
    }
}
