/*
 * Pop-up that announces a newly unlocked piece of gear. It builds a 7 by 2 grid of gear entries,
 * each with a name, three description lines and locked and unlocked images. Draw scans the grid
 * for the entry whose Name equals CurrentGameInfo.JustUnlockedGear and shows its unlocked image
 * and text between a fixed title and footer. Update counts updates since the pop-up opened. After
 * 30 updates a new A press clears CurrentGameInfo.PopUpState and resets the count.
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
    class UnlockedGear : PopUpScreen
    {
        #region Declaration Section
        /// <summary>
        /// Counts updates while shown; it gates the A press and goes back to 0 on close, so each
        /// showing waits again.
        /// </summary>
        int updates = 0;
        /// <summary>
        /// Indexed [column, row]: seven columns across two rows, fourteen entries in all, every one
        /// filled in LoadContent.
        /// </summary>
        AchievementGear[,] GearArray = new AchievementGear[7,2];
        AchievementGear currentGearSelection = new AchievementGear();
        #endregion
        
        /// <summary>
        /// Building the screen also builds the gear grid, since LoadContent runs here.
        /// </summary>
        public UnlockedGear()
        {
            LoadContent();
        }

        // Load the Content
        public override void LoadContent()
        {
            #region Pistol
            // Column 0, row 0. Every entry follows the same pattern: Name must match
            // CurrentGameInfo.JustUnlockedGear exactly to be shown, and the three description
            // strings become the three centred lines Draw writes at y 400, 420 and 440.
            GearArray[0, 0] = new AchievementGear();
            GearArray[0, 0].Name = "Desert Eagle";
            GearArray[0, 0].Description1 = "The .45 Caliber Desert Eagle";
            GearArray[0, 0].Description2 = "is useable when hunting terrorists, or";
            GearArray[0, 0].Description3 = "when the neighbor's dog gets too annoying.";
            GearArray[0, 0].LockedImage = pistolLocked;
            GearArray[0, 0].UnlockedImage = pistolUnlocked;
            #endregion

            #region Phone
            // Column 1, row 0; the text says this gear speeds up the President's deals.
            GearArray[1, 0] = new AchievementGear();
            GearArray[1, 0].Name = "Smart Phone";
            GearArray[1, 0].Description1 = "The Smart Phone is smart.  It";
            GearArray[1, 0].Description2 = "will allow the President to make deals";
            GearArray[1, 0].Description3 = "at a much faster rate.";
            GearArray[1, 0].LockedImage = phoneLocked;
            GearArray[1, 0].UnlockedImage = phoneUnlocked;
            #endregion
            
            #region Adamantium
            // Column 2, row 0; the text covers extra chopper armour and cheaper aid to countries.
            GearArray[2, 0] = new AchievementGear();
            GearArray[2, 0].Name = "Adamantiumite";
            GearArray[2, 0].Description1 = "Adamantiumite is a very rare metal.";
            GearArray[2, 0].Description2 = "It gives your chopper more armor against terrorists,";
            GearArray[2, 0].Description3 = "and reduces the cost of sending help to countries.";
            GearArray[2, 0].LockedImage = adamanLocked;
            GearArray[2, 0].UnlockedImage = adamanUnlocked;
            #endregion

            #region Metal Star
            // Column 3, row 0; the text says the World's Anger reacts more slowly.
            GearArray[3, 0] = new AchievementGear();
            GearArray[3, 0].Name = "Nobel Peace Prize";
            GearArray[3, 0].Description1 = "This award stands by itself when it";
            GearArray[3, 0].Description2 = "comes to facists pretending they did something nice.";
            GearArray[3, 0].Description3 = "The World's Anger at you will be slower to react.";
            GearArray[3, 0].LockedImage = nobelLocked;
            GearArray[3, 0].UnlockedImage = nobelUnlocked;
            #endregion

            #region Sword
            // Column 4, row 0; the text covers stronger threats and cutting down terrorists.
            GearArray[4, 0] = new AchievementGear();
            GearArray[4, 0].Name = "Sword of Zombonia";
            GearArray[4, 0].Description1 = "Ancient and deadly, the sword will make";
            GearArray[4, 0].Description2 = "John's threats more...potent.  It can also be";
            GearArray[4, 0].Description3 = "used to cut down terrorists.";
            GearArray[4, 0].LockedImage = swordLocked;
            GearArray[4, 0].UnlockedImage = swordUnlocked;
            #endregion
            
            #region Eagle Belt
            // Column 5, row 0; the text says John's weapons become more effective against
            // terrorists.
            GearArray[5, 0] = new AchievementGear();
            GearArray[5, 0].Name = "Ammo Belt";
            GearArray[5, 0].Description1 = "Carrying around an ammo belt is";
            GearArray[5, 0].Description2 = "a must during war-time.  When hunting";
            GearArray[5, 0].Description3 = "terrorists, John's weapons will be more effective.";
            GearArray[5, 0].LockedImage = ammoLocked;
            GearArray[5, 0].UnlockedImage = ammoUnlocked;
            #endregion

            #region Glasses
            // Column 6, the last of row 0; the text says John's schmoozing becomes more effective.
            GearArray[6, 0] = new AchievementGear();
            GearArray[6, 0].Name = "Aviators";
            GearArray[6, 0].Description1 = "Guys in choppers need Aviators, because";
            GearArray[6, 0].Description2 = "they need to Aviate...obviously.  John's";
            GearArray[6, 0].Description3 = "schmoozing will be more effective.  Poker Face.";
            GearArray[6, 0].LockedImage = glassesLocked;
            GearArray[6, 0].UnlockedImage = glassesUnlocked;
            #endregion

            #region Girl
            // Row 1 starts again at column 0; the text says countries love America more.
            GearArray[0, 1] = new AchievementGear();
            GearArray[0, 1].Name = "Cute Little Girl";
            GearArray[0, 1].Description1 = "President John America turns no orphan aside!";
            GearArray[0, 1].Description2 = "She is cute, adorable, and smiley.  Her mere";
            GearArray[0, 1].Description3 = "presence forces countries to love America more.";
            GearArray[0, 1].LockedImage = girlLocked;
            GearArray[0, 1].UnlockedImage = girlUnlocked;
            #endregion
            
            #region Weapons
            // Column 1, row 1; this has the longest name in the grid, and Draw still centres it by
            // measuring the string.
            GearArray[1, 1] = new AchievementGear();
            GearArray[1, 1].Name = "Super XL Chopper Weaponry Package";
            GearArray[1, 1].Description1 = "What else could a combat chopper need besides";
            GearArray[1, 1].Description2 = "a Mini Gun and lots of bombs?  Nothing, that's what.";
            GearArray[1, 1].Description3 = "Allows John to engage the Terrorist Threat personally.";
            GearArray[1, 1].LockedImage = weaponsLocked;
            GearArray[1, 1].UnlockedImage = weaponsUnlocked;
            #endregion
            
            #region Cigar
            // Column 2, row 1; the text says invasions may generate more goods.
            GearArray[2, 1] = new AchievementGear();
            GearArray[2, 1].Name = "Victory Cigar";
            GearArray[2, 1].Description1 = "Smoke 'em if you got 'em.";
            GearArray[2, 1].Description2 = "John's invasions of other countries will";
            GearArray[2, 1].Description3 = "have the potential to generate more goods.";
            GearArray[2, 1].LockedImage = cigarLocked;
            GearArray[2, 1].UnlockedImage = cigarUnlocked;
            #endregion
            
            #region Headset
            // Column 3, row 1; the name contains a tilde, which is part of the string
            // JustUnlockedGear must equal.
            GearArray[3, 1] = new AchievementGear();
            GearArray[3, 1].Name = "Telemarketer Headset";
            GearArray[3, 1].Description1 = "Using the powers of tele~marketing,";
            GearArray[3, 1].Description2 = "John is able to push countries' supply and";
            GearArray[3, 1].Description3 = "demand perceptions in America's favor.";
            GearArray[3, 1].LockedImage = headsetLocked;
            GearArray[3, 1].UnlockedImage = headsetUnlocked;
            #endregion
            
            #region Jet
            // Column 4, row 1; the text wonders whether a jet engine makes the chopper faster.
            GearArray[4, 1] = new AchievementGear();
            GearArray[4, 1].Name = "Rocket Jet Booster";
            GearArray[4, 1].Description1 = "Does attaching a Jet Engine to a helecopter";
            GearArray[4, 1].Description2 = "make it go faster?  President John America";
            GearArray[4, 1].Description3 = "is damn well gonna find out!";
            GearArray[4, 1].LockedImage = jetLocked;
            GearArray[4, 1].UnlockedImage = jetUnlocked;
            #endregion
            
            #region Boots
            // Column 5, row 1; the text says America can be upgraded to its maximum level.
            GearArray[5, 1] = new AchievementGear();
            GearArray[5, 1].Name = "Crocodile Skin Boots";
            GearArray[5, 1].Description1 = "Nothing says 'Elite' like a pair of";
            GearArray[5, 1].Description2 = "Croc Skin boots and blue jeans.  John will";
            GearArray[5, 1].Description3 = "be able to upgrade America to its maximum level.";
            GearArray[5, 1].LockedImage = bootsLocked;
            GearArray[5, 1].UnlockedImage = bootsUnlocked;
            #endregion
            
            #region Navigation
            // Column 6, the last of row 1, completing the grid; its name also contains a tilde.
            GearArray[6, 1] = new AchievementGear();
            GearArray[6, 1].Name = "Hi~Tek Navigation System";
            GearArray[6, 1].Description1 = "The HTNS serves 3 purposes: First, it looks awesome.";
            GearArray[6, 1].Description2 = "Second, your delivery planes will deliver faster.";
            GearArray[6, 1].Description3 = "Third, John will be able to instantly engage terrorists.";
            GearArray[6, 1].LockedImage = navLocked;
            GearArray[6, 1].UnlockedImage = navUnlocked;
            #endregion

            // Points the selection at the first entry once the grid is filled.
            currentGearSelection = GearArray[0, 0];

            base.LoadContent();
        }

        /// <summary>
        /// The base update runs first, then the count rises, so the first update of a showing
        /// counts as 1.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);
            updates += 1;

            // Return to game
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A) && updates >= 30)
            {
                // Clearing PopUpState hands control back to the game, and zeroing the count means
                // the next pop-up again ignores A for its first 30 updates.
                CurrentGameInfo.PopUpState = false;
                updates = 0;
            }

        }

        public override void Draw(GameTime gameTime)
        {
            // The slab is centred horizontally and stretched to 600 pixels tall from y 60,
            // covering y 60 to 660.
            Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle((1280 / 2) - (metalSlab.Width / 2), 60, metalSlab.Width, 600), Color.White);
            // Two trophies are centred on x 450 and x 830; this left one is flipped horizontally
            // so the pair mirror each other.
            Game1.drawTool.spriteBatch.Draw(trophyIcon, new Rectangle((450 - (trophyIcon.Width / 2)), 100, trophyIcon.Width, trophyIcon.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.FlipHorizontally, 1f);
            Game1.drawTool.spriteBatch.Draw(trophyIcon, new Rectangle((830 - (trophyIcon.Width / 2)), 100, trophyIcon.Width, trophyIcon.Height), Color.White);

            #region Title
            // Text is centred by subtracting half its measured width from 640. A heading 200 wide
            // puts the black shadow at 638 - 100 = 538 and y 103, with gold and dark goldenrod
            // copies layered over it.
            Game1.drawTool.spriteBatch.DrawString(pericles24, "New Gear!", new Vector2(((1280 / 2) - 2) - (pericles24.MeasureString("New Gear!").X) / 2, 103), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "New Gear!", new Vector2(((1280 / 2) + 1) - (pericles24.MeasureString("New Gear!").X) / 2, 106), Color.Gold);
            Game1.drawTool.spriteBatch.DrawString(pericles24, "New Gear!", new Vector2(((1280 / 2) + 0) - (pericles24.MeasureString("New Gear!").X) / 2, 105), Color.DarkGoldenrod);
            // Smaller subheading with the same centring; the black copy sits 2 pixels up and left
            // of the white one as a shadow.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "You have unlocked...", new Vector2(((1280 / 2) - 2) - (periclesMedium.MeasureString("You have unlocked...").X) / 2, 148), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "You have unlocked...", new Vector2(((1280 / 2) + 0) - (periclesMedium.MeasureString("You have unlocked...").X) / 2, 150), Color.White);
            #endregion

            // Every cell is checked; if no name matches JustUnlockedGear, only the slab, headings
            // and footer appear.
            for (int i = 0; i <= 6; i++)
            {
                for (int j = 0; j <= 1; j++)
                {
                    // Names in the grid are all different, so at most one entry's details are
                    // drawn.
                    if (GearArray[i, j].Name == CurrentGameInfo.JustUnlockedGear)
                    {
                        #region Gear Info
                        // Draw image of gear unlocked
                        Game1.drawTool.spriteBatch.Draw(GearArray[i, j].UnlockedImage, new Rectangle((1280 / 2) - (200 / 2), 180, 200, 200), Color.White);

                        // Draw Achievement Title
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i, j].Name, new Vector2(((1280 / 2) - 2) - (periclesMedium.MeasureString(GearArray[i, j].Name)).X / 2, 378), Color.Black);
                        // The 200 by 200 image spans y 180 to 380, so the name starts right below
                        // it at y 380.
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i, j].Name, new Vector2(((1280 / 2) + 0) - (periclesMedium.MeasureString(GearArray[i, j].Name)).X / 2, 380), Color.Gold);

                        // Draw Description across three lines
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i,j].Description1, new Vector2(((1280 / 2) - 2) - (periclesMedium.MeasureString(GearArray[i, j].Description1)).X / 2, 398), Color.Black);
                        // Each description line pairs a black shadow 2 pixels up-left with white
                        // text, 20 pixels below the previous line.
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i,j].Description1, new Vector2(((1280 / 2) + 0) - (periclesMedium.MeasureString(GearArray[i, j].Description1)).X / 2, 400), Color.White);
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i,j].Description2, new Vector2(((1280 / 2) - 2) - (periclesMedium.MeasureString(GearArray[i, j].Description2)).X / 2, 418), Color.Black);
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i,j].Description2, new Vector2(((1280 / 2) + 0) - (periclesMedium.MeasureString(GearArray[i, j].Description2)).X / 2, 420), Color.White);
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i,j].Description3, new Vector2(((1280 / 2) - 2) - (periclesMedium.MeasureString(GearArray[i, j].Description3)).X / 2, 438), Color.Black);
                        Game1.drawTool.spriteBatch.DrawString(periclesMedium, GearArray[i,j].Description3, new Vector2(((1280 / 2) + 0) - (periclesMedium.MeasureString(GearArray[i, j].Description3)).X / 2, 440), Color.White);
                        #endregion
                    }
                }
            }


            // Footer lines are drawn whether or not a gear matched, using the same
            // shadow-then-colour layering.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "For America!!!", new Vector2(((1280 / 2) - 2) - (periclesMedium.MeasureString("For America!!!")).X / 2, 478), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "For America!!!", new Vector2(((1280 / 2) + 0) - (periclesMedium.MeasureString("For America!!!")).X / 2, 480), Color.White);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue...", new Vector2(((1280 / 2) -2) - (periclesMedium.MeasureString("Press A to continue...")).X / 2, 558), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Press A to continue...", new Vector2(((1280 / 2) + 0) - (periclesMedium.MeasureString("Press A to continue...")).X / 2, 560), Color.WhiteSmoke);

            // Base drawing runs last, after all of this screen's own elements.
            base.Draw(gameTime);
        }
    }
}
