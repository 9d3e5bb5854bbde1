/*
 * A pop-up of national figures. Each Update turns CurrentGameInfo.Rank into budget, food, product
 * and oil labels, counts the unlocked items, and closes the pop-up on a new B press by clearing
 * CurrentGameInfo.PopUpState. Draw only renders those strings, so it shows whatever the latest
 * Update computed. The layout uses fixed pixel positions around a background that spans x 190 to
 * 1090, centred on x 640.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace SaveAmerica
{
    class AmericaStats : PopUpScreen
    {
        /// <summary>
        /// Label texts that Update fills in and Draw reads.
        /// </summary>
        private string budget;
        private string food;
        private string product;
        private string oil;
        private string achieves;

        /// <summary>
        /// Red for the two losing ranks, green for the others.
        /// </summary>
        private Color budgetColor;

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // Only ranks -2 to 2 are handled. Any other rank leaves the labels from the previous
            // update in place, or leaves them unset if no handled rank has been seen yet.
            switch (CurrentGameInfo.Rank)
            {
                case -2:
                    budget = "LOSING $$$";
                    budgetColor = Color.Red;
                    food = "+ 1";
                    product = "0";
                    oil = "Nada";
                    break;
                case -1:
                    budget = "Losing $";
                    budgetColor = Color.Red;
                    food = "+ 1";
                    product = "0";
                    oil = "Nada.";
                    break;
                case 0:
                    budget = "+ $1 Dollar";
                    budgetColor = Color.Green;
                    food = "+ 2";
                    product = "+ 1";
                    oil = "Nada";
                    break;
                case 1:
                    budget = "+ $999";
                    budgetColor = Color.Green;
                    food = "+ 2";
                    product = "+ 2";
                    oil = "Nada";
                    break;
                case 2:
                    budget = "+ $1,998";
                    budgetColor = Color.Green;
                    food = "+ 2";
                    product = "+ 2";
                    oil = "+ 1";
                    break;
            }

            // Counts the 14 unlock flags one at a time. Adding a flag means adding a line here and
            // changing the total in the label below.
            int unlockedCount = 0;
            if (CurrentGameInfo.AdamanUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.AmmoUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.BootsUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.CigarUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.GirlUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.GlassesUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.HeadsetUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.JetUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.NavUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.NobelUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.PhoneUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.PistolUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.SwordUnlocked) { unlockedCount++; }
            if (CurrentGameInfo.WeaponsUnlocked) { unlockedCount++; }

            achieves = unlockedCount.ToString() + " / 14";

            // Reads only the current player's pad. The labels have already been refreshed for this
            // frame before this check runs.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.B))
            {
                CurrentGameInfo.PopUpState = false;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(190 , 30, 900, 660),Color.White);
            // The title is drawn five times to build a layered outline: translucent black shadows
            // at -3 and +3, dark blue at -2, dark red at +2, then white on top. Each x subtracts
            // half the measured width so the text is centred near 640.
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "United States of America", new Vector2(637 - periclesLarge.MeasureString("United States of America").X / 2, 117), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "United States of America", new Vector2(638 - periclesLarge.MeasureString("United States of America").X / 2, 118), Color.DarkBlue);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "United States of America", new Vector2(643 - periclesLarge.MeasureString("United States of America").X / 2, 123), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "United States of America", new Vector2(642 - periclesLarge.MeasureString("United States of America").X / 2, 122), Color.DarkRed);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "United States of America", new Vector2(640 - periclesLarge.MeasureString("United States of America").X / 2, 120), Color.White);

            // Each icon is drawn first in translucent black, 2 pixels up and left, as a drop
            // shadow, then in white. The 80-pixel money icon at x 400 is centred on 440, the same
            // column as its label.
            Game1.drawTool.spriteBatch.Draw(moneyIcon, new Rectangle(398, 248, 80, 80), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(moneyIcon, new Rectangle(400, 250, 80, 80), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles24, budget, new Vector2(440 - pericles24.MeasureString(budget).X / 2, 330), budgetColor);

            Game1.drawTool.spriteBatch.Draw(foodIcon, new Rectangle(808, 248, 60, 60), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(foodIcon, new Rectangle(810, 250, 60, 60), Color.White);
            // The 60-pixel food icon at x 810 is centred on 840, and the label is centred on that
            // column below it.
            Game1.drawTool.spriteBatch.DrawString(pericles24, food, new Vector2(840 - pericles24.MeasureString(food).X / 2, 330), Color.White);

            Game1.drawTool.spriteBatch.Draw(productIcon, new Rectangle(408, 398, 60, 60), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(productIcon, new Rectangle(410, 400, 60, 60), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles24, product, new Vector2(440 - pericles24.MeasureString(product).X / 2, 480), Color.White);

            Game1.drawTool.spriteBatch.Draw(oilIcon, new Rectangle(808, 398, 60, 60), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(oilIcon, new Rectangle(810, 400, 60, 60), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles24, oil, new Vector2(840 - pericles24.MeasureString(oil).X / 2, 480), Color.White);

            Game1.drawTool.spriteBatch.Draw(trophyIcon, new Rectangle(608, 473, 60, 60), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(trophyIcon, new Rectangle(610, 475, 60, 60), Color.White);
            // The unlock count is drawn black at -2, gold at +1, then dark goldenrod at the
            // centre, all centred near x 640 below the trophy.
            Game1.drawTool.spriteBatch.DrawString(pericles24, "Unlocked: "+ achieves, new Vector2(638 - pericles24.MeasureString("Unlocked: " + achieves).X / 2, 538), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "Unlocked: " + achieves, new Vector2(641 - pericles24.MeasureString("Unlocked: " + achieves).X / 2, 541), Color.Gold);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "Unlocked: " + achieves, new Vector2(640 - pericles24.MeasureString("Unlocked: " + achieves).X / 2, 540), Color.DarkGoldenrod);

            // The base pop-up is drawn after this screen's own content.
            base.Draw(gameTime);
        }
    }
}
