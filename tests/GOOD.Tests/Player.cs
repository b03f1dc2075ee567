using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace GOOD.Tests
{
    /// <summary>
    /// The game started as a player starts it, in its own process on the test's display (a
    /// 1600x900 screen that its window fills), driven with xdotool and looked at with ImageMagick.
    /// OpenAL Soft's wave driver records what it plays.
    /// </summary>
    sealed class Player : IDisposable
    {
        /// <summary>The placeholder art's colours.</summary>
        public const string MainMenu = "#1E3A5F", PauseMenu = "#4B2C6B", EndMenu = "#1F5A2E", Ground = "#8B7D6B", Black = "#000000",
            PlayButtonHover = "#FFD84D", ExitButtonHover = "#F06060",
            Human = "#F5DEB3", ActiveHuman = "#FF7F00", GroupedHuman = "#87CEFA", GroupedActiveHuman = "#1E50FF";
        /// <summary>The middle of the upper and of the lower button.</summary>
        public const int ButtonX = 850, UpperButton = 650, LowerButton = 800;

        readonly Process game;
        readonly string recording = Path.GetTempFileName();

        public Player()
        {
            File.WriteAllText(recording + ".conf", $"[wave]\nfile={recording}\n");
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GOOD.dll"));
            start.Environment["ALSOFT_DRIVERS"] = "wave";
            start.Environment["ALSOFT_CONF"] = recording + ".conf";
            game = Process.Start(start);
            Shows(100, 100, MainMenu);
        }

        /// <summary>
        /// Ends the move with a relative step: a jump alone (a pointer warp) does not reach SDL's
        /// mouse position, a step does, as a real mouse's moves do.
        /// </summary>
        public void Point(int x, int y) => Run("xdotool", $"mousemove {x - 1} {y} mousemove_relative 1 0");

        /// <summary>A press held across a few frames, so that the game sees its edge.</summary>
        public void Click(int x, int y)
        {
            Point(x, y);
            Thread.Sleep(300);
            Run("xdotool", "mousedown 1");
            Thread.Sleep(150);
            Run("xdotool", "mouseup 1");
        }

        public void Press(string key)
        {
            Run("xdotool", $"keydown {key}");
            Thread.Sleep(150);
            Run("xdotool", $"keyup {key}");
            Thread.Sleep(300);
        }

        /// <summary>Waits up to 30 s for the screen to show the colour at (x, y).</summary>
        public void Shows(int x, int y, string colour)
        {
            string seen = null;
            for (var clock = Stopwatch.StartNew(); seen != colour && clock.Elapsed.TotalSeconds < 30; Thread.Sleep(200))
                seen = Regex.Match(Run("import", $"-window root -crop 1x1+{x}+{y} -depth 8 txt:-"), "#[0-9A-F]{6}").Value;
            Assert.Equal(colour, seen);
        }

        /// <summary>Whether a second of what the game plays, half a second from now, holds any sound.</summary>
        public bool Sounds()
        {
            Thread.Sleep(500);
            long from = new FileInfo(recording).Length;
            Thread.Sleep(1000);
            using var file = new FileStream(recording, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // The wave driver writes 32-bit float samples.
            var samples = new byte[(file.Length - from) & ~3];
            file.Position = from;
            file.ReadExactly(samples);
            for (int i = 0; i < samples.Length; i += 4)
                if (Math.Abs(BitConverter.ToSingle(samples, i)) > 0.01f)
                    return true;
            return false;
        }

        public void Exits() => Assert.True(game.WaitForExit(30000), "the game did not quit");

        public void Dispose()
        {
            if (!game.HasExited)
            {
                game.Kill();
                game.WaitForExit();
            }
            File.Delete(recording);
            File.Delete(recording + ".conf");
        }

        static string Run(string tool, string arguments)
        {
            using var process = Process.Start(new ProcessStartInfo(tool, arguments) { RedirectStandardOutput = true });
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
