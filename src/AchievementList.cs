/*
 * Shows a popup grid of fourteen unlockable gear items, seven columns by two rows, where the
 * player moves a cursor and switches unlocked items on or off. LoadContent fills GearArray with
 * fixed names, three description lines and locked/unlocked images for each slot. The first Update
 * after the screen opens copies the unlocked and enabled flags in from CurrentGameInfo. Later A
 * presses edit those flags, and backing out copies them all back. Draw renders the grid, a large
 * preview of the selected item, its text and its enabled label from that same array.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    public class AchievementList : PopUpScreen
    {
        //gear menu
        Texture2D SelectionBox;
        Texture2D AButton;
        /// <summary>
        /// Indexed as [column, row]: the first index is Selection.X from 0 to 6 and the second is
        /// Selection.Y, 0 or 1. The same slot pairs with fixed CurrentGameInfo flags in
        /// ReadUnlockedEnabledGear and WriteUnlockedEnabledGear.
        /// </summary>
        AchievementGear[,] GearArray = new AchievementGear[7,2];
        /// <summary>
        /// Holds the item under the cursor; Update reassigns it from GearArray every frame and Draw
        /// reads its name and description lines from it.
        /// </summary>
        AchievementGear currentGearSelection = new AchievementGear();
        /// <summary>
        /// Cursor position in grid cells, stored as floats and cast to int wherever it indexes
        /// GearArray or places a sprite.
        /// </summary>
        Vector2 Selection = new Vector2(0, 0);
        /// <summary>
        /// Set back to true when the player leaves, so the flags are reloaded from CurrentGameInfo
        /// before any input is handled the next time the popup runs.
        /// </summary>
        bool ReadGear = true; //to read whether or not gear is unlocked


        public AchievementList()
        {
            // Content is loaded once at construction, so every gear slot exists before Update or
            // Draw index into GearArray.
            LoadContent();
        }

        //loads the content
        public override void LoadContent()
        {
            // Runs first. The pistolLocked, phoneUnlocked and other image fields read below are
            // not declared in this class, so they are inherited members whose current references
            // are copied into the slots here.
            base.LoadContent();
            SelectionBox = Game1.Loader.Content.Load<Texture2D>("SelectionBox");
            AButton = Game1.Loader.Content.Load<Texture2D>("HUD/xboxControllerButtonA");
 
            // Row 0 is filled in columns 0 to 6, then row 1 below it; each description is split
            // over three strings because Draw centers each one on its own line.
            GearArray[0, 0] = new AchievementGear();
            GearArray[0, 0].Name = "Desert Eagle";
            GearArray[0, 0].Description1 = "The .45 Caliber Desert Eagle";
            GearArray[0, 0].Description2 = "is useable when hunting terrorists, or";
            GearArray[0, 0].Description3 = "when the neighbor's dog gets too annoying.";
            GearArray[0, 0].LockedImage = pistolLocked;
            GearArray[0, 0].UnlockedImage = pistolUnlocked;
            GearArray[1, 0] = new AchievementGear();
            GearArray[1, 0].Name = "Smart Phone";
            GearArray[1, 0].Description1 = "The Smart Phone is smart.  It";
            GearArray[1, 0].Description2 = "will allow the President to make deals";
            GearArray[1, 0].Description3 = "at a much faster rate.";
            GearArray[1, 0].LockedImage = phoneLocked;
            GearArray[1, 0].UnlockedImage = phoneUnlocked;
            GearArray[2, 0] = new AchievementGear();
            GearArray[2, 0].Name = "Adamantiumite";
            GearArray[2, 0].Description1 = "Adamantiumite is a very rare metal.";
            GearArray[2, 0].Description2 = "It gives your chopper more armor against terrorists,";
            GearArray[2, 0].Description3 = "and reduces the cost of sending help to countries.";
            GearArray[2, 0].LockedImage = adamanLocked;
            GearArray[2, 0].UnlockedImage = adamanUnlocked;
            GearArray[3, 0] = new AchievementGear();
            GearArray[3, 0].Name = "Nobel Peace Prize";
            GearArray[3, 0].Description1 = "This award stands by itself when it";
            GearArray[3, 0].Description2 = "comes to facists pretending they did something nice.";
            GearArray[3, 0].Description3 = "The World's Anger at you will be slower to react.";
            GearArray[3, 0].LockedImage = nobelLocked;
            GearArray[3, 0].UnlockedImage = nobelUnlocked;
            GearArray[4, 0] = new AchievementGear();
            GearArray[4, 0].Name = "Sword of Zombonia";
            GearArray[4, 0].Description1 = "Ancient and deadly, the sword will make";
            GearArray[4, 0].Description2 = "John's threats more...potent.  It can also be";
            GearArray[4, 0].Description3 = "used to cut down terrorists.";
            GearArray[4, 0].LockedImage = swordLocked;
            GearArray[4, 0].UnlockedImage = swordUnlocked;
            GearArray[5, 0] = new AchievementGear();
            GearArray[5, 0].Name = "Ammo Belt";
            GearArray[5, 0].Description1 = "Carrying around an ammo belt is";
            GearArray[5, 0].Description2 = "a must during war-time.  When hunting";
            GearArray[5, 0].Description3 = "terrorists, John's weapons will be more effective.";
            GearArray[5, 0].LockedImage = ammoLocked;
            GearArray[5, 0].UnlockedImage = ammoUnlocked;
            GearArray[6, 0] = new AchievementGear();
            GearArray[6, 0].Name = "Aviators";
            GearArray[6, 0].Description1 = "Guys in choppers need Aviators, because";
            GearArray[6, 0].Description2 = "they need to Aviate...obviously.  John's";
            GearArray[6, 0].Description3 = "schmoozing will be more effective.  Poker Face.";
            GearArray[6, 0].LockedImage = glassesLocked;
            GearArray[6, 0].UnlockedImage = glassesUnlocked;
            // Row 1 starts here, again at column 0.
            GearArray[0, 1] = new AchievementGear();
            GearArray[0, 1].Name = "Cute Little Girl";
            GearArray[0, 1].Description1 = "President John America turns no orphan aside!";
            GearArray[0, 1].Description2 = "She is cute, adorable, and smiley.  Her mere";
            GearArray[0, 1].Description3 = "presence forces countries to love America more.";
            GearArray[0, 1].LockedImage = girlLocked;
            GearArray[0, 1].UnlockedImage = girlUnlocked;
            GearArray[1, 1] = new AchievementGear();
            GearArray[1, 1].Name = "Super XL Chopper Weaponry Package";
            GearArray[1, 1].Description1 = "What else could a combat chopper need besides";
            GearArray[1, 1].Description2 = "a Mini Gun and lots of bombs?  Nothing, that's what.";
            GearArray[1, 1].Description3 = "Allows John to engage the Terrorist Threat personally.";
            GearArray[1, 1].LockedImage = weaponsLocked;
            GearArray[1, 1].UnlockedImage = weaponsUnlocked;
            GearArray[2, 1] = new AchievementGear();
            GearArray[2, 1].Name = "Victory Cigar";
            GearArray[2, 1].Description1 = "Smoke 'em if you got 'em.";
            GearArray[2, 1].Description2 = "John's invasions of other countries will";
            GearArray[2, 1].Description3 = "have the potential to generate more goods.";
            GearArray[2, 1].LockedImage = cigarLocked;
            GearArray[2, 1].UnlockedImage = cigarUnlocked;
            GearArray[3, 1] = new AchievementGear();
            GearArray[3, 1].Name = "Telemarketer Headset";
            GearArray[3, 1].Description1 = "Using the powers of tele~marketing,";
            GearArray[3, 1].Description2 = "John is able to push countries' supply and";
            GearArray[3, 1].Description3 = "demand perceptions in America's favor.";
            GearArray[3, 1].LockedImage = headsetLocked;
            GearArray[3, 1].UnlockedImage = headsetUnlocked;
            GearArray[4, 1] = new AchievementGear();
            GearArray[4, 1].Name = "Rocket Jet Booster";
            GearArray[4, 1].Description1 = "Does attaching a Jet Engine to a helecopter";
            GearArray[4, 1].Description2 = "make it go faster?  President John America";
            GearArray[4, 1].Description3 = "is damn well gonna find out!";
            GearArray[4, 1].LockedImage = jetLocked;
            GearArray[4, 1].UnlockedImage = jetUnlocked;
            GearArray[5, 1] = new AchievementGear();
            GearArray[5, 1].Name = "Crocodile Skin Boots";
            GearArray[5, 1].Description1 = "Nothing says 'Elite' like a pair of";
            GearArray[5, 1].Description2 = "Croc Skin boots and blue jeans.  John will";
            GearArray[5, 1].Description3 = "be able to upgrade America to its maximum level.";
            GearArray[5, 1].LockedImage = bootsLocked;
            GearArray[5, 1].UnlockedImage = bootsUnlocked;
            GearArray[6, 1] = new AchievementGear();
            GearArray[6, 1].Name = "Hi~Tek Navigation System";
            GearArray[6, 1].Description1 = "The HTNS serves 3 purposes: First, it looks awesome.";
            GearArray[6, 1].Description2 = "Second, your delivery planes will deliver faster.";
            GearArray[6, 1].Description3 = "Third, John will be able to instantly engage terrorists.";
            GearArray[6, 1].LockedImage = navLocked;
            GearArray[6, 1].UnlockedImage = navUnlocked;
        }

        //updates the pages (receives input)
        public override void Update(GameTime gameTime)
        {
            //first, read the unlocked gear (if first read)
            if (ReadGear)
            {
                // Reading here rather than in LoadContent picks up unlocks gained since the screen
                // was built. Clearing the flag keeps later frames from overwriting the A-button
                // edits with the stored values.
                ReadUnlockedEnabledGear();
                ReadGear = false;
            }

            //moves the cursor on the gear menu
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsUp())
            {
                // With only two rows, up and down both just flip Y between 0 and 1, so the cursor
                // wraps either way.
                if (Selection.Y == 0)
                    Selection.Y = 1;
                else
                    Selection.Y = 0;
                // Every cursor move, in any direction, plays the same "Down" cue.
                AudioManager.PlayCue("Down");
            }
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsDown())
            {
                if (Selection.Y == 0)
                    Selection.Y = 1;
                else
                    Selection.Y = 0;
                AudioManager.PlayCue("Down");
            }
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsRight())
            {
                Selection.X++;
                // Horizontal wrap: a right press from column 6 gives 7, which resets to 0.
                if (Selection.X >= 7)
                    Selection.X = 0;
                AudioManager.PlayCue("Down");
            }
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsLeft())
            {
                Selection.X--;
                // A left press from column 0 gives -1, which wraps to the last column, 6.
                if (Selection.X <= -1)
                    Selection.X = 6;
                AudioManager.PlayCue("Down");
            }
            // Refreshed after the moves above, so the A press below and the text in Draw both act
            // on the cell the cursor now sits on.
            currentGearSelection = GearArray[(int)Selection.X, (int)Selection.Y];

            //To implement the Enabling/Disabling Gear
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
            {
                // The confirm cue plays on every A press, even on locked gear, where neither
                // branch below changes anything.
                AudioManager.PlayCue("Menu Confirm");
                //to disable the currently enabled gear
                if (currentGearSelection.Enabled && currentGearSelection.Unlocked)
                {
                    currentGearSelection.Enabled = false;
                }
                else if (currentGearSelection.Unlocked) //to enable the currently disabled gear
                {
                    // Enabled only ever changes for gear whose Unlocked flag is set; this screen
                    // never changes Unlocked itself.
                    currentGearSelection.Enabled = true;
                }
            }

            //leaves the gear screen.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
            {
                // Clears PopUpState, saves this screen's flags into CurrentGameInfo and raises
                // CheckEnabledAchieves. ReadGear is rearmed so the next opening rereads the saved
                // state.
                CurrentGameInfo.PopUpState = false;
                WriteUnlockedEnabledGear();
                CurrentGameInfo.CheckEnabledAchieves = true;
                ReadGear = true;
            }
        }

        //draws the screen
        public override void Draw(GameTime gameTime)
        {
            //draws Background
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(65, 20, 1150, 680), Color.White);

            //screen labels
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Unlockable Gear", new Vector2(637 - periclesLarge.MeasureString("Unlockable Gear").X / 2, 127), Color.Black);
            // The title is drawn three times, each centered on its x by subtracting half the
            // measured width: black at (637,127), gold at (642,132), then goldenrod at (640,130).
            // The goldenrod copy comes last, so it sits on top with black and gold edges showing
            // on either side.
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Unlockable Gear", new Vector2(642 - periclesLarge.MeasureString("Unlockable Gear").X / 2, 132), Color.Gold);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Unlockable Gear", new Vector2(640 - periclesLarge.MeasureString("Unlockable Gear").X / 2, 130), Color.Goldenrod);

            //pieces of gear
            Game1.drawTool.spriteBatch.Draw(SelectionBox, new Rectangle((int)(300 + 100 * Selection.X), (int)(200 + 100 * Selection.Y), 100, 100), Color.White);
            // The selection box is drawn before this loop, so the icons follow it in draw order.
            // Each cell is 100 by 100 at (300 + 100i, 200 + 100j); for example, column 6, row 1
            // lands at (900, 300).
            for (int i = 0; i <= 6; i++)
            {
                for (int j = 0; j <= 1; j++)
                {
                    // The icon depends only on Unlocked; the Enabled flag is shown by the label
                    // below instead.
                    if (GearArray[i, j].Unlocked)
                        Game1.drawTool.spriteBatch.Draw(GearArray[i, j].UnlockedImage, new Rectangle(300 + 100 * i, 200 + 100 * j, 100, 100), Color.White);
                    else
                        Game1.drawTool.spriteBatch.Draw(GearArray[i, j].LockedImage, new Rectangle(300 + 100 * i, 200 + 100 * j, 100, 100), Color.White);
                }
            }
            // Large 250 by 250 preview of the selected item at (200, 400), using the same
            // unlocked-or-locked choice as the grid icons.
            if (GearArray[(int)Selection.X, (int)Selection.Y].Unlocked)
                Game1.drawTool.spriteBatch.Draw(GearArray[(int)Selection.X, (int)Selection.Y].UnlockedImage, new Rectangle(200, 400, 250, 250), Color.White);
            else
                Game1.drawTool.spriteBatch.Draw(GearArray[(int)Selection.X, (int)Selection.Y].LockedImage, new Rectangle(200, 400, 250, 250), Color.White);
            //draws the selected item's description
            Game1.drawTool.spriteBatch.DrawString(pericles, currentGearSelection.Name, new Vector2(758 - pericles.MeasureString(currentGearSelection.Name).X / 2, 498), Color.Black);
            // The name and description lines are centered on x = 760, spaced 25 pixels apart from
            // y = 500. Only the name gets a black copy, offset two pixels up and left, as a
            // shadow.
            Game1.drawTool.spriteBatch.DrawString(pericles, currentGearSelection.Name, new Vector2(760 - pericles.MeasureString(currentGearSelection.Name).X / 2, 500), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles, currentGearSelection.Description1, new Vector2(760 - pericles.MeasureString(currentGearSelection.Description1).X / 2, 525), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles, currentGearSelection.Description2, new Vector2(760 - pericles.MeasureString(currentGearSelection.Description2).X / 2, 550), Color.White);
            Game1.drawTool.spriteBatch.DrawString(pericles, currentGearSelection.Description3, new Vector2(760 - pericles.MeasureString(currentGearSelection.Description3).X / 2, 575), Color.White);

            //Checks if the selected gear is Unlocked, and if so draws the "disable/enable button"
            if (currentGearSelection.Unlocked)
            {
                // The A icon is 30 wide at 335 + 100X, which centers it on the cell's middle at
                // 350 + 100X, with its top aligned to the cell's top.
                Game1.drawTool.spriteBatch.Draw(AButton, new Rectangle((int)(335 + 100 * Selection.X), (int)(200 + 100 * Selection.Y), 30, 30), Color.White);
                if (currentGearSelection.Enabled)
                {
                    // The label is centered on the cell's middle, 40 pixels below its top. Two
                    // black copies offset one pixel diagonally each way outline the white text;
                    // for example, column 2, row 1 centers on (550, 340).
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Enabled", new Vector2(349 + 100 * Selection.X - pericles.MeasureString("Enabled").X / 2, 239 + 100 * Selection.Y), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Enabled", new Vector2(351 + 100 * Selection.X - pericles.MeasureString("Enabled").X / 2, 241 + 100 * Selection.Y), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Enabled", new Vector2(350 + 100 * Selection.X - pericles.MeasureString("Enabled").X / 2, 240 + 100 * Selection.Y), Color.White);
                }
                else
                {
                    // Same outline layout as the Enabled label.
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Disabled", new Vector2(349 + 100 * Selection.X - pericles.MeasureString("Disabled").X / 2, 239 + 100 * Selection.Y), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Disabled", new Vector2(351 + 100 * Selection.X - pericles.MeasureString("Disabled").X / 2, 241 + 100 * Selection.Y), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Disabled", new Vector2(350 + 100 * Selection.X - pericles.MeasureString("Disabled").X / 2, 240 + 100 * Selection.Y), Color.White);
                }
            }
        }
        //reads the gear's unlocked/locked and enabled/disabled state from the CurrentGameInfo
        public void ReadUnlockedEnabledGear()
        {
            // Each grid slot maps to one pair of CurrentGameInfo flags. The pairing must match the
            // item order in LoadContent, so moving an item there means moving its pair here and in
            // WriteUnlockedEnabledGear.
            GearArray[0, 0].Unlocked = CurrentGameInfo.PistolUnlocked;
            GearArray[0, 0].Enabled = CurrentGameInfo.PistolEnabled;
            GearArray[1, 0].Unlocked = CurrentGameInfo.PhoneUnlocked;
            GearArray[1, 0].Enabled = CurrentGameInfo.PhoneEnabled;
            GearArray[2, 0].Unlocked = CurrentGameInfo.AdamanUnlocked;
            GearArray[2, 0].Enabled = CurrentGameInfo.AdamanEnabled;
            GearArray[3, 0].Unlocked = CurrentGameInfo.NobelUnlocked;
            GearArray[3, 0].Enabled = CurrentGameInfo.NobelEnabled;
            GearArray[4, 0].Unlocked = CurrentGameInfo.SwordUnlocked;
            GearArray[4, 0].Enabled = CurrentGameInfo.SwordEnabled;
            GearArray[5, 0].Unlocked = CurrentGameInfo.AmmoUnlocked;
            GearArray[5, 0].Enabled = CurrentGameInfo.AmmoEnabled;
            GearArray[6, 0].Unlocked = CurrentGameInfo.GlassesUnlocked;
            GearArray[6, 0].Enabled = CurrentGameInfo.GlassesEnabled;
            GearArray[0, 1].Unlocked = CurrentGameInfo.GirlUnlocked;
            GearArray[0, 1].Enabled = CurrentGameInfo.GirlEnabled;
            GearArray[1, 1].Unlocked = CurrentGameInfo.WeaponsUnlocked;
            GearArray[1, 1].Enabled = CurrentGameInfo.WeaponsEnabled;
            GearArray[2, 1].Unlocked = CurrentGameInfo.CigarUnlocked;
            GearArray[2, 1].Enabled = CurrentGameInfo.CigarEnabled;
            GearArray[3, 1].Unlocked = CurrentGameInfo.HeadsetUnlocked;
            GearArray[3, 1].Enabled = CurrentGameInfo.HeadsetEnabled;
            GearArray[4, 1].Unlocked = CurrentGameInfo.JetUnlocked;
            GearArray[4, 1].Enabled = CurrentGameInfo.JetEnabled;
            GearArray[5, 1].Unlocked = CurrentGameInfo.BootsUnlocked;
            GearArray[5, 1].Enabled = CurrentGameInfo.BootsEnabled;
            GearArray[6, 1].Unlocked = CurrentGameInfo.NavUnlocked;
            GearArray[6, 1].Enabled = CurrentGameInfo.NavEnabled;
        }
        //writes the gear's enabled/disabled state to the CurrentGameInfo
        public void WriteUnlockedEnabledGear()
        {
            // Mirrors ReadUnlockedEnabledGear slot by slot. Unlocked is written back too, but
            // since this screen never changes it, it carries back the value read when the popup
            // opened.
            CurrentGameInfo.PistolUnlocked = GearArray[0, 0].Unlocked;
            CurrentGameInfo.PistolEnabled = GearArray[0, 0].Enabled;
            CurrentGameInfo.PhoneUnlocked = GearArray[1, 0].Unlocked;
            CurrentGameInfo.PhoneEnabled = GearArray[1, 0].Enabled;
            CurrentGameInfo.AdamanUnlocked = GearArray[2, 0].Unlocked;
            CurrentGameInfo.AdamanEnabled = GearArray[2, 0].Enabled;
            CurrentGameInfo.NobelUnlocked = GearArray[3, 0].Unlocked;
            CurrentGameInfo.NobelEnabled = GearArray[3, 0].Enabled;
            CurrentGameInfo.SwordUnlocked = GearArray[4, 0].Unlocked;
            CurrentGameInfo.SwordEnabled = GearArray[4, 0].Enabled;
            CurrentGameInfo.AmmoUnlocked = GearArray[5, 0].Unlocked;
            CurrentGameInfo.AmmoEnabled = GearArray[5, 0].Enabled;
            CurrentGameInfo.GlassesUnlocked = GearArray[6, 0].Unlocked;
            CurrentGameInfo.GlassesEnabled = GearArray[6, 0].Enabled;
            CurrentGameInfo.GirlUnlocked = GearArray[0, 1].Unlocked;
            CurrentGameInfo.GirlEnabled = GearArray[0, 1].Enabled;
            CurrentGameInfo.WeaponsUnlocked = GearArray[1, 1].Unlocked;
            CurrentGameInfo.WeaponsEnabled = GearArray[1, 1].Enabled;
            CurrentGameInfo.CigarUnlocked = GearArray[2, 1].Unlocked;
            CurrentGameInfo.CigarEnabled = GearArray[2, 1].Enabled;
            CurrentGameInfo.HeadsetUnlocked = GearArray[3, 1].Unlocked;
            CurrentGameInfo.HeadsetEnabled = GearArray[3, 1].Enabled;
            CurrentGameInfo.JetUnlocked = GearArray[4, 1].Unlocked;
            CurrentGameInfo.JetEnabled = GearArray[4, 1].Enabled;
            CurrentGameInfo.BootsUnlocked = GearArray[5, 1].Unlocked;
            CurrentGameInfo.BootsEnabled = GearArray[5, 1].Enabled;
            CurrentGameInfo.NavUnlocked = GearArray[6, 1].Unlocked;
            CurrentGameInfo.NavEnabled = GearArray[6, 1].Enabled;
        }
    }
}
