// Stand-in for the Glow 11 image effect: the glow component holds its settings; nothing is rendered.
using UnityEngine;

namespace Glow11
{
    public enum Resolution { Full, Half, Quarter }
    public enum BlurMode { Default, Advanced, HighQuality }

    public class Glow11 : MonoBehaviour
    {
        public Resolution rerenderResolution = Resolution.Quarter;
        public BlurMode blurMode = BlurMode.Default;
    }
}
