using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GOOD
{
    /// <summary>
    /// Erstellen der Klasse Mensch
    /// </summary>
    public class Human
    {
        /// <summary>
        /// erstellen einer Variable 
        /// </summary>
        public Vector2 Position { get; set; }

        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        public Vector2 Center { get; set; }

        /// <summary>
        /// erstellen einer Variable - get Wert ist true
        /// </summary>
        public bool Alive { get; set; } = true;

        /// <summary>
        /// erstellen einer Variable - get Wert ist false
        /// </summary>
        public bool DeathbyBomb { get; set; } = false;

        /// <summary>
        /// erstellen einer Variable - get Wert ist true
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// erstellen einer Variable - get Wert true
        /// </summary>
        public bool Grouped { get; set; } = true;

        /// <summary>
        /// erstellen einer Variable
        /// </summary>
        public int TimeSinceSplit { get; set; }

        /// <summary>
        /// erstellen einer Variable, die nur zu Variable mit der Länge
        /// </summary>
        public double LengthHalf { get; }

        /// <summary>
        /// Erstellen eines Recktangles
        /// </summary>
        public Rectangle RectangleHumanInside { get; set; }

        /// <summary>
        /// Erstellen eines Recktangles
        /// </summary>
        public Rectangle RectangleHumanOutside { get; set; }

        /// <summary>
        /// Erstellen einer Variable
        /// </summary>
        public bool OnExit { get; set; }

        /// <summary>
        /// Erstellen eines Konstruktors
        /// Hier wird die Position der Menschen gesetzt und auch die Halbe Länger gesetzt
        /// Und das Rectangle vom Menschen in der Mitte (RectangleHumanInside), sowie auch am Rand (RectangleHumanOutside) gesetzt
        /// </summary>
        public Human(Vector2 center, float tileLenghtP)
        {
            // Center is the reference point for mouse steering and the 1x1 inside rectangle.
            // Position is the top-left corner one half tile up and left, where the sprite is
            // drawn.
            Center = center;
            Position = center - new Vector2(tileLenghtP / 2.0f, tileLenghtP / 2.0f);
            LengthHalf = tileLenghtP / 2.0f;
            // The 1x1 rectangle at the center is used for exit overlap, so a figure counts as on
            // the exit only when its center point is inside it.
            RectangleHumanInside = new Rectangle((int)center.X, (int)center.Y, 1, 1);
            // The full-tile rectangle is used for pressure plates, so any overlap of the figure's
            // body triggers them.
            RectangleHumanOutside = new Rectangle((int)Position.X, (int)Position.Y, (int)tileLenghtP, (int)tileLenghtP);
        }

        /// <summary>
        /// Methode, um der Klasse Mensch ein Update zu geben
        /// </summary>
        public void Update(DistanceBetweenHuman dbH, SoundEffect explosion)
        {

            // Grouping is decided before the timer update, so a split or group key pressed this
            // frame already counts this frame.
            GroupOrSplit(dbH);
            DeadOverTime(dbH, explosion);

        }

      
        //Methode, um die Menschen zu zeichnen
        public static void Draw(Human[] humans, SpriteBatch spriteBatch, Texture2D humanT,Texture2D activeHumanT,Texture2D groupedHumanT, Texture2D groupedActiveHumanT, Texture2D deadHumanT, Texture2D explodedHumanT, Texture2D explosionT1, Texture2D explosionT2, Texture2D explosionT3, float tileLenghtP, int timeAfterDeath)
        {
            // Index 0 is the figure being steered and gets the active textures. Index 1 gets the
            // passive ones, so Swap changes which figure is drawn as active.
            for (int i = 0; i < humans.Length; i++)
            {
                
                Texture2D texture = null;
                // Erstellung einer If Abfrage, um die Texture von dem Menschen abhängig von den Bedingungen zu zeichnen
                if (humans[i].Alive && humans[i].Visible && i == 0) // wenn der mensch lebt und auch sichtbar ist
                {
                    if (humans[i].Grouped) // wenn der Mensch gruppiert ist, muss die Textur  Grouped... gezeichnet werden
                    {
                        texture = groupedActiveHumanT;
                    }
                    else // wenn nciht muss die Textut  ...Human gezeichnet werden
                    {
                        texture = activeHumanT;
                    }
                }
                else if (humans[i].Alive && humans[i].Visible && i == 1)
                {
                    if (humans[i].Grouped)
                    {
                        texture = groupedHumanT;
                    }
                    else
                    {
                        texture = humanT;
                    }
                }

                if (!humans[i].Alive && humans[i].Visible && !humans[i].DeathbyBomb) //wenn der Mensch tot ist, muss die Textur dead... gezeichnet werden
                {
                    texture = deadHumanT;
                }
                 


                if (texture != null)
                {
                    // All figure textures are scaled by humanT's size, so every human texture must
                    // match humanT's pixel size to fill exactly one tile.
                    spriteBatch.Draw(texture, humans[i].Position, null, Color.White, 0, new Vector2(0, 0), new Vector2(tileLenghtP / humanT.Width, tileLenghtP / humanT.Height), SpriteEffects.None, 0);
                }
                if (!humans[i].Alive && humans[i].Visible && humans[i].DeathbyBomb) //wenn der Mensch durch die Bombe tot ist, muss die Textur exploded... gezeichnet werden
                {
                    spriteBatch.Draw(explodedHumanT, humans[i].Position, null, Color.White, 0, new Vector2(0, 0), new Vector2(tileLenghtP / humanT.Width, tileLenghtP / humanT.Height), SpriteEffects.None, 0);
                    // Animation der Explosion

                    if(humans[i].DeathbyBomb)
                    {
                        // timeAfterDeath selects explosion frames in steps of 5 ticks: T1, T2, T3,
                        // T2, T1. From 25 on, only the exploded body is drawn.
                        if (timeAfterDeath<5)
                        {
                            DrawExplosion(humans[i], explosionT1, humanT, spriteBatch, tileLenghtP);
                        }
                        else if (timeAfterDeath<10)
                        {
                            DrawExplosion(humans[i], explosionT2, humanT, spriteBatch, tileLenghtP);
                        }
                        else if (timeAfterDeath < 15)
                        {
                            DrawExplosion(humans[i], explosionT3, humanT, spriteBatch, tileLenghtP);
                        }
                        else if (timeAfterDeath < 20)
                        {
                            DrawExplosion(humans[i], explosionT2, humanT, spriteBatch, tileLenghtP);
                        }
                        else if (timeAfterDeath < 25) 
                        {
                            DrawExplosion(humans[i], explosionT1, humanT, spriteBatch, tileLenghtP);
                        }


                    }

                }
            }
        }

        /// <summary>
        /// erstellen einer Methode um die Explosion zu zeichnen
        /// </summary>
        /// <param name="human"></param>
        /// <param name="explosionT"></param>
        /// <param name="humanT"></param>
        /// <param name="spriteBatch"></param>
        /// <param name="tileLenghtP"></param>
        private static void DrawExplosion(Human human, Texture2D explosionT, Texture2D humanT, SpriteBatch spriteBatch, float tileLenghtP)
        {
            spriteBatch.Draw(explosionT, human.Position, null, Color.White, 0, new Vector2(0, 0), new Vector2(tileLenghtP / humanT.Width, tileLenghtP / humanT.Height), SpriteEffects.None, 0);
        }

        // Methode, um die Bewegung zu steuern 
        //--> mit einer If Abfrage, wenn sie gruppiert sind wird eine kleinere Geschwindigkeit gesetzt
        //--> die Menschen laugen an ihren Positionen nach oben, unten, links, rechts wenn sie einen bestimmten Abstand überschreiten 
        public static void Move(Human[] humans, MouseState mousestate, int windowWidth, int windowHeight, float tileLenghtP, DistanceBetweenHuman dbH, float deltaTime)
        {
            // The speed is in pixels per second, since it is multiplied by deltaTime. Grouped
            // figures move at half speed: 120 against 240.
            int speed;
            if (humans[0].Grouped)
            {
                speed = 120;
            }
            else
            {
                speed = 240;
            }

            if (mousestate.LeftButton == ButtonState.Pressed)
            {
                // Only figure 0 follows the mouse. Figure 1 moves only when one of the distance
                // rules below applies.
                if (mousestate.Position.X < humans[0].Center.X)
                {
                    humans[0].Position -= new Vector2(speed, 0) * deltaTime;
                    humans[0].Center -= new Vector2(speed, 0) * deltaTime;
                    humans[0].RectangleHumanInside = new Rectangle((int)humans[0].Center.X, (int)humans[0].Center.Y, 1, 1);
                    humans[0].RectangleHumanOutside = new Rectangle((int)humans[0].Position.X, (int)humans[0].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                }
                // Within 50 px, figure 1 is dragged along at the same speed in the same direction,
                // so a close pair moves as one.
                if(dbH.DistanceX01<=50 && dbH.DistanceX01 >0 && dbH.DistanceT<=50) 
                {
                    humans[1].Position -= new Vector2(speed, 0) * deltaTime;
                    humans[1].Center -= new Vector2(speed, 0) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);

                }
                // Beyond 55 px while grouped, figure 1 is pulled back toward figure 0 at a fixed
                // 120 px/s and also aligned on the other axis. Between 50 and 55 px neither rule
                // applies, which gives a small band where figure 1 stays still.
                if(dbH.DistanceX01>55 && dbH.DistanceT>55 && humans[0].Grouped == true)
                {

                    
                    // The fixed 120 here, not speed, means the catch-up rate does not depend on
                    // the grouped or split speed. Grouping is required anyway, so it equals the
                    // grouped speed.
                    humans[1].Position += new Vector2(120, 0) * deltaTime;
                    humans[1].Center += new Vector2(120, 0) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                    AlignOtherHumanY(humans, dbH, deltaTime, tileLenghtP);
                }


                if (mousestate.Position.X > humans[0].Center.X) 
                {
                    humans[0].Position += new Vector2(speed, 0) * deltaTime;
                    humans[0].Center += new Vector2(speed, 0) * deltaTime;
                    humans[0].RectangleHumanInside = new Rectangle((int)humans[0].Center.X, (int)humans[0].Center.Y, 1, 1);
                    humans[0].RectangleHumanOutside = new Rectangle((int)humans[0].Position.X, (int)humans[0].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                }
                if (dbH.DistanceX10 <= 50 && dbH.DistanceX10 > 0 && dbH.DistanceT <= 50) //fals sie sich zwichen 1 pixel und 'terminerPlace' pixel (maximale länge die die menschen auseinader sein dürfen) befinden und wenn der abstand zwichen den menschen kleiner "groupingD ist, 
                                                                                         //dann wird der Mensch Nr.1 versetzt 
                {
                    humans[1].Position += new Vector2(speed, 0) * deltaTime;
                    humans[1].Center += new Vector2(speed, 0) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);

                }
                if (dbH.DistanceX10 > 55 && dbH.DistanceT > 55 && humans[0].Grouped == true) // falls der Abstand der Menschen größer ist wie die maximale Länge, die die menschen auseinander sein dürfen (maxLength) und der Spieler auf Gruppiert geht, 
                                                                                             //dann wird der Mensch Nr.1 versetzt
                {
                   
                    humans[1].Position -= new Vector2(120, 0) * deltaTime;
                    humans[1].Center -= new Vector2(120, 0) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                    AlignOtherHumanY(humans, dbH, deltaTime, tileLenghtP);  //um die menschen auf die selbe höhe zu setzen
                }


                // The vertical steps mirror the horizontal ones. Both axes are checked every
                // frame, so diagonal movement is possible.
                if (mousestate.Position.Y < humans[0].Center.Y) 
                {
                    humans[0].Position -= new Vector2(0, speed) * deltaTime;
                    humans[0].Center -= new Vector2(0, speed) * deltaTime;
                    humans[0].RectangleHumanInside = new Rectangle((int)humans[0].Center.X, (int)humans[0].Center.Y, 1, 1);
                    humans[0].RectangleHumanOutside = new Rectangle((int)humans[0].Position.X, (int)humans[0].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                }
                if (dbH.DistanceY01 <= 50 && dbH.DistanceY01 > 0 && dbH.DistanceT <= 50) 
                {
                    humans[1].Position -= new Vector2(0, speed) * deltaTime;
                    humans[1].Center -= new Vector2(0, speed) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);

                }
                if (dbH.DistanceY01 > 55 && dbH.DistanceT > 55 && humans[0].Grouped == true) 
                {
                    humans[1].Position += new Vector2(0, 120) * deltaTime;
                    humans[1].Center += new Vector2(0, 120) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                    // After a vertical pull, X is also nudged at 60 px/s, so the figures end up
                    // lined up.
                    AlignOtherHumanX(humans, dbH, deltaTime, tileLenghtP);
                }


                if (mousestate.Position.Y > humans[0].Center.Y) 
                {
                    humans[0].Position += new Vector2(0, speed) * deltaTime;
                    humans[0].Center += new Vector2(0, speed) * deltaTime;
                    humans[0].RectangleHumanInside = new Rectangle((int)humans[0].Center.X, (int)humans[0].Center.Y, 1, 1);
                    humans[0].RectangleHumanOutside = new Rectangle((int)humans[0].Position.X, (int)humans[0].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                }
                if (dbH.DistanceY10 <= 50 && dbH.DistanceY10 > 0 && dbH.DistanceT <= 50) 
                {
                    humans[1].Position += new Vector2(0, speed) * deltaTime;
                    humans[1].Center += new Vector2(0, speed) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);

                }
                if (dbH.DistanceY10 > 55 && dbH.DistanceT > 55 && humans[0].Grouped)
                {
                    humans[1].Position -= new Vector2(0, 120) * deltaTime;
                    humans[1].Center -= new Vector2(0, 120) * deltaTime;
                    humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                    humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
                    AlignOtherHumanX(humans, dbH, deltaTime, tileLenghtP);
                }
            }
        }

        // falls der abstand außerhalb der terminierten Länge ist wird der Mensch in die Mitte der vorgegebenen Feldes versetzt 
        //--> die Menschen brauchen am selben platz sein um gruppieren zu können
        private static void AlignOtherHumanY(Human[] humans, DistanceBetweenHuman dbH, float deltaTime, float tileLenghtP)
        {
            // The nudge is half the pull speed, so alignment happens gradually over several
            // frames.
            if (dbH.DistanceY01 > 0)
            {
                humans[1].Position += new Vector2(0, 60) * deltaTime;
                humans[1].Center += new Vector2(0, 60) * deltaTime;
                humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
            }
            if (dbH.DistanceY10 > 0)
            {
                humans[1].Position -= new Vector2(0, 60) * deltaTime;
                humans[1].Center -= new Vector2(0, 60) * deltaTime;
                humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
            }
        }
        private static void AlignOtherHumanX(Human[] humans, DistanceBetweenHuman dbH, float deltaTime, float tileLenghtP)
        {
            if (dbH.DistanceX01 > 0)
            {
                humans[1].Position += new Vector2(60, 0) * deltaTime;
                humans[1].Center += new Vector2(60, 0) * deltaTime;
                humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
            }
            if (dbH.DistanceX10 > 0)
            {
                humans[1].Position -= new Vector2(60, 0) * deltaTime;
                humans[1].Center -= new Vector2(60, 0) * deltaTime;
                humans[1].RectangleHumanInside = new Rectangle((int)humans[1].Center.X, (int)humans[1].Center.Y, 1, 1);
                humans[1].RectangleHumanOutside = new Rectangle((int)humans[1].Position.X, (int)humans[1].Position.Y, (int)tileLenghtP, (int)tileLenghtP);
            }

        }

        /// <summary>
        /// erstellen einer Methode um die Positionen der Menschen zu wechseln 
        /// </summary>
        public static void Swap(Human[] humans)
        {
            // Swapping the array slots changes which figure is steered. Everything that indexes
            // humans[0] or humans[1] follows the swap.
            Human humanFirst = humans[0];
            humans[0] = humans[1];
            humans[1] = humanFirst;
        }

        /// <summary>
        /// Methode, um zu sagen, ob der Mensch tot ist wenn er nicht zusammen mit dem Anderen im aktullen Radius ist
        /// --> der Mensch ist solange in diesem Radius bis er explodiert und die Menschen richtig gruppiert sind 
        /// </summary>
        private void DeadOverTime(DistanceBetweenHuman dbH, SoundEffect explosion)
        {
            // Inside 80 px the timer resets. At exactly 80 it neither resets nor counts, so the
            // timer holds.
            if(dbH.DistanceT<80)
            {
                TimeSinceSplit = 0;
            }
            if(dbH.DistanceT>80)
            {
                TimeSinceSplit += 1;
            }
            // The count rises by one per Update call. At an assumed 60 updates per second, 750
            // ticks is about 12.5 seconds apart before the explosion.
            if(TimeSinceSplit>750)
            {
                // The sound plays only on the frame the figure dies, because Alive is already
                // false on later frames while the timer stays above 750.
                if (Alive)
                {
                    explosion.Play();
                }
                Alive = false;
                DeathbyBomb = true;

            }
        }

        /// <summary>
        /// erstellen einer Methode um die Menschen zu gruppieren/ Radius zu Vergrößern
        /// </summary>
        private void GroupOrSplit(DistanceBetweenHuman dbH)
        {
            // Splitting is always allowed. Regrouping is only allowed when the figures are less
            // than 150 px apart.
            KeyboardState keyboardstate = Keyboard.GetState();
            if (keyboardstate.IsKeyDown(Keys.D))
            {

                Grouped = false;
            }
            // If both keys are down, A wins when in range, because it is checked last.
            if (keyboardstate.IsKeyDown(Keys.A) && dbH.DistanceT <150)
            {

                Grouped = true;
            }
        }



    }
}
