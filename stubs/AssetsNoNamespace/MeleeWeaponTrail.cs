// Stand-in for the Melee Weapon Trail script and the studio's copy of it: Emit holds whether a trail is emitted; nothing is drawn.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    public bool Emit = true;
}

public class MeleeWeaponTrail1 : MonoBehaviour
{
    public bool Emit = true;
}
