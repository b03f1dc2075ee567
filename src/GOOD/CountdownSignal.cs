/*
 * Draws a signal image at the screen origin whose colour follows timeSinceSplit, which GameEngine
 * raises by one per update while the humans are over 80 apart and resets to 0 otherwise, so green
 * also shows at 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    /// <summary>
    /// Signal between the two humans, which is only visible when the humans are to far apart
    /// </summary>
    class CountdownSignal
    {
        public static void Draw(double timeSinceSplit, SpriteBatch spriteBatch, Texture2D signalGreen, Texture2D signalOrange, Texture2D signalRed)
        {
            if (timeSinceSplit < 250)
            {
                spriteBatch.Draw(signalGreen, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
            }
            else if (timeSinceSplit < 500)
            {
                spriteBatch.Draw(signalOrange, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
            }
            else if(timeSinceSplit < 650)
            {
                spriteBatch.Draw(signalRed, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
            }
            //Blinking red light before explosion
            else if(timeSinceSplit % 50 > 30 && timeSinceSplit < 750)
            {
                // From 650 to 749 red shows only when the value modulo 50 exceeds 30, for example
                // 681 to 699 and 731 to 749; from 750 on nothing is drawn.
                spriteBatch.Draw(signalRed, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
            }
        }
    }
}
