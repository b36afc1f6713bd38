/*
 * Reads weaponSkill.xml into one list of skills per weapon element, in document order. Each skill
 * carries an id, a title, a price parsed with the invariant culture, a keys string kept as
 * written, and a description. The outer index is the position of the weapon element in the file,
 * not a weapon id.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class WeaponSkill
{
    public int id;
    public string title;
    public float price;
    public string keys;
    public string description;

	public static List<List<WeaponSkill>> ReadXML() {
        List<List<WeaponSkill>> listListWeaponSkill = new List<List<WeaponSkill>>();

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.streamingAssetsPath + "/xml/weaponSkill.xml");
        XmlElement root = xmlDoc.DocumentElement;

        //读取所有Weapon
        XmlNodeList listXmlWeapon = root.GetElementsByTagName("weapon");
        // A weapon with no skill children still adds an empty list, which keeps outer indices
        // aligned with weapon positions.
        foreach (XmlElement xmlWeapon in listXmlWeapon) {
            List<WeaponSkill> listWeaponSkill = new List<WeaponSkill>();

            //读取某一个武器的所有技能
            XmlNodeList listXmlRune = xmlWeapon.GetElementsByTagName("skill");
            foreach (XmlElement xmlSkill in listXmlRune) {
                WeaponSkill tempWeaponSkill = new WeaponSkill {
                    id = int.Parse(xmlSkill.GetAttribute("id")),
                    title = xmlSkill.GetAttribute("title"),
                    price = float.Parse(xmlSkill.GetAttribute("price"), System.Globalization.CultureInfo.InvariantCulture),
                    keys = xmlSkill.GetAttribute("keys"),
                    description = xmlSkill.GetAttribute("description")
                };
                listWeaponSkill.Add(tempWeaponSkill);
            }

            listListWeaponSkill.Add(listWeaponSkill);
        }

        return listListWeaponSkill;
    }
}
