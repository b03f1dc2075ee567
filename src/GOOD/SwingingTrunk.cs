using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace GOOD
{
    /// <summary>
    /// Ssinging Trunk as a Weapon to kill the human
    /// </summary>
    class SwingingTrunk : TrapAndWeapon
    {
        #region propeties

        /// <summary>
        /// The longest diagonal of the swingung trunk to initialse the Collison detection 
        /// </summary>
        public double LongestDiagonal { get; }
        /// <summary>
        /// true = the trunk swings hoeizontal
        /// false = the trunk swings vertical
        /// </summary>
        public bool MovingHorizontal { get; }
        #endregion

        #region Constructor
        ///<summary>
        ///Constructor SwingingTrunk that initalises the contained Properties
        /// </summary>
        /// <param name="position">Position of the SwingingTrunk</param>
        /// <param name="texture">Texture of the SwingingTrunk</param>
        public SwingingTrunk(Texture2D texture, Vector2 position, int TILE_LENGTH_PIX, bool movingHorizontal)
            :base(texture, position, TILE_LENGTH_PIX)
        {
            // This is the half diagonal of the texture. CheckCollision uses it as the trunk's
            // collision radius.
            LongestDiagonal = Vector2.Distance(Center, Position);
            MovingHorizontal = movingHorizontal;
        }
        #endregion 
        #region Drawing and Logik
        /// <summary>
        /// Methode to Draw the Swinging Trunk
        /// </summary>
        /// <param name="trapsAndWeapons">all Traps and Weapons</param>
        /// <param name="spriteBatch">spriteBatch to draw the Swinging Trunks</param>
        public static void Draw(TrapAndWeapon[] trapsAndWeapons, SpriteBatch spriteBatch)
        {
            if (trapsAndWeapons != null)
            foreach (TrapAndWeapon tAW in trapsAndWeapons)
            {
                if (tAW is SwingingTrunk)
                {
                    spriteBatch.Draw(tAW.Texture, tAW.Position, null, Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0);
                }
            }
        }
        /// <summary>
        /// Collision between human(s) and swinging trunks
        /// </summary>
        /// <param name="humans">Humans in the game.</param>
        /// <param name="trapsAndWeapons">all Traps and Weapons.</param>
        /// <param name="punch">Swinging Trunk sound.</param>
        public static void CheckCollision(Human[] humans, TrapAndWeapon[] trapsAndWeapons, SoundEffect punch)
        {
            if (trapsAndWeapons != null)
            foreach (var human in humans)
            {
                foreach (var trAW in trapsAndWeapons)
                {
                    if (trAW is SwingingTrunk)
                    {
                        SwingingTrunk deadlyTrunk = trAW as SwingingTrunk;
                        // This is a two-stage test. A cheap rectangle overlap comes first, then a
                        // circle test on the centres with radius human.LengthHalf plus
                        // LongestDiagonal.
                        if(human.RectangleHumanOutside.Intersects(deadlyTrunk.RectangleTaWOutside))
                            if (Vector2.Distance(human.Center, deadlyTrunk.Center) <= human.LengthHalf + deadlyTrunk.LongestDiagonal)
                            {
                            // The sound fires only on the frame of death, not again while the dead
                            // human keeps overlapping.
                            if (human.Alive)
                            {
                                punch.Play();
                            }
                            human.Alive = false;
                            }
                    }
                }
            }
        }
        /// <summary>
        /// Moving the traps and weapons, that have a moving object 
        /// </summary>
        /// <param name="timeLevel">How long the level is running</param>
        /// <param name="trapsAndWeapons">all Traps and Weapons</param>
        /// <param name="deltaTime">Elapsed time since the last update in seconds</param>
        public static void MoveTrapsAndWeapons(double timeLevel, TrapAndWeapon[] trapsAndWeapons, float deltaTime)
        {
            // A null array means the level has no traps, so nothing moves.
            if (trapsAndWeapons != null)
            foreach (TrapAndWeapon trapAndWeapon in trapsAndWeapons)
            {
                // The offset accumulates inside the loop, so the nth entry sees levelTime +
                // n*30000. Non-trunk entries count too, so each trunk swings with its own phase.
                timeLevel += 30000;
                // This is a speed in pixels per second that oscillates between -360 and 360. In
                // levelTime frames the period is 2π*20, about 126. The int cast truncates toward
                // zero.
                int movement = (int)((float)Math.Cos(timeLevel / 20) * 360);
                if (trapAndWeapon is SwingingTrunk)
                {
                    SwingingTrunk swingingTrunk = trapAndWeapon as SwingingTrunk;
                    if (swingingTrunk.MovingHorizontal)
                    {
                        // Speed times deltaTime gives the step. For example, 360 * (1/60 s) = 6
                        // pixels in one frame.
                        swingingTrunk.Position = trapAndWeapon.Position + new Vector2(movement, 0) * deltaTime;
                        swingingTrunk.Center = swingingTrunk.Center + new Vector2(movement, 0) * deltaTime;
                        // Both rectangles must be rebuilt after every move because the collision
                        // checks read them. Inside is a 1x1 point at the centre; outside is the
                        // texture bounds.
                        swingingTrunk.RectangleTaWInside = new Rectangle((int)swingingTrunk.Center.X, (int)swingingTrunk.Center.Y, 1, 1);
                        swingingTrunk.RectangleTaWOutside = new Rectangle((int)swingingTrunk.Position.X, (int)swingingTrunk.Position.Y, swingingTrunk.Texture.Width, swingingTrunk.Texture.Height);
                    }
                    // MovingHorizontal is fixed at construction, so exactly one of the two
                    // branches runs.
                    if (!swingingTrunk.MovingHorizontal)
                    {
                        swingingTrunk.Position = trapAndWeapon.Position + new Vector2(0, movement) * deltaTime;
                        swingingTrunk.Center = swingingTrunk.Center + new Vector2(0, movement) * deltaTime;
                        swingingTrunk.RectangleTaWInside = new Rectangle((int)swingingTrunk.Center.X, (int)swingingTrunk.Center.Y, 1, 1);
                        swingingTrunk.RectangleTaWOutside = new Rectangle((int)swingingTrunk.Position.X, (int)swingingTrunk.Position.Y, swingingTrunk.Texture.Width, swingingTrunk.Texture.Height);
                    }
                }
            }
        }
        #endregion
    }
}
