/*
 * Holds three passive bonus values keyed by EnumPassive, all starting at zero. SetAbility updates
 * a value and marks the data dirty. ListForDisplay rebuilds its list only when dirty, leaving out
 * values that are effectively zero. Until a SetAbility call actually changes a value,
 * ListForDisplay returns null.
 */
using System.Collections.Generic;
using UnityEngine;

// 宝物被动加成数据类
namespace ralretix
{
    public class PassiveAbility
    {
        private Dictionary<EnumPassive, float> dicAll;
        private List<KeyValuePair<EnumPassive, float>> listForDisplay;
        private bool hasChanged;

        public PassiveAbility()
        {
            dicAll = new Dictionary<EnumPassive, float>()
            {
                {EnumPassive.increaseMoney, 0 },
                {EnumPassive.invincibleTime, 0 },  //人物受伤后不会处于受控制状态的持续时间
                {EnumPassive.increaseExp, 0 }
            };
        }

        public List<KeyValuePair<EnumPassive, float>> ListForDisplay
        {
            get
            {
                if (hasChanged)
                {
                    RefreshListForDisplay();
                }

                return listForDisplay;
            }
        }

        public void SetAbility(EnumPassive passive, float value)
        {
            // Only the three seeded keys exist, so any other EnumPassive throws
            // KeyNotFoundException here.
            float currentValue = dicAll[passive];
            // Setting the same value again leaves the dirty flag alone, so the display list is not
            // rebuilt.
            if (currentValue == value) return;
            dicAll[passive] = value;
            hasChanged = true;
        }

        private void RefreshListForDisplay()
        {
            listForDisplay = new List<KeyValuePair<EnumPassive, float>>()
            {
                new KeyValuePair<EnumPassive, float>(EnumPassive.increaseMoney, dicAll[EnumPassive.increaseMoney]),
                new KeyValuePair<EnumPassive, float>(EnumPassive.invincibleTime, dicAll[EnumPassive.invincibleTime]),
                new KeyValuePair<EnumPassive, float>(EnumPassive.increaseExp, dicAll[EnumPassive.increaseExp])
            };

            for (int i = 0; i < listForDisplay.Count; i++)
            {
                KeyValuePair<EnumPassive, float> item = listForDisplay[i];
                // Example: increaseMoney 0.5, invincibleTime 0, increaseExp 0.00005 leaves only
                // increaseMoney in the list.
                if (Mathf.Abs(item.Value) < 0.0001f)
                {
                    listForDisplay.RemoveAt(i);
                    // Stepping back keeps the element that shifted into slot i from being skipped.
                    i--;
                }
                else
                {
                    listForDisplay[i] = new KeyValuePair<EnumPassive, float>(item.Key, dicAll[item.Key]);
                }
            }
            hasChanged = false;
        }


    }
}
