using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GOOD
{
    /// <summary>
    /// erstellen einer Klasse Level
    /// </summary>
    public class Level
    {
        /// <summary>
        /// erstellen eines zweidimensionalen Feldes
        /// </summary>
        public Vector2[,] LevelMap { get; set; }

        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        public Vector2 Exit { get; set; }

        /// <summary>
        /// erstellen eines Recktangles
        /// </summary>
        public Rectangle RectangleExit { get; set; }

        /// <summary>
        /// erstellen einer statischen Methode um das Level darzustellen
        /// </summary>
        public static void Draw(Level level, SpriteBatch spriteBatch, Texture2D groundT, Texture2D exitT, Texture2D lockedExitT, float tileLengthP, Key key)
        {
            // mit einer for Schleife durch alle in der zeilen Koordinate des zweidimensionalen Feldes (LevelMap) gehen und den Boden in das ganze Fenster zeichnen
            for (int i = 0; i < level.LevelMap.Length / 2; i++)
            {
                // LevelMap is read as pairs of rows: column 0 holds a tile-unit origin and column
                // 1 holds a size in tiles. Length/2 is the row count because every row has exactly
                // two entries. Scaling by tileLengthP/texture size stretches one ground texture
                // over the whole area, for example 3x2 tiles at 32 px gives a 96x64 pixel quad.
                spriteBatch.Draw(groundT,level.LevelMap[i, 0]*tileLengthP, null, Color.White, 0, new Vector2(0, 0), new Vector2(tileLengthP/groundT.Width * level.LevelMap[i, 1].X, tileLengthP / groundT.Height * level.LevelMap[i, 1].Y), SpriteEffects.None, 0);
            }
            //zeichnet abhängig ob der Schlüssel eingesammelt wird den Ausgang verschlossen oder unverschlossen 
            //--> auch abhängig ob es den Schlüssel gibt oder nicht
            if (key == null || key.Collected)
            {
                // The exit always covers a 2x2 tile area, so the scale is tileLengthP*2 divided by
                // the texture size. A missing key (null) counts as unlocked.
                spriteBatch.Draw(exitT, level.Exit * tileLengthP, null, Color.White, 0, new Vector2(0, 0), new Vector2(tileLengthP / exitT.Width * 2, tileLengthP / exitT.Height * 2), SpriteEffects.None, 0);
            }
            else
            {
                // The scale is taken from exitT, not lockedExitT, so both textures must have the
                // same pixel size or the locked exit is drawn at a different size.
                spriteBatch.Draw(lockedExitT, level.Exit * tileLengthP, null, Color.White, 0, new Vector2(0, 0), new Vector2(tileLengthP / exitT.Width * 2, tileLengthP / exitT.Height * 2), SpriteEffects.None, 0);
            }
        }

        /// <summary>
        /// erstellen einer statischen Methode, um zu überprüfen ob Menschen in den Ausgang laufen
        /// </summary>
        public static void CheckExit(Human[] humans, Rectangle rectangleExit)
        {
            //mit einer foreach Schleife durch das Array Humans gehen
            foreach (Human human in humans)
            {
                //Für alle im Array sind wird überprüft ob sie sich mit dem sogenannte rectangleExit schneiden
                //-->wenn der Ausgang verschlossen ist werden die Menschen nicht verschneiden da es ein zweites Rectangle gibt
                if (human.RectangleHumanInside.Intersects(rectangleExit))
                {
                    // --> wenn sich die Menschen mit dem größeren Rectangle verschneiden wird die Variable OnExit auf true gesetzt
                    human.OnExit = true;
                }
                else
                {
                    // --> anderenfalls wird sie auf false gesetzt
                    human.OnExit = false;
                }
            }
        }
    }
}
