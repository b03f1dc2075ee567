/*
 * Builds a walkable-tile grid from a level's rectangle list and kills either of the first two
 * humans whose center lands on a tile outside it. The constructor marks each rectangle of
 * Level.LevelMap as true in Ground, and CheckTile converts each human's pixel center to tile
 * indices and reads that grid.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GOOD
{
    class Tile
    {
        /// <summary>
        /// Indexed [x, y] in tiles, where true means ground; it stays null when the constructor
        /// receives a null level.
        /// </summary>
        public bool[,] Ground { get; set; }

        public Tile(Level level, int tileWidthAmount, int tileHeightAmount)
        {
            if (level != null)
            {    // Makes empty array
                Ground = new bool[tileWidthAmount, tileHeightAmount];
                // In the fill loop below, LevelMap row i holds a start tile in [i, 0] and a size
                // in tiles in [i, 1], and Length / 2 is the row count of a two-column map; start
                // (2, 3) with size (4, 1) marks x 2 to 5 on row 3. A rectangle reaching past the
                // grid throws IndexOutOfRangeException.
                for (int i = 0; i < tileWidthAmount; i++)
                    for (int j = 0; j < tileHeightAmount; j++)
                        Ground[i, j] = false;

                // Fills the array with the level map
                for (int i = 0; i < level.LevelMap.Length / 2; i++)
                    for (int j = (int)level.LevelMap[i, 0].X; j < level.LevelMap[i, 0].X + level.LevelMap[i, 1].X; j++)
                        for (int k = (int)level.LevelMap[i, 0].Y; k < level.LevelMap[i, 0].Y + level.LevelMap[i, 1].Y; k++)
                            Ground[j, k] = true;
            }
           
        }

        /// <summary>
        /// Only humans[0] and humans[1] are checked, so the array needs at least two entries. Floor
        /// division maps pixels to tiles: center X 95 with TILE_LENGTH_PIX 32 gives 2.97, so tile
        /// 2; a center left of or above the map gives a negative index and throws.
        /// </summary>
        public static void CheckTile(Human[] humans, Tile tilemap, int TILE_LENGTH_PIX, SoundEffect scream)
        {
            // human1
            int current_X_Pos1 = (int)Math.Floor(humans[0].Center.X / TILE_LENGTH_PIX);
            int current_Y_Pos1 = (int)Math.Floor(humans[0].Center.Y / TILE_LENGTH_PIX);

            // human2
            int current_X_Pos2 = (int)Math.Floor(humans[1].Center.X / TILE_LENGTH_PIX);
            int current_Y_Pos2 = (int)Math.Floor(humans[1].Center.Y / TILE_LENGTH_PIX);

            // compares current human pos to map array
            if (tilemap.Ground[current_X_Pos1, current_Y_Pos1] == false)
            {
                // Alive is not checked first, so scream plays on each call in which the human's
                // tile reads false.
                humans[0].Alive = false;
                humans[0].Visible = false;
                scream.Play();
            }

            if (tilemap.Ground[current_X_Pos2, current_Y_Pos2] == false)
            {
                humans[1].Alive = false;
                humans[1].Visible = false;
                scream.Play();
            }
        }
    }
}
