/*
 * Turns controller presses and per-update ticks on the game map into game actions, working almost
 * entirely on the shared CurrentGameInfo state, the country fields and the pointerIs flags.
 * AButtonPressed first calls GetPointerLocationType to classify the hovered spot. Then it does one
 * of four things: runs an armed selection against the hovered country, performs an instant action,
 * opens a stats popup, or arms a country-dependent selection for the next press, which
 * BButtonPressed can cancel. UpdateCountries and DaysCounter are driven by call counts, with a
 * wider event every 1200 calls. ProcessTransaction settles a confirmed buy or sell for
 * CurrentGameInfo.country, so that country must already be set.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace SaveAmerica
{
    public partial class GameMapHandler
    {
        #region regular methods
        /// <summary>
        /// Handles the A button. The branch taken depends first on whether a selection is already
        /// armed, then on the flags from GetPointerLocationType. While a selection is armed, only a
        /// country under the pointer has any effect; the instant, stats and arming branches are
        /// skipped.
        /// </summary>
        public void AButtonPressed()
        {
            // Must run before the flags below are read. It only ever sets flags to true, so the
            // flags are not cleared by this call.
            GetPointerLocationType();
            // A selection armed by an earlier press (see the last branch) is carried out against
            // the country now under the pointer.
            if (CurrentGameInfo.CurrentSelection != CurrentGameInfo.PointerLocation.None)
            {
                if (pointerIsCountry)
                {
                    // Points CurrentGameInfo.country at the hovered country before any action
                    // reads it. StartBombing, LaunchInvasion and SendStuff all take their routes
                    // and names from that field.
                    SetCountry();
                    if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.Bomb)
                        StartBombing();
                    else if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.Invade)
                        LaunchInvasion();
                    else if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendTroops ||
                        CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendAid ||
                        CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.SendFood)
                        SendStuff();
                    else if (CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.OilBuy || CurrentGameInfo.CurrentSelection ==
                        CurrentGameInfo.PointerLocation.ProductBuy || CurrentGameInfo.CurrentSelection == CurrentGameInfo.PointerLocation.FoodBuy)
                    {
                        // Buy orders are not settled here. The game state to return to is
                        // recorded, the Buy confirm popup is raised, and NoDraw is set.
                        // ProcessTransaction later does the settling, keyed on ProcessSelection.
                        CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                        CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.Buy;//Buy Confirm
                        CurrentGameInfo.PopUpState = true;
                        CurrentGameInfo.NoDraw = true;
                    }
                    else
                    {
                        // Any armed selection not matched above ends up here. Among the
                        // country-dependent locations that leaves OilSell, ProductSell and
                        // FoodSell, so all three share the Sell confirm popup.
                        CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                        CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.Sell;//Sell Confirm
                        CurrentGameInfo.PopUpState = true;
                        CurrentGameInfo.NoDraw = true;
                    }

                }
            } //Handle Instant Selections
            else if (pointerIsInstantSelection)
            {
                // These checks are separate ifs rather than else-ifs. Because pointerLocation
                // holds a single value, at most one of them matches on a given press. SeaMonster,
                // Threat and Schmooze count as instant selections but have no handler in this
                // block.
                if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.BorrowMoney)
                    BorrowMoney();

                if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.PayOffDebt)
                    PayDebt();

                if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.AmericaBetter)
                    AmericaBetter();

                if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.UpgradeMilitary)
                    UpgradeMilitary();

                // Opens the achievement list with the same four-field popup setup used for buy and
                // sell, and plays the menu sound.
                if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.AchievementList)
                {
                    CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                    CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.AchievementList;//Achievements
                    CurrentGameInfo.PopUpState = true;
                    CurrentGameInfo.NoDraw = true;
                    AudioManager.PlayCue("Menu Whoosh");
                }

                // The hunt opens only while a terrorist event is running and outside the tutorial.
                // Opening it refills TerroristDurationCounter from TerroristDuration and stops the
                // background music.
                if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.TerroristHunt && CurrentGameInfo.TerroristEventGoing && !CurrentGameInfo.Tutorial)
                {
                    CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                    CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.TerroristHunt;//Terrorist Hunt
                    CurrentGameInfo.PopUpState = true;
                    CurrentGameInfo.NoDraw = true;
                    TerroristDurationCounter = TerroristDuration;
                    AudioManager.PlayCue("For America");
                    MediaPlayer.Stop();
                }

                // DrillingAlaska blocks another drill until it is cleared. UpdatesSinceDrill
                // restarts at zero so the drill can be timed from this press.
                if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.AlaskaOil && !DrillingAlaska)
                {
                    // Alaska can be drilled at most three times. Each time needs more Canadian
                    // liking: the threshold is 20 × (1 + times already drilled), so 20, then 40,
                    // then 60.
                    if (CurrentGameInfo.TimesDrilledAlaska < 3)
                    {
                        if (Canada.LikeAmerica >= (20 * (1 + CurrentGameInfo.TimesDrilledAlaska)))
                        {
                            DrillingAlaska = true;
                            UpdatesSinceDrill = 0;
                            CurrentGameInfo.TimesDrilledAlaska++;
                            // The count is raised before it is used, so the three drills give 2, 4
                            // and 6 oil, a total of 12.
                            CurrentGameInfo.Oil += (CurrentGameInfo.TimesDrilledAlaska * 2);
                        }
                        else if (CurrentGameInfo.JohnAudioGo)
                        {
                            AudioManager.PlayCue("Canada Doesn't Love");
                            CurrentGameInfo.JohnTalkTime = 1.2f;
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        }
                    }
                }

            }
            else if (pointerIsCountry)
            {
                // With nothing armed, pressing on a country opens its stats. SetCountry runs first
                // so CurrentGameInfo.country holds the hovered country when the popup opens.
                SetCountry();
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.CountryStats;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.NoDraw = true;
                AudioManager.PlayCue("Menu Whoosh");
            }
            else if (CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.USA)
            {
                // The USA is not in any flag group in GetPointerLocationType, so it is matched
                // directly by pointer location and opens America's stats.
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.AmericaStats;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.NoDraw = true;
                AudioManager.PlayCue("Menu Whoosh");
            }
            else if (pointerIsCountryDependantSelection)  //Handle Country-dependant specific selections
            {
                // Arms the hovered action without doing it. The next A press on a country carries
                // it out through the first branch of this method.
                CurrentGameInfo.CurrentSelection = CurrentGameInfo.pointerLocation;
                AudioManager.PlayCue("Invade Press");
            }
        }

        /// <summary>
        /// Cancels an armed selection. The cancel sound plays only when there was something to
        /// cancel.
        /// </summary>
        public void BButtonPressed()
        {
            if (CurrentGameInfo.CurrentSelection != CurrentGameInfo.PointerLocation.None)
            {
                AudioManager.PlayCue("Invade Depress");
                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
            }
        }

        /// <summary>
        /// Runs on every call. On every 1200th call, each country has IncrementFearLike set before
        /// its Update, and the counter goes back to zero. On all other calls the countries update
        /// without it.
        /// </summary>
        public void UpdateCountries()
        {
            UpdateCountryCounter++;
            if (UpdateCountryCounter == 1200)
            {
                Canada.IncrementFearLike = true; Canada.Update();
                Mexico.IncrementFearLike = true; Mexico.Update();
                SouthAmerica.IncrementFearLike = true; SouthAmerica.Update();
                Euro.IncrementFearLike = true; Euro.Update();
                England.IncrementFearLike = true; England.Update();
                France.IncrementFearLike = true; France.Update();
                Opec.IncrementFearLike = true; Opec.Update();
                Africa.IncrementFearLike = true; Africa.Update();
                Russia.IncrementFearLike = true; Russia.Update();
                China.IncrementFearLike = true; China.Update();
                India.IncrementFearLike = true; India.Update();
                NorthKorea.IncrementFearLike = true; NorthKorea.Update();
                Australia.IncrementFearLike = true; Australia.Update();
                Japan.IncrementFearLike = true; Japan.Update();
                // CurrentGameInfo.country is normally one of the fields above, as SetCountry
                // assigns it, so that object's Update runs a second time in this call. The null
                // check covers the time before any country has been chosen.
                if(CurrentGameInfo.country != null)
                {
                    CurrentGameInfo.country.IncrementFearLike = true; CurrentGameInfo.country.Update();
                }
                UpdateCountryCounter = 0;
            }
            else
            {

                Canada.Update();
                Mexico.Update();
                SouthAmerica.Update();
                Euro.Update();
                England.Update();
                France.Update();
                Opec.Update();
                Africa.Update();
                Russia.Update();
                China.Update();
                India.Update();
                NorthKorea.Update();
                Australia.Update();
                Japan.Update();
                if (CurrentGameInfo.country != null)
                    CurrentGameInfo.country.Update();
            }
            // Counted again from zero on every call. Only a LikeAmerica of exactly 100 counts, so
            // the result is 0 to 14.
            CurrentGameInfo.CountriesLovingAmerica = 0;
            if (Canada.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (Mexico.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (SouthAmerica.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (Euro.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (England.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (France.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (Opec.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (Africa.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (Russia.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (China.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (India.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (NorthKorea.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (Australia.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;
            if (Japan.LikeAmerica == 100) CurrentGameInfo.CountriesLovingAmerica++;

            // JapanFearToMax latches: once Japan's fear has reached 100 it stays true.
            // JapanFearAndLove therefore needs Japan's liking to reach 100 at some later or equal
            // point, not while fear is still at 100.
            if (Japan.FearAmerica == 100)
                CurrentGameInfo.JapanFearToMax = true;
            if (CurrentGameInfo.JapanFearToMax)
                if (Japan.LikeAmerica == 100)
                    CurrentGameInfo.JapanFearAndLove = true;

            // Copies achievement counters onto the countries whose progress is shown. Euro's
            // progress is the number of countries loving America computed just above, so this
            // block must stay after that count.
            Mexico.achProgress = CurrentGameInfo.ThreatSchmoozeMexico;
            SouthAmerica.achProgress = CurrentGameInfo.HelpSouthAmerica;
            Euro.achProgress = CurrentGameInfo.CountriesLovingAmerica;
            // England's progress is rebuilt on each call from three separate flags, giving 0 to 3.
            // It is reset first so it does not keep growing.
            England.achProgress = 0;
            if (CurrentGameInfo.FoodToEngland) England.achProgress += 1;
            if (CurrentGameInfo.AidToEngland) England.achProgress += 1;
            if (CurrentGameInfo.PoliceToEngland) England.achProgress += 1;
            France.achProgress = CurrentGameInfo.TimesBombFrance;
            Africa.achProgress = CurrentGameInfo.AfricaWorldPolice;
            NorthKorea.achProgress = CurrentGameInfo.OilSoldToNorthKorea;
            Australia.achProgress = CurrentGameInfo.ProductBoughtFromAustralia;
        }

        /// <summary>
        /// Sorts the hovered location into one of three groups: country, instant selection or
        /// country-dependent action. Each case sets one flag to true, and no case sets a flag to
        /// false. Locations with no case, such as None or USA, change no flag.
        /// </summary>
        public void GetPointerLocationType()   //Locates if and what type of instant selection the cursor is hovering
        {
            switch (CurrentGameInfo.pointerLocation)
            {
                #region choose a country
                case CurrentGameInfo.PointerLocation.Africa:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.Australia:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.Canada:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.China:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.England:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.Europe:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.France:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.India:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.Japan:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.Mexico:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.NorthKorea:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.OPEC:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.Russia:
                    pointerIsCountry = true; break;
                case CurrentGameInfo.PointerLocation.SouthAmerica:
                    pointerIsCountry = true; break;
                #endregion
                #region Instant selection
                case CurrentGameInfo.PointerLocation.AlaskaOil:
                    pointerIsInstantSelection = true; break;
                case CurrentGameInfo.PointerLocation.AmericaBetter:
                    pointerIsInstantSelection = true; break;
                case CurrentGameInfo.PointerLocation.BorrowMoney:
                    pointerIsInstantSelection = true; break;       
                case CurrentGameInfo.PointerLocation.PayOffDebt:
                    pointerIsInstantSelection = true; break;
                case CurrentGameInfo.PointerLocation.SeaMonster:
                    pointerIsInstantSelection = true; break;                                             
	            case CurrentGameInfo.PointerLocation.UpgradeMilitary:
                    pointerIsInstantSelection = true; break;
                case CurrentGameInfo.PointerLocation.Threat:
                    pointerIsInstantSelection = true; break;
                case CurrentGameInfo.PointerLocation.Schmooze:
                    pointerIsInstantSelection = true; break;
                case CurrentGameInfo.PointerLocation.AchievementList:
                    pointerIsInstantSelection = true; break;
                case CurrentGameInfo.PointerLocation.TerroristHunt:
                    pointerIsInstantSelection = true; break;
                #endregion
                #region country-dependant selection
                case CurrentGameInfo.PointerLocation.Bomb:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.FoodBuy:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.FoodSell:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.Invade:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.OilBuy:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.OilSell:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.ProductBuy:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.ProductSell:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.SendAid:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.SendFood:
                    pointerIsCountryDependantSelection = true; break;
                case CurrentGameInfo.PointerLocation.SendTroops:
                    pointerIsCountryDependantSelection = true; break;
                    #endregion
            }
        }

        /// <summary>
        /// Maps a country pointer location to its country field and stores it in
        /// CurrentGameInfo.country. The Europe location maps to the Euro field and OPEC to Opec.
        /// Any location not listed leaves the previous country in place.
        /// </summary>
        public void SetCountry()
        {
            switch (CurrentGameInfo.pointerLocation)
            {
                case CurrentGameInfo.PointerLocation.Africa:
                    CurrentGameInfo.country = Africa;
                    break;
                case CurrentGameInfo.PointerLocation.Australia:
                    CurrentGameInfo.country = Australia;
                    break;
                case CurrentGameInfo.PointerLocation.Canada:
                    CurrentGameInfo.country = Canada;
                    break;
                case CurrentGameInfo.PointerLocation.China:
                    CurrentGameInfo.country = China;
                    break;
                case CurrentGameInfo.PointerLocation.England:
                    CurrentGameInfo.country = England;
                    break;
                case CurrentGameInfo.PointerLocation.Europe:
                    CurrentGameInfo.country = Euro;
                    break;
                case CurrentGameInfo.PointerLocation.France:
                    CurrentGameInfo.country = France;
                    break;
                case CurrentGameInfo.PointerLocation.India:
                    CurrentGameInfo.country = India;
                    break;
                case CurrentGameInfo.PointerLocation.Japan:
                    CurrentGameInfo.country = Japan;
                    break;
                case CurrentGameInfo.PointerLocation.Mexico:
                    CurrentGameInfo.country = Mexico;
                    break;
                case CurrentGameInfo.PointerLocation.NorthKorea:
                    CurrentGameInfo.country = NorthKorea;
                    break;
                case CurrentGameInfo.PointerLocation.OPEC:
                    CurrentGameInfo.country = Opec;
                    break;
                case CurrentGameInfo.PointerLocation.Russia:
                    CurrentGameInfo.country = Russia;
                    break;
                case CurrentGameInfo.PointerLocation.SouthAmerica:
                    CurrentGameInfo.country = SouthAmerica;
                    break;
            }
        }

        /// <summary>
        /// Advances the calendar and the budget together. A day passes every 120 calls and a budget
        /// every 1200 calls, so one budget is applied every ten in-game days.
        /// </summary>
        public void DaysCounter()
        {
            UpdatesSinceLastDay++;
            UpdatesSinceLastBudget++;

            // ApplyInitialDeficit forces a budget on this call whatever the counter says. It is
            // cleared right after, so it acts only once. Either path restarts the budget counter.
            if (UpdatesSinceLastBudget == 1200 || CurrentGameInfo.ApplyInitialDeficit)
            {
                // Rank picks the budget. Ranks -2 and -1 add debt and one food. Rank 0 takes a
                // single unit off the debt and gives resources. Ranks 1 and 2 pay debt down and
                // give more. For any other rank nothing changes, but the counter is still reset.
                switch (CurrentGameInfo.Rank)
                {
                    case -2:         //do deficit + give food
                        CurrentGameInfo.NationalDebt += 182.158946582e9;
                        CurrentGameInfo.Food++;
                        break;
                    case -1:
                        CurrentGameInfo.NationalDebt += 96.342568426e9;
                        CurrentGameInfo.Food++;
                        break;
                    case 0:
                        CurrentGameInfo.NationalDebt += -1d;
                        CurrentGameInfo.Food += 2; CurrentGameInfo.Product++;
                        break;
                    case 1:
                        CurrentGameInfo.NationalDebt -= 49.543567856e9;
                        CurrentGameInfo.Food += 2; CurrentGameInfo.Product += 2; 
                        break;
                    case 2:
                        CurrentGameInfo.NationalDebt -= 99.543567856e9;
                        CurrentGameInfo.Food += 2; CurrentGameInfo.Product += 2; CurrentGameInfo.Oil++;
                        break;
                }
                UpdatesSinceLastBudget = 0;
                CurrentGameInfo.ApplyInitialDeficit = false;
            }

            // Example: after the 120th call since the last day, Day goes from 41 to 42 and the
            // counter restarts.
            if (UpdatesSinceLastDay == 120)
            {
                CurrentGameInfo.Day++;
                UpdatesSinceLastDay = 0;
            }
            // Checked in the same call as the day increment. Day 365 rolls to 366 and is straight
            // away turned into day 1 of the next year, so 366 is never kept.
            if (CurrentGameInfo.Day == 366)
            {
                CurrentGameInfo.Day = 1;
                CurrentGameInfo.Year++;
            }
        }

        /// <summary>
        /// Settles one confirmed trade with CurrentGameInfo.country, chosen by ProcessSelection.
        /// Buying costs the country's Sell price times BuySellQuantity. Selling earns its Buy price
        /// times the quantity. The country is dereferenced on every path, including when no trade
        /// matches, so it must be set before this call.
        /// </summary>
        public void ProcessTransaction()      //instantaneous transactions
        {                                    
            if (CurrentGameInfo.ProcessSelection == CurrentGameInfo.PointerLocation.OilBuy)  //buying and selling oil
            {
                // If the money cannot cover the full cost, the trade is refused and nothing
                // changes; only the voice line may play. Example: SellOil 30 and quantity 5 cost
                // 150, so 149 money is refused.
                if (CurrentGameInfo.Money < CurrentGameInfo.country.SellOil * CurrentGameInfo.BuySellQuantity)
                {
                    if (CurrentGameInfo.JohnAudioGo)
                    {
                        AudioManager.PlayCue("Don't Have the Capital");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1.5f;
                    }
                }
                else
                {
                    CurrentGameInfo.Money -= CurrentGameInfo.country.SellOil * CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.Oil += CurrentGameInfo.BuySellQuantity;
                    // Each unit bought raises DemandGrowth by 0.04, kept within 0.45 to 1.55.
                    // Example: 1.50 plus 5 units gives 1.70, which is clamped to 1.55.
                    CurrentGameInfo.country.DemandGrowth = MathHelper.Clamp(CurrentGameInfo.country.DemandGrowth + .04f * CurrentGameInfo.BuySellQuantity, .45f, 1.55f);
                    TransferCountry();
                }
            }
            
            // Selling needs the full quantity in stock. On success, DemandFall drops by 0.04 per
            // unit, within the same 0.45 to 1.55 range.
            if (CurrentGameInfo.ProcessSelection == CurrentGameInfo.PointerLocation.OilSell)
            {
                if (CurrentGameInfo.Oil < CurrentGameInfo.BuySellQuantity)
                {
                    if (CurrentGameInfo.JohnAudioGo)
                    {
                        AudioManager.PlayCue("Don't Have Resources");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1f;
                    }
                }
                else
                {
                    CurrentGameInfo.Oil -= CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.Money += CurrentGameInfo.country.BuyOil * CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.country.DemandFall = MathHelper.Clamp(CurrentGameInfo.country.DemandFall - .04f * CurrentGameInfo.BuySellQuantity, .45f, 1.55f); 
                    TransferCountry();
                    // Oil sold to North Korea is added to the counter that UpdateCountries copies
                    // into North Korea's achievement progress. Only positive quantities are
                    // counted.
                    if(CurrentGameInfo.BuySellQuantity > 0)
                    if (CurrentGameInfo.country.Name == "North Korea")
                        CurrentGameInfo.OilSoldToNorthKorea += CurrentGameInfo.BuySellQuantity;
                }                
            }
            if (CurrentGameInfo.ProcessSelection == CurrentGameInfo.PointerLocation.ProductBuy) //buying and selling product
            {
                if (CurrentGameInfo.Money < CurrentGameInfo.country.SellProduct * CurrentGameInfo.BuySellQuantity)
                {
                    if (CurrentGameInfo.JohnAudioGo)
                    {
                        AudioManager.PlayCue("Don't Have the Capital");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1.5f;
                    }
                }
                else
                {
                    CurrentGameInfo.Money -= CurrentGameInfo.country.SellProduct * CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.Product += CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.country.DemandGrowth = MathHelper.Clamp(CurrentGameInfo.country.DemandGrowth + .04f * CurrentGameInfo.BuySellQuantity, .45f, 1.55f);
                    TransferCountry();
                    // Sets a flag when 10 or more units of product are bought from Russia while an
                    // invasion is running.
                    if (CurrentGameInfo.InvadingACountry)
                        if(CurrentGameInfo.BuySellQuantity >= 10)
                            if (CurrentGameInfo.country.Name == "Russia")
                                CurrentGameInfo.BoughtFromRussiaWhileInvading = true;
                    // Stores the price paid for India's product. A later sale to India is compared
                    // with it below.
                    if (CurrentGameInfo.BuySellQuantity > 0)
                        if (CurrentGameInfo.country.Name == "India")
                            CurrentGameInfo.LastIndiaProductPrice = CurrentGameInfo.country.SellProduct;
                    if (CurrentGameInfo.BuySellQuantity > 0)
                        if (CurrentGameInfo.country.Name == "Australia")
                            CurrentGameInfo.ProductBoughtFromAustralia += CurrentGameInfo.BuySellQuantity;
                }
            }
            if (CurrentGameInfo.ProcessSelection == CurrentGameInfo.PointerLocation.ProductSell)
            {
                if (CurrentGameInfo.Product < CurrentGameInfo.BuySellQuantity)
                {
                    if (CurrentGameInfo.JohnAudioGo)
                    {
                        AudioManager.PlayCue("Don't Have Resources");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1f;
                    }
                }
                else
                {
                    CurrentGameInfo.Product -= CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.Money += CurrentGameInfo.country.BuyProduct * CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.country.DemandFall = MathHelper.Clamp(CurrentGameInfo.country.DemandFall - .04f * CurrentGameInfo.BuySellQuantity, .45f, 1.55f); 
                    TransferCountry();
                    // Selling product to India for more than the last price paid there sets
                    // MadeIndiaProfit. Example: bought at 12, then sold when India's BuyProduct is
                    // 15.
                    if(CurrentGameInfo.BuySellQuantity > 0)
                    if (CurrentGameInfo.country.Name == "India")
                        if (CurrentGameInfo.LastIndiaProductPrice < CurrentGameInfo.country.BuyProduct)
                            CurrentGameInfo.MadeIndiaProfit = true;
                }
            }
            // Food trades follow the same pattern as oil and product, with no achievement
            // tracking.
            if (CurrentGameInfo.ProcessSelection == CurrentGameInfo.PointerLocation.FoodBuy) //buying and selling food
            {
                if (CurrentGameInfo.Money < CurrentGameInfo.country.SellFood * CurrentGameInfo.BuySellQuantity)
                {
                    if (CurrentGameInfo.JohnAudioGo)
                    {
                        AudioManager.PlayCue("Don't Have the Capital");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1.5f;
                    }
                }
                else
                {
                    CurrentGameInfo.Money -= CurrentGameInfo.country.SellFood * CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.Food += CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.country.DemandGrowth = MathHelper.Clamp(CurrentGameInfo.country.DemandGrowth + .04f * CurrentGameInfo.BuySellQuantity, .45f, 1.55f);
                    TransferCountry();
                }
            }
            if (CurrentGameInfo.ProcessSelection == CurrentGameInfo.PointerLocation.FoodSell)
            {
                if (CurrentGameInfo.Food < CurrentGameInfo.BuySellQuantity)
                {
                    if (CurrentGameInfo.JohnAudioGo)
                    {
                        AudioManager.PlayCue("Don't Have Resources");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1f;
                    }
                }
                else
                {
                    CurrentGameInfo.Food -= CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.Money += CurrentGameInfo.country.BuyFood * CurrentGameInfo.BuySellQuantity;
                    CurrentGameInfo.country.DemandFall = MathHelper.Clamp(CurrentGameInfo.country.DemandFall - .04f * CurrentGameInfo.BuySellQuantity, .45f, 1.55f); 
                    TransferCountry();
                }
            }
            // Runs whether or not a trade happened. It clears the pending trade, sets the
            // country's fear and like multipliers to 300, clears its schmoozed state and the
            // schmoozing and threatening flags, then calls TransferCountry again with the reset
            // values.
            CurrentGameInfo.ProcessSelection = CurrentGameInfo.PointerLocation.None;
            CurrentGameInfo.country.FearAmericaMult = 300;
            CurrentGameInfo.country.LikeAmericaMult = 300;
            
            CurrentGameInfo.country.schmoozed = false;
            TransferCountry();
            schmoozing = false;
            threatening = false;
        }

        /// <summary>
        /// Fires missiles at CurrentGameInfo.country for 25 money, whatever the number of missiles.
        /// The military level decides the count: one missile, two at level 2, three at level 3 or
        /// higher.
        /// </summary>
        public void StartBombing()
        {
            // Not enough money: no missile is fired and the armed selection is dropped.
            if (CurrentGameInfo.Money < 25)                                   //If he doesn't have enough money
            {
                AudioManager.PlayCue("Don't Have the Capital");
                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                CurrentGameInfo.JohnTalkTime = 1.5f;
                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
            }
            else
            {
                
                CurrentGameInfo.Money -= 25;                                          //reduce money
                // Each missile uses the country's shared route plus its own entry of
                // MissileFinalWaypoint, indexes 0, 1 and 2. The array needs as many entries as
                // missiles can be launched.
                missiles.Add(new Missile(CurrentGameInfo.country.MissileRoute, CurrentGameInfo.country.Name, 0, 3, CurrentGameInfo.country.MissileFinalWaypoint[0]));
                AudioManager.PlayCue("Missle Takeoff");
                if (CurrentGameInfo.Military >= 2)                // If high enough military, fire more missiles
                {
                    missiles.Add(new Missile(CurrentGameInfo.country.MissileRoute, CurrentGameInfo.country.Name, 1, 4, CurrentGameInfo.country.MissileFinalWaypoint[1]));
                    AudioManager.PlayCue("Missle Takeoff");
                }
                if (CurrentGameInfo.Military >= 3)
                {
                    missiles.Add(new Missile(CurrentGameInfo.country.MissileRoute, CurrentGameInfo.country.Name, 2, 5, CurrentGameInfo.country.MissileFinalWaypoint[2]));
                    AudioManager.PlayCue("Missle Takeoff");
                }
                if (CurrentGameInfo.JohnAudioGo)
                {
                    // Random.Next(1, 10) returns 1 to 9, so a value below 3 gives the voice line a
                    // 2 in 9 chance when voice is allowed.
                    Random rand = new Random();
                    if (rand.Next(1, 10) < 3)
                    {
                        AudioManager.PlayCue("For America");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1.5f;
                    }
                }
            }
            // The selection is cleared on both paths, so every bombing needs a new arming press.
            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;  // Clear current selection
        }

        
        /// <summary>
        /// Launches one invasion chopper at CurrentGameInfo.country for 500 money. It uses the
        /// country's chopper route and exit waypoint together with the shared flight and rope
        /// animation fields.
        /// </summary>
        public void LaunchInvasion()
        {
            // Too little money: no chopper is sent and the armed selection is dropped.
            if (CurrentGameInfo.Money < 500)                                   //If he doesn't have enough money
            {
                AudioManager.PlayCue("Don't Have the Capital");
                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                CurrentGameInfo.JohnTalkTime = 1.5f;
                CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
            }
            else
            {

                CurrentGameInfo.Money -= 500;                                          //reduce money
                choppers.Add(new InvasionChopper(CurrentGameInfo.country.ChopperRoute, CurrentGameInfo.country.Name, 
                    CurrentGameInfo.country.ChopperExitWaypoint, ChopperFly, RopesGoDown, RopesGoUp, RopesHover));
                AudioManager.PlayCue("Invasion Chopper");
                if (CurrentGameInfo.JohnAudioGo)
                {
                    Random rand = new Random();
                    // Same 2 in 9 chance as in StartBombing for the spoken line.
                    if (rand.Next(1, 10) < 3)
                    {
                        AudioManager.PlayCue("Gives the Go");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 2.5f;
                    }
                }
            }
            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;  // Clear current selection
        }

        /// <summary>
        /// Sends one plane to CurrentGameInfo.country, paid for with SendHelpAmt of one stock. Food
        /// pays for SendFood, Product for SendAid and Oil for SendTroops. The last Plane argument,
        /// 0, 1 or 2, matches the send type.
        /// </summary>
        public void SendStuff()
        {
            
            switch (CurrentGameInfo.CurrentSelection)
            {
                case CurrentGameInfo.PointerLocation.SendFood:
                    // Not enough of the needed stock: nothing is spent, no plane leaves, and only
                    // the voice line may play.
                    if (CurrentGameInfo.Food < CurrentGameInfo.SendHelpAmt)
                    {
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            AudioManager.PlayCue("Don't Have Resources");
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                            CurrentGameInfo.JohnTalkTime = 1f;
                        }
                    }
                    else
                    {
                        CurrentGameInfo.Food -= CurrentGameInfo.SendHelpAmt;
                        // The plane follows the country's air route and exit waypoint. The takeoff
                        // sound plays after the optional voice line.
                        planes.Add(new Plane(CurrentGameInfo.country.AirRoute, CurrentGameInfo.country.Name, CurrentGameInfo.country.AirExitWaypoint, 0));
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            Random rand = new Random();
                            if (rand.Next(1, 10) < 3)
                            {
                                AudioManager.PlayCue("Weiners of Awesomeness");
                                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                                CurrentGameInfo.JohnTalkTime = 2;
                            }
                        }
                        AudioManager.PlayCue("Airplane Takeoff");
                    }
                    break;
                case CurrentGameInfo.PointerLocation.SendAid:
                    // SendAid takes SendHelpAmt from Product rather than from an aid stock.
                    if (CurrentGameInfo.Product < CurrentGameInfo.SendHelpAmt)
                    {
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            AudioManager.PlayCue("Don't Have Resources");
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                            CurrentGameInfo.JohnTalkTime = 1f;
                        }
                    }
                    else
                    {
                        CurrentGameInfo.Product -= CurrentGameInfo.SendHelpAmt;
                        planes.Add(new Plane(CurrentGameInfo.country.AirRoute, CurrentGameInfo.country.Name, CurrentGameInfo.country.AirExitWaypoint, 1));
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            Random rand = new Random();
                            if (rand.Next(1, 10) < 3)
                            {
                                AudioManager.PlayCue("Offers Aid");
                                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                                CurrentGameInfo.JohnTalkTime = 3;
                            }
                        }
                        AudioManager.PlayCue("Airplane Takeoff");
                    }
                    break;
                case CurrentGameInfo.PointerLocation.SendTroops:
                    // SendTroops takes SendHelpAmt from Oil.
                    if (CurrentGameInfo.Oil < CurrentGameInfo.SendHelpAmt)
                    {
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            AudioManager.PlayCue("Don't Have Resources");
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                            CurrentGameInfo.JohnTalkTime = 1f;
                        }
                    }
                    else
                    {
                        
                        CurrentGameInfo.Oil -= CurrentGameInfo.SendHelpAmt;
                        planes.Add(new Plane(CurrentGameInfo.country.AirRoute, CurrentGameInfo.country.Name, CurrentGameInfo.country.AirExitWaypoint, 2));
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            Random rand = new Random();
                            if (rand.Next(1, 10) < 3)
                            {
                                AudioManager.PlayCue("America is the Law");
                                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                                CurrentGameInfo.JohnTalkTime = 1.8f;
                            }
                        }
                        AudioManager.PlayCue("Airplane Takeoff");
                    }
                    break;
            }
            // Clears the armed selection after every attempt, successful or not, so sending again
            // needs a new arming press.
            CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.None;
        }
        #endregion
    }
}
