/*
 * Checks death and respawn. In a running game, a fallen human stays dead for 120 frames before the
 * level is rebuilt and the death is counted. A direct call to Spawn.Respawn is checked for
 * restoring the key, replacing the trap array and resetting levelTime.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace GOOD.Tests
{
    /// <summary>Job 6: death and respawn.</summary>
    public class RespawnTests
    {
        [Fact]
        public void ADeath_RebuildsTheLevelAfter120Frames_AndCountsIt()
        {
            using var run = new Running().Play();
            // (1300,750) is not ground on the first level, so the human falls.
            run.Place(0, new Vector2(1300, 750));   // off the ground
            // 121 frames cover the fall and 120 frames dead, and deathCount is still 0.
            run.Frames(121);                        // the fall and 120 frames dead
            Assert.False(run.Humans[0].Alive);
            Assert.Equal(0, run.Get<int>("deathCount"));
            // The next frame respawns both humans at the spawn, raises deathCount to 1 and resets
            // timeAfterDeath to 0.
            run.Frames(1);
            Assert.All(run.Humans, human => Assert.True(human.Alive && human.Visible));
            Assert.Equal(new Vector2(1450, 750), run.Humans[0].Center);
            Assert.Equal(1, run.Get<int>("deathCount"));
            Assert.Equal(0, run.Get<int>("timeAfterDeath"));
        }

        [Fact]
        public void Respawn_RestoresTheKeyAndTheTraps()
        {
            using var run = new Running();
            var stage = new Stage(3);
            stage.Key.Collected = true;
            var traps = stage.Traps;
            // A timer of 121 is one more than the 120 dead frames the running test waits through.
            int timer = 121, levelTime = 300;
            Spawn.Respawn(ref timer, stage.Level, stage.Tiles, 3, ref stage.Deaths, stage.Humans, 50, 32, 18, run.Media, ref stage.Traps, ref levelTime, ref stage.Key, ref stage.Fogs, ref stage.Plates);
            Assert.False(stage.Key.Collected);
            Assert.NotSame(traps, stage.Traps);
            Assert.Equal(0, levelTime);
        }
    }
}
