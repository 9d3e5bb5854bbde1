/*
 * Advances every invasion chopper each update, moves any new smoke each chopper produces into the
 * shared smoke list, and applies one-time rewards and diplomatic costs when a chopper starts
 * invading. The rewards are random amounts of oil, product and food, picked by how rich the target
 * is. The costs raise world anger and the target's fear of America and lower how much it likes
 * America. Choppers flagged for destruction are queued by index during the loop and removed only
 * after it ends, so the loop's indices stay valid.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace SaveAmerica
{
    public partial class GameMapHandler
    {
        /// <summary>
        /// Walks the list from the end to the start. The indices of destroyed choppers are
        /// therefore queued in descending order, which the removal loop below depends on.
        /// </summary>
        public void UpdateInvasionChoppers()
        {
            
            for (int i = choppers.Count - 1; i >= 0; i--)
            {
                choppers[i].Update();
                if (choppers[i].AddSmoke)
                {
                    // Clearing the flag hands this smoke over only once; without it the same smoke
                    // would be added again on every later update.
                    choppers[i].AddSmoke = false;
                    smoke.Add(choppers[i].smoke);
                }
                if (choppers[i].Invading)
                {
                    // appliedInvasionEffects makes rewards and penalties happen once per chopper,
                    // even though Invading stays true across many updates.
                    if (!choppers[i].appliedInvasionEffects)
                    {
                        Random rand = new Random();
                        //Apply some Goods
                        if (choppers[i].TargetCountry == "Russia" || choppers[i].TargetCountry == "India" || choppers[i].TargetCountry == "China")
                        {
                            // Top tier targets (Russia, India, China). Random.Next excludes its
                            // upper bound, so with invasionGoodsMod 0 oil gains 3 to 5, product 3
                            // to 6 and food 3 to 9; a mod of 2 shifts each range up by 2, so oil
                            // gains 5 to 7.
                            CurrentGameInfo.Oil += rand.Next(3 + CurrentGameInfo.invasionGoodsMod, 6 + CurrentGameInfo.invasionGoodsMod);
                            CurrentGameInfo.Product += rand.Next(3 + CurrentGameInfo.invasionGoodsMod, 7 + CurrentGameInfo.invasionGoodsMod);
                            CurrentGameInfo.Food += rand.Next(3 + CurrentGameInfo.invasionGoodsMod, 10 + CurrentGameInfo.invasionGoodsMod);
                        }
                        else if (choppers[i].TargetCountry == "England" || choppers[i].TargetCountry == "Australia" || choppers[i].TargetCountry == "Canada" || choppers[i].TargetCountry == "Europe")
                        {
                            // Middle tier targets (England, Australia, Canada, Europe). With mod 0
                            // oil gains 2 to 3, product 2 to 4 and food 2 to 7.
                            CurrentGameInfo.Oil += rand.Next(2 + CurrentGameInfo.invasionGoodsMod, 4 + CurrentGameInfo.invasionGoodsMod);
                            CurrentGameInfo.Product += rand.Next(2 + CurrentGameInfo.invasionGoodsMod, 5 + CurrentGameInfo.invasionGoodsMod);
                            CurrentGameInfo.Food += rand.Next(2 + CurrentGameInfo.invasionGoodsMod, 8 + CurrentGameInfo.invasionGoodsMod);
                        }
                        else
                        {
                            // Every other target, including France and any name not listed above,
                            // falls into the lowest tier. With mod 0 oil gains 1 to 2, product 1
                            // to 3 and food 1 to 6.
                            CurrentGameInfo.Oil += rand.Next(1 + CurrentGameInfo.invasionGoodsMod, 3 + CurrentGameInfo.invasionGoodsMod);
                            CurrentGameInfo.Product += rand.Next(1 + CurrentGameInfo.invasionGoodsMod, 4 + CurrentGameInfo.invasionGoodsMod);
                            CurrentGameInfo.Food += rand.Next(1 + CurrentGameInfo.invasionGoodsMod, 7 + CurrentGameInfo.invasionGoodsMod);
                        }
                        // Maps the target name to its country object and applies the same penalty
                        // to each. A name with no case here still gets goods and sets
                        // InvadingACountry, but changes no country's attitude.
                        switch (choppers[i].TargetCountry)
                        {
                            case "Africa":
                                // The anger added is 150 times the country's multiplier, cut to an
                                // int. A multiplier of 1.2 adds 180, and 0.33 adds 49 because the
                                // fraction is dropped.
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Africa.WorldAngerMultiplier * 150d);
                                // The fear gained grows with military strength. With Military 3,
                                // FearAmerica rises by 75, while the base values always move by a
                                // fixed 15.
                                Africa.FearAmerica += 25 * CurrentGameInfo.Military;
                                Africa.FearAmericaBase += 15;
                                Africa.LikeAmericaBase += -15f;
                                break;
                            case "Canada":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Canada.WorldAngerMultiplier * 150d);
                                Canada.FearAmerica += 25 * CurrentGameInfo.Military;
                                Canada.FearAmericaBase += 15;
                                Canada.LikeAmericaBase += -15f;
                                break;
                            case "Mexico":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Mexico.WorldAngerMultiplier * 150d);
                                Mexico.FearAmerica += 25 * CurrentGameInfo.Military;
                                Mexico.FearAmericaBase += 15;
                                Mexico.LikeAmericaBase += -15f;
                                break;
                            case "South America":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + SouthAmerica.WorldAngerMultiplier * 150d);
                                SouthAmerica.FearAmerica += 25 * CurrentGameInfo.Military;
                                SouthAmerica.FearAmericaBase += 15;
                                SouthAmerica.LikeAmericaBase += -15f;
                                break;
                            case "Europe":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Euro.WorldAngerMultiplier * 150d);
                                Euro.FearAmerica += 25 * CurrentGameInfo.Military;
                                Euro.FearAmericaBase += 15;
                                Euro.LikeAmericaBase += -15f;
                                break;
                            case "England":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + England.WorldAngerMultiplier * 150d);
                                England.FearAmerica += 25 * CurrentGameInfo.Military;
                                England.FearAmericaBase += 15;
                                England.LikeAmericaBase += -15f;
                                break;
                            case "France":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + France.WorldAngerMultiplier * 150d);
                                France.FearAmerica += 25 * CurrentGameInfo.Military;
                                France.FearAmericaBase += 15;
                                France.LikeAmericaBase += -15f;
                                break;
                            case "Middle East":
                                // The target name "Middle East" maps to the Opec object.
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Opec.WorldAngerMultiplier * 150d);
                                Opec.FearAmerica += 25 * CurrentGameInfo.Military;
                                Opec.FearAmericaBase += 15;
                                Opec.LikeAmericaBase += -15f;
                                break;
                            case "Russia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Russia.WorldAngerMultiplier * 150d);
                                Russia.FearAmerica += 25 * CurrentGameInfo.Military;
                                Russia.FearAmericaBase += 15;
                                Russia.LikeAmericaBase += -15f;
                                break;
                            case "China":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + China.WorldAngerMultiplier * 150d);
                                China.FearAmerica += 25 * CurrentGameInfo.Military;
                                China.FearAmericaBase += 15;
                                China.LikeAmericaBase += -15f;
                                // China alone also records that it was invaded, in addition to the
                                // shared penalty.
                                CurrentGameInfo.InvadedChina = true;
                                break;
                            case "India":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + India.WorldAngerMultiplier * 150d);
                                India.FearAmerica += 25 * CurrentGameInfo.Military;
                                India.FearAmericaBase += 15;
                                India.LikeAmericaBase += -15f;
                                break;
                            case "North Korea":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + NorthKorea.WorldAngerMultiplier * 150d);
                                NorthKorea.FearAmerica += 25 * CurrentGameInfo.Military;
                                NorthKorea.FearAmericaBase += 15;
                                NorthKorea.LikeAmericaBase += -15f;
                                break;
                            case "Australia":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Australia.WorldAngerMultiplier * 150d);
                                Australia.FearAmerica += 25 * CurrentGameInfo.Military;
                                Australia.FearAmericaBase += 15;
                                Australia.LikeAmericaBase += -15f;
                                break;
                            case "Japan":
                                CurrentGameInfo.TotalWorldAnger = (int)(CurrentGameInfo.TotalWorldAnger + Japan.WorldAngerMultiplier * 150d);
                                Japan.FearAmerica += 25 * CurrentGameInfo.Military;
                                Japan.FearAmericaBase += 15;
                                Japan.LikeAmericaBase += -15f;
                                break;
                        }
                        //Effects handling here
                        CurrentGameInfo.InvadingACountry = true;
                        // The counter is reset to 0 below. Another pair of movies is queued only
                        // after it climbs back to 1500, so invasions close together share one
                        // playback.
                        if (UpdatesSinceInvasionVideo >= 1500)
                        {
                            UpdatesSinceInvasionVideo = 0;
                            // Queued in this order, so BSNIntro plays before the invasion clip.
                            moviesToPlay.Enqueue("BSNIntro");
                            moviesToPlay.Enqueue("invasion");
                        }
                        // Set last, after all goods and penalties for this chopper have been
                        // applied.
                        choppers[i].appliedInvasionEffects = true;
                    }
                }
                // Checked for every chopper, whether it is invading or not. The index is queued
                // rather than removed at once so the list does not shift during the loop.
                if (choppers[i].destroyChopper)
                    destroyChoppers.Enqueue(i);
            }
            // Indices come out in the descending order they went in, so each RemoveAt takes a
            // higher index first and leaves the positions still queued unchanged. For example,
            // indices 4 then 1 remove the right two choppers, whereas removing 1 first would shift
            // the old index 4 to 3.
            while (destroyChoppers.Count > 0)
            {
                choppers.RemoveAt(destroyChoppers.Dequeue());
            }
        }

    }
}
