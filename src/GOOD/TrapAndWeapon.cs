/*
 * Models placed traps and weapons, with WreckingBall as the kind that moves, collides and is
 * drawn. The base constructor turns a tile position into pixels and derives a center and two
 * rectangles from the texture size. The static WreckingBall methods each take the whole array:
 * MoveTrapsAndWeapons shifts each ball by a time-driven velocity and rebuilds its rectangles,
 * CheckCollision kills humans whose circle overlaps a ball, and Draw renders the balls. All three
 * do nothing when the array is null.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GOOD
{
    public class TrapAndWeapon
    {
        public Vector2 Center { get; set; }
        public Vector2 Position { get; set; }
        public Rectangle RectangleTaWInside { get; set; }
        public Rectangle RectangleTaWOutside { get; set; }
        public Texture2D Texture { get; }
        
        /// <summary>
        /// position is in tiles, so (3, 2) with TILE_LENGTH_PIX 32 becomes (96, 64), and a 64-pixel
        /// texture puts Center at (128, 96). RectangleTaWInside is the 1-by-1 cell at that center,
        /// and RectangleTaWOutside covers the whole texture.
        /// </summary>
        public TrapAndWeapon(Texture2D texture, Vector2 position, int TILE_LENGTH_PIX)
        {
            this.Texture = texture;
            this.Position = position*TILE_LENGTH_PIX;
            this.Center = Position + new Vector2(texture.Width / 2, texture.Height / 2);
            this.RectangleTaWInside = new Rectangle((int)Center.X, (int)Center.Y, 1, 1);
            this.RectangleTaWOutside = new Rectangle((int)Position.X, (int)Position.Y, texture.Width, texture.Height);
        }
    }

    class WreckingBall : TrapAndWeapon
    {
        public float Radius { get; }

        public WreckingBall(Texture2D texture, Vector2 position, int TILE_LENGTH_PIX) : base(texture, position, TILE_LENGTH_PIX)
        {
            // Half the texture width using integer division, so a 65-pixel texture gives 32.
            Radius = (texture.Width / 2);
        }

        public static void Draw(TrapAndWeapon[] trapsAndWeapons, SpriteBatch spriteBatch)
        {
            if (trapsAndWeapons != null)
                foreach (TrapAndWeapon t in trapsAndWeapons)
                {
                    if (t is WreckingBall)
                    {
                        // Color.White draws the texture untinted at its top-left Position.
                        spriteBatch.Draw(t.Texture, t.Position, Color.White);
                    }
                }
        }

        /// <summary>
        /// The rectangle test is a cheap pre-check; the hit itself is a circle test, so with
        /// LengthHalf 16 and Radius 32 a human dies when the centers are at most 48 apart. punch
        /// plays only when a live human is hit, so an already dead one stays silent.
        /// </summary>
        public static void CheckCollision(Human[] humans, TrapAndWeapon[] trapsAndWeapons, SoundEffect punch)
        {
            if (trapsAndWeapons != null)
                foreach (Human h in humans)
                    foreach (TrapAndWeapon t in trapsAndWeapons)
                    {
                        if (t is WreckingBall)
                        {
                            WreckingBall wreckingBall = t as WreckingBall;
                            if (h.RectangleHumanOutside.Intersects(wreckingBall.RectangleTaWOutside))
                            {
                                if (Vector2.Distance(h.Center, wreckingBall.Center) <= h.LengthHalf + wreckingBall.Radius)
                                {
                                    if (h.Alive)
                                        punch.Play();
                                    h.Alive = false;
                                }

                            }
                        }
                    } 
        }

        public static void MoveTrapsAndWeapons(double timeLevel, TrapAndWeapon[] trapsAndWeapons, float deltaTime)
        {
            if (trapsAndWeapons != null)
                foreach (TrapAndWeapon t in trapsAndWeapons)
                {
                    // timeLevel is a local copy that grows by 30000 for every array entry,
                    // including entries that are not wrecking balls, so each later ball swings
                    // with its own phase.
                    timeLevel = timeLevel + 30000; // 30 sec                    
                    // Both components lie between -480 and 480 and share one angle, so the
                    // velocity turns in a circle over time; the int cast truncates toward zero.
                    int speedX = (int)((float)Math.Cos(timeLevel / 40) * 480f);
                    int speedY = (int)((float)Math.Sin(timeLevel / 40) * 480f);

                    if (t is WreckingBall)
                    {
                        // Position and Center move by the same step, so their offset stays at half
                        // the texture size, and both rectangles are rebuilt from the new,
                        // truncated coordinates.
                        t.Position = t.Position + new Vector2(speedX, speedY) * deltaTime;
                        t.Center = t.Center + new Vector2(speedX, speedY) * deltaTime;
                        t.RectangleTaWInside = new Rectangle((int)t.Center.X, (int)t.Center.Y, 1, 1);
                        t.RectangleTaWOutside = new Rectangle((int)t.Position.X, (int)t.Position.Y, t.Texture.Width, t.Texture.Height);
                    }
                }
        }
    }
}
