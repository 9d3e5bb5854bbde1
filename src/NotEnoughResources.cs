/*
 * Pop-up that tells the player they lack resources and waits for them to dismiss it. Entries 0 to
 * 5 are text lines and entries 6 and 7 are the two choices; Update moves the highlight only
 * between those two, and either choice, or Back, clears CurrentGameInfo.PopUpState to close it.
 * Draw centres every entry and highlights the selected one in yellow.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class NotEnoughResources : PopUpScreen
    {
        public NotEnoughResources() 
        {
            menuEntries = new List<string>();
            menuEntries.Add("You don't have the resources to do that Mr. President.  Idiot.");
            menuEntries.Add("Short on Money by ");
            menuEntries.Add("Short on Oil by ");
            menuEntries.Add("Short on Product by ");
            menuEntries.Add("Short on Food by ");
            menuEntries.Add("");
            menuEntries.Add("Ok.");
            menuEntries.Add("Ok.  But I'm not happy.");
            // Index 5 is an empty spacer line; starting the selectable range at 6 keeps the cursor
            // off the message lines.
            minSelectableEntry = 6;
        }

        public override void LoadContent()
        {
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            // Taken from the list each Update: 8 entries, so the highlight wraps between 6 and 7.
            maxSelectableEntry = menuEntries.Count;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsDown())
                whichEntry++;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsUp())
                whichEntry--;
            // Up from the first entry wraps to the last; a reset below the first starts on it.
            if (whichEntry < minSelectableEntry)
                whichEntry = Game1.Input[CurrentGameInfo.PlayerIndex].IsUp() ? maxSelectableEntry - 1 : minSelectableEntry;
            if (whichEntry >= maxSelectableEntry)
                whichEntry = minSelectableEntry;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
            {
                CurrentGameInfo.PopUpState = false;
                whichEntry = minSelectableEntry;
            }
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
            {
                switch (whichEntry)
                {
                    // Both choices close the pop-up the same way. whichEntry = 0 is below
                    // minSelectableEntry, so the next Update without Up held moves it back to 6.
                    case 6:
                        CurrentGameInfo.PopUpState = false;
                        whichEntry = 0;
                        break;
                    case 7:
                        CurrentGameInfo.PopUpState = false;
                        whichEntry = 0;
                        break;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // The background is centred on x = 640 and stretched to 660 pixels high from y = 30.
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(640 - popupBG.Width / 2, 30, popupBG.Width, 660), Color.White);

            for (int i = 0; i < menuEntries.Count; i++)
            {
                entryPosition.X = position.X - pericles.MeasureString(menuEntries[i]).X / 2;
                // Entries are 20 pixels apart and the block is lifted by maxSelectableEntry * 20:
                // with 8 entries, entry 0 sits 160 above position.Y and entry 7 sits 20 above it.
                entryPosition.Y = position.Y - (maxSelectableEntry) * 20 + i * 20;
                Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], entryPosition, Color.WhiteSmoke);
                if (i == whichEntry)
                {
                    entryPosition.X += 0;
                    entryPosition.Y += 0;
                    // The selected entry is drawn a second time at the same spot in yellow,
                    // covering the WhiteSmoke copy.
                    Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], entryPosition, Color.Yellow);
                }
            }
            base.Draw(gameTime);
        }

    }
}
