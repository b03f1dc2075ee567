using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    /// <summary>
    /// This Class is to count how many times the human died.
    /// </summary>
    public class DeathCounter
    {
        /// <summary>
        /// This Method draws the DeathCounter
        /// </summary>
        /// <param name="spriteBatch">The SpriteBatch that the inforamtion gets transferred to the Graphics Card</param>
        /// <param name="font">Font to be used for drawing the DeathCounter</param>
        /// <param name="deathCount">number of deaths</param>
        public static void Draw(SpriteBatch spriteBatch, SpriteFont font, int deathCount)
        {
            // This is drawn at the fixed pixel (20,20) in the top-left corner. The count is shown
            // as is, with no limit or formatting.
            spriteBatch.DrawString(font, "Deathcounter: " + deathCount, new Vector2(20, 20), Color.White);
        }
    }
}
