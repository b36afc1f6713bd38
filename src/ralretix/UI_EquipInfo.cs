/*
 * Detail panel for one equipment item. SetBasic fills the name, icon, quality frame and level;
 * SetProperty writes property values into either the dressed column or the comparison column;
 * SetSkill lists skill texts; SetArrow colours the comparison arrows. Dress shows an item as the
 * worn one, remembers it in dressed and raises OnDress, and CompareDressedWith later measures
 * another item against that remembered one. Property rows are matched by position across the text,
 * arrow and up-image arrays.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_EquipInfo : MonoBehaviour
    {
        /// <summary>
        /// Raised by Dress with the newly dressed item, which may be null.
        /// </summary>
        public Action<Equipment> OnDress;

        [Space]
        public Image imgIcon;
        public Text txtName;
        public Text txtLevel;
        public Text txtDescription;

        [Space]
        public Text[] txtPropertyNames;
        public Text[] txtPropertiesNotDressed;
        public Text[] txtHasDressed;

        [Space]
        public Image[] imgArrows;
        public Image[] imgUps;

        [Space]
        public Text[] skillDescriptions;

        public Text txtPrice;

        /// <summary>
        /// Static, so it is shared by every panel; it holds whatever item was last passed to
        /// SetBasic.
        /// </summary>
        public static Equipment equipBasic;

        private Equipment dressed;

        private void Start()
        {
            // The panel starts with the comparison column blanked and every arrow hidden.
            SetProperty(false,null);
        }

        public void ChangePropertyNames(int slotIndex)
        {
            List<string> listPropertyName = null;
            // Slots 0–1 take weapon property names and slots 2–5 take armor ones. Any other slot
            // passes null, which hides every name row.
            if (slotIndex >= 0 && slotIndex < 2)
            {
                listPropertyName = Weapon.ListPropertyName;
            }
            else if (slotIndex >= 2 && slotIndex <= 5 )
            {
                listPropertyName = Armor.ListPropertyName;
            }
            SetPropertyNamesBy(listPropertyName);
        }

        private void SetPropertyNamesBy(List<string> list)
        {
            for (int i = 0; i < this.txtPropertyNames.Length; i++)
            {
                if (list != null && i < list.Count)
                {
                    txtPropertyNames[i].text = list[i];
                    txtPropertyNames[i].gameObject.SetActive(true);
                }
                else
                {
                    txtPropertyNames[i].text = string.Empty;
                    txtPropertyNames[i].gameObject.SetActive(false);
                }
            }
        } 

        public void Dress(Equipment equip)
        {
            SetBasic(equip);
            SetProperty(true,equip);
            if (equip !=null)
            {
                // After the dressed column is filled, the comparison text and up icon are hidden
                // for each of the item's property rows.
                for (int i = 0; i < equip.ListPropertyValue.Count; i++)
                {
                    this.txtPropertiesNotDressed[i].text = "-";
                    this.txtPropertiesNotDressed[i].color = Color.white;
                    this.txtPropertiesNotDressed[i].enabled = false;
                    this.imgUps[i].enabled = false;
                }
            }

            SetSkill(equip);
            this.dressed = equip;
            if (OnDress!=null)
            {
                OnDress(this.dressed);
            }
        }

        public void CompareDressedWith(Equipment equip)
        {
            SetBasic(equip);
            // Comparing an item with itself leaves the comparison column at "-". Its arrows then
            // end up hidden, because every difference is 0.
            if(equip == dressed)
            {
                SetProperty(false, null);
            }
            else
            {
                SetProperty(false, equip);
            }

            SetSkill(equip);

            if (dressed == null && equip != null)
            {
                // When nothing is dressed, each of the item's property rows gets a green up arrow.
                for (int i = 0; i < this.imgArrows.Length; i++)
                {
                    if (i < equip.ListPropertyValue.Count)
                    {
                        SetArrow(this.imgArrows[i], 1f);
                    }
                }
            }
            else if(equip != null)
            {
                for (int i = 0; i < equip.ListPropertyValue.Count; i++)
                {
                    // Rows are paired by position, so the dressed item needs at least as many
                    // values, in the same order. For example, 12 against 10 gives 2, a green up
                    // arrow, and 8 against 10 gives -2, a red down arrow.
                    float fl_equip = equip.ListPropertyValue[i];
                    float fl_dressed = dressed.ListPropertyValue[i];
                    this.SetArrow(this.imgArrows[i], fl_equip - fl_dressed);
                }
            }
        }
        
        private void SetBasic(Equipment equip)
        {
            equipBasic = equip;

            if (equip == null)
            {
                txtName.text = string.Empty;
                imgIcon.enabled = false;
                imgIcon.transform.parent.GetComponent<Image>().enabled = false;
                txtDescription.text = string.Empty;
                txtLevel.text = "-";
            }
            else
            {
                txtName.text = equip.title;
                imgIcon.enabled = true;
                int normalId = Equipment.ToNormalId_IfIsDlc(equip.id);
                // After DLC ids are mapped to normal ones, the icon is loaded by id divided by
                // 100; id 12345 loads "equipment/123".
                imgIcon.sprite = Resources.Load<Sprite>("equipment/" + (normalId / 100));
                txtDescription.text = equip.description;
                txtLevel.text = equip.level.ToString();
                if (equip is Accessory)
                    txtLevel.text = "-";

                // The quality index derived from the skill count picks both the frame sprite on
                // the icon's parent and the colour of the name.
                int quaNum = Equipment.CountBySkillNum(equip.skillNum);

                Image imgQua = imgIcon.transform.parent.GetComponent<Image>();
                imgQua.enabled = true;
                imgQua.sprite = UI_Assets.Instance.sprQualities[quaNum];
                imgQua.color = Color.white;
                txtName.color = UI_Assets.Instance.colorQualities[quaNum];
            }
        }

        private void SetProperty(bool isDressed,Equipment equip)
        {
            // Every row is reset before filling, so rows beyond the item's property count stay
            // "-". The arrow in each reset row is hidden whichever column is written.
            Text[] arrTxtPropertiesTo = isDressed ? txtHasDressed : txtPropertiesNotDressed;
            for (int i = 0; i < arrTxtPropertiesTo.Length; i++)
            {
                arrTxtPropertiesTo[i].text = "-";
                arrTxtPropertiesTo[i].color = Color.white;
                imgArrows[i].enabled = false;

                // Only the comparison column hides its texts and up icons when empty; the dressed
                // column stays visible and shows "-".
                if (arrTxtPropertiesTo == txtPropertiesNotDressed)
                {
                    txtPropertiesNotDressed[i].enabled = false;
                    imgUps[i].enabled = false;
                }
            }

            if (equip != null)
            {
                for (int i = 0; i < equip.ListPropertyValue.Count; i++)
                {
                    string str = equip.ListPropertyValue[i].ToString();
                    // A value whose text contains a decimal point is shown as a rounded
                    // percentage, so 0.15 becomes "15%", while 3 stays "3".
                    if (str.Contains("."))
                    {
                        float v = float.Parse(str);
                        str = Mathf.RoundToInt(v * 100) + "%";
                    }
                    arrTxtPropertiesTo[i].text = str;

                    if (arrTxtPropertiesTo == txtPropertiesNotDressed)
                    {
                        txtPropertiesNotDressed[i].enabled = true;
                        imgUps[i].enabled = true;
                    }
                }
            }
        }

        private void SetSkill(Equipment equip)
        {
            // All skill lines are cleared first so that a previous item's skills do not remain on
            // screen.
            for (int i = 0; i < this.skillDescriptions.Length; i++)
            {
                this.skillDescriptions[i].text = string.Empty;
            }
            if (equip != null)
            {
                for (int i = 0; i < equip.skills.Count; i++)
                {
                    this.skillDescriptions[i].text = equip.skills[i].description;
                }
            }
        }

        private void SetArrow(Image img, float compareResult)
        {
            // Exactly zero hides the arrow. A positive difference shows it green and pointing up;
            // a negative one shows it red and rotated 180 degrees to point down. Child 2 of the
            // arrow's parent is the value Text, which is coloured to match.
            if (compareResult == 0f)
            {
                img.enabled = false;
                img.transform.parent.GetChild(2).GetComponent<Text>().color = Color.white;
            }
            else if (compareResult > 0f)
            {
                img.enabled = true;
                img.transform.localRotation = Quaternion.identity;
                img.color = Color.green;
                img.transform.parent.GetChild(2).GetComponent<Text>().color = Color.green;
            }
            else
            {
                img.enabled = true;
                img.transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
                img.color = Color.red;
                img.transform.parent.GetChild(2).GetComponent<Text>().color = Color.red;
            }
        }

    }
}
