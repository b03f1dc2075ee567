/*
 * Checks the sequence of levels. A running game is walked through all six by placing the humans on
 * the key and the exit. Each level built by Stage is checked for ground under its spawns and its
 * exit. It also checks how the exit, fog and tutorial are drawn. Finally, Spawn's calls are tested
 * as they advance a level or go back to the first.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace GOOD.Tests
{
    /// <summary>Jobs 7 and 8: levels, keys, exits and the way back to the first level.</summary>
    public class LevelTests
    {
        [Fact]
        public void BothHumansOnTheExit_LeadThroughSixLevels_OnceTheKeyIsCollected()
        {
            using var run = new Running().Play();
            // One human alone on the exit leaves the first level in place.
            run.Place(0, run.Exit);
            run.Frames(1);
            Assert.Equal(0, run.Game.ActualLevel);
            for (int level = 0; level < 6; level++)
            {
                Assert.Equal(level, run.Game.ActualLevel);
                // Levels 3 to 5 have a key, level 4 alone has fogs and level 5 alone has pressure
                // plates; these fields are null elsewhere.
                Assert.Equal(level >= 3, run.Key != null);
                Assert.Equal(level == 4, run.Get<Fog[]>("fogs") != null);
                Assert.Equal(level == 5, run.Get<Pressureplate[]>("pressureplates") != null);
                if (run.Key != null)
                {
                    // While the key is uncollected, standing on the exit does not advance the
                    // level.
                    run.PlaceBoth(run.Exit);
                    run.Frames(1);
                    Assert.Equal(level, run.Game.ActualLevel);
                    // Key.Position plus 25 px is the middle of the key's tile, and one frame there
                    // collects it.
                    run.PlaceBoth(run.Key.Position + new Vector2(25));
                    run.Frames(1);
                    Assert.True(run.Key.Collected);
                }
                run.PlaceBoth(run.Exit);
                run.Frames(1);
            }
            // After the sixth exit the state becomes "end" and both entries of the humans array
            // are null.
            Assert.Equal("end", run.State);
            Assert.All(run.Humans, Assert.Null);
        }

        [Fact]
        public void EveryLevel_SpawnsBothHumansAndItsExitOnTheGround_AnyOtherNumberGivesNone()
        {
            using var run = new Running();
            for (int number = 0; number < 6; number++)
            {
                var stage = new Stage(number);
                // Two probes sit on the exit: its centre, and one pixel in from its top-left
                // corner.
                var onExit = new[] { new Human(stage.Level.RectangleExit.Center.ToVector2(), 50), new Human(stage.Level.RectangleExit.Location.ToVector2() + new Vector2(1), 50) };
                foreach (var humans in new[] { stage.Humans, onExit })
                {
                    // CheckTile kills any human off the ground, so a living human proves there is
                    // ground under its centre.
                    Tile.CheckTile(humans, stage.Tiles, 50, run.Media.Scream);
                    Assert.All(humans, human => Assert.True(human.Alive, $"level {number}: a human is off the ground"));
                }
            }
            // Number 6 is past the last level, so DecLevel leaves the level, the traps and the key
            // null.
            var none = new Stage(6);
            Assert.Null(none.Level);
            Assert.Null(none.Traps);
            Assert.Null(none.Key);
        }

        [Fact]
        public void Draw_TheExitIsLockedUntilTheKeyIsCollected_FogCovers_TutorialOnlyOnTheFirstLevel()
        {
            using var run = new Running();
            var media = run.Media;
            var stage = new Stage(3);
            // This point, 90 px right and down from the exit's corner, is sampled for the exit's
            // texture.
            var exit = stage.Level.RectangleExit.Location + new Point(90);
            Color Exit() => Screen.Pixel(batch => Level.Draw(stage.Level, batch, media.Ground, media.Exit, media.LockedExit, 50, stage.Key), exit.X, exit.Y);
            // The exit draws with the locked texture until Key.Collected is set, then with the
            // open one.
            Assert.Equal(Screen.Of(media.LockedExit), Exit());
            stage.Key.Collected = true;
            Assert.Equal(Screen.Of(media.Exit), Exit());

            var fogs = new Stage(4).Fogs;
            // (29·50+49, 15·50+49) = (1499,799) is the last pixel of tile (29,15) on level 4,
            // under the fog.
            Assert.Equal(Screen.Of(media.Fog), Screen.Pixel(batch => Fog.Draw(fogs, batch), 29 * 50 + 49, 15 * 50 + 49));

            // Samples (1010,310): the first level shows Controlls1 there, and the second level
            // draws nothing over the black.
            Color Tutorial(int level) => Screen.Pixel(batch => Controlls.Draw(batch, media.Controlls1, media.Controlls2, media.TimerInfo, level), 1010, 310);
            Assert.Equal(Screen.Of(media.Controlls1), Tutorial(0));
            Assert.Equal(Color.Black, Tutorial(1));
        }

        [Fact]
        public void NextAndBeginLevelSpawn_AdvanceOrGoBackToTheFirstLevelWithNoDeaths()
        {
            using var run = new Running();
            var stage = new Stage(2);
            var tiles = stage.Tiles;
            int level = 2, levelTime = 500;
            stage.Deaths = 7;
            // NextLevelSpawn moves level 2 to level 3 and keeps 7 deaths. It spawns the first
            // human at (150,750), which is tile (3,15), and the rebuilt tiles make that tile
            // ground.
            Spawn.NextLevelSpawn(ref stage.Level, ref tiles, ref level, ref stage.Deaths, stage.Humans, 50, 32, 18, run.Media, ref stage.Traps, ref levelTime, ref stage.Key, ref stage.Fogs, ref stage.Plates);
            Assert.Equal(3, level);
            Assert.Equal(7, stage.Deaths);
            Assert.Equal(new Vector2(150, 750), stage.Humans[0].Center);
            Assert.NotNull(stage.Key);
            Assert.True(tiles.Ground[3, 15]);

            // BeginLevelSpawn goes back to level 0 and zeroes deaths and levelTime. It also clears
            // the key and spawns at the first level's (1450,750).
            Spawn.BeginLevelSpawn(ref stage.Level, ref tiles, ref level, ref stage.Deaths, stage.Humans, 50, 32, 18, run.Media, ref stage.Traps, ref levelTime, ref stage.Key, ref stage.Fogs, ref stage.Plates);
            Assert.Equal(0, level);
            Assert.Equal(0, stage.Deaths);
            Assert.Equal(0, levelTime);
            Assert.Null(stage.Key);
            Assert.Equal(new Vector2(1450, 750), stage.Humans[0].Center);
        }
    }
}
