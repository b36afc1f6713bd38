namespace ralretix
{
    /// <summary>
    /// Direction a block of the sliding-block puzzle (HuaRongDao) is pushed.
    /// </summary>
    public enum Dir
    {
        up,
        down,
        left,
        right
    }
}
