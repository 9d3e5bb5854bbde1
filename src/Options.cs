/*
 * Plays the SituationRoom movie full screen. It then sends the game to the map state and the menu
 * handler back to the main menu, either after about 151 seconds or when Start is pressed after the
 * first 3 seconds.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace SaveAmerica
{
    class Options : MenuScreen
    {
        private Texture2D blackSquare;
        private bool MoviePlayed = false;
        double TimeSinceStarted = 0;

        public Options()
        {
            menuEntries = new List<string>();

            thisScreen = MenuHandler.Screen.Options;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            blackSquare = Game1.Loader.Content.Load<Texture2D>("BlackSquare");
        }

        public override void Update(GameTime gameTime)
        {
            TimeSinceStarted += gameTime.ElapsedGameTime.TotalSeconds;
            if (!MoviePlayed)
            {
                // The timer is zeroed when the movie starts, so both time checks count from the
                // start of playback.
                MoviePlayed = true;
                Game1.moviePlayer.PlayMovie("SituationRoom");
                TimeSinceStarted = 0;
            }

            if (TimeSinceStarted >= 151)
            {
                CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.GameMap;
                NewScreen = MenuHandler.Screen.MainMenu;
                TimeSinceStarted = 0;
                // Clearing MoviePlayed lets the movie play again on the next visit.
                MoviePlayed = false;
            }

            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.Start) && TimeSinceStarted >= 3)
            {
                Game1.moviePlayer.videoPlayer.Stop();
                CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.GameMap;
                NewScreen = MenuHandler.Screen.MainMenu;
                TimeSinceStarted = 0;
                MoviePlayed = false;
            }

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            Game1.drawTool.spriteBatch.Draw(blackSquare, Camera.ViewPort, Color.Black);
            // The 1100×600 frame at (90,60) is centred in 1280×720, leaving 90-pixel and 60-pixel
            // black borders from the fill above.
            Game1.drawTool.spriteBatch.Draw(Game1.moviePlayer.texture, new Rectangle(90, 60, 1100, 600), Color.White);
        }

        /// <summary>
        /// Left empty, so this screen has no menu navigation; Start, checked in Update, is its only
        /// input.
        /// </summary>
        public override void UpdatePlayerInput()
        {
            
        }
    }
}
