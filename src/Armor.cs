/*
 * Armor is an Equipment with one stat, defense, built from the armor elements of equipment.xml.
 * ReadXML first stores the display name for that stat, read from the armorProperty element, into
 * the static ListPropertyName. It then creates each armor at level 1 and fills ListPropertyValue
 * through InitListProperty, so values line up index for index with those names. It also attaches
 * skills and per-level upgrade data. ClonePropertys builds a fresh level-1 copy and passes it to
 * the base class overload.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class Armor : Equipment {
    public float defense;

    /// <summary>
    /// Shared by all armors and replaced on every ReadXML call; index 0 names the value at index 0
    /// of ListPropertyValue.
    /// </summary>
    public static List<string> ListPropertyName { get; protected set; }

    /// <summary>
    /// The list holds a boxed copy of the float rather than a link to the field, so it must be
    /// rebuilt after defense changes.
    /// </summary>
    public override void InitListProperty()
    {
        List<object> tempListProperty = new List<object>();
        tempListProperty.Add(defense);
        ListPropertyValue = tempListProperty;
    }

    public override Equipment ClonePropertys()
    {
        // The copy keeps defense but starts at level 1, whatever this instance's level is.
        Armor tempClone = new Armor
        {
            level = 1,
            defense = this.defense
        };
        return ClonePropertys(tempClone);
    }

    public static void SetListPropertyName(params string[] names) {
        ListPropertyName = new List<string>();
        foreach (string name in names) {
            ListPropertyName.Add(name);
        }
    }

    public static List<Armor> ReadXML() {
        List<Armor> listArmor = new List<Armor>();

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.streamingAssetsPath + "/xml/equipment.xml");
        XmlElement root = xmlDoc.DocumentElement;

        XmlNodeList listWeaponProperty = root.GetElementsByTagName("armorProperty");
        // Only the first armorProperty element is read; if there is none, the indexer yields null
        // and GetAttribute on the next line throws.
        XmlElement xmlPropertyE = listWeaponProperty[0] as XmlElement;
        string defenseS = xmlPropertyE.GetAttribute("defense");
        SetListPropertyName(defenseS);

        XmlNodeList listWeapons = root.GetElementsByTagName("armor");
        foreach (XmlElement xmlE in listWeapons) {
            string resultId = xmlE.GetAttribute("id");
            string resultTitle = xmlE.GetAttribute("name");
            string resultDefense = xmlE.GetAttribute("defense");
            string resultDescription = xmlE.GetAttribute("description");

            Armor armorData = new Armor {
                level = 1,
                id = int.Parse(resultId),
                title = resultTitle,
                defense = float.Parse(resultDefense, CultureInfo.InvariantCulture),
                description = resultDescription
            };
            armorData.InitListProperty();
            //Read Skills
            armorData.skills = Weapon.ReadSkills(xmlE);
            //Read LvUp
            armorData.ListLvUpInfo = ReadLvUpInfo(xmlE);

            listArmor.Add(armorData);
        }

        return listArmor;
    }

    /// <summary>
    /// Returns one entry per lvUp element. The key holds that level's stat values, here only
    /// defense, and the value lists the (item id, needed count) pairs required. For example, lvUp
    /// defense="12" containing item id="3" need="5" becomes ([12], [(3, 5)]).
    /// </summary>
    static List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> ReadLvUpInfo(XmlElement node)
    {
        List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>> listLvUp = new List<KeyValuePair<List<float>, List<KeyValuePair<int, int>>>>();
        XmlNodeList listLvUp1XML = node.GetElementsByTagName("lvUp");
        foreach (XmlElement xmlLv in listLvUp1XML)
        {
            string defenseS = xmlLv.GetAttribute("defense");
            List<float> tempListAttributes = new List<float> { float.Parse(defenseS, CultureInfo.InvariantCulture) };
            List<KeyValuePair<int, int>> listNeeds = new List<KeyValuePair<int, int>>();

            XmlNodeList listItemXml = xmlLv.GetElementsByTagName("item");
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
