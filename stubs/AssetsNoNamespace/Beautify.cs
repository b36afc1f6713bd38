// Stand-in for the Beautify image effect: it holds its sharpen settings; nothing is rendered.
using UnityEngine;

namespace BeautifyEffect
{
    public class Beautify : MonoBehaviour
    {
        public float sharpen = 2f;
        public float sharpenMinDepth;
        public float sharpenMaxDepth = 0.999f;
    }
}
