/*
 * Persistent loading-indicator singleton whose first child is switched on or off by ShowLoading.
 * Only the surviving instance, and only in a LAN game, shuts down the LAN server processes when
 * destroyed; duplicates are destroyed in Awake and skip this.
 */
using UnityEngine;

namespace ralretix
{
    /// <summary>菊花圈</summary>
    public class UI_Lan_Loading : MonoBehaviour
    {
        public static UI_Lan_Loading Instance { get; private set; }
        void Awake()
        {
            if (Instance == null)
            {
                Instance = this;
                DontDestroyOnLoad(gameObject);
            }
            else
                Destroy(gameObject);
        }
        private void OnDestroy()
        {
            if(NetMgr.isLanGame && Instance == this)
            {
                // 这里是在线切换到局域网场景时关闭服务器进程的
                UI_LanLobby_msk.CloseProcessAllInLan();
            }
        }
        public void ShowLoading(bool enable)
        {
            transform.GetChild(0).gameObject.SetActive(enable);
        }
    }
}
