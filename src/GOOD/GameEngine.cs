using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GOOD
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public class GameEngine : Game
    {
        /// <summary>
        /// All states the game can have
        /// </summary>
        private enum Gamestate
        {
            /// <summary>
            /// Update and Draw both switch on this state. Each state handles its own input and
            /// picks its own screen.
            /// </summary>
            mainmenu,
            playing,
            pausemenu,
            end
        }
        #region Properties
        /// <summary>
        /// Instance of the game
        /// </summary>
        public static GameEngine Instance { get; set; }
        /// <summary>
        /// Represents the actual Level number
        /// </summary>
        public int ActualLevel
        {
            get { return actualLevel; }
            set { actualLevel = value; }
        }
        #endregion
        #region Important Variables
        /// <summary>
        /// Graphics Managers
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Sprite Batch is used to draw
        /// </summary>
        SpriteBatch spriteBatch;
        #endregion
        #region Static Variables
        /// <summary>
        /// Width of the Window
        /// </summary>
        private const int WINDOW_WIDTH = 1600;
        /// <summary>
        /// Height of the Window
        /// </summary>
        private const int WINDOW_HEIGHT = 900;
        /// <summary>
        /// Width of the Gameboard
        /// </summary>
        private const int TILE_WIDTH_AMOUNT = 32;
        /// <summary>
        /// Height of the Gameboard
        /// </summary>
        private const int TILE_HEIGHT_AMOUNT = 18;
        /// <summary>
        /// Length of the Tiles in Pixel
        /// </summary>
        private const int TILE_LENGTH_PIX = 50;
        #endregion
        #region Declaration
        /// <summary>
        /// Playing Field
        /// </summary>
        private Tile tilemap;
        /// <summary>
        /// Level
        /// </summary>
        private Level level;
        /// <summary>
        /// Button to step into the first level
        /// </summary>
        private Button buttonPlay;
        /// <summary>
        /// Button to exit the game
        /// </summary>
        private Button buttonExit;
        /// <summary>
        /// Button to continue after the Pausemenu
        /// </summary>
        private Button buttonContinue;
        /// <summary>
        /// Button to reach the main 
        /// </summary>
        private Button buttonMenu;
        /// <summary>
        /// Actual level
        /// </summary>
        private int actualLevel;
        /// <summary>
        /// Mediamanager (textures and sounds, etc.)
        /// </summary>
        private MediaManager mediaManager;
        /// <summary>
        /// Distance between the two humans
        /// </summary>
        private DistanceBetweenHuman dbH;
        /// <summary>
        /// How long the level is running ("global timer" for the corrent level)
        /// </summary>
        private int levelTime;
        /// <summary>
        /// How long the Humans are spearte
        /// </summary>
        private double timeSinceSplit;
        /// <summary>
        /// How much time is there until the humans explode
        /// </summary>
        private double timeTillDeath;
        /// <summary>
        /// The time until the humans get spawned back again
        /// </summary>
        private int timeAfterDeath;
        /// <summary>
        /// How many times did the human die
        /// </summary>
        private int deathCount;
        /// <summary>
        /// Actual GameState
        /// </summary>
        private Gamestate currentGameState;
        /// <summary>
        /// Array which contains all Traps and Weapons
        /// </summary>
        private TrapAndWeapon[] trapsAndWeapons;
        /// <summary>
        /// Which key will be present
        /// </summary>
        private Key key;
        /// <summary>
        /// All fogs which will be present in a level
        /// </summary>
        private Fog[] fogs;
        /// <summary>
        /// All pressureplates which will be present in a level
        /// </summary>
        private Pressureplate[] pressureplates;
        /// <summary>
        /// Humans array
        /// </summary>
        private Human[] humans = new Human[2];
        #endregion
        #region Mouse and Keyboards
        public MouseState prevMouseState;
        public MouseState mouseState;
        public KeyboardState prevKeyboardState;
        public KeyboardState keyboardState;
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor of the game
        /// </summary>
        public GameEngine()
        {
            // The static Instance is set before anything else, so other code can reach the running
            // game during construction.
            Instance = this;
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            mediaManager = MediaManager.Instance;
            IsMouseVisible = true;
            //Define the size of the window
            graphics.PreferredBackBufferWidth = WINDOW_WIDTH;
            graphics.PreferredBackBufferHeight = WINDOW_HEIGHT;
            // The 1600x900 back buffer matches 32x18 tiles of 50 pixels each.
            graphics.ApplyChanges();
        }
        #endregion
        #region Required Methods
        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            buttonPlay = new Button();
            buttonExit = new Button();
            buttonContinue = new Button();
            buttonMenu = new Button();
            // Background Music buildup
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Volume = 0.7f;
            // Load first level
            DeclarationLevel.DecLevel(ref level, actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, mediaManager, ref trapsAndWeapons, ref key, ref fogs, ref pressureplates);
            // 32*50 = 1600 and 18*50 = 900, so the tile grid exactly fills the window.
            tilemap = new Tile(level, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT);
            base.Initialize();
        }
        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // Textures and sounds become usable only after this call. Draw and the sound playback
            // depend on it.
            mediaManager.Load();
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// game-specific content.
        /// </summary>
        protected override void UnloadContent()
        {

        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            #region Input
            // previous mouse state to know when the left mouse button is "released" (previous state pressed, actual state released)
            prevMouseState = mouseState;
            // actual mouse state
            mouseState = Mouse.GetState();
            // previous keyboard state to know when the left mouse button is "released" (previous state pressed, actual state released)
            prevKeyboardState = keyboardState;
            // actual keyboard state
            keyboardState = Keyboard.GetState();
            #endregion
            switch (currentGameState)
            {
                #region Mainmenu
                case Gamestate.mainmenu:
                    buttonPlay.Update(mouseState, prevMouseState, true);
                    buttonExit.Update(mouseState, prevMouseState, false);
                    // Clearing Click stops it from firing again when the main menu is shown later.
                    if (buttonPlay.Click == true)
                    {
                        buttonPlay.Click = false;
                        currentGameState = Gamestate.playing;
                        //Nach dem drücken des Buttons wird die Musik vom Start abgespielt
                        MediaPlayer.Play(mediaManager.BackgroundMusic);
                    }
                    if (buttonExit.Click == true)
                    {
                        Exit();
                    }
                    // Escape reacts only on the frame the key goes down, so holding it through a
                    // state change does not also trigger the next state's Escape.
                    if ((keyboardState.IsKeyDown(Keys.Escape)) && (prevKeyboardState.IsKeyUp(Keys.Escape)))
                    {
                        Exit();
                    }
                    break;
                #endregion
                #region Playing
                case Gamestate.playing:
                    #region Movement
                    // Traps move every playing frame, before the alive check, so they keep
                    // swinging while a human is dead.
                    SwingingTrunk.MoveTrapsAndWeapons(levelTime, trapsAndWeapons, (float)gameTime.ElapsedGameTime.TotalSeconds);
                    WreckingBall.MoveTrapsAndWeapons(levelTime, trapsAndWeapons, (float)gameTime.ElapsedGameTime.TotalSeconds);
                    // Input, swapping, the split timer and collisions run only while both humans
                    // are alive. Otherwise the respawn branch runs.
                    if (humans[0].Alive == true && humans[1].Alive == true)
                    {
                        // Swap happens only on the key-down edge, so holding S does not swap every
                        // frame.
                        if (keyboardState.IsKeyDown(Keys.S) && (prevKeyboardState.IsKeyUp(Keys.S)))
                        {
                            Human.Swap(humans);
                        }
                        //for checking and going on interactions
                        dbH = new DistanceBetweenHuman(humans[0], humans[1]);
                        //Measuring the Time, if the Humans are to far seperarted (if > 80 than the time_since_split will add up)
                        if (dbH.DistanceT > 80)
                        {
                            // This counts frames apart. timeTillDeath = ceil((750 - frames) / 50).
                            // For example, 100 frames gives 13 and 750 gives 0.
                            timeSinceSplit = timeSinceSplit + 1;
                            timeTillDeath = (int)(System.Math.Ceiling((750 - timeSinceSplit) / 50));
                        }
                        else { timeSinceSplit = 0; timeTillDeath = 15; }
                        //Updating the Human for different graphics (while acting with object like trap and weapons
                        humans[0].Update(dbH, mediaManager.Explosion);
                        humans[1].Update(dbH, mediaManager.Explosion);
                        //Prevent from moving far beyond the actual human
                        if (System.Math.Sqrt(System.Math.Pow((humans[0].Center.X - mouseState.X), 2) + System.Math.Pow((humans[0].Center.Y - mouseState.Y), 2)) < 800)
                        {
                            // Movement applies only while the cursor is within 800 pixels of
                            // humans[0]'s centre.
                            Human.Move(humans, mouseState, WINDOW_WIDTH, WINDOW_HEIGHT, TILE_LENGTH_PIX, dbH, (float)gameTime.ElapsedGameTime.TotalSeconds);
                        }
                    #endregion
                    #region Collision&Updates
                    //Check collision with the spikes (if human is over the spiketrap or was up an pressureplate
                    Pressureplate.CheckAktivation(humans, pressureplates);
                    // Plates are evaluated before spikes, so this frame's plate state decides
                    // whether a spike kills.
                    SpikeTrap.CheckCollision(humans, trapsAndWeapons, pressureplates, mediaManager.Spike);
                    //Check collision with theswinging trunk which can move or not
                    SwingingTrunk.CheckCollision(humans, trapsAndWeapons, mediaManager.Punch);
                    //Check collison with the wrecking ball which can move or not
                    WreckingBall.CheckCollision(humans, trapsAndWeapons, mediaManager.Punch);
                    // The scream sound is passed for tile checks that can kill a human.
                    Tile.CheckTile(humans, tilemap, TILE_LENGTH_PIX, mediaManager.Scream); //Check if the human get's onto normal terrain (and off from an platform
                    //Check if there is key and if the human has collected it
                    Key.CheckCollecting(humans, key);
                    //Check if the humans are on the exit tile
                    Level.CheckExit(humans, level.RectangleExit);
                    // Leaving requires both humans on the exit and either no key in the level or
                    // the key collected.
                    if (humans[0].OnExit && humans[1].OnExit)
                        //Check if level has a key and if key was collected 
                        if (key == null || key.Collected==true)
                        {
                            Spawn.NextLevelSpawn(ref level, ref tilemap, ref actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT, mediaManager, ref trapsAndWeapons, ref levelTime, ref key, ref fogs, ref pressureplates);
                        }
                    #endregion
                    #region Cheats
                    //for jummping in levels
                    if ((keyboardState.IsKeyDown(Keys.L)) && (prevKeyboardState.IsKeyUp(Keys.L)))
                    {
                        // The L key advances a level without any exit or key condition.
                        Spawn.NextLevelSpawn(ref level, ref tilemap, ref actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT, mediaManager, ref trapsAndWeapons, ref levelTime, ref key, ref fogs, ref pressureplates);
                    }
                    #endregion
                    // Index 6 means every level has been passed, so the end screen follows.
                    if (actualLevel == 6)
                    {
                        currentGameState = Gamestate.end;
                    }
                }
                else // Human is dead
                {
                    //Check collision with the deadly traps and weapons
                    SpikeTrap.CheckCollision(humans, trapsAndWeapons, pressureplates, mediaManager.Spike);
                    SwingingTrunk.CheckCollision(humans, trapsAndWeapons, mediaManager.Punch);
                    WreckingBall.CheckCollision(humans, trapsAndWeapons, mediaManager.Punch);
                    //Respawn
                    timeAfterDeath++;
                    // timeAfterDeath goes by ref, so Respawn can reset it. Human.Draw also reads
                    // it for the death animation.
                    Spawn.Respawn(ref timeAfterDeath, level, tilemap, actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT, mediaManager, ref trapsAndWeapons, ref levelTime, ref key, ref fogs, ref pressureplates);
                }
                // Pausing also pauses the music, so Continue can resume it at the same point.
                if ((keyboardState.IsKeyDown(Keys.Escape)) && (prevKeyboardState.IsKeyUp(Keys.Escape))) //Go into Pausemenu
                {
                    currentGameState = Gamestate.pausemenu;
                    MediaPlayer.Pause();
                }
                //The counter how many seconds the level is already running (used for Wrecking Balls)
                levelTime++;
                break;
                #endregion
                #region Pausemenu
                case Gamestate.pausemenu:
                    buttonContinue.Update(mouseState, prevMouseState, true);
                    buttonMenu.Update(mouseState, prevMouseState, false);
                    // Clearing Click stops it from firing again on the next visit to the pause
                    // menu.
                    if (buttonContinue.Click == true)
                    {
                        buttonContinue.Click = false;
                        currentGameState = Gamestate.playing;
                        MediaPlayer.Resume();
                    }
                    if (buttonMenu.Click == true)
                    {
                        buttonMenu.Click = false;
                        //Spawn first level to have the same conditions as in the beginning of the game
                        Spawn.BeginLevelSpawn(ref level, ref tilemap, ref actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT, mediaManager, ref trapsAndWeapons, ref levelTime, ref key, ref fogs, ref pressureplates);
                        currentGameState = Gamestate.mainmenu;
                        // The music is stopped, not paused, so Play starts it from the beginning.
                        MediaPlayer.Stop();
                    }
                    if ((keyboardState.IsKeyDown(Keys.Escape)) && (prevKeyboardState.IsKeyUp(Keys.Escape)))
                    {
                        // Escape in the pause menu quits the game instead of resuming it.
                        Exit();
                    }
                    break;
                #endregion
                #region End
                case Gamestate.end:
                    // On the end screen the menu button takes the upper slot and exit the lower
                    // one.
                    buttonMenu.Update(mouseState, prevMouseState, true);
                    buttonExit.Update(mouseState, prevMouseState, false);
                    if (buttonMenu.Click == true)
                    {
                        buttonMenu.Click = false;
                        //Spawn first level to have the same conditions as in the beginning of the game
                        Spawn.BeginLevelSpawn(ref level, ref tilemap, ref actualLevel, ref deathCount, humans, TILE_LENGTH_PIX, TILE_WIDTH_AMOUNT, TILE_HEIGHT_AMOUNT, mediaManager, ref trapsAndWeapons, ref levelTime, ref key, ref fogs, ref pressureplates);
                        currentGameState = Gamestate.mainmenu;
                    }
                    if (buttonExit.Click == true)
                    {
                        Exit();
                    }
                    if ((keyboardState.IsKeyDown(Keys.Escape)) && (prevKeyboardState.IsKeyUp(Keys.Escape)))
                    {
                        Exit();
                    }
                    break;
                    #endregion
            }

        }
        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // Deferred sorting draws in call order, so the order of Draw calls below decides
            // layering.
            spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, null);
            switch(currentGameState)
            {
                case Gamestate.mainmenu:
                    Menu.Draw(spriteBatch, mediaManager.MainMenu);
                    //Zeichnen des Buttons bei Mainmenu
                    Button.Draw(spriteBatch, mediaManager.PlayButtonNonHover, mediaManager.PlayButtonHover, buttonPlay.Hover, true);
                    Button.Draw(spriteBatch, mediaManager.ExitButtonNonHover, mediaManager.ExitButtonHover, buttonExit.Hover, false);
                    break;
                case Gamestate.playing:
                    #region Drawing the level
                    // The level ground comes first, so everything after is drawn on top of it.
                    Level.Draw(level, spriteBatch, mediaManager.Ground, mediaManager.Exit, mediaManager.LockedExit,TILE_LENGTH_PIX, key);
                    #endregion
                    #region Drawing the trapsAndWeapons
                    SpikeTrap.Draw(trapsAndWeapons, spriteBatch);
                    #endregion
                    #region Drawing pressureplates
                    Pressureplate.Draw(pressureplates, spriteBatch);
                    #endregion keys
                    #region Drawing Collectibles
                    Key.Draw(key, spriteBatch);
                    #endregion
                    #region Draw movable objects
                    // Humans are drawn before trunks, balls and fog, so those cover them.
                    Human.Draw(humans, spriteBatch, mediaManager.Human, mediaManager.ActiveHuman, mediaManager.GroupedHuman, mediaManager.GroupedActiveHuman, mediaManager.DeadHuman, mediaManager.ExplodedHuman, mediaManager.Explosion1, mediaManager.Explosion2, mediaManager.Explosion3, TILE_LENGTH_PIX, timeAfterDeath);
                    #endregion
                    #region More trapsAndWeapons
                    SwingingTrunk.Draw(trapsAndWeapons, spriteBatch);
                    WreckingBall.Draw(trapsAndWeapons, spriteBatch);
                    #endregion
                    #region Levelextensions 
                    Fog.Draw(fogs, spriteBatch);
                    // The int cast drops decimals from the displayed seconds.
                    ExplotionTimer.Draw(spriteBatch, mediaManager.Font, (int)timeTillDeath);
                    DeathCounter.Draw(spriteBatch, mediaManager.Font, deathCount);
                    #endregion
                    #region Draw Tutorial
                    Controlls.Draw(spriteBatch, mediaManager.Controlls1, mediaManager.Controlls2, mediaManager.TimerInfo, actualLevel);
                    //Signal wenn die Menschen auseinander sind
                    CountdownSignal.Draw(timeSinceSplit, spriteBatch, mediaManager.SignalGreen, mediaManager.SignalOrange, mediaManager.SignalRed);
                    #endregion
                    break;
                case Gamestate.pausemenu:
                    Menu.Draw(spriteBatch, mediaManager.PauseMenu);
                    Button.Draw(spriteBatch, mediaManager.ContinueButtonNonHover, mediaManager.ContinueButtonHover, buttonContinue.Hover, true);
                    Button.Draw(spriteBatch, mediaManager.MenuButtonNonHover, mediaManager.MenuButtonHover, buttonMenu.Hover, false);
                    break;
                case Gamestate.end:
                    Menu.Draw(spriteBatch, mediaManager.EndMenu);
                    Button.Draw(spriteBatch, mediaManager.MenuButtonNonHover, mediaManager.MenuButtonHover, buttonMenu.Hover, true);
                    Button.Draw(spriteBatch, mediaManager.ExitButtonNonHover, mediaManager.ExitButtonHover, buttonExit.Hover, false);
                    break;
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
        #endregion
    }
}
