// Stand-in for Thinksquirrel CShake (renamed CameraShake_new by the studio): a shake holds its settings and runs for its length; the camera is not moved.
using UnityEngine;

namespace Thinksquirrel.CShake
{
    public class CameraShake_new : MonoBehaviour
    {
        public int numberOfShakes = 2;
        public Vector3 shakeAmount = Vector3.one;
        public Vector3 rotationAmount = Vector3.one;
        public float speed = 50f;

        float remaining;

        // One shake is one swing at the shake speed (2π / speed seconds); a shake runs numberOfShakes swings.
        public void Shake() { remaining = numberOfShakes * 2f * Mathf.PI / Mathf.Max(speed, 0.001f); }

        public bool IsShaking() => remaining > 0f;

        void Update() { if (remaining > 0f) remaining -= Time.deltaTime; }
    }

    // A camera information component the scripts only switch off.
    public class CameraInfo : MonoBehaviour { }
}
