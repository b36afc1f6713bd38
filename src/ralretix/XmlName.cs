namespace ralretix
{
    /// <summary>
    /// The XML tables DataMgr loads, by file name in Resources/xml/ (a language suffix is added
    /// for languages other than zh-CN).
    /// </summary>
    public enum XmlName
    {
        HeroProperty,
        weaponSkill,
        runeSkill,
        UnitIntro,
        item,
        MsgTips,
        equipment,
        achievement,
        Dialog
    }
}
