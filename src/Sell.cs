/*
 * Runs the popup where the player sells oil, product or food to the selected country. Update reads
 * the shared CurrentGameInfo selection to pick the good's icon, labels and price. It moves the
 * quantity selector with the triggers. On A it writes the chosen quantity and selection back into
 * CurrentGameInfo and closes the popup. Draw renders the price, the running total, a stack of
 * goods sized to the highlighted quantity and the country's leader portrait, while X starts a
 * timing mini-game in Schmooze that sets the country's LikeAmericaMult from where a moving marker
 * stops. Update must run before Draw each frame, since Draw uses the labels and textures Update
 * assigns, and Draw in turn sets qty, which the next SetPrices call compares with the player's
 * stock.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace SaveAmerica
{
    /// <summary>
    /// Inherits whichEntry, minSelectableEntry, maxSelectableEntry and the shared fonts and
    /// textures (popupBG, pericles, the leader portraits and others) from PopUpScreen. Entries 0 to
    /// 5 stand for quantities 0, 1, 3, 5, 10 and 20.
    /// </summary>
    class Sell:PopUpScreen
    {
        //tells how much the good in question is going for
        public double pricePerUnit;
        /// <summary>
        /// Plural label for the total line, such as "Boxes of Food". Update sets it from the
        /// current selection.
        /// </summary>
        private string UnitType;
        /// <summary>
        /// Singular label for the price line. Draw also compares it with "Barrel" to choose the
        /// narrower barrel stacking.
        /// </summary>
        private string UnitTypeSingular;

        //array used to hold the image offsets for the prop stacks
        private Vector2[] GoodsOffset = new Vector2[20];

        //Icon that displays product selected
        private Texture2D icon;
        //Icon that shows what  you're selling
        private Texture2D OilBarrel;
        private Texture2D ProductBox;
        private Texture2D FoodBox;
        /// <summary>
        /// Portrait chosen by SetWorldLeader when the popup opens. Draw places it with its bottom
        /// edge at y 650.
        /// </summary>
        private Texture2D WorldLeader;
        /// <summary>
        /// Texture of the good being sold, one of the three loaded in LoadContent. Draw draws it
        /// once per unit in the stack.
        /// </summary>
        private Texture2D CurrentGoods;
        
        /// <summary>
        /// True while the meter mini-game runs. While it is set, Update skips its trigger, back and
        /// A handling.
        /// </summary>
        private bool Schmoozing = false;    //you just hit X
        /// <summary>
        /// Set when a schmooze is locked in. Update also forces it true whenever the shared
        /// cooldown is below 66, so X cannot start another round until the cooldown reaches 66.
        /// </summary>
        private bool Schmoozed = false;
        private bool GoingUp = true;        //boolean to control direction
        /// <summary>
        /// Marker offset from the meter's centre in pixels. It bounces between -55 and 55, but
        /// because a step is applied before the bound is checked, it can overshoot by up to 9
        /// pixels.
        /// </summary>
        private int ThreatXLoc = -55;       //seed value for threat location
        /// <summary>
        /// Counts Schmooze calls since the mini-game started, or since the lock-in. Schmooze checks
        /// it against 20 and 120.
        /// </summary>
        private int waitUpdates = 0;        //used to time the schmooze mechanic
        /// <summary>
        /// Number of units in the stack. Draw sets it from whichEntry, and SetPrices reads it on
        /// the next Update to color the quantity line.
        /// </summary>
        private int qty = 0;
        private Color color;

        /// <summary>
        /// Leader voice cue played 30 updates into the popup. SetWorldLeader replaces this starting
        /// ping with a line for the current country.
        /// </summary>
        private string CueToPlay = "Selection Ping";

        /// <summary>
        /// Entry 0 is the cancel option, so the selector starts there each time the screen is
        /// built.
        /// </summary>
        public Sell()
        {
            //establish the domain for the selector
            minSelectableEntry = 0; maxSelectableEntry = 5;

            //teleport the selector to the first selectable space
            whichEntry = minSelectableEntry;

            //populate offset array
            GoodsOffset[0] = new Vector2(0, 0);
            // Draw adds offset i to the anchor (800, 350) for the i-th unit, so a quantity of n
            // uses the first n offsets, starting from (0, 0).
            GoodsOffset[1] = new Vector2(90, 20);
            GoodsOffset[2] = new Vector2(48, -64);
            GoodsOffset[3] = new Vector2(-39, 45);
            GoodsOffset[4] = new Vector2(46, 64);

            // Offsets 5 to 9 appear only for quantities 10 and 20, since the next lower quantity,
            // 5, uses indices 0 to 4.
            GoodsOffset[5] = new Vector2(169, 40);
            GoodsOffset[6] = new Vector2(133, 86);
            GoodsOffset[7] = new Vector2(139, -48);
            GoodsOffset[8] = new Vector2(17, -27);
            GoodsOffset[9] = new Vector2(108, -7);

            // Offsets 10 to 19 are reached only by the 20-unit entry. The array length of 20 is
            // the largest quantity.
            GoodsOffset[10] = new Vector2(-26, 90);
            GoodsOffset[11] = new Vector2(250, 67);
            GoodsOffset[12] = new Vector2(218, 108);
            GoodsOffset[13] = new Vector2(62, 116);
            GoodsOffset[14] = new Vector2(153, 138);

            GoodsOffset[15] = new Vector2(224, -21);
            GoodsOffset[16] = new Vector2(189, 16);
            GoodsOffset[17] = new Vector2(85, -107);
            GoodsOffset[18] = new Vector2(174, -89);
            GoodsOffset[19] = new Vector2(131, -176);
        }


        /// <summary>
        /// Calls the base loader first, then loads the three goods textures. Update assigns one of
        /// them to CurrentGoods, so this must run before the first Update and Draw.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            OilBarrel = Game1.Loader.Content.Load<Texture2D>("OilBarrel");
            ProductBox = Game1.Loader.Content.Load<Texture2D>("ProductBox");
            FoodBox = Game1.Loader.Content.Load<Texture2D>("FoodBox");
            
        }

        public override void Update(GameTime gameTime)
        {

            #region assignments

            // The flag is re-forced on every update while the cooldown is under 66. Resetting it
            // on close therefore does not re-enable X until the cooldown climbs back to 66.
            if (CurrentGameInfo.SchmoozeCoolDown < 66)
            {
                Schmoozed = true;
            }

            // The buy and sell pointer values for a good set the same icon, labels and texture. If
            // the selection matches none of the six values, the previous ones stay.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilBuy |
                CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilSell)
            {
                icon = oilIcon;
                UnitType = "Barrels of Oil";
                UnitTypeSingular = "Barrel";
                CurrentGoods = OilBarrel;
            }

            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductBuy |
                CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductSell)
            {
                icon = productIcon;
                UnitType = "Boxes of Product";
                UnitTypeSingular = "Box";
                CurrentGoods = ProductBox;
            }

            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodBuy |
                CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodSell)
            {
                icon = foodIcon;
                UnitType = "Boxes of Food";
                UnitTypeSingular = "Box";
                CurrentGoods = FoodBox;
            }

            // Runs after the labels are set and refreshes pricePerUnit and the quantity color on
            // every update, so a price change shows at once.
            SetPrices();
            #endregion

            #region WorldLeader
            // On the first update after the popup opens, picks the leader portrait and voice cue
            // for the current country.
            if (CurrentGameInfo.UpdatesSincePopUp == 0)
            {
                SetWorldLeader();
            }

            // Thirty updates in, if leader audio is allowed, the leader speaks with a one-in-three
            // chance: Next(0, 3) returns 0, 1 or 2. Speaking resets the timer since the leader
            // last spoke.
            if (CurrentGameInfo.UpdatesSincePopUp == 30)
            {
                if (CurrentGameInfo.LeaderAudioGo)
                {
                    if (CurrentGameInfo.randomPrices.Next(0, 3) == 0)
                    {
                        AudioManager.PlayCue(CueToPlay); CurrentGameInfo.UpdatesSinceLeaderSpoke = 0;
                    }
                }
            }

            #endregion
            
            // Menu input is read only while the mini-game is idle. While it runs, Schmooze handles
            // X and B instead.
            if (!Schmoozing)
            {
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.X))
                {
                    // X starts the game only when no schmooze is locked in. waitUpdates is zeroed
                    // so that Schmooze, which runs later in this same update, ignores this press.
                    if (!Schmoozed)
                    {
                        Schmoozing = true; waitUpdates = 0;
                    }
                }

                //if you pull the right trigger
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.RightTrigger))
                {
                    //play cue to show that you changed buy/sell entries
                    AudioManager.PlayCue("Down");

                    //move to the next top level buy/sell option
                    whichEntry += 1;

                    // The country's Population value caps how far right the selector goes. With 3
                    // the top is entry 3 (5 units), with 4 it is entry 4 (10 units). For example,
                    // with Population 3 on entry 3, a right pull makes 4 and is pulled back to 3.
                    if (CurrentGameInfo.country.Population == 3)
                    {
                        if (whichEntry == 4)
                        {
                            whichEntry = 3;
                        }
                    }

                    if (CurrentGameInfo.country.Population == 4)
                    {
                        if (whichEntry == 5)
                        {
                            whichEntry = 4;
                        }
                    }

                    // This cap applies whatever the Population value, keeping whichEntry at most
                    // 5, the last entry Draw and the A switch handle.
                    if (whichEntry == 6)
                    {
                        whichEntry = 5;
                    }
                }

                //if you pull the left trigger
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.LeftTrigger))    //move up
                {
                    //play cue to show that you changed buy/sell entries
                    AudioManager.PlayCue("Down");

                    //move to the previous top level buy/sell option
                    whichEntry--;

                    if (whichEntry == -1)   //can't have -1 or wrap around to bottom
                    {
                        whichEntry = 0;
                    }
                }

                //if you hit the back-button
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
                {
                    // Closing with Back sets quantity 0, hides the popup and clears the selection
                    // without copying it to ProcessSelection, then returns the selector to the
                    // cancel entry.
                    CurrentGameInfo.BuySellQuantity = 0;
                    CurrentGameInfo.PopUpState = false;
                    CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                    whichEntry = minSelectableEntry;
                    Schmoozed = false;
                }

                //if you hit the A-button
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
                {
                    // Each entry maps to a quantity: 1→1, 2→3, 3→5, 4→10, 5→20 and 0→0; this table
                    // must match the one in Draw. Every case copies CurrentSelection into
                    // ProcessSelection before clearing it, so those two lines must stay in this
                    // order. The money cue plays for every case except 0.
                    switch (whichEntry)
                    {
                        case 1: CurrentGameInfo.BuySellQuantity = 1;
                            Schmoozed = false;
                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;

                            AudioManager.PlayCue("Give Money");
                            
                            break;

                        case 2: CurrentGameInfo.BuySellQuantity = 3;
                            Schmoozed = false;
                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;

                            AudioManager.PlayCue("Give Money");
                            
                            break;

                        case 3: CurrentGameInfo.BuySellQuantity = 5;
                            Schmoozed = false;
                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;

                            AudioManager.PlayCue("Give Money");
                            
                            break;

                        case 4: CurrentGameInfo.BuySellQuantity = 10;
                            Schmoozed = false;

                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;

                            AudioManager.PlayCue("Give Money");
                           
                            break;

                        case 5: CurrentGameInfo.BuySellQuantity = 20;
                            Schmoozed = false;

                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;

                            AudioManager.PlayCue("Give Money");
                            
                            break;

                        // The cancel entry still hands the selection to ProcessSelection, but with
                        // quantity 0 and no sound.
                        case 0: CurrentGameInfo.BuySellQuantity = 0;
                            Schmoozed = false;

                            CurrentGameInfo.PopUpState = false;
                            whichEntry = minSelectableEntry;
                            CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                            break;
                    }
                }
            }

            // Runs after the input block. The X press that starts the game reaches Schmooze in the
            // same update with waitUpdates at 1, below the 20 needed to lock in.
            if (Schmoozing)
            {
                Schmooze();
            }

            // The base update runs last, after this screen has changed the shared state.
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {

            // Draws the background, the metal panel and then the title. Each text is drawn first
            // in black 2 pixels up and left, then in white, giving a drop shadow.
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(90, 30, 1100, 660), Color.White);
            Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(230, 120, 440, 310), Color.White);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Sell", new Vector2(448 - ((periclesLarge.MeasureString("Sell") / 2).X + 35), 148), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Sell", new Vector2(450 - ((periclesLarge.MeasureString("Sell") / 2).X + 35), 150), Color.White);
            // Places the icon just right of the title. Its x is 450 - (w/2 + 40) + w + 8 = 418 +
            // w/2 for a title of width w, so a 100-pixel title puts it at 468.
            Game1.drawTool.spriteBatch.Draw(icon, new Rectangle((int)((450 - ((periclesLarge.MeasureString("Sell") / 2).X + 40) + periclesLarge.MeasureString("Sell").X + 8)), 145, 80, 80), Color.White);
            // The country name line is centred on x 450, and its shadow on 448.
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "to " + CurrentGameInfo.country.Name, new Vector2(448 - (periclesMedium.MeasureString("to " + CurrentGameInfo.country.Name) / 2).X, 218), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "to " + CurrentGameInfo.country.Name, new Vector2(450 - (periclesMedium.MeasureString("to " + CurrentGameInfo.country.Name) / 2).X, 220), Color.White);
            // pricePerUnit is joined to the text with default double formatting, with no fixed
            // number of decimals, so 2.5 shows as "$2.5".
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Selling at $" + pricePerUnit + " Per " + UnitTypeSingular, new Vector2(448 - (periclesMedium.MeasureString("Selling at $" + pricePerUnit + " Per " + UnitTypeSingular)/2).X, 248), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Selling at $" + pricePerUnit + " Per " + UnitTypeSingular, new Vector2(450 - (periclesMedium.MeasureString("Selling at $" + pricePerUnit + " Per " + UnitTypeSingular) / 2).X, 250), Color.White);

            // Repeats the entry-to-quantity table from Update. qty is kept in a field so the next
            // SetPrices can compare it with stock. For example, entry 4 at a price of 2.5 gives a
            // total of 25.
            double totalMoney = 0;
            string quantity="";
            if (whichEntry == 1) { totalMoney = 1*pricePerUnit; quantity = "1"; qty = 1; }
            if (whichEntry == 2) { totalMoney = 3*pricePerUnit; quantity = "3"; qty = 3; }
            if (whichEntry == 3) { totalMoney = 5*pricePerUnit; quantity = "5"; qty = 5; }
            if (whichEntry == 4) { totalMoney = 10*pricePerUnit; quantity = "10"; qty = 10; }
            if (whichEntry == 5) { totalMoney = 20*pricePerUnit; quantity = "20"; qty = 20;  }
            if (whichEntry == 0) { totalMoney = 0; qty = 0; }

            //make a stack of oil barrels
            if (UnitTypeSingular == "Barrel")
            {
                // Barrels use two thirds of each X offset, so offset (90, 20) lands at (860, 370),
                // where a box would be at (890, 370). qty never exceeds 20, the length of
                // GoodsOffset.
                for(int i = 0; i <qty; i++)
                {
                    Game1.drawTool.spriteBatch.Draw(CurrentGoods, new Rectangle((int)(800 + GoodsOffset[i].X * 0.66667f), (int)((350) + GoodsOffset[i].Y), CurrentGoods.Width, CurrentGoods.Height), Color.White);
                }
            }
            //make a stack of cardboard boxes
            else
            {
                for (int i = 0; i < qty; i++)
                {
                    // Boxes use the full offsets from the anchor (800, 350).
                    Game1.drawTool.spriteBatch.Draw(CurrentGoods, new Rectangle(800 + (int)GoodsOffset[i].X, (350) + (int)GoodsOffset[i].Y, CurrentGoods.Width, CurrentGoods.Height), Color.White);
                }
            }
            
             
            // Entry 0 shows a cancel line instead of the three-line total.
            if (whichEntry == 0)
            {
                Game1.drawTool.spriteBatch.DrawString(pericles, "Just forget about it...", new Vector2(448 - pericles.MeasureString("Just forget about it...").X / 2, 323), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Just forget about it...", new Vector2(450 - pericles.MeasureString("Just forget about it...").X / 2, 325), Color.White);
            }
            else
            {
                Game1.drawTool.spriteBatch.DrawString(pericles, "Total Sales for ", new Vector2(448 - pericles.MeasureString("Total Sales for ").X / 2, 298), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Total Sales for ", new Vector2(450 - pericles.MeasureString("Total Sales for ").X / 2, 300), Color.White);

                // The quantity line is labelled in billions, so entry 5 reads "20 billion" and
                // then the plural label. It uses the color from SetPrices.
                Game1.drawTool.spriteBatch.DrawString(pericles, quantity + " billion " + UnitType + ":", new Vector2(448 - pericles.MeasureString(quantity + " billion " + UnitType + ":").X / 2, 323), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, quantity + " billion " + UnitType + ":", new Vector2(450 - pericles.MeasureString(quantity + " billion " + UnitType + ":").X / 2, 325), color);

                Game1.drawTool.spriteBatch.DrawString(pericles, "$" + totalMoney.ToString() + " Billion" , new Vector2(448 - pericles.MeasureString("$" + totalMoney.ToString() + " Billion").X / 2, 348), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "$" + totalMoney.ToString() + " Billion", new Vector2(450 - pericles.MeasureString("$" + totalMoney.ToString() + " Billion").X / 2, 350), Color.White);
            }

            // The trigger graphics are drawn at half size, with the buy and sell arrows below
            // them.
            Game1.drawTool.spriteBatch.Draw(leftTrigger, new Rectangle(600 - leftTrigger.Width / 4, 550, leftTrigger.Width / 2, leftTrigger.Height / 2), Color.White);
            Game1.drawTool.spriteBatch.Draw(rightTrigger, new Rectangle(680 - leftTrigger.Width / 4, 550, leftTrigger.Width / 2, leftTrigger.Height / 2), Color.White);
            Game1.drawTool.spriteBatch.Draw(buyArrow, new Rectangle(570 - buyArrow.Width / 2, 575, buyArrow.Width, buyArrow.Height), Color.White);
            Game1.drawTool.spriteBatch.Draw(sellArrow, new Rectangle(710 - buyArrow.Width / 2, 575, sellArrow.Width, sellArrow.Height), Color.White);
            // The leader portrait is centred on x 900 with its bottom edge at y 650.
            Game1.drawTool.spriteBatch.Draw(WorldLeader, new Rectangle(900 - WorldLeader.Width / 2, 650-WorldLeader.Height, WorldLeader.Width, WorldLeader.Height), Color.White);

            // The body animation fills a 300-pixel square at (185, 420), and the head a 105-pixel
            // square at (293, 437).
            johnPlayer.PlayAnimation(John);
            johnPlayer.Draw(gameTime, new Rectangle(185, 420, 300, 300), SpriteEffects.None, 0.5f, 0, Vector2.Zero);

            headPlayer.PlayAnimation(JohnHead);
            headPlayer.Draw(gameTime, new Rectangle(293, 437, 105, 105), SpriteEffects.None, 0.5f, 0, Vector2.Zero);

            // The confirm hint is hidden while the mini-game runs, since A is not read then.
            if (!Schmoozing)
            {
                Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Confirm Sale", new Vector2(638 - pericles.MeasureString("Press        to Confirm Sale").X / 2, 463), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Confirm Sale", new Vector2(640 - pericles.MeasureString("Press        to Confirm Sale").X / 2, 465), Color.White);
                Game1.drawTool.spriteBatch.Draw(aButton, new Rectangle(553, 455, 40, 40), Color.White);

            }

            // The X hint appears only when the shared cooldown equals 66, no mini-game is running
            // and no schmooze is locked in.
            if (CurrentGameInfo.SchmoozeCoolDown == 66)
            {
                if (!Schmoozing)
                {
                    if (!Schmoozed)
                    {
                        Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Schmooze!", new Vector2(638 - pericles.MeasureString("Press        to Schmooze!").X / 2, 513), Color.Black);
                        Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Schmooze!", new Vector2(640 - pericles.MeasureString("Press        to Schmooze!").X / 2, 515), Color.White);
                        Game1.drawTool.spriteBatch.Draw(xButton, new Rectangle(571, 505, 40, 40), Color.White);

                    }
                }
            }

            // The 200-pixel meter spans x 540 to 740. The 50-pixel marker is drawn at 615 +
            // ThreatXLoc, so its centre is at 640 + ThreatXLoc, and a ThreatXLoc of 0 is the
            // meter's midpoint.
            if (Schmoozing)
            {
                Game1.drawTool.spriteBatch.Draw(xButton, new Rectangle(620, 475, 40, 40), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Go for the Middle!", new Vector2(638 - pericles.MeasureString("Go for the Middle!").X / 2, 513), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Go for the Middle!", new Vector2(640 - pericles.MeasureString("Go for the Middle!").X / 2, 515), Color.White);
                Game1.drawTool.spriteBatch.Draw(fearMeter, new Rectangle(540, 535, 200, 74), Color.White);
                Game1.drawTool.spriteBatch.Draw(heart, new Rectangle(615 + ThreatXLoc, 545, 50, 50), Color.White);  //i randomly used a graphic from the game
            }

            // The base draw runs after all of this screen's sprites.
            base.Draw(gameTime);
        }


        /// <summary>
        /// Takes the price from the current country. A Buy pointer reads the country's Sell field
        /// for that good, and a Sell pointer reads its Buy field. Any other selection leaves
        /// pricePerUnit and color as they were.
        /// </summary>
        public void SetPrices()
        {
            switch (CurrentGameInfo.CurrentSelection)
            {
                case (CurrentGameInfo.PointerLocation.OilBuy):
                    pricePerUnit = CurrentGameInfo.country.SellOil;
                    break;

                case (CurrentGameInfo.PointerLocation.OilSell):
                    pricePerUnit = CurrentGameInfo.country.BuyOil;
                    // Only the sell cases set color: green when the stock covers qty, red when it
                    // falls short. For example, Oil 4 with qty 5 gives red.
                    if (CurrentGameInfo.Oil < qty) color = Color.Red; else color = Color.Green;
                    break;
                case (CurrentGameInfo.PointerLocation.ProductBuy):
                    pricePerUnit = CurrentGameInfo.country.SellProduct;
                    break;

                case (CurrentGameInfo.PointerLocation.ProductSell):
                    pricePerUnit = CurrentGameInfo.country.BuyProduct;
                    if (CurrentGameInfo.Product < qty) color = Color.Red; else color = Color.Green;
                    break;

                case (CurrentGameInfo.PointerLocation.FoodBuy):
                    pricePerUnit = CurrentGameInfo.country.SellFood;
                    break;

                case (CurrentGameInfo.PointerLocation.FoodSell):
                    pricePerUnit = CurrentGameInfo.country.BuyFood;
                    if (CurrentGameInfo.Food < qty) color = Color.Red; else color = Color.Green;
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Called once per update while the mini-game is active. It moves the marker, locks in a
        /// result on a later X press, waits out a pause and lets B cancel.
        /// </summary>
        public void Schmooze()
        {
            // Counts every call, both while the marker moves and during the pause after a lock-in.
            waitUpdates++;

            if (!Schmoozed)
            {

                // Without glasses the marker takes random steps of 5 to 10 pixels one way and -10
                // to -5 the other, because Next's upper bound is exclusive. With glasses it moves
                // a steady 3 pixels per update.
                if (!CurrentGameInfo.GlassesEnabled)
                {
                    //move the x fear meter across the screen
                    if (GoingUp) ThreatXLoc += CurrentGameInfo.randomPrices.Next(5, 11);
                    else ThreatXLoc += CurrentGameInfo.randomPrices.Next(-10, -4);
                }
                else
                {
                    //move the x fear meter across the screen
                    if (GoingUp) ThreatXLoc += 3;
                    else ThreatXLoc += -3;
                    
                }




                // The direction flips with a ping once the marker reaches ±55. Since the step
                // lands before this check, the marker can sit as far out as ±64 for one update.
                if (ThreatXLoc >= 55)
                {
                    GoingUp = false;
                    AudioManager.PlayCue("Selection Ping");
                }
                if (ThreatXLoc <= -55)
                {
                    GoingUp = true;
                    AudioManager.PlayCue("Selection Ping");
                }
            }

            // The 20-update minimum keeps the X press that started the game from also locking in.
            // The multiplier grows with distance from centre: with SchmoozeDivisor 10, a
            // ThreatXLoc of 0 gives 10, ±25 gives 15 and ±50 gives 20.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.X) && waitUpdates >= 20 && !Schmoozed)
            {
                CurrentGameInfo.country.LikeAmericaMult = (int)(CurrentGameInfo.SchmoozeDivisor * (1f + System.Math.Abs(ThreatXLoc) * 2f / 100f));
                // Marks the country as schmoozed and runs its Update straight away. Then the
                // shared cooldown restarts at 0, which Update reads as below 66.
                CurrentGameInfo.country.IncrementFearLike = false;
                CurrentGameInfo.country.schmoozed = true;
                CurrentGameInfo.country.Update();
                CurrentGameInfo.SchmoozeCoolDown = 0;

                // Only for this one country name, a separate counter is incremented on each
                // lock-in.
                if (CurrentGameInfo.country.Name == "Mexico") CurrentGameInfo.ThreatSchmoozeMexico++;
                   
                    // The player's voice line depends on the country name and plays only when that
                    // audio is allowed. It resets the spoken timer and sets the talk time to 3 or
                    // 1.5.
                    if (CurrentGameInfo.country.Name == "South America" | CurrentGameInfo.country.Name == "Japan")
                    {
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            AudioManager.PlayCue("Hey Baby");
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0; CurrentGameInfo.JohnTalkTime = 3f;
                        }
                    }
                    else
                    {
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            AudioManager.PlayCue("Quality American Goods");
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0; CurrentGameInfo.JohnTalkTime = 1.5f;
                        }
                    }
                

               // Locking in stops the marker and restarts waitUpdates for the pause that follows.
               Schmoozed = true;
               waitUpdates = 0;

            }

            if (Schmoozed)
            {
                // The mini-game ends 120 updates after the lock-in, so the marker and meter stay
                // on screen until then.
                if (waitUpdates >= 120)
                {
                    Schmoozing = false;
                }

                
            }
            
            // B cancels at any point, including during the pause, and keeps a locked-in result. It
            // puts the marker at a random spot from -55 to 55 for the next round.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.B))
            {
                Schmoozing = false; 
                ThreatXLoc = CurrentGameInfo.randomPrices.Next(-55, 56);
            }
        }

        /// <summary>
        /// Sets the portrait and voice cue from the country's name. Each branch picks one of two or
        /// three cues with Next(0, n), which yields 0 to n-1, so every cue has an equal chance. A
        /// name that matches no case leaves the previous portrait and cue in place.
        /// </summary>
        public void SetWorldLeader()
        {
            switch(CurrentGameInfo.country.Name)
            {
                case("Canada"):
                    WorldLeader = LeaderCanada;
                    // Two cues here: Next(0, 2) returns 0 or 1.
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case(0):
                            CueToPlay = "Canada Guy 01";
                            break;
                        case(1):
                            CueToPlay = "Canada Guy 02";
                            break;
                    }
                    break;
                case("Mexico"):
                    WorldLeader = LeaderMexico;
                    // Three cues here: Next(0, 3) returns 0, 1 or 2.
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case(0):
                            CueToPlay = "Mexico Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Mexico Guy 02";
                            break;
                        case (2):
                            CueToPlay = "Mexico Guy 03";
                            break;
                    }
                    break;
                case("South America"):
                    WorldLeader = LeaderSouthAmerica;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case (0):
                            CueToPlay = "South America Lady 01";
                            break;
                        case (1):
                            CueToPlay = "South America Lady 02";
                            break;
                    }
                    break;
                case("Europe"):
                    WorldLeader = LeaderEurope;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case (0):
                            CueToPlay = "Obama 01";
                            break;
                        case (1):
                            CueToPlay = "Obama 02";
                            break;
                        case (2):
                            CueToPlay = "Obama 03";
                            break;
                    }
                    break;
                case("England"):
                    WorldLeader = LeaderEngland;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case (0):
                            CueToPlay = "England Guy 01";
                            break;
                        case (1):
                            CueToPlay = "England Guy 02";
                            break;
                    }
                    break;
                case("France"):
                    WorldLeader = LeaderFrance;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case (0):
                            CueToPlay = "French Guy 01";
                            break;
                        case (1):
                            CueToPlay = "French Guy 02";
                            break;
                    }
                    break;
                case("Middle East"):
                    WorldLeader = LeaderMiddleEast;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case (0):
                            CueToPlay = "Middle East Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Middle East Guy 02";
                            break;
                        case (2):
                            CueToPlay = "Middle East Guy 03";
                            break;
                    }
                    break;
                case("Africa"):
                    WorldLeader = LeaderAfrica;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case (0):
                            CueToPlay = "Africa Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Africa Guy 02";
                            break;
                    }
                    break;
                case("Russia"):
                    WorldLeader = LeaderRussia;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case (0):
                            CueToPlay = "Russian Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Russian Guy 02";
                            break;
                        case (2):
                            CueToPlay = "Russian Guy 03";
                            break;
                    }
                    break;
                case("China"):
                    WorldLeader = LeaderChina;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case (0):
                            CueToPlay = "Chinese Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Chinese Guy 02";
                            break;
                        case (2):
                            CueToPlay = "Chinese Guy 03";
                            break;
                    }
                    break;
                case("India"):
                    WorldLeader = LeaderIndia;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case (0):
                            CueToPlay = "Indian Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Indian Guy 02";
                            break;
                    }
                    break;
                case("North Korea"):
                    WorldLeader = LeaderNorthKorea;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case (0):
                            CueToPlay = "Korean Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Korean Guy 02";
                            break;
                        case (2):
                            CueToPlay = "Korean Guy 03";
                            break;
                    }
                    break;
                case("Australia"):
                    WorldLeader = LeaderAustralia;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case (0):
                            CueToPlay = "Australia Guy 01";
                            break;
                        case (1):
                            CueToPlay = "Australia Guy 02";
                            break;
                        case (2):
                            CueToPlay = "Australia Guy 03";
                            break;
                    }
                    break;
                case("Japan"):
                    WorldLeader = LeaderJapan;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case (0):
                            CueToPlay = "Japan Lady 01";
                            break;
                        case (1):
                            CueToPlay = "Japan Lady 02";
                            break;
                    }
                    break;

            }
        }
    }
}
