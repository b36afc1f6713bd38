/*
 * Plain holder for a skill's title and description, filled by Weapon.ReadSkills for both weapons
 * and armor.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialSkill
{
    public string title;
    public string description;
}
