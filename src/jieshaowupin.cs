/*
 * Shows the wenzi text near the bottom of the screen while target is within 5 units of this
 * object, drawn white with a black outline.
 */
using UnityEngine;

public class jieshaowupin : MonoBehaviour
{
    public GameObject target;
    public string wenzi;
    private bool show = false;
    public GUISkin skin;
    // Use this for initialization
    void Start()
    {
        if (target == null)
        {
            target = GameObject.Find("target");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Squared distance is compared with 25, meaning 5 units without a square root; at exactly
        // 5 units the text still shows.
        if (Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position) > 25)
        {
            show = false;
        }
        else
        {
            show = true;
        }
    }

    void OnGUI()
    {
        if (show)
        {
            GUI.skin = skin;
            Color oln = Color.white;
            Color textStrokeColor = Color.black;          
            // An 800-pixel-wide box centred horizontally, its top 125 pixels above the bottom
            // edge.
            Rect position = new Rect(Screen.width / 2-400, Screen.height - 125, 800, 200);
            // Text over 28 characters is left-aligned; this changes the label style on the skin
            // asset itself, not a copy.
            if (wenzi.ToString().Length >28)
            {                
                skin.label.alignment = TextAnchor.UpperLeft;                
            }
            else
            {
                skin.label.alignment = TextAnchor.UpperCenter;
            }
            MakeStroke(position, wenzi, oln, textStrokeColor, 2);
    }
}

    /// <summary>
    /// Draws the text four times in outlineColor, shifted up, down, left and right by outlineWidth,
    /// then once in txtColor at the original spot on top; with width 2 the outline reaches 2 pixels
    /// each way.
    /// </summary>
    void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
        position.y -= outlineWidth;
        GUI.color = outlineColor;
        GUI.Label(position, txt);
        position.y += outlineWidth * 2; 
        GUI.Label(position, txt);
        position.y -= outlineWidth; 
        position.x -= outlineWidth; 
        GUI.Label(position, txt);
        position.x += outlineWidth * 2; 
        GUI.Label(position, txt);    
        position.x -= outlineWidth;  
        GUI.color = txtColor;   
        GUI.Label(position, txt);
    }
}
