/*
 * Checks how the level's dangers kill. In a running game it tests a fall off the ground and
 * contact with a spike. Directly on a Stage it tests spikes disarmed by pressure plates, and
 * trunks and balls that move and kill only on contact. Each danger is driven through its static
 * Check or Move method. A spike death leaves the human visible with blood on the spike, while a
 * fall hides the human.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace GOOD.Tests
{
    /// <summary>Job 5: the ground, spikes, pressure plates, trunks and wrecking balls.</summary>
    public class HazardTests
    {
        [Fact]
        public void OnASpikeAHumanDiesShowingBlood_OffTheGroundItFalls()
        {
            using var run = new Running().Play();
            // Both humans on the exit for one frame move the game from the first level to the
            // second, whose first trap is the spike used below.
            run.PlaceBoth(run.Exit);
            run.Frames(1);
            var spike = (SpikeTrap)run.Get<TrapAndWeapon[]>("trapsAndWeapons")[0];
            run.Place(0, spike.Center);
            // With 50 px tiles, (325,425) falls in tile (325/50, 425/50) = (6,8).
            run.Place(1, new Vector2(325, 425));   // tile (6,8) of the second level is no ground
            run.Frames(1);
            // The spike victim stays visible and is not marked as a bomb death; the fallen human
            // is neither alive nor visible.
            Assert.True(!run.Humans[0].Alive && run.Humans[0].Visible && !run.Humans[0].DeathbyBomb);
            Assert.True(spike.Visible);
            Assert.False(run.Humans[1].Alive || run.Humans[1].Visible);
            var traps = new TrapAndWeapon[] { spike };
            Assert.Equal(Screen.Of(run.Media.BloodyGround), Screen.Pixel(batch => SpikeTrap.Draw(traps, batch), (int)spike.Center.X, (int)spike.Center.Y));
        }

        [Fact]
        public void Spikes_AreHarmlessOnlyWhileAHumanStandsOnAPlate()
        {
            using var run = new Running();
            var stage = new Stage(5);
            // Stage(5) is the sixth level, the one with pressure plates.
            var spike = (SpikeTrap)stage.Traps[2];   // tile (5,8)
            stage.Humans[0] = new Human(spike.Center, 50);
            // Adding 25 px to the plate's position puts the human in the middle of the plate's 50
            // px tile.
            stage.Humans[1] = new Human(stage.Plates[0].Position + new Vector2(25), 50);
            // Activation runs before the collision check because CheckCollision is given the
            // plates; while a human stands on one, every plate reads Active and the spike spares
            // its victim.
            Pressureplate.CheckAktivation(stage.Humans, stage.Plates);
            SpikeTrap.CheckCollision(stage.Humans, stage.Traps, stage.Plates, run.Media.Spike);
            Assert.True(stage.Humans[0].Alive);
            Assert.All(stage.Plates, plate => Assert.True(plate.Active));

            // Moving the second human off the plate lets the same spike kill the first, while the
            // second survives where it now stands.
            stage.Humans[1] = new Human(new Vector2(125, 475), 50);
            Pressureplate.CheckAktivation(stage.Humans, stage.Plates);
            SpikeTrap.CheckCollision(stage.Humans, stage.Traps, stage.Plates, run.Media.Spike);
            Assert.False(stage.Humans[0].Alive);
            Assert.True(stage.Humans[1].Alive);
        }

        [Fact]
        public void TrunksAndBalls_MoveAndKillOnContactOnly()
        {
            using var run = new Running();
            var stage = new Stage(2);
            // Stage(2), the third level, holds a wrecking ball and a swinging trunk as its first
            // two traps.
            var ball = (WreckingBall)stage.Traps[0];
            var trunk = (SwingingTrunk)stage.Traps[1];
            Vector2 ballAt = ball.Position, trunkAt = trunk.Position;
            // A single step of 1/60 s moves both traps; the ball's Center stays 25 px from its
            // Position, the middle of a 50 px sprite.
            SwingingTrunk.MoveTrapsAndWeapons(0, stage.Traps, 1 / 60f);
            WreckingBall.MoveTrapsAndWeapons(0, stage.Traps, 1 / 60f);
            Assert.NotEqual(ballAt, ball.Position);
            Assert.NotEqual(trunkAt, trunk.Position);
            Assert.Equal(ball.Position + new Vector2(25), ball.Center);

            // At spawn neither human touches a trap, so both survive.
            SwingingTrunk.CheckCollision(stage.Humans, stage.Traps, run.Media.Punch);
            WreckingBall.CheckCollision(stage.Humans, stage.Traps, run.Media.Punch);
            Assert.All(stage.Humans, human => Assert.True(human.Alive));

            stage.Humans[0] = new Human(trunk.Center, 50);
            // The first human stands on the trunk's centre; the second stands 40 px from the
            // ball's centre, and that still counts as contact.
            stage.Humans[1] = new Human(ball.Center + new Vector2(40, 0), 50);
            SwingingTrunk.CheckCollision(stage.Humans, stage.Traps, run.Media.Punch);
            WreckingBall.CheckCollision(stage.Humans, stage.Traps, run.Media.Punch);
            Assert.False(stage.Humans[0].Alive);
            Assert.False(stage.Humans[1].Alive);
        }
    }
}
