namespace ralretix
{
    /// <summary>
    /// Kind of an achievement reward, by the number in the achievement table's
    /// &lt;reward type="…"&gt;: 0 an item (id, count), 1 weapon mastery (weapon id, points),
    /// 2 a piece of equipment (id).
    /// </summary>
    public enum RewardType
    {
        item = 0,
        weaponSkill = 1,
        equipment = 2
    }

    /// <summary>
    /// One &lt;reward type id value description&gt; of an achievement.
    /// </summary>
    public class Reward
    {
        public RewardType type;
        public int id;
        public int value;
        public string description;
    }
}
