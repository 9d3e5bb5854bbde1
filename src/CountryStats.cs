/*
 * Shows a popup card for the country held in CurrentGameInfo.country: its trade prices, a leader
 * portrait, and one of two lower panels that the player flips between with left or right.
 * LoadContent fills the population and grade texture arrays once. Update picks the gear and leader
 * textures on the popup's first update only. It recomputes the fear and love marker offsets and
 * the grade index on every update, and closes the popup on B. Draw only reads the fields Update
 * sets, so until SetGearImage runs it shows the defaults assigned in LoadContent.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace SaveAmerica
{
    class CountryStats : PopUpScreen
    {
        /// <summary>
        /// Holds either the locked or the unlocked gear texture for the current country's
        /// achievement; SetGearImage replaces the pistol-locked default.
        /// </summary>
        Texture2D achievementGear;
        /// <summary>
        /// Leader portrait drawn under both panels; it stays LeaderChina until SetGearImage matches
        /// the country name.
        /// </summary>
        Texture2D WorldLeader;

        /// <summary>
        /// Five population icons, drawn in rotation starting at the country's populationStarter
        /// index.
        /// </summary>
        Texture2D[] populationIcons = new Texture2D[5];
        /// <summary>
        /// Grade textures ordered from worst to best, F at index 0 up to A at index 4, so standing
        /// can index this array directly.
        /// </summary>
        Texture2D[] letters = new Texture2D[5];

        /// <summary>
        /// Horizontal pixel offsets of the heart and skull markers from x 805 on their meters,
        /// recomputed each update by SetFearLove.
        /// </summary>
        float heartLocMod = 0;
        float skullLocMod = 0;

        /// <summary>
        /// Index into letters, 0 to 4, derived from WorldAngerMultiplier in SetFearLove.
        /// </summary>
        int standing=0;

        /// <summary>
        /// True shows the population, standing and fear/love panel; false shows the achievement
        /// panel.
        /// </summary>
        bool lookAtStats = true;

        public CountryStats()
        {
            // An empty list, so the base screen gets no menu entries for this popup.
            menuEntries = new List<string>();
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // LeaderChina and pistolLocked are inherited fields read right after the base load;
            // they act as defaults until the first Update calls SetGearImage.
            WorldLeader = LeaderChina;
            achievementGear = pistolLocked;


            // Asset names are numbered 1 to 5 but stored at indexes 0 to 4.
            populationIcons[0] = Game1.Loader.Content.Load<Texture2D>("Icons/populationIcon1");
            populationIcons[1] = Game1.Loader.Content.Load<Texture2D>("Icons/populationIcon2");
            populationIcons[2] = Game1.Loader.Content.Load<Texture2D>("Icons/populationIcon3");
            populationIcons[3] = Game1.Loader.Content.Load<Texture2D>("Icons/populationIcon4");
            populationIcons[4] = Game1.Loader.Content.Load<Texture2D>("Icons/populationIcon5");

            // Loaded in reverse grade order so that a higher standing index means a better letter.
            letters[0] = Game1.Loader.Content.Load<Texture2D>("Icons/F");
            letters[1] = Game1.Loader.Content.Load<Texture2D>("Icons/D");
            letters[2] = Game1.Loader.Content.Load<Texture2D>("Icons/C");
            letters[3] = Game1.Loader.Content.Load<Texture2D>("Icons/B");
            letters[4] = Game1.Loader.Content.Load<Texture2D>("Icons/A");
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The gear and leader are chosen only here, so an achievement that unlocks while the
            // popup is open keeps the image picked on entry.
            if (CurrentGameInfo.UpdatesSincePopUp == 0) //First update we want to do this.
                SetGearImage();

            // Runs on every update, so meter positions and the grade follow live changes to the
            // country's values.
            SetFearLove();

            // B closes the popup by clearing the shared PopUpState flag; the rest of this update
            // still runs.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.B))
            {
                CurrentGameInfo.PopUpState = false;
            }

            // With only two panels, either direction simply flips between them, and a whoosh plays
            // on each flip.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsLeft() || Game1.Input[CurrentGameInfo.PlayerIndex].IsRight())
            {
                if (lookAtStats)
                    lookAtStats = false;
                else
                    lookAtStats = true;
                AudioManager.PlayCue("Menu Whoosh");
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Everything uses absolute pixel coordinates on a 1000 by 660 background at (140, 30);
            // text is centered by subtracting half its measured width from a center x.
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(140, 30, 1000, 660), Color.White);

            // The name is drawn in black 3 px up-left and 3 px down-right of center, then in white
            // on top, giving a dark edge on both sides.
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, CurrentGameInfo.country.Name, new Vector2(637 - (periclesLarge.MeasureString(CurrentGameInfo.country.Name).X / 2), 117), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, CurrentGameInfo.country.Name, new Vector2(643 - (periclesLarge.MeasureString(CurrentGameInfo.country.Name).X / 2), 123), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, CurrentGameInfo.country.Name, new Vector2(640 - (periclesLarge.MeasureString(CurrentGameInfo.country.Name).X / 2), 120), Color.White);

            // The two slabs hold the price columns, centered on x 450 and x 830, which match the
            // text centers below.
            Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(300, 180, 300, 230), Color.White);
            Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(680, 180, 300, 230), Color.White);

            // Headers and prices draw a dark copy, then a bright copy 1 px down-right, as a drop
            // shadow.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Buy Their Goods", new Vector2(450 - (periclesMedium.MeasureString("Buy Their Goods").X / 2), 196), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Buy Their Goods", new Vector2(451 - (periclesMedium.MeasureString("Buy Their Goods").X / 2), 197), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Sell Your Goods", new Vector2(830 - (periclesMedium.MeasureString("Sell Your Goods").X / 2), 196), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Sell Your Goods", new Vector2(831 - (periclesMedium.MeasureString("Sell Your Goods").X / 2), 197), Color.White);

            // The left column, under Buy Their Goods, shows the country's Sell values in red; the
            // rows are oil, product and food at y 230, 282 and 337, lining up with the icons drawn
            // between the columns.
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.SellOil, new Vector2(450 - (pericles24.MeasureString("$" + CurrentGameInfo.country.SellOil).X / 2), 230), Color.DarkRed);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.SellProduct, new Vector2(450 - (pericles24.MeasureString("$" + CurrentGameInfo.country.SellProduct).X / 2), 282), Color.DarkRed);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.SellFood, new Vector2(450 - (pericles24.MeasureString("$" + CurrentGameInfo.country.SellFood).X / 2), 337), Color.DarkRed);

            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.SellOil, new Vector2(451 - (pericles24.MeasureString("$" + CurrentGameInfo.country.SellOil).X / 2), 231), Color.Red);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.SellProduct, new Vector2(451 - (pericles24.MeasureString("$" + CurrentGameInfo.country.SellProduct).X / 2), 283), Color.Red);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.SellFood, new Vector2(451 - (pericles24.MeasureString("$" + CurrentGameInfo.country.SellFood).X / 2), 338), Color.Red);

            // The right column shows the country's Buy values in green, in the same row order.
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.BuyOil, new Vector2(830 - (pericles24.MeasureString("$" + CurrentGameInfo.country.BuyOil).X / 2), 230), Color.DarkGreen);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.BuyProduct, new Vector2(830 - (pericles24.MeasureString("$" + CurrentGameInfo.country.BuyProduct).X / 2), 282), Color.DarkGreen);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.BuyFood, new Vector2(830 - (pericles24.MeasureString("$" + CurrentGameInfo.country.BuyFood).X / 2), 337), Color.DarkGreen);

            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.BuyOil, new Vector2(831 - (pericles24.MeasureString("$" + CurrentGameInfo.country.BuyOil).X / 2), 231), Color.Green);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.BuyProduct, new Vector2(831 - (pericles24.MeasureString("$" + CurrentGameInfo.country.BuyProduct).X / 2), 283), Color.Green);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + CurrentGameInfo.country.BuyFood, new Vector2(831 - (pericles24.MeasureString("$" + CurrentGameInfo.country.BuyFood).X / 2), 338), Color.Green);

            // Each resource icon gets a translucent black copy 2 px up-left as its shadow; the
            // icons sit between the two slabs at x 610.
            Game1.drawTool.spriteBatch.Draw(oilIcon, new Rectangle(608, 221, 55, 55), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(oilIcon, new Rectangle(610, 223, 55, 55), Color.White);

            Game1.drawTool.spriteBatch.Draw(productIcon, new Rectangle(608, 271, 55, 55), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(productIcon, new Rectangle(610, 273, 55, 55), Color.White);

            Game1.drawTool.spriteBatch.Draw(foodIcon, new Rectangle(608, 321, 55, 55), new Color(0, 0, 0, 120));
            Game1.drawTool.spriteBatch.Draw(foodIcon, new Rectangle(610, 323, 55, 55), Color.White);

            if (lookAtStats)
            {
                // Both meters use the fearMeter texture; the marker's x is 805 plus the
                // SetFearLove offset, so an offset of 0 centers the 50 px marker on the meter at x
                // 830.
                Game1.drawTool.spriteBatch.Draw(fearMeter, new Rectangle(730, 435, 200, 74), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles, "~ Fears America +", new Vector2(828 - (pericles.MeasureString("~ Fears America +").X / 2), 413), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "~ Fears America +", new Vector2(830 - (pericles.MeasureString("~ Fears America +").X / 2), 415), Color.White);
                Game1.drawTool.spriteBatch.Draw(skull, new Rectangle(805 + (int)skullLocMod, 445, 50, 50), Color.White);

                Game1.drawTool.spriteBatch.Draw(fearMeter, new Rectangle(730, 535, 200, 74), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles, "~ Loves America +", new Vector2(828 - (pericles.MeasureString("~ Loves America +").X / 2), 513), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "~ Loves America +", new Vector2(830 - (pericles.MeasureString("~ Loves America +").X / 2), 515), Color.White);
                Game1.drawTool.spriteBatch.Draw(heart, new Rectangle(805 + (int)heartLocMod, 545, 50, 50), Color.White);

                Game1.drawTool.spriteBatch.DrawString(pericles, "Population", new Vector2(448 - (pericles.MeasureString("Population").X / 2), 413), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Population", new Vector2(450 - (pericles.MeasureString("Population").X / 2), 415), Color.White);

                // Icons cycle through the five textures starting at populationStarter and wrap
                // from 4 back to 0, so populationStarter must be 0 to 4. The row is centered on x
                // 450: for Population 3 the left edges are 375, 415 and 455, and with 70 px icons
                // on a 40 px step the row spans 375 to 525.
                int starter = CurrentGameInfo.country.populationStarter;
                for (int i = 0; i < CurrentGameInfo.country.Population; i++)
                {
                    Game1.drawTool.spriteBatch.Draw(populationIcons[starter], new Rectangle(450 - (CurrentGameInfo.country.Population * 20) + (i * 40) - 15, 440, 70, 70), Color.White);
                    starter++;
                    if (starter == 5) starter = 0;
                }

                Game1.drawTool.spriteBatch.DrawString(pericles, "World Standing", new Vector2(448 - (pericles.MeasureString("World Standing").X / 2), 513), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "World Standing", new Vector2(450 - (pericles.MeasureString("World Standing").X / 2), 515), Color.White);
                // The grade letter is drawn at its native size, centered on x 450.
                Game1.drawTool.spriteBatch.Draw(letters[standing], new Rectangle(450 - letters[standing].Width / 2, 550, letters[standing].Width, letters[standing].Height), Color.White);
            }
            else
            {
                // The achievement name is drawn as black and gold offset copies under a dark
                // goldenrod top layer.
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.country.achievementName, new Vector2(738 - (periclesMedium.MeasureString(CurrentGameInfo.country.achievementName).X / 2), 468), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.country.achievementName, new Vector2(741 - (periclesMedium.MeasureString(CurrentGameInfo.country.achievementName).X / 2), 471), Color.Gold);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, CurrentGameInfo.country.achievementName, new Vector2(740 - (periclesMedium.MeasureString(CurrentGameInfo.country.achievementName).X / 2), 470), Color.DarkGoldenrod);
                Game1.drawTool.spriteBatch.DrawString(pericles, CurrentGameInfo.country.achievementDescription, new Vector2(740 - (pericles.MeasureString(CurrentGameInfo.country.achievementDescription).X / 2), 520), Color.White);

                // The progress string is drawn exactly as the country holds it; no formatting
                // happens here.
                Game1.drawTool.spriteBatch.DrawString(pericles, CurrentGameInfo.country.achievementProgress, new Vector2(740 - (pericles.MeasureString(CurrentGameInfo.country.achievementProgress).X / 2), 560), Color.White);
                // The gear is the locked or unlocked texture chosen in SetGearImage; while the
                // achievement is not unlocked, a trophy icon is drawn over it.
                Game1.drawTool.spriteBatch.Draw(achievementGear, new Rectangle(310, 430, 150, 150), Color.White);
                if (!CurrentGameInfo.country.achievementUnlocked) Game1.drawTool.spriteBatch.Draw(trophyIcon, new Rectangle(342, 462, 75, 75), Color.White);
            }

            // Drawn under both panels at its native size, centered on x 1050.
            Game1.drawTool.spriteBatch.Draw(WorldLeader, new Rectangle(1050 - (WorldLeader.Width / 2), 150, WorldLeader.Width, WorldLeader.Height), Color.White);

            // The base draw comes after this screen's content, so anything it draws lands on top.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Maps the country name to its achievement gear pair and leader portrait, choosing the
        /// unlocked or locked texture from achievementUnlocked. Matching is by exact string. A name
        /// that is not listed leaves both fields as they were, which on a fresh screen means the
        /// pistol-locked gear and the China leader.
        /// </summary>
        public void SetGearImage()
        {
            switch (CurrentGameInfo.country.Name)
            {
                case "Canada":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = pistolUnlocked;
                    else
                        achievementGear = pistolLocked;
                    WorldLeader = LeaderCanada;
                    break;
                case "Mexico":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = phoneUnlocked;
                    else
                        achievementGear = phoneLocked;
                    WorldLeader = LeaderMexico;
                    break;
                case "South America":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = adamanUnlocked;
                    else
                        achievementGear = adamanLocked;
                    WorldLeader = LeaderSouthAmerica;
                    break;
                case "Europe":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = nobelUnlocked;
                    else
                        achievementGear = nobelLocked;
                    WorldLeader = LeaderEurope;
                    break;
                case "England":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = swordUnlocked;
                    else
                        achievementGear = swordLocked;
                    WorldLeader = LeaderEngland;
                    break;
                case "France":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = ammoUnlocked;
                    else
                        achievementGear = ammoLocked;
                    WorldLeader = LeaderFrance;
                    break;
                case "Middle East":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = glassesUnlocked;
                    else
                        achievementGear = glassesLocked;
                    WorldLeader = LeaderMiddleEast;
                    break;
                case "Africa":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = girlUnlocked;
                    else
                        achievementGear = girlLocked;
                    WorldLeader = LeaderAfrica;
                    break;
                case "Russia":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = weaponsUnlocked;
                    else
                        achievementGear = weaponsLocked;
                    WorldLeader = LeaderRussia;
                    break;
                // China's case sets the same leader that LoadContent uses as the default.
                case "China":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = cigarUnlocked;
                    else
                        achievementGear = cigarLocked;
                    WorldLeader = LeaderChina;
                    break;
                case "India":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = headsetUnlocked;
                    else
                        achievementGear = headsetLocked;
                    WorldLeader = LeaderIndia;
                    break;
                case "North Korea":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = jetUnlocked;
                    else
                        achievementGear = jetLocked;
                    WorldLeader = LeaderNorthKorea;
                    break;
                case "Australia":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = bootsUnlocked;
                    else
                        achievementGear = bootsLocked;
                    WorldLeader = LeaderAustralia;
                    break;
                case "Japan":
                    if (CurrentGameInfo.country.achievementUnlocked)
                        achievementGear = navUnlocked;
                    else
                        achievementGear = navLocked;
                    WorldLeader = LeaderJapan;
                    break;
            }
        }

        /// <summary>
        /// Turns the country's fear and like values into marker offsets and its
        /// WorldAngerMultiplier into a grade index.
        /// </summary>
        public void SetFearLove()
        {
            // The scale is 0.55 px per point: FearAmerica 100 moves the skull 55 px right to x
            // 860, and -100 moves it 55 px left to x 750.
            skullLocMod = 0.55f * CurrentGameInfo.country.FearAmerica;
            heartLocMod = 0.55f * CurrentGameInfo.country.LikeAmerica;

            // The bands are contiguous and half-open: below 0.6 gives F, 0.6 to under 0.9 gives D,
            // 0.9 to under 1.6 gives C, 1.6 to under 2.3 gives B, and 2.3 or more gives A. For
            // example, 1.0 gives standing 2, a C. A NaN value fails every test and leaves standing
            // unchanged.
            if (CurrentGameInfo.country.WorldAngerMultiplier < 0.6) standing = 0;
            if (CurrentGameInfo.country.WorldAngerMultiplier >= 0.6 && CurrentGameInfo.country.WorldAngerMultiplier < 0.9) standing = 1;
            if (CurrentGameInfo.country.WorldAngerMultiplier >= 0.9 && CurrentGameInfo.country.WorldAngerMultiplier < 1.6) standing = 2;
            if (CurrentGameInfo.country.WorldAngerMultiplier >= 1.6 && CurrentGameInfo.country.WorldAngerMultiplier < 2.3) standing = 3;
            if (CurrentGameInfo.country.WorldAngerMultiplier >= 2.3) standing = 4;
        }
    }
}
