/*
 * Starts the program by creating the game engine and running it.
 */
using System;

namespace GOOD
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            // The using block disposes the engine once Run returns.
            using (var game = new GameEngine())
                game.Run();
        }
    }
}
