/*
 * A Unity component that runs a save and load check on start. Two static helpers read XML files
 * from the streaming assets folder and log each record, with no state kept between calls.
 */
using System.Xml;
using UnityEngine;
using UnityEngine.UI;

public class MgrXML : MonoBehaviour {
    public Text txtLog;

    void Start() {
        txtLog.text = string.Empty;
        // Stores 222 under a key with a tag query, reads it back and prints it, then prints
        // whether the base name exists.
        ES2.Save(222, "fileName0?tag=int0001");
        print(ES2.Load<int>("fileName0?tag=int0001"));
        print(ES2.Exists("fileName0"));
    }


    public static void ReadXML() {
        XmlDocument xd = new XmlDocument();
        // A null resolver stops the document from fetching external resources while it loads.
        xd.XmlResolver = null;
        string xmlPath = UnityEngine.Application.streamingAssetsPath + "/xml/xmlStudent.xml";
        xd.Load(xmlPath);
        XmlElement rootElement = xd.DocumentElement;//获取根节点Student
        XmlNodeList nodeList = rootElement.GetElementsByTagName("学生");//获取Student下的所有student节点集合
        foreach (XmlNode xmlNode in nodeList) {
            string id = ((XmlElement)xmlNode).GetAttribute("id");
            // Indexing [0] yields null when a tag is absent, so every student element needs all
            // three child tags or reading InnerText throws. The search covers all descendants, not
            // only direct children.
            string name = ((XmlElement)xmlNode).GetElementsByTagName("姓名")[0].InnerText;//获取student_name的值
            string number = ((XmlElement)xmlNode).GetElementsByTagName("学号")[0].InnerText;//获取student_number的值
            string classInfo = ((XmlElement)xmlNode).GetElementsByTagName("班级")[0].InnerText;//获取student_classInfo的值
            string result = string.Format("学生Id:{0},姓名:{1},学号:{2},班级:{3}", id, name, number, classInfo);
            Debug.LogFormat(result);
        }
    }

    public static void ReadXML0() {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(UnityEngine.Application.streamingAssetsPath + "/xml/xmlBuff.xml");
        print(doc.FirstChild.NodeType == XmlNodeType.XmlDeclaration ? "has XmlDeclaration" : "has no XmlDeclaration");
        XmlElement rootNode = doc.DocumentElement;
        var list = rootNode.GetElementsByTagName("buff");

        foreach (XmlNode xmlNode in list) {
            var id = ((XmlElement)xmlNode).GetAttribute("id");
            var kind = ((XmlElement)xmlNode).GetAttribute("kind");
            var name = ((XmlElement)xmlNode).GetAttribute("name");
            Debug.LogFormat("id:{0} kind:{1} name:{2}", id, kind, name);
            // Each child node is cast to XmlElement, so a buff may contain only element children.
            // Missing attributes come back as empty strings.
            foreach (XmlElement element in xmlNode) {
                var levelId = element.GetAttribute("id");
                var duration = element.GetAttribute("duration");
                Debug.LogFormat("--level id:{0} duration:{1}", levelId, duration);
            }
        }

    }
}
