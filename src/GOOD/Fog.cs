using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    /// <summary>
    /// An effect to make it harder to see and make the levels more difficult in the later levels
    /// </summary>
    public class Fog
    {
        /// <summary>
        /// Position of the fog
        /// </summary>
        public Vector2 Position { get; set; }
        public Texture2D Texture { get; set; }
        /// <summary>
        /// Constructor defining the beginning attributes
        /// </summary>
        /// <param name="position">Position where the texture will be placed</param>
        /// <param name="texture">Texture of the fog</param>
        /// <param name="TILE_LENGTH_PIX">Length of the texture (for placing the fog on the right tile)</param>
        public Fog(Vector2 position, Texture2D texture, int TILE_LENGTH_PIX)
        {
            // The position arrives in tile units and is scaled to pixels. For example, tile (3,2)
            // with 50-pixel tiles becomes (150,100).
            Position = position * TILE_LENGTH_PIX;
            Texture = texture;
        }
        /// <summary>
        /// Drawing the fog in the level
        /// </summary>
        /// <param name="fogs">Reference to the array of fogs which will then be drawn</param>
        /// <param name="spriteBatch">The SpriteBatch that the inforamtion gets transferred to the Graphics Card</param>
        public static void Draw(Fog[] fogs, SpriteBatch spriteBatch)
        {
            // A null array means the level has no fog.
            if (fogs != null)
                foreach (Fog f in fogs)
                {
                        // GameEngine draws fog after the humans and traps, so it covers them.
                        spriteBatch.Draw(f.Texture, f.Position, null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                }
        }
    }
}
