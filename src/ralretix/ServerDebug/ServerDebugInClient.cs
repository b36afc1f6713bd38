/*
 * Removes its own GameObject as soon as the scene starts.
 */
using UnityEngine;

namespace ralretix.ServerDebug
{
    public class ServerDebugInClient : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {
            Destroy(gameObject);
        }

    }
}
