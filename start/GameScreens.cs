// The program's start: the game's screens of the in-game UI scene (the pause menu's entries 0-6, the shop a save stone opens) and the upgrade screen.
using System;
using DG.Tweening;
using EnhancedUI.EnhancedScroller;
using UnityEngine;
using UnityEngine.UI;
using ralretix;

namespace Start
{
    public static partial class Scenes
    {
        /// <summary>
        /// A list screen (UI_Standard): the list (ScrollRect / viewport / content / cells root) of
        /// cells made from the cell prefab (a button whose children <paramref name="cell"/> adds)
        /// and the selection frame. Inactive until opened.
        /// </summary>
        static T ListScreen<T, TData>(string name, Transform parent, Action<GameObject> cell) where T : UI_Standard<TData>
        {
            var go = Kit.Ui(name, parent, false);
            var list = go.AddComponent<T>();
            var scroll = Kit.Ui("Scroll View", go.transform).AddComponent<ScrollRect>();
            var viewport = Kit.Ui("Viewport", scroll.transform);
            var content = Kit.Ui("Content", viewport.transform);
            scroll.content = (RectTransform)content.transform;
            list.scrollRect = scroll;
            list.rtCellsRoot = (RectTransform)Kit.Ui("Cells", content.transform).transform;
            list.rtSelectedBg = Kit.Image("imgSelectedBg", go.transform, Color.white).rectTransform;
            list.prefabCell = Resources.RegisterPrefab("prefab/cell_" + name, c =>
            {
                c.AddComponent<RectTransform>().sizeDelta = new Vector2(600f, 60f);
                c.AddComponent<Image>();
                c.AddComponent<Button>();
                cell(c);
            });
            return list;
        }

        /// <summary>The children of an item cell: title, count (or price), quality frame, icon.</summary>
        static void ItemCell(GameObject cell)
        {
            Kit.Label("txtTitle", cell.transform, "");
            Kit.Label("txtNum", cell.transform, "");
            Kit.Image("imgQuality", cell.transform, Color.white);
            Kit.Image("imgIcon", cell.transform, Color.white);
        }

        /// <summary>
        /// The category tabs of a list screen: each a background (with its sized frame), the
        /// category's label and the count badge the screen writes.
        /// </summary>
        static Text[] Tabs(Transform parent, int count)
        {
            var badges = new Text[count];
            for (int i = 0; i < count; i++)
            {
                var tab = Kit.Ui("Tab" + i, parent);
                Kit.Image("size", Kit.Image("bg", tab.transform, Color.white).transform, Color.white);
                Kit.Label("txtLabel", tab.transform, "");
                badges[i] = Kit.Label("txtNum", tab.transform, "");
            }
            return badges;
        }

        /// <summary>
        /// The equipment detail (UI_EquipInfo): the icon in its quality frame, name, level,
        /// description, price, four stat rows (name, worn value, compared value, arrow, up mark)
        /// and five skill lines.
        /// </summary>
        static UI_EquipInfo EquipInfo(Transform parent)
        {
            var go = Kit.Ui("EquipInfo", parent);
            var info = go.AddComponent<UI_EquipInfo>();
            info.imgIcon = Kit.Image("imgIcon", Kit.Image("imgQuality", go.transform, Color.white).transform, Color.white);
            info.txtName = Kit.Label("txtName", go.transform, "");
            info.txtLevel = Kit.Label("txtLevel", go.transform, "");
            info.txtDescription = Kit.Label("txtDescription", go.transform, "");
            info.txtPrice = Kit.Label("txtPrice", go.transform, "");
            const int rows = 4;
            info.txtPropertyNames = new Text[rows];
            info.txtHasDressed = new Text[rows];
            info.txtPropertiesNotDressed = new Text[rows];
            info.imgArrows = new Image[rows];
            info.imgUps = new Image[rows];
            for (int i = 0; i < rows; i++)
            {
                var row = Kit.Ui("Property" + i, go.transform).transform;
                info.txtPropertyNames[i] = Kit.Label("txtName", row, "");
                info.txtHasDressed[i] = Kit.Label("txtDressed", row, "");
                info.txtPropertiesNotDressed[i] = Kit.Label("txtCompared", row, "");
                info.imgArrows[i] = Kit.Image("imgArrow", row, Color.white);
                info.imgUps[i] = Kit.Image("imgUp", row, Color.white);
            }
            info.skillDescriptions = new Text[5];
            for (int i = 0; i < 5; i++) info.skillDescriptions[i] = Kit.Label("txtSkill" + i, go.transform, "");
            return info;
        }

        /// <summary>
        /// Pause entry 0, the character sheet (UI_ActorInfo): the backdrop it shows while open,
        /// the hero's numbers (each after its caption) and, in a scrolling list, the skills of the
        /// worn equipment under three titles (first weapon, second weapon, the rest).
        /// </summary>
        public static UI_ActorInfo CharacterScreen(Transform parent)
        {
            var go = Kit.Ui("ActorInfo", parent, false);
            var sheet = go.AddComponent<UI_ActorInfo>();
            sheet.imgBg = Kit.Image("imgActorBg", parent, Color.black, false);
            Func<string, Text> row = caption =>
            {
                var r = Kit.Ui("Row " + caption, go.transform).transform;
                Kit.Label("txtCaption", r, caption);
                return Kit.Label("txtValue", r, "");
            };
            sheet.txtLv = row("Level");
            sheet.txtExp = row("Experience");
            sheet.txtLife = row("Life");
            sheet.txtAngryBar = row("Rage");
            sheet.txtAttackDamage1 = row("Attack 1");
            sheet.txtCriticalDamage1 = row("Critical damage 1");
            sheet.txtCriticalRating1 = row("Critical rate 1");
            sheet.txtAttackDamage2 = row("Attack 2");
            sheet.txtCriticalDamage2 = row("Critical damage 2");
            sheet.txtCriticalRating2 = row("Critical rate 2");
            sheet.txtDefence = row("Defence");
            sheet.txtDefenceCritical = row("Critical defence");
            sheet.txtDefenceCriticalRating = row("Critical defence rate");

            sheet.scrollRect = Kit.Ui("Scroll View", go.transform).AddComponent<ScrollRect>();
            sheet.viewPointTransform = (RectTransform)Kit.Ui("Viewport", sheet.scrollRect.transform).transform;
            sheet.contentTransform = (RectTransform)Kit.Ui("Content", sheet.viewPointTransform).transform;
            sheet.scrollRect.content = sheet.contentTransform;
            sheet.tfEquipSkillRoot = Kit.Ui("EquipSkills", sheet.contentTransform).transform;
            sheet.txtTitle0 = Kit.Label("txtTitle0", sheet.tfEquipSkillRoot, "First weapon");
            sheet.txtTitle1 = Kit.Label("txtTitle1", sheet.tfEquipSkillRoot, "Second weapon");
            sheet.txtTitle2 = Kit.Label("txtTitle2", sheet.tfEquipSkillRoot, "Other equipment");
            sheet.prefabTextContent = Resources.RegisterPrefab("prefab/txtEquipSkill", t =>
            {
                t.AddComponent<RectTransform>();
                t.AddComponent<Text>();
            });
            return sheet;
        }

        /// <summary>
        /// Pause entry 1, the equipment screen (UI_Equipment): nine slot toggles (each with its
        /// label, the frame that blinks and the "new" mark), the bag's grid (scroller of rows of
        /// three: quality frame, icon with glow and selection frame, worn and new marks), the
        /// cover over the slots, the equipment detail and the Sort button.
        /// </summary>
        public static UI_Equipment EquipmentScreen(Transform parent)
        {
            var go = Kit.Ui("Equipment", parent, false);
            var slot = Kit.Ui("EquipSlot", go.transform).AddComponent<UI_EquipSlot>();
            slot.slotRoot = Kit.Ui("Slots", slot.transform).transform;
            for (int i = 0; i < 9; i++)
            {
                var group = Kit.Ui("Slot" + i, slot.slotRoot).transform;
                Kit.Label("txtLabel", Kit.Ui("Toggle_Slot" + i, group).AddComponent<Toggle>().transform, "");
                Kit.Image("imgFrame", group, Color.white).gameObject.AddComponent<DOTweenAnimation>();
                Kit.Image("imgNew", group, Color.white);
            }

            var scroll = Kit.Ui("EquipScroll", go.transform).AddComponent<UI_EquipmentScroll>();
            var scroller = Kit.Ui("Scroller", scroll.transform);
            scroller.AddComponent<ScrollRect>().content = (RectTransform)Kit.Ui("Content", scroller.transform).transform;
            scroll.vScroller = scroller.AddComponent<EnhancedScroller>();
            scroll.vCellViewPrefab = Resources.RegisterPrefab("prefab/cell_equipment", c =>
            {
                c.AddComponent<RectTransform>();
                var cell = c.AddComponent<UI_EquipmentCell>();
                cell.images = new Image[3];
                cell.txtsDressed = new Text[3];
                cell.txtsNew = new Text[3];
                for (int i = 0; i < 3; i++)
                {
                    var quality = Kit.Image("imgQuality" + i, c.transform, Color.white).transform;
                    cell.images[i] = Kit.Image("imgIcon", quality, Color.white);
                    Kit.Image("imgGlow", cell.images[i].transform, Color.white);
                    Kit.Image("imgFrame", cell.images[i].transform, Color.white).gameObject.AddComponent<DOTweenAnimation>();
                    cell.txtsDressed[i] = Kit.Label("txtDressed", quality, "");
                    cell.txtsNew[i] = Kit.Label("txtNew", quality, "New");
                }
            }).GetComponent<UI_EquipmentCell>();

            var screen = go.AddComponent<UI_Equipment>();
            screen.equipSlot = slot;
            screen.equipScroll = scroll;
            screen.colorEquipmentRect = Color.white;
            screen.colorNotSelected = new Color(1f, 1f, 1f, 0f);
            screen.imgSlotFront = Kit.Image("imgSlotFront", go.transform, new Color(0f, 0f, 0f, 0.5f), false);
            screen.equipmentInfo = EquipInfo(go.transform);
            Kit.Button("Btn_EquipSort", go.transform, "Sort", screen.Btn_Sort);
            return screen;
        }

        /// <summary>
        /// The upgrade screen (UI_Strengthen) with the controller it takes its input from
        /// (JoyStickCtl): the weapons' and the armours' scrolls (cells: selection frame, icon,
        /// title), the equipment detail, the materials the next level takes (PayForLvUp) and the
        /// owned items' column (SimpleItem: title with its count).
        /// </summary>
        public static UI_Strengthen StrengthenScreen(Transform parent)
        {
            if (JoyStickCtl.Instance == null) Kit.Go("JoyStickCtl").AddComponent<JoyStickCtl>();
            var go = Kit.Ui("Strengthen", parent, false);
            var screen = go.AddComponent<UI_Strengthen>();
            screen.info = EquipInfo(go.transform);
            screen.payFor = Kit.Ui("PayForLvUp", go.transform).AddComponent<PayForLvUp>();
            screen.payFor.txtTitles = new Text[3];
            screen.payFor.txtNeeds = new Text[3];
            for (int i = 0; i < 3; i++)
            {
                screen.payFor.txtTitles[i] = Kit.Label("txtTitle" + i, screen.payFor.transform, "");
                screen.payFor.txtNeeds[i] = Kit.Label("txtNeed" + i, screen.payFor.transform, "");
            }
            screen.simpleItem = Kit.Ui("Items", go.transform).AddComponent<SimpleItem>();
            screen.simpleItem.prefabItemSimple = Resources.RegisterPrefab("prefab/itemSimple", t =>
            {
                t.AddComponent<RectTransform>();
                t.AddComponent<Text>();
                Kit.Label("txtCount", t.transform, "");
            });
            var cell = Resources.RegisterPrefab("prefab/cell_strengthen", c =>
            {
                c.AddComponent<RectTransform>();
                c.AddComponent<Image>();
                c.AddComponent<Button>();
                var cell00 = c.AddComponent<Cell00>();
                cell00.imgRect = Kit.Image("imgRect", c.transform, Color.white);
                cell00.img = Kit.Image("imgIcon", c.transform, Color.white);
                cell00.txtTitle = Kit.Label("txtTitle", c.transform, "");
            });
            screen.equipScrolls = new EquipmentScroll[2];
            string[] types = { "weapon", "armor" };
            for (int i = 0; i < 2; i++)
            {
                var scroll = Kit.Ui("Scroll_" + types[i], go.transform).AddComponent<EquipmentScroll>();
                var scroller = Kit.Ui("Scroller", scroll.transform);
                scroller.AddComponent<ScrollRect>().content = (RectTransform)Kit.Ui("Cells", scroller.transform).transform;
                scroll.scroller = scroller.AddComponent<EnhancedScroller>();
                scroll.scroller.scrollDirection = EnhancedScroller.ScrollDirectionEnum.Horizontal;
                scroll.cellPrefab = cell;
                scroll.type = types[i];
                screen.equipScrolls[i] = scroll;
            }
            return screen;
        }

        /// <summary>
        /// Pause entry 2, the weapon skills (UI_WeaponSkill): a list a weapon kind (cells: title,
        /// price), the kind's name, the skill's keys and description, the kind's mastery and a
        /// tab with a count badge for each of the six kinds.
        /// </summary>
        public static UI_WeaponSkill WeaponSkillScreen(Transform parent)
        {
            var screen = ListScreen<UI_WeaponSkill, WeaponSkill>("WeaponSkill", parent, c =>
            {
                Kit.Label("txtTitle", c.transform, "");
                Kit.Label("txtPrice", c.transform, "");
            });
            screen.txtCategory = Kit.Label("txtCategory", screen.transform, "");
            screen.txtKeys = Kit.Label("txtKeys", screen.transform, "");
            screen.txtKeys2 = Kit.Label("txtKeys2", screen.transform, "");
            screen.txtDescription = Kit.Label("txtDescription", screen.transform, "");
            screen.txtMoney = Kit.Label("txtMastery", screen.transform, "");
            screen.txtNums = Tabs(screen.transform, 6);
            return screen;
        }

        /// <summary>
        /// Pause entry 3, the runes (UI_Rune): the rune grid (cells: frame, icon, level, mark, key
        /// label, two upgrade badges), the rune's texts, and the key setting (UI_Rune_btnSetting)
        /// with its three slots (left, down, right) and the names of their keys, keyboard (1, 2,
        /// 3, the Skill_1-3 defaults) then pad.
        /// </summary>
        public static UI_Rune RuneScreen(Transform parent)
        {
            var go = Kit.Ui("Rune", parent, false);
            var screen = go.AddComponent<UI_Rune>();
            screen.colorDark = new Color(0.3f, 0.3f, 0.3f, 1f);
            screen.txtTitle = Kit.Label("txtTitle", go.transform, "");
            screen.txtLevel = Kit.Label("txtLevel", go.transform, "");
            screen.tfInputTextParent = Kit.Ui("InputTexts", go.transform, false).transform;
            screen.txtDescription = Kit.Label("txtDescription", go.transform, "");
            screen.txtCurrent = Kit.Label("txtCurrent", go.transform, "");
            screen.txtNext = Kit.Label("txtNext", go.transform, "");
            screen.txtBookName = Kit.Label("txtBookName", go.transform, "");
            screen.txtPrice = Kit.Label("txtPrice", go.transform, "");
            screen.scrollRect = Kit.Ui("Scroll View", go.transform).AddComponent<ScrollRect>();
            var content = Kit.Ui("Content", Kit.Ui("Viewport", screen.scrollRect.transform).transform);
            screen.scrollRect.content = (RectTransform)content.transform;
            screen.rtBtnSkillRoot = (RectTransform)Kit.Ui("Runes", content.transform).transform;
            screen.rtSelectedSkillBg = Kit.Image("imgSelectedBg", go.transform, Color.white).rectTransform;
            screen.rtSelectedSkillBg.gameObject.AddComponent<DOTweenAnimation>();
            screen.prefabCell = Resources.RegisterPrefab("prefab/cell_rune", c =>
            {
                c.AddComponent<RectTransform>();
                c.AddComponent<Image>();
                c.AddComponent<Button>();
                Kit.Image("imgFrame", c.transform, Color.white);
                Kit.Image("imgRune", c.transform, Color.white);
                Kit.Label("txtLevel", c.transform, "");
                Kit.Image("imgMark", c.transform, Color.white);
                Kit.Label("txtKey", c.transform, "");
                Kit.Image("imgBadge", c.transform, Color.white);
                Kit.Image("imgUpgrade", c.transform, Color.white);
            });

            var setting = Kit.Ui("BtnSetting", go.transform).AddComponent<UI_Rune_btnSetting>();
            setting.goBg = Kit.Image("imgSettingBg", setting.transform, new Color(0f, 0f, 0f, 0.5f), false).gameObject;
            setting.goBg_HideTitleAndLeft = Kit.Image("imgSettingBgHide", setting.transform, new Color(0f, 0f, 0f, 0.5f), false).gameObject;
            setting.imgSelect = Kit.Image("imgSelect", setting.transform, Color.white, false);
            setting.imgSelect.gameObject.AddComponent<DOTweenAnimation>();
            setting.txtTips = Kit.Label("txtTips", setting.transform, "");
            setting.inputKeyName = Kit.Ui("KeyNames", setting.transform).transform;
            var keyboard = Kit.Ui("Keyboard", setting.inputKeyName).transform;
            var pad = Kit.Ui("Pad", setting.inputKeyName, false).transform;
            string[] keys = { "1", "2", "3" }, buttons = { "←", "↓", "→" };
            setting.rtRightPanelImages = new RectTransform[3];
            for (int i = 0; i < 3; i++)
            {
                Kit.Label("txtKey" + i, keyboard, keys[i]);
                Kit.Label("txtKey" + i, pad, buttons[i]);
                setting.rtRightPanelImages[i] = Kit.Image("imgRune", Kit.Image("imgSlot" + i, setting.transform, Color.white).transform, Color.white, false).rectTransform;
            }
            Kit.Ui("BtnTips", setting.transform).AddComponent<UI_BtnTips>();
            screen.btnSetting = setting;
            return screen;
        }

        /// <summary>Pause entry 4, the owned items (UI_Item): the list (cells: title, count, quality, icon) and the item's picture, title, count, description and shop value.</summary>
        public static UI_Item ItemScreen(Transform parent)
        {
            var screen = ListScreen<UI_Item, Item>("Item", parent, ItemCell);
            screen.img = Kit.Image("imgItem", screen.transform, Color.white);
            screen.txtTitle = Kit.Label("txtTitle", screen.transform, "");
            screen.txtNum = Kit.Label("txtNum", screen.transform, "");
            screen.txtDesc = Kit.Label("txtDesc", screen.transform, "");
            screen.txtSell0 = Kit.Label("txtSell0", screen.transform, "");
            screen.txtSell0Value = Kit.Label("txtSell0Value", screen.transform, "");
            return screen;
        }

        /// <summary>
        /// Pause entry 5, the achievements (UI_Achievement): the list a category (cells: number,
        /// frame, title, description, received mark, progress, claimable mark), the category's
        /// name, the reward line and a tab with a count badge for each of the four categories.
        /// </summary>
        public static UI_Achievement AchievementScreen(Transform parent)
        {
            var screen = ListScreen<UI_Achievement, Achievement>("Achievement", parent, c =>
            {
                Kit.Label("txtNumber", c.transform, "");
                Kit.Image("imgFrame", c.transform, Color.white);
                Kit.Label("txtTitle", c.transform, "");
                Kit.Label("txtDescription", c.transform, "");
                Kit.Image("imgReceived", c.transform, Color.white);
                Kit.Label("txtCount", c.transform, "");
                Kit.Image("imgClaimable", c.transform, Color.white);
            });
            screen.txtCategory = Kit.Label("txtCategory", screen.transform, "");
            screen.txtInfo = Kit.Label("txtReward", screen.transform, "");
            screen.txtNums = Tabs(screen.transform, 4);
            return screen;
        }

        /// <summary>
        /// Pause entry 6, the bestiary (UI_UnitInto): the list a category (cells: name, "new"
        /// mark), the category's name, the unit's picture, name and description, and a count
        /// badge for each of the two categories.
        /// </summary>
        public static UI_UnitInto BestiaryScreen(Transform parent)
        {
            var screen = ListScreen<UI_UnitInto, UnitIntro>("UnitIntro", parent, c =>
            {
                Kit.Label("txtTitle", c.transform, "");
                Kit.Image("imgNew", c.transform, Color.white);
            });
            screen.txtCategory = Kit.Label("txtCategory", screen.transform, "");
            screen.img = Kit.Image("imgUnit", screen.transform, Color.white);
            screen.txtTitle = Kit.Label("txtTitle", screen.transform, "");
            screen.txtDescription = Kit.Label("txtDescription", screen.transform, "");
            screen.txtNums = Tabs(screen.transform, 2);
            return screen;
        }

        /// <summary>
        /// The shop a save stone opens (UI_ShopMenu, GameMgr.shop): buttons 0 buy equipment, 1
        /// buy rune books, 2 sell equipment, 3 sell items (their lists: item cells, the detail,
        /// the money), 4 leave.
        /// </summary>
        public static UI_ShopMenu ShopScreen(Transform parent)
        {
            var buyEquip = ListScreen<UI_Shop_BuyEquip, Equipment>("Shop_BuyEquip", parent, ItemCell);
            buyEquip.equipInfo = EquipInfo(buyEquip.transform);
            buyEquip.txtMoney = Kit.Label("txtMoney", buyEquip.transform, "");
            buyEquip.txtFirstSecond = Kit.Label("txtFirstSecond", buyEquip.transform, "");
            var buyRune = ListScreen<UI_Shop_BuyRuneBook, Item>("Shop_BuyRuneBook", parent, ItemCell);
            buyRune.txtSkillDesc = Kit.Label("txtSkillDesc", buyRune.transform, "");
            buyRune.txtTotalMoney = Kit.Label("txtMoney", buyRune.transform, "");
            buyRune.txtNeedInfo = Kit.Label("txtNeedInfo", buyRune.transform, "");
            var sellEquip = ListScreen<UI_Shop_SellEquip, Equipment>("Shop_SellEquip", parent, ItemCell);
            sellEquip.equipInfo = EquipInfo(sellEquip.transform);
            sellEquip.txtMoney = Kit.Label("txtMoney", sellEquip.transform, "");
            sellEquip.txtFirstSecond = Kit.Label("txtFirstSecond", sellEquip.transform, "");
            var sellItems = ListScreen<UI_Shop_SellItems, Item>("Shop_SellItems", parent, ItemCell);
            sellItems.img = Kit.Image("imgItem", sellItems.transform, Color.white);
            sellItems.txtTitle = Kit.Label("txtTitle", sellItems.transform, "");
            sellItems.txtNum = Kit.Label("txtNum", sellItems.transform, "");
            sellItems.txtDesc = Kit.Label("txtDesc", sellItems.transform, "");
            sellItems.txtSell0 = Kit.Label("txtSell0", sellItems.transform, "");
            sellItems.txtSell0Value = Kit.Label("txtSell0Value", sellItems.transform, "");
            sellItems.txtMoney = Kit.Label("txtMoney", sellItems.transform, "");

            var go = Kit.Ui("ShopMenu", parent, false);
            var shop = go.AddComponent<UI_ShopMenu>();
            shop.btnsRoot = Kit.Ui("Btns", go.transform).transform;
            string[] captions = { "Buy equipment", "Buy rune books", "Sell equipment", "Sell items", "Leave" };
            for (int i = 0; i < captions.Length; i++)
            {
                int index = i;
                Kit.Button("Btn_Shop_" + i, shop.btnsRoot, captions[i], () => shop.BtnDown(index), -60f * i);
            }
            shop.imgBtnSelected = Kit.Selection(go.transform);
            shop.UIs = new UI_Navigate[] { buyEquip, buyRune, sellEquip, sellItems };
            return shop;
        }
    }
}
