/*
 * Builds the playfield for a chosen stage. DecLevel takes a stage number and, through a switch,
 * writes a fresh Level back through ref with its map rows, exit tile and exit rectangle. Depending
 * on the stage it also sets the traps, key, fog tiles and pressure plates. Positions are written
 * in tiles and turned into pixels by multiplying with TILE_LENGTH_PIX, and each object receives
 * its textures from the caller's MediaManager. The humans array belongs to the caller: its slots
 * are refilled with new Human objects at the stage spawn, and the array is never resized. Stages 0
 * to 5 are built, and any other number sets everything to null.
 */
using Microsoft.Xna.Framework;

namespace GOOD
{
    /// <summary>
    /// Holds no state of its own; everything it produces leaves through the ref parameters and the
    /// humans array passed to DecLevel.
    /// </summary>
    public class DeclarationLevel
    {
        /// <summary>
        /// level is always replaced. Each case chooses which of trapsAndWeapons, key, fogs and
        /// pressureplates it assigns, and any it leaves out keeps the value the caller passed in.
        /// humans must be non-null, because every branch reads its Length, including default. Its
        /// length sets how many players are spawned.
        /// </summary>
        public static void DecLevel(ref Level level, int actualLevel, ref int deathCount, Human[] humans, int TILE_LENGTH_PIX, MediaManager textureManager, ref TrapAndWeapon[] trapsAndWeapons, ref Key key, ref Fog[] fogs, ref Pressureplate[] pressureplates)
        {
            // A new Level is made before the switch so that each case fills a fresh object, which
            // the caller sees through ref. The default branch discards it again by setting level
            // to null.
            level = new Level();
            // Each numbered case assigns this before its spawn loop; the default branch never
            // reads it.
            Vector2 playerSpawn;
            // Only the values 0 to 5 build a stage; negative numbers and anything above 5 go to
            // default.
            switch (actualLevel)
            {
                // Stage 0 has no hazards. All four object lists are set to null below, so objects
                // from an earlier call do not carry into this stage.
                case 0:
                    #region levelmaker
                    #region creating levelMap
                    // LevelMap holds one row per map piece, with two Vector2 columns in each row.
                    // The row count given here must be larger than the highest row index assigned
                    // below, or the assignment throws IndexOutOfRangeException.
                    level.LevelMap = new Vector2[12, 2];
                    level.LevelMap[0, 0] = new Vector2(27, 12);
                    level.LevelMap[0, 1] = new Vector2(4, 5);

                    level.LevelMap[1, 0] = new Vector2(28, 6);
                    level.LevelMap[1, 1] = new Vector2(2, 6);

                    level.LevelMap[2, 0] = new Vector2(27, 1);
                    level.LevelMap[2, 1] = new Vector2(4, 5);

                    level.LevelMap[3, 0] = new Vector2(19, 2);
                    level.LevelMap[3, 1] = new Vector2(8, 2);

                    level.LevelMap[4, 0] = new Vector2(15, 1);
                    level.LevelMap[4, 1] = new Vector2(4, 5);

                    level.LevelMap[5, 0] = new Vector2(16, 6);
                    level.LevelMap[5, 1] = new Vector2(2, 7);

                    level.LevelMap[6, 0] = new Vector2(14, 13);
                    level.LevelMap[6, 1] = new Vector2(5, 4);

                    level.LevelMap[7, 0] = new Vector2(5, 15);
                    level.LevelMap[7, 1] = new Vector2(9, 1);

                    level.LevelMap[8, 0] = new Vector2(1, 13);
                    level.LevelMap[8, 1] = new Vector2(4, 4);

                    level.LevelMap[9, 0] = new Vector2(2, 6);
                    level.LevelMap[9, 1] = new Vector2(1, 8);

                    level.LevelMap[11, 0] = new Vector2(1, 1);
                    level.LevelMap[11, 1] = new Vector2(4, 5);
                    #endregion

                    // Because these are ref parameters, setting them to null here replaces
                    // whatever the caller held from a previous stage.
                    trapsAndWeapons = null;
                    key = null;
                    fogs = null;
                    pressureplates = null;



                    // Exit is a tile coordinate; the rectangle on the next line converts it to
                    // pixels.
                    level.Exit = new Vector2(2, 2);
                    // The exit area is two tiles by two tiles, anchored at the exit tile's
                    // top-left pixel. With a tile length of 32, exit (2, 2) gives Rectangle(64,
                    // 64, 64, 64). The cast to int truncates, which loses nothing because every
                    // exit coordinate in this method is whole.
                    level.RectangleExit = new Rectangle((int)level.Exit.X * TILE_LENGTH_PIX, (int)level.Exit.Y * TILE_LENGTH_PIX, TILE_LENGTH_PIX * 2, TILE_LENGTH_PIX * 2);
                    // Scaling the vector converts tiles to pixels; with a tile length of 32, tile
                    // (29, 15) becomes pixel (928, 480).
                    playerSpawn = new Vector2(29, 15) * TILE_LENGTH_PIX;
                    // Every slot of the caller's array gets a new Human, replacing any earlier
                    // one. Player i stands 60 pixels below player i - 1, so with 32-pixel tiles
                    // the second player starts at (928, 540). The 60-pixel step is a fixed number
                    // and does not scale with TILE_LENGTH_PIX.
                    for (int i = 0; i < humans.Length; i++)
                        humans[i] = new Human(playerSpawn + new Vector2(0, i * 60), TILE_LENGTH_PIX);
                    #endregion
                    break;


                // Stage 1 replaces only trapsAndWeapons. This case does not assign key, fogs or
                // pressureplates, so they keep whatever the caller passed in.
                case 1:
                    #region level1
                    #region creating levelmap
                    level.LevelMap = new Vector2[15, 2];
                    level.LevelMap[0, 0] = new Vector2(1, 1);
                    level.LevelMap[0, 1] = new Vector2(5, 5);

                    level.LevelMap[1, 0] = new Vector2(6, 2);
                    level.LevelMap[1, 1] = new Vector2(20, 2);

                    level.LevelMap[2, 0] = new Vector2(26, 1);
                    level.LevelMap[2, 1] = new Vector2(5, 5);

                    level.LevelMap[3, 0] = new Vector2(2, 6);
                    level.LevelMap[3, 1] = new Vector2(2, 11);

                    level.LevelMap[4, 0] = new Vector2(4, 15);
                    level.LevelMap[4, 1] = new Vector2(4, 2);

                    level.LevelMap[5, 0] = new Vector2(8, 8);
                    level.LevelMap[5, 1] = new Vector2(2, 9);

                    level.LevelMap[6, 0] = new Vector2(10, 8);
                    level.LevelMap[6, 1] = new Vector2(3, 2);

                    level.LevelMap[7, 0] = new Vector2(13, 8);
                    level.LevelMap[7, 1] = new Vector2(2, 9);

                    level.LevelMap[8, 0] = new Vector2(15, 15);
                    level.LevelMap[8, 1] = new Vector2(3, 2);

                    level.LevelMap[9, 0] = new Vector2(18, 8);
                    level.LevelMap[9, 1] = new Vector2(2, 9);

                    level.LevelMap[11, 0] = new Vector2(20, 8);
                    level.LevelMap[11, 1] = new Vector2(3, 2);

                    level.LevelMap[12, 0] = new Vector2(23, 8);
                    level.LevelMap[12, 1] = new Vector2(2, 9);

                    level.LevelMap[13, 0] = new Vector2(25, 15);
                    level.LevelMap[13, 1] = new Vector2(3, 2);

                    level.LevelMap[14, 0] = new Vector2(28, 6);
                    level.LevelMap[14, 1] = new Vector2(2, 11);
                    #endregion

                    #region creating trapsAndWeapons
                    // The length must cover every index assigned below: five spike traps in slots
                    // 0 to 4 and fourteen swinging trunks in slots 5 to 18. A smaller array
                    // throws, and a larger one leaves null slots at the end.
                    trapsAndWeapons = new TrapAndWeapon[19];

                    // SpikeTrap takes its own texture together with the BloodyGround texture from
                    // the MediaManager. Its final flag is false for every spike trap built in this
                    // method.
                    trapsAndWeapons[0] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(8, 2), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[1] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(12, 3), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[2] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(16, 3), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[3] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(20, 2), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[4] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(25, 3), TILE_LENGTH_PIX, textureManager.BloodyGround, false);


                    // For SwingingTrunk the texture and the final flag go together. Every
                    // SwingingTrunkH texture in this method is paired with true and every
                    // SwingingTrunkV texture with false, so keep the two in step when editing a
                    // trunk.
                    trapsAndWeapons[5] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(10, 4), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[6] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(4, 10), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[7] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(7, 14), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[8] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(12, 12), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[9] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(21, 14), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[10] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(19, 11), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[11] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(21, 12), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[12] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(28, 13), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[13] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(31, 8), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[14] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(22, 8), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[15] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(25, 13), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[16] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(15, 3), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[17] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(23, 5), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[18] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(19, 1), TILE_LENGTH_PIX, false);
                    #endregion
                    level.Exit = new Vector2(28, 2);
                    // The same two-by-two conversion as stage 0. Exit (28, 2) covers tiles x 28 to
                    // 29 and y 2 to 3.
                    level.RectangleExit = new Rectangle((int)level.Exit.X * TILE_LENGTH_PIX, (int)level.Exit.Y * TILE_LENGTH_PIX, TILE_LENGTH_PIX * 2, TILE_LENGTH_PIX * 2);
                    playerSpawn = new Vector2(3, 3) * TILE_LENGTH_PIX;
                    // Stage 1 subtracts the offset, so players stack upward instead of downward.
                    // With 32-pixel tiles, player 0 starts at (96, 96) and player 1 at (96, 36).
                    for (int i = 0; i < humans.Length; i++)
                        humans[i] = new Human(playerSpawn - new Vector2(0, i * 60), TILE_LENGTH_PIX);
                    #endregion
                    break;

                // Like stage 1, this stage replaces only trapsAndWeapons, and key, fogs and
                // pressureplates stay as the caller passed them.
                case 2:
                    #region level2
                    #region creating levelMap
                    level.LevelMap = new Vector2[15, 2];
                    level.LevelMap[0, 0] = new Vector2(26, 1);
                    level.LevelMap[0, 1] = new Vector2(5, 4);

                    level.LevelMap[1, 0] = new Vector2(1, 2);
                    level.LevelMap[1, 1] = new Vector2(25, 2);

                    level.LevelMap[2, 0] = new Vector2(1, 4);
                    level.LevelMap[2, 1] = new Vector2(2, 4);

                    level.LevelMap[3, 0] = new Vector2(1, 8);
                    level.LevelMap[3, 1] = new Vector2(30, 2);

                    level.LevelMap[4, 0] = new Vector2(29, 10);
                    level.LevelMap[4, 1] = new Vector2(2, 4);

                    level.LevelMap[5, 0] = new Vector2(6, 14);
                    level.LevelMap[5, 1] = new Vector2(25, 2);

                    level.LevelMap[6, 0] = new Vector2(1, 13);
                    level.LevelMap[6, 1] = new Vector2(5, 4);
                    #endregion

                    #region creating trapsAndWeapons
                    // Eight slots: wrecking balls at 0 and 7, swinging trunks at 1 and 2, and
                    // spike traps at 3 to 6.
                    trapsAndWeapons = new TrapAndWeapon[8];

                    // WreckingBall takes only its texture, a tile position and the tile length,
                    // with no flag.
                    trapsAndWeapons[0] = new WreckingBall(textureManager.WreckingBall, new Vector2(19, 11), TILE_LENGTH_PIX);
                    trapsAndWeapons[1] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(2, 6), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[2] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(31, 12), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[3] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(1, 4), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[4] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(2, 7), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[5] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(29, 10), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[6] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(29, 13), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[7] = new WreckingBall(textureManager.WreckingBall, new Vector2(12, 5), TILE_LENGTH_PIX);
                    #endregion
                    // Exit (2, 14) gives an exit area covering tiles x 2 to 3 and y 14 to 15.
                    level.Exit = new Vector2(2, 14);
                    level.RectangleExit = new Rectangle((int)level.Exit.X * TILE_LENGTH_PIX, (int)level.Exit.Y * TILE_LENGTH_PIX, TILE_LENGTH_PIX * 2, TILE_LENGTH_PIX * 2);
                    playerSpawn = new Vector2(28, 3) * TILE_LENGTH_PIX;
                    // Players stack upward from the spawn point. With 32-pixel tiles, player 0 is
                    // at (896, 96) and player 1 at (896, 36).
                    for (int i = 0; i < humans.Length; i++)
                        humans[i] = new Human(playerSpawn - new Vector2(0, i * 60), TILE_LENGTH_PIX);
                    #endregion
                    break;

                // Stage 3 adds a key alongside the traps. Fogs and pressureplates are not assigned
                // here and keep the caller's values.
                case 3:
                    #region level3
                    #region creating levelMap
                    level.LevelMap = new Vector2[12, 2];
                    level.LevelMap[0, 0] = new Vector2(1, 13);
                    level.LevelMap[0, 1] = new Vector2(5, 4);

                    level.LevelMap[1, 0] = new Vector2(4, 1);
                    level.LevelMap[1, 1] = new Vector2(2, 12);

                    level.LevelMap[2, 0] = new Vector2(4, 1);
                    level.LevelMap[2, 1] = new Vector2(12, 2);

                    level.LevelMap[3, 0] = new Vector2(16, 1);
                    level.LevelMap[3, 1] = new Vector2(2, 13);

                    level.LevelMap[4, 0] = new Vector2(11, 14);
                    level.LevelMap[4, 1] = new Vector2(18, 2);

                    level.LevelMap[5, 0] = new Vector2(9, 10);
                    level.LevelMap[5, 1] = new Vector2(2, 6);

                    level.LevelMap[6, 0] = new Vector2(8, 6);
                    level.LevelMap[6, 1] = new Vector2(4, 6);

                    level.LevelMap[7, 0] = new Vector2(29, 1);
                    level.LevelMap[7, 1] = new Vector2(2, 15);

                    level.LevelMap[8, 0] = new Vector2(25, 1);
                    level.LevelMap[8, 1] = new Vector2(4, 2);

                    level.LevelMap[9, 0] = new Vector2(23, 1);
                    level.LevelMap[9, 1] = new Vector2(2, 6);

                    level.LevelMap[11, 0] = new Vector2(22, 7);
                    level.LevelMap[11, 1] = new Vector2(4, 5);
                    #endregion

                    #region creating trapsAndWeapons
                    // Six slots: wrecking balls at 0 and 4, and spike traps at 1, 2, 3 and 5.
                    trapsAndWeapons = new TrapAndWeapon[6];
                    trapsAndWeapons[0] = new WreckingBall(textureManager.WreckingBall, new Vector2(15, 14), TILE_LENGTH_PIX);
                    trapsAndWeapons[1] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(9, 10), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[2] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(10, 10), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[3] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(22, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[4] = new WreckingBall(textureManager.WreckingBall, new Vector2(15, 6), TILE_LENGTH_PIX);
                    trapsAndWeapons[5] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(25, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);

                    // The key goes at tile (24, 9). Its first argument is false for every Key
                    // built in this method.
                    key = new Key(false, new Vector2(24, 9), textureManager.Key, TILE_LENGTH_PIX);
                    #endregion
                    level.Exit = new Vector2(9, 7);
                    level.RectangleExit = new Rectangle((int)level.Exit.X * TILE_LENGTH_PIX, (int)level.Exit.Y * TILE_LENGTH_PIX, TILE_LENGTH_PIX * 2, TILE_LENGTH_PIX * 2);
                    playerSpawn = new Vector2(3, 15) * TILE_LENGTH_PIX;
                    // As in stage 0, players stack downward. With 32-pixel tiles, player 0 is at
                    // (96, 480) and player 1 at (96, 540).
                    for (int i = 0; i < humans.Length; i++)
                        humans[i] = new Human(playerSpawn + new Vector2(0, i * 60), TILE_LENGTH_PIX);
                    #endregion
                    break;

                // Stage 4 sets traps, fog and a key. Pressureplates are not assigned and keep the
                // caller's value.
                case 4:
                    #region level4
                    #region creating levelMap
                    level.LevelMap = new Vector2[4, 2];
                    level.LevelMap[0, 0] = new Vector2(1, 6);
                    level.LevelMap[0, 1] = new Vector2(4, 6);

                    level.LevelMap[1, 0] = new Vector2(8, 6);
                    level.LevelMap[1, 1] = new Vector2(4, 6);

                    level.LevelMap[2, 0] = new Vector2(15, 1);
                    level.LevelMap[2, 1] = new Vector2(16, 16);

                    level.LevelMap[3, 0] = new Vector2(5, 8);
                    level.LevelMap[3, 1] = new Vector2(10, 2);
                    #endregion

                    #region creating trapsAndWeapons
                    // Sixteen slots: spike traps at 0 to 11, swinging trunks at 12 and 13, and two
                    // more spike traps at 14 and 15.
                    trapsAndWeapons = new TrapAndWeapon[16];
                    // These spikes come in mirrored pairs, x 17 and 18 against x 27 and 28, each
                    // at y 3 and y 14. Every one of them lies inside the two fog blocks built
                    // below.
                    trapsAndWeapons[0] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(17, 3), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[1] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(18, 3), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[2] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(27, 3), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[3] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(28, 3), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[4] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(17, 14), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[5] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(18, 14), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[6] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(27, 14), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[7] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(28, 14), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    // These four spikes form a column at x 22, y 7 to 10, in the uncovered gap
                    // between the two fog blocks (x 22 to 23).
                    trapsAndWeapons[8] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(22, 7), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[9] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(22, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[10] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(22, 9), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[11] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(22, 10), TILE_LENGTH_PIX, textureManager.BloodyGround, false);

                    trapsAndWeapons[12] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(6, 8), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[13] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(13, 10), TILE_LENGTH_PIX, false);

                    // These two spikes fill the column just right of the exit, whose two-by-two
                    // area covers tiles x 1 to 2 and y 8 to 9.
                    trapsAndWeapons[14] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(3, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[15] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(3, 9), TILE_LENGTH_PIX, textureManager.BloodyGround, false);

                    #endregion
                    #region creating fogs
                    // 168 = 2 blocks × 6 columns × 14 rows, which is 84 fog tiles per block. The
                    // loop bounds, the row width of 6 and the 84 offset below all depend on this
                    // number, so resizing a block means changing all of them together.
                    fogs = new Fog[168];

                    // x runs from 0 to 5 and y from 0 to 13 inclusive, which covers tiles x 16 to
                    // 21 and y 2 to 15.
                    for (int x = 0; x <= 5; x++)
                    {
                        for (int y = 0; y <= 13; y++)
                        {
                            // The index x + y * 6 numbers the block row by row, six tiles per row.
                            // Tile (16, 2) goes to slot 0, (21, 2) to slot 5, (16, 3) to slot 6,
                            // and the last tile, (21, 15), to slot 83.
                            fogs[x + y * 6] = new Fog(new Vector2(16 + x, 2 + y), textureManager.Fog, TILE_LENGTH_PIX);
                        }
                    }

                    for (int x = 0; x <= 5; x++)
                    {
                        for (int y = 0; y <= 13; y++)
                        {
                            // The second block covers tiles x 24 to 29 and y 2 to 15. The offset
                            // of 84 makes it fill slots 84 to 167 without overwriting the first
                            // block.
                            fogs[84 + x + y * 6] = new Fog(new Vector2(24 + x, 2 + y), textureManager.Fog, TILE_LENGTH_PIX);
                        }
                    }
                    #endregion
                    #region creating key
                    // The key at tile (24, 8) lies inside the second fog block.
                    key = new Key(false, new Vector2(24, 8), textureManager.Key, TILE_LENGTH_PIX);
                    #endregion

                    level.Exit = new Vector2(1, 8);
                    level.RectangleExit = new Rectangle((int)level.Exit.X * TILE_LENGTH_PIX, (int)level.Exit.Y * TILE_LENGTH_PIX, TILE_LENGTH_PIX * 2, TILE_LENGTH_PIX * 2);
                    playerSpawn = new Vector2(11, 9) * TILE_LENGTH_PIX;
                    // Here the offset runs along x, so players line up leftward. With 32-pixel
                    // tiles, player 0 is at (352, 288) and player 1 at (292, 288).
                    for (int i = 0; i < humans.Length; i++)
                        humans[i] = new Human(playerSpawn - new Vector2(i * 60, 0), TILE_LENGTH_PIX);
                    #endregion
                    break;

                // Stage 5 is the only case that builds pressure plates. It sets fogs to null
                // explicitly, so fog from an earlier call does not carry over.
                case 5:
                    #region level5
                    #region creating levelMap
                    level.LevelMap = new Vector2[4, 2];
                    level.LevelMap[0, 0] = new Vector2(1, 5);
                    level.LevelMap[0, 1] = new Vector2(4, 7);

                    level.LevelMap[1, 0] = new Vector2(5, 8);
                    level.LevelMap[1, 1] = new Vector2(24, 2);

                    level.LevelMap[2, 0] = new Vector2(14, 1);
                    level.LevelMap[2, 1] = new Vector2(3, 16);

                    level.LevelMap[3, 0] = new Vector2(26, 1);
                    level.LevelMap[3, 1] = new Vector2(3, 16);
                    #endregion

                    #region creating trapsAndWeapons
                    // Seventeen slots, mixing swinging trunks and spike traps. The indices are not
                    // grouped by type, so count every assignment when changing the length.
                    trapsAndWeapons = new TrapAndWeapon[17];

                    trapsAndWeapons[0] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(7, 6), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[1] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(15, 4), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[2] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(5, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[3] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(5, 9), TILE_LENGTH_PIX, textureManager.BloodyGround, false);

                    trapsAndWeapons[4] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(11, 6), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[5] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(16, 13), TILE_LENGTH_PIX, true);

                    // Together with slots 11 to 13 on row y 9, these spikes make a three-by-two
                    // patch over x 14 to 16.
                    trapsAndWeapons[6] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(14, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[7] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(15, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[8] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(16, 8), TILE_LENGTH_PIX, textureManager.BloodyGround, false);

                    trapsAndWeapons[9] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(29, 4), TILE_LENGTH_PIX, true);

                    trapsAndWeapons[10] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(19, 9), TILE_LENGTH_PIX, false);

                    trapsAndWeapons[11] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(14, 9), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[12] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(15, 9), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    trapsAndWeapons[13] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(16, 9), TILE_LENGTH_PIX, textureManager.BloodyGround, false);

                    trapsAndWeapons[14] = new SwingingTrunk(textureManager.SwingingTrunkV, new Vector2(23, 8), TILE_LENGTH_PIX, false);
                    trapsAndWeapons[15] = new SwingingTrunk(textureManager.SwingingTrunkH, new Vector2(25, 13), TILE_LENGTH_PIX, true);
                    trapsAndWeapons[16] = new SpikeTrap(textureManager.SpikeTrap, new Vector2(27, 14), TILE_LENGTH_PIX, textureManager.BloodyGround, false);
                    #endregion
                    fogs = null;
                    #region creating pressureplates
                    // Each plate gets a tile position, the Pressureplate texture, the
                    // ActivePressureplate texture and the tile length.
                    pressureplates = new Pressureplate[3];
                    pressureplates[0] = new Pressureplate(new Vector2(3, 6), textureManager.Pressureplate, textureManager.ActivePressureplate, TILE_LENGTH_PIX);
                    pressureplates[1] = new Pressureplate(new Vector2(15, 2), textureManager.Pressureplate, textureManager.ActivePressureplate, TILE_LENGTH_PIX);
                    pressureplates[2] = new Pressureplate(new Vector2(27, 2), textureManager.Pressureplate, textureManager.ActivePressureplate, TILE_LENGTH_PIX);
                    #endregion

                    #region creating key
                    // The key sits at tile (15, 15).
                    key = new Key(false, new Vector2(15, 15), textureManager.Key, TILE_LENGTH_PIX);
                    #endregion
                    // Exit (27, 15) covers tiles x 27 to 28 and y 15 to 16. The spike trap at (27,
                    // 14) sits directly above it.
                    level.Exit = new Vector2(27, 15);
                    level.RectangleExit = new Rectangle((int)level.Exit.X * TILE_LENGTH_PIX, (int)level.Exit.Y * TILE_LENGTH_PIX, TILE_LENGTH_PIX * 2, TILE_LENGTH_PIX * 2);
                    playerSpawn = new Vector2(3, 9) * TILE_LENGTH_PIX;
                    // Players stack leftward from the spawn point. With 32-pixel tiles, player 0
                    // is at (96, 288) and player 1 at (36, 288).
                    for (int i = 0; i < humans.Length; i++)
                        humans[i] = new Human(playerSpawn - new Vector2(i * 60, 0), TILE_LENGTH_PIX);

                    #endregion
                    break;

                // For an unknown stage number, the level and every object list become null, and
                // the caller's humans array is emptied.
                // Callers must check for null before using them.
                default:
                    // This discards the Level created before the switch.
                    level = null;
                    trapsAndWeapons = null;
                    fogs = null;
                    pressureplates = null;
                    // Only the contents are cleared. The caller keeps the same array object with
                    // the same length, and every slot is set to its default value.
                    System.Array.Clear(humans, 0, humans.Length);
                    key = null;
                    break;

            }
        }
    }
}
