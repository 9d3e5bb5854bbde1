/*
 * A yes/no confirmation pop-up. Entry 0 is a title and entries 1 and 2 are the choices. Update
 * moves the cursor with up and down, keeps it within the selectable range, and closes on back. On
 * A it either copies the pending CurrentGameInfo.ConfirmGameState into ChangeGameState or just
 * closes.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    class AreYouSure : PopUpScreen
    {
        public AreYouSure()
        {
            menuEntries = new List<string>();
            menuEntries.Add("Are You Sure?");
            menuEntries.Add("Yes");
            menuEntries.Add("No");
            // Keeps the cursor off the title at index 0.
            minSelectableEntry = 1;
        }

        public override void LoadContent()
        {
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Re-read on every update so the upper bound matches the list. With three entries the
            // cursor cycles between 1 and 2.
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
                    // Yes applies whatever state was stored in ConfirmGameState. Both choices set
                    // whichEntry to 0, and the range check moves it back to 1 on the next update.
                    case 1:
                        CurrentGameInfo.ChangeGameState = CurrentGameInfo.ConfirmGameState;
                        CurrentGameInfo.PopUpState = false;
                        whichEntry = 0;
                        break;
                    case 2:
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
                entryPosition.X = position.X - periclesLarge.MeasureString(menuEntries[i]).X / 2;
                // Rows are 50 pixels apart. The block starts maxSelectableEntry×50 above position,
                // here 150 pixels, so the list sits above position.Y.
                entryPosition.Y = position.Y - (maxSelectableEntry * 50) + (i * 50);

                Game1.drawTool.spriteBatch.DrawString(periclesLarge, menuEntries[i], entryPosition, Color.WhiteSmoke);
                // The selected row gets a yellow copy 2 pixels down and right, drawn over its
                // white text.
                if (i == whichEntry)
                {
                    entryPosition.X += 2;
                    entryPosition.Y += 2;
                    Game1.drawTool.spriteBatch.DrawString(periclesLarge, menuEntries[i], entryPosition, Color.Yellow);
                }
            }

            base.Draw(gameTime);
        }
    }
}
