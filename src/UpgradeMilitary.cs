/*
 * A popup that sells the next military rank for 1500 times the current rank. Up and Down move the
 * selection between the two choices and wrap at the ends. Back closes the popup without acting. A
 * on the first choice buys the rank if the money covers it; otherwise it only plays a line.
 * Closing by either choice copies CurrentSelection into ProcessSelection and clears
 * CurrentSelection.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    class UpgradeMilitary : PopUpScreen
    {
        public UpgradeMilitary()
        {
            menuEntries = new List<string>();
            
            //Cost

            menuEntries.Add("");
            // Entry 0 is a blank row under the cost comment, kept out of the selection range, so
            // the cursor covers only entries 1 and 2.
            minSelectableEntry = 1;

            //Choices

            menuEntries.Add("Do it NOW!");
            menuEntries.Add("Forget It");

            maxSelectableEntry = menuEntries.Count - 1;
            whichEntry = minSelectableEntry;
        }

        public override void LoadContent()
        {
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);   
            
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsDown())
            {
                AudioManager.PlayCue("Down");   
                whichEntry++;
            }

            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsUp())
            {
                AudioManager.PlayCue("Down");  
                whichEntry--;
            }

            // Wrapping happens after both moves. For example, Down from entry 2 gives 3, which
            // wraps to 1.
            if (whichEntry < minSelectableEntry)
                whichEntry = maxSelectableEntry;

            if (whichEntry > maxSelectableEntry)
                whichEntry = minSelectableEntry;

            // Back only clears the selection; it leaves ProcessSelection untouched.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
            {
                CurrentGameInfo.PopUpState = false;
                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                whichEntry = minSelectableEntry;
            }

            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
            {
                switch (whichEntry)
                {
                    case 1:
                        // Example: at rank 3 the cost is 4500. With 5000 in money the purchase
                        // leaves 500, moves to rank 4 and raises the next cost to 6000. With less
                        // than the cost, nothing changes except the optional voice line and its
                        // timers.
                        if (CurrentGameInfo.Money < 1500 * CurrentGameInfo.Military)
                        {
                            if (CurrentGameInfo.JohnAudioGo)
                            {
                                AudioManager.PlayCue("Don't Have the Capital");
                                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                                CurrentGameInfo.JohnTalkTime = 2;
                            }
                        }
                        else
                        {
                            CurrentGameInfo.Money -= 1500 * CurrentGameInfo.Military;
                            CurrentGameInfo.Military++;

                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            // The selection is copied before being cleared, so the choice is
                            // handed on.
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;

                            AudioManager.PlayCue("Upgrade Military");
                        }
                        break;
                    case 2:
                        CurrentGameInfo.PopUpState = false;
                        whichEntry = minSelectableEntry;
                        CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                        CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                        break;
                }
            }

        }

        public override void Draw(GameTime gameTime)
        {
            // The background is centered horizontally on x 640.
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(640 - popupBG.Width / 2, 30, popupBG.Width, 660), Color.White);

            // Each text is drawn twice: first in black, shifted 2 pixels up and left, as a shadow,
            // then in white on top.
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Research Weapons", new Vector2(640 - periclesLarge.MeasureString("Research Weapons").X / 2 - 2, 130 - 2), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Research Weapons", new Vector2(640 - periclesLarge.MeasureString("Research Weapons").X / 2, 130), Color.White);

            Game1.drawTool.spriteBatch.DrawString(pericles, "Power Ain't Cheap!", new Vector2(640 - pericles.MeasureString("Power Ain't Cheap!").X / 2 - 2, 200 - 2), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles, "Power Ain't Cheap!", new Vector2(640 - pericles.MeasureString("Power Ain't Cheap!").X / 2, 200), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles, "Upgrading your military to the next", new Vector2(640 - pericles.MeasureString("Upgrading your military to the next").X / 2 - 2, 250 - 2), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles, "Upgrading your military to the next", new Vector2(640 - pericles.MeasureString("Upgrading your military to the next").X / 2, 250), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles, "rank will cost $" + ((1500 * CurrentGameInfo.Military)).ToString() + " Billion", new Vector2(640 - pericles.MeasureString("rank will cost $" + ((1500 * CurrentGameInfo.Military)).ToString() + " Billion").X / 2 - 2, 280 - 2), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles, "rank will cost $" + ((1500 * CurrentGameInfo.Military)).ToString() + " Billion", new Vector2(640 - pericles.MeasureString("rank will cost $" + ((1500 * CurrentGameInfo.Military)).ToString() + " Billion").X / 2, 280), Color.White);

            for (int i = 0; i < menuEntries.Count; i++)
            {
                entryPosition.X = position.X - pericles.MeasureString(menuEntries[i]).X / 2;
                // Entries are centered on position.X and spaced 18 pixels apart, starting at y
                // 500.
                entryPosition.Y = 500 + i * 18;

                Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], entryPosition, Color.White);

                // The selected entry is drawn again in yellow over its white copy.
                if (i == whichEntry)
                {
                    entryPosition.X += 0;
                    entryPosition.Y += 0;

                    Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], entryPosition, Color.Yellow);
                }
            }

            // The base popup draws after this popup's own content.
            base.Draw(gameTime);
        }
    }
}
