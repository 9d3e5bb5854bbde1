/*
 * Draws and animates the game's heads-up display. It covers a fourteen-digit rolling national debt
 * counter, the world anger bars, action buttons with price tags, pulsing send icons, buy/sell
 * arrows, money and stock text, cooldown bars and floating change numbers. The owner calls Update
 * each frame to rebuild the derived state, then Draw, which reads that state together with the
 * static CurrentGameInfo values. Most inputs come from CurrentGameInfo rather than from
 * parameters, and UpdateWorldAnger writes its eased anger value back into it. Fonts and textures
 * are loaded once, through Game1.Loader.Content, when the HUD is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;

namespace SaveAmerica
{
    /// <summary>
    /// Holds all HUD state between frames. Draw depends on fields that only the Update methods fill
    /// in. Drawing before the first Update shows empty text, and the pulsing icons get zero size
    /// because their scale fields start at 0.
    /// </summary>
    public class HUD
    {
        /// <summary>
        /// Label for the current CurrentGameInfo.pointerLocation, set by UpdatePointerText and
        /// drawn by Draw.
        /// </summary>
        public string pointerText = "";
        /// <summary>
        /// Top-left corner for pointerText, recomputed on every update so the label stays centred
        /// on x = 476 whatever its length.
        /// </summary>
        private Vector2 CenterText;

        public string nationalDebt = "";
        private Vector2 nationalDebtLocation;

        /// <summary>
        /// Text forms of the values passed to Update, rebuilt every frame by UpdateUSAStats and
        /// drawn as-is by Draw.
        /// </summary>
        public string usaMoney = "";
        public string usaFood = "";
        public string usaProduct = "";
        public string usaOil = "";

        SpriteFont pericles, periclessmall;

        /// <summary>
        /// Pulse counters for the four animated icons. Each one steps up or down on every update
        /// and is divided by a fixed per-icon constant to give the scale that Draw uses.
        /// </summary>
        float AlterAidScale = 50;
        float AlterFoodScale = 50;
        float AlterPoliceScale = 50;
        float AlterTerroristScale = 50;
        /// <summary>
        /// Direction flags for the pulse counters: true while the matching counter climbs, false
        /// while it falls.
        /// </summary>
        bool FoodScaleUp = true;
        bool AidScaleUp = true;
        bool PoliceScaleUp = true;
        bool TerroristScaleUp = true;
        /// <summary>
        /// Half of each icon's scaled width and height. Draw subtracts these from a fixed anchor so
        /// the icon grows and shrinks around that anchor instead of from its top-left corner.
        /// </summary>
        Vector2 CenterSendAid, CenterSendFood, CenterWorldPolice, CenterTerrorist;
        float ScaleSendAid, ScaleSendFood, ScaleWorldPolice, ScaleTerrorist;

        /// <summary>
        /// Semi-transparent red for the target anger bar, which starts at the same corner as the
        /// solid red current-anger bar.
        /// </summary>
        private Color TotalAngerColor = new Color(255, 100, 100, 130);
        private Color CurrentAngerColor = Color.Red;
        private Texture2D CurrentAngerBar, TotalAngerBar, WorldAngerPlate, BombButton, BombButtonPressed,
            BorrowPayOff, PressPayOff, PressBorrow, Chevron, SendFoodButton, InvadeButton,
            InvadeButtonPressed, SendAidButton, UpgradeMilitaryButton, UpgradeMilitaryPressed, WorldPoliceButton,
            MakeAmericaBetterButton, MakeAmericaBetterPressed, threatenPressed, schmoozePressed, NumbersRoll,
            BuyArrow, SellArrow, XButton, YButton, DPad, AchievementButton, AchievementButtonPressed, comma,
            Tag25, Tag500, TagOil2, TagOil1, TagProduct2, TagProduct1, TagFood1, TagFood2;
        /// <summary>
        /// Two frames of the terror icon. terrorIconFrame picks the one Draw uses, and
        /// UpdateSendStuffButtons flips it after a random number of updates.
        /// </summary>
        Texture2D[] terrorIcon = new Texture2D[2];
        int terrorIconFrame = 0;
        /// <summary>
        /// Plain square texture used for the cooldown backdrop and bars.
        /// </summary>
        public Texture2D box;

        /// <summary>
        /// One roller per debt digit. Index 0 is the ones digit and index 13 the most significant.
        /// Draw places debt[13] leftmost at x = 448 and debt[0] rightmost at x = 692.
        /// </summary>
        NumberRoll[] debt = new NumberRoll[14];
        /// <summary>
        /// Live floating numbers. Each is updated and drawn until its destroy flag is set.
        /// </summary>
        List<FloatingNumber> floatingNumber;
        /// <summary>
        /// Scratch queue of floatingNumber indices to remove. It is emptied before
        /// UpdateFloatingNumbers returns.
        /// </summary>
        Queue<int> destroyNumber;

        /// <summary>
        /// Horizontal offset of the buy/sell arrows in pixels, and the amount added to it on each
        /// update.
        /// </summary>
        float moveBuySellArrow = 0;
        float moveArrowAmt = 0.6f;
        /// <summary>
        /// Counters for swapping the terror icon frame. The wait starts at 0, so the very first
        /// update already swaps to frame 1.
        /// </summary>
        int updatesSinceTerrorIconChange = 0;
        int updatesUntilTerrorIconChange = 0;
        /// <summary>
        /// Last seen money and stock values, captured when the HUD is constructed and refreshed at
        /// the end of every UpdateFloatingNumbers call. Money is truncated to an int, so a change
        /// that does not cross a whole number produces no floating number.
        /// </summary>
        int previousMoney = (int)CurrentGameInfo.Money;
        int previousOil = CurrentGameInfo.Oil;
        int previousProduct = CurrentGameInfo.Product;
        int previousFood = CurrentGameInfo.Food;

        /// <summary>
        /// Creates the 14 digit rollers and the two collections, then loads content.
        /// Game1.Loader.Content must therefore be usable by the time a HUD is created.
        /// </summary>
        public HUD()
        {
            for (int i = 0; i <= 13; i++)
                debt[i] = new NumberRoll();

            CenterText = new Vector2();
            nationalDebtLocation = new Vector2(471, 43);
            floatingNumber = new List<FloatingNumber>();
            destroyNumber = new Queue<int>();

            LoadContent();
        }

        /// <summary>
        /// Loads every font and texture by asset name. TotalAngerBar, CurrentAngerBar and box all
        /// load the same "Square" asset and differ only in how Draw tints and sizes them.
        /// </summary>
        public void LoadContent()
        {
            pericles = Game1.Loader.Content.Load<SpriteFont>(@"Pericles36");
            periclessmall = Game1.Loader.Content.Load<SpriteFont>(@"Pericles14");

            TotalAngerBar = Game1.Loader.Content.Load<Texture2D>(@"Square");
            CurrentAngerBar = Game1.Loader.Content.Load<Texture2D>(@"Square");
            WorldAngerPlate = Game1.Loader.Content.Load<Texture2D>(@"HUD/debtanger");
            BombButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/bomb");
            BombButtonPressed = Game1.Loader.Content.Load<Texture2D>(@"HUD/bombpress");
            BorrowPayOff = Game1.Loader.Content.Load<Texture2D>(@"HUD/borrowpayoff");
            PressPayOff = Game1.Loader.Content.Load<Texture2D>(@"HUD/borrowpayoffpresspayoff");
            PressBorrow = Game1.Loader.Content.Load<Texture2D>(@"HUD/borrowpayoffpressborrow");
            Chevron = Game1.Loader.Content.Load<Texture2D>(@"HUD/chevron");
            SendFoodButton = Game1.Loader.Content.Load<Texture2D>(@"Icons/food");
            InvadeButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/invade");
            InvadeButtonPressed = Game1.Loader.Content.Load<Texture2D>(@"HUD/invadepress");
            SendAidButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/sendaid");
            UpgradeMilitaryButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/upgrade");
            UpgradeMilitaryPressed = Game1.Loader.Content.Load<Texture2D>(@"HUD/upgradepress");
            WorldPoliceButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/worldpolice");
            MakeAmericaBetterButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/makeamericabetter");
            MakeAmericaBetterPressed = Game1.Loader.Content.Load<Texture2D>(@"HUD/makeamericabetterpress");
            NumbersRoll = Game1.Loader.Content.Load<Texture2D>(@"HUD/NumbersRoll");
            threatenPressed = Game1.Loader.Content.Load<Texture2D>(@"HUD/threatenpressed");
            schmoozePressed = Game1.Loader.Content.Load<Texture2D>(@"HUD/schmoozepressed");
            BuyArrow = Game1.Loader.Content.Load<Texture2D>(@"HUD/buyarrow2");
            SellArrow = Game1.Loader.Content.Load<Texture2D>(@"HUD/sellarrow2");
            XButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/xboxControllerButtonX");
            YButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/xboxControllerButtonY");
            DPad = Game1.Loader.Content.Load<Texture2D>(@"HUD/xboxControllerDPad");
            AchievementButton = Game1.Loader.Content.Load<Texture2D>(@"HUD/achievementbutton");
            AchievementButtonPressed = Game1.Loader.Content.Load<Texture2D>(@"HUD/achievementbuttonpress");
            terrorIcon[0] = Game1.Loader.Content.Load<Texture2D>(@"Icons/terrorIcon1");
            terrorIcon[1] = Game1.Loader.Content.Load<Texture2D>(@"Icons/terrorIcon2");
            Tag25 = Game1.Loader.Content.Load<Texture2D>(@"HUD/Tag25B");
            Tag500 = Game1.Loader.Content.Load<Texture2D>(@"HUD/Tag500B");
            TagFood1 = Game1.Loader.Content.Load<Texture2D>(@"HUD/TagFoodx1");
            TagFood2 = Game1.Loader.Content.Load<Texture2D>(@"HUD/TagFoodx2");
            TagProduct1 = Game1.Loader.Content.Load<Texture2D>(@"HUD/TagProductx1");
            TagProduct2 = Game1.Loader.Content.Load<Texture2D>(@"HUD/TagProductx2");
            TagOil1 = Game1.Loader.Content.Load<Texture2D>(@"HUD/TagOilx1");
            TagOil2 = Game1.Loader.Content.Load<Texture2D>(@"HUD/TagOilx2");
            comma = Game1.Loader.Content.Load<Texture2D>(@"HUD/comma");
            box = Game1.Loader.Content.Load<Texture2D>("Square");
        }

        /// <summary>
        /// Runs one frame of HUD logic. The parameters only feed the text strings.
        /// UpdateFloatingNumbers compares against CurrentGameInfo.Money, Food, Product and Oil
        /// directly, so the shown text and the floating numbers agree only when the caller passes
        /// those same values.
        /// </summary>
        public void Update(Double Money, int Food, int Product, int Oil)
        {
            UpdatePointerText();
            UpdateUSAStats(Money, Food, Product, Oil);
            UpdateWorldAnger();
            UpdateSendStuffButtons();
            UpdateNationalDebtRollingNumbers();
            UpdateBuySellArrows();
            UpdateFloatingNumbers();
        }

        /// <summary>
        /// Draws the HUD from the state prepared by the latest Update plus live CurrentGameInfo
        /// values. Every sprite and string gets an explicit layer depth between 0.001 and 0.008.
        /// </summary>
        public void Draw(GameTime gameTime, bool threatening, bool schmoozing, bool pointerIsCountry)
        {
            // Draws the debt digits from the most significant roller at the left. Each 16 x 38
            // slot shows the region of NumbersRoll chosen by that roller's CurrentSource, so the
            // rolling motion comes entirely from NumberRoll.
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(448, 58, 16, 38),
                            new Rectangle?(debt[13].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(467, 58, 16, 38),
                            new Rectangle?(debt[12].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(487, 58, 16, 38),
                            new Rectangle?(debt[11].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(506, 58, 16, 38),
                            new Rectangle?(debt[10].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(524, 58, 16, 38),
                            new Rectangle?(debt[9].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(543, 58, 16, 38),
                            new Rectangle?(debt[8].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(562, 58, 16, 38),
                            new Rectangle?(debt[7].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(581, 58, 16, 38),
                            new Rectangle?(debt[6].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(600, 58, 16, 38),
                            new Rectangle?(debt[5].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(619, 58, 16, 38),
                            new Rectangle?(debt[4].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(637, 58, 16, 38),
                            new Rectangle?(debt[3].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(655, 58, 16, 38),
                            new Rectangle?(debt[2].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(674, 58, 16, 38),
                            new Rectangle?(debt[1].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(NumbersRoll, new Rectangle(692, 58, 16, 38),
                            new Rectangle?(debt[0].CurrentSource), Color.White, 0, Vector2.Zero,
                            SpriteEffects.None, 0.004f);

            // Draws the anger plate, then the current and total anger bars, both starting at (517,
            // 130) with widths capped at 135 pixels, plus a fixed 130-pixel white bar at the same
            // corner. Example: CurrentWorldAnger 40 and TotalWorldAnger 90 give a 40-pixel solid
            // red bar over a 90-pixel pale red one.
            Game1.drawTool.spriteBatch.Draw(WorldAngerPlate, new Rectangle(349, 0, WorldAngerPlate.Width, WorldAngerPlate.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.005f);
            Game1.drawTool.spriteBatch.Draw(CurrentAngerBar, new Rectangle(517, 130, (int)MathHelper.Min(CurrentGameInfo.CurrentWorldAnger, 135), 37), null, CurrentAngerColor, 0, Vector2.Zero, SpriteEffects.None, 0.004f);
            Game1.drawTool.spriteBatch.Draw(TotalAngerBar, new Rectangle(517, 130, (int)MathHelper.Min((float)CurrentGameInfo.TotalWorldAnger, 135), 37), null, TotalAngerColor, 0, Vector2.Zero, SpriteEffects.None, 0.003f);
            Game1.drawTool.spriteBatch.Draw(TotalAngerBar, new Rectangle(517, 130, 130, 37), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.0025f);

            // The borrow/pay-off plate has three images (normal, borrow pressed, pay-off pressed).
            // Exactly one is drawn, chosen by pointerLocation.
            if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.BorrowMoney)
                Game1.drawTool.spriteBatch.Draw(PressBorrow, new Rectangle(295, 44, PressBorrow.Width, PressBorrow.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);
            else if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.PayOffDebt)
                Game1.drawTool.spriteBatch.Draw(PressPayOff, new Rectangle(295, 44, PressPayOff.Width, PressPayOff.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);
            else
                Game1.drawTool.spriteBatch.Draw(BorrowPayOff, new Rectangle(295, 44, BorrowPayOff.Width, BorrowPayOff.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            // The bomb button looks pressed only while Bomb is the CurrentSelection. Its price tag
            // appears when Bomb is either selected or under the pointer.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.Bomb)
                Game1.drawTool.spriteBatch.Draw(BombButtonPressed, new Rectangle(1051, 64, BombButtonPressed.Width, BombButtonPressed.Height),null,Color.White,0,Vector2.Zero,SpriteEffects.None,0.006f);
            else
                Game1.drawTool.spriteBatch.Draw(BombButton, new Rectangle(1051, 64, BombButton.Width, BombButton.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.Bomb || CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.Bomb)
                Game1.drawTool.spriteBatch.Draw(Tag25, new Rectangle(1130, 64, 100,100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.008f);

            // Same pattern as the bomb button, one row lower at y = 155, with its own price tag.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.Invade)
                Game1.drawTool.spriteBatch.Draw(InvadeButtonPressed, new Rectangle(1051, 155, InvadeButtonPressed.Width, InvadeButtonPressed.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);
            else
                Game1.drawTool.spriteBatch.Draw(InvadeButton, new Rectangle(1051, 155, InvadeButton.Width, InvadeButton.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);

            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.Invade || CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.Invade)
                Game1.drawTool.spriteBatch.Draw(Tag500, new Rectangle(1130, 155, 100, 100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.008f);

            // One chevron is always drawn. A second appears at Military 2 and a third at Military
            // 3, each 11 pixels above the one before.
            if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.UpgradeMilitary)
                Game1.drawTool.spriteBatch.Draw(UpgradeMilitaryPressed, new Rectangle(1101, 0, UpgradeMilitaryPressed.Width, UpgradeMilitaryPressed.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.005f);
            else
                Game1.drawTool.spriteBatch.Draw(UpgradeMilitaryButton, new Rectangle(1101, 0, UpgradeMilitaryButton.Width, UpgradeMilitaryButton.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.005f);
            Game1.drawTool.spriteBatch.Draw(Chevron, new Rectangle(1185, 154, Chevron.Width, Chevron.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);
            if (CurrentGameInfo.Military >= 2)
                Game1.drawTool.spriteBatch.Draw(Chevron, new Rectangle(1185, 143, Chevron.Width, Chevron.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);
            if (CurrentGameInfo.Military >= 3)
                Game1.drawTool.spriteBatch.Draw(Chevron, new Rectangle(1185, 132, Chevron.Width, Chevron.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            // This button is drawn 20 pixels wider than its texture in both states.
            if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.AmericaBetter)
                Game1.drawTool.spriteBatch.Draw(MakeAmericaBetterPressed, new Rectangle(30, 186, MakeAmericaBetterPressed.Width + 20, MakeAmericaBetterPressed.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.005f);
            else
                Game1.drawTool.spriteBatch.Draw(MakeAmericaBetterButton, new Rectangle(30, 186, MakeAmericaBetterButton.Width + 20, MakeAmericaBetterButton.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.005f);

            // Controller d-pad hint at a fixed 40 x 40, among the send buttons.
            Game1.drawTool.spriteBatch.Draw(DPad, new Rectangle(1113, 325, 40, 40), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            // The send buttons use the scales from UpdateSendStuffButtons, and subtracting the
            // half-size Center vector centres each icon on its anchor. Example: a 200-pixel-wide
            // icon at scale 0.2 is 40 wide, with its left edge at 1080 - 20 = 1060.
            Game1.drawTool.spriteBatch.Draw(SendFoodButton, new Rectangle(
                (int)(1080 - CenterSendFood.X), (int)(347 - CenterSendFood.Y), (int)(SendFoodButton.Width * ScaleSendFood),
                (int)(SendFoodButton.Height * ScaleSendFood)), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            Game1.drawTool.spriteBatch.Draw(SendAidButton, new Rectangle(
                (int)(1133 - CenterSendAid.X), (int)(297 - CenterSendAid.Y), (int)(SendAidButton.Width * ScaleSendAid),
                (int)(SendAidButton.Height * ScaleSendAid)), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            Game1.drawTool.spriteBatch.Draw(WorldPoliceButton, new Rectangle(
                (int)(1185 - CenterWorldPolice.X), (int)(344 - CenterWorldPolice.Y), (int)(WorldPoliceButton.Width * ScaleWorldPolice),
                (int)(WorldPoliceButton.Height * ScaleWorldPolice)), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            // Price tags for the send actions appear when the action is selected or under the
            // pointer. AdamanEnabled picks which of the two tag images is drawn.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendFood || CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.SendFood)
            {
                if (CurrentGameInfo.AdamanEnabled)
                    Game1.drawTool.spriteBatch.Draw(TagFood1, new Rectangle(1075, 310, 100, 100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);
                else
                    Game1.drawTool.spriteBatch.Draw(TagFood2, new Rectangle(1075, 310, 100, 100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);
            }
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendAid || CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.SendAid)
            {
                if (CurrentGameInfo.AdamanEnabled)
                    Game1.drawTool.spriteBatch.Draw(TagProduct1, new Rectangle(1130, 250, 100, 100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);
                else
                    Game1.drawTool.spriteBatch.Draw(TagProduct2, new Rectangle(1130, 250, 100, 100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);
            }
            // SendTroops is the action labelled "World Police" in UpdatePointerText, so its tag
            // sits beside WorldPoliceButton.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendTroops || CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.SendTroops)
            {
                if (CurrentGameInfo.AdamanEnabled)
                    Game1.drawTool.spriteBatch.Draw(TagOil1, new Rectangle(1145, 320, 100, 100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);
                else
                    Game1.drawTool.spriteBatch.Draw(TagOil2, new Rectangle(1145, 320, 100, 100), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.007f);
            }


            // The terror icon shows only while both flags hold. Both frames are sized from
            // terrorIcon[0], so a second frame of a different size would be stretched to the first
            // frame's dimensions.
            if (CurrentGameInfo.TerroristEventGoing && CurrentGameInfo.NavEnabled)
                Game1.drawTool.spriteBatch.Draw(terrorIcon[terrorIconFrame], new Rectangle(
                    (int)(1133 - CenterTerrorist.X), (int)(400 - CenterTerrorist.Y), (int)(terrorIcon[0].Width * ScaleTerrorist),
                    (int)(terrorIcon[0].Height * ScaleTerrorist)), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.006f);

            // Buy arrows shift left and sell arrows shift right by the same offset, truncated to
            // whole pixels. The oil, product and food rows sit at y = 461, 536 and 602.
            int arrowX = (int)moveBuySellArrow;

            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilBuy)
                Game1.drawTool.spriteBatch.Draw(BuyArrow, new Rectangle(186 - arrowX, 461, BuyArrow.Width, BuyArrow.Height),null,Color.White,0,Vector2.Zero,SpriteEffects.None,0.006f);
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductBuy)
                Game1.drawTool.spriteBatch.Draw(BuyArrow, new Rectangle(186 - arrowX, 536, BuyArrow.Width, BuyArrow.Height),null,Color.White,0,Vector2.Zero,SpriteEffects.None,0.006f);
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodBuy)
                Game1.drawTool.spriteBatch.Draw(BuyArrow, new Rectangle(186 - arrowX, 602, BuyArrow.Width, BuyArrow.Height),null,Color.White,0,Vector2.Zero,SpriteEffects.None,0.006f);

            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilSell)
                Game1.drawTool.spriteBatch.Draw(SellArrow, new Rectangle(186 + arrowX, 461, SellArrow.Width, SellArrow.Height),null,Color.White,0,Vector2.Zero,SpriteEffects.None,0.006f);
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductSell)
                Game1.drawTool.spriteBatch.Draw(SellArrow, new Rectangle(186 + arrowX, 536, SellArrow.Width, SellArrow.Height),null,Color.White,0,Vector2.Zero,SpriteEffects.None,0.006f);
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodSell)
                Game1.drawTool.spriteBatch.Draw(SellArrow, new Rectangle(186 + arrowX, 602, SellArrow.Width, SellArrow.Height),null,Color.White,0,Vector2.Zero,SpriteEffects.None,0.006f);

            // Each stock count is centred on x = 159 by subtracting half its measured width, so
            // the text stays centred as the digit count changes.
            Game1.drawTool.spriteBatch.DrawString(periclessmall, usaOil, new Vector2(159 - periclessmall.MeasureString(usaOil).X / 2, 470), Color.Black,0,Vector2.Zero,1,SpriteEffects.None,0.005f);
            Game1.drawTool.spriteBatch.DrawString(periclessmall, usaProduct, new Vector2(159 - periclessmall.MeasureString(usaProduct).X / 2, 545), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);
            Game1.drawTool.spriteBatch.DrawString(periclessmall, usaFood, new Vector2(159 - periclessmall.MeasureString(usaFood).X / 2, 615), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);

            // While any action is selected, a prompt appears at y = 610 and the pointer label
            // moves 15 pixels lower, but only when the pointer is over a country. With no
            // selection, the label is drawn at the spot UpdatePointerText computed.
            if (CurrentGameInfo.CurrentSelection != CurrentGameInfo.PointerLocation.None)
            {
                Game1.drawTool.spriteBatch.DrawString(periclessmall, "Choose a Country:", new Vector2(476 - periclessmall.MeasureString("Choose a Country:").X / 2, 610), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);
                if (pointerIsCountry)
                    Game1.drawTool.spriteBatch.DrawString(periclessmall, pointerText, new Vector2(CenterText.X, CenterText.Y + 15), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);
            }
            else
                Game1.drawTool.spriteBatch.DrawString(periclessmall, pointerText, CenterText, Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);



            // The money text is the double's default string from UpdateUSAStats, followed by "
            // Billion".
            Game1.drawTool.spriteBatch.DrawString(periclessmall, "$" + usaMoney + " Billion", new Vector2(93, 65), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);
            
            // The date is drawn red when Year equals 2019 and black otherwise.
            if (CurrentGameInfo.Year == 2019)
                Game1.drawTool.spriteBatch.DrawString(periclessmall, "Day " + CurrentGameInfo.Day + ", " + CurrentGameInfo.Year, new Vector2(93, 33), Color.Red, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);
            else
                Game1.drawTool.spriteBatch.DrawString(periclessmall, "Day " + CurrentGameInfo.Day + ", " + CurrentGameInfo.Year, new Vector2(93, 33), Color.Black, 0, Vector2.Zero, 1, SpriteEffects.None, 0.005f);

            
            // --- DRAW COOLDOWN ICONS --- //

            // Threaten Cooldown 
            Color drawColor = new Color();
            // The threat bar turns red only at exactly 66, which is also the value that gives it
            // full height.
            if (CurrentGameInfo.ThreatCoolDown == 66)
                drawColor = Color.Red;
            else
                drawColor = Color.Black;

            // Backdrop for both cooldown bars: 140 pixels tall from y = 431, reaching y = 571.
            Game1.drawTool.spriteBatch.Draw(box, new Rectangle(1139, 431, threatenPressed.Width, 140),new Rectangle?(Camera.ViewPort), Color.White,0,Vector2.Zero,SpriteEffects.None,0.001f);
            // The threat bar grows upward from a fixed bottom edge at y = 564. With ThreatCoolDown
            // 33 it starts at 498 + 33 = 531 and is 33 pixels tall.
            Game1.drawTool.spriteBatch.Draw(box, new Rectangle(1139, 498 + (66 - CurrentGameInfo.ThreatCoolDown), threatenPressed.Width, CurrentGameInfo.ThreatCoolDown), new Rectangle?(Camera.ViewPort), drawColor, 0, Vector2.Zero, SpriteEffects.None, 0.0015f);
            

            // Schmooze Cooldown
            if (CurrentGameInfo.SchmoozeCoolDown == 66)
                drawColor = Color.Blue;
            else
                drawColor = Color.Black;

            // The schmooze bar uses the same scheme with its bottom edge at y = 497, directly
            // above the threat bar, and turns blue only at exactly 66.
            Game1.drawTool.spriteBatch.Draw(box, new Rectangle(1139, 431 + (66 - CurrentGameInfo.SchmoozeCoolDown), threatenPressed.Width, CurrentGameInfo.SchmoozeCoolDown), new Rectangle?(Camera.ViewPort), drawColor, 0, Vector2.Zero, SpriteEffects.None, 0.0015f);

            // Draw Floating Numbers //
            for (int i = floatingNumber.Count - 1; i >= 0; i--)
            {
                // Floating numbers are drawn walking the list backwards, so the newest one is
                // drawn first.
                floatingNumber[i].Draw(gameTime);
            }

            // The achievement button is drawn at a fixed 50 x 50 in both states, whatever its
            // texture size.
            if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.AchievementList)
                Game1.drawTool.spriteBatch.Draw(AchievementButtonPressed, new Rectangle(750, 60, 50, 50), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.008f);
            else
                Game1.drawTool.spriteBatch.Draw(AchievementButton, new Rectangle(750, 60, 50, 50), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.008f);
        }

        /// <summary>
        /// Turns each change in money and stock since the last call into a floating number: red for
        /// a drop, green for a rise, carrying the size of the change. An unchanged value adds
        /// nothing. It then advances every floating number and removes finished ones. Example: Oil
        /// going from 12 to 9 adds one red 3 at the oil text position (159, 470).
        /// </summary>
        public void UpdateFloatingNumbers()
        {
            // Money is compared as truncated ints. A drop from 100.7 to 99.2 compares 100 with 99
            // and shows a red 1.
            if (previousMoney > (int)CurrentGameInfo.Money)
                floatingNumber.Add(new FloatingNumber(new Vector2(100, 65), Color.Red, previousMoney - (int)CurrentGameInfo.Money, 1, 3));
            if (previousMoney < (int)CurrentGameInfo.Money)
                floatingNumber.Add(new FloatingNumber(new Vector2(100, 65), Color.Green, (int)CurrentGameInfo.Money - previousMoney, 1, 3));

            if (previousOil > CurrentGameInfo.Oil)
                floatingNumber.Add(new FloatingNumber(new Vector2(159, 470), Color.Red, (previousOil - CurrentGameInfo.Oil), 3, -2));
            if (previousOil < CurrentGameInfo.Oil)
                floatingNumber.Add(new FloatingNumber(new Vector2(159, 470), Color.Green, (CurrentGameInfo.Oil - previousOil), 3, -2));

            if (previousProduct > CurrentGameInfo.Product)
                floatingNumber.Add(new FloatingNumber(new Vector2(159, 545), Color.Red, (previousProduct - CurrentGameInfo.Product), 3, -2));
            if (previousProduct < CurrentGameInfo.Product)
                floatingNumber.Add(new FloatingNumber(new Vector2(159, 545), Color.Green, (CurrentGameInfo.Product - previousProduct), 3, -2));

            if (previousFood > CurrentGameInfo.Food)
                floatingNumber.Add(new FloatingNumber(new Vector2(159, 615), Color.Red, (previousFood - CurrentGameInfo.Food), 3, -2));
            if (previousFood < CurrentGameInfo.Food)
                floatingNumber.Add(new FloatingNumber(new Vector2(159, 615), Color.Green, (CurrentGameInfo.Food - previousFood), 3, -2));

            // Storing the current values here makes each change appear once. Without this, the
            // same difference would spawn a new number every frame.
            previousMoney = (int)CurrentGameInfo.Money;
            previousOil = CurrentGameInfo.Oil;
            previousProduct = CurrentGameInfo.Product;
            previousFood = CurrentGameInfo.Food;

            // Update Floating Numbers //
            for (int i = floatingNumber.Count - 1; i >= 0; i--)
            {
                // Each number is updated before its destroy flag is checked, so a number can
                // finish and be queued in the same frame.
                floatingNumber[i].Update();
                if (floatingNumber[i].destroy)
                    destroyNumber.Enqueue(i);
            }

            // Indices were queued from highest to lowest, so removing them in queue order never
            // shifts an index still waiting. Example: with five numbers and indices 4 and 1
            // finished, removing 4 first leaves index 1 on the same item.
            while (destroyNumber.Count > 0)
            {
                floatingNumber.RemoveAt(destroyNumber.Dequeue());
                
            }
        }

        /// <summary>
        /// Maps the pointer location to a display label, then recentres it. A location with no case
        /// here keeps the previous label, though its position is still recomputed.
        /// </summary>
        public void UpdatePointerText()
        {
            switch (CurrentGameInfo.pointerLocation)
            {
                case CurrentGameInfo.PointerLocation.TerroristHunt:
                    pointerText = "Hunt Terror!";
                    break;
                case CurrentGameInfo.PointerLocation.AchievementList:
                    pointerText = "Achievements";
                    break;
                case CurrentGameInfo.PointerLocation.Schmooze:
                    pointerText = "Schmooze";
                    break;
                case CurrentGameInfo.PointerLocation.Threat:
                    pointerText = "Threaten";
                    break;
                case CurrentGameInfo.PointerLocation.OilBuy:
                    pointerText = "Buy Oil";
                    break;
                case CurrentGameInfo.PointerLocation.OilSell:
                    pointerText = "Sell Oil";
                    break;
                case CurrentGameInfo.PointerLocation.ProductBuy:
                    pointerText = "Buy Product";
                    break;
                case CurrentGameInfo.PointerLocation.ProductSell:
                    pointerText = "Sell Product";
                    break;
                case CurrentGameInfo.PointerLocation.FoodBuy:
                    pointerText = "Buy Food";
                    break;
                case CurrentGameInfo.PointerLocation.FoodSell:
                    pointerText = "Sell Food";
                    break;
                case CurrentGameInfo.PointerLocation.AmericaBetter:
                    pointerText = "Make America Better";
                    break;
                case CurrentGameInfo.PointerLocation.Invade:
                    pointerText = "Launch Invasion";
                    break;
                case CurrentGameInfo.PointerLocation.Bomb:
                    pointerText = "Bomb Someone";
                    break;
                case CurrentGameInfo.PointerLocation.UpgradeMilitary:
                    pointerText = "Research Weapons";
                    break;
                case CurrentGameInfo.PointerLocation.AlaskaOil:
                    pointerText = "Drill in Alaska";
                    break;
                case CurrentGameInfo.PointerLocation.SendFood:
                    pointerText = "Feed the Hungry";
                    break;
                case CurrentGameInfo.PointerLocation.SendAid:
                    pointerText = "Send Medical Aid";
                    break;
                case CurrentGameInfo.PointerLocation.SendTroops:
                    pointerText = "World Police";
                    break;
                case CurrentGameInfo.PointerLocation.BorrowMoney:
                    pointerText = "Take Out a Loan";
                    break;
                case CurrentGameInfo.PointerLocation.PayOffDebt:
                    pointerText = "Pay National Debt";
                    break;
                // None clears the label, so an empty string is drawn.
                case CurrentGameInfo.PointerLocation.None:
                    pointerText = "";
                    break;
                case CurrentGameInfo.PointerLocation.USA:
                    pointerText = "USA";
                    break;
                case CurrentGameInfo.PointerLocation.SouthAmerica:
                    pointerText = "South America";
                    break;
                case CurrentGameInfo.PointerLocation.NorthKorea:
                    pointerText = "North Korea";
                    break;
                case CurrentGameInfo.PointerLocation.Mexico:
                    pointerText = "Mexico";
                    break;
                case CurrentGameInfo.PointerLocation.Japan:
                    pointerText = "Japan";
                    break;
                case CurrentGameInfo.PointerLocation.India:
                    pointerText = "India";
                    break;
                case CurrentGameInfo.PointerLocation.France:
                    pointerText = "France";
                    break;
                case CurrentGameInfo.PointerLocation.Europe:
                    pointerText = "Europe";
                    break;
                case CurrentGameInfo.PointerLocation.England:
                    pointerText = "England";
                    break;
                case CurrentGameInfo.PointerLocation.China:
                    pointerText = "China";
                    break;
                case CurrentGameInfo.PointerLocation.Canada:
                    pointerText = "Canada";
                    break;
                case CurrentGameInfo.PointerLocation.Australia:
                    pointerText = "Australia";
                    break;
                case CurrentGameInfo.PointerLocation.Russia:
                    pointerText = "Russia";
                    break;
                case CurrentGameInfo.PointerLocation.Africa:
                    pointerText = "Africa";
                    break;
                // The OPEC location is shown as "Middle East".
                case CurrentGameInfo.PointerLocation.OPEC:
                    pointerText = "Middle East";
                    break;
               
            }
            // Centres the label on x = 476 by subtracting half its measured width. Example: a
            // label 120 pixels wide starts at x = 416. The y position is fixed at 622.
            CenterText.X = (476 - periclessmall.MeasureString(pointerText).X / 2);
            CenterText.Y = (622);
        }

        /// <summary>
        /// Converts the four values with the default ToString, so the text follows the current
        /// culture's formatting. A double such as 1234.5 keeps its fractional part.
        /// </summary>
        public void UpdateUSAStats(double money, int food, int product, int oil)
        {
            usaMoney = money.ToString();
            usaFood = food.ToString();
            usaProduct = product.ToString();
            usaOil = oil.ToString();
        }

        /// <summary>
        /// Moves the displayed CurrentWorldAnger toward TotalWorldAnger by AngerChangeRate per
        /// update. This animates the solid red bar inside the pale target bar in Draw.
        /// </summary>
        public void UpdateWorldAnger()
        {
            if (CurrentGameInfo.CurrentWorldAnger < CurrentGameInfo.TotalWorldAnger)
            {
                CurrentGameInfo.CurrentWorldAnger += CurrentGameInfo.AngerChangeRate;
            }
            else if (CurrentGameInfo.CurrentWorldAnger > CurrentGameInfo.TotalWorldAnger)
            {
                CurrentGameInfo.CurrentWorldAnger -= CurrentGameInfo.AngerChangeRate;
            }
            // Snaps to the target once within 0.2 either way, so the value settles exactly.
            // Example: with Total 10.5, Current 10 and rate 0.4, one step gives 10.4, the
            // difference is 0.1, and it snaps to 10.5.
            if ((CurrentGameInfo.TotalWorldAnger - CurrentGameInfo.CurrentWorldAnger <= 0.2f) && (CurrentGameInfo.TotalWorldAnger - CurrentGameInfo.CurrentWorldAnger >= -0.2f))
                CurrentGameInfo.CurrentWorldAnger = CurrentGameInfo.TotalWorldAnger;
        }

        /// <summary>
        /// Advances the pulse counters for the food, aid and world police buttons and the terror
        /// icon. It turns them into scales and centring offsets for Draw, plays a ping at each
        /// pulse peak, and swaps the terror icon frame on a random timer.
        /// </summary>
        public void UpdateSendStuffButtons()
        {
            //Food Botton
            if (FoodScaleUp)
            {
                // Food pulses in steps of 2 from 50: 52, 54 and so on up to 100, which passes the
                // 99 limit and turns down. It then falls back to 50 and turns up again.
                AlterFoodScale += 2f;
                if (AlterFoodScale >= 99)
                    FoodScaleUp = false;
            }
            else
            {
                AlterFoodScale -= 2;
                if (AlterFoodScale <= 50)
                    FoodScaleUp = true;
            }

            // The pulse reaches the scale only while food is the selected action. At the peak the
            // scale is 100 / 460 ≈ 0.217, against 50 / 460 ≈ 0.109 at rest.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendFood)
            {
                ScaleSendFood = (AlterFoodScale / 460);
                CenterSendFood = new Vector2((SendFoodButton.Width * ScaleSendFood - 0) / 2,
                        (SendFoodButton.Height * ScaleSendFood - 0) / 2);
                
                // The ping fires on the frame the counter is at its top, once per pulse cycle.
                if (AlterFoodScale >= 99)
                    AudioManager.PlayCue("Selection Ping");
            }
            else
            {
                // When food is not selected, the counter is reset to 50 every frame after
                // stepping. If it was falling, 50 - 2 = 48 flips the flag to rising, so the next
                // selection always starts by growing.
                AlterFoodScale = 50;
                ScaleSendFood = AlterFoodScale / 460;
                CenterSendFood = new Vector2((SendFoodButton.Width * ScaleSendFood - 0) / 2,
                        (SendFoodButton.Height * ScaleSendFood - 0) / 2);
            }

            // Aid Button //
            if (AidScaleUp)
            {
                // Aid uses the same scheme from 51 up to a peak of 101, divided by 179. That gives
                // about 0.285 at rest and 0.564 at the peak.
                AlterAidScale += 2f;
                if (AlterAidScale >= 100)
                    AidScaleUp = false;
            }
            else
            {
                AlterAidScale -= 2;
                if (AlterAidScale <= 51)
                    AidScaleUp = true;
            }
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendAid)
            {
                ScaleSendAid = (AlterAidScale / 179);
                CenterSendAid = new Vector2((SendAidButton.Width * ScaleSendAid - 0) / 2,
                        (SendAidButton.Height * ScaleSendAid - 0) / 2);
                if (AlterAidScale >= 100)
                    AudioManager.PlayCue("Selection Ping");
            }

            else
            {
                AlterAidScale = 51;
                ScaleSendAid = AlterAidScale / 179;
                CenterSendAid = new Vector2((SendAidButton.Width * ScaleSendAid - 0) / 2,
                        (SendAidButton.Height * ScaleSendAid - 0) / 2);
            }

            // World Police //
            if (PoliceScaleUp)
            {
                // World police steps by 1.2 between 43 and about 73, since 24 steps give 71.8 and
                // 25 give 73. Divided by 136, that is about 0.316 at rest and 0.537 at the peak.
                AlterPoliceScale += 1.2f;
                if (AlterPoliceScale >= 72)
                    PoliceScaleUp = false;
            }
            else
            {
                AlterPoliceScale -= 1.2f;
                if (AlterPoliceScale <= 43)
                    PoliceScaleUp = true;
            }

            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendTroops)
            {
                ScaleWorldPolice = (AlterPoliceScale / 136);
                CenterWorldPolice = new Vector2((WorldPoliceButton.Width * ScaleWorldPolice - 0) / 2,
                        (WorldPoliceButton.Height * ScaleWorldPolice - 0) / 2);
                // The ping shares the 72 threshold with the turn-around, so it fires only on the
                // peak frame.
                if (AlterPoliceScale >= 72)
                    AudioManager.PlayCue("Selection Ping");
            }
            else
            {
                AlterPoliceScale = 43;
                ScaleWorldPolice = AlterPoliceScale / 136;
                CenterWorldPolice = new Vector2((WorldPoliceButton.Width * ScaleWorldPolice - 0) / 2,
                        (WorldPoliceButton.Height * ScaleWorldPolice - 0) / 2);
            }

            // Terrorist Event //
            if (TerroristScaleUp)
            {
                // The terror icon uses the aid figures (51 to 101, divided by 179) but pulses
                // whenever a terrorist event is running, not on selection.
                AlterTerroristScale += 2f;
                if (AlterTerroristScale >= 100)
                    TerroristScaleUp = false;
            }
            else
            {
                AlterTerroristScale -= 2;
                if (AlterTerroristScale <= 51)
                    TerroristScaleUp = true;
            }

            if (CurrentGameInfo.TerroristEventGoing)
            {
                ScaleTerrorist = (AlterTerroristScale / 179);
                CenterTerrorist = new Vector2((terrorIcon[0].Width * ScaleTerrorist - 0) / 2,
                        (terrorIcon[0].Height * ScaleTerrorist - 0) / 2);
                if (AlterTerroristScale >= 100)
                    AudioManager.PlayCue("Selection Ping");
            }
            else
            {
                AlterTerroristScale = 51;
                ScaleTerrorist = AlterTerroristScale / 179;
                CenterTerrorist = new Vector2((terrorIcon[0].Width * ScaleTerrorist - 0) / 2,
                        (terrorIcon[0].Height * ScaleTerrorist - 0) / 2);
            }

            // Once more updates have passed than the current wait, the frame flips and a new wait
            // is drawn from randomPrices.Next(120, 601). With the first wait at 0, the first
            // update flips straight to frame 1.
            updatesSinceTerrorIconChange++;

            if (updatesSinceTerrorIconChange > updatesUntilTerrorIconChange)
            {
                if (terrorIconFrame == 0)
                    terrorIconFrame = 1;
                else terrorIconFrame = 0;
                updatesSinceTerrorIconChange = 0;
                updatesUntilTerrorIconChange = CurrentGameInfo.randomPrices.Next(120, 601);

            }
        }

        /// <summary>
        /// Update the state of the arrows that pop up on buy/sell resources
        /// </summary>
        public void UpdateBuySellArrows()
        {
            // The first climb uses 0.6 steps, and 42 of them reach 25.2, past 25. After that the
            // step is ±1. The direction flips only after a bound is crossed, so the offset settles
            // into bouncing between -0.8 and 25.2.
            moveBuySellArrow += moveArrowAmt;
            if (moveBuySellArrow > 25)
                moveArrowAmt = -1;
            if (moveBuySellArrow < 0)
                moveArrowAmt = 1;

            // The offset sits above 25 for a single frame per bounce. The ping therefore plays
            // once per cycle, and only while a buy or sell action is selected.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilBuy || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductBuy || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodBuy)
            {
                if (moveBuySellArrow > 25)
                    AudioManager.PlayCue("Selection Ping");
            }
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilSell || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductSell || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodSell)
            {
                if (moveBuySellArrow > 25)
                    AudioManager.PlayCue("Selection Ping");
            }
        }

        /// <summary>
        /// Recomputes each debt roller's target digit when NationalDebt changes, then advances the
        /// rollers from the most significant digit down.
        /// </summary>
        public void UpdateNationalDebtRollingNumbers()
        {
            // Change to new debt number
            if (CurrentGameInfo.NationalDebt <= 0)
            {
                for (int i = 0; i <= 13; i++)
                {
                    debt[i].UpdateNumber(0);
                    debt[i].up = true;
                    if (i == 13)
                        debt[i].roll = NumberRoll.Roll.slow;
                    else
                        debt[i].roll = NumberRoll.Roll.fast;
                }

            }
            // Change Rolling Number if value changed
            else if (CurrentGameInfo.NationalDebt != CurrentGameInfo.PreviousNationalDebt)
            {
                // Debts of 99,999,999,999,999.99 or more pin all fourteen digits at 9, the largest
                // value the rollers can show.
                if (CurrentGameInfo.NationalDebt >= 99999999999999.99)
                {
                    for (int i = 0; i <= 13; i++)
                    {
                        debt[i].UpdateNumber(9);
                        debt[i].up = false;
                        if (i == 13)
                            debt[i].roll = NumberRoll.Roll.slow;
                        else
                            debt[i].roll = NumberRoll.Roll.fast;
                    }
                }
                else
                {
                    // The whole dollars' text is split into characters, and each character is read
                    // as one digit.
                    string number = ((long)CurrentGameInfo.NationalDebt).ToString();
                    // The fractional part was dropped by the long cast, so only whole units reach
                    // the rollers.
                    char[] chars = number.ToArray();

                    List<int> newnumber = new List<int>();

                    // j counts the rollers still without a digit. The reversed characters fill the
                    // ones place first, then zeros pad the higher places. Example: a debt of
                    // 1234.56 becomes "1234", giving 4, 3, 2, 1 followed by ten zeros.
                    int j = 14;

                    for (int i = chars.Count() - 1; i >= 0; i--)
                    {
                        // Each character becomes a one-character string parsed as an int. The debt
                        // is positive in this branch, so no minus sign can appear.
                        newnumber.Add(Convert.ToInt32(new String(chars[i], 1)));
                        j--;
                    }
                    while (j > 0)
                    {
                        newnumber.Add(0);
                        j--;
                    }
                    for (int i = 0; i <= 13; i++)
                    {
                        debt[i].UpdateNumber(newnumber[i]);
                        // up is true for every digit when the debt fell, and false when it rose.
                        if (CurrentGameInfo.NationalDebt < CurrentGameInfo.PreviousNationalDebt)
                            debt[i].up = true;
                        else
                            debt[i].up = false;

                        // The top digit always rolls slow and the others start fast. The loop
                        // below demotes fast digits to slow.
                        if (i == 13)
                            debt[i].roll = NumberRoll.Roll.slow;
                        else
                            debt[i].roll = NumberRoll.Roll.fast;
                    }
                    newnumber.Clear();
                }
            }

            // Walks from debt[13] downward, so each digit sees its higher neighbour's state from
            // this same pass. Rollers marked none are not advanced.
            for (int i = 13; i >= 0; i--)
            {
                if(debt[i].roll == NumberRoll.Roll.none)
                {
                }
                else if (debt[i].roll == NumberRoll.Roll.slow)
                {
                    debt[i].Update();
                }
                else if (debt[i].roll == NumberRoll.Roll.fast)
                {
                    // A fast digit turns slow once the digit above it reports Roll.none. For
                    // debt[13], Min(13, i + 1) makes it check itself.
                    if (debt[Microsoft.Xna.Framework.MathHelper.Min(13, i + 1)].roll == NumberRoll.Roll.none)
                        debt[i].roll = NumberRoll.Roll.slow;
                    debt[i].Update();
                }
            }
        }
    }
}
