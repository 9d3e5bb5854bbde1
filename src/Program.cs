namespace SaveAmerica
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Disposing the game on exit releases its graphics and audio resources.
            using (Game1 game = new Game1())
            {
                VirtualGamePad.Start(game);
                game.Run();
            }
        }
    }
}
