/*
 * Reuses the workshop list for the non-weapon sections chosen in UI_WorkshopMain: monsters, bosses
 * and two single-category sections. Each section maps to a slice of the mod-kind lists (20 to 33,
 * 49 to 63, 80 and 90). Set_modKind adds the same start offset to categoryIndex, so
 * WorkshopHelp.modKind names the list entry being shown. Leaving the screen resets modKind to 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


namespace ralretix
{
    public class UI_WorkshopMonster : UI_Workshop
    {
        protected override void OnEnable()
        {
            base.OnEnable();
            Set_modKind();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            WorkshopHelp.modKind = 0;
        }

        protected override List<List<DataJson>> GetData()
        {
            switch (UI_WorkshopMain.index)
            {
                case 1://monster
                    // For example, monster category 3 shows listDataJson[23], and Set_modKind sets
                    // modKind to 23.
                    return UI_WorkshopMenu.isWorkshopOrLocal ? WorkshopHelp.listDataJson.GetRange(20, 14) : WorkshopHelp.listDataJson_local.GetRange(20, 14);

                case 2://boss
                    return UI_WorkshopMenu.isWorkshopOrLocal ? WorkshopHelp.listDataJson.GetRange(49, 15) : WorkshopHelp.listDataJson_local.GetRange(49, 15);

                case 3:
                    return UI_WorkshopMenu.isWorkshopOrLocal ? WorkshopHelp.listDataJson.GetRange(80, 1) : WorkshopHelp.listDataJson_local.GetRange(80, 1);

                case 4:
                    return UI_WorkshopMenu.isWorkshopOrLocal ? WorkshopHelp.listDataJson.GetRange(90, 1) : WorkshopHelp.listDataJson_local.GetRange(90, 1);
            }
            // Any other section index gives no data.
            return null;
        }

        protected override string GetCategoryName(int index)
        {
            switch (UI_WorkshopMain.index)
            {
                case 1://monster
                    // Keys are zero-padded to two digits: index 3 becomes "4." plus the text for
                    // workshop_monster03.
                    return (index + 1) + "." + MsgTips.Dic["workshop_monster" + (index < 10 ? "0" : "") + index];

                case 2://boss
                    // The boss list starts with one fixed entry, so later entries use index - 1.
                    // For example, index 11 becomes "12." plus the text for workshop_monster10 and
                    // a fixed suffix.
                    if (index == 0)
                    {
                        return "1." + "主角音效";
                    }
                    return (index + 1) + "." + MsgTips.Dic["workshop_monster" + ((index - 1) < 10 ? "0" : "") + (index - 1)] + "音效";


                case 3:
                    return (index + 1) + ".试炼场";

                case 4:
                    return "对白";
            }
            return "none";
        }

        public void Btn_LeftRight(bool increase)
        {
            Action_LeftRight(increase ? 1 : -1);
        }

        protected override void Action_LeftRight(int result)
        {
            base.Action_LeftRight(result);
            Set_modKind();
        }

        void Set_modKind()
        {
            switch (UI_WorkshopMain.index)
            {
                case 1://monster
                    WorkshopHelp.modKind = categoryIndex + 20;
                    break;

                case 2://boss
                    WorkshopHelp.modKind = categoryIndex + 49;
                    break;

                case 3:
                    WorkshopHelp.modKind = categoryIndex + 80;
                    break;

                case 4:
                    WorkshopHelp.modKind = categoryIndex + 90;
                    break;

                // Sections outside 1 to 4 fall back to the bare category index.
                default:
                    WorkshopHelp.modKind = categoryIndex;
                    break;
            }
        }
    }
}
