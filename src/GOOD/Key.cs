/*
 * Represents a collectible key on a tile grid. The constructor turns tile coordinates into pixels
 * and builds a one-pixel hit box. CheckCollecting marks the key collected when any human's outer
 * rectangle covers that pixel, and Draw then stops rendering it. Both static methods ignore a null
 * key.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace GOOD
{
    public class Key
    {
        public bool Collected { get; set; } //whether a human has collected the key
        public Vector2 Position { get; set; } //position in pixels
        public Rectangle RectangleKeyInside { get; set; } //hit box: one pixel at the texture's centre
        public Texture2D Texture { get; set; } //texture
        public Key(bool collected,Vector2 position,Texture2D texture, int TILE_LENGTH_PIX)
        {
            Collected = collected;
            // Position arrives in tiles, so tile (3,2) with TILE_LENGTH_PIX 32 becomes pixel
            // (96,64).
            Position = position * TILE_LENGTH_PIX;
            RectangleKeyInside = new Rectangle((int)Position.X + texture.Width / 2, (int)Position.Y + texture.Height / 2, 1, 1);
            Texture = texture;
        }
        public static void Draw(Key key, SpriteBatch spriteBatch)
        {
            if (key != null && !key.Collected)spriteBatch.Draw(key.Texture, key.Position, Color.White);
        }
        public static void CheckCollecting(Human[] humans, Key key)
        {
            if (key != null)
            {
                foreach (Human human in humans)
                {
                    // Once set, Collected is never reset here, and the loop still checks the
                    // remaining humans.
                    if (human.RectangleHumanOutside.Intersects(key.RectangleKeyInside))
                    {
                        key.Collected = true;
                    }
                }
            }
        }
    }
}
