using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GOOD
{
    /// <summary>
    /// Class for all Buttons in the game
    /// </summary>
    class Button
    {
        /// <summary>
        /// If this Button was clicked
        /// </summary>
        private bool click;
        /// <summary>
        /// If the Mouse is on this button
        /// </summary>
        private bool hover;
        /// <summary>
        /// If this Button was clicked 
        /// </summary>
        public bool Click { get => click; set => click = value; }
        /// <summary>
        /// If the Mouse is on this button
        /// </summary>
        public bool Hover { get => hover; set => hover = value; }
        /// <summary>
        /// Constructor fo the Button definining the start attributes
        /// </summary>
        public Button()
        {
            // Click stays true until the caller resets it. GameEngine clears it after acting on
            // it.
            click = false;
            hover = false;
        }
        /// <summary>
        /// Check if the mouse is over the Button and if left mouse button was pressing
        /// </summary>
        /// <param name="mouseState">actual mouse state</param>
        /// <param name="prevMouseState">previous mouse state</param>
        /// <param name="buttontyp">If the button is in the middle (false), middle-top (true) </param>
        public void Update(MouseState mouseState, MouseState prevMouseState, bool buttontyp)
        {
            // buttontyp true uses the band y 600–700, false uses y 750–850. Both span x 650–1050.
            if (buttontyp) //upper button
            {
                // The comparisons are strict, so a cursor exactly on an edge counts as outside.
                if ((mouseState.Position.X > 650) && (mouseState.Position.X < 1050) && (mouseState.Y > 600) && (mouseState.Y < 700))//if mouse is over the button
                {
                    hover = true;
                    // A click fires only on the press edge: released last frame, pressed now.
                    // Holding the button does not repeat it, and a press started elsewhere and
                    // dragged onto the button does not count.
                    if (mouseState.LeftButton == ButtonState.Pressed && prevMouseState.LeftButton == ButtonState.Released) //if left mouse button was pressed
                    {
                        click = true;
                    }
                }
                else hover = false;
            }
            else //lower button
            {
                if ((mouseState.Position.X > 650) && (mouseState.Position.X < 1050) && (mouseState.Y > 750) && (mouseState.Y < 850))
                {
                    hover = true;
                    if (mouseState.LeftButton == ButtonState.Pressed && prevMouseState.LeftButton == ButtonState.Released)
                    {
                        click = true;
                    }
                }
                else hover = false;
            }
        }
        /// <summary>
        /// Drawing the Button
        /// </summary>
        /// <param name="spriteBatch">The SpriteBatch that the inforamtion gets transferred to the Graphics Card</param>
        /// <param name="buttonT">Standard buttontexture</param>
        /// <param name="buttonTH">Buttontexture when hovered</param>
        /// <param name="hover">If the Mouse is on this button</param>
        /// <param name="buttontyp">If the button is the upper button or the button in the middle below</param>
        public static void Draw(SpriteBatch spriteBatch, Texture2D buttonT, Texture2D buttonTH, bool hover, bool buttontyp)
        {
            // The corners (650,600) and (650,750) must match the hit areas in Update, which cover
            // 400x100 pixels from those corners.
            if (buttontyp) //upper button
            {
                if (hover == false)
                {
                    spriteBatch.Draw(buttonT, new Vector2(650, 600), Color.White);
                }
                else spriteBatch.Draw(buttonTH, new Vector2(650, 600), Color.White);
            }
            else //lowerbutton
            {
                if (hover == false)
                {
                    spriteBatch.Draw(buttonT, new Vector2(650, 750), Color.White);
                }
                else spriteBatch.Draw(buttonTH, new Vector2(650, 750), Color.White);
            }
        }
    }
}
