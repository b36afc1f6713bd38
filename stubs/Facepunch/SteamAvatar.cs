// Stand-in for the Facepunch.Steamworks Unity sample's SteamAvatar component (with the studio's ResetBySteamID): holds whose avatar it shows.
using UnityEngine;

/// <summary>Shows a Steam user's avatar; here it only keeps the user's id (no picture is loaded).</summary>
public class SteamAvatar : MonoBehaviour
{
    public ulong SteamId;

    /// <summary>Shows the avatar of <paramref name="steamId"/> (0: none).</summary>
    public void ResetBySteamID(ulong steamId)
    {
        SteamId = steamId;
    }
}
