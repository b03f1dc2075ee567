/*
 * Holds the game's fonts, textures, song and sound effects in one shared object, so drawing and
 * game logic can reach any asset through MediaManager.Instance. The single instance is built
 * eagerly by a static readonly field, and every asset property reads as null until Load is called.
 * Load pulls each asset by name through GameEngine.Instance.Content, so that content manager must
 * already exist, with its root directory set, before Load runs, and the properties are only
 * meaningful afterwards. The properties keep public setters, so other code may replace an asset
 * after loading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GOOD
{
    public class MediaManager
    {
        /// <summary>
        /// Created when the type is first initialized; the runtime runs the static initializer
        /// once, so every read of Instance returns this same object.
        /// </summary>
        private static readonly MediaManager INSTANCE = new MediaManager();
        
        /// <summary>
        /// Private, so no other code can create a second manager; the empty body leaves every asset
        /// property at null until Load fills it.
        /// </summary>
        private MediaManager()
        {

        }

        /// <summary>
        /// Never returns null, because INSTANCE is readonly and assigned in the static initializer
        /// before any member of the class is used.
        /// </summary>
        public static MediaManager Instance
        {
            get
            {
                return INSTANCE;
            }
        }

        /// <summary>
        /// Each asset slot below is assigned only by Load or by an outside setter; reading one
        /// before either gives null.
        /// </summary>
        public SpriteFont Font { get; set; }
        public Texture2D Controlls1 { get; set; }
        public Texture2D Controlls2 { get; set; }
        public Texture2D Abbys { get; set; }
        public Texture2D Ground { get; set; }
        public Texture2D Human { get; set; }
        public Texture2D ActiveHuman { get; set; }
        public Texture2D GroupedHuman { get; set; }
        public Texture2D GroupedActiveHuman { get; set; }
        public Texture2D DeadHuman { get; set; }
        public Texture2D Exit { get; set; }
        public Texture2D LockedExit { get; set; }
        public Texture2D MainMenu { get; set; }
        public Texture2D PauseMenu { get; set; }
        public Texture2D EndMenu { get; set; }
        /// <summary>
        /// Button textures come in Hover and NonHover pairs, each loaded from its own asset name.
        /// </summary>
        public Texture2D PlayButtonNonHover { get; set; }
        public Texture2D PlayButtonHover { get; set; }
        public Texture2D ContinueButtonNonHover { get; set; }
        public Texture2D ContinueButtonHover { get; set; }
        public Texture2D MenuButtonNonHover { get; set; }
        public Texture2D MenuButtonHover { get; set; }
        public Texture2D ExitButtonNonHover { get; set; }
        public Texture2D ExitButtonHover { get; set; }
        public Texture2D BloodyGround { get; set; }
        public Texture2D SpikeTrap { get; set; }
        public Texture2D SwingingTrunkV { get; set; }
        public Texture2D SwingingTrunkH { get; set; }
        /// <summary>
        /// Explosion1 to Explosion3 are three separate textures, each loaded as an independent
        /// asset.
        /// </summary>
        public Texture2D Explosion1 { get; set; }
        public Texture2D Explosion2 { get; set; }
        public Texture2D Explosion3 { get; set; }
        public Texture2D ExplodedHuman { get; set; }
        public Texture2D WreckingBall { get; set; }
        public Texture2D Key { get; set; }
        public Texture2D Fog { get; set; }
        public Texture2D Pressureplate { get; set; }
        public Texture2D ActivePressureplate { get; set; }
        public Texture2D SignalGreen { get; set; }
        public Texture2D SignalOrange { get; set; }
        public Texture2D SignalRed { get; set; }
        public Texture2D TimerInfo { get; set; }

        //Sounds and Music
        public Song BackgroundMusic { get; set; }
        /// <summary>
        /// SoundEffect assets are decoded fully into memory and started with Play, which suits
        /// short clips such as these four; the longer background track uses Song instead.
        /// </summary>
        public SoundEffect Scream { get; set; }
        public SoundEffect Punch { get; set; }
        public SoundEffect Spike { get; set; }
        public SoundEffect Explosion { get; set; }

        /// <summary>
        /// Loads every asset through the engine's ContentManager in the order written; a missing
        /// compiled asset makes Load&lt;T&gt; throw ContentLoadException and leaves all later
        /// properties unassigned. ContentManager caches assets by name, so calling this again hands
        /// back the already-loaded objects rather than reading them twice.
        /// </summary>
        public void Load()
        {
            // The generic type must match the asset's processed type, so asking for a name under
            // the wrong type fails here at load time.
            Font = GameEngine.Instance.Content.Load<SpriteFont>("Time");
            Controlls1 = GameEngine.Instance.Content.Load<Texture2D>("controlls1");
            Controlls2 = GameEngine.Instance.Content.Load<Texture2D>("controlls2");
            Abbys = GameEngine.Instance.Content.Load<Texture2D>("abbys");
            Ground = GameEngine.Instance.Content.Load<Texture2D>("ground");
            Human = GameEngine.Instance.Content.Load<Texture2D>("human");
            ActiveHuman = GameEngine.Instance.Content.Load<Texture2D>("activeHuman");
            GroupedHuman = GameEngine.Instance.Content.Load<Texture2D>("groupedHuman");
            GroupedActiveHuman = GameEngine.Instance.Content.Load<Texture2D>("groupedActiveHuman");
            DeadHuman = GameEngine.Instance.Content.Load<Texture2D>("deadHuman");
            Exit = GameEngine.Instance.Content.Load<Texture2D>("exit");
            LockedExit = GameEngine.Instance.Content.Load<Texture2D>("lockedExit");
            MainMenu = GameEngine.Instance.Content.Load<Texture2D>("mainMenu");
            PauseMenu = GameEngine.Instance.Content.Load<Texture2D>("pauseMenu");
            EndMenu = GameEngine.Instance.Content.Load<Texture2D>("endMenu");
            PlayButtonNonHover = GameEngine.Instance.Content.Load<Texture2D>("playButtonNonHover");
            PlayButtonHover = GameEngine.Instance.Content.Load<Texture2D>("playButtonHover");
            ContinueButtonNonHover = GameEngine.Instance.Content.Load<Texture2D>("continueButtonNonHover");
            ContinueButtonHover = GameEngine.Instance.Content.Load<Texture2D>("continueButtonHover");
            MenuButtonNonHover = GameEngine.Instance.Content.Load<Texture2D>("menuButtonNonHover");
            MenuButtonHover = GameEngine.Instance.Content.Load<Texture2D>("menuButtonHover");
            ExitButtonNonHover = GameEngine.Instance.Content.Load<Texture2D>("exitButtonNonHover");
            ExitButtonHover = GameEngine.Instance.Content.Load<Texture2D>("exitButtonHover");
            BloodyGround = GameEngine.Instance.Content.Load<Texture2D>("bloodyGround");
            SpikeTrap = GameEngine.Instance.Content.Load<Texture2D>("spikeTrap");
            SwingingTrunkV = GameEngine.Instance.Content.Load<Texture2D>("swingingTrunkV");
            SwingingTrunkH = GameEngine.Instance.Content.Load<Texture2D>("swingingTrunkH");
            Explosion1 = GameEngine.Instance.Content.Load<Texture2D>("explosion1");
            Explosion2 = GameEngine.Instance.Content.Load<Texture2D>("explosion2");
            Explosion3 = GameEngine.Instance.Content.Load<Texture2D>("explosion3");
            ExplodedHuman = GameEngine.Instance.Content.Load<Texture2D>("explodedHuman");
            WreckingBall = GameEngine.Instance.Content.Load<Texture2D>("wreckingBall");
            Key = GameEngine.Instance.Content.Load<Texture2D>("key");
            Fog = GameEngine.Instance.Content.Load<Texture2D>("fog");
            Pressureplate = GameEngine.Instance.Content.Load<Texture2D>("pressureplate");
            ActivePressureplate = GameEngine.Instance.Content.Load<Texture2D>("activePressureplate");
            SignalGreen = GameEngine.Instance.Content.Load<Texture2D>("signalGreen");
            SignalOrange = GameEngine.Instance.Content.Load<Texture2D>("signalOrange");
            SignalRed = GameEngine.Instance.Content.Load<Texture2D>("signalRed");
            TimerInfo = GameEngine.Instance.Content.Load<Texture2D>("timerInfo");

            // A Song is streamed when played through MediaPlayer instead of being held in memory
            // like a SoundEffect, which is why it uses its own type.
            BackgroundMusic = GameEngine.Instance.Content.Load<Song>("dark_angel");
            Scream = GameEngine.Instance.Content.Load<SoundEffect>("scream");
            // A property takes whatever asset name is passed here, and the two need not match, as
            // Spike shows.
            Spike = GameEngine.Instance.Content.Load<SoundEffect>("steelsword");
            Punch = GameEngine.Instance.Content.Load<SoundEffect>("punch");
            Explosion = GameEngine.Instance.Content.Load<SoundEffect>("explosion");
        }        
    }
}
