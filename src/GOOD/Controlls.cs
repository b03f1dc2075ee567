using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    /// <summary>
    /// This Class is to show the controlls in the level
    /// </summary>
    class Controlls
    {
        /// <summary>
        /// This Method draws the controlls
        /// </summary>
        /// <param name="spriteBatch">The SpriteBatch that the inforamtion gets transferred to the Graphics Card</param>
        /// <param name="controlls1">Normal control information (Moving the human)</param>
        /// <param name="controlls2">Mouse cotrol information (swapping between the two humans)</param>
        /// <param name="timerInfo">Information about the ExplosionTimer</param>
        /// <param name="actualLevel">Number of the actual level</param>
        public static void Draw(SpriteBatch spriteBatch, Texture2D controlls1, Texture2D controlls2,Texture2D timerInfo, int actualLevel)
        {
            // The tutorial overlays appear only on the first level (index 0). Every later level
            // draws nothing here.
            if(actualLevel==0)
            { 
                // These are fixed pixel coordinates for the 1600x900 window, not tile positions,
                // so they move only if this code changes.
                spriteBatch.Draw(controlls1, new Vector2(1000, 300), Color.White);
                spriteBatch.Draw(controlls2, new Vector2(300, 100), Color.White);
                spriteBatch.Draw(timerInfo, new Vector2 (980, 0), Color.White);
            }
        }
    }
}
