/*
 * Lists the items in the first owned-item list as text rows under this object and answers id
 * lookups. Each enable rebuilds the rows, so counts reflect the list as of that enable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ralretix;

namespace ralretix
{
    public class SimpleItem : MonoBehaviour
    {
        public GameObject prefabItemSimple;
        List<Item> dicItemCollected;
        /// <summary>
        /// Keeps the rows from the last build so the next build can destroy them.
        /// </summary>
        List<GameObject> createdRows = new List<GameObject>();
        void OnEnable()
        {
            // Only list 0 of the owned lists is shown here.
            this.dicItemCollected = Item.listItemsOwned[0];
            CreateItems();
        }
        void Start()
        {

        }

        void CreateItems()
        {
            foreach (GameObject row in this.createdRows)
            {
                if (row != null)
                {
                    UnityEngine.Object.Destroy(row);
                }
            }
            this.createdRows.Clear();
            int i = 0;
            foreach (Item pair in this.dicItemCollected)
            {
                // i is incremented before use, so rows start at 1.
                i++;
                GameObject go = UnityEngine.Object.Instantiate<GameObject>(prefabItemSimple, base.transform, false);
                this.createdRows.Add(go);

                RectTransform rt = go.transform.GetComponent<RectTransform>();
                rt.transform.SetParent(this.transform);
                // Rows step down by 42 units: the first sits at y -148, the second at -190.
                rt.anchoredPosition = new Vector2(128f, -106 - 42 * i);
                // The prefab must carry a Text on its root for the title and on its first child
                // for the count.
                rt.transform.GetChild(0).GetComponent<Text>().text = pair.count.ToString();
                rt.transform.GetComponent<Text>().text = pair.title;
            }
        }

        /// <summary>
        /// 通过id确定道具
        /// </summary>
        /// <param name="id"></param>
        public Item FindByID(int id)
        {
            foreach (var item in Item.listAll)
            {
                if (item.id == id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 所拥有数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int CollectedCountById(int id)
        {
            foreach (var item in dicItemCollected)
            {
                if (item.id == id)
                {
                    return item.count;
                }
            }
            return 0;
        }
    }


}
