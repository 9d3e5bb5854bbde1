/*
 * Pop-up telling the player that buying needs a signed-in account. Update ignores the A button for
 * the first 30 updates of a showing, so a press carried over from the screen before cannot close
 * the pop-up at once. After that, an A press clears CurrentGameInfo.PopUpState to close it. It
 * also resets the counter, so the next showing waits again. Draw lays its text over an inherited
 * metal slab using inherited fonts.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica
{
    class NoPurchase : PopUpScreen
    {

        /// <summary>
        /// Updates since this showing began; reset to 0 when the pop-up is dismissed.
        /// </summary>
        int updates = 0;

        public NoPurchase()
        {

        }



        public override void LoadContent()
        {
            base.LoadContent();
        }

        /// <summary>
        /// Calls the base update first, then counts this update toward the 30-update guard.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            updates++;

            // The input is read from the controller in CurrentGameInfo.PlayerIndex; both a new A
            // press and at least 30 counted updates are needed.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A) && updates >= 30)
            {

                CurrentGameInfo.PopUpState = false;
                updates = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // The slab is centered on x 640 at its own width, 390 pixels tall from y 60.
            Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(640 - metalSlab.Width / 2, 60, metalSlab.Width, 390), Color.White);

            // Each line is drawn twice. A black copy goes 2 pixels up and left as a shadow, then
            // the colored copy goes over it. Both are centered on x 640 by subtracting half the
            // MeasureString width.
            Game1.drawTool.spriteBatch.DrawString(pericles24, "ALERT!",
                    new Vector2(638 - pericles24.MeasureString("ALERT!").X / 2, 98), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "ALERT!",
                new Vector2(640 - pericles24.MeasureString("ALERT!").X / 2, 100), Color.Red);

            // The three body lines are spaced 30 pixels apart, starting at y 160.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "You may not purchase purchase this game",
                    new Vector2(638 - periclesMedium.MeasureString("You may not purchase purchase this game").X / 2, 158), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "You may not purchase purchase this game",
                new Vector2(640 - periclesMedium.MeasureString("You may not purchase purchase this game").X / 2, 160), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "unless you play with an account signed in",
                    new Vector2(638 - periclesMedium.MeasureString("unless you play with an account signed in").X / 2, 188), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "unless you play with an account signed in",
                new Vector2(640 - periclesMedium.MeasureString("unless you play with an account signed in").X / 2, 190), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "to XBOX Live.  But you should buy it.",
                    new Vector2(638 - periclesMedium.MeasureString("to XBOX Live.  But you should buy it.").X / 2, 218), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "to XBOX Live.  But you should buy it.",
                new Vector2(640 - periclesMedium.MeasureString("to XBOX Live.  But you should buy it.").X / 2, 220), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Seriously.  You should.",
                    new Vector2(638 - periclesMedium.MeasureString("Seriously.  You should.").X / 2, 248), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Seriously.  You should.",
                new Vector2(640 - periclesMedium.MeasureString("Seriously.  You should.").X / 2, 250), Color.White);


            // The prompt sits near the bottom of the slab at y 380.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue...",
                    new Vector2(638 - periclesMedium.MeasureString("Press A to continue...").X / 2, 378), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue...",
                new Vector2(640 - periclesMedium.MeasureString("Press A to continue...").X / 2, 380), Color.WhiteSmoke);

            // The base draw runs after all the text has been queued.
            base.Draw(gameTime);
        }

        
    }
}
