using UnityEngine;

public class Mod_fog : MonoBehaviour {

    /// <summary>
    /// Only stored here; nothing in this class reads it.
    /// </summary>
    public Color FogColor;
    // Use this for initialization
    void Start () {
      
    }
}
