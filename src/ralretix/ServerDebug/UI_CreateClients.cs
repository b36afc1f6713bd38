/*
 * A debug panel that launches host or client game processes and shows how many are running.
 * Btn_CreateClients starts a coroutine that launches the requested number one second apart. Update
 * drops exited processes from the two lists each frame, and Btn_CloseAll stops pending launches
 * and asks each running process to close.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Diagnostics;
using UnityEngine.UI;

namespace ralretix.ServerDebug
{
    public class UI_CreateClients : MonoBehaviour
    {
        public InputField inputHostCount;
        public InputField inputClientCount;
        public Text txtHostCount;
        public Text txtClientCount;

        public Toggle togglesBatchMode;
        public Toggle toggleHideCam;

        string clientBinaryPath;
        string arguments = string.Empty;

        List<Process> listProcess_host = new List<Process>();
        List<Process> listProcess_client = new List<Process>();

        // Use this for initialization
        void Start()
        {
            inputHostCount.text = "1";
            inputClientCount.text = "1";
        }

        // Update is called once per frame
        void Update()
        {
            txtHostCount.text = "Host Count:" + listProcess_host.Count;
            txtClientCount.text = "Client Count:" + listProcess_client.Count;

            // Decrementing i after RemoveAt revisits the index that the next process shifted into.
            for (int i = 0; i < listProcess_client.Count; i++)
            {
                if (listProcess_client[i].HasExited)
                {
                    listProcess_client.RemoveAt(i);
                    i--;
                }
            }

            for (int i = 0; i < listProcess_host.Count; i++)
            {
                if (listProcess_host[i].HasExited)
                {
                    listProcess_host.RemoveAt(i);
                    i--;
                }
            }
        }

        public void Btn_CreateClients(bool hostOrClient)
        {
            int count = 0;
            string str = hostOrClient?inputHostCount.text : inputClientCount.text;
            // Text that does not parse as an integer launches nothing.
            if (int.TryParse(str, out count))
            {
                StartCoroutine(DelayCreateClients(hostOrClient,count, 1.0f));
            }
        }

        IEnumerator DelayCreateClients(bool hostOrClient,int count,float interval)
        {
            // In the editor a fixed absolute path is used; a build uses the bare executable name.
            if (Application.platform == RuntimePlatform.WindowsEditor)
            {
                clientBinaryPath = "G:\\u3dPro2017\\Master Server Kit v118\\Builds\\GameClient.exe";
            }
            else
            {
                clientBinaryPath = "GameClient.exe";
            }

            List<Process> list = (hostOrClient)? listProcess_host: listProcess_client;
            for (int i = 0; i < count; i++)
            {
                // The user name is a random 10000–99998 times 1000, plus the list size. For
                // example 12345 * 1000 + 2 gives user12345002.
                arguments = string.Format("-user-name {0} -client-host {1} -hide-cam {2}", "user" + (Random.Range(10000, 99999) * 1000 + list.Count), (hostOrClient ? "host" : "client"), toggleHideCam.isOn ? "true" : "false");
                if (togglesBatchMode.isOn)
                {
                    arguments += " -batchmode -nographics";
                }
                list.Add(Process.Start(clientBinaryPath, arguments));
                yield return new WaitForSeconds(interval);
            }
        }

        public void Btn_CloseAll()
        {
            // Stops pending launches first, so none starts after the lists are cleared.
            StopAllCoroutines();

            var listAll = new List<Process>(listProcess_host);
                listAll.AddRange(listProcess_client);
            foreach (var item in listAll)
            {
                if (item.HasExited == false)
                {
                    // CloseMainWindow asks the process to close rather than killing it.
                    item.CloseMainWindow();
                }
            }
            listProcess_host.Clear();
            listProcess_client.Clear();
        }

    }
}
