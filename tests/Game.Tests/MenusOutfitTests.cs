using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The title hero's outfit preview (leisiqun_zhujiemian): keys 1-7 choose what the title shows.</summary>
    public class MenusOutfitTests : MenusWorld
    {
        /// <summary>The title opens on the first outfit; a number key shows its outfit alone, 7 the background alone.</summary>
        [Fact]
        public void NumberKeys_ShowOneOutfit()
        {
            leisiqun_zhujiemian preview = null;
            StartGame(build: () => preview = Start.Scenes.OutfitPreview());
            PlayerLoop.Frame();
            Assert.True(preview.hong.activeSelf);
            Assert.False(preview.lan.activeSelf);

            Press(KeyCode.Alpha3);
            Assert.True(preview.lan.activeSelf);
            Assert.False(preview.hong.activeSelf);
            Assert.True(preview.beijing.activeSelf);

            Press(KeyCode.Alpha7);
            Assert.False(preview.lan.activeSelf);
            Assert.False(preview.hong.activeSelf || preview.fen.activeSelf || preview.zi.activeSelf || preview.jin.activeSelf || preview.hongnew.activeSelf);
            Assert.True(preview.beijing.activeSelf);
        }
    }
}
