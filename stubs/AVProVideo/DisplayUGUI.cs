// Stand-in for AVPro Video: DisplayUGUI, the uGUI graphic that shows a MediaPlayer's picture (holds its state).
using UnityEngine.UI;

namespace RenderHeads.Media.AVProVideo
{
    /// <summary>Shows <see cref="_mediaPlayer"/>'s video in the UI; here only its colour and settings are kept.</summary>
    public class DisplayUGUI : MaskableGraphic
    {
        public MediaPlayer _mediaPlayer;
    }
}
