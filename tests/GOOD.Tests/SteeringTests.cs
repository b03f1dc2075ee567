/*
 * Checks steering. Human.Move is called directly on the first level's humans, with the left button
 * held at the top-left corner. The D, S and A keys are pressed in a real game window and the
 * humans' colours are sampled. Over 0.5 s, grouped movement covers 60 px per axis, which is 120 px
 * per second. Split movement covers 120 px per axis, which is 240 px per second.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static GOOD.Tests.Player;

namespace GOOD.Tests
{
    /// <summary>Job 3: steering the two humans.</summary>
    public class SteeringTests
    {
        /// <summary>
        /// A press at (0,0) steers the active human up and to the left of both spawns.
        /// </summary>
        static readonly MouseState PressedAtTopLeft = new MouseState(0, 0, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);

        /// <summary>
        /// Floating-point movement is compared within 0.01 px.
        /// </summary>
        static void Near(Vector2 expected, Vector2 actual) => Assert.True(Vector2.Distance(expected, actual) < 0.01f, $"{actual} is not {expected}");

        [Fact]
        public void Move_Grouped120AndSplit240_TheOtherFollowsOnlyWhileGrouped()
        {
            using var run = new Running();
            var humans = new Stage(0).Humans;   // (1450,750) and (1450,810)
            Human.Move(humans, PressedAtTopLeft, 1600, 900, 50, new DistanceBetweenHuman(humans[0], humans[1]), 0.5f);
            // Grouped, the second human moves up to (1450,750), the spot the first one left.
            Near(new Vector2(1390, 690), humans[0].Center);
            Near(new Vector2(1450, 750), humans[1].Center);

            humans[0].Grouped = humans[1].Grouped = false;
            Human.Move(humans, PressedAtTopLeft, 1600, 900, 50, new DistanceBetweenHuman(humans[0], humans[1]), 0.5f);
            Near(new Vector2(1270, 570), humans[0].Center);
            // Split, the second human stays where it was.
            Near(new Vector2(1450, 750), humans[1].Center);
            // The outer rectangle is the 50 px box around the centre: 1270 − 25 = 1245 and 570 −
            // 25 = 545.
            Assert.Equal(new Rectangle(1245, 545, 50, 50), humans[0].RectangleHumanOutside);

            var released = new MouseState(0, 0, 0, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            // With the button released, Move leaves the human in place.
            Human.Move(humans, released, 1600, 900, 50, new DistanceBetweenHuman(humans[0], humans[1]), 0.5f);
            Near(new Vector2(1270, 570), humans[0].Center);
        }

        [Fact]
        public void Keys_DSplitsSSwapsTheActiveHumanARegroups()
        {
            // These points sample inside the upper human, at (1450,750), and the lower one, at
            // (1450,810).
            const int UpperX = 1440, UpperY = 740, LowerX = 1445, LowerY = 800;
            using var player = new Player();
            player.Click(ButtonX, UpperButton);
            player.Shows(UpperX, UpperY, GroupedActiveHuman);
            player.Shows(LowerX, LowerY, GroupedHuman);
            // D splits the humans, leaving the upper one active. S swaps the active human to the
            // lower one. A regroups them, and the lower one stays active.
            player.Press("d");
            player.Shows(UpperX, UpperY, ActiveHuman);
            player.Shows(LowerX, LowerY, Player.Human);
            player.Press("s");
            player.Shows(UpperX, UpperY, Player.Human);
            player.Shows(LowerX, LowerY, ActiveHuman);
            player.Press("a");
            player.Shows(UpperX, UpperY, GroupedHuman);
            player.Shows(LowerX, LowerY, GroupedActiveHuman);
        }
    }
}
