/*
 * A Unity component whose Start clears its log text and builds a local HeroProperty with fixed
 * stats. It also offers two static readers that load sample XML files from StreamingAssets and
 * write their contents to the console. The readers touch no instance state, so they can be called
 * without the component in a scene.
 */
using System;
using UnityEngine;
using System.Xml;
using UnityEngine.UI;

namespace ralretix
{
    public class MgrXML : MonoBehaviour
    {
        public Text txtLog;

        [Space]
        public bool onlyRight;
        [Space]
        public SByte intensityL;
        public SByte intensityR;
        public SByte timeL;
        public SByte timeR;

        public int intensity = 255;

        // Use this for initialization
        void Start()
        {
            // txtLog must be assigned in the Inspector before Start runs, or this line throws.
            txtLog.text = string.Empty;
            HeroProperty heroBase = new HeroProperty()
            {
                level = 3,
                experience = 6000,
                experience2Next = 15000,
                life = 200f,
                lifeMax = 240f,
                angryBar = 90,
                angryMax = 100f,
                attackDamage1 = 60,
                criticalDamage1 = 95,
                criticalRating1 = 0.2f,
                defence = 30,
                defenceCritical = 60,
                defenceCriticalRating = 0.7f
            };
        }

        public static void ReadXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Load throws if the file under StreamingAssets/xml is missing or is not well-formed
            // XML.
            xmlDoc.Load(Application.streamingAssetsPath + "/xml/xmlStudent.xml");
            XmlElement xmlRoot = xmlDoc.DocumentElement;
            // GetElementsByTagName matches elements at any depth below the root, not only its
            // direct children.
            XmlNodeList nodeList = xmlRoot.GetElementsByTagName("学生");
            foreach (XmlNode item in nodeList)
            {
                string id = (item as XmlElement).GetAttribute("id");
                // The [0] lookup needs each student element to contain that child tag; if it is
                // absent, the node list returns null and reading InnerText throws.
                string name = (item as XmlElement).GetElementsByTagName("姓名")[0].InnerText;
                string stuId = (item as XmlElement).GetElementsByTagName("学号")[0].InnerText;
                string classStu = (item as XmlElement).GetElementsByTagName("班级")[0].InnerText;
                string txt = string.Format("学生Id:{0},姓名:{1},学号:{2},班级:{3}", id, name, stuId, classStu);

                Debug.LogFormat(txt);
            }
        }

        public static void ReadXML0()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.streamingAssetsPath + "/xml/xmlBuff.xml");
            // The first child is an XmlDeclaration only when the file begins with an <?xml ...?>
            // line.
            print(xmlDoc.FirstChild.NodeType == XmlNodeType.XmlDeclaration ? "has XmlDeclaration" : "has no XmlDeclaration");

            XmlElement xmlRoot = xmlDoc.DocumentElement;
            XmlNodeList nodeList = xmlRoot.GetElementsByTagName("buff");
            foreach (XmlNode item in nodeList)
            {
                string id = (item as XmlElement).GetAttribute("id");
                string kind = (item as XmlElement).GetAttribute("kind");
                string buffName = (item as XmlElement).GetAttribute("name");
                Debug.LogFormat("id:{0} kind:{1} name:{2}", id, kind, buffName);

                // Every child node of a buff is cast to XmlElement here, so a comment or text node
                // directly inside a buff throws InvalidCastException.
                foreach (XmlElement level in item as XmlElement)
                {
                    string idL = level.GetAttribute("id");
                    string duration = level.GetAttribute("duration");

                    Debug.LogFormat("--level id:{0} duration:{1}", idL, duration);
                }
            }
        }
    }
}
