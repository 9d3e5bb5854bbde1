/*
 * Shows one tip at a time as a popup and lets the player move on or switch tips off. Update waits
 * 30 updates before reading buttons. A closes the popup, advances CurrentGameInfo.HintsCounter
 * with wraparound and leaves hints on, while X closes it and turns hints off. Draw renders the
 * current entry of CurrentGameInfo.hints as four centred lines, each with a dark offset copy
 * behind it.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica {
    class Hints : PopUpScreen {
        /// <summary>
        /// Counts updates while the popup is open and returns to 0 on either close, so each showing
        /// gets its own 30-update delay.
        /// </summary>
        int updates = 0;

        public Hints() {
        }

        public override void LoadContent() {
            base.LoadContent();
        }

        public override void Update(GameTime gameTime) {
            base.Update(gameTime);
            updates++;

            // An early press does nothing: while updates is below 30, neither branch runs.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A) && updates >= 30) {
                CurrentGameInfo.PopUpState = false;
                updates = 0;
                CurrentGameInfo.HintsCounter++;
                // Keeps the index valid: with three tips, stepping past index 2 returns to 0.
                if (CurrentGameInfo.HintsCounter >= CurrentGameInfo.hints.Count)
                    CurrentGameInfo.HintsCounter = 0;
                CurrentGameInfo.HintsEnabled = true;
            }

            // A and X are checked separately. If both are newly pressed in one update, the A
            // branch resets updates first, so the X test fails and hints stay enabled.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.X) && updates >= 30) {
                CurrentGameInfo.PopUpState = false;
                updates = 0;
                CurrentGameInfo.HintsEnabled = false;
            }
        }

        public override void Draw(GameTime gameTime) {
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(65, 30, 1150, 600), Color.White);
            // The title is drawn three times: black shifted up-left, gold shifted down-right, and
            // the dark goldenrod face on top.
            Game1.drawTool.spriteBatch.DrawString(pericles24, "Hints and Tips", new Vector2(640 - pericles24.MeasureString("Hints and Tips").X/2 - 2, 148), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "Hints and Tips", new Vector2(640 - pericles24.MeasureString("Hints and Tips").X/2 + 2, 152), Color.Gold);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "Hints and Tips", new Vector2(640 - pericles24.MeasureString("Hints and Tips").X/2, 150), Color.DarkGoldenrod);

            // Reads elements 0 to 3 of the current entry, so each tip needs at least four strings
            // and hints must not be empty here. Each line is drawn in black 2 pixels up-left, then
            // in white on top.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][0], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][0]).X / 2 - 2, 238), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][0], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][0]).X / 2, 240), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][1], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][1]).X / 2 - 2, 268), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][1], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][1]).X / 2, 270), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][2], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][2]).X / 2 - 2, 298), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][2], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][2]).X / 2, 300), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][3], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][3]).X / 2 - 2, 328), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][3], new Vector2(640 - periclesMedium.MeasureString(CurrentGameInfo.hints[CurrentGameInfo.HintsCounter][3]).X / 2, 330), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue.", new Vector2(640 - periclesMedium.MeasureString("Press A to continue.").X / 2 - 1, 449), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue.", new Vector2(640 - periclesMedium.MeasureString("Press A to continue.").X / 2 + 1, 451), Color.Green);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue.", new Vector2(640 - periclesMedium.MeasureString("Press A to continue.").X / 2, 450), Color.LightGreen);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press X to disable Hints and Tips.", new Vector2(640 - periclesMedium.MeasureString("Press X to disable Hints and Tips.").X / 2 - 1, 499), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press X to disable Hints and Tips.", new Vector2(640 - periclesMedium.MeasureString("Press X to disable Hints and Tips.").X / 2 + 1, 501), Color.Blue);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press X to disable Hints and Tips.", new Vector2(640 - periclesMedium.MeasureString("Press X to disable Hints and Tips.").X / 2, 500), Color.LightBlue);

            base.Draw(gameTime);
        }
    }
}
