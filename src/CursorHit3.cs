using UnityEngine;

public partial class CursorHit3 : MonoBehaviour
{
    public HeadLookController headLook;
    public Vector3 setpos;
	
    void LateUpdate()
    {
        if (headLook)
        {
            // LateUpdate runs after animation, so the look target set here is fresh in the same
            // frame.
            headLook.target = transform.position + setpos;
        }
    }
}
