/*
 * Plays the menus end to end through Player: a real game window is clicked and keyed, its pixels
 * are sampled and its sound recording is checked. The menu screens are read at (100,100). The
 * level is read at tile (30,16), which is ground on the first level and black on the second, so
 * the screen shows when "l" has skipped a level. Quits holds the two ways out, the lower button
 * and Escape, and each is tried in a fresh game.
 */
using System;
using Xunit;
using static GOOD.Tests.Player;

namespace GOOD.Tests
{
    /// <summary>Jobs 2, 8 and 9: the main menu, the end screen and the pause menu, played in a real window.</summary>
    public class MenuTests
    {
        /// <summary>Tile (30,16) is ground on the first level and black on the second.</summary>
        const int TileX = 1525, TileY = 825;

        static readonly Action<Player>[] Quits = { player => player.Click(ButtonX, LowerButton), player => player.Press("Escape") };

        [Fact]
        public void Play_EntersTheFirstLevelAndStartsTheMusic()
        {
            using var player = new Player();
            // Each button shows its hover colour under the pointer; the menu is silent until Play
            // shows the first level's ground and sound starts.
            player.Point(ButtonX, UpperButton);
            player.Shows(ButtonX, UpperButton, PlayButtonHover);
            player.Point(ButtonX, LowerButton);
            player.Shows(ButtonX, LowerButton, ExitButtonHover);
            Assert.False(player.Sounds());
            player.Click(ButtonX, UpperButton);
            player.Shows(TileX, TileY, Ground);
            Assert.True(player.Sounds());
        }

        [Fact]
        public void MainMenu_ExitButtonAndEscapeQuit()
        {
            foreach (var quit in Quits)
                using (var player = new Player())
                {
                    quit(player);
                    player.Exits();
                }
        }

        [Fact]
        public void Pause_ContinueResumes_MenuGoesBackToTheFirstLevelWithTheMusicStopped_EscapeQuits()
        {
            using var player = new Player();
            player.Click(ButtonX, UpperButton);
            // "l" skips to the second level, whose tile there is black.
            player.Press("l");
            player.Shows(TileX, TileY, Black);
            // Escape opens the pause menu and the sound stops.
            player.Press("Escape");
            player.Shows(100, 100, PauseMenu);
            Assert.False(player.Sounds());
            // The upper button continues on the same level, still black, and the sound resumes.
            player.Click(ButtonX, UpperButton);
            player.Shows(TileX, TileY, Black);
            Assert.True(player.Sounds());
            player.Press("Escape");
            // The pause menu's lower button leads back to the main menu with no sound, and Play
            // then starts again on the first level's ground.
            player.Click(ButtonX, LowerButton);
            player.Shows(100, 100, MainMenu);
            Assert.False(player.Sounds());
            player.Click(ButtonX, UpperButton);
            player.Shows(TileX, TileY, Ground);
            player.Press("Escape");
            player.Shows(100, 100, PauseMenu);
            // Escape on the pause menu quits the game.
            player.Press("Escape");
            player.Exits();
        }

        [Fact]
        public void EndScreen_FollowsTheLastLevel_MenuGoesBackToTheFirstLevel_ExitAndEscapeQuit()
        {
            // Six presses of "l" from the first level reach the end screen.
            static void SkipAllLevels(Player player)
            {
                player.Click(ButtonX, UpperButton);
                player.Shows(TileX, TileY, Ground);
                for (int level = 0; level < 6; level++)
                    player.Press("l");
                player.Shows(100, 100, EndMenu);
            }
            foreach (var quit in Quits)
                using (var player = new Player())
                {
                    SkipAllLevels(player);
                    // The end screen's upper button leads to the main menu; a second pass through
                    // the levels then ends with the quit under test.
                    player.Click(ButtonX, UpperButton);
                    player.Shows(100, 100, MainMenu);
                    SkipAllLevels(player);
                    quit(player);
                    player.Exits();
                }
        }
    }
}
