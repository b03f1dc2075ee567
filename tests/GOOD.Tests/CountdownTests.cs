/*
 * Checks the countdown that runs while the two humans are apart. The timer and the explosion are
 * driven frame by frame in a Running game. The 80 px threshold is tested by calling Human.Update
 * directly. The signal, the timer text and the explosion frames are drawn offscreen and read back
 * through Screen. The frame-driven test calls Play first so that Frames updates a level rather
 * than the main menu.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace GOOD.Tests
{
    /// <summary>Job 4: the split countdown and the explosion.</summary>
    public class CountdownTests
    {
        [Fact]
        public void Apart_CountsDownFrom15_AndBothExplodeAfter750Frames()
        {
            using var run = new Running().Play();
            // Placing this human opens the gap; the tally below is 1 + 99 + 650 = 750 frames
            // apart, with both humans still alive, and the 751st frame sets off the explosion.
            run.Place(1, new Vector2(1450, 840));   // 90 px below the first human, on the ground
            run.Frames(1);
            // One frame apart reads exactly 15, and 100 frames apart read exactly 13.
            Assert.Equal(15, run.Get<double>("timeTillDeath"));
            run.Frames(99);
            Assert.Equal(13, run.Get<double>("timeTillDeath"));
            run.Frames(650);
            Assert.All(run.Humans, human => Assert.True(human.Alive));
            run.Frames(1);
            // A bomb death keeps both humans visible, unlike a fall in the hazard tests.
            Assert.All(run.Humans, human => Assert.True(!human.Alive && human.DeathbyBomb && human.Visible));
        }

        [Fact]
        public void Apart_TheTimerHoldsAtExactly80AndResetsCloser()
        {
            using var run = new Running();
            var humans = new Stage(0).Humans;
            // Stage(0)'s humans stand 60 px apart. Here an 81 px gap raises TimeSinceSplit to 1,
            // an 80 px gap leaves it at 1, and the real 60 px pair resets it to 0.
            var apart = new DistanceBetweenHuman(humans[0], new Human(humans[0].Center + new Vector2(0, 81), 50));
            humans[0].Update(apart, run.Media.Explosion);
            humans[0].Update(new DistanceBetweenHuman(humans[0], new Human(humans[0].Center + new Vector2(0, 80), 50)), run.Media.Explosion);
            Assert.Equal(1, humans[0].TimeSinceSplit);
            humans[0].Update(new DistanceBetweenHuman(humans[0], humans[1]), run.Media.Explosion);
            Assert.Equal(0, humans[0].TimeSinceSplit);
        }

        [Fact]
        public void SignalAndTimer_TurnGreenOrangeRed_ThenTheSignalBlinks()
        {
            using var run = new Running();
            var media = run.Media;
            // Samples pixel (25,25) of the signal for a frame count. It is green at 0, orange at
            // 250 and red at 500, then it blinks: black at 650 and 790, red at 690.
            Color Signal(double frames) => Screen.Pixel(batch => CountdownSignal.Draw(frames, batch, media.SignalGreen, media.SignalOrange, media.SignalRed), 25, 25);
            Assert.Equal(Screen.Of(media.SignalGreen), Signal(0));
            Assert.Equal(Screen.Of(media.SignalOrange), Signal(250));
            Assert.Equal(Screen.Of(media.SignalRed), Signal(500));
            Assert.Equal(Color.Black, Signal(650));
            Assert.Equal(Screen.Of(media.SignalRed), Signal(690));
            Assert.Equal(Color.Black, Signal(790));

            // Looks for the colour anywhere in the band where the seconds are written: 11 shows
            // green, 10 orange and 5 red.
            bool Timer(int seconds, Color colour) => Screen.Shows(batch => ExplotionTimer.Draw(batch, media.Font, seconds), new Rectangle(700, 20, 250, 40), colour);
            Assert.True(Timer(11, Color.LimeGreen));
            Assert.True(Timer(10, Color.Orange));
            Assert.True(Timer(5, Color.Red));
        }

        [Fact]
        public void Draw_ShowsTheExplosionFramesThenTheExplodedBody()
        {
            using var run = new Running();
            var media = run.Media;
            var humans = new Stage(0).Humans;
            humans[0].Alive = humans[1].Alive = false;
            humans[0].DeathbyBomb = humans[1].DeathbyBomb = true;
            // Samples (1450,750), the first human's spawn centre on the first level, with both
            // humans dead by bomb.
            Color Drawn(int timeAfterDeath) => Screen.Pixel(batch => Human.Draw(humans, batch, media.Human, media.ActiveHuman, media.GroupedHuman, media.GroupedActiveHuman, media.DeadHuman, media.ExplodedHuman, media.Explosion1, media.Explosion2, media.Explosion3, 50, timeAfterDeath), 1450, 750);
            // The three explosion textures follow each other at 0, 5 and 10 frames after death,
            // and by 25 the exploded body is drawn.
            Assert.Equal(Screen.Of(media.Explosion1), Drawn(0));
            Assert.Equal(Screen.Of(media.Explosion2), Drawn(5));
            Assert.Equal(Screen.Of(media.Explosion3), Drawn(10));
            Assert.Equal(Screen.Of(media.ExplodedHuman), Drawn(25));
        }
    }
}
