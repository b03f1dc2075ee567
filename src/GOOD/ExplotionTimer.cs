using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    /// <summary>
    /// This Class is to create a timer for the explosion
    /// </summary>
    class ExplotionTimer
    {
        /// <summary>
        /// This Method draws the explosion timer
        /// </summary>
        /// <param name="spriteBatch">The SpriteBatch that the inforamtion gets transferred to the Graphics Card</param>
        /// <param name="font">Font to be used for drawing the explosion timer</param>
        /// <param name="timeTillDeath">The remaining time until the human(s) will explode</param>
        public static void Draw(SpriteBatch spriteBatch, SpriteFont font, double timeTillDeath)
        {
            // The value shown is in whole seconds, since GameEngine casts it to int. Above 10 is
            // green, 6–10 orange, and 5 or below red.
            Color color;
            //Change des Colour from Green to Red in steps
            if (timeTillDeath > 10)
            {
                color = Color.LimeGreen;
            }
            else if (timeTillDeath > 5)
            {
                color = Color.Orange;
            }
            else
            {
                color = Color.Red;
            }
            // The number is appended raw. The caller's int cast keeps decimals out of the text.
            spriteBatch.DrawString(font, "Explosion: " + timeTillDeath, new Vector2(700, 20), color);
        }
    }
}
