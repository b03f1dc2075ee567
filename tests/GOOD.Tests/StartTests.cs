/*
 * Checks the start and the menu buttons. A Running game is on the main menu with a 1600x900 back
 * buffer and every MediaManager property loaded. A Button reports hover and click from mouse
 * states built directly.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace GOOD.Tests
{
    /// <summary>Job 1: the start onto the main menu, and its buttons.</summary>
    public class StartTests
    {
        [Fact]
        public void Start_LoadsEveryAssetOntoTheMainMenuOf1600x900()
        {
            using var run = new Running();
            Assert.Equal("mainmenu", run.State);
            Assert.Equal(1600, run.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            Assert.Equal(900, run.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
            // Going over every public property by reflection means any asset left null fails with
            // its own name.
            foreach (var asset in typeof(MediaManager).GetProperties())
                Assert.True(asset.GetValue(run.Media) != null, asset.Name + " was not loaded");
        }

        [Fact]
        public void Button_HoversInsideItsOwnBand_AndClicksOnlyOnAFreshPress()
        {
            // Only the position and the left button vary; every other button stays released.
            static MouseState At(int x, int y, ButtonState left) => new MouseState(x, y, 0, left, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            var released = At(850, 650, ButtonState.Released);
            var pressed = At(850, 650, ButtonState.Pressed);
            var button = new Button();

            // By these asserts, a third argument of true tests the upper button's row at y 650 and
            // false the lower's at y 800. The click needs the button pressed now and released in
            // the previous state.
            button.Update(pressed, released, false);
            Assert.False(button.Hover || button.Click);
            button.Update(pressed, pressed, true);
            Assert.True(button.Hover);
            Assert.False(button.Click);
            button.Update(pressed, released, true);
            Assert.True(button.Click);
            // At x 650 the pointer is outside the button horizontally, so there is no hover.
            button.Update(At(650, 650, ButtonState.Released), released, true);
            Assert.False(button.Hover);
            button.Update(At(850, 800, ButtonState.Released), released, false);
            Assert.True(button.Hover);
        }
    }
}
