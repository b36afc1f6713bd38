/*
 * Cell view for one equipment entry: it shows the title and an icon loaded from Resources, and a
 * frame image marks selection.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class Cell00 : UnlimitCell<Equipment>
    {
        public Image imgRect;
        public Image img;
        public Text txtTitle;

        public override void ChangeSelectDisplay(bool select)
        {
            imgRect.enabled = select;
        }

        public override void SetData(Equipment data)
        {
            txtTitle.text = data.title;
            int normalId = Equipment.ToNormalId_IfIsDlc(data.id);
            // Integer division groups ids by hundreds, so a normal id of 2305 loads
            // "equipment/23".
            img.sprite = Resources.Load<Sprite>("equipment/" + normalId / 100);
        }
    }
}
