namespace ralretix
{
    /// <summary>
    /// Passive abilities from equipment (PassiveAbility): more gold, a longer time free of hit
    /// control after being hurt, more experience.
    /// </summary>
    public enum EnumPassive
    {
        increaseMoney,
        invincibleTime,
        increaseExp
    }
}
