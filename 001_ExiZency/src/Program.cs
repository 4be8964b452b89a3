/*
 * Creates the game, runs its loop until it exits, then disposes of it.
 */
namespace QualeNix
{
    // ExiZency's start
    static class Program
    {
        static void Main()
        {
            using (StarterGame game = new StarterGame())
            {
                game.Run();
            }
        }
    }
}
