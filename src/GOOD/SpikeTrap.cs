using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    /// <summary>
    /// Traps on the ground which kill the human (can be activatet by a pressureplate or not)
    /// </summary>
    class SpikeTrap : TrapAndWeapon
    {
        #region Properties
        /// <summary>
        /// Texture from every spiketrap, which is already activatet (activatet will be after a human passes it, if it has no corresponding pressureplate)
        /// </summary>
        public Texture2D ActiveTexture { get; }
        /// <summary>
        /// visible is true when after the human has already passed this trap (does not have a corresponding pressureplate)
        /// </summary>
        public bool Visible { get; set; }
        /// <summary>
        /// Diamond of the spiketrap to calculate the distance between human and spiketrap
        /// </summary>
        public double LongestDiagonal { get; }
        #endregion
        #region Constructor
        ///<summary>
        ///Constructor SpikeTrap that initalises the contained Properties
        /// </summary>
        /// <param name="position">Position of the SpikeTrap</param>
        /// <param name="texture">Texture of the SpikeTrap</param>
        /// <param name="activeTexture">Texture of the activatet SpikeTrap</param>
        public SpikeTrap(Texture2D texture, Vector2 position, int TILE_LENGTH_PIX, Texture2D activeTexture, bool visible = false)
            :base(texture, position, TILE_LENGTH_PIX)
        {
            ActiveTexture = activeTexture;
            // This is the distance from the top-left corner to the centre, half the texture
            // diagonal. For a 50x50 tile it is about 35.4.
            LongestDiagonal = Vector2.Distance(Center, Position);
            Visible = visible;
        }
        #endregion
        #region Drawing and Logik
        /// <summary>
        /// Method to draw the Spike Traps
        /// </summary>
        /// <param name="trapsAndWeapons">all Traps and Weapons</param>
        /// <param name="spriteBatch">spriteBatch to draw the Spike Traps</param>
        public static void Draw(TrapAndWeapon[] trapsAndWeapons, SpriteBatch spriteBatch)
        {
            if(trapsAndWeapons != null)
            foreach (TrapAndWeapon tAW in trapsAndWeapons)
            {
                if (tAW is SpikeTrap)
                { SpikeTrap Spike = tAW as SpikeTrap;
                  // Visible draws ActiveTexture, otherwise Texture. A trap therefore
                  // starts with Texture unless it was constructed visible.
                  if(!Spike.Visible)
                    spriteBatch.Draw(Spike.Texture, tAW.Position, null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                  else
                    spriteBatch.Draw(Spike.ActiveTexture, tAW.Position, null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0); 
                }
            }
        }
        /// <summary>
        /// Collision between human(s) and spike traps
        /// </summary>
        /// <param name="humans">Humans in the game.</param>
        /// <param name="trapsAndWeapons">all Traps and Weapons.</param>
        /// <param name="pressureplates">all Pressureplates that control the spike traps</param>
        /// <param name="spike">Spiketrap sound</param>
        public static void CheckCollision(Human[] humans, TrapAndWeapon[] trapsAndWeapons, Pressureplate[] pressureplates, SoundEffect spike)
        {
            // A null array means the level has no traps. The humans array must be non-null and
            // hold no null entries.
            if (trapsAndWeapons != null)
            foreach (var human in humans)
            {
                foreach (var tAW in trapsAndWeapons)
                {
                    if (tAW is SpikeTrap)
                    {
                        SpikeTrap Spike = tAW as SpikeTrap;
                            // Without pressure plates, any overlap of the human's outer rectangle
                            // with the trap's inner rectangle kills.
                            if (pressureplates == null)
                            {
                            if (human.RectangleHumanOutside.Intersects(Spike.RectangleTaWInside))
                            {
                                // The sound plays only on the frame the human dies. Later frames
                                // that still overlap, including calls from GameEngine's dead
                                // branch, stay silent.
                                if (human.Alive)
                                {
                                    spike.Play();
                                }
                                human.Alive = false;
                                // Setting Visible switches the trap to ActiveTexture in Draw.
                                Spike.Visible = true;
                            }
                            }
                            else
                            {
                            // With plates, the test runs once per plate and kills when any plate
                            // is inactive. An empty plates array never kills here.
                            foreach (Pressureplate Pp in pressureplates)
                                {
                                    if (human.RectangleHumanOutside.Intersects(Spike.RectangleTaWInside) && Pp.Active == false)
                                    {
                                    if (human.Alive)
                                    {
                                        spike.Play();
                                    }
                                    human.Alive = false;
                                    Spike.Visible = true;
                                    }
                                }
                            }
                    }
                }
            }
        }
        #endregion
    }
}
