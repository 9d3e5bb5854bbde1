/*
 * Maps a pointer position to the one screen region under it and stores that region in the shared
 * CurrentGameInfo.pointerLocation. The constructor fills one Rectangle array per country, action
 * button and terrorist spot, in the same coordinate space as the pointer. Check turns the pointer
 * into a 1x1 rectangle and tests it against those arrays in a fixed order, stopping at the first
 * hit, so where regions overlap the one tested earlier wins. While the terrorist event runs, only
 * the spot picked by CurrentGameInfo.TerroristLocationReference is tested, and it goes first; a
 * pointer over nothing ends as None.
 */
using Microsoft.Xna.Framework;

namespace SaveAmerica
{
    /// <summary>
    /// The rectangle fields are private, so callers see the result only through the value Check
    /// stores in CurrentGameInfo.
    /// </summary>
    public class HotSpots
    {
        /// <summary>
        /// One array per region because a country's outline is made of several boxes, and a hit on
        /// any box counts as that region. Buttons use one-element arrays and go through the same
        /// loop shape in Check.
        /// </summary>
        Rectangle[] 
            USA,
            Canada,
            Mexico,
            SouthAmerica,
            England,
            France,
            Europe,
            Russia,
            Japan,
            India,
            NorthKorea,
            Australia,
            Africa,
            China,
            OPEC,
            OilBuy,
            OilSell,
            ProductBuy,
            ProductSell,
            FoodBuy,
            FoodSell,
            AmericaBetter,
            Invade,
            Bomb,
            UpgradeMilitary,
            AlaskaOil,
            SendFood,
            SendAid,
            SendTroops,
            SeaMonster,
            BorrowMoney,
            PayOffDebt,
            Threat,
            Schmooze,
            AchievementList,
            Terrorist;

        /// <summary>
        /// Fills every array with fixed rectangles given as (x, y, width, height); no input is
        /// read, so every HotSpots instance holds identical geometry.
        /// </summary>
        public HotSpots()
        {
            // Check loops with hard-coded bounds, not Length, so each length here must equal its
            // bound plus one: USA 6 (j <= 5), Canada 3 (j <= 2), Mexico 2 (j <= 1). Changing a
            // count without the matching bound skips boxes or throws IndexOutOfRangeException.
            USA = new Rectangle[6];
            Canada = new Rectangle[3];
            Mexico = new Rectangle[2];
            SouthAmerica = new Rectangle[1];
            England = new Rectangle[1];
            France = new Rectangle[1];
            Europe = new Rectangle[3];
            Russia = new Rectangle[6];
            Japan = new Rectangle[1];
            China = new Rectangle[3];
            Africa = new Rectangle[3];
            India = new Rectangle[2];
            NorthKorea = new Rectangle[1];
            Australia = new Rectangle[3];
            OPEC = new Rectangle[3];

            // Boxes are half-open: this one catches pointers with x from 136 to 330 and y from 244
            // to 314, so a pointer at x = 331 misses it.
            USA[0] = new Rectangle(136,244,195,71);
            USA[1] = new Rectangle(288,316,22,40);
            USA[2] = new Rectangle(213,319,21,29);
            USA[3] = new Rectangle(334,248,54,24);
            // USA[4] spans x 97 to 188, y 123 to 143 and shares x 140 to 188 of that band with
            // AlaskaOil; Check tests AlaskaOil first, so a pointer there reports AlaskaOil, not
            // USA.
            USA[4] = new Rectangle(97,123,92,21);
            USA[5] = new Rectangle(81,146,83,42);

            // Canada[0] (x 196 to 361) and Canada[1] (x 171 to 206) overlap at x 196 to 206;
            // overlap inside one region changes nothing, since any of its boxes gives the same
            // result.
            Canada[0] = new Rectangle(196,129,166,102);
            Canada[1] = new Rectangle(171,160,36,68);
            Canada[2] = new Rectangle(323,182,119,60);

            Mexico[0] = new Rectangle(144,325,66,76);
            Mexico[1] = new Rectangle(214,360,64,66);

            SouthAmerica[0] = new Rectangle(259, 424, 143, 255);

            England[0] = new Rectangle(493,213,52,52);

            France[0] = new Rectangle(519,257,46,37);

            Europe[0] = new Rectangle(504,289,33,24);
            Europe[1] = new Rectangle(570,196,55,102);
            Europe[2] = new Rectangle(625,259,30,27);

            // Russia[5] reaches left to x 619 and down to y 264, overlapping Europe[1] at x 619 to
            // 624, y 196 to 264 and Japan[0] at y 257 to 264. Europe is tested before Russia and
            // wins its strip, while Russia is tested before Japan and wins that one.
            Russia[0] = new Rectangle(634,200,404,46);
            Russia[1] = new Rectangle(828,252,71,29);
            Russia[2] = new Rectangle(665,262,131,32);
            Russia[3] = new Rectangle(934,242,28,29);
            Russia[4] = new Rectangle(956,274,13,16);
            Russia[5] = new Rectangle(619,167,405,98);

            Japan[0] = new Rectangle(971,257,31,84);

            // China[0] (x 907 to 953, y 273 to 378) overlaps NorthKorea (x 858 to 914, from y 374)
            // at x 907 to 914, y 374 to 378; China is tested first and wins there.
            China[0] = new Rectangle(907,273,47,106);
            China[1] = new Rectangle(809,292,97,51);
            China[2] = new Rectangle(875,342,74,28);

            Africa[0] = new Rectangle(676,415,38,43);
            Africa[1] = new Rectangle(476,324,173,119);
            // Africa[2] (x 567 to 682, y 387 to 600) overlaps OPEC[1] (x 657 to 742, y 332 to 411)
            // at x 657 to 682, y 387 to 411; OPEC is tested first, so that corner reports OPEC.
            Africa[2] = new Rectangle(567,387,116,214);

            India[0] = new Rectangle(778,350,79,25);
            India[1] = new Rectangle(786,341,32,86);

            NorthKorea[0] = new Rectangle(858,374,57,112);

            Australia[0] = new Rectangle(916,437,62,45);
            Australia[1] = new Rectangle(997,466,68,36);
            Australia[2] = new Rectangle(918,508,140,112);

            OPEC[0] = new Rectangle(654, 312, 124, 46);
            OPEC[1] = new Rectangle(657,332,86,80);
            OPEC[2] = new Rectangle(625,288,97,33);

            // The six trade buttons share x 186 to 211 and are 22 high with gaps between them:
            // OilBuy ends at y 479 and OilSell starts at 489, so y 480 to 488 matches no button
            // and, with no country box there, ends as None.
            OilBuy = new Rectangle[1];
            OilBuy[0] = new Rectangle(186, 458, 26, 22);

            OilSell = new Rectangle[1];
            OilSell[0] = new Rectangle(186, 489, 26, 22);

            ProductBuy = new Rectangle[1];
            ProductBuy[0] = new Rectangle(186, 533, 26, 22);

            ProductSell = new Rectangle[1];
            ProductSell[0] = new Rectangle(186, 564, 26, 22);

            FoodBuy = new Rectangle[1];
            FoodBuy[0] = new Rectangle(186, 599, 26, 22);

            FoodSell = new Rectangle[1];
            FoodSell[0] = new Rectangle(186, 630, 26, 22);

            // AmericaBetter (x 50 to 142, y 186 to 260) overlaps USA[5] (x 81 to 163, y 146 to
            // 187) at x 81 to 142, y 186 to 187; it is tested before USA, so those two rows report
            // AmericaBetter.
            AmericaBetter = new Rectangle[1];
            AmericaBetter[0] = new Rectangle(50, 186, 93, 75);

            Invade = new Rectangle[1];
            Invade[0] = new Rectangle(1051, 155, 105, 106);

            // Bomb covers y 64 to 169 and Invade y 155 to 260 in the same column, so y 155 to 169
            // lies in both; Check tests Bomb first, so that band reports Bomb.
            Bomb = new Rectangle[1];
            Bomb[0] = new Rectangle(1051, 64, 105, 106);

            UpgradeMilitary = new Rectangle[1];
            UpgradeMilitary[0] = new Rectangle(1167, 132, 53, 53);

            AlaskaOil = new Rectangle[1];
            AlaskaOil[0] = new Rectangle(140, 123, 100, 50);

            // SendAid (y 273 to 320) ends above SendFood and SendTroops (from y 325), and those
            // two do not share any x, so none of the three overlap and their test order does not
            // change the result.
            SendFood = new Rectangle[1];
            SendFood[0] = new Rectangle(1057, 325, 57, 48);

            SendAid = new Rectangle[1];
            SendAid[0] = new Rectangle(1102, 273, 57, 48);

            SendTroops = new Rectangle[1];
            SendTroops[0] = new Rectangle(1162, 325, 46, 48);

            SeaMonster = new Rectangle[1];

            // BorrowMoney (x 295 to 336) and PayOffDebt (x 359 to 398) sit side by side at y 48,
            // with x 337 to 358 matching neither.
            BorrowMoney = new Rectangle[1];
            BorrowMoney[0] = new Rectangle(295, 48, 42, 42);

            PayOffDebt = new Rectangle[1];
            PayOffDebt[0] = new Rectangle(359, 48, 40, 42);

            // Threat (y 498 to 563) sits just below Schmooze (y 431 to 496); y 497 belongs to
            // neither.
            Threat = new Rectangle[1];
            Threat[0] = new Rectangle(1139, 498, 56, 66);

            Schmooze = new Rectangle[1];
            Schmooze[0] = new Rectangle(1139, 431, 56, 66);

            AchievementList = new Rectangle[1];
            AchievementList[0] = new Rectangle(750,60,50,50);

            // Fifteen candidate spots of 50 by 50; Check reads only the one at
            // CurrentGameInfo.TerroristLocationReference, so that value must stay within 0 to 14.
            Terrorist = new Rectangle[15];
            Terrorist[0] = new Rectangle(492,376,50,50);
            // Terrorist[1] (x 497 to 546, y 273 to 322) covers part of France (x 519 to 564, y 257
            // to 293); while the event runs, the terrorist test comes first and wins that overlap.
            Terrorist[1] = new Rectangle(497,273,50,50);
            Terrorist[2] = new Rectangle(573,177,50,50);
            Terrorist[3] = new Rectangle(973,173,50,50);
            Terrorist[4] = new Rectangle(1002,448,50,50);
            Terrorist[5] = new Rectangle(918,539,50,50);
            Terrorist[6] = new Rectangle(298,618,50,50);
            Terrorist[7] = new Rectangle(677,341,50,50);
            Terrorist[8] = new Rectangle(248,388,50,50);
            Terrorist[9] = new Rectangle(299,251,50,50);
            Terrorist[10] = new Rectangle(306,108,50,50);
            Terrorist[11] = new Rectangle(80,130,50,50);
            Terrorist[12] = new Rectangle(589,534,50,50);
            Terrorist[13] = new Rectangle(784,304,50,50);
            Terrorist[14] = new Rectangle(958,248,50,50);
        }

        /// <summary>
        /// Classifies one pointer position and stores the result in CurrentGameInfo.pointerLocation
        /// instead of returning it. Each block below tests one region and, on a hit, sets that
        /// value and WarHero; the following if (WarHero) break then leaves the do-while and skips
        /// all later blocks, so test order is priority order.
        /// </summary>
        public void Check(Vector2 pointer)
        {
            Rectangle pointerLocation = new Rectangle();
            // The 1x1 box at the truncated pointer position turns Intersects into a point test: a
            // pointer at (136.9, 244.5) becomes (136, 244), which lies inside USA[0].
            Rectangle compareLocation = new Rectangle((int)pointer.X, (int)pointer.Y, 1, 1);
            // The do-while body runs once, as i goes from 0 to 1; break statements use it to skip
            // the remaining tests.
            int i = 0;
            bool WarHero = false;

            do
            {
                // Tested only while the event flag is set, and before every button and country.
                if (CurrentGameInfo.TerroristEventGoing)
                {
                    // Runs once with j equal to the reference; the index comes straight from
                    // CurrentGameInfo, so a value outside 0 to 14 throws IndexOutOfRangeException
                    // here.
                    for (int j = CurrentGameInfo.TerroristLocationReference; j <= CurrentGameInfo.TerroristLocationReference; j++)
                    {
                        pointerLocation = Terrorist[CurrentGameInfo.TerroristLocationReference];
                        if (compareLocation.Intersects(pointerLocation))
                        {
                            CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.TerroristHunt;
                            WarHero = true;
                            break;
                        }
                    }
                }
                // A break inside a for only leaves that for; this check is what leaves the
                // do-while.
                if (WarHero)
                    break;

                // Single-box regions loop j from 0 to 0, one pass over element 0.
                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = AchievementList[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.AchievementList;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = Threat[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Threat;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = Schmooze[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Schmooze;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = PayOffDebt[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.PayOffDebt;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = BorrowMoney[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.BorrowMoney;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = SendTroops[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.SendTroops;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = SendAid[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.SendAid;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = SendFood[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.SendFood;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = AlaskaOil[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.AlaskaOil;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = UpgradeMilitary[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.UpgradeMilitary;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = Bomb[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Bomb;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = Invade[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Invade;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = AmericaBetter[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.AmericaBetter;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                // The trade buttons are tested from FoodSell back to OilBuy; their boxes do not
                // overlap, so this order does not affect the result.
                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = FoodSell[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.FoodSell;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = FoodBuy[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.FoodBuy;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = ProductSell[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.ProductSell;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = ProductBuy[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.ProductBuy;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = OilSell[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.OilSell;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = OilBuy[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.OilBuy;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                // OPEC and then Africa come after every button and before any single country, with
                // all three boxes of each tested (j <= 2).
                for (int j = 0; j <= 2; j++)
                {
                    pointerLocation = OPEC[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.OPEC;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                for (int j = 0; j <= 2; j++)
                {
                    pointerLocation = Africa[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Africa;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                // From here each region stores its own value before testing its boxes; on a miss
                // that provisional value is replaced by the next region's, and after Australia by
                // None, so only a hit survives.
                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.USA;
                for (int j = 0; j <= 5; j++)
                {
                    pointerLocation = USA[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.USA;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Canada;
                for (int j = 0; j <= 2; j++)
                {
                    pointerLocation = Canada[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Canada;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Mexico;
                for (int j = 0; j <= 1; j++)
                {
                    pointerLocation = Mexico[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Mexico;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.SouthAmerica;
                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = SouthAmerica[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.SouthAmerica;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.England;
                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = England[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.England;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.France;
                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = France[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.France;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Europe;
                for (int j = 0; j <= 2; j++)
                {
                    pointerLocation = Europe[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Europe;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Russia;
                for (int j = 0; j <= 5; j++)
                {
                    pointerLocation = Russia[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Russia;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Japan;
                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = Japan[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Japan;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.China;
                for (int j = 0; j <= 2; j++)
                {
                    pointerLocation = China[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.China;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.India;
                for (int j = 0; j <= 1; j++)
                {
                    pointerLocation = India[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.India;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.NorthKorea;
                for (int j = 0; j <= 0; j++)
                {
                    pointerLocation = NorthKorea[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.NorthKorea;
                        WarHero = true;
                        break;
                    }
                }
                if (WarHero)
                    break;

                // Australia is the last test, so no break follows it; control falls through to the
                // None check.
                CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Australia;
                for (int j = 0; j <= 2; j++)
                {
                    pointerLocation = Australia[j];
                    if (compareLocation.Intersects(pointerLocation))
                    {
                        CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.Australia;
                        WarHero = true;
                        break;
                    }
                }

                // WarHero is false here only when no test matched, because every earlier hit broke
                // out of the do-while; a hit on Australia keeps its value.
                if (!WarHero)
                    CurrentGameInfo.pointerLocation = CurrentGameInfo.PointerLocation.None;
                // Ends the single pass; the while condition i < 1 is then false.
                i++;
            }
            while (i < 1);
        }
    }
}
