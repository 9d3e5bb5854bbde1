/*
 * Runs the game map's recurring simulation: borrowing and repaying debt, the America upgrade
 * popup, deal cooldowns, timed country events and terrorist events, the Alaska drilling sequence,
 * and the per-call update and removal of missiles, explosions, smoke and planes. Several methods
 * add one to an instance counter on each call and act when it reaches a threshold, so their
 * timings are counted in calls, not seconds. State is shared through CurrentGameInfo and through
 * the fourteen country fields Canada through Japan, which TransferCountry refreshes and which the
 * event and missile code change. The list updaters walk their list from the end, queue the indices
 * to drop and remove them afterwards; UpdatePlanes adds to the smoke list that
 * UpdateMissileExplosions updates and prunes.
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
     public partial class GameMapHandler
     {
         /// <summary>
         /// Gives the player 50 Money and adds to NationalDebt an amount that grows with each
         /// recent loan. Loans are counted in TimesBorrowedRecently, which AmericaUpdate lowers
         /// again over time.
         /// </summary>
         public void BorrowMoney()
         {
             // Refuses when the debt has reached the cap or three loans are already counted, so at
             // most three loans fit inside one AmericaUpdate decay window. A refusal changes no
             // money or debt; at most it plays a voice line.
             if (CurrentGameInfo.NationalDebt >= 99999999999999 || CurrentGameInfo.TimesBorrowedRecently >= 3)
             {
                 // The spoken refusal only plays when JohnAudioGo allows it; otherwise the refusal
                 // is silent.
                 if (CurrentGameInfo.JohnAudioGo)
                 {
                     AudioManager.PlayCue("Don't Have the Capital");
                     // Resetting UpdatesSinceJohnSpoke and setting JohnTalkTime records that the
                     // voice has just started and for how long it talks.
                     CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                     CurrentGameInfo.JohnTalkTime = 1.5f;
                 }
             }
             else
             {
                 AudioManager.PlayCue("Give Money");
                 // The count goes up before the debt is computed, so even the first loan is
                 // charged at a count of 1.
                 CurrentGameInfo.TimesBorrowedRecently += 1;
                 CurrentGameInfo.Money += 50;
                 // Debt added is 50,000,000,000 × InterestRate × count / 100. With InterestRate 5
                 // the first loan adds 2,500,000,000, the second 5,000,000,000 and the third
                 // 7,500,000,000, so borrowing quickly in a row costs more each time.
                 CurrentGameInfo.NationalDebt += 50000000000f*(CurrentGameInfo.InterestRate*CurrentGameInfo.TimesBorrowedRecently/100.0f);
             }
         }
 
         /// <summary>
         /// Lowers the recent-loan count by one once every 9000 calls, so BorrowMoney becomes
         /// available again after a refusal for hitting three loans.
         /// </summary>
         public void AmericaUpdate()
         {
             UpdatesBorrowingCounter += 1;
             // The counter goes back to 0 as soon as it hits 9000, so the equality test fires
             // exactly once per 9000 calls.
             if (UpdatesBorrowingCounter == 9000)
             {
                 UpdatesBorrowingCounter = 0;
                 CurrentGameInfo.TimesBorrowedRecently -= 1;
                 // The clamp keeps the count from going negative when it is already 0, so idle
                 // time does not build up spare loans.
                 if (CurrentGameInfo.TimesBorrowedRecently<0)
                    CurrentGameInfo.TimesBorrowedRecently=0;
             }
         }
 
         /// <summary>
         /// Pays off part of the debt for a fixed price of 200 Money, which removes 200,000,000,000
         /// of NationalDebt.
         /// </summary>
         public void PayDebt()
         {
             // A Money value of exactly 200 is enough; anything below that is refused, changes
             // nothing and may play the voice line.
             if (CurrentGameInfo.Money < 200)
             {
                 if (CurrentGameInfo.JohnAudioGo)
                 {
                     AudioManager.PlayCue("Don't Have the Capital");
                     CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                     CurrentGameInfo.JohnTalkTime = 2.0f;
                 }
             }
             else
             {
                 AudioManager.PlayCue("Give Money");
                 CurrentGameInfo.Money += -200;
                 CurrentGameInfo.NationalDebt += -200000000000;
             }
         }
 
         /// <summary>
         /// Decides by CurrentGameInfo.Rank whether the upgrade popup may open. Ranks below 1
         /// always open it, rank 1 opens it only when BootsEnabled is set, and higher ranks are
         /// refused with a voice line.
         /// </summary>
         public void AmericaBetter()
         {
             if (CurrentGameInfo.Rank < 1)
             {
                 // Opening the popup sets four flags together: the state to go back to (GameMap),
                 // which popup to show, that a popup is up, and NoDraw. The other branch that
                 // opens this popup sets the same four flags.
                 CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                 CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UpgradeAmerica;
                 CurrentGameInfo.PopUpState = true;
                 CurrentGameInfo.NoDraw = true;
                 AudioManager.PlayCue("Menu Whoosh");
             }
             else if (CurrentGameInfo.Rank == 1)
             {
                 // At rank 1 the upgrade is only offered once BootsEnabled has been switched on;
                 // before that, rank 1 is treated as fully upgraded.
                 if (!CurrentGameInfo.BootsEnabled)
                 {
                     if (CurrentGameInfo.JohnAudioGo)
                     {
                         AudioManager.PlayCue("Can't Upgrade Anymore");
                         CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                         CurrentGameInfo.JohnTalkTime = 2.0f;
                     }
                 }
                 else
                 {
                     CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                     CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UpgradeAmerica;
                     CurrentGameInfo.PopUpState = true;
                     CurrentGameInfo.NoDraw = true;
                     AudioManager.PlayCue("Menu Whoosh");
                 }
             }
             else
             {
                 // Any rank above 1 cannot upgrade again, whatever BootsEnabled holds.
                 if (CurrentGameInfo.JohnAudioGo)
                 {
                     AudioManager.PlayCue("Can't Upgrade Anymore");
                     CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                     CurrentGameInfo.JohnTalkTime = 2.0f;
                 }
             }
         }
 
         /// <summary>
         /// Writes CurrentGameInfo.country back into the country field whose display name it
         /// carries, so later code that reads that field sees it. A name that matches no case is
         /// ignored and no field changes.
         /// </summary>
         public void TransferCountry()
         {
             // The matching is by exact, case-sensitive string. Two display names map to fields
             // with different names: "Europe" goes into Euro and "Middle East" goes into Opec.
             switch (CurrentGameInfo.country.Name)
             {
                 case "Canada":
                     Canada = CurrentGameInfo.country;
                     break;
                 case "Mexico":
                     Mexico = CurrentGameInfo.country;
                     break;
                 case "South America":
                     SouthAmerica = CurrentGameInfo.country;
                     break;
                 case "Europe":
                     Euro = CurrentGameInfo.country;
                     break;
                 case "England":
                     England = CurrentGameInfo.country;
                     break;
                 case "France":
                     France = CurrentGameInfo.country;
                     break;
                 case "Middle East":
                     Opec = CurrentGameInfo.country;
                     break;
                 case "Africa":
                     Africa = CurrentGameInfo.country;
                     break;
                 case "Russia":
                     Russia = CurrentGameInfo.country;
                     break;
                 case "China":
                     China = CurrentGameInfo.country;
                     break;
                 case "India":
                     India = CurrentGameInfo.country;
                     break;
                 case "North Korea":
                     NorthKorea = CurrentGameInfo.country;
                     break;
                 case "Australia":
                     Australia = CurrentGameInfo.country;
                     break;
                 case "Japan":
                     Japan = CurrentGameInfo.country;
                     break;
             }
         }
 
         /// <summary>
         /// Raises ThreatCoolDown and SchmoozeCoolDown by one each every DealCoolDownSpeed calls,
         /// each capped at 66. For example, with DealCoolDownSpeed 10, a cooldown at 0 reaches the
         /// cap after 660 calls.
         /// </summary>
         public void DealsCoolDown()
         {
             UpdateDealCounter += 1;
 
             // The test uses >=, so lowering DealCoolDownSpeed below the current counter value
             // still fires on the next call instead of never firing.
             if (UpdateDealCounter >= CurrentGameInfo.DealCoolDownSpeed)
             {
                 UpdateDealCounter = 0;
                 // Each cooldown is capped on its own, so one that is already full does not stop
                 // the other from rising.
                 if (CurrentGameInfo.ThreatCoolDown < 66)
                 {
                     CurrentGameInfo.ThreatCoolDown += 1;
                 }
 
                 if (CurrentGameInfo.SchmoozeCoolDown < 66)
                 {
                     CurrentGameInfo.SchmoozeCoolDown += 1;
                 }
 
             }
         }
 
         /// <summary>
         /// Runs the random country events. Once the call counter reaches a random target, a random
         /// event type (1 to 3) and country (1 to 14) are chosen. That country's hunger, first-aid
         /// or security-need multiplier then rises by 1.5 until the event ends, when the same 1.5
         /// is taken off again.
         /// </summary>
         public void HandleEvents()
         {
             // When the player has completed the event, the duration counter jumps to 901. The end
             // check below then closes the event on this same call whenever EventDuration is below
             // 902. Fireworks, cheers and sometimes a voice line mark the success.
             if (CurrentGameInfo.CompletedEvent)
             {
                 EventDurationCounter = 901;
                 CurrentGameInfo.CompletedEvent = false;
                 // Random.Next(-20, 21) returns -20 to 20, so each firework lands within 20 pixels
                 // of EventLocation offset by (40, 40). The three fireworks get 0, 15 and 30 as
                 // their second argument.
                 fireworks.Add(new FireWork(new Vector2(EventLocation.X + 40 + CurrentGameInfo.randomPrices.Next(-20, 21), EventLocation.Y + 40 + CurrentGameInfo.randomPrices.Next(-20, 21)), 0));
                 fireworks.Add(new FireWork(new Vector2(EventLocation.X + 40 + CurrentGameInfo.randomPrices.Next(-20, 21), EventLocation.Y + 40 + CurrentGameInfo.randomPrices.Next(-20, 21)), 15));
                 fireworks.Add(new FireWork(new Vector2(EventLocation.X + 40 + CurrentGameInfo.randomPrices.Next(-20, 21), EventLocation.Y + 40 + CurrentGameInfo.randomPrices.Next(-20, 21)), 30));
                 AudioManager.PlayCue("Short Cheer");
                 AudioManager.PlayCue("FireWorks");
                 // Next(0, 7) returns 0 to 6, so the voice line has a 1 in 7 chance and still
                 // needs JohnAudioGo.
                 if (CurrentGameInfo.randomPrices.Next(0, 7) == 0)
                 {
                     if (CurrentGameInfo.JohnAudioGo)
                     {
                         AudioManager.PlayCue("Your Welcome People");
                         CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                         CurrentGameInfo.JohnTalkTime = 1.4f;
                     }
                 }
             }
             Random random = new Random();
             // A new target is only chosen while the counter is 0, which is at the start and right
             // after an event ends. Next(300, 400) gives 300 to 399 calls until the next event.
             if (UpdateEventsCounter == 0)
                 NextEvent = random.Next(300, 400);
             UpdateEventsCounter += 1;
             // The counter keeps rising while an event runs but does not start a second one,
             // because EventGoing is still set; the end of the event puts it back to 0.
             if (UpdateEventsCounter == NextEvent && !EventGoing)
             {
                 EventGoing = true;
                 // EventType is 1 to 3 and EventCountry is 1 to 14. Both must stay unchanged until
                 // the event ends, because the ending code uses them to take back exactly the same
                 // 1.5.
                 EventType = random.Next(1, 4);
                 EventCountry = random.Next(1, 15);
 
                 // Type 1 raises HungerMultiplier. The country numbers follow the same order in
                 // every switch below, from 1 Canada to 14 Japan.
                 if (EventType == 1)
                 {
                     switch (EventCountry)
                     {
                         case 1:
                             Canada.HungerMultiplier += 1.5;
                             break;
                         case 2:
                             Mexico.HungerMultiplier += 1.5;
                             break;
                         case 3:
                             SouthAmerica.HungerMultiplier += 1.5;
                             break;
                         case 4:
                             Euro.HungerMultiplier += 1.5;
                             break;
                         case 5:
                             England.HungerMultiplier += 1.5;
                             break;
                         case 6:
                             France.HungerMultiplier += 1.5;
                             break;
                         case 7:
                             Opec.HungerMultiplier += 1.5;
                             break;
                         case 8:
                             Africa.HungerMultiplier += 1.5;
                             break;
                         case 9:
                             Russia.HungerMultiplier += 1.5;
                             break;
                         case 10:
                             China.HungerMultiplier += 1.5;
                             break;
                         case 11:
                             India.HungerMultiplier += 1.5;
                             break;
                         case 12:
                             NorthKorea.HungerMultiplier += 1.5;
                             break;
                         case 13:
                             Australia.HungerMultiplier += 1.5;
                             break;
                         case 14:
                             Japan.HungerMultiplier += 1.5;
                             break;
                     }
                 }
                 // Type 2 raises FirstAidMultiplier for the chosen country.
                 if (EventType == 2)
                 {
                     switch (EventCountry)
                     {
                         case 1:
                             Canada.FirstAidMultiplier += 1.5;
                             break;
                         case 2:
                             Mexico.FirstAidMultiplier += 1.5;
                             break;
                         case 3:
                             SouthAmerica.FirstAidMultiplier += 1.5;
                             break;
                         case 4:
                             Euro.FirstAidMultiplier += 1.5;
                             break;
                         case 5:
                             England.FirstAidMultiplier += 1.5;
                             break;
                         case 6:
                             France.FirstAidMultiplier += 1.5;
                             break;
                         case 7:
                             Opec.FirstAidMultiplier += 1.5;
                             break;
                         case 8:
                             Africa.FirstAidMultiplier += 1.5;
                             break;
                         case 9:
                             Russia.FirstAidMultiplier += 1.5;
                             break;
                         case 10:
                             China.FirstAidMultiplier += 1.5;
                             break;
                         case 11:
                             India.FirstAidMultiplier += 1.5;
                             break;
                         case 12:
                             NorthKorea.FirstAidMultiplier += 1.5;
                             break;
                         case 13:
                             Australia.FirstAidMultiplier += 1.5;
                             break;
                         case 14:
                             Japan.FirstAidMultiplier += 1.5;
                             break;
                     }
                 }
 
                 // Type 3 raises SecurityNeedMultiplier for the chosen country.
                 if (EventType == 3)
                 {
                     switch (EventCountry)
                     {
                         case 1:
                             Canada.SecurityNeedMultiplier += 1.5;
                             break;
                         case 2:
                             Mexico.SecurityNeedMultiplier += 1.5;
                             break;
                         case 3:
                             SouthAmerica.SecurityNeedMultiplier += 1.5;
                             break;
                         case 4:
                             Euro.SecurityNeedMultiplier += 1.5;
                             break;
                         case 5:
                             England.SecurityNeedMultiplier += 1.5;
                             break;
                         case 6:
                             France.SecurityNeedMultiplier += 1.5;
                             break;
                         case 7:
                             Opec.SecurityNeedMultiplier += 1.5;
                             break;
                         case 8:
                             Africa.SecurityNeedMultiplier += 1.5;
                             break;
                         case 9:
                             Russia.SecurityNeedMultiplier += 1.5;
                             break;
                         case 10:
                             China.SecurityNeedMultiplier += 1.5;
                             break;
                         case 11:
                             India.SecurityNeedMultiplier += 1.5;
                             break;
                         case 12:
                             NorthKorea.SecurityNeedMultiplier += 1.5;
                             break;
                         case 13:
                             Australia.SecurityNeedMultiplier += 1.5;
                             break;
                         case 14:
                             Japan.SecurityNeedMultiplier += 1.5;
                             break;
                     }
                 }
 
                 // The map position of the event comes from the chosen country. The completion
                 // fireworks are placed around this position.
                 switch (EventCountry)
                 {
                     case 1:
                         EventLocation = Canada.EventLocation;
                         break;
                     case 2:
                         EventLocation = Mexico.EventLocation;
                         break;
                     case 3:
                         EventLocation = SouthAmerica.EventLocation;
                         break;
                     case 4:
                         EventLocation = Euro.EventLocation;
                         break;
                     case 5:
                         EventLocation = England.EventLocation;
                         break;
                     case 6:
                         EventLocation = France.EventLocation;
                         break;
                     case 7:
                         EventLocation = Opec.EventLocation;
                         break;
                     case 8:
                         EventLocation = Africa.EventLocation;
                         break;
                     case 9:
                         EventLocation = Russia.EventLocation;
                         break;
                     case 10:
                         EventLocation = China.EventLocation;
                         break;
                     case 11:
                         EventLocation = India.EventLocation;
                         break;
                     case 12:
                         EventLocation = NorthKorea.EventLocation;
                         break;
                     case 13:
                         EventLocation = Australia.EventLocation;
                         break;
                     case 14:
                         EventLocation = Japan.EventLocation;
                         break;
 
                 }
 
             }
             // The duration is counted from the call that started the event, because that call
             // also reaches this check and adds one.
             if (EventGoing)
             {
                 EventDurationCounter += 1;
                 // With EventDuration 600, for example, the event ends on the call where the
                 // counter reaches 601. At that point every counter is reset, so the next call
                 // picks a new target.
                 if (EventDurationCounter > EventDuration)
                 {
                     EventGoing = false;
                     UpdateEventsCounter = 0;
                     EventDurationCounter = 0;
                     // Each branch takes back the 1.5 that the matching start branch added, so the
                     // multiplier returns to its value from before the event.
                     if (EventType == 1)
                     {
                         switch (EventCountry)
                         {
                             case 1:
                                 Canada.HungerMultiplier += -1.5;
                                 break;
                             case 2:
                                 Mexico.HungerMultiplier += -1.5;
                                 break;
                             case 3:
                                 SouthAmerica.HungerMultiplier += -1.5;
                                 break;
                             case 4:
                                 Euro.HungerMultiplier += -1.5;
                                 break;
                             case 5:
                                 England.HungerMultiplier += -1.5;
                                 break;
                             case 6:
                                 France.HungerMultiplier += -1.5;
                                 break;
                             case 7:
                                 Opec.HungerMultiplier += -1.5;
                                 break;
                             case 8:
                                 Africa.HungerMultiplier += -1.5;
                                 break;
                             case 9:
                                 Russia.HungerMultiplier += -1.5;
                                 break;
                             case 10:
                                 China.HungerMultiplier += -1.5;
                                 break;
                             case 11:
                                 India.HungerMultiplier += -1.5;
                                 break;
                             case 12:
                                 NorthKorea.HungerMultiplier += -1.5;
                                 break;
                             case 13:
                                 Australia.HungerMultiplier += -1.5;
                                 break;
                             case 14:
                                 Japan.HungerMultiplier += -1.5;
                                 break;
                         }
                     }
                     if (EventType == 2)
                     {
                         switch (EventCountry)
                         {
                             case 1:
                                 Canada.FirstAidMultiplier += -1.5;
                                 break;
                             case 2:
                                 Mexico.FirstAidMultiplier += -1.5;
                                 break;
                             case 3:
                                 SouthAmerica.FirstAidMultiplier += -1.5;
                                 break;
                             case 4:
                                 Euro.FirstAidMultiplier += -1.5;
                                 break;
                             case 5:
                                 England.FirstAidMultiplier += -1.5;
                                 break;
                             case 6:
                                 France.FirstAidMultiplier += -1.5;
                                 break;
                             case 7:
                                 Opec.FirstAidMultiplier += -1.5;
                                 break;
                             case 8:
                                 Africa.FirstAidMultiplier += -1.5;
                                 break;
                             case 9:
                                 Russia.FirstAidMultiplier += -1.5;
                                 break;
                             case 10:
                                 China.FirstAidMultiplier += -1.5;
                                 break;
                             case 11:
                                 India.FirstAidMultiplier += -1.5;
                                 break;
                             case 12:
                                 NorthKorea.FirstAidMultiplier += -1.5;
                                 break;
                             case 13:
                                 Australia.FirstAidMultiplier += -1.5;
                                 break;
                             case 14:
                                 Japan.FirstAidMultiplier += -1.5;
                                 break;
                         }
                     }
 
                     if (EventType == 3)
                     {
                         switch (EventCountry)
                         {
                             case 1:
                                 Canada.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 2:
                                 Mexico.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 3:
                                 SouthAmerica.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 4:
                                 Euro.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 5:
                                 England.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 6:
                                 France.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 7:
                                 Opec.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 8:
                                 Africa.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 9:
                                 Russia.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 10:
                                 China.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 11:
                                 India.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 12:
                                 NorthKorea.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 13:
                                 Australia.SecurityNeedMultiplier += -1.5;
                                 break;
                             case 14:
                                 Japan.SecurityNeedMultiplier += -1.5;
                                 break;
                         }
                     }
                 }
             }
         }
 
         /// <summary>
         /// Plays the dancing-animals song once every 280 calls, but only while the pointer is on
         /// the Alaska oil spot. The song depends on how many times Alaska has been drilled.
         /// </summary>
         public void HandleAnimalSinging()
         {
             AnimalSingUpdates += 1;
 
             // The % 280 == 1 test fires on calls 1, 281, 561 and so on. If the pointer is
             // elsewhere on one of those calls, that chance is skipped and the song does not play.
             if (AnimalSingUpdates % 280 == 1 && CurrentGameInfo.pointerLocation == CurrentGameInfo.PointerLocation.AlaskaOil)
             {
                 // Drill counts 0, 1 and 2 each have their own song; a count of 3 or more plays
                 // nothing.
                 if(CurrentGameInfo.TimesDrilledAlaska==0)
                    AudioManager.PlayCue("Animals Dance 01");
                 if (CurrentGameInfo.TimesDrilledAlaska == 1)
                     AudioManager.PlayCue("Animals Dance 02");
                 if (CurrentGameInfo.TimesDrilledAlaska == 2)
                     AudioManager.PlayCue("Animals Dance 03");
             }
         }
 
         /// <summary>
         /// Steps one call of the Alaska drilling sequence. UpdatesSinceDrill is counted up here
         /// but not reset, and the timed cues below depend on its value.
         /// </summary>
         public void HandleDrillingAlaska()
         {
             UpdatesSinceDrill += 1;
             // The pumping animation is set on every call, and from call 120 onward it is replaced
             // again by the idle rig animation.
             oilRigPlayer.PlayAnimation(OilRigPumping);
 
             // The drill sound plays twice, on the first call and on call 70.
             if (UpdatesSinceDrill == 1 || UpdatesSinceDrill == 70)
                 AudioManager.PlayCue("Oil Drill 01");
             // The extra sound at call 120 only plays on the fourth drilling, when three drillings
             // have already been done.
             if (UpdatesSinceDrill == 120 && CurrentGameInfo.TimesDrilledAlaska == 3)
                 AudioManager.PlayCue("Ree Ree 01");
 
             // At call 120 or later, the animal animation changes to the one for the current drill
             // count. Index 4 is never used, because the count is checked first.
             if (UpdatesSinceDrill >= 120)
             {
                 if(CurrentGameInfo.TimesDrilledAlaska < 4)
                     animalPlayer.PlayAnimation(CanadaAnimals[CurrentGameInfo.TimesDrilledAlaska]);
                 oilRigPlayer.PlayAnimation(OilRig);
                 // For the first three drillings the sequence ends here. On the fourth, the
                 // animals walk across until they reach the target point.
                 if (CurrentGameInfo.TimesDrilledAlaska < 3)
                     DrillingAlaska = false;
                 else
                 {
                     // Each axis moves one pixel per call and stops once it reaches its limit. For
                     // example, starting from (300, 150), Y arrives after 17 calls and X after 25,
                     // so the target is reached after 25 calls.
                     if (animalsLocation.X < 325)
                         animalsLocation.X += 1;
                     if (animalsLocation.Y < 167)
                         animalsLocation.Y += 1;
                     // Only an exact match with (325, 167) ends the walk. Setting
                     // TimesDrilledAlaska to 4 then stops both the song selection and the animal
                     // animation change above.
                     if (animalsLocation == new Vector2(325, 167))
                     {
                         CurrentGameInfo.TimesDrilledAlaska = 4;
                         DrillingAlaska = false;
                         explosions.Add(new MissileExplosion(new Vector2(370, 213)));
                         Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(0.8f);
                         AudioManager.PlayCue("Missle Explosion");
                     }
                 }
             }
             // From call 180 on, the rig is set to the idle animation once more.
             if (UpdatesSinceDrill >= 180)
                 oilRigPlayer.PlayAnimation(OilRig);
         }
 
         /// <summary>
         /// Runs terrorist events. Calls are counted only while no such event is active; once the
         /// count passes a random limit, an event starts at a random location reference 0 to 14 and
         /// lasts TerroristDuration calls.
         /// </summary>
         public void HandleTerrorists()
         {
             if (!CurrentGameInfo.TerroristEventGoing)
                 UpdatesSinceLastTerrorist += 1;
             // The test uses >, so the event starts one call after the counter equals
             // UpdatesUntilNextTerrorist.
             if (UpdatesSinceLastTerrorist > UpdatesUntilNextTerrorist)
             {
                 CurrentGameInfo.TerroristEventGoing = true;
                 CurrentGameInfo.TerroristLocationReference = CurrentGameInfo.randomPrices.Next(0, 15);
                 UpdatesSinceLastTerrorist = 0;
                 // Next(3600, 18000) sets the next gap to 3600 to 17999 quiet calls. This gap only
                 // counts after the current event has ended, because the counter above stands
                 // still during an event.
                 UpdatesUntilNextTerrorist = CurrentGameInfo.randomPrices.Next(3600, 18000);
             }
             if (CurrentGameInfo.TerroristEventGoing)
             {
                 TerroristDurationCounter += 1;
                 // The event ends on the call where the duration counter passes TerroristDuration.
                 // The duration counter is then reset ready for the next event.
                 if (TerroristDurationCounter > TerroristDuration)
                 {
                     CurrentGameInfo.TerroristEventGoing = false;
                     TerroristDurationCounter = 0;
                 }
             }
         }
 
         /// <summary>
         /// Updates every missile and handles those that blow up: an explosion at the missile's
         /// final waypoint, a controller rumble, a sound, and sometimes two news movies. The anger
         /// and fear effects on the target country are applied afterwards, when the missile is
         /// removed.
         /// </summary>
         public void UpdateMissiles()
         {
             // Walking from the last index down means the indices are queued largest first, so
             // removing them in that order never shifts an index that is still waiting.
             int i=missiles.Count-1;
             while(i>=0)
             {
                 missiles[i].Update();
                 if (missiles[i].BlowUp)
                 {
                     explodeMissiles.Enqueue(i);
                     explosions.Add(new MissileExplosion(missiles[i].FinalWaypoint));
                     Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(0.8f);
                     AudioManager.PlayCue("Missle Explosion");
                     // The movies are queued only on a 1 in 7 chance and only if
                     // UpdatesSinceMissileVideo is at least 1500. That counter is reset to 0 here
                     // and is not increased in this method.
                     if (CurrentGameInfo.randomPrices.Next(0, 7) == 0)
                     {
                         if (UpdatesSinceMissileVideo >= 1500)
                         {
                             UpdatesSinceMissileVideo = 0;
                             moviesToPlay.Enqueue("BSNIntro");
                             moviesToPlay.Enqueue("missileattack");
                         }
                     }
                     // Hits on France are counted separately in TimesBombFrance in addition to the
                     // general effects below.
                     if (missiles[i].TargetCountry == "France")
                         CurrentGameInfo.TimesBombFrance += 1;
                 }
                 i--;
             }
 
             while(explodeMissiles.Count>0)
             {
                 i=explodeMissiles.Dequeue();
                 // A target name that matches no case is still removed, but it changes no country
                 // and no world anger.
                 switch (missiles[i].TargetCountry)
                 {
                     case "Canada":
                         Random randFear = new Random();
                         // World anger rises by the country's WorldAngerMultiplier × 25 /
                         // Military, rounded toward zero by the int cast. For example, with
                         // multiplier 2, Military 10 and anger 100, the new value is 105; a larger
                         // Military lowers the rise.
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Canada.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         // Next(-3, 3) returns -3 to 2, so fear rises by MissileFearMod plus a
                         // small random change. Each hit also moves the base fear up by one and
                         // the base liking down by one.
                         Canada.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Canada.FearAmericaBase += 1;
                         Canada.LikeAmericaBase -= 1;
                         break;
                     case "Mexico":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Mexico.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         Mexico.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Mexico.FearAmericaBase += 1;
                         Mexico.LikeAmericaBase -= 1;
                         break;
                     case "South America":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + SouthAmerica.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         SouthAmerica.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         SouthAmerica.FearAmericaBase += 1;
                         SouthAmerica.LikeAmericaBase -= 1;
                         break;
                     case "Europe":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Euro.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         Euro.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Euro.FearAmericaBase += 1;
                         Euro.LikeAmericaBase -= 1;
                         break;
                     case "England":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + England.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         England.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         England.FearAmericaBase += 1;
                         England.LikeAmericaBase -= 1;
                         break;
                     case "France":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + France.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         France.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         France.FearAmericaBase += 1;
                         France.LikeAmericaBase -= 1;
                         break;
                     case "Middle East":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Opec.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         Opec.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Opec.FearAmericaBase += 1;
                         Opec.LikeAmericaBase -= 1;
                         break;
                     case "Africa":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Africa.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         Africa.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Africa.FearAmericaBase += 1;
                         Africa.LikeAmericaBase -= 1;
                         break;
                     case "Russia":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Russia.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         Russia.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Russia.FearAmericaBase += 1;
                         Russia.LikeAmericaBase -= 1;
                         break;
                     case "China":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + China.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         China.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         China.FearAmericaBase += 1;
                         China.LikeAmericaBase -= 1;
                         break;
                     case "India":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + India.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         India.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         India.FearAmericaBase += 1;
                         India.LikeAmericaBase -= 1;
                         break;
                     case "North Korea":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + NorthKorea.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         NorthKorea.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         NorthKorea.FearAmericaBase += 1;
                         NorthKorea.LikeAmericaBase -= 1;
                         break;
                     case "Australia":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Australia.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         Australia.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Australia.FearAmericaBase += 1;
                         Australia.LikeAmericaBase -= 1;
                         break;
                     case "Japan":
                         randFear = new Random();
                         CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Japan.WorldAngerMultiplier*25.0/CurrentGameInfo.Military);
                         Japan.FearAmerica += (CurrentGameInfo.MissileFearMod + randFear.Next(-3, 3));
                         Japan.FearAmericaBase += 1;
                         Japan.LikeAmericaBase -= 1;
                         break;
 
                 }
                 // The index comes from the descending queue, so removing it leaves every smaller
                 // index still waiting in the queue correct.
                 missiles.RemoveAt(i);
             }
         }
 
         /// <summary>
         /// Updates explosions and smoke, then removes the ones that report they are finished. Both
         /// lists use the same pattern: walk from the end, queue the indices, then remove them
         /// largest first.
         /// </summary>
         public void UpdateMissileExplosions()
         {
             int i = explosions.Count - 1;
             while(i>=0)
             {
                 explosions[i].Update();
                 if (explosions[i].isDestroyed)
                     destroyExplosions.Enqueue(i);
                 i--;
             }
             // The queue is emptied completely on each call, so no index from this call stays
             // behind for a later one.
             while (destroyExplosions.Count > 0)
             {
                 explosions.RemoveAt(destroyExplosions.Dequeue());
             }
             
             // The smoke list also holds the smoke that UpdatePlanes adds, so plane exhaust is
             // updated and removed here.
             i = smoke.Count - 1;
             while (i >= 0)
             {
                 smoke[i].Update();
                 if (smoke[i].destroy)
                     destroySmoke.Enqueue(i);
                 i--;
             }
             while (destroySmoke.Count > 0)
             {
                 smoke.RemoveAt(destroySmoke.Dequeue());
             }
         }
 
         /// <summary>
         /// Updates every plane and turns its one-call flags into effects: a smoke pair, a
         /// parachute drop, or removal of the plane. Each flag is cleared as soon as it is handled,
         /// so one signal causes one effect only.
         /// </summary>
         public void UpdatePlanes()
         {
             int i = planes.Count - 1;
             while(i>=0)
             {
                 planes[i].Update();
                 if (planes[i].AddSmoke)
                 {
                     // The flag is cleared before the smoke is added, so the same two smoke
                     // objects are not added again on later calls unless the plane sets AddSmoke
                     // again.
                     planes[i].AddSmoke = false;
                     smoke.Add(planes[i].smoke);
                     smoke.Add(planes[i].smoke2);
                 }
                 if (planes[i].dropLoad)
                 {
                     planes[i].dropLoad = false;
                     // The parachute starts at the plane's current location and carries the
                     // plane's delivery type and target country.
                     parachutes.Add(new Parachute(planes[i].Location, planes[i].DeliveryType, planes[i].TargetCountry));
                     AudioManager.PlayCue("Parachute");
                 }
                 // A plane that drops its load or adds smoke on its last call still does so before
                 // it is queued for removal.
                 if (planes[i].destroyPlane)
                     destroyPlanes.Enqueue(i);
                 i--;
             }
             // The indices were queued from highest to lowest, so each RemoveAt leaves the later,
             // smaller indices pointing at the right planes.
             while (destroyPlanes.Count > 0)
             {
                 i = destroyPlanes.Dequeue();
                 planes.RemoveAt(i);
             }
         }
     }
 }
