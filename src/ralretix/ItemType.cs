namespace ralretix
{
    /// <summary>
    /// Item ids and mini-game prefabs with a fixed role: restarting the ring toss costs gold
    /// (item 10001), restarting the pouring game costs the item 10006 that also enters it, and
    /// Minigame_Drop is the pouring game's index in GameMgr.prefabGames.
    /// </summary>
    public enum ItemType
    {
        Minigame_Drop = 0,
        restart_chance_circle = 10001,
        restart_chance_fluid = 10006
    }
}
