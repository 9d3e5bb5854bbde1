/*
 * Runs the trade popup for one country. Each update it reads the shared CurrentGameInfo selection
 * to choose the goods icon, texture and labels, takes the per-unit price from the country, and on
 * the first update picks a leader portrait and voice cue. The player steps through six quantity
 * entries with the triggers and confirms with A, which writes the quantity and selection back into
 * CurrentGameInfo and closes the popup. Back closes it without queuing a trade. Pressing X starts
 * a threat minigame in Threaten, where a second X press sets the country's fear multiplier. Draw
 * renders from fields that Update sets, such as icon and WorldLeader.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using SaveAmerica;

namespace SaveAmerica
{
    /// <summary>
    /// Popup screen for a single trade with the current country, driven through the PopUpScreen
    /// Update/Draw cycle.
    /// </summary>
    class Buy : PopUpScreen
    {
        /// <summary>
        /// Price of one unit for the current selection, refreshed by SetPrices on every update;
        /// Draw multiplies it by the chosen quantity.
        /// </summary>
        public double pricePerUnit;
        /// <summary>
        /// Small goods icon drawn beside the title; set in Update from the oil, product or food
        /// icon according to the current selection.
        /// </summary>
        Texture2D icon ;
        /// <summary>
        /// Plural unit label used in the total-cost line, such as "Boxes of Food".
        /// </summary>
        string UnitType;
        /// <summary>
        /// Singular unit label used in the price line; Draw also compares it to "Barrel" to choose
        /// how the goods pile is spaced.
        /// </summary>
        string UnitTypeSingular;

        /// <summary>
        /// Goods textures filled by LoadContent; Update copies one of them into CurrentGoods for
        /// drawing.
        /// </summary>
        Texture2D OilBarrel;
        Texture2D ProductBox;
        Texture2D FoodBox = null;

        /// <summary>
        /// Texture of the goods being traded, chosen in Update alongside icon and the unit labels.
        /// </summary>
        Texture2D CurrentGoods;

        /// <summary>
        /// Screen offsets for up to 20 goods sprites, one per unit of the largest quantity (entry 5
        /// = 20 units). Draw uses the first N offsets for a quantity of N, so the pile grows in the
        /// order the constructor lists them.
        /// </summary>
        Vector2[] GoodsOffset = new Vector2[20];

        /// <summary>
        /// True while the threat meter is active; while it is set Update skips all quantity input
        /// and calls Threaten each update.
        /// </summary>
        bool Threatening = false;
        /// <summary>
        /// True when a threat cannot be started: either the cooldown is below 66 or a threat has
        /// already been made. Cleared whenever the popup closes.
        /// </summary>
        bool Threatened = false;
        /// <summary>
        /// Set once a threat lands in this popup, so the cooldown check at the top of Update stops
        /// re-running its block; cleared on every close.
        /// </summary>
        bool ThreatenedThisTime = false;
        
        /// <summary>
        /// Direction of the skull on the threat meter: true moves it right (ThreatXLoc grows),
        /// false moves it left.
        /// </summary>
        bool GoingUp = true;
        /// <summary>
        /// Horizontal offset of the skull from the meter centre, kept roughly within -55..55. Steps
        /// can overshoot the bound before the direction flips.
        /// </summary>
        int ThreatXLoc = -55;

        /// <summary>
        /// Update counter for the threat minigame. It gates the second X press (at least 20) and
        /// how long the meter stays after a threat (120).
        /// </summary>
        int waitUpdates = 0;

        /// <summary>
        /// Portrait of the current country's leader, chosen by SetWorldLeader and drawn at the
        /// lower right.
        /// </summary>
        Texture2D WorldLeader;

        /// <summary>
        /// Voice cue played when the leader speaks. SetWorldLeader replaces it for every country it
        /// recognises; otherwise this default ping remains.
        /// </summary>
        string CueToPlay = "Selection Ping";


        /// <summary>
        /// Starts on entry 0, the "forget about it" choice, and fixes the pixel offsets used to
        /// pile up goods sprites.
        /// </summary>
        public Buy()
        {
            // Entries 0..5 map to quantities 0, 1, 3, 5, 10 and 20 in both Update and Draw.
            minSelectableEntry = 0;
            maxSelectableEntry = 5;
            whichEntry = minSelectableEntry;
            //BarrelOne
            GoodsOffset[0] = new Vector2(0, 0);
            //BarrelTwo
            GoodsOffset[1] = new Vector2(90, 20);
            //BarrelThree
            GoodsOffset[2] = new Vector2(48, -64);
            //BarrelFour
            GoodsOffset[3] = new Vector2(-39, 45);
            //BarrelFive
            GoodsOffset[4] = new Vector2(46, 64);
            //BarrelSix
            GoodsOffset[5] = new Vector2(169, 40);
            //BarrelSeven
            GoodsOffset[6] = new Vector2(133, 86);
            //BarrelEight
            GoodsOffset[7] = new Vector2(139, -48);
            //BarrelNine
            GoodsOffset[8] = new Vector2(17, -27);
            //BarrelTen
            GoodsOffset[9] = new Vector2(108, -7);
            //BarrelEleven
            GoodsOffset[10] = new Vector2(-26, 113);
            //BarrelTwelve
            GoodsOffset[11] = new Vector2(250, 67);
            //BarrelThirteen
            GoodsOffset[12] = new Vector2(218, 108);
            //BarrelFourteen
            GoodsOffset[13] = new Vector2(62, 116);
            //BarrelFifteen
            GoodsOffset[14] = new Vector2(153, 138);
            //BarrelSixteen
            GoodsOffset[15] = new Vector2(224, -21);
            //BarrelSeventeen
            GoodsOffset[16] = new Vector2(189, 16);
            //BarrelEighteen
            GoodsOffset[17] = new Vector2(85, -107);
            //BarrelNineteen
            GoodsOffset[18] = new Vector2(174, -89);
            //BarrelTwenty
            GoodsOffset[19] = new Vector2(131, -176);
        }

        /// <summary>
        /// Loads the three goods textures through the shared content loader; FoodBox stays null
        /// until this runs.
        /// </summary>
        public override void LoadContent()
        {
            // Base loading runs first, before the textures specific to this screen are added.
            base.LoadContent();
            OilBarrel = Game1.Loader.Content.Load<Texture2D>("OilBarrel");
            ProductBox = Game1.Loader.Content.Load<Texture2D>("ProductBox");
            FoodBox = Game1.Loader.Content.Load<Texture2D>("FoodBox");
        }

        /// <summary>
        /// Each update runs three stages in order: mode setup (goods, price, leader, voice),
        /// quantity input when no threat is active, then the threat minigame. The base update comes
        /// last.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            #region Modes
            // Below a cooldown of 66 a threat is unavailable, so Threatened is forced on and the X
            // press at the selection stage is ignored. ThreatenedThisTime stops this block once a
            // threat has been made in this popup.
            if ((CurrentGameInfo.ThreatCoolDown < 66)&& !ThreatenedThisTime)
            {
                Threatened = true;
                // The idle body animation depends on whether the sword is enabled, matching the
                // variants Draw uses.
                if (CurrentGameInfo.SwordEnabled)
                    johnPlayer.PlayAnimation(JohnSword);
                else
                    johnPlayer.PlayAnimation(John);
            }

            // The literal 0 matches whichever PointerLocation member has value zero. That
            // selection and OilSell both show oil.
            if (CurrentGameInfo.CurrentSelection == 0 || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilSell)
            {
                icon = oilIcon;
                UnitType = "Barrels of Oil";
                UnitTypeSingular = "Barrel";
                CurrentGoods = OilBarrel;
            }
            // Product and food each have a buy and a sell selection. Both sides share one icon,
            // label set and texture.
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductBuy || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.ProductSell)
            {
                icon = productIcon;
                UnitType = "Boxes of Product";
                UnitTypeSingular = "Box";
                CurrentGoods = ProductBox;
            }
            if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodBuy || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodSell)
            {
                icon = foodIcon;
                UnitType = "Boxes of Food";
                UnitTypeSingular = "Box";
                CurrentGoods = FoodBox;
            }

            // Called every update rather than once, so the displayed price follows any change to
            // the country's prices while the popup is open.
            SetPrices();
            // The leader portrait and cue are picked only on the update where UpdatesSincePopUp is
            // 0, so the random cue choice holds for the whole popup.
            if(CurrentGameInfo.UpdatesSincePopUp == 0)
                SetWorldLeader();

            // Thirty updates into the popup, if leader audio is allowed, there is a one-in-three
            // chance (Next(0, 3) returns 0, 1 or 2) that the leader's cue plays. In that case the
            // time since the leader spoke is reset.
            if (CurrentGameInfo.UpdatesSincePopUp == 30)
            {
                if (CurrentGameInfo.LeaderAudioGo)
                {
                    if (CurrentGameInfo.randomPrices.Next(0, 3) == 0)
                    {
                        AudioManager.PlayCue(CueToPlay);
                        CurrentGameInfo.UpdatesSinceLeaderSpoke = 0;
                    }
                }
            }
            #endregion

            #region Selection
            // All quantity input is ignored while the threat meter runs, so A, back and the
            // triggers cannot close or change the popup mid-threat.
            if (!Threatening)
            {
                // X starts the minigame only when a threat is available. Threaten runs later in
                // this same update, but it needs waitUpdates of at least 20, so this press cannot
                // also confirm the threat.
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.X))
                {
                    if (!Threatened)
                    {
                        Threatening = true;
                        waitUpdates = 0;
                    }
                }
                // Left trigger moves to a larger quantity. A country with Population 3 caps at
                // entry 3 (5 units), Population 4 caps at entry 4 (10 units), and otherwise the
                // cap is entry 5 (20 units). Example: with Population 3 at entry 3, the press
                // gives 4, which is set back to 3.
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.LeftTrigger))
                {
                    AudioManager.PlayCue("Down");
                    whichEntry++;
                    if (CurrentGameInfo.country.Population == 3)
                    {
                        if (whichEntry == 4)
                            whichEntry = 3;
                    }
                    if (CurrentGameInfo.country.Population == 4)
                    {
                        if (whichEntry == 5)
                            whichEntry = 4;
                    }
                    if(whichEntry == 6)
                        whichEntry = 5;
                }
                // Right trigger moves to a smaller quantity, stopping at entry 0.
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.RightTrigger))
                {
                    AudioManager.PlayCue("Down");
                    whichEntry--;
                    if (whichEntry == -1)
                        whichEntry = 0;
                }
                // Back closes the popup with quantity 0 and clears the selection. It leaves
                // ProcessSelection untouched, so no trade is queued.
                if(Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
                {
                    Threatened = false;
                    ThreatenedThisTime = false;
                    CurrentGameInfo.BuySellQuantity = 0;
                    CurrentGameInfo.PopUpState = false;
                    CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                    whichEntry = minSelectableEntry;
                }
                // A confirms the highlighted entry. Each case sets the quantity (0, 1, 3, 5, 10 or
                // 20), clears the threat flags, closes the popup, and moves CurrentSelection into
                // ProcessSelection before setting CurrentSelection to None. Entries 1 to 5 also
                // play the money cue.
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
                {
                    switch (whichEntry)
                    {
                        case 1:
                            {
                                CurrentGameInfo.BuySellQuantity = 1;
                                Threatened = false;
                                ThreatenedThisTime = false;
                                CurrentGameInfo.PopUpState = false;
                                whichEntry = minSelectableEntry;
                                // The selection must be copied into ProcessSelection before it is
                                // cleared on the next line, or the trade kind would be lost.
                                CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                                AudioManager.PlayCue("Give Money");
                                break;
                            }
                        case 2:
                            {
                                CurrentGameInfo.BuySellQuantity = 3;
                                Threatened = false;
                                ThreatenedThisTime = false;
                                CurrentGameInfo.PopUpState = false;
                                whichEntry = minSelectableEntry;
                                CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                                AudioManager.PlayCue("Give Money");
                                break;
                            }
                        case 3:
                            {
                                CurrentGameInfo.BuySellQuantity = 5;
                                Threatened = false;
                                ThreatenedThisTime = false;
                                CurrentGameInfo.PopUpState = false;
                                whichEntry = minSelectableEntry;
                                CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                                AudioManager.PlayCue("Give Money");
                                break;
                            }
                        case 4:
                            {
                                CurrentGameInfo.BuySellQuantity = 10;
                                Threatened = false;
                                ThreatenedThisTime = false;
                                CurrentGameInfo.PopUpState = false;
                                whichEntry = minSelectableEntry;
                                CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                                AudioManager.PlayCue("Give Money");
                                break;
                            }
                        case 5:
                            {
                                CurrentGameInfo.BuySellQuantity = 20;
                                Threatened = false;
                                ThreatenedThisTime = false;
                                CurrentGameInfo.PopUpState = false;
                                whichEntry = minSelectableEntry;
                                CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                                AudioManager.PlayCue("Give Money");
                                break;
                            }
                        // Entry 0 still hands the selection to ProcessSelection, but with quantity
                        // 0 and without the money cue.
                        case 0:
                            {
                                CurrentGameInfo.BuySellQuantity = 0;
                                Threatened = false;
                                ThreatenedThisTime = false;
                                CurrentGameInfo.PopUpState = false;
                                whichEntry = minSelectableEntry;
                                CurrentGameInfo.ProcessSelection = CurrentGameInfo.CurrentSelection;
                                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
                                break;
                            }
                    }
                }
            }
            #endregion 

            #region Threatening
            // Checked after the selection stage so the X press that starts the meter also advances
            // it in the same update.
            if (Threatening)
            {
                Threaten();
            }
            #endregion


            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the panel, title, price and total cost, the goods pile, the trigger hints, the
        /// leader, the player character and the prompts. Each text line is drawn twice: a black
        /// copy 2 pixels up and left, then the coloured copy, giving a drop shadow. Each is centred
        /// on x = 830 (or 640 for prompts) by subtracting half its measured width.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.Draw(popupBG, new Rectangle(90, 30, 1100, 660), Color.White);

            Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(610, 120, 440, 310), Color.White);

            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Buy", new Vector2(828 - ((periclesLarge.MeasureString("Buy") / 2).X + 35), 148), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Buy", new Vector2(830 - ((periclesLarge.MeasureString("Buy") / 2).X + 35), 150), Color.White);

            // The icon's x works out to 830 + half the title width - 32. The white title ends at
            // 830 + half width - 35, so the icon starts 3 pixels after the word.
            Game1.drawTool.spriteBatch.Draw(icon, new Rectangle((int)(830 - ((periclesLarge.MeasureString("Buy") / 2).X + 40) + periclesLarge.MeasureString("Buy").X + 8), 145, 80, 80), Color.White);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "from " + CurrentGameInfo.country.Name, new Vector2(828 - (periclesMedium.MeasureString("from " + CurrentGameInfo.country.Name).X / 2), 218), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "from " + CurrentGameInfo.country.Name, new Vector2(830 - (periclesMedium.MeasureString("from " + CurrentGameInfo.country.Name).X / 2), 220), Color.White);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Buying at $" + pricePerUnit + " Per " + UnitTypeSingular, new Vector2(828 - (periclesMedium.MeasureString("Buying at $" + pricePerUnit + " Per " + UnitTypeSingular).X / 2), 248), Color.Black);
            Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Buying at $" + pricePerUnit + " Per " + UnitTypeSingular, new Vector2(830 - (periclesMedium.MeasureString("Buying at $" + pricePerUnit + " Per " + UnitTypeSingular).X / 2), 250), Color.White);

            // The entry is turned into a total price, a count label and a sprite count. Example:
            // pricePerUnit 4 at entry 3 gives CurrentPrice 20, label "5" and five sprites. Entry 0
            // leaves the label empty and draws nothing.
            double CurrentPrice = 0;
            string NumCount = "";
            int GoodsDraw = 0;
            if (whichEntry == 1)
            {
                CurrentPrice = 1*pricePerUnit;
                NumCount = "1";
                GoodsDraw = 1;
            }
            if (whichEntry == 2)
            {
                CurrentPrice = 3*pricePerUnit;
                NumCount = "3";
                GoodsDraw = 3;
            }
            if (whichEntry == 3)
            {
                CurrentPrice = 5*pricePerUnit;
                NumCount = "5";
                GoodsDraw = 5;
            }
            if (whichEntry == 4)
            {
                CurrentPrice = 10*pricePerUnit;
                NumCount = "10";
                GoodsDraw = 10;
            }
            if (whichEntry == 5)
            {
                CurrentPrice = 20*pricePerUnit;
                NumCount = "20";
                GoodsDraw = 20;
            }
            if (whichEntry == 0)
            {
                CurrentPrice = 0;
                GoodsDraw = 0;
            }

            // Barrel offsets are squeezed to two-thirds horizontally, while boxes use the full
            // offsets. Example: offset 11 (x 250) lands at 161 + 166.67, truncated to 327, for a
            // barrel, and at 411 for a box.
            if (UnitTypeSingular == "Barrel")
            {
                for (int i = 0; i < GoodsDraw; i++)
                {
                    Game1.drawTool.spriteBatch.Draw(CurrentGoods, new Rectangle((int)(161 + GoodsOffset[i].X *0.66667f), (int)(350 + GoodsOffset[i].Y), CurrentGoods.Width, CurrentGoods.Height), Color.White);
                }
            }
            else
            {
                for (int i = 0; i < GoodsDraw; i++)
                {
                    Game1.drawTool.spriteBatch.Draw(CurrentGoods, new Rectangle((int)(161 + GoodsOffset[i].X), (int)(350 + GoodsOffset[i].Y), CurrentGoods.Width, CurrentGoods.Height), Color.White);
                }
            }

            Color PriceColor = new Color();
            // The total shows red when it exceeds the player's money and green otherwise. Example:
            // a total of 20 against money of 15 is red, and a total equal to the money is green.
            if (CurrentPrice > CurrentGameInfo.Money)
                PriceColor = Color.Red;
            else
                PriceColor = Color.Green;
            // Entry 0 replaces the three cost lines with a single decline message on the middle
            // row.
            if (whichEntry != 0)
            {
                Game1.drawTool.spriteBatch.DrawString(pericles, "Total Cost for ", new Vector2(828 - (pericles.MeasureString("Total Cost for ").X / 2), 298), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Total Cost for ", new Vector2(830 - (pericles.MeasureString("Total Cost for ").X / 2), 300), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles, NumCount + " billion " + UnitType + ":", new Vector2(828 - (pericles.MeasureString(NumCount + " billion " + UnitType + ":").X / 2), 323), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, NumCount + " billion " + UnitType + ":", new Vector2(830 - (pericles.MeasureString(NumCount + " billion " + UnitType + ":").X / 2), 325), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles, "$" + CurrentPrice.ToString() + " Billion", new Vector2(828 - (pericles.MeasureString("$" + CurrentPrice.ToString() + " Billion").X / 2), 348), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "$" + CurrentPrice.ToString() + " Billion", new Vector2(830 - (pericles.MeasureString("$" + CurrentPrice.ToString() + " Billion").X / 2), 350), PriceColor);
            }
            else
            {
                Game1.drawTool.spriteBatch.DrawString(pericles, "Just forget about it...", new Vector2(828 - (pericles.MeasureString("Just forget about it...").X / 2), 323), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Just forget about it...", new Vector2(830 - (pericles.MeasureString("Just forget about it...").X / 2), 325), Color.White);
            }
            
            // Both trigger icons are drawn at half size using the left trigger's dimensions, with
            // the arrows beneath them.
            Game1.drawTool.spriteBatch.Draw(leftTrigger, new Rectangle(600 - leftTrigger.Width / 4, 550, leftTrigger.Width/2, leftTrigger.Height/2), Color.White);
            Game1.drawTool.spriteBatch.Draw(rightTrigger, new Rectangle(680 - leftTrigger.Width / 4, 550, leftTrigger.Width/2, leftTrigger.Height/2), Color.White);
            Game1.drawTool.spriteBatch.Draw(buyArrow, new Rectangle(570 - buyArrow.Width / 2, 575, buyArrow.Width, buyArrow.Height), Color.White);
            Game1.drawTool.spriteBatch.Draw(sellArrow, new Rectangle(710 - buyArrow.Width / 2, 575, sellArrow.Width, sellArrow.Height), Color.White);

            // The leader is anchored bottom-centre at (900, 650), so portraits of different
            // heights share a baseline.
            Game1.drawTool.spriteBatch.Draw(WorldLeader, new Rectangle(900 - WorldLeader.Width / 2, 650 - WorldLeader.Height, WorldLeader.Width, WorldLeader.Height), Color.White);

            // Both branches draw the same sword or no-sword body. The sword version uses a
            // 320-pixel box 30 pixels higher than the 300-pixel plain one.
            if (!Threatened)
            {
                if (CurrentGameInfo.SwordEnabled)
                {
                    johnPlayer.PlayAnimation(JohnSword);
                    johnPlayer.Draw(gameTime, new Rectangle(185, 390, 320, 320), SpriteEffects.None, 0.5f, 0, Vector2.Zero);
                }
                else
                {
                    johnPlayer.PlayAnimation(John);
                    johnPlayer.Draw(gameTime, new Rectangle(185, 420, 300, 300), SpriteEffects.None, 0.5f, 0, Vector2.Zero);
                }
            }
            else
            {
                if (CurrentGameInfo.SwordEnabled)
                {
                    johnPlayer.PlayAnimation(JohnSword);
                    johnPlayer.Draw(gameTime, new Rectangle(185, 390, 320, 320), SpriteEffects.None, 0.5f, 0, Vector2.Zero);
                }
                else
                {
                    johnPlayer.PlayAnimation(John);
                    johnPlayer.Draw(gameTime, new Rectangle(185, 420, 300, 300), SpriteEffects.None, 0.5f, 0, Vector2.Zero);
                }
            }
            

            // The head is drawn after the body so it sits on top. Its box shifts with the sword
            // variant to line up with that body.
            headPlayer.PlayAnimation(JohnHead);
            if (CurrentGameInfo.SwordEnabled)
                headPlayer.Draw(gameTime, new Rectangle(273, 445, 100, 100), SpriteEffects.None, 0.5f, 0, Vector2.Zero);
            else
                headPlayer.Draw(gameTime, new Rectangle(293, 437, 105, 105), SpriteEffects.None, 0.5f, 0, Vector2.Zero);

            // The confirm prompt is hidden while the meter runs, since Update ignores A then.
            if (!Threatening)
            {
                Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Confirm Purchase", new Vector2(638 - (pericles.MeasureString("Press        to Confirm Purchase").X / 2), 463), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Confirm Purchase", new Vector2(640 - (pericles.MeasureString("Press        to Confirm Purchase").X / 2), 465), Color.White);
                Game1.drawTool.spriteBatch.Draw(aButton, new Rectangle(526, 455, 40, 40), Color.White);
                
            }
            // The threaten prompt shows only at a cooldown of exactly 66, the value at which
            // Update stops forcing Threatened, and only while no threat is running or done.
            if (CurrentGameInfo.ThreatCoolDown == 66 &&!Threatening && !Threatened)
            {
                Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Threaten!", new Vector2(638 - (pericles.MeasureString("Press        to Threaten!").X / 2), 513), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Press        to Threaten!", new Vector2(640 - (pericles.MeasureString("Press        to Threaten!").X / 2), 515), Color.White);
                Game1.drawTool.spriteBatch.Draw(xButton, new Rectangle(574, 505, 40, 40), Color.White);
                
            }
            // While threatening, the skull is drawn at 615 + ThreatXLoc inside the 200-pixel
            // meter. At offset 0 its 50-pixel box spans 615..665, centred on x = 640.
            if (Threatening)
            {
                Game1.drawTool.spriteBatch.Draw(xButton, new Rectangle(620, 475, 40, 40), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Go for the Middle!", new Vector2(638 - (pericles.MeasureString("Go for the Middle!").X / 2), 513), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Go for the Middle!", new Vector2(640 - (pericles.MeasureString("Go for the Middle!").X / 2), 515), Color.White);
                Game1.drawTool.spriteBatch.Draw(fearMeter, new Rectangle(540, 535, 200, 74), Color.White);
                Game1.drawTool.spriteBatch.Draw(skull, new Rectangle(615 + ThreatXLoc, 545, 50, 50), Color.White);
            }

            base.Draw(gameTime);
        }

        /// <summary>
        /// Buy selections take the country's Sell price and sell selections take its Buy price. For
        /// any other selection, including None after the popup closes, pricePerUnit keeps its
        /// previous value.
        /// </summary>
        public void SetPrices()
        {
            switch (CurrentGameInfo.CurrentSelection)
            {
                case CurrentGameInfo.PointerLocation.OilBuy:
                    pricePerUnit = CurrentGameInfo.country.SellOil;
                    break;
                case CurrentGameInfo.PointerLocation.OilSell:
                    pricePerUnit = CurrentGameInfo.country.BuyOil;
                    break;
                case CurrentGameInfo.PointerLocation.ProductBuy:
                    pricePerUnit = CurrentGameInfo.country.SellProduct;
                    break;
                case CurrentGameInfo.PointerLocation.ProductSell:
                    pricePerUnit = CurrentGameInfo.country.BuyProduct;
                    break;
                case CurrentGameInfo.PointerLocation.FoodBuy:
                    pricePerUnit = CurrentGameInfo.country.SellFood;
                    break;
                case CurrentGameInfo.PointerLocation.FoodSell:
                    pricePerUnit = CurrentGameInfo.country.BuyFood;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called once per update while the meter is active. It moves the skull until the player
        /// presses X, applies the threat, then keeps the meter up for 120 updates. B cancels at any
        /// point.
        /// </summary>
        public void Threaten()
        {
            // Counts every update the meter is active, both before and after the threat lands.
            waitUpdates++;
            // The skull only moves until the threat is made, then it stays where it stopped.
            if (!Threatened)
            {
                // Without the sword, each step is random: 5..10 to the right or -10..-5 to the
                // left, since Next excludes its upper bound. With the sword it moves a steady 3
                // pixels, which is slower and easier to stop near the centre.
                if (!CurrentGameInfo.SwordEnabled)
                {
                    if (GoingUp)
                        ThreatXLoc += CurrentGameInfo.randomPrices.Next(5, 11);
                    else
                        ThreatXLoc += CurrentGameInfo.randomPrices.Next(-10, -4);
                }
                else
                {
                    if (GoingUp)
                        ThreatXLoc += 3;
                    else
                        ThreatXLoc += -3;
                }
                // The direction flips once the offset reaches ±55. A random step can overshoot, so
                // 50 + 10 gives 60 before the skull turns back.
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
            // The threat needs a fresh X press at least 20 updates after the meter started, and
            // only if no threat has been made yet.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.X)&&(waitUpdates>=20)&& !Threatened)
            {
                //Reset Fear
                CurrentGameInfo.country.FearAmericaMult = (int)(CurrentGameInfo.ThreatDivisor * (1f + Math.Abs(ThreatXLoc) * 2f / 100f));
                // The flag is cleared before the country's Update call, so that update runs with
                // it off.
                CurrentGameInfo.country.IncrementFearLike = false;
                CurrentGameInfo.country.Update();

                //ResetCoolDown
                CurrentGameInfo.ThreatCoolDown = 0;

                if(CurrentGameInfo.country.Name == "Mexico")
                    CurrentGameInfo.ThreatSchmoozeMexico ++ ;

                // The player's voice line plays only when his audio is allowed. His speech timer
                // and talk time are set with it.
                if (CurrentGameInfo.JohnAudioGo)
                {
                    AudioManager.PlayCue("Puny and Weak");
                    CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                    CurrentGameInfo.JohnTalkTime = 1.5f;
                }

                // Marks the threat as spent for this popup and restarts waitUpdates so the
                // 120-update display time counts from now.
                Threatened = true;
                ThreatenedThisTime = true;
                waitUpdates = 0;
                johnPlayer.PlayAnimation(JohnThreaten);
            }
            // After a threat the meter stays on screen for 120 more updates, then control returns
            // to quantity selection.
            if (Threatened)
            {
                if (waitUpdates >= 120)
                {
                    Threatening = false;
                }
            }
            // B closes the meter without a threat. The skull gets a random start anywhere in
            // -55..55, because 55 + 1 is needed to include 55.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.B))
            {
                Threatening = false;
                ThreatXLoc = CurrentGameInfo.randomPrices.Next(-55, 55+1);
            }
        }
        
        /// <summary>
        /// Chooses the portrait and one voice cue for the current country by exact name match. Each
        /// random draw covers exactly as many cases as that country has cues (Next(0, 2) for two,
        /// Next(0, 3) for three). An unmatched name leaves both WorldLeader and CueToPlay
        /// unchanged.
        /// </summary>
        public void SetWorldLeader()
        {
            switch(CurrentGameInfo.country.Name)
            {
                case "Canada":
                    WorldLeader = LeaderCanada;
                    switch(CurrentGameInfo.randomPrices.Next(0,2))
                    {
                        case 0:
                            {
                                CueToPlay = "Canada Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Canada Guy 02";
                                break;
                            }
                    }
                    break;
                case "Mexico":
                    WorldLeader = LeaderMexico;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case 0:
                            {
                                CueToPlay = "Mexico Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Mexico Guy 02";
                                break;
                            }
                        case 2:
                            {
                                CueToPlay = "Mexico Guy 03";
                                break;
                            }
                    }
                    break;
                case "South America":
                    WorldLeader = LeaderSouthAmerica;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case 0:
                            {
                                CueToPlay = "South America Lady 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "South America Lady 02";
                                break;
                            }  
                    }
                    break;
                case "Europe":
                    WorldLeader = LeaderEurope;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case 0:
                            {
                                CueToPlay = "Obama 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Obama 02";
                                break;
                            }
                        case 2:
                            {
                                CueToPlay = "Obama 03";
                                break;
                            }
                    }
                    break;
                case "England":
                    WorldLeader = LeaderEngland;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case 0:
                            {
                                CueToPlay = "England Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "England Guy 02";
                                break;
                            }
                    }
                    break;
                case "France":
                    WorldLeader = LeaderFrance;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case 0:
                            {
                                CueToPlay = "French Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "French Guy 02";
                                break;
                            }
                    }
                    break;
                case "Middle East":
                    WorldLeader = LeaderMiddleEast;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case 0:
                            {
                                CueToPlay = "Middle East Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Middle East Guy 02";
                                break;
                            }
                        case 2:
                            {
                                CueToPlay = "Middle East Guy 03";
                                break;
                            }
                    }
                    break;
                case "Africa":
                    WorldLeader = LeaderAfrica;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case 0:
                            {
                                CueToPlay = "Africa Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Africa Guy 02";
                                break;
                            }
                    }
                    break;
                case "Russia":
                    WorldLeader = LeaderRussia;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case 0:
                            {
                                CueToPlay = "Russian Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Russian Guy 02";
                                break;
                            }
                        case 2:
                            {
                                CueToPlay = "Russian Guy 03";
                                break;
                            }
                    }
                    break;
                case "China":
                    WorldLeader = LeaderChina;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case 0:
                            {
                                CueToPlay = "Chinese Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Chinese Guy 02";
                                break;
                            }
                        case 2:
                            {
                                CueToPlay = "Chinese Guy 03";
                                break;
                            }
                    }
                    break;
                case "India":
                    WorldLeader = LeaderIndia;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case 0:
                            {
                                CueToPlay = "Indian Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Indian Guy 02";
                                break;
                            }
                    }
                    break;
                case "North Korea":
                    WorldLeader = LeaderNorthKorea;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case 0:
                            {
                                CueToPlay = "Korean Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Korean Guy 02";
                                break;
                            }
                        case 2:
                            {
                                CueToPlay = "Korean Guy 03";
                                break;
                            }
                    }
                    break;
                case "Australia":
                    WorldLeader = LeaderAustralia;
                    switch (CurrentGameInfo.randomPrices.Next(0, 3))
                    {
                        case 0:
                            {
                                CueToPlay = "Australia Guy 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Australia Guy 02";
                                break;
                            }
                        case 2:
                            {
                                CueToPlay = "Australia Guy 03";
                                break;
                            }
                    }
                    break;
                case "Japan":
                    WorldLeader = LeaderJapan;
                    switch (CurrentGameInfo.randomPrices.Next(0, 2))
                    {
                        case 0:
                            {
                                CueToPlay = "Japan Lady 01";
                                break;
                            }
                        case 1:
                            {
                                CueToPlay = "Japan Lady 02";
                                break;
                            }
                    }
                    break;
            }
        }
    }
}
