namespace ralretix
{
    /// <summary>
    /// Called when joining a game room succeeds, with the game server's address and the room's
    /// settings.
    /// </summary>
    public delegate void JionRoomSuccessCallBack(string ip, int port, string roomName, int gameMode, bool allowInvade);
}
