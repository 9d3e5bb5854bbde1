/*
 * Shows a pop-up that offers to raise the player's rank in exchange for oil, product and food, at
 * a price that grows with the rank. Update moves the highlight between two choices and recomputes
 * the price from CurrentGameInfo.Rank. On the A button it either pays and raises the rank, or
 * closes the pop-up. Both choices close through CurrentGameInfo.PopUpState and hand
 * CurrentSelection to ProcessSelection. Draw renders the price from the multiplier Update last
 * stored.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class UpgradeAmerica : PopUpScreen
    {

        /// <summary>
        /// Price multiplier, set to Rank + 6 on each Update and read by Draw; costs are 2, 5 and 7
        /// times it for oil, product and food. It stays 0 until Update first runs.
        /// </summary>
        int mult;

        public UpgradeAmerica()
        {
            menuEntries = new List<string>();

            // The blank first entry is drawn but never selectable, so the real choices sit at
            // indexes 1 and 2, matching the switch cases in Update.
            menuEntries.Add("");

            menuEntries.Add("Do it NOW!");
            menuEntries.Add("Forget It");


            minSelectableEntry = 1;
            maxSelectableEntry = menuEntries.Count - 1;

            whichEntry = minSelectableEntry;
        }

        /// <summary>
        /// Load graphics content for the menu screen.
        /// </summary>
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
                whichEntry += 1;
            }
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsUp())
            {
                AudioManager.PlayCue("Down");
                whichEntry -= 1;
            }


            // Wrap the highlight around the selectable range 1..2: moving up from 1 lands on 2,
            // and moving down from 2 lands on 1.
            if (whichEntry < minSelectableEntry)
                whichEntry = maxSelectableEntry;

            if (whichEntry > maxSelectableEntry)
                whichEntry = minSelectableEntry;

            // Back closes the pop-up and clears the selection without copying it to
            // ProcessSelection, unlike both menu choices.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
            {
                CurrentGameInfo.PopUpState = false;
                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                whichEntry = minSelectableEntry;
            }

            // Example: at Rank 0, mult is 6, so the upgrade costs 12 oil, 30 product and 42 food.
            // At Rank 1 the costs are 14, 35 and 49.
            mult = CurrentGameInfo.Rank + 6;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
            {
                switch (whichEntry)
                {
                    case 1:

                        // If any one resource is short, nothing is spent and the pop-up stays
                        // open. The voice cue plays only when JohnAudioGo is set, and it resets
                        // UpdatesSinceJohnSpoke and sets JohnTalkTime to 2.
                        if (CurrentGameInfo.Oil < 2*mult || CurrentGameInfo.Product < 5*mult || CurrentGameInfo.Food < 7*mult)
                        {
                            if(CurrentGameInfo.JohnAudioGo)
                            {
                                AudioManager.PlayCue("Don't Have Resources");
                                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                                CurrentGameInfo.JohnTalkTime = 2.0f;
                            }
                            
                        }
                        else
                        {
                            CurrentGameInfo.Oil -= 2*mult;
                            CurrentGameInfo.Product -= 5*mult;
                            CurrentGameInfo.Food -= 7 * mult;
                            CurrentGameInfo.Rank ++;
                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            // The selection is passed to ProcessSelection before it is cleared, so
                            // it survives for later readers of ProcessSelection.
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                            AudioManager.PlayCue("Upgrade America");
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
            // Each heading is drawn twice, black first and then white offset a pixel or two down
            // and right, which gives a drop shadow. Centering subtracts half the measured text
            // width from x 640.
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(640 - popupBG.Width / 2, 30, popupBG.Width, 660), Color.White);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Upgrade the USA", new Vector2(638 - periclesLarge.MeasureString("Upgrade the USA").X / 2, 128), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Upgrade the USA", new Vector2(640 - periclesLarge.MeasureString("Upgrade the USA").X / 2, 130), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles, "It's going to cost you:", new Vector2(639 - pericles.MeasureString("It's going to cost you:").X / 2, 189), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles, "It's going to cost you:", new Vector2(640 - pericles.MeasureString("It's going to cost you:").X / 2, 190), Color.White);

            Game1.drawTool.spriteBatch.Draw(oilIcon, new Rectangle(510, 230, 80, 80), Color.White);
            // The cost figures use the same shadow offset, in red. Because they come from the mult
            // of the last Update, they match what a confirm would charge.
            Game1.drawTool.spriteBatch.DrawString(pericles24, (2*mult).ToString(), new Vector2(608, 238), Color.Red);
            Game1.drawTool.spriteBatch.DrawString(pericles24, (2 * mult).ToString(), new Vector2(610, 240), Color.White);

            Game1.drawTool.spriteBatch.Draw(productIcon, new Rectangle(510, 330, 80, 80), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles24, (5 * mult).ToString(), new Vector2(608, 338), Color.Red);
            Game1.drawTool.spriteBatch.DrawString(pericles24, (5 * mult).ToString(), new Vector2(610, 340), Color.White);

            Game1.drawTool.spriteBatch.Draw(foodIcon, new Rectangle(510, 430, 80, 80), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles24, (7 * mult).ToString(), new Vector2(608, 438), Color.Red);
            Game1.drawTool.spriteBatch.DrawString(pericles24, (7 * mult).ToString(), new Vector2(610, 440), Color.White);
            
            // Each entry is centered on position.X in rows 18 pixels apart starting at y 500; the
            // blank entry 0 takes the first row.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                entryPosition.X = position.X - pericles.MeasureString(menuEntries[i]).X / 2;
                entryPosition.Y = 500  + i * 18;
                Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], entryPosition, Color.White);

                // The highlighted entry is redrawn in yellow over its white copy at the same spot,
                // since the added offsets are zero.
                if (i == whichEntry)
                {
                    entryPosition.X += 0;
                    entryPosition.Y += 0;
                    Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], entryPosition, Color.Yellow);
                }
            }
            base.Draw(gameTime);
        }
    }
}
