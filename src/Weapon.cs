/*
 * Weapon is an Equipment with three stats (attack damage, critical damage and critical rating),
 * loaded from the weapon elements of equipment.xml. ReadXML first stores the three display names
 * from the weaponProperty element into the static ListPropertyName. It then builds each weapon at
 * level 1, fills ListPropertyValue in the same order through InitListProperty, and attaches skills
 * and per-level upgrade data. Critical rating is written as a percentage in the file and stored as
 * a fraction. ReadSkills is public and also used by Armor.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class Weapon : Equipment {
    public float attackDamage;
    public float criticalDamage;
    public float criticalRating;

    /// <summary>
    /// Replaced on each ReadXML call. Its order (attack damage, critical damage, critical rating)
    /// must match the order used in InitListProperty and in the level-up stat lists.
    /// </summary>
    public static List<string> ListPropertyName { get; protected set; }

    /// <summary>
    /// The list stores boxed copies of the three floats, so it must be rebuilt after any of them
    /// changes.
    /// </summary>
    public override void InitListProperty()
    {
        List<object> tempListProperty = new List<object>();
        tempListProperty.Add(attackDamage);
        tempListProperty.Add(criticalDamage);
        tempListProperty.Add(criticalRating);
        ListPropertyValue = tempListProperty;
    }

    public override Equipment ClonePropertys()
    {
        // Only the three stats are copied before the base overload runs; unlike Armor's clone,
        // level is not set here.
        Weapon tempClone = new Weapon {
            attackDamage = this.attackDamage,
            criticalDamage = this.criticalDamage,
            criticalRating = this.criticalRating
        };
        return ClonePropertys(tempClone);
    }

    public static void SetListPropertyName(params string[] names) {
        ListPropertyName = new List<string>();
        foreach (string name in names) {
            ListPropertyName.Add(name);
        }
    }

    public static List<Weapon> ReadXML() {
        List<Weapon> tempListWeapon = new List<Weapon>();

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.streamingAssetsPath + "/xml/equipment.xml");
        XmlElement root = xmlDoc.DocumentElement;

        XmlNodeList listWeaponProperty = root.GetElementsByTagName("weaponProperty");
        // Only the first weaponProperty element is used; if none exists the indexer yields null
        // and the next line throws.
        XmlElement xmlPropertyE = listWeaponProperty[0] as XmlElement;
        string attackDamageS = xmlPropertyE.GetAttribute("attackDamage");
        string criticalDamageS = xmlPropertyE.GetAttribute("criticalDamage");
        string criticalRatingS = xmlPropertyE.GetAttribute("criticalRating");
        SetListPropertyName(attackDamageS, criticalDamageS, criticalRatingS);

        XmlNodeList listWeapons = root.GetElementsByTagName("weapon");
        foreach(XmlElement xmlE in listWeapons)
        {
            string resultId = xmlE.GetAttribute("id");
            string resultTitle = xmlE.GetAttribute("name");
            string resultAttackDamage = xmlE.GetAttribute("attackDamage");
            string resultCriticalDamage = xmlE.GetAttribute("criticalDamage");
            string resultCriticalRating = xmlE.GetAttribute("criticalRating");
            string resultDescription = xmlE.GetAttribute("description");
            // Stripping the percent sign lets "15%" parse, and the 0.01f scale then gives 0.15. A
            // value written without the sign is scaled the same way, so "15" also becomes 0.15.
            resultCriticalRating = resultCriticalRating.Replace("%", string.Empty);

            Weapon weaponData = new Weapon {
                id = int.Parse(resultId),
                title = resultTitle,
                level = 1,
                attackDamage = float.Parse(resultAttackDamage, CultureInfo.InvariantCulture),
                criticalDamage = float.Parse(resultCriticalDamage, CultureInfo.InvariantCulture),
                criticalRating = float.Parse(resultCriticalRating, CultureInfo.InvariantCulture) * 0.01f,
                description = resultDescription
            };
            weaponData.InitListProperty();
            //Read Skills
            weaponData.skills = ReadSkills(xmlE);
            //Read LvUp
            weaponData.ListLvUpInfo = ReadLvUpInfo(xmlE);

            tempListWeapon.Add(weaponData);
        }

        return tempListWeapon;
    }

    /// <summary>
    /// Collects every descendant skill element of the given node, taking the title from its name
    /// attribute; returns an empty list when there are none.
    /// </summary>
    public static List<SpecialSkill> ReadSkills(XmlElement node)
    {
        List<SpecialSkill> listSkill = new List<SpecialSkill>();
        XmlNodeList listSkillXML = node.GetElementsByTagName("skill");
        foreach (XmlElement xmlSkill in listSkillXML)
        {
            SpecialSkill tempSkill = new SpecialSkill
            {
                title = xmlSkill.GetAttribute("name"),
                description = xmlSkill.GetAttribute("description")
            };
            listSkill.Add(tempSkill);
        }
        return listSkill;
    }

    /// <summary>
    /// Same shape as Armor's reader, but each key list holds three values per level: attack damage,
    /// critical damage and critical rating as a fraction. For example, attackDamage="20"
    /// criticalDamage="1.5" criticalRating="10%" yields [20, 1.5, 0.1].
    /// </summary>
    static List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> ReadLvUpInfo(XmlElement node)
    {
        List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> listLvUp = new List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>>();
        XmlNodeList listLvUp1XML = node.GetElementsByTagName("lvUp");
        foreach (XmlElement xmlLv in listLvUp1XML)
        {
            string attackDamageS = xmlLv.GetAttribute("attackDamage");
            string criticalDamageS = xmlLv.GetAttribute("criticalDamage");
            string criticalRatingS = xmlLv.GetAttribute("criticalRating");
            criticalRatingS = criticalRatingS.Replace("%", string.Empty);
            List<float> tempListAttributes = new List<float>{ float.Parse(attackDamageS, CultureInfo.InvariantCulture), float.Parse(criticalDamageS, CultureInfo.InvariantCulture), float.Parse(criticalRatingS, CultureInfo.InvariantCulture) * 0.01f };
            List<KeyValuePair<int, int>> listNeeds = new List<KeyValuePair<int, int>>();

            XmlNodeList listItemXml = xmlLv.GetElementsByTagName("item");
            // Each item child adds an (id, need) pair naming an item and the count required for
            // this level.
            foreach (XmlElement xmlItem in listItemXml)
            {
                int tempId = int.Parse(xmlItem.GetAttribute("id"));
                int tempNeed = int.Parse(xmlItem.GetAttribute("need"));
                listNeeds.Add(new KeyValuePair<int, int>(tempId, tempNeed));
            }

            listLvUp.Add(new KeyValuePair<List<float>, List<KeyValuePair<int, int>>>(tempListAttributes, listNeeds));
        }
        return listLvUp;
    }
}
