/*
 * Plays America's own actions on the map through the shared Play harness and checks the static
 * CurrentGameInfo state after each step. Every test hands a local iterator to Play.Run, and the
 * script passes on whatever Play's helpers yield, so the game keeps running between steps. Before
 * pressing buttons, a script may write CurrentGameInfo or map fields directly to set up a case.
 * The map points and the Nation helper come from MapTests through the using static import, and
 * Spot names the pointer locations that PressAt is given.
 */
using System.Collections;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static SaveAmerica.Tests.MapTests;
using Spot = SaveAmerica.CurrentGameInfo.PointerLocation;

namespace SaveAmerica.Tests
{
    /// <summary>America's own jobs on the map: Alaska, upgrades, debt, pause and the trial.</summary>
    public class AmericaTests
    {
        [Fact]
        public void J13_AlaskaGivesOilOnlyWhenCanadaLikesAmerica()
        {
            // Script is static, so it reaches the game only through play and the static
            // CurrentGameInfo, which every test shares.
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                Country canada = Nation(play, "Canada");
                // With no liking at all, the drill must be refused.
                canada.LikeAmerica = 0;
                // The press waits until JohnAudioGo is set; the limit and the label name what is
                // awaited.
                foreach (object f in play.Playing(() => CurrentGameInfo.JohnAudioGo, 300, "the President's voice")) yield return f;
                foreach (object f in play.PressAt(Alaska, Spot.AlaskaOil)) yield return f;
                // A refused drill adds no oil and leaves JohnTalkTime at 1.2.
                Assert.Equal(0, CurrentGameInfo.Oil);
                Assert.Equal(1.2f, CurrentGameInfo.JohnTalkTime);
                canada.LikeAmerica = 25;
                // Raising Canada's liking to 25 lets the same press, with the pointer still on
                // Alaska, drill once for 2 oil.
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(2, CurrentGameInfo.Oil);
                Assert.Equal(1, CurrentGameInfo.TimesDrilledAlaska);
                // The second drill needs more liking than Canada has.
                foreach (object f in play.Playing(() => !Play.Field<bool>(play.Map, "DrillingAlaska"), 300, "the drill")) yield return f;
                // This press comes only once the private DrillingAlaska flag is false again, so it
                // counts as a second drill and is not ignored while the first still runs; oil
                // stays at 2.
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(2, CurrentGameInfo.Oil);
            }
        }

        [Fact]
        public void J14_UpgradeAmericaAndTheMilitary()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // The stock is chosen so that the Rank -2 upgrade is affordable and its cost can
                // be read off what remains.
                CurrentGameInfo.Oil = 20; CurrentGameInfo.Product = 30; CurrentGameInfo.Food = 40;
                foreach (object f in play.PressAt(AmericaBetter, Spot.AmericaBetter)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.UpgradeAmerica, CurrentGameInfo.WhichPopUpMenu);
                foreach (object f in play.Press(Buttons.A)) yield return f;
                // Rank -2 costs 2, 5 and 7 times 4.
                Assert.Equal(-1, CurrentGameInfo.Rank);
                // 20 − 8, 30 − 20 and 40 − 28 leave 12, 10 and 12, while the rank rises by one to
                // -1.
                Assert.Equal(new[] { 12, 10, 12 }, new[] { CurrentGameInfo.Oil, CurrentGameInfo.Product, CurrentGameInfo.Food });
                Assert.False(CurrentGameInfo.PopUpState);

                // 1600 covers the military upgrade, which costs 1500: it leaves 100 and takes
                // Military from 1 to 2.
                CurrentGameInfo.Money = 1600;
                foreach (object f in play.PressAt(MilitaryButton, Spot.UpgradeMilitary)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.UpgradeMilitary, CurrentGameInfo.WhichPopUpMenu);
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(2, CurrentGameInfo.Military);
                Assert.Equal(100, CurrentGameInfo.Money);
            }
        }

        [Fact]
        public void UpgradesAreRefusedWhenShortAndForgetItOrBCloses()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                foreach (object f in play.PressAt(AmericaBetter, Spot.AmericaBetter)) yield return f;
                // Nothing is set up, so the default stock cannot pay for the upgrade: A leaves the
                // pop-up open and the rank at -2.
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(-2, CurrentGameInfo.Rank);
                // DPadDown moves to Forget it, and A on it closes the pop-up.
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);

                foreach (object f in play.PressAt(MilitaryButton, Spot.UpgradeMilitary)) yield return f;
                // The military upgrade is refused in the same way; B closes it this time.
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(1, CurrentGameInfo.Military);
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);

                // Past rank 1 only the boots upgrade America, even while the President talks.
                CurrentGameInfo.Rank = 1;
                // Waits until the map's private updates count passes 400 with no pop-up open, so
                // the first hint has come and gone before the upgrade press.
                foreach (object f in play.Playing(() => Play.Field<int>(play.Map, "updates") > 400 && !CurrentGameInfo.PopUpState, 600, "the first hint")) yield return f;
                foreach (object f in play.PointAt(AmericaBetter)) yield return f;
                // Zeroing UpdatesSinceJohnSpoke makes the press fall while the President talks; A
                // must neither start his voice nor open a pop-up.
                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.False(CurrentGameInfo.JohnAudioGo);
                Assert.False(CurrentGameInfo.PopUpState);
            }
        }

        [Fact]
        public void J15_BorrowAndPayOffDebt()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // The debt is read only after reaching the map, so the check covers just the
                // change this test makes.
                double debt = CurrentGameInfo.NationalDebt;
                foreach (object f in play.PressAt(Borrow, Spot.BorrowMoney)) yield return f;
                Assert.Equal(200, CurrentGameInfo.Money);
                // Borrowing raises the debt by the interest on 50 billion: with an InterestRate of
                // 4, by 2e9. The check allows 1e6 for rounding.
                Assert.Equal(debt + 50e9 * CurrentGameInfo.InterestRate / 100, CurrentGameInfo.NationalDebt, 1e6);
                debt = CurrentGameInfo.NationalDebt;
                foreach (object f in play.PressAt(PayOff, Spot.PayOffDebt)) yield return f;
                Assert.Equal(0, CurrentGameInfo.Money);
                // Paying off spends all 200 of Money and takes 200 billion off the debt, one
                // billion for each unit of Money.
                Assert.Equal(debt - 200e9, CurrentGameInfo.NationalDebt, 1e6);
            }
        }

        [Fact]
        public void BorrowingStopsAfterThreeUntilTheWindowFreesOne()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // Four borrows in a row: the fourth is refused, so Money stops at 300.
                for (int i = 0; i < 4; i++)
                    foreach (object f in play.PressAt(Borrow, Spot.BorrowMoney)) yield return f;
                Assert.Equal(300, CurrentGameInfo.Money);
                // The borrowing window counter is moved to just short of freeing a borrow, so 15
                // frames are enough to reach that point.
                play.Map.UpdatesBorrowingCounter = 8990;
                foreach (object f in Play.Frames(15)) yield return f;
                // One of the three recent borrows has aged out of the window.
                Assert.Equal(2, CurrentGameInfo.TimesBorrowedRecently);
                // A, with the pointer still on the borrow button, borrows again: 300 + 50 = 350.
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(350, CurrentGameInfo.Money);
            }
        }

        [Fact]
        public void J20_PauseResumesOrExitsToTheMenu()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                foreach (object f in play.Press(Buttons.Start)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.Pause, CurrentGameInfo.WhichPopUpMenu);
                // The day counter is compared across ten frames, and it must not advance while the
                // game is paused.
                int day = play.Map.UpdatesSinceLastDay;
                foreach (object f in Play.Frames(10)) yield return f;
                Assert.Equal(day, play.Map.UpdatesSinceLastDay);
                // A resumes the game; B on a second pause closes it as well.
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                foreach (object f in play.Press(Buttons.Start)) yield return f;
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                // Money is changed so that reading 150 after leaving shows the game state was
                // reset rather than kept.
                CurrentGameInfo.Money = 999;
                foreach (object f in play.Press(Buttons.Start)) yield return f;
                // DPadDown picks the option below resume, and A on it exits to the menu.
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 60, "the menu")) yield return f;
                Assert.Equal(150, CurrentGameInfo.Money);
            }
        }

        [Fact]
        public void J23_TrialYShowsThatNobodyMayPurchase()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // The map reached by the harness is in trial mode, which the Y press depends on.
                Assert.True(CurrentGameInfo.Trial);
                foreach (object f in play.Press(Buttons.Y)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(CurrentGameInfo.PopUpMenu.NoPurchase, CurrentGameInfo.WhichPopUpMenu);
                foreach (object f in Play.Frames(30)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                // Dismissing the pop-up buys nothing, so the game is still a trial.
                Assert.True(CurrentGameInfo.Trial);
                // The first spoken prompt comes 90 seconds into the map.
                play.Map.SecondsSinceGameStarted = 90;
                // Within a limit of 300, the first prompt must have played, and the second must
                // not have played yet.
                foreach (object f in play.Playing(() => Play.Field<bool>(play.Map, "PlayedTrialAudio1"), 300, "the first prompt")) yield return f;
                Assert.False(Play.Field<bool>(play.Map, "PlayedTrialAudio2"));
            }
        }

        [Fact]
        public void YOnTheTitleShowsNoPurchasePopUp()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                // Waits, with a limit of 1200, for the title to reach the menu state before
                // pressing Y.
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 1200, "the title")) yield return f;
                foreach (object f in play.Press(Buttons.Y)) yield return f;
                // Y there opens no pop-up.
                Assert.False(CurrentGameInfo.PopUpState);
            }
        }
    }
}
