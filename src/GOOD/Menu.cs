/*
 * Draws the menu texture at the screen's top-left corner, at native size and untinted.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    public class Menu
    {
        public static void Draw(SpriteBatch spriteBatch,Texture2D menuT)
        {
            spriteBatch.Draw(menuT,new Vector2(0,0),Color.White);
        }
    }
}
