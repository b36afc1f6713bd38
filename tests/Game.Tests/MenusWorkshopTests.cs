using System.IO;
using ralretix;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>Workshop mods: a local mod dressed from the title's workshop menu, published through Steam, a scene mod played from other modes.</summary>
    public class MenusWorkshopTests : MenusWorld
    {
        UI_WorkshopMenu menu;
        UI_Workshop list;

        /// <summary>
        /// The title's workshop menu as the start builds it (Steam Workshop, local mods, back),
        /// its sections (weapons first) and the weapon mod list.
        /// </summary>
        void BuildMenus()
        {
            menu = Start.Scenes.WorkshopMenu(new GameObject("Canvas").transform);
            list = (UI_Workshop)((UI_WorkshopMain)menu.UIs[1]).UIs[0];
        }

        /// <summary>A mod as its maker leaves it in the local folder: data.json, the asset bundle and the preview.</summary>
        static void WriteLocalMod(string folder, string title, string type)
        {
            string dir = Application.persistentDataPath + "/Workshop/weapon/" + folder;
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "/data.json", "{\"title\":\"" + title + "\",\"description\":\"a mod\",\"type\":\"" + type + "\",\"guid\":\"\"}");
            File.WriteAllBytes(dir + "/data", new byte[] { 1, 2, 3 });
            File.WriteAllBytes(dir + "/pic.png", new byte[] { 0x89, 0x50, 0x4E, 0x47 });
        }

        void OpenLocalMods()
        {
            menu.InitStack_forRoot();
            menu.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            Press(KeyCode.Return, 3);
            Assert.True(list.gameObject.activeSelf);
        }

        /// <summary>
        /// Dressing a local weapon mod loads its model for that weapon kind and keeps the choice in
        /// the save; the next run loads it again. Dressing it again takes it off.
        /// </summary>
        [Fact]
        public void DressALocalMod_KeptForTheNextRun()
        {
            WriteLocalMod("mysword", "My Sword", "1");
            StartGame(build: BuildMenus);
            Assert.Single(WorkshopHelp.listDataJson_local[1]);
            OpenLocalMods();
            Assert.False(UI_WorkshopMenu.isWorkshopOrLocal);

            Press(KeyCode.RightArrow);
            Assert.Equal(1, WorkshopHelp.modKind);
            Assert.Equal("My Sword", list.GetSelectedObj().title);
            Press(KeyCode.Return);
            Assert.Equal("mysword", DataMgr.Instance.HeroProperty.dicModSelected[1]);
            Assert.NotNull(WorkshopHelp.ArrWeapon[1]);
            Assert.True(list.rtCellsRoot.GetChild(0).GetChild(3).gameObject.activeSelf);

            Restart(build: BuildMenus);
            Assert.Equal("mysword", DataMgr.Instance.HeroProperty.dicModSelected[1]);
            PlayerLoop.Frames(2);
            Assert.NotNull(WorkshopHelp.ArrWeapon[1]);

            // Dressed again: taken off.
            OpenLocalMods();
            Press(KeyCode.RightArrow);
            Press(KeyCode.Return);
            Assert.False(DataMgr.Instance.HeroProperty.dicModSelected.ContainsKey(1));
            Assert.Null(WorkshopHelp.ArrWeapon[1]);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// Publishing a local mod uploads it (the box waits), writes the Workshop id into its
        /// data.json, and the next run finds it among the Workshop items; a published mod is not
        /// published twice.
        /// </summary>
        [Fact]
        public void PublishALocalMod_ToTheWorkshop()
        {
            WriteLocalMod("mysword", "My Sword", "1");
            StartGame(build: BuildMenus);
            OpenLocalMods();
            Press(KeyCode.RightArrow);
            list.Btn_Publish();
            PlayerLoop.Frame();
            Assert.Equal(MsgTips.Dic["workshop_waitForPublishing"], msgBox.txtMsg.text);
            PlayerLoop.Frames(4);
            Assert.False(msgBox.gameObject.activeSelf);
            Assert.Equal(MsgTips.Dic["workshop_publishComplete"], msgBox.msgAutoHide.transform.GetChild(0).GetComponent<Text>().text);
            var json = JsonUtility.FromJson<DataJson>(File.ReadAllText(Application.persistentDataPath + "/Workshop/weapon/mysword/data.json"));
            Assert.NotEqual(0UL, json.id);

            list.Btn_Publish();
            PlayerLoop.Frame();
            Assert.Equal(MsgTips.Dic["workshop_hasPublished"], msgBox.txtMsg.text);
            Answer(1);

            Restart(build: BuildMenus);
            Assert.Single(WorkshopHelp.listDataJson[1]);
            Assert.Equal(json.id, WorkshopHelp.listDataJson[1][0].id);
            Assert.Equal("My Sword", WorkshopHelp.listDataJson[1][0].title);
        }

        /// <summary>
        /// The monster skins section names its fourteen kinds from the message table (modKind 20
        /// on); the sounds section names the hero's first, then the same kinds.
        /// </summary>
        [Fact]
        public void MonstersAndSounds_NameTheirCategories()
        {
            StartGame(build: BuildMenus);
            menu.InitStack_forRoot();
            menu.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            var monsters = (UI_WorkshopMonster)((UI_WorkshopMain)menu.UIs[1]).UIs[1];
            Assert.True(monsters.gameObject.activeSelf);
            Assert.Equal(20, WorkshopHelp.modKind);
            Assert.Equal("1.低级灵虚", monsters.txtCategory.text);
            Press(KeyCode.LeftArrow);
            Assert.Equal(33, WorkshopHelp.modKind);
            Assert.Equal("14.小鲤", monsters.txtCategory.text);

            Press(KeyCode.Escape, 2);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            Assert.Equal(49, WorkshopHelp.modKind);
            Assert.Equal("1.主角音效", monsters.txtCategory.text);
            Press(KeyCode.RightArrow);
            Assert.Equal("2.低级灵虚音效", monsters.txtCategory.text);
            Assert.Empty(Exceptions());
        }

        /// <summary>
        /// A local scene mod dressed in the workshop's trial grounds section is the mod level of
        /// the enter-game menu's other modes, which loads its scene (a bundle's scene isn't in the
        /// start's build: Unity's error, the title stays).
        /// </summary>
        [Fact]
        public void DressASceneMod_PlayedAsTheModLevel()
        {
            WriteLocalMod("myarena", "My Arena", "80");
            UI_EnterGameMenu enterGame = null;
            StartGame(build: () =>
            {
                BuildMenus();
                enterGame = Start.Scenes.EnterGameMenu(new GameObject("Canvas").transform);
            });
            menu.InitStack_forRoot();
            menu.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            for (int i = 0; i < 3; i++)
            {
                Press(KeyCode.DownArrow);
            }
            Press(KeyCode.Return, 3);
            var trialGrounds = (UI_WorkshopMonster)((UI_WorkshopMain)menu.UIs[1]).UIs[3];
            Assert.True(trialGrounds.gameObject.activeSelf);
            Assert.Equal(80, WorkshopHelp.modKind);
            Assert.Equal("My Arena", trialGrounds.GetSelectedObj().title);
            Press(KeyCode.Return);
            Assert.Equal("myarena", DataMgr.Instance.HeroProperty.dicModSelected[80]);
            for (int i = 0; i < 3; i++)
            {
                Press(KeyCode.Escape, 2);
            }
            Assert.False(menu.gameObject.activeSelf);

            enterGame.InitStack_forRoot();
            enterGame.NavigateOpen(false, null);
            PlayerLoop.Frames(2);
            Press(KeyCode.DownArrow);
            Press(KeyCode.DownArrow);
            Press(KeyCode.Return, 3);
            Press(KeyCode.UpArrow);
            Press(KeyCode.Return, 4);
            Assert.True(LoggedMissingScene("myarena"));
            Assert.Equal("_ui_firstScene", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Assert.Empty(Exceptions());
        }
    }
}
