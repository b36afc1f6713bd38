/*
 * Reads item.xml into a flat list of Item in document order. Each item holds its id, title and
 * description, plus a list of sell entries pairing a title with a price parsed from the value
 * attribute.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

public class Item
{
    public int id;
    public string title;
    public string description;
    public List<KeyValuePair<string, float>> listSellInfo;

    public static List<Item> ReadXML()
    {
        List<Item> listItem = new List<Item>();

        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.Load(Application.streamingAssetsPath + "/xml/item.xml");
        XmlElement root = xmlDoc.DocumentElement;

        List<Item> tempItem = new List<Item>();
        XmlNodeList listXmlItem = root.GetElementsByTagName("item");
        foreach (XmlElement xmlItem in listXmlItem)
        {
            Item item = new Item
            {
                id = int.Parse(xmlItem.GetAttribute("id")),
                title = xmlItem.GetAttribute("title"),
                description = xmlItem.GetAttribute("description")
            };
            // Each sell element under the item adds a (title, value) pair; an item with no sell
            // elements gets an empty, non-null list.
            List<KeyValuePair<string, float>> tempListProperties = new List<KeyValuePair<string, float>>();
            XmlNodeList listlvInfo = xmlItem.GetElementsByTagName("sell");
            foreach (XmlElement xmlLvInfo in listlvInfo)
            {
                string property = xmlLvInfo.GetAttribute("title");
                float price = float.Parse(xmlLvInfo.GetAttribute("value"), CultureInfo.InvariantCulture);
                tempListProperties.Add(new KeyValuePair<string, float>(property, price));
            }
            item.listSellInfo = tempListProperties;

            tempItem.Add(item);
        }
        // Items are gathered in a separate list and then copied into the returned one, so the
        // result holds the same entries in the same order.
        listItem.AddRange(tempItem);
        return listItem;
    }
}
