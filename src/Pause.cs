/*
 * The in-game pause pop-up. Entry 0 is a title, entries 1 and 2 are blank spacers, and entries 3
 * and 4 are Resume and Exit. Update moves the cursor with a sound cue and closes on back or
 * Resume. On Exit it switches to the menu state, stops the video (and the music during the
 * tutorial), then resets the game.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace SaveAmerica
{
    class Pause : PopUpScreen
    {
        public Pause()
        {
            menuEntries = new List<string>();
            menuEntries.Add("Game Paused");
            menuEntries.Add("");
            menuEntries.Add("");
            menuEntries.Add("Resume Playing");
            menuEntries.Add("Exit to Menu");
            // Keeps the cursor off the title and the two spacer rows.
            minSelectableEntry = 3;
        }

        public override void LoadContent()
        {
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            maxSelectableEntry = menuEntries.Count;

            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsDown())
            {
                whichEntry++;
                AudioManager.PlayCue("Down");
            }

            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsUp())
            {
                whichEntry--;
                AudioManager.PlayCue("Down");
            }

            // Up from the first entry wraps to the last; a reset below the first starts on it.
            if (whichEntry < minSelectableEntry)
                whichEntry = Game1.Input[CurrentGameInfo.PlayerIndex].IsUp() ? maxSelectableEntry - 1 : minSelectableEntry;
            if (whichEntry >= maxSelectableEntry)
                whichEntry = minSelectableEntry;

            // whichEntry 0 is below the selectable range, so the next update places the cursor on
            // Resume.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
            {
                CurrentGameInfo.PopUpState = false;
                whichEntry = 0;
            }

            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
            {
                switch (whichEntry)
                {
                    // ResetGame runs last, after the state change and the playback stops have been
                    // issued.
                    case 4:
                        CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.Menu;
                        CurrentGameInfo.PopUpState = false;
                        whichEntry = 0;
                        Game1.moviePlayer.videoPlayer.Stop();
                        if (CurrentGameInfo.Tutorial)
                            MediaPlayer.Stop();
                        CurrentGameInfo.ResetGame();
                        break;
                    case 3:
                        CurrentGameInfo.PopUpState = false;
                        whichEntry = 0;
                        break;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {

            for (int i = 0; i < menuEntries.Count; i++)
            {
                entryPosition.X = position.X - pericles24.MeasureString(menuEntries[i]).X / 2;
                // Rows are 30 pixels apart and start maxSelectableEntry×30 above position, here
                // 150 pixels.
                entryPosition.Y = position.Y - (maxSelectableEntry * 30) + (i * 30);

                Game1.drawTool.spriteBatch.DrawString(pericles24, menuEntries[i], entryPosition, Color.WhiteSmoke);
                // The selected row is redrawn in yellow at the same spot, over its white text.
                if (i == whichEntry)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles24, menuEntries[i], entryPosition, Color.Yellow);
                }
            }

            base.Draw(gameTime);
        }
    }
}
