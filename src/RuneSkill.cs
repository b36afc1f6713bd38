/*
 * Reads runeSkill.xml, where rune elements are grouped into row elements. All runes come back in
 * one flat list in row order. The out parameter gives per-row layout data so a caller can split
 * the flat list back into rows.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class RuneSkill {
    public int id;
    public string title;
    public int level;
    public string description;
    public List<KeyValuePair<string, float>> listLevelInfo;//等级晶体列表的key对应的properties，value对应的价钱

    /// <summary>
    /// Each listOffset entry is [offsetX, offsetY, rune count] for one row. Summing the counts of
    /// earlier rows gives a row's start index in the returned list. For example, rows of 4 and 3
    /// runes put the second row's runes at indices 4 to 6.
    /// </summary>
    public static List<RuneSkill> ReadXML(out List<List<int>> listOffset) {
        List<RuneSkill> listRunneSkill = new List<RuneSkill>();

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.streamingAssetsPath + "/xml/runeSkill.xml");
        XmlElement root = xmlDoc.DocumentElement;

        //rows containing the img of rune
        XmlNodeList listXmlRow = root.GetElementsByTagName("row");
        // The out list stays empty when the file has no row elements.
        listOffset = new List<List<int>>();
        foreach (XmlElement xmlRow in listXmlRow) {

            List<RuneSkill> tempWeaponSkill = new List<RuneSkill>();

            XmlNodeList listXmlRune = xmlRow.GetElementsByTagName("rune");
            //row's offset
            listOffset.Add(new List<int>() {
                int.Parse(xmlRow.GetAttribute("offsetX")),
                int.Parse(xmlRow.GetAttribute("offsetY")),
                listXmlRune.Count
            });
            foreach (XmlElement xmlRune in listXmlRune) {
                RuneSkill tempSkill = new RuneSkill {
                    id = int.Parse(xmlRune.GetAttribute("id")),
                    title = xmlRune.GetAttribute("title"),
                    description = xmlRune.GetAttribute("description"),
                    level = int.Parse(xmlRune.GetAttribute("level"))
                };
                List<KeyValuePair<string, float>> tempListProperties = new List<KeyValuePair<string, float>>();
                XmlNodeList listlvInfo = xmlRune.GetElementsByTagName("lvInfo");
                // Each lvInfo adds one (description, price) pair, so positions in listLevelInfo
                // follow the order of lvInfo elements in the file.
                foreach (XmlElement xmlLvInfo in listlvInfo) {
                    string property = xmlLvInfo.GetAttribute("description");
                    float price = float.Parse(xmlLvInfo.GetAttribute("price"), System.Globalization.CultureInfo.InvariantCulture);
                    tempListProperties.Add(new KeyValuePair<string, float>(property, price));
                }
                tempSkill.listLevelInfo = tempListProperties;

                tempWeaponSkill.Add(tempSkill);
            }

            listRunneSkill.AddRange(tempWeaponSkill);
        }
        return listRunneSkill;
    }
}
