/*
 * Loads achievement definitions from achievement.xml in the streaming assets folder and groups
 * them by their enclosing type element. Each achieve element becomes one Achievement holding its
 * id, title, description, completion flag and reward descriptions. The result is a list of groups
 * in document order.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class Achievement
{
    public int id;
    public string title;
    public string description;
    public bool completed;
    public List<string> listReward;

	/// <summary>
	/// Returns one inner list per type element, so index 0 holds the achievements of the first
	/// type; a type with no achieve children still adds an empty list.
	/// </summary>
	public static List<List<Achievement>> ReadXML() {
        List<List<Achievement>> tempListPreChapter = new List<List<Achievement>>();

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.streamingAssetsPath + "/xml/achievement.xml");
        XmlElement root = xmlDoc.DocumentElement;

        XmlNodeList listXmlType = root.GetElementsByTagName("type");
        foreach (XmlElement xmlType in listXmlType)
        {
            List<Achievement> tempListAchievement = new List<Achievement>();
            XmlNodeList listXmlAchieve = xmlType.GetElementsByTagName("achieve");
            foreach (XmlElement xmlAchieve in listXmlAchieve)
            {
                Achievement tempAchievement = new Achievement
                {
                    id = int.Parse(xmlAchieve.GetAttribute("id")),
                    title = xmlAchieve.GetAttribute("title"),
                    description = xmlAchieve.GetAttribute("description"),
                    completed = xmlAchieve.GetAttribute("completed") == "true",
                    listReward = new List<string>()
                };
                // GetElementsByTagName searches all descendants, so reward elements nested deeper
                // under an achieve are collected too.
                foreach (XmlElement xmlReward in xmlAchieve.GetElementsByTagName("reward"))
                {
                    tempAchievement.listReward.Add(xmlReward.GetAttribute("description"));
                }
                tempListAchievement.Add(tempAchievement);
            }
            tempListPreChapter.Add(tempListAchievement);
        }
        return tempListPreChapter;
    }
}
