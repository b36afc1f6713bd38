/*
 * Character screen in the UI stack. On enable it shows the hero camera and background, writes the
 * hero's stats into text fields, and rebuilds a list of skill descriptions from the worn equipment
 * grouped under three headers. The list is laid out after a short delay, and up and down inputs
 * scroll it in fixed steps with a tween, while the back input closes the screen.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using InControl;

namespace ralretix
{
using UnityEngine;
using UnityEngine.UI;

    /// <summary>
    /// 角色界面
    /// </summary>
    public class UI_ActorInfo : UI_Navigate
    {
        public Image imgBg;
        public RectTransform rtSelect;

        [Space]
        public ScrollRect scrollRect;
        public RectTransform contentTransform;
        public RectTransform viewPointTransform;

        [Space]
        public Transform tfEquipSkillRoot;
        public Text txtTitle0;
        public Text txtTitle1;
        public Text txtTitle2;
        public GameObject prefabTextContent;

        [Header("data:")]
        public Text txtLv;
        public Text txtExp;
        public Text txtLife;
        public Text txtAngryBar;
        public Text txtAttackDamage1;
        public Text txtCriticalDamage1;
        public Text txtCriticalRating1;
        public Text txtAttackDamage2;
        public Text txtCriticalDamage2;
        public Text txtCriticalRating2;
        public Text txtDefence;
        public Text txtDefenceCritical;
        public Text txtDefenceCriticalRating;

        /// <summary>
        /// Target scroll offset for the next step; it is kept separately from the content's actual
        /// position, which a tween may carry slightly past it.
        /// </summary>
        float currentContentOffset;
        int panelIndex;

        /// <summary>
        /// Static and may be unset, so every use checks for null.
        /// </summary>
        public static Camera camHero;
        private HeroProperty hero;
        float firstRepeatDelayOld;


        private void OnEnable()
        {
            if(camHero != null)
            camHero.gameObject.SetActive(true);
            this.imgBg.gameObject.SetActive(true);

            // The hero is fetched on each enable, so stats are current whenever the screen opens.
            this.hero = DataMgr.Instance.HeroProperty;
            this.ShowProperty();
            this.ShowEquipSkill();
        }

        void OnDisable()
        {
            if (camHero != null)
            {
                camHero.gameObject.SetActive(false);
            }
            if (imgBg != null)
            {
                imgBg.gameObject.SetActive(false);
            }
        }

        private void ShowProperty()
        {
            this.txtLv.text = this.hero.level.ToString();
            // Experience is truncated and life rounded up, so 0.2 life left shows as 1 rather than
            // 0.
            this.txtExp.text = (int)this.hero.experience + "/" + this.hero.experience2Next;
            this.txtLife.text = Mathf.CeilToInt(this.hero.life) + "/" + this.hero.lifeMax;
            this.txtAngryBar.text = (int)this.hero.angryBar + "/" + this.hero.angryMax;

            this.txtAttackDamage1.text = (int)this.hero.attackDamage1 + string.Empty;
            this.txtCriticalDamage1.text = (int)this.hero.criticalDamage1 + string.Empty;
            // Rates are fractions; 0.237 shows as "24%".
            this.txtCriticalRating1.text = Mathf.RoundToInt(this.hero.criticalRating1 * 100) + "%";

            this.txtAttackDamage2.text = (int)this.hero.attackDamage2 + string.Empty;
            this.txtCriticalDamage2.text = (int)this.hero.criticalDamage2 + string.Empty;
            this.txtCriticalRating2.text = Mathf.RoundToInt(this.hero.criticalRating2 * 100) + "%";

            this.txtDefence.text = (int)this.hero.defence + string.Empty;
            this.txtDefenceCritical.text = (int)this.hero.defenceCritical + string.Empty;
            this.txtDefenceCriticalRating.text = Mathf.RoundToInt(this.hero.defenceCriticalRating * 100) + "%";
        }

        /// <summary>
        /// 装备的技能描述列表
        /// </summary>
        /// <param name="equip"></param>
        /// <returns></returns>
        static List<string> SkillContentInEquip(Equipment equip)
        {
            // Null equipment or no skills yields an empty list; skills titled "Remain" are left
            // out.
            List<string> lstRet = new List<string>();
            if (equip != null && equip.skills != null && equip.skills.Count > 0)
            {
                foreach (var skill in equip.skills)
                {
                    if (skill.title != "Remain")
                        lstRet.Add(skill.description);
                }
            }
            return lstRet;
        }

        /// <summary>
        /// 装备界面 右下角技能
        /// </summary>
        /// <returns></returns>
        public static List<string> SkillContentDressed()
        {
            // Unlike SkillContentInEquip, this returns titles, skips only null slots and keeps
            // every skill.
            List<string> lstRet = new List<string>();
            foreach (Equipment equip in Equipment.listDressed)
            {
                if (equip != null && equip.skills != null && equip.skills.Count > 0)
                {
                    foreach (var skill in equip.skills)
                    {
                        lstRet.Add(skill.title);
                    }
                }
            }
            return lstRet;
        }

        #region 显示装备的技能
        /// <summary>
        /// Removes skill lines from the last build and hides the three headers.
        /// </summary>
        private void Clear()
        {
            this.txtTitle0.gameObject.SetActive(false);
            this.txtTitle1.gameObject.SetActive(false);
            this.txtTitle2.gameObject.SetActive(false);
            foreach (Text comp in this.tfEquipSkillRoot.GetComponentsInChildren<Text>())
            {
                if (comp == this.txtTitle0 || comp == this.txtTitle1 || comp == this.txtTitle2)
                {
                    continue;
                }
                // Destroy takes effect at the end of the frame, so the object is deactivated first
                // to hide it at once.
                comp.gameObject.SetActive(false);
                UnityEngine.Object.Destroy(comp.gameObject);
            }
        }

        private void CreateTxt(string str)
        {
            GameObject gameObject = UnityEngine.Object.Instantiate(prefabTextContent);

            gameObject.transform.SetParent(this.tfEquipSkillRoot);
            gameObject.transform.localPosition = Vector3.zero;
            gameObject.transform.localRotation = Quaternion.identity;
            gameObject.transform.localScale = Vector3.one;
            // Appending each line after its header keeps the lines grouped under the header placed
            // just before them.
            gameObject.transform.SetAsLastSibling();
            gameObject.GetComponent<Text>().text = str;
        }

        private void ShowEquipSkill()
        {
            this.Clear();
            // Slots 0 and 1 each have their own header, so listDressed needs at least two entries.
            List<string> lstSkillContentInEquip = SkillContentInEquip(Equipment.listDressed[0]);
            //如果戒指装备技能存在的话
            if (lstSkillContentInEquip.Count > 0)
            {
                this.txtTitle0.gameObject.SetActive(true);
                this.txtTitle0.transform.SetAsLastSibling();
                foreach (string str in lstSkillContentInEquip)
                {
                    this.CreateTxt(str);
                }
            }

            lstSkillContentInEquip = SkillContentInEquip(Equipment.listDressed[1]);
            //如果项链装备技能存在的话
            if (lstSkillContentInEquip.Count > 0)
            {
                this.txtTitle1.gameObject.SetActive(true);
                this.txtTitle1.transform.SetAsLastSibling();
                foreach (string str2 in lstSkillContentInEquip)
                {
                    this.CreateTxt(str2);
                }
            }



            // Slots from 2 on share txtTitle2, which is shown and placed once, before the first
            // line from any of them.
            bool bo1 = false;
            List<string> lstNew = new List<string>();
            for (int i = 2; i < Equipment.listDressed.Count; i++)
            {
                lstSkillContentInEquip = SkillContentInEquip(Equipment.listDressed[i]);
                if (lstSkillContentInEquip.Count > 0)
                {
                    foreach (var str in lstSkillContentInEquip)
                    {
                        if (!bo1)
                        {
                            bo1 = true;
                            this.txtTitle2.gameObject.SetActive(true);
                            txtTitle2.transform.SetAsLastSibling();
                        }
                        this.CreateTxt(str);
                    }

                }
            }

            // Called by name, so renaming SetLayout silently breaks the layout; the delay lets the
            // new texts report their heights.
            base.Invoke("SetLayout", 0.01f);
        }

        private void SetLayout()
        {
            float num = 0f;
            Text[] componentsInChildren = this.tfEquipSkillRoot.GetComponentsInChildren<Text>(false);
            foreach (Text text in componentsInChildren)
            {
                num += text.preferredHeight + 25f;
            }
            Vector2 sizeDelta = this.tfEquipSkillRoot.GetComponent<RectTransform>().sizeDelta;
            sizeDelta.y = num;
            this.tfEquipSkillRoot.GetComponent<RectTransform>().sizeDelta = sizeDelta;
            Vector3 localPosition = this.tfEquipSkillRoot.localPosition;
            localPosition.y = -sizeDelta.y / 2f;
            this.tfEquipSkillRoot.localPosition = localPosition;
            Vector2 sizeDelta2 = this.contentTransform.sizeDelta;
            sizeDelta2.y = num + 10f;
            this.contentTransform.sizeDelta = sizeDelta2;
        }
        #endregion

        #region 按键响应
        protected override void Action_Button2()
        {
            this.NavigateBack();
        }

        protected override void Action_Up()
        {
            this.Scroll1Row(1);
        }

        protected override void Action_Down()
        {
            this.Scroll1Row(-1);
        }

        private void Action_LeftRight(int result)
        {
        }

        /// <summary>
        /// Positive values scroll up, negative down, each by 109 units in a 0.2 second linear
        /// tween. Going down with 500 content in a 300 viewport, the limit is 200; from 150 the
        /// target becomes 259, the tween runs to 220 (20 past the limit), and the stored offset is
        /// clamped back to 200. Going up works the same way against 0, with the tween allowed to
        /// reach -20.
        /// </summary>
        private void Scroll1Row(int result)
        {
            if (result == 0)
            {
                return;
            }
            if (result < 0)
            {
                float num = this.contentTransform.rect.height - this.scrollRect.GetComponent<RectTransform>().rect.height;
                if (this.contentTransform.anchoredPosition.y < num + 0.1f)
                {
                    // Stops any running tween so steps don't stack.
                    this.contentTransform.DOKill(false);
                    this.currentContentOffset += 109f;
                    this.currentContentOffset = Mathf.Min(this.currentContentOffset, 20f + num);
                    this.contentTransform.DOAnchorPosY(this.currentContentOffset, 0.2f, false).SetEase(Ease.Linear);
                    this.currentContentOffset = Mathf.Min(this.currentContentOffset, num);
                    return;
                }
            }
            else if (this.contentTransform.anchoredPosition.y > -0.1f)
            {
                this.contentTransform.DOKill(false);
                this.currentContentOffset -= 109f;
                this.currentContentOffset = Mathf.Max(this.currentContentOffset, -20f);
                this.contentTransform.DOAnchorPosY(this.currentContentOffset, 0.2f, false).SetEase(Ease.Linear);
                this.currentContentOffset = Mathf.Max(this.currentContentOffset, 0f);
            }
        }
        #endregion
    }
}
