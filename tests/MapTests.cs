/*
 * Plays the world map's actions through the Play harness: it points at and presses the map's hot
 * spots with the pad, then checks the static CurrentGameInfo state, the map's private fields and
 * its countries. Most tests follow one pattern: reach the map, set resources directly on
 * CurrentGameInfo, choose an action, choose a country, then check money, goods and pop-up state.
 * One test builds a Country on its own and calls Update. The public points and the Nation and
 * PopUp helpers are shared with AmericaTests, and between steps each script yields what Play's
 * helpers yield, so the game keeps updating while it waits.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;
using Spot = SaveAmerica.CurrentGameInfo.PointerLocation;

namespace SaveAmerica.Tests
{
    /// <summary>The world map's jobs, played with the pointer and the pad.</summary>
    public class MapTests
    {
        // Points inside the map's hot spots (HotSpots.cs).
        public static readonly Vector2 Canada = new Vector2(279, 180), Mexico = new Vector2(177, 363),
            USA = new Vector2(233, 279), Bomb = new Vector2(1103, 117), Invade = new Vector2(1103, 208),
            OilBuy = new Vector2(199, 469), FoodSell = new Vector2(199, 641), Alaska = new Vector2(190, 148),
            Borrow = new Vector2(316, 69), PayOff = new Vector2(379, 69), AmericaBetter = new Vector2(120, 223),
            MilitaryButton = new Vector2(1193, 158), Achievements = new Vector2(775, 85);

        /// <summary>
        /// Reads a Country from play.Map by the name of its private field, such as "Canada";
        /// AmericaTests uses this too.
        /// </summary>
        public static Country Nation(Play play, string field) => Play.Field<Country>(play.Map, field);

        /// <summary>
        /// Reads a field of the pop-up object that play.PopUps holds, typed by the caller.
        /// </summary>
        public static T PopUp<T>(Play play, string field) => Play.Field<T>(play.PopUps, field);

        [Fact]
        public void PricesFollowLikeAndFearAndOnlySchmoozingLetsACountryPayMoreThanItAsks()
        {
            // CurrentGameInfo is static and shared by every test, so it is reset before this test,
            // which runs no game.
            CurrentGameInfo.ResetGame();
            Country country = new Country(0, 0, 3, 1, 1, 1, 1, "Testland", Vector2.Zero);
            // Liking America raises what the country pays, up to what it asks.
            country.LikeAmerica = 90;
            // An Update follows each change, because the asserted prices only move after one.
            country.Update();
            Assert.Equal(country.SellOil, country.BuyOil);
            // Only with schmoozed set may the price the country pays pass the price it asks.
            country.schmoozed = true;
            country.Update();
            Assert.True(country.BuyOil > country.SellOil);
            // Fearing America lowers what it asks.
            int asks = country.SellOil;
            country.FearAmerica = 60;
            country.Update();
            Assert.True(country.SellOil < asks);
        }

        [Fact]
        public void J7_PointerMovesAndOpensCountryAndAmericaStats()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // PressAt is given the point and the spot it should select; pressing on Canada
                // opens its stats pop-up.
                foreach (object f in play.PressAt(Canada, Spot.Canada)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(CurrentGameInfo.PopUpMenu.CountryStats, CurrentGameInfo.WhichPopUpMenu);
                Assert.Equal("Canada", CurrentGameInfo.country.Name);
                // The stats pop-up is reached through its private countryStats field, and
                // lookAtStats tells which of its two pages is showing; DPadRight must flip it.
                object stats = PopUp<object>(play, "countryStats");
                bool page = Play.Field<bool>(stats, "lookAtStats");
                foreach (object f in play.Press(Buttons.DPadRight)) yield return f;
                Assert.NotEqual(page, Play.Field<bool>(stats, "lookAtStats"));
                // B closes either stats pop-up.
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                foreach (object f in play.PressAt(USA, Spot.USA)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(CurrentGameInfo.PopUpMenu.AmericaStats, CurrentGameInfo.WhichPopUpMenu);
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
            }
        }

        [Fact]
        public void LeftTriggerBoostsThePointerOnlyWithTheJetpack()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // The pointer is fetched once, and its Location is then read frame by frame.
                Pointer pointer = Play.Field<Pointer>(play.Map, "pointer");
                // The stick is held full right with the left trigger down.
                play.Pad.LeftStick = new Vector2(1, 0);
                play.Pad.LeftTrigger = 1;
                // Waits until the input the game reads shows both, so the next frame is measured
                // with them applied.
                foreach (object f in Play.Until(() => Game1.Input[0].CurrentGamePadState.IsButtonDown(Buttons.LeftTrigger) && Game1.Input[0].CurrentGamePadState.ThumbSticks.Left.X == 1, 30, "the stick")) yield return f;
                float x = pointer.Location.X;
                // One yield is one update: without the jetpack the trigger gives no boost and the
                // pointer moves 5, compared to one decimal place.
                yield return null;
                Assert.Equal(5, pointer.Location.X - x, 1);
                // With JetEnabled set, the same single frame moves the pointer 12.
                CurrentGameInfo.JetEnabled = true;
                x = pointer.Location.X;
                yield return null;
                Assert.Equal(12, pointer.Location.X - x, 1);
            }
        }

        [Fact]
        public void J8_BuyOilFromCanada()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // Choosing the oil-buy action and then a country opens the Buy pop-up for that
                // country.
                foreach (object f in play.PressAt(OilBuy, Spot.OilBuy)) yield return f;
                Assert.Equal(Spot.OilBuy, CurrentGameInfo.CurrentSelection);
                foreach (object f in play.PressAt(Canada, Spot.Canada)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.Buy, CurrentGameInfo.WhichPopUpMenu);
                // After the left trigger press the amount is one unit, as the oil total below
                // shows.
                foreach (object f in play.Press(Buttons.LeftTrigger)) yield return f;
                // The expected money is worked out before A, at Canada's asking price for one
                // unit.
                double money = CurrentGameInfo.Money - Nation(play, "Canada").SellOil;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                Assert.Equal(1, CurrentGameInfo.Oil);
                Assert.Equal(money, CurrentGameInfo.Money);
            }
        }

        [Fact]
        public void BuyingMoreThanTheMoneyPaysForBuysNothing()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // One unit of Money cannot pay for oil, so the sale is refused and both oil and
                // money stay as they were.
                CurrentGameInfo.Money = 1;
                foreach (object f in play.PressAt(OilBuy, Spot.OilBuy)) yield return f;
                foreach (object f in play.PressAt(Canada, Spot.Canada)) yield return f;
                foreach (object f in play.Press(Buttons.LeftTrigger)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(0, CurrentGameInfo.Oil);
                Assert.Equal(1, CurrentGameInfo.Money);
            }
        }

        [Fact]
        public void BCancelsABuyAndXThreatensTheSeller()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                foreach (object f in play.PressAt(OilBuy, Spot.OilBuy)) yield return f;
                foreach (object f in play.PressAt(Mexico, Spot.Mexico)) yield return f;
                // X is pressed twice, 20 frames apart, yet the threat against Mexico is counted
                // once.
                foreach (object f in play.Press(Buttons.X)) yield return f;
                foreach (object f in Play.Frames(20)) yield return f;
                foreach (object f in play.Press(Buttons.X)) yield return f;
                Assert.Equal(0, CurrentGameInfo.ThreatCoolDown);
                Assert.Equal(1, CurrentGameInfo.ThreatSchmoozeMexico);
                // After 120 frames, B must close the Buy pop-up and clear the selection without
                // buying anything.
                foreach (object f in Play.Frames(120)) yield return f;
                double money = CurrentGameInfo.Money;
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                Assert.Equal(Spot.None, CurrentGameInfo.CurrentSelection);
                Assert.Equal(money, CurrentGameInfo.Money);
                Assert.Equal(0, CurrentGameInfo.Oil);
            }
        }

        [Fact]
        public void J9_SellFoodToCanadaFromTheRadialMenu()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // Five food, so that three can be sold.
                CurrentGameInfo.Food = 5;
                foreach (object f in play.PointAt(Canada)) yield return f;
                // RT opens the wheel; the stick up and to the right picks Sell Food.
                play.Pad.RightTrigger = 1;
                play.Pad.LeftStick = new Vector2(1, 0.5f);
                // Waits until the wheel is out and the stick reading has reached the game before A
                // picks an entry.
                foreach (object f in Play.Until(() => play.Map.RadMenu.IsOut && Game1.Input[0].CurrentGamePadState.ThumbSticks.Left.X > 0.5f, 30, "the wheel")) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                // Releasing the stick and the trigger lets the wheel close, and the pick must
                // survive that as the current selection.
                play.Pad.LeftStick = Vector2.Zero;
                play.Pad.RightTrigger = 0;
                foreach (object f in Play.Until(() => !play.Map.RadMenu.IsOut, 30, "the wheel to close")) yield return f;
                Assert.Equal(Spot.FoodSell, CurrentGameInfo.CurrentSelection);
                foreach (object f in play.PressAt(Canada, Spot.Canada)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.Sell, CurrentGameInfo.WhichPopUpMenu);
                // Two right trigger presses raise the amount to three: 5 − 3 leaves 2 food, and
                // Money grows by 3 × Canada's BuyFood, taken before the sale.
                foreach (object f in play.Press(Buttons.RightTrigger)) yield return f;
                foreach (object f in play.Press(Buttons.RightTrigger)) yield return f;
                double money = CurrentGameInfo.Money + 3 * Nation(play, "Canada").BuyFood;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(2, CurrentGameInfo.Food);
                Assert.Equal(money, CurrentGameInfo.Money);
            }
        }

        [Fact]
        public void XSchmoozesTheBuyer()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // Choosing food-sell and then Mexico opens the Sell pop-up, where X schmoozes the
                // buyer.
                foreach (object f in play.PressAt(FoodSell, Spot.FoodSell)) yield return f;
                foreach (object f in play.PressAt(Mexico, Spot.Mexico)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.Sell, CurrentGameInfo.WhichPopUpMenu);
                // Two X presses 20 frames apart schmooze Mexico once, and its cooldown reads 0
                // afterwards.
                foreach (object f in play.Press(Buttons.X)) yield return f;
                foreach (object f in Play.Frames(20)) yield return f;
                foreach (object f in play.Press(Buttons.X)) yield return f;
                Assert.True(Nation(play, "Mexico").schmoozed);
                Assert.Equal(0, CurrentGameInfo.SchmoozeCoolDown);
                Assert.Equal(1, CurrentGameInfo.ThreatSchmoozeMexico);
                // X again while the result shows does not schmooze twice.
                foreach (object f in Play.Frames(20)) yield return f;
                foreach (object f in play.Press(Buttons.X)) yield return f;
                Assert.Equal(1, CurrentGameInfo.ThreatSchmoozeMexico);
            }
        }

        [Fact]
        public void J10_BombCanada()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                Country canada = Nation(play, "Canada");
                // Canada's base fear is noted so the hit can be shown to raise it by exactly 1.
                float fear = canada.FearAmericaBase;
                foreach (object f in play.PressAt(Bomb, Spot.Bomb)) yield return f;
                foreach (object f in play.PressAt(Canada, Spot.Canada)) yield return f;
                // The bomb is paid for at launch: Money is already down to 125 while the missile
                // is still in flight.
                Assert.Equal(125, CurrentGameInfo.Money);
                // The missile list is fetched once, and its Count is watched while the game
                // removes the missile.
                List<Missile> missiles = Play.Field<List<Missile>>(play.Map, "missiles");
                Assert.Single(missiles);
                // Waits, with a limit of 1200, for the landing, which must raise world anger.
                foreach (object f in play.Playing(() => missiles.Count == 0, 1200, "the missile to land")) yield return f;
                Assert.True(CurrentGameInfo.TotalWorldAnger > 0);
                Assert.Equal(fear + 1, canada.FearAmericaBase);

                // The way to Mexico turns through due west: the missile turns the short way, and
                // shrinks into its target in the last 0.05 s a frame before it gets there.
                foreach (object f in play.PressAt(Bomb, Spot.Bomb)) yield return f;
                foreach (object f in play.PressAt(Mexico, Spot.Mexico)) yield return f;
                Missile missile = Assert.Single(missiles);
                // east keeps the largest cosine of the heading seen and starts below any real
                // value; shrinkingAt stays -1 until the end animation starts, then holds the
                // distance left at that first frame.
                double east = -1, shrinkingAt = -1;
                bool Flying()
                {
                    east = System.Math.Max(east, System.Math.Cos(missile.Rotation));
                    if (shrinkingAt < 0 && missile.player.Animation == missile.endAnimation)
                        shrinkingAt = Vector2.Distance(missile.Location, missile.FinalWaypoint);
                    return missiles.Count > 0;
                }
                // Playing calls Flying as its condition, so each check also samples the missile.
                foreach (object f in play.Playing(() => !Flying(), 1200, "the second missile")) yield return f;
                // A cosine of 0.9 or more would mean the heading passed close to due east, the
                // long way round.
                Assert.True(east < 0.9, "turned the long way");
                // The shrink plays FrameCount frames at 0.05 s each, at 60 updates a second and
                // Speed per update, plus one update of slack. With 4 frames and Speed 2 the bound
                // is 0.05 × 4 × 60 × 2 + 2 = 26. A shrink that was never seen leaves -1 and fails
                // the lower bound.
                Assert.InRange(shrinkingAt, 0, 0.05 * missile.endAnimation.FrameCount * missile.Speed * 60 + missile.Speed);
            }
        }

        [Fact]
        public void J11_InvadeMexico()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // 600 pays for an invasion: 500 goes at launch, leaving 100, and one chopper
                // flies.
                CurrentGameInfo.Money = 600;
                foreach (object f in play.PressAt(Invade, Spot.Invade)) yield return f;
                foreach (object f in play.PressAt(Mexico, Spot.Mexico)) yield return f;
                Assert.Equal(100, CurrentGameInfo.Money);
                List<InvasionChopper> choppers = Play.Field<List<InvasionChopper>>(play.Map, "choppers");
                Assert.Single(choppers);
                // Goods are summed before the chopper returns, and the return must bring more back
                // and anger the world.
                int goods = CurrentGameInfo.Oil + CurrentGameInfo.Food + CurrentGameInfo.Product;
                foreach (object f in play.Playing(() => choppers.Count == 0, 3000, "the chopper to come back")) yield return f;
                Assert.True(CurrentGameInfo.Oil + CurrentGameInfo.Food + CurrentGameInfo.Product > goods);
                Assert.True(CurrentGameInfo.TotalWorldAnger > 0);
            }
        }

        [Fact]
        public void J12_SendFoodToMexico()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                CurrentGameInfo.Food = 5;
                // Anger starts at 50 so that the drop can be shown to lower it.
                CurrentGameInfo.TotalWorldAnger = 50;
                Country mexico = Nation(play, "Mexico");
                float like = mexico.LikeAmericaBase;
                foreach (object f in play.PointAt(Mexico)) yield return f;
                // With the pointer on Mexico, DPadLeft selects sending food, and A sends
                // SendHelpAmt of it at once in one plane.
                foreach (object f in play.Press(Buttons.DPadLeft)) yield return f;
                Assert.Equal(Spot.SendFood, CurrentGameInfo.CurrentSelection);
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(5 - CurrentGameInfo.SendHelpAmt, CurrentGameInfo.Food);
                List<Plane> planes = Play.Field<List<Plane>>(play.Map, "planes");
                List<Parachute> parachutes = Play.Field<List<Parachute>>(play.Map, "parachutes");
                Assert.Single(planes);
                // The drop is awaited in two stages: first a parachute must appear, then every
                // parachute must land. Only after that are the changes to anger and to Mexico's
                // base liking checked.
                foreach (object f in play.Playing(() => parachutes.Count > 0, 3000, "the drop")) yield return f;
                foreach (object f in play.Playing(() => parachutes.Count == 0, 3000, "the landing")) yield return f;
                Assert.True(CurrentGameInfo.TotalWorldAnger < 50);
                Assert.True(mexico.LikeAmericaBase > like);
            }
        }

        [Fact]
        public void SendingWithoutTheGoodsSendsNothing()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // One oil is too little to send: A after DPadRight leaves it, launches no plane
                // and clears the selection.
                CurrentGameInfo.Oil = 1;
                foreach (object f in play.PointAt(Mexico)) yield return f;
                foreach (object f in play.Press(Buttons.DPadRight)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(1, CurrentGameInfo.Oil);
                Assert.Empty(Play.Field<List<Plane>>(play.Map, "planes"));
                Assert.Equal(Spot.None, CurrentGameInfo.CurrentSelection);
            }
        }
    }
}
