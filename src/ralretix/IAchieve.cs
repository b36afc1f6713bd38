namespace ralretix
{
    /// <summary>
    /// A game platform's achievements, by the game's achievement id.
    /// </summary>
    public interface IAchieve
    {
        void TriggerAchieve(int id);
        bool HasEarned(int id);
    }
}
