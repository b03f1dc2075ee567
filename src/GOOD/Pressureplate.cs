using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GOOD
{
    public class Pressureplate
    {
        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        /// 
        public Vector2 Position { get; set; }

        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        public bool Active { get; set; }

        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        public Rectangle RectanglePressurePlateInside { get; set; }

        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        public Texture2D Texture { get; set; }

        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        public Texture2D ActiveTexture { get; set; }

        /// <summary>
        /// erstellen eines Konstruktor
        /// </summary>
        public Pressureplate(Vector2 position, Texture2D texture, Texture2D activeTexture, int TILE_LENGTH_PIX)
        {
            // Position arrives in tile units and is stored in pixels.
            Position = position * TILE_LENGTH_PIX;
            // The trigger point is the 1x1 pixel at the texture's center, so a figure must cover
            // the middle of the plate to press it.
            RectanglePressurePlateInside = new Rectangle((int)Position.X + texture.Width / 2, (int)Position.Y + texture.Height / 2, 1, 1);
            Texture = texture;
            ActiveTexture = activeTexture;
        }

        /// <summary>
        /// erstellen einer statischen Methode um den Druckschalter zu zeichnen
        /// </summary>
        public static void Draw(Pressureplate [] pressureplates, SpriteBatch spriteBatch)
        {
            if (pressureplates != null)
            {
                    foreach (Pressureplate pressureplate in pressureplates)
                    {
                        if (pressureplate.Active)
                        {
                            // The plates are drawn at scale 1, unlike the tiles, so plate textures
                            // must already have the tile pixel size to line up.
                            spriteBatch.Draw(pressureplate.ActiveTexture, pressureplate.Position, null, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                        }
                        else
                        {
                            spriteBatch.Draw(pressureplate.Texture, pressureplate.Position, null, Color.White, 0, new Vector2(0, 0), 1, SpriteEffects.None, 0);
                        }
                    }
            }
        }


        /// <summary>
        /// erstellen einer statische Methode, um zu überprüfen ob der Betätigungsmechanismus freigegeben wird wenn einer der Man auf der Fläche steht
        /// </summary>
        public static void CheckAktivation(Human [] humans, Pressureplate [] pressureplates)
        {
            // A level without plates passes null, and both methods then do nothing.
            if(pressureplates != null)
            {
                // The plates act as one group: if any figure stands on any plate, every plate
                // becomes active. Otherwise all become inactive.
                if (Activate(humans, pressureplates)==true)
                {
                    // mit eine foreach schleife alle Druckschalter auf true setzen
                    foreach (Pressureplate pressure in pressureplates)
                    {
                        pressure.Active = true;
                    }
                }
                else
                {
                    // anderenfalls auf false setzen
                    foreach (Pressureplate pressureplate in pressureplates)
                    {
                        pressureplate.Active = false;
                    }
                }
            }
        }

        /// <summary>
        /// erstellen einer privaten Methode, um zu überprüfen ob der Mensch aud der Druckplatte steht
        /// </summary>
        private static bool Activate(Human [] humans, Pressureplate [] pressureplates)
        {
            foreach (Human human in humans)
            {
                foreach (Pressureplate pressureplate in pressureplates)
                {
                    // Each figure's full-tile rectangle is tested against each plate's center
                    // point. The first match ends the search.
                    if (human.RectangleHumanOutside.Intersects(pressureplate.RectanglePressurePlateInside))
                    {
                        return true;
                    }
                }
            }
            
            return false;
        }
    }
} 
