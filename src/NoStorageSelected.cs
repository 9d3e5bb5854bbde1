/*
 * Shows a modal alert telling the player that no storage device is selected and achievements will
 * not be saved; MainMenu raises it by setting PopUpMenu.NoStorage and PopUpState. Update counts
 * updates and clears PopUpState on a new A press once at least 30 updates have passed. Draw
 * renders a centered panel with shadowed, centered lines of text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class NoStorageSelected : PopUpScreen
    {
        /// <summary>
        /// Number of updates since the popup opened or was last dismissed; it is reset on dismissal
        /// so each showing gets the same delay.
        /// </summary>
        int updates = 0;
        public NoStorageSelected()
        {

        }

        public override void LoadContent()
        {
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            updates++;
            // A presses during the first 30 updates are ignored, so the alert stays up for at
            // least 30 updates.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A) && updates >= 30)
            {
                // Clearing PopUpState is what closes the popup; this class does not switch screens
                // itself.
                CurrentGameInfo.PopUpState = false;
                updates = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // The panel is centered on x = 640 using the slab's own width, with its height fixed
            // at 390 pixels starting at y = 60.
            Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(640 - (metalSlab.Width / 2), 60, metalSlab.Width, 390), Color.White);

            // Each line is drawn twice: first in black 2 pixels left and up, then in its own color
            // on top, which gives a drop shadow. MeasureString centers both copies.
            Game1.drawTool.spriteBatch.DrawString(pericles24, "ALERT!", new Vector2((640 - 2) - (pericles24.MeasureString("ALERT!").X / 2), 98), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "ALERT!", new Vector2(640 - (pericles24.MeasureString("ALERT!").X / 2), 100), Color.Red);


            // The body lines sit 30 pixels apart at y 160, 190, 220 and 250, each with its shadow
            // 2 pixels above.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "You have not selected a storage device,", new Vector2((640 - 2) - (periclesMedium.MeasureString("You have not selected a storage device,").X / 2), 158), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "You have not selected a storage device,", new Vector2(640 - (periclesMedium.MeasureString("You have not selected a storage device,").X / 2), 160), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "which means your achievements will not be", new Vector2((640 - 2) - (periclesMedium.MeasureString("which means your achievements will not be").X / 2), 188), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "which means your achievements will not be", new Vector2(640 - (periclesMedium.MeasureString("which means your achievements will not be").X / 2), 190), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "saved.  If you would like to select a device,", new Vector2((640 - 2) - (periclesMedium.MeasureString("saved.  If you would like to select a device,").X / 2), 218), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "saved.  If you would like to select a device,", new Vector2(640 - (periclesMedium.MeasureString("saved.  If you would like to select a device,").X / 2), 220), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "you may press B at the Main Menu.", new Vector2((640 - 2) - (periclesMedium.MeasureString("you may press B at the Main Menu.").X / 2), 248), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "you may press B at the Main Menu.", new Vector2(640 - (periclesMedium.MeasureString("you may press B at the Main Menu.").X / 2), 250), Color.White);

            // The prompt sits near the bottom of the 390-pixel panel, which ends at y 450.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue...", new Vector2((640 - 2) - (periclesMedium.MeasureString("Press A to continue...").X / 2), 378), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue...", new Vector2(640 - (periclesMedium.MeasureString("Press A to continue...").X / 2), 380), Color.WhiteSmoke);

            base.Draw(gameTime);
        }
    }
}
