using ralretix;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Dialogue text from the Dialog table, overridden line by line by a dressed dialogue mod (kind 90).</summary>
    public class MenusDialogTests : MenusWorld
    {
        [Fact]
        public void DialogueMod_OverridesItsIds_AndTheTableServesTheRest()
        {
            StartGame("sence_xu");
            Assert.Equal(2, DialogForMirovio.CountById(1));
            Assert.Equal("这里就是传说中的山谷吗？", DialogForMirovio.DialogBy(1, 0));
            Assert.Equal("你终于来了。", DialogForMirovio.DialogBy(2, 0));

            // What the workshop list does when a dialogue mod is dressed: its model (a
            // DialogContainer with the mod's text and one voice clip a line) goes to slot 90 and
            // the dress listeners hear of it.
            var mod = new GameObject("dialogMod");
            var container = mod.AddComponent<DialogContainer>();
            container.xml = new TextAsset("<root><dialog id=\"1\"><content>Is this the valley?</content></dialog></root>");
            container.arrAudios = new[] { new AudioClip() };
            WorkshopHelp.ArrWeapon[90] = mod;
            UI_Workshop.Act_OnDress(90, mod);

            Assert.Equal(1, DialogForMirovio.CountById(1));
            Assert.Equal("Is this the valley?", DialogForMirovio.DialogBy(1, 0));
            Assert.Same(container.arrAudios[0], DialogForMirovio.dicIdAudio[1][0].audioClip);
            Assert.Equal("你终于来了。", DialogForMirovio.DialogBy(2, 0));

            // Taken off: the table again.
            WorkshopHelp.ArrWeapon[90] = null;
            UI_Workshop.Act_OnDress(90, null);
            Assert.Equal("这里就是传说中的山谷吗？", DialogForMirovio.DialogBy(1, 0));
            Assert.Equal(2, DialogForMirovio.CountById(1));
        }
    }
}
