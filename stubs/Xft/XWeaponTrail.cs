// Stand-in for X-WeaponTrail and Xffect (renamed Xft_cc / Xft by the studio): a weapon trail and a rotator that hold their state.
using UnityEngine;

namespace Xft_cc
{
    public class XWeaponTrail_cc : MonoBehaviour
    {
        public Color MyColor = Color.white;

        // Stand-in only: whether the trail was activated (nothing is drawn).
        public bool IsActive { get; private set; }

        public void Activate() { IsActive = true; }
        public void Deactivate() { IsActive = false; }
    }
}

namespace Xft
{
    public class SimpleRotate : MonoBehaviour { }
}
