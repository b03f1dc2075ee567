using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

// Several GameEngine instances in one process share one display: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GOOD.Tests
{
    /// <summary>
    /// A GameEngine as Program starts it, run one frame onto its main menu with every asset
    /// loaded. Only the real mouse and keyboard drive its menus, so its private state is reached
    /// by reflection; Frames runs its real Update.
    /// </summary>
    sealed class Running : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public GameEngine Game { get; } = new GameEngine();
        public MediaManager Media => MediaManager.Instance;
        public string State => Get<object>("currentGameState").ToString();
        public Human[] Humans => Get<Human[]>("humans");
        public Key Key => Get<Key>("key");
        public Vector2 Exit => Get<Level>("level").RectangleExit.Center.ToVector2();

        public Running()
        {
            Game.IsFixedTimeStep = false;
            Game.RunOneFrame();
        }

        public T Get<T>(string field) => (T)typeof(GameEngine).GetField(field, Private).GetValue(Game);

        /// <summary>Switches to the first level, as the Play button does.</summary>
        public Running Play()
        {
            var state = typeof(GameEngine).GetField("currentGameState", Private);
            state.SetValue(Game, Enum.Parse(state.FieldType, "playing"));
            return this;
        }

        /// <summary>Runs n updates; drawing is left out.</summary>
        public void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                Game.SuppressDraw();
                Game.RunOneFrame();
            }
        }

        public void Place(int human, Vector2 center) => Humans[human] = new Human(center, 50);

        public void PlaceBoth(Vector2 center)
        {
            Place(0, center);
            Place(1, center);
        }

        public void Dispose() => Game.Dispose();
    }

    /// <summary>One level as DeclarationLevel builds it for GameEngine, with its walkable map.</summary>
    sealed class Stage
    {
        public Level Level;
        public int Deaths;
        public Human[] Humans = new Human[2];
        public TrapAndWeapon[] Traps;
        public Key Key;
        public Fog[] Fogs;
        public Pressureplate[] Plates;
        public Tile Tiles;

        public Stage(int number)
        {
            DeclarationLevel.DecLevel(ref Level, number, ref Deaths, Humans, 50, MediaManager.Instance, ref Traps, ref Key, ref Fogs, ref Plates);
            Tiles = new Tile(Level, 32, 18);
        }
    }

    /// <summary>What a draw call paints, read back from a 1600x900 screen cleared to black.</summary>
    static class Screen
    {
        public static Color Pixel(Action<SpriteBatch> draw, int x, int y)
        {
            var colours = Paint(draw, new Rectangle(x, y, 1, 1));
            return colours[0];
        }

        /// <summary>Whether any pixel of the area shows the colour, as the core of a glyph does.</summary>
        public static bool Shows(Action<SpriteBatch> draw, Rectangle area, Color colour) => Array.IndexOf(Paint(draw, area), colour) >= 0;

        public static Color Of(Texture2D texture)
        {
            var colour = new Color[1];
            texture.GetData(0, new Rectangle(0, 0, 1, 1), colour, 0, 1);
            return colour[0];
        }

        static Color[] Paint(Action<SpriteBatch> draw, Rectangle area)
        {
            var device = GameEngine.Instance.GraphicsDevice;
            using var target = new RenderTarget2D(device, 1600, 900);
            using var batch = new SpriteBatch(device);
            device.SetRenderTarget(target);
            device.Clear(Color.Black);
            batch.Begin();
            draw(batch);
            batch.End();
            device.SetRenderTarget(null);
            var colours = new Color[area.Width * area.Height];
            target.GetData(0, area, colours, 0, colours.Length);
            return colours;
        }
    }
}
