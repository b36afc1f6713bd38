using UnityEngine;

namespace ralretix
{
    /// <summary>
    /// Leaving the online start screen for the title: closes the connection to the master
    /// server, drops the client object (it lives across scenes) and unfreezes time.
    /// </summary>
    public class BackToFirst
    {
        static BackToFirst instance;
        public static BackToFirst Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BackToFirst();
                }
                return instance;
            }
        }

        public void OnBack()
        {
            if (MyClientApi.Instance != null)
            {
                if (MyClientApi.Instance.masterServerClient != null && MyClientApi.Instance.masterServerClient.client != null)
                {
                    MyClientApi.Instance.masterServerClient.client.Disconnect();
                }
                Object.Destroy(MyClientApi.Instance.gameObject);
            }
            Time.timeScale = 1;
        }
    }
}
