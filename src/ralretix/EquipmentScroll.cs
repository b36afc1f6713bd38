/*
 * Equipment list that picks its data source from the type string and reads weapons or armor from
 * the shared equipment XML as base Equipment items.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using UnityEngine;

namespace ralretix
{
    public class EquipmentScroll : UnlimitScroll<Equipment>
    {
        public override UnlimitCell<Equipment> GetCellPrefab()
        {
            // The base Awake calls this, so cellPrefab must be assigned before then and must carry
            // an UnlimitCell of Equipment.
            return this.cellPrefab.GetComponent<UnlimitCell<Equipment>>();
        }

        public override List<Equipment> LoadData()
        {
            if (this.type == "weapon")
            {
                return Weapon.ReadXML(Equipment.sbXml).ConvertAll<Equipment>((Weapon w) => w);
            }
            if (this.type == "armor")
            {
                return Armor.ReadXML(Equipment.sbXml, "armor").ConvertAll<Equipment>((Armor w) => w);
            }
            // Any other type yields null, which the base scroller cannot count.
            return null;
        }

        public GameObject cellPrefab;

        public string type = "weapon";
    }
}
