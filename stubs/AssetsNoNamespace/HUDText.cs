// Stand-in for the UHT HUD text asset (Lovatto): a new floating text is kept in the HUD's list of shown texts; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public enum bl_Guidance { RightUp, LeftUp }

public class HUDTextInfo
{
    public Transform CacheTransform;
    public string Text;
    public Color Color = Color.white;
    public int Size = 12;
    public float Speed = 10f;
    public float VerticalAceleration;
    public float VerticalFactorScale = 1f;
    public float VerticalPositionOffset;
    public bl_Guidance Side = bl_Guidance.RightUp;

    public HUDTextInfo(Transform transform, string text)
    {
        CacheTransform = transform;
        Text = text;
    }
}

public class bl_HUDText : MonoBehaviour
{
    // Stand-in only: the texts shown so far, oldest first.
    public readonly List<HUDTextInfo> Texts = new List<HUDTextInfo>();

    public void NewText(HUDTextInfo info) { Texts.Add(info); }
}

public static class bl_UHTUtils
{
    // The scene's HUD text; one is made when the scene has none.
    public static bl_HUDText GetHUDText
    {
        get
        {
            var hud = Object.FindObjectOfType<bl_HUDText>();
            return hud != null ? hud : new GameObject("HUDText").AddComponent<bl_HUDText>();
        }
    }
}
