/*
 * Fills a fixed set of paired title and amount texts with the materials needed for a level-up and
 * hides any unused pairs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class PayForLvUp : MonoBehaviour
    {
        public Text[] txtTitles;
        public Text[] txtNeeds;


        public PayForLvUp()
        {
        }

        /// <summary>
        /// txtNeeds must be as long as txtTitles, and needs and has must hold at least titles.Count
        /// entries. A null titles list hides every pair.
        /// </summary>
        public void Display(List<string> titles, List<int> needs, List<int> has)
        {
            for (int i = 0; i < txtTitles.Length; i++)
            {
                if (titles != null && i < titles.Count)
                {
                    txtTitles[i].enabled = true;
                    txtNeeds[i].enabled = true;
                    txtTitles[i].text = titles[i];
                    if (needs[i] > has[i])//数量不足
                    {
                        // Rich text marks the need in red when it exceeds what is held; needs 5
                        // with has 3 shows "*5/3" with the 5 in red.
                        txtNeeds[i].text = string.Format("<color=red>*{0}</color>/{1}", needs[i], has[i]);
                    }
                    else
                    {
                        txtNeeds[i].text = "*" + needs[i] + "/" + has[i];
                    }
                }
                else
                {
                    txtTitles[i].enabled = false;
                    txtNeeds[i].enabled = false;
                }
            }
        }
    }
}
