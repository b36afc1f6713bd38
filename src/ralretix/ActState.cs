namespace ralretix
{
    /// <summary>
    /// Hero state numbers sent in HeroState.state by a networked nan1 hero (the values of
    /// PersonAnimation_nan1.Hero_State).
    /// </summary>
    public enum ActState
    {
        ACT_ATTACK = PersonAnimation_nan1.Hero_State.attack,
        ACT_UNDERATTACKED = PersonAnimation_nan1.Hero_State.hit
    }

    /// <summary>
    /// Hit reaction numbers sent in HeroState.hit by a networked nan1 hero (the values of
    /// PersonHit_nan1.Hero_Hit).
    /// </summary>
    public enum HitState
    {
        hit2 = PersonHit_nan1.Hero_Hit.hit2,
        hit3 = PersonHit_nan1.Hero_Hit.hit3
    }
}
