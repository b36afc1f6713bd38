/*
 * Row of equipment slot toggles found under slotRoot. Choosing a slot, by click or through
 * SelectSlot, sets slotIndex, relabels every slot through RefreshSlot and raises Act_SlotOnToggle.
 * Labels come from Equipment.listDressed by slot position. Each slot's new marker comes from
 * Get9SlotNewTag, which maps the ids in Equipment.listNewEquipId_lv onto nine slot positions.
 * TwenkleSlot plays or pauses the slots' tweens.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace ralretix
{
    public class UI_EquipSlot : MonoBehaviour
    {
        public Transform slotRoot;

        private Toggle[] toggleSlot;

        public Action<int> Act_SlotOnToggle;

        public int slotIndex;

        private void Awake()
        {
            toggleSlot = slotRoot.GetComponentsInChildren<Toggle>();

            for (int i = 0; i < toggleSlot.Length; i++)
            {
                // The loop variable is copied so that each listener keeps its own slot index.
                int index = i;
                toggleSlot[i].onValueChanged.AddListener((bool isOn)=> {
                    // Only the toggle being switched on reacts; the one being switched off is
                    // ignored.
                    if (isOn)
                    {
                        slotIndex = index;
                        RefreshSlot();

                        if(Act_SlotOnToggle!= null)
                            Act_SlotOnToggle(index);
                    }
                });
            }

        }

        public void SelectSlot(int result)
        {
            if (result == 0)
            {
                return;
            }

            // A positive step moves to the previous slot and a negative step to the next, wrapping
            // at both ends. With 9 slots, slot 0 stepping back goes to 8.
            if(result > 0)
            {
                if((slotIndex -= 1) < 0)
                {
                    slotIndex = toggleSlot.Length - 1;
                }
            }
            else
            {
                if ((slotIndex += 1) >= toggleSlot.Length )
                {
                    slotIndex = 0;
                }
            }

            // Turning the toggle on fires its onValueChanged listener when the value changes, and
            // that listener does the refresh and the callback.
            toggleSlot[slotIndex].isOn = true;
        }

        public void RefreshSlot()
        {
            // Toggles are matched by position with listNewTag, listDressed and child 2 of each
            // toggle's parent (the new marker), so there can be at most nine.
            List<bool> listNewTag = Get9SlotNewTag();

            for (int i = 0; i < toggleSlot.Length; i++)
            {
                Text txt = toggleSlot[i].GetComponentInChildren<Text>();

                // The selected slot's label is drawn 10% larger.
                txt.transform.localScale = Vector3.one * (i == slotIndex ? 1.1f : 1f);

                var tranNew = toggleSlot[i].transform.parent.GetChild(2);

                tranNew.gameObject.SetActive(listNewTag[i]);

                if (Equipment.listDressed[i] != null)
                {
                    int skillCount = Equipment.CountBySkillNum(Equipment.listDressed[i].skillNum);

                    txt.color = UI_Assets.Instance.colorQualities[skillCount];

                    string title = Equipment.listDressed[i].title;
                    // Titles longer than 18 characters are cut to the first 18 plus "...", so a
                    // 25-character title shows as 21 characters.
                    if(title.Length > 18)
                    {
                        title.Trim();
                        title = title.Substring(0, 18);
                        title += "...";
                    }
                    txt.text = title;
                }
                else
                {
                    txt.text = MsgTips.Dic["equip_empty"];
                    txt.color = new Color(0.5f, 0.5f, 0.5f, 1);
                }
            }

        }

        public void TwenkleSlot(bool active)
        {
            // Only one of the two arrays gets filled; the other stays empty, so its loop does
            // nothing. Pausing also sets each tween's Image to half-transparent white, so every
            // animated object needs an Image.
            DOTweenAnimation[] enables  = new DOTweenAnimation[0];
            DOTweenAnimation[] disables = new DOTweenAnimation[0];
            if (active)
            {
                enables = slotRoot.GetComponentsInChildren<DOTweenAnimation>();
            }
            else
            {
                disables = slotRoot.GetComponentsInChildren<DOTweenAnimation>();
            }

            foreach (var item in enables)
            {
                item.DOPlay();
            }
            foreach (var item in disables)
            {
                item.DOPause();
                item.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            }
        }

        public bool IsOn(int index)
        {
            return toggleSlot[index].isOn;
        }

        /// <summary>
        /// Each id_lv is divided by 100 and slots are picked by range. Below 19999 marks slots 0
        /// and 1; below 29999 marks 2; and so on up to 59999 for 5. Below 69999 marks 8 for a skin
        /// and 6 and 7 otherwise. For example, 2500012 gives 25000 and marks slot 2, while 7000000
        /// gives 70000 and is logged as an error.
        /// </summary>
        private static List<bool> Get9SlotNewTag()
        {
            List<bool> listNewTag = new List<bool>() {  false,false,
                                                        false,false,false,false,
                                                        false,false,false};
            for (int i = 0; i <Equipment.listNewEquipId_lv.Count; i++)
            {
                int id_lv = Equipment.listNewEquipId_lv[i];
                var v =  id_lv / 100;
                if (v < 19999)
                {
                    listNewTag[0] = true;
                    listNewTag[1] = true;
                }
                else if (v < 29999)
                {
                    listNewTag[2] = true;
                }
                else if (v < 39999)
                {
                    listNewTag[3] = true;
                }
                else if (v < 49999)
                {
                    listNewTag[4] = true;
                }
                else if (v < 59999)
                {
                    listNewTag[5] = true;
                }
                else if (v < 69999)
                {
                    if (UI_Equipment.IsSkin(v))
                    {
                        listNewTag[8] = true;
                    }
                    else
                    {
                        listNewTag[6] = true;
                        listNewTag[7] = true;
                    }
                }
                else
                {
                    Debug.LogError("error id_lv:" + id_lv);
                }

            }

            return listNewTag;
        }
    }
}
