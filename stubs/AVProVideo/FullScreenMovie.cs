// Stand-in for the old AVPro (Windows Media) FullScreenMovie component, with the studio's yinliang (volume) field: holds its settings.
using UnityEngine;

/// <summary>Plays <see cref="_filename"/> full screen while active; here it only keeps its settings.</summary>
public class FullScreenMovie : MonoBehaviour
{
    public string _filename = string.Empty;
    public bool _useNativeFormat;
    public bool _forceUpdate;
    public float yinliang = 1f;
}
