/*
 * Unit encyclopedia grouped by category from UnitIntro.ListUnlocked. Each category counter shows
 * how many entries have bLearned equal to 1. Viewing such an entry sets it to 2, which hides its
 * marker and lowers the counter. Button 1 is disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_UnitInto : UI_Standard<UnitIntro>
    {
        public Image img;

        public Text txtTitle;

        public Text txtDescription;

        [Header("num")]
        public Text[] txtNums;

        void RefreshNums()
        {
            for (int i = 0; i < UnitIntro.ListUnlocked.Count; i++)
            {
                int count = 0;
                foreach (var item in UnitIntro.ListUnlocked[i])
                {
                    if (item.bLearned == 1)
                    {
                        count++;
                    }
                }

                // A zero count shows blank. txtNums needs at least as many entries as there are
                // categories.
                txtNums[i].text = count == 0 ? string.Empty : (count + string.Empty);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            RefreshNums();
        }

        protected override List<List<UnitIntro>> GetData()
        {
            return UnitIntro.ListUnlocked;
        }

        protected override void SetCell(Transform cellRoot, UnitIntro obj)
        {
            //display
            cellRoot.GetChild(0).GetComponent<Text>().text = obj.title;
            cellRoot.GetChild(1).gameObject.SetActive(obj.bLearned == 1);
        }

        protected override void ShowInfoDetail(UnitIntro obj)
        {
            if (obj == null)
            {
                txtTitle.text = string.Empty;
                txtDescription.text = string.Empty;
                img.gameObject.SetActive(false);
            }
            else
            {
                txtTitle.text = obj.title;
                txtDescription.text = obj.description;

                img.gameObject.SetActive(true);
                img.sprite = UnityEngine.Resources.Load<Sprite>("UnitIntro/" + obj.id);

                if (obj.bLearned == 1)
                {
                    // Setting 2 before ReloadData makes the redraw hide the marker and stops this
                    // branch from running again for the same entry.
                    obj.bLearned = 2;

                    ReloadData(cellIndex);
                    RefreshNums();
                }
            }
        }

        protected override string GetCategoryName(int index)
        {
            // Category names come from the first entry of the same group in ListAll, so its groups
            // must line up with ListUnlocked and none may be empty.
            return UnitIntro.ListAll[index][0].category;
        }

        protected override void Action_Button1()
        {
        }
    }
}
