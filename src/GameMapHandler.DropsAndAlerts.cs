/*
 * Per-update handlers for the game map. Parachute drops pay relief into shared world and region
 * values when they finish, and finished fireworks are removed. A military upgrade request opens a
 * pop-up or plays a refusal, the world-anger alarm pulses an overlay and a sound, and timed goods
 * events shift trade rates and queue news clips. Each handler works on CurrentGameInfo and on
 * fields of this class that persist between calls, such as the removal queues, alarm opacity and
 * event counters. Parachute relief lowers TotalWorldAnger, which is the value
 * HandleWorldAngerAlert compares with its threshold.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Resources;
using System.Xml.Serialization;

namespace SaveAmerica
{
    public partial class GameMapHandler
    {
        /// <summary>
        /// Advances every parachute by one update and settles any that finished this tick. Settling
        /// applies anger, goodwill and event effects chosen by DeliveryType and TargetCountry, then
        /// removes the parachute from the list. Effects are read from the current multipliers of
        /// the matching region object, so the same drop is worth more to a region whose need is
        /// higher.
        /// </summary>
        public void UpdateParachutes()
        {

            #region Update Parachutes

            // The list is walked backwards so that the indices queued for removal come out highest
            // first. The removal loop below depends on that order.
            int i = parachutes.Count - 1;
            // With an empty list i starts at -1, so neither this loop nor the removal loop below
            // runs, and no shared value changes.
            while (i >= 0)
            {
                // Update runs before isDestroyed is read, so a parachute that finishes during this
                // very update pays out in the same call rather than one tick later.
                parachutes[i].Update();

                #region Handle Country Interaction

                // Relief is applied only on the tick a parachute reports isDestroyed. It is queued
                // and removed at the end of this call, so each parachute pays out once.
                if (parachutes[i].isDestroyed)
                {
                    // Removal is deferred to the end of the method, since the relief branches
                    // below still read parachutes[i] after this point.
                    destroyParachutes.Enqueue(i);

                    #region Food Drop

                    // DeliveryType 0 is food. It subtracts HungerMultiplier * 5 from world anger
                    // and adds LikeAmericaMod * HungerMultiplier to the region's LikeAmerica. With
                    // a multiplier of 2.0 and LikeAmericaMod of 1, anger drops by 10 and
                    // LikeAmerica rises by 2.
                    if (parachutes[i].DeliveryType == 0)
                    {
                        // TargetCountry is matched as an exact string. A name not listed here, or
                        // with different spelling or case, falls through with no effect on anger
                        // or goodwill.
                        switch (parachutes[i].TargetCountry)
                        {
                            // Canada is the template for every case in all three drop types: one
                            // anger reduction, one goodwill gain scaled by the region's
                            // multiplier, fixed steps to the two base values, and a threshold
                            // check. Only the region object and the multiplier's name differ
                            // between cases.
                            case "Canada":
                                // The cast truncates toward zero after subtraction. For example,
                                // 100 - 1.3 * 5 = 93.5 becomes 93, so fractional relief is lost
                                // rather than rounded.
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Canada.HungerMultiplier * 5);
                                // The goodwill gain scales with need. With LikeAmericaMod 1 and
                                // HungerMultiplier 0.5, LikeAmerica rises by 0.5, anger falls from
                                // 100 to 97 (97.5 truncated), and CompletedEvent stays unchanged
                                // because 0.5 is not above 1.50.
                                Canada.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * Canada.HungerMultiplier);
                                // The two base values move by a fixed step of one whatever the
                                // multiplier, so a low-need drop still shifts them as much as a
                                // high-need one.
                                Canada.LikeAmericaBase++;
                                Canada.FearAmericaBase -= 1;
                                // A multiplier above 1.50 marks this drop as meeting an active
                                // need and sets CompletedEvent. Drops at or below that only shift
                                // the goodwill values.
                                if (Canada.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // Mexico and every case after it repeat the Canada steps line for
                            // line. A change to the food formula has to be copied into each case,
                            // or regions will respond differently to the same drop.
                            case "Mexico":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Mexico.HungerMultiplier * 5);
                                Mexico.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * Mexico.HungerMultiplier);
                                Mexico.LikeAmericaBase++;
                                Mexico.FearAmericaBase -= 1;
                                if (Mexico.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // The target string "South America" drives the SouthAmerica object.
                            // The space and capitals must match exactly, or the drop gives no
                            // relief; it is still counted in HelpSouthAmerica further down.
                            case "South America":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    SouthAmerica.HungerMultiplier * 5);
                                SouthAmerica.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 
                                    SouthAmerica.HungerMultiplier);
                                SouthAmerica.LikeAmericaBase++;
                                SouthAmerica.FearAmericaBase -= 1;
                                if (SouthAmerica.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // The string "Europe" maps to the object Euro. England and France have
                            // their own cases, so a drop aimed at either of them leaves Euro's
                            // values untouched.
                            case "Europe":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Euro.HungerMultiplier * 5);
                                Euro.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * Euro.HungerMultiplier);
                                Euro.LikeAmericaBase++;
                                Euro.FearAmericaBase -= 1;
                                if (Euro.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // For England a multiplier of, say, 1.6 sets both CompletedEvent and
                            // FoodToEngland on the same drop. Neither flag is cleared anywhere in
                            // this method, so once true they stay true here.
                            case "England":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    England.HungerMultiplier * 5);
                                England.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 
                                    England.HungerMultiplier);
                                England.LikeAmericaBase++;
                                England.FearAmericaBase -= 1;
                                if (England.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;

                                // England alone also records FoodToEngland, under the same 1.50
                                // threshold as CompletedEvent.
                                if (England.HungerMultiplier > 1.50) CurrentGameInfo.FoodToEngland = true;
                                break;

                            case "France":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    France.HungerMultiplier * 5);
                                France.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * France.HungerMultiplier);
                                France.LikeAmericaBase++;
                                France.FearAmericaBase -= 1;
                                if (France.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // The string "Middle East" maps to the object Opec, so its
                            // HungerMultiplier sets both the size of the relief and whether the
                            // 1.50 threshold is passed.
                            case "Middle East":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Opec.HungerMultiplier * 5);
                                Opec.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * Opec.HungerMultiplier);
                                Opec.LikeAmericaBase++;
                                Opec.FearAmericaBase -= 1;
                                if (Opec.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Africa":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Africa.HungerMultiplier * 5);
                                Africa.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * Africa.HungerMultiplier);
                                Africa.LikeAmericaBase++;
                                Africa.FearAmericaBase -= 1;
                                if (Africa.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Russia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Russia.HungerMultiplier * 5);
                                Russia.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * Russia.HungerMultiplier);
                                Russia.LikeAmericaBase++;
                                Russia.FearAmericaBase -= 1;
                                if (Russia.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "China":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    China.HungerMultiplier * 5);
                                China.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * China.HungerMultiplier);
                                China.LikeAmericaBase++;
                                China.FearAmericaBase -= 1;
                                if (China.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "India":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    India.HungerMultiplier * 5);
                                India.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * India.HungerMultiplier);
                                India.LikeAmericaBase++;
                                India.FearAmericaBase -= 1;
                                if (India.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // The string "North Korea" maps to the NorthKorea object. This case
                            // follows the same formula and threshold as every other food case.
                            case "North Korea":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    NorthKorea.HungerMultiplier * 5);
                                NorthKorea.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod *
                                    NorthKorea.HungerMultiplier);
                                NorthKorea.LikeAmericaBase++;
                                NorthKorea.FearAmericaBase -= 1;
                                if (NorthKorea.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Australia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Australia.HungerMultiplier * 5);
                                Australia.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod *
                                    Australia.HungerMultiplier);
                                Australia.LikeAmericaBase++;
                                Australia.FearAmericaBase -= 1;
                                if (Australia.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Japan":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                   Japan.HungerMultiplier * 5);
                                Japan.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * Japan.HungerMultiplier);
                                Japan.LikeAmericaBase++;
                                Japan.FearAmericaBase -= 1;
                                if (Japan.HungerMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;
                        }
                    }
                    #endregion 

                    #region First Aid Drop

                    // DeliveryType 1 is first aid and doubles the food effect. Anger drops by
                    // FirstAidMultiplier * 10 and LikeAmerica rises by LikeAmericaMod * 2 *
                    // FirstAidMultiplier. A multiplier of 1.5 gives 15 less anger.
                    if (parachutes[i].DeliveryType == 1)
                    {
                        switch (parachutes[i].TargetCountry)
                        {
                            // First aid reads FirstAidMultiplier, not HungerMultiplier, so a
                            // region can need one supply and not the other. If Canada has
                            // HungerMultiplier 2.0 and FirstAidMultiplier 1.0, a food drop sets
                            // CompletedEvent but a first-aid drop does not.
                            case "Canada":
                                // The multiplier is multiplied by 5 and then by 2 before the
                                // subtraction. With FirstAidMultiplier 1.25 the reduction is 12.5,
                                // so anger of 100 becomes 87.5, which truncates to 87.
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Canada.FirstAidMultiplier * 5 * 2);
                                // With LikeAmericaMod 1 and FirstAidMultiplier 1.25, LikeAmerica
                                // gains 2.5, twice what a food drop at the same multiplier would
                                // add.
                                Canada.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * Canada.FirstAidMultiplier);
                                // Only anger and LikeAmerica are doubled for first aid. The base
                                // values still step by one, exactly as for food.
                                Canada.LikeAmericaBase++;
                                Canada.FearAmericaBase -= 1;
                                if (Canada.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Mexico":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Mexico.FirstAidMultiplier * 5 * 2);
                                Mexico.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * Mexico.FirstAidMultiplier);
                                Mexico.LikeAmericaBase++;
                                Mexico.FearAmericaBase -= 1;
                                if (Mexico.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "South America":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    SouthAmerica.FirstAidMultiplier * 5 * 2);
                                SouthAmerica.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * 
                                    SouthAmerica.FirstAidMultiplier);
                                SouthAmerica.LikeAmericaBase++;
                                SouthAmerica.FearAmericaBase -= 1;
                                if (SouthAmerica.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Europe":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Euro.FirstAidMultiplier * 5 * 2);
                                Euro.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * Euro.FirstAidMultiplier);
                                Euro.LikeAmericaBase++;
                                Euro.FearAmericaBase -= 1;
                                if (Euro.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // England's first-aid case sets CompletedEvent and AidToEngland from
                            // the same comparison, so both become true together or neither
                            // changes.
                            case "England":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    England.FirstAidMultiplier * 5 * 2);
                                England.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * 
                                    England.FirstAidMultiplier);
                                England.LikeAmericaBase++;
                                England.FearAmericaBase -= 1;
                                if (England.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;

                                // England alone also records AidToEngland when its first-aid need
                                // passes 1.50.
                                if (England.FirstAidMultiplier > 1.50) CurrentGameInfo.AidToEngland = true;
                                break;

                            case "France":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    France.FirstAidMultiplier * 5 * 2);
                                France.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * France.FirstAidMultiplier);
                                France.LikeAmericaBase++;
                                France.FearAmericaBase -= 1;
                                if (France.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // The string "Middle East" again drives Opec, this time through its
                            // FirstAidMultiplier.
                            case "Middle East":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Opec.FirstAidMultiplier * 5 * 2);
                                Opec.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * Opec.FirstAidMultiplier);
                                Opec.LikeAmericaBase++;
                                Opec.FearAmericaBase -= 1;
                                if (Opec.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Africa":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Africa.FirstAidMultiplier * 5 * 2);
                                Africa.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * Africa.FirstAidMultiplier);
                                Africa.LikeAmericaBase++;
                                Africa.FearAmericaBase -= 1;
                                if (Africa.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Russia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Russia.FirstAidMultiplier * 5 * 2);
                                Russia.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * Russia.FirstAidMultiplier);
                                Russia.LikeAmericaBase++;
                                Russia.FearAmericaBase -= 1;
                                if (Russia.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "China":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    China.FirstAidMultiplier * 5 * 2);
                                China.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * China.FirstAidMultiplier);
                                China.LikeAmericaBase++;
                                China.FearAmericaBase -= 1;
                                if (China.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "India":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    India.FirstAidMultiplier * 5 * 2);
                                India.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * India.FirstAidMultiplier);
                                India.LikeAmericaBase++;
                                India.FearAmericaBase -= 1;
                                if (India.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "North Korea":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    NorthKorea.FirstAidMultiplier * 5 * 2);
                                NorthKorea.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * 
                                    NorthKorea.FirstAidMultiplier);
                                NorthKorea.LikeAmericaBase++;
                                NorthKorea.FearAmericaBase -= 1;
                                if (NorthKorea.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Australia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Australia.FirstAidMultiplier * 5 * 2);
                                Australia.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 *
                                    Australia.FirstAidMultiplier);
                                Australia.LikeAmericaBase++;
                                Australia.FearAmericaBase -= 1;
                                if (Australia.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Japan":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                   Japan.FirstAidMultiplier * 5 * 2);
                                Japan.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 2 * 
                                    Japan.FirstAidMultiplier);
                                Japan.LikeAmericaBase++;
                                Japan.FearAmericaBase -= 1;
                                if (Japan.FirstAidMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;
                        }
                    }

                    #endregion 

                    #region Police Drop

                    // DeliveryType 2 is police and is the strongest drop. Anger falls by
                    // SecurityNeedMultiplier * 15, LikeAmerica gains LikeAmericaMod * 4 *
                    // multiplier, and both base values move by 2 instead of 1. A multiplier of 2.0
                    // removes 30 anger.
                    if (parachutes[i].DeliveryType == 2)
                    {
                        switch (parachutes[i].TargetCountry)
                        {

                            // Police drops read SecurityNeedMultiplier. With a value of 1.2, anger
                            // falls by 18 (100 becomes 82) and LikeAmerica rises by 4.8 with
                            // LikeAmericaMod 1. CompletedEvent is not set, because 1.2 does not
                            // pass 1.50.
                            case "Canada":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Canada.SecurityNeedMultiplier * 5 * 3);
                                // The goodwill factor is 4 for police against 2 for first aid and
                                // 1 for food, while the anger factors are 15, 10 and 5. Police
                                // therefore gains more goodwill per unit of anger removed.
                                Canada.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * Canada.SecurityNeedMultiplier);
                                // Both base values move by two here, against one for food and
                                // first aid, whatever the multiplier.
                                Canada.LikeAmericaBase+=2;
                                Canada.FearAmericaBase -= 2;
                                if (Canada.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Mexico":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Mexico.SecurityNeedMultiplier * 5 * 3);
                                Mexico.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * Mexico.SecurityNeedMultiplier);
                                Mexico.LikeAmericaBase+=2;
                                Mexico.FearAmericaBase -= 2;
                                if (Mexico.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "South America":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    SouthAmerica.SecurityNeedMultiplier * 5 * 3);
                                SouthAmerica.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 *
                                    SouthAmerica.SecurityNeedMultiplier);
                                SouthAmerica.LikeAmericaBase+=2;
                                SouthAmerica.FearAmericaBase -= 2;
                                if (SouthAmerica.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Europe":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Euro.SecurityNeedMultiplier * 5 * 3);
                                Euro.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * Euro.SecurityNeedMultiplier);
                                Euro.LikeAmericaBase+=2;
                                Euro.FearAmericaBase -= 2;
                                if (Euro.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // England's police case checks the threshold twice, once for
                            // PoliceToEngland and once for CompletedEvent. The order of the two
                            // checks does not change the result, since both read the same
                            // multiplier.
                            case "England":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    England.SecurityNeedMultiplier * 5 * 3);
                                England.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 *
                                    England.SecurityNeedMultiplier);
                                England.LikeAmericaBase+=2;
                                England.FearAmericaBase -= 2;
                                // England records PoliceToEngland under the same threshold that
                                // sets CompletedEvent.
                                if (England.SecurityNeedMultiplier > 1.50) CurrentGameInfo.PoliceToEngland = true;
                                if (England.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;

                                break;

                            case "France":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    France.SecurityNeedMultiplier * 5 * 3);
                                France.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * France.SecurityNeedMultiplier);
                                France.LikeAmericaBase += 2;
                                France.FearAmericaBase -= 2;
                                if (France.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;
                            case "Middle East":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Opec.SecurityNeedMultiplier * 5 * 3);
                                Opec.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * Opec.SecurityNeedMultiplier);
                                Opec.LikeAmericaBase += 2;
                                Opec.FearAmericaBase -= 2;
                                if (Opec.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            // Africa's police case is the only one that updates a counter. With
                            // SecurityNeedMultiplier at 1.6, three police drops raise
                            // AfricaWorldPolice by 3 and set CompletedEvent on each drop.
                            case "Africa":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Africa.SecurityNeedMultiplier * 5 * 3);
                                Africa.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * 
                                    Africa.SecurityNeedMultiplier);
                                Africa.LikeAmericaBase += 2;
                                Africa.FearAmericaBase -= 2;
                                if (Africa.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                // AfricaWorldPolice counts qualifying police drops rather than
                                // acting as a flag, so repeated drops above 1.50 keep raising it.
                                if (Africa.SecurityNeedMultiplier > 1.50) CurrentGameInfo.AfricaWorldPolice++;
                                break;

                            case "Russia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Russia.SecurityNeedMultiplier * 5 * 3);
                                Russia.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * Russia.SecurityNeedMultiplier);
                                Russia.LikeAmericaBase += 2;
                                Russia.FearAmericaBase -= 2;
                                if (Russia.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "China":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    China.SecurityNeedMultiplier * 5 * 3);
                                China.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * China.SecurityNeedMultiplier);
                                China.LikeAmericaBase += 2;
                                China.FearAmericaBase -= 2;
                                if (China.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "India":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    India.SecurityNeedMultiplier * 5 * 3);
                                India.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 * India.SecurityNeedMultiplier);
                                India.LikeAmericaBase += 2;
                                India.FearAmericaBase -= 2;
                                if (India.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "North Korea":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    NorthKorea.SecurityNeedMultiplier * 5 * 3);
                                NorthKorea.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 *
                                    NorthKorea.SecurityNeedMultiplier);
                                NorthKorea.LikeAmericaBase += 2;
                                NorthKorea.FearAmericaBase -= 2;
                                if (NorthKorea.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Australia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                    Australia.SecurityNeedMultiplier * 5 * 3);
                                Australia.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 *
                                    Australia.SecurityNeedMultiplier);
                                Australia.LikeAmericaBase += 2;
                                Australia.FearAmericaBase -= 2;
                                if (Australia.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                            case "Japan":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger -
                                   Japan.SecurityNeedMultiplier * 5 * 3);
                                Japan.LikeAmerica += (float)(CurrentGameInfo.LikeAmericaMod * 4 *
                                    Japan.SecurityNeedMultiplier);
                                Japan.LikeAmericaBase += 2;
                                Japan.FearAmericaBase -= 2;
                                if (Japan.SecurityNeedMultiplier > 1.50) CurrentGameInfo.CompletedEvent = true;
                                break;

                        }
                    }

                    #endregion

                    // This counts every destroyed parachute aimed at South America, of any
                    // delivery type and whether or not a threshold was passed. It also counts a
                    // type outside 0 to 2, which leaves anger unchanged.
                    if (parachutes[i].TargetCountry == "South America") CurrentGameInfo.HelpSouthAmerica++;

                }
                #endregion
    

                // The index goes down only at the bottom of the body, after every branch has read
                // parachutes[i]. Nothing inside the loop removes from the list, so the index stays
                // valid for the whole pass.
                i--;
            }

            // The queue is drained to empty on every call, so no index from this update is left to
            // be applied against a later, changed list.
            while (destroyParachutes.Count > 0)
            {                
                // Indices were queued in descending order, because the loop above walks from the
                // end, so each RemoveAt shifts only entries already removed or never queued.
                // Dequeuing in any other order, or queuing ascending, would remove the wrong
                // parachute or throw ArgumentOutOfRangeException.
                parachutes.RemoveAt(destroyParachutes.Dequeue());
            }
            #endregion

        }

        /// <summary>
        /// Advances every firework by one update, then removes those that set destroy. Unlike
        /// parachutes, finishing a firework changes no game value.
        /// </summary>
        public void UpdateFireWorks()
        {
            #region Update FireWorks

            // Fireworks are updated in reverse for the same reason as parachutes: the queued
            // indices must come out highest first.
            for (int i = fireworks.Count - 1; i >= 0; i--)
            {
                // Update runs before destroy is read, so a firework that finishes during this
                // update is queued and removed in the same call.
                fireworks[i].Update();
                // A firework whose destroy flag is false stays in the list and is updated again on
                // the next call.
                if (fireworks[i].destroy)
                {
                    destroyFireworks.Enqueue(i);
                }
            }

            while (destroyFireworks.Count > 0)
            {
                // Indices leave the queue in the descending order they were queued, so removing
                // one never shifts a later index. Collecting them first keeps the update loop from
                // skipping or double-updating an element.
                fireworks.RemoveAt(destroyFireworks.Dequeue());
            }
            #endregion

        }

        /// <summary>
        /// Military upgrades stop at level 3. Below that, the upgrade pop-up is opened over the
        /// game map. At 3 or above, only the spoken refusal can play.
        /// </summary>
        public void UpgradeMilitary()
        {
            // Levels 0, 1 and 2 open the pop-up; any level from 3 upward takes the refusal branch.
            // Military itself is not changed in this method.
            if (CurrentGameInfo.Military < 3)
            {
                // GameMap is stored in ConfirmGameState before the pop-up flags are raised, so all
                // four values are set together in one call.
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UpgradeMilitary;
                CurrentGameInfo.PopUpState = true;
                // NoDraw is set together with PopUpState so the map does not draw over the menu
                // while it is open.
                CurrentGameInfo.NoDraw = true;
                // The whoosh cue plays only when the pop-up actually opens, never on the refusal
                // branch.
                AudioManager.PlayCue("Menu Whoosh");
            }
            else
            {
               // The refusal line plays only when JohnAudioGo allows it. Resetting
               // UpdatesSinceJohnSpoke and setting JohnTalkTime to 2 marks the speech as just
               // started, so other lines keyed to those values hold back.
               if(CurrentGameInfo.JohnAudioGo)
               {
                   // When JohnAudioGo is false at level 3 or above, the request has no effect at
                   // all: no pop-up, no sound and no change to state.
                   AudioManager.PlayCue("Can't Upgrade Anymore");
                   CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                   CurrentGameInfo.JohnTalkTime = 2;
               }
            }
        }

        /// <summary>
        /// Called once per update. The alarm state is recomputed every time from TotalWorldAnger,
        /// and the opacity and its direction are kept in fields between calls, so the pulse
        /// continues smoothly from one update to the next.
        /// </summary>
        public void HandleWorldAngerAlert()
        {
            #region Handle WorldAnger ALERT

            // The alarm threshold is 131 world anger. Below that, the pulse stops at whatever
            // opacity it had reached, because the fade code below runs only while AlarmSounding is
            // true.
            if (CurrentGameInfo.TotalWorldAnger >= 131) AlarmSounding = true;
            else AlarmSounding = false;

            // AlarmOpacityGoingUp holds the direction between calls. If anger drops below 131
            // mid-fall and later rises again, the pulse resumes falling from the opacity where it
            // stopped.
            if (AlarmSounding)
            {
                // The overlay pulses between 0 and 0.4 opacity in steps of 0.01, so one full rise
                // or fall takes about 40 updates.
                if (AlarmOpacityGoingUp) AlarmOpacity += 0.01f;
                else AlarmOpacity -= 0.01f;

                // Adding 0.01 in float steps may land just under 0.4 after 40 steps and need one
                // more, so the test is >= and the value is clamped. The direction flips on the
                // update that reaches the top.
                if (AlarmOpacity >= 0.4f)
                {
                    // Clamping to the limits keeps float drift from carrying the opacity past 0.4
                    // or below 0 before the direction flips.
                    AlarmOpacity = 0.4f;
                    AlarmOpacityGoingUp = false;

                    // The cue plays once per pulse, at the top of each rise, not on every update.
                    AudioManager.PlayCue("WorldAlarm");
                }

                // At the bottom the direction turns upward again, so the next update sets the
                // opacity to 0.01. A full cycle down and up takes roughly 80 updates, with one
                // WorldAlarm cue per cycle.
                if (AlarmOpacity <= 0)
                {
                    // Clamping to exactly zero keeps a small negative float from being carried
                    // into the next rise.
                    AlarmOpacity = 0;
                    AlarmOpacityGoingUp = true;
                }
            }

            #endregion 
        }

        /// <summary>
        /// Runs once per update and drives timed market events. A counter counts up to a randomly
        /// drawn interval. When it gets there, one of the oil, product or food rates is changed and
        /// a pair of clips is queued. Exactly 1200 updates after each event, all three rates return
        /// to baseline.
        /// </summary>
        public void HandleGoodsEvent()
        {
            #region Handle Goods Events

            // The counter is raised before either check, so the first update after an event reads
            // 1 and the baseline reset lands on the 1200th update after that event.
            UpdatesSinceLastGoodsEvent ++;

            // 1200 updates after the last event, all three rates go back to their baseline values
            // of oil 110, product 40 and food 20. This undoes any shift from the previous event. A
            // new event can therefore only last until this point.
            if (UpdatesSinceLastGoodsEvent == 1200)
            {
                // The test is an equality, so the reset fires once per cycle. The counter goes
                // back to 0 at each event, so the next reset can come only 1200 updates after it.
                // With an interval of 7200, an event's rates hold for 1200 updates and the
                // baseline for the remaining 6000.
                CurrentGameInfo.OilRate = 110;
                CurrentGameInfo.ProductRate = 40;
                CurrentGameInfo.FoodRate = 20;
            }

            // When the counter reaches the limit, the next interval is drawn at random.
            // Random.Next has an exclusive upper bound, so full games wait 7200 to 14999 updates
            // and trial games 2000 to 3999. If the drawn interval is shorter than 1200, a new
            // event can fire before the reset above.
            if (UpdatesSinceLastGoodsEvent >= UpdatesUntilNextGoodsEvent)
            {

                // The reset check above runs before this one. If both happen on the same update,
                // the baseline is written first and the new event's rate then overwrites it, so
                // the new event wins.
                UpdatesSinceLastGoodsEvent = 0;

                // Both intervals and the spinner below are drawn from the same randomPrices
                // generator, two draws per event, in this order.
                if(!CurrentGameInfo.Trial) UpdatesUntilNextGoodsEvent = 
                    CurrentGameInfo.randomPrices.Next(7200, 15000);
                else UpdatesUntilNextGoodsEvent = CurrentGameInfo.randomPrices.Next(2000, 4000);

                // _spinner runs from 1 to 100. Food down is 10 to 25 and food up is 26 to 40, each
                // 16 and 15 values. Product down is 41 to 55 and product up is 56 to 70, 15 values
                // each. Oil down is 80 to 89 and oil up is 90 to 99, 10 values each. Values 1 to
                // 9, 71 to 79 and 100 change no price and queue no clip, so about 19% of events do
                // nothing.
                int _spinner = CurrentGameInfo.randomPrices.Next(1, 101);

                // Each event changes at most one rate and leaves the other two at whatever they
                // held, which after a completed reset is their baseline.
                if (_spinner >= 10 && _spinner <= 25)
                {
                    // When HeadsetEnabled is set, each event moves the rate further from its
                    // baseline. Food, for example, goes to 12 instead of 16 against a baseline of
                    // 20.
                    if (CurrentGameInfo.HeadsetEnabled) CurrentGameInfo.FoodRate = 12;
                    else CurrentGameInfo.FoodRate = 16;

                    // Each price clip is queued right after BSNIntro, so the intro always plays
                    // first.
                    moviesToPlay.Enqueue("BSNIntro");
                    moviesToPlay.Enqueue("BSNFoodDown");
                }

                // Food up lands on 28 with HeadsetEnabled, 8 above the baseline of 20, or on 24
                // otherwise, 4 above it. This mirrors food down at 12 and 16.
                if (_spinner >= 26 && _spinner <= 40)
                {
                    if (CurrentGameInfo.HeadsetEnabled) CurrentGameInfo.FoodRate = 28;
                    else CurrentGameInfo.FoodRate = 24;

                    moviesToPlay.Enqueue("BSNIntro");
                    moviesToPlay.Enqueue("BSNFoodUp");
                }

                // Product down goes to 30 with HeadsetEnabled (10 below the baseline of 40) or to
                // 34 otherwise (6 below).
                if (_spinner >= 41 && _spinner <= 55)
                {
                    if (CurrentGameInfo.HeadsetEnabled) CurrentGameInfo.ProductRate = 30;
                    else CurrentGameInfo.ProductRate = 34;

                    moviesToPlay.Enqueue("BSNIntro");
                    moviesToPlay.Enqueue("BSNProductDown");
                }

                // Product up goes to 50 with HeadsetEnabled or 46 otherwise, the same 10 and 6
                // offsets as product down but in the opposite direction.
                if (_spinner >= 56 && _spinner <= 70)
                {
                    if (CurrentGameInfo.HeadsetEnabled) CurrentGameInfo.ProductRate = 50;
                    else CurrentGameInfo.ProductRate = 46;

                    moviesToPlay.Enqueue("BSNIntro");
                    moviesToPlay.Enqueue("BSNProductUp");
                }

                // Oil down goes to 90 with HeadsetEnabled or 100 otherwise, 20 or 10 below the
                // baseline of 110. Spinner values 71 to 79 fall between the product and oil ranges
                // and match no branch.
                if (_spinner >= 80 && _spinner <= 89)
                {
                    if (CurrentGameInfo.HeadsetEnabled) CurrentGameInfo.OilRate = 90;
                    else CurrentGameInfo.OilRate = 100;

                    moviesToPlay.Enqueue("BSNIntro");
                    moviesToPlay.Enqueue("BSNOilDown");
                }

                // Oil up goes to 130 with HeadsetEnabled or 120 otherwise. The ranges do not
                // overlap, so at most one branch runs per event and at most two clips are queued.
                if (_spinner >= 90 && _spinner <= 99)
                {
                    if (CurrentGameInfo.HeadsetEnabled) CurrentGameInfo.OilRate = 130;
                    else CurrentGameInfo.OilRate = 120;
                    moviesToPlay.Enqueue("BSNIntro");
                    // If earlier clips are still waiting in moviesToPlay, this pair is added after
                    // them, not in their place.
                    moviesToPlay.Enqueue("BSNOilUp");
                }
            }
            #endregion

        }
    }
}
