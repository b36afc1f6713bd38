// Stand-in for the screen-blood image effect: the blood amount is held and, while the effect is on a live camera, fades back to the minimum.
using UnityEngine;

public class BleedBehavior : MonoBehaviour
{
    public static float BloodAmount;
    public static float minBloodAmount;

    static BleedBehavior() { PlayerLoop.AddResetSystem(() => { BloodAmount = 0f; minBloodAmount = 0f; }); }

    // Blood amount lost per second while the effect runs.
    public float fadeSpeed = 0.5f;

    void Update()
    {
        if (BloodAmount > minBloodAmount) BloodAmount = Mathf.Max(minBloodAmount, BloodAmount - fadeSpeed * Time.deltaTime);
    }
}
