/*
 * Plays the end-of-game sequence as a popup driven only by an update counter. Music starts, the
 * closing image slowly widens its view, then the credits scroll up from below the screen. Pressing
 * A after the scroll has finished requests the menu, closes the popup, calls
 * CurrentGameInfo.ResetGame and restores this screen's own counters so the sequence can run again.
 * Timings are counted in updates, not seconds.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica {
    class Ending : PopUpScreen {
        Texture2D image;

        int UpdatesSinceNewEnding = 0;
        /// <summary>
        /// Vertical position of the credits heading. It starts at 800, below a 720-pixel screen,
        /// and drops by one each update while the credits roll.
        /// </summary>
        int CreditsLocationYMod = 800;
        bool CreditsRolling = false;

        /// <summary>
        /// Margins cropped from each side of the source image. At 320 and 180 the view is the
        /// centre 640×360 of the 1280×720 picture, stretched to fill the screen.
        /// </summary>
        int imageSourceX = 320;
        int imageSourceY = 180;

        public Ending() {
        }

        public override void LoadContent() {
            image = Game1.Loader.Content.Load<Texture2D>("WinGameScreen");
            base.LoadContent();
        }

        public override void Update(GameTime gameTime) {
            UpdatesSinceNewEnding++;

            if (UpdatesSinceNewEnding == 120) {
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/Chinese Outro"));
            }
            // The credits start at update 3121 and stop once the position reaches -170, a scroll
            // of 970 updates, so A is accepted from update 4090.
            if (UpdatesSinceNewEnding == 3121) {
                CreditsRolling = true;
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/Mel SSB Begin 01"));
            }

            if (CreditsRolling) {
                CreditsLocationYMod--;
            }

            if (CreditsLocationYMod <= -170) {
                CreditsRolling = false;
            }

            // X shrinks every 9 updates and Y every 15, reaching 0 at updates 2880 and 2700, so
            // the whole image is in view before the credits start.
            if (UpdatesSinceNewEnding % 9 == 0) imageSourceX--;
            if (UpdatesSinceNewEnding % 15 == 0) imageSourceY--;
            if (imageSourceX < 0) imageSourceX = 0;
            if (imageSourceY < 0) imageSourceY = 0;
            
            
            // The counter test alone would pass during the scroll, so the CreditsRolling check
            // holds the exit until the credits stop.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A) && UpdatesSinceNewEnding > 3121 && !CreditsRolling) {
                CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.Menu;
                CurrentGameInfo.PopUpState = false;

                UpdatesSinceNewEnding = 0;
                CreditsLocationYMod = 800;
                CreditsRolling = false;

                // Resets the shared game values. The fields of this screen are restored
                // separately, here and below.
                CurrentGameInfo.ResetGame();

                imageSourceX = 320;
                imageSourceY = 180;
            }
        }

        public override void Draw(GameTime gameTime) {
            // The image sits 800 pixels above the heading, so it starts at the top of the screen
            // and scrolls off as the credits rise.
            Game1.drawTool.spriteBatch.Draw(image, new Rectangle(0, CreditsLocationYMod - 800, 1280, 720), new Rectangle(imageSourceX, imageSourceY, 1280 - (imageSourceX * 2), 720 - (imageSourceY * 2)), Color.White);

            // This prompt sits 800 pixels below the heading, so it ends at y 630 when the scroll
            // stops at -170.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to Exit", new Vector2(640 - periclesMedium.MeasureString("Press A to Exit").X / 2, CreditsLocationYMod + 800), Color.WhiteSmoke);
            
            // Each label is centred on a 1280-pixel width by subtracting half its measured width
            // from 640. Sections sit 100 pixels apart, with the entry 20 pixels below its title.
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Credits", new Vector2(640 - periclesLarge.MeasureString("Credits").X / 2, CreditsLocationYMod), Color.WhiteSmoke);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Singing 'The Star Spangled Banner'", new Vector2(640 - periclesMedium.MeasureString("Singing 'The Star Spangled Banner'").X / 2, CreditsLocationYMod + 100), Color.WhiteSmoke);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Dana Whitfield", new Vector2(640 - periclesMedium.MeasureString("Dana Whitfield").X / 2, CreditsLocationYMod + 120), Color.WhiteSmoke);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Music and Audio Work", new Vector2(640 - periclesMedium.MeasureString("Music and Audio Work").X / 2, CreditsLocationYMod + 200), Color.WhiteSmoke);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Tom Reyes", new Vector2(640 - periclesMedium.MeasureString("Tom Reyes").X / 2, CreditsLocationYMod + 220), Color.WhiteSmoke);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Art", new Vector2(640 - periclesMedium.MeasureString("Art").X / 2, CreditsLocationYMod + 300), Color.WhiteSmoke);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Alan Brook", new Vector2(640 - periclesMedium.MeasureString("Alan Brook").X / 2, CreditsLocationYMod + 320), Color.WhiteSmoke);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Programming", new Vector2(640 - periclesMedium.MeasureString("Programming").X / 2, CreditsLocationYMod + 400), Color.WhiteSmoke);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Sam Ortiz", new Vector2(640 - periclesMedium.MeasureString("Sam Ortiz").X / 2, CreditsLocationYMod + 420), Color.WhiteSmoke);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Other Art", new Vector2(640 - periclesMedium.MeasureString("Other Art").X / 2, CreditsLocationYMod + 500), Color.WhiteSmoke);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Lena Marsh", new Vector2(640 - periclesMedium.MeasureString("Lena Marsh").X / 2, CreditsLocationYMod + 520), Color.WhiteSmoke);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "More Art", new Vector2(640 - periclesMedium.MeasureString("More Art").X / 2, CreditsLocationYMod + 600), Color.WhiteSmoke);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Nora Vale", new Vector2(640 - periclesMedium.MeasureString("Nora Vale").X / 2, CreditsLocationYMod + 620), Color.WhiteSmoke);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Voice Acting", new Vector2(640 - periclesMedium.MeasureString("Voice Acting").X / 2, CreditsLocationYMod + 700), Color.WhiteSmoke);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Tom Reyes, Sam Ortiz, Alan Brook, Dana Whitfield", new Vector2(640 - periclesMedium.MeasureString("Tom Reyes, Sam Ortiz, Alan Brook, Dana Whitfield").X / 2, CreditsLocationYMod + 720), Color.WhiteSmoke);
        }
    }
}
