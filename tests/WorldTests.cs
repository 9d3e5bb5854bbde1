/*
 * Plays the game on the map and checks what happens over time and on input. It covers world needs
 * and price events, the terrorist hunt, gear unlocking and toggling, and hints. It also covers the
 * World War 3 and debt-paid endings, song order and saving. Each fact builds an iterator script
 * for Play.Run and reaches the map through play.ToMap or MenuTests.ToMainMenu. It then pushes the
 * game toward an event by writing private counters with Set or static CurrentGameInfo fields
 * directly. Trial mode, the SAVEAMERICA_SAVE_ROOT variable and saved gear outlive a run, so the
 * facts that change them put them back in finally blocks.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static SaveAmerica.Tests.MapTests;
using Spot = SaveAmerica.CurrentGameInfo.PointerLocation;

namespace SaveAmerica.Tests
{
    /// <summary>What the world does on its own, the hunt, gear, hints, the two endings and saving.</summary>
    public class WorldTests
    {
        /// <summary>
        /// Writes any instance field by name, public or not, through reflection; the boxed value
        /// must suit the field's type for SetValue to accept it.
        /// </summary>
        private static void Set(object owner, string field, object value) =>
            owner.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).SetValue(owner, value);

        /// <summary>
        /// Sums the hunger, first-aid and security multipliers over the fourteen countries named
        /// below, giving one number whose change shows a world need has struck.
        /// </summary>
        private static double Needs(Play play)
        {
            double sum = 0;
            foreach (string name in new[] { "Canada", "Mexico", "SouthAmerica", "Euro", "England", "France", "Opec", "Africa", "Russia", "China", "India", "NorthKorea", "Australia", "Japan" })
            {
                Country c = Nation(play, name);
                sum += c.HungerMultiplier + c.FirstAidMultiplier + c.SecurityNeedMultiplier;
            }
            return sum;
        }

        [Fact]
        public void J16_TheWorldMovesOnItsOwn()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                GameMapHandler map = play.Map;
                double needs = Needs(play);
                int day = CurrentGameInfo.Day;
                // The game runs until a world need event is going. By then the summed needs must
                // be up by exactly 1.5, to six decimal places, and at least two days must have
                // passed.
                foreach (object f in play.Playing(() => map.EventGoing, 500, "a world need")) yield return f;
                Assert.Equal(needs + 1.5, Needs(play), 6);
                Assert.True(CurrentGameInfo.Day >= day + 2);

                // A price event changes a rate and queues its news clip behind the intro.
                Queue<string> movies = Play.Field<Queue<string>>(map, "moviesToPlay");
                // 110, 40 and 20 are the oil, product and food rates this check starts from. The
                // loop keeps forcing goods events until any one of them moves, and fails after 30
                // tries.
                for (int i = 0; CurrentGameInfo.OilRate == 110 && CurrentGameInfo.ProductRate == 40 && CurrentGameInfo.FoodRate == 20; i++)
                {
                    Assert.True(i < 30, "no price event");
                    // Catching the counter up to its due value makes the next update fire a goods
                    // event.
                    Set(map, "UpdatesSinceLastGoodsEvent", Play.Field<int>(map, "UpdatesUntilNextGoodsEvent"));
                    int frames = 0;
                    // frames++ > 0 is false on its first check and true on every later one, so
                    // Playing lets the game go on past that first check.
                    foreach (object f in play.Playing(() => frames++ > 0, 60, "an update")) yield return f;
                }
                Assert.True(Game1.moviePlayer.IsPlaying);
                // Exactly one name is queued while a movie plays. Once it is dequeued a movie is
                // still playing, so the price clip was handed on rather than dropped.
                Assert.Single(movies);
                foreach (object f in play.Playing(() => movies.Count == 0, 600, "the price clip")) yield return f;
                Assert.True(Game1.moviePlayer.IsPlaying);

                // World anger of 140 must raise the alarm's opacity above 0.1 and set
                // AlarmSounding.
                CurrentGameInfo.TotalWorldAnger = 140;
                foreach (object f in play.Playing(() => Play.Field<float>(map, "AlarmOpacity") > 0.1f, 120, "the anger alarm")) yield return f;
                Assert.True(Play.Field<bool>(map, "AlarmSounding"));
            }
        }

        [Fact]
        public void J17_TerroristHunt()
        {
            // In the trial, Y is the purchase button even in the hunt; the sword is played in the
            // full version.
            Guide.IsTrialMode = false;
            try
            {
                Play.Run(Script);
            }
            finally
            {
                // Trial mode is put back even when the run fails, since
                // TheTrialNeitherSavesNorLoads relies on it being on.
                Guide.IsTrialMode = true;
            }

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // All three weapon flags are turned on so that B, X and Y each have something to
                // use.
                CurrentGameInfo.PistolEnabled = CurrentGameInfo.WeaponsEnabled = CurrentGameInfo.SwordEnabled = true;
                // A count of 5000 since the last terrorist forces the terrorist event within 5
                // steps.
                Set(play.Map, "UpdatesSinceLastTerrorist", 5000);
                foreach (object f in play.Playing(() => CurrentGameInfo.TerroristEventGoing, 5, "the terrorists")) yield return f;
                // The marker nearest the pointer's start.
                CurrentGameInfo.TerroristLocationReference = 12;
                // With marker 12 chosen, pressing at 614, 559 under the TerroristHunt pointer
                // location opens the hunt pop-up, which stays idle until A starts it.
                foreach (object f in play.PressAt(new Vector2(614, 559), Spot.TerroristHunt)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.TerroristHunt, CurrentGameInfo.WhichPopUpMenu);
                TerroristHunt hunt = PopUp<TerroristHunt>(play, "terroristHunt");
                Assert.False(hunt.GameInProgress);
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.True(hunt.GameInProgress);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);

                HuntChopper chopper = Play.Field<HuntChopper>(hunt, "chopper");
                List<bullet> bullets = Play.Field<List<bullet>>(hunt, "bullets");
                // The pistol is ready half a second after the chopper is.
                foreach (object f in Play.Frames(70)) yield return f;
                // The right stick aims right and a little down, since XNA reads positive Y as up.
                // B must then add a player bullet.
                play.Pad.RightStick = new Vector2(1, -0.3f);
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.Contains(bullets, b => b.isPlayer);
                foreach (object f in play.Press(Buttons.X)) yield return f;
                // X spends bomb charge, leaving it below its maximum.
                Assert.True(chopper.BombCharge < chopper.BombMaxCharge);
                // Filling sword energy to 200 lets Y's use show up as a drop below 150 twelve
                // yields later.
                chopper.SwordEnergy = 200;
                foreach (object f in play.Press(Buttons.Y)) yield return f;
                foreach (object f in Play.Frames(12)) yield return f;
                Assert.True(chopper.SwordEnergy < 150);
                // Holding A with the left stick pushed right must raise MiniGunHeat above 0 within
                // 30 yields.
                play.Pad.Held.Add(Buttons.A);
                play.Pad.LeftStick = new Vector2(0.6f, 0);
                foreach (object f in Play.Frames(30)) yield return f;
                Assert.True(chopper.MiniGunHeat > 0);
                // Soldiers, trucks and the plane come on while the chopper fights.
                foreach (object f in Play.Frames(1200)) yield return f;
                // A score of 300 brings the boss tank, and the boss guy jumps out of its wreck.
                BossTank tank = Play.Field<BossTank>(hunt, "bossTank");
                BossGuy boss = Play.Field<BossGuy>(hunt, "bossGuy");
                // The boss tank must engage within 1200 yields of the kill count reaching 300.
                Set(hunt, "GuysKilled", 300);
                foreach (object f in Play.Until(() => tank.Engaged, 1200, "the boss tank")) yield return f;
                // The chopper is kept alive through the boss fight.
                for (int i = 0; i < 600; i++, chopper.Health = chopper.MaxHealth) yield return null;
                // Zero hit points destroys the tank, which must release the boss guy within 300
                // yields.
                tank.HitPoints = 0;
                foreach (object f in Play.Until(() => boss.Engaged, 300, "the boss guy")) yield return f;
                for (int i = 0; i < 600; i++, chopper.Health = chopper.MaxHealth) yield return null;
                play.Pad.Held.Remove(Buttons.A);
                play.Pad.LeftStick = Vector2.Zero;
                // The boss's death ends the hunt: gameover must follow within 1200 yields, with
                // the chopper marked as the winner.
                boss.HitPoints = 0;
                foreach (object f in Play.Until(() => hunt.gameover, 1200, "the results")) yield return f;
                Assert.True(chopper.GameWon);
                // Kills are weighted 1, 2, 3 and 100. For example, 300 guys, 2 trucks, 1 plane and
                // 1 boss pay 300 + 4 + 3 + 100 = 407.
                int payout = Play.Field<int>(hunt, "GuysKilled") + 2 * Play.Field<int>(hunt, "TrucksKilled") + 3 * Play.Field<int>(hunt, "PlanesKilled") + 100 * Play.Field<int>(hunt, "BossKilled");
                // Money is read before the results are dismissed; A after 60 yields must add
                // exactly the payout.
                double money = CurrentGameInfo.Money;
                foreach (object f in Play.Frames(60)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.Equal(money + payout, CurrentGameInfo.Money);
                Assert.True(CurrentGameInfo.BossKilled);
                // Killing the boss is the goal for the aviators.
                Assert.Equal(CurrentGameInfo.PopUpMenu.UnlockedGear, CurrentGameInfo.WhichPopUpMenu);
                Assert.True(CurrentGameInfo.GlassesUnlocked);

                // The next hunt has a whole tank and a boss whose death counts again.
                foreach (object f in play.Playing(() => !CurrentGameInfo.PopUpState, 300, "the gear to close"))
                    foreach (object g in play.Press(Buttons.A)) yield return g;
                // Only the A presses are yielded in the loop above, so A is pressed again and
                // again until the gear pop-up closes. Then 20000 forces the second terrorist event
                // within 5 steps.
                Set(play.Map, "UpdatesSinceLastTerrorist", 20000);
                foreach (object f in play.Playing(() => CurrentGameInfo.TerroristEventGoing, 5, "the terrorists")) yield return f;
                CurrentGameInfo.TerroristLocationReference = 12;
                yield return null;
                foreach (object f in play.PressAt(new Vector2(614, 559), Spot.TerroristHunt)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.True(hunt.GameInProgress);
                // A looping Tank animation shows the tank was rebuilt whole for this hunt.
                Assert.True(Play.Field<Animation>(tank, "Tank").IsLooping);
                boss.HitPoints = 0;
                foreach (object f in Play.Frames(2)) yield return f;
                // BossKilled reading 1 rather than 2 shows the count began again with this hunt
                // and the new boss's death was counted.
                Assert.Equal(1, Play.Field<int>(hunt, "BossKilled"));
            }
        }

        [Fact]
        public void DPadDownStartsTheHuntOnlyWithTheNavigationGear()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                Set(play.Map, "UpdatesSinceLastTerrorist", 5000);
                foreach (object f in play.Playing(() => CurrentGameInfo.TerroristEventGoing, 5, "the terrorists")) yield return f;
                // Without the navigation gear DPadDown opens nothing, even with terrorists out.
                // With NavEnabled set, the same press opens the hunt pop-up directly.
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                CurrentGameInfo.NavEnabled = true;
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(CurrentGameInfo.PopUpMenu.TerroristHunt, CurrentGameInfo.WhichPopUpMenu);
            }
        }

        [Fact]
        public void J18_AGoalUnlocksGearThatTheListTurnsOffAndOn()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // ThreatSchmoozeMexico at 10 meets the smart phone's goal. The phone unlocks and
                // turns on within two yields and halves DealCoolDownSpeed from 150 to 75.
                CurrentGameInfo.ThreatSchmoozeMexico = 10;
                foreach (object f in Play.Frames(2)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.UnlockedGear, CurrentGameInfo.WhichPopUpMenu);
                Assert.Equal("Smart Phone", CurrentGameInfo.JustUnlockedGear);
                Assert.True(CurrentGameInfo.PhoneEnabled);
                Assert.Equal(75, CurrentGameInfo.DealCoolDownSpeed);
                foreach (object f in Play.Frames(30)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);

                foreach (object f in play.PressAt(Achievements, Spot.AchievementList)) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.AchievementList, CurrentGameInfo.WhichPopUpMenu);
                // DPadRight then A turns the phone off. DPadDown moves to an item that is still
                // locked, and A there leaves WeaponsEnabled off.
                foreach (object f in play.Press(Buttons.DPadRight)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                // A locked item does not turn on.
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                Assert.False(CurrentGameInfo.PhoneEnabled);
                Assert.False(CurrentGameInfo.WeaponsEnabled);
                foreach (object f in Play.Frames(2)) yield return f;
                // DealCoolDownSpeed goes back to 150 a couple of yields after the phone is turned
                // off.
                Assert.Equal(150, CurrentGameInfo.DealCoolDownSpeed);
            }
        }

        [Fact]
        public void J19_HintsShowAndXTurnsThemOff()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // The first hint opens by itself within 500 yields of the map; A closes it and
                // HintsCounter counts it.
                foreach (object f in Play.Until(() => CurrentGameInfo.PopUpState, 500, "the first hint")) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.Hints, CurrentGameInfo.WhichPopUpMenu);
                foreach (object f in Play.Frames(30)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                Assert.Equal(1, CurrentGameInfo.HintsCounter);
                // Jumping the private update counter to 7990 brings the next hint inside a 20-step
                // wait; X closes it and turns hints off.
                Set(play.Map, "updates", 7990);
                foreach (object f in Play.Until(() => CurrentGameInfo.PopUpState, 20, "the next hint")) yield return f;
                foreach (object f in Play.Frames(30)) yield return f;
                foreach (object f in play.Press(Buttons.X)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                Assert.False(CurrentGameInfo.HintsEnabled);
                // 15990 would bring the following hint the same way, so no pop-up within 20 yields
                // shows that X's setting holds.
                Set(play.Map, "updates", 15990);
                foreach (object f in Play.Frames(20)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
            }
        }

        [Fact]
        public void J21_WorldWar3EndsTheGame()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // Anger of 135 in both totals must start World War 3 within two yields. Money is
                // set to 999 so that its reset can be seen.
                CurrentGameInfo.TotalWorldAnger = 135;
                CurrentGameInfo.CurrentWorldAnger = 135;
                CurrentGameInfo.Money = 999;
                foreach (object f in Play.Frames(2)) yield return f;
                Assert.True(CurrentGameInfo.worldwar);
                foreach (object f in Play.Until(() => CurrentGameInfo.PopUpState, 600, "the game over screen")) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.WorldWar3, CurrentGameInfo.WhichPopUpMenu);
                // Missile explosions must already be on the map when the pop-up shows, and music
                // must be playing 60 yields later.
                Assert.NotEmpty(Play.Field<List<MissileExplosion>>(play.Map, "explosions"));
                foreach (object f in Play.Frames(60)) yield return f;
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                foreach (object f in play.Press(Buttons.A)) yield return f;
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 60, "the menu")) yield return f;
                Assert.False(CurrentGameInfo.worldwar);
                // 150 rather than the 999 set above shows the return to the menu reset the money.
                Assert.Equal(150, CurrentGameInfo.Money);
            }
        }

        [Fact]
        public void TheYear2020StartsWorldWar3()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // The last day of 2019, with the day counter at 119, makes the next updates roll
                // the year over to 2020. Reaching that year alone must start the war.
                CurrentGameInfo.Year = 2019;
                CurrentGameInfo.Day = 365;
                play.Map.UpdatesSinceLastDay = 119;
                foreach (object f in Play.Frames(2)) yield return f;
                Assert.Equal(2020, CurrentGameInfo.Year);
                Assert.True(CurrentGameInfo.worldwar);
            }
        }

        [Fact]
        public void J22_PayingOffTheDebtWinsTheGame()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                // With the debt at 100e9 and money at 400, pressing at PayOff with the PayOffDebt
                // pointer location must set winning at once.
                CurrentGameInfo.NationalDebt = 100e9;
                CurrentGameInfo.Money = 400;
                foreach (object f in play.PressAt(PayOff, Spot.PayOffDebt)) yield return f;
                Assert.True(CurrentGameInfo.winning);
                foreach (object f in Play.Until(() => CurrentGameInfo.PopUpState, 700, "the ending")) yield return f;
                Assert.Equal(CurrentGameInfo.PopUpMenu.Ending, CurrentGameInfo.WhichPopUpMenu);
                Assert.NotEmpty(Play.Field<List<FireWork>>(play.Map, "fireworks"));
                // The credits roll after about a minute; A is taken once they stop.
                object ending = PopUp<object>(play, "ending");
                // Jumping UpdatesSinceNewEnding to 3110 starts the credits within 30 yields. The A
                // pressed during them must leave the pop-up open.
                Set(ending, "UpdatesSinceNewEnding", 3110);
                foreach (object f in Play.Until(() => Play.Field<bool>(ending, "CreditsRolling"), 30, "the credits")) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                foreach (object f in Play.Until(() => !Play.Field<bool>(ending, "CreditsRolling"), 1200, "the end of the credits")) yield return f;
                // After the credits stop, A leaves for the menu and must clear winning.
                foreach (object f in play.Press(Buttons.A)) yield return f;
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 60, "the menu")) yield return f;
                Assert.False(CurrentGameInfo.winning);
            }
        }

        [Fact]
        public void J25_BackgroundSongsNeverRepeatTheLastOne()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in play.ToMap()) yield return f;
                List<int> songs = new List<int>();
                // Each pass waits for a song to start, records PreviousSongIndex, then waits for
                // the song to end, giving four songs in play order.
                while (songs.Count < 4)
                {
                    foreach (object f in play.Playing(() => MediaPlayer.State == MediaState.Playing, 600, "a song")) yield return f;
                    songs.Add(Play.Field<int>(play.Map, "PreviousSongIndex"));
                    foreach (object f in play.Playing(() => MediaPlayer.State != MediaState.Playing, 600, "the song's end")) yield return f;
                }
                // Only neighbours are compared, so a song may return after one other song has
                // played.
                for (int i = 1; i < songs.Count; i++)
                    Assert.NotEqual(songs[i - 1], songs[i]);
            }
        }

        /// <summary>
        /// Clears the phone flags and swaps in a fresh PresidentJohnAmericaSave, so any gear seen
        /// afterwards has to come from a loaded save.
        /// </summary>
        private static void ForgetGear()
        {
            CurrentGameInfo.PhoneUnlocked = CurrentGameInfo.PhoneEnabled = false;
            Game1.Achievements = new PresidentJohnAmericaSave();
        }

        [Fact]
        public void J24_GearIsSavedAndLoadedBackInTheFullVersion()
        {
            // A new folder under the temp path, named with a GUID, becomes SAVEAMERICA_SAVE_ROOT,
            // so this run starts with no save file and writes nowhere else.
            string root = Path.Combine(Path.GetTempPath(), "SaveAmericaTest" + System.Guid.NewGuid().ToString("N"));
            System.Environment.SetEnvironmentVariable("SAVEAMERICA_SAVE_ROOT", root);
            ForgetGear();
            // Saving is checked in the full version, so trial mode is off for both runs.
            Guide.IsTrialMode = false;
            try
            {
                Play.Run(Unlock);
                // The save must land at SaveAmerica/SaveAmerica under the root.
                Assert.True(File.Exists(Path.Combine(root, "SaveAmerica", "SaveAmerica")));
                // The gear is forgotten between the runs, so LoadBack can only see it again by
                // loading the file.
                ForgetGear();
                Play.Run(LoadBack);
            }
            finally
            {
                Guide.IsTrialMode = true;
                System.Environment.SetEnvironmentVariable("SAVEAMERICA_SAVE_ROOT", null);
                ForgetGear();
                // Deleting with true removes the folder together with the save inside it.
                Directory.Delete(root, true);
            }

            static IEnumerable Unlock(Play play)
            {
                foreach (object f in MenuTests.ToMainMenu(play)) yield return f;
                // With Guide.IsTrialMode off, the game must report no trial.
                Assert.False(CurrentGameInfo.Trial);
                foreach (object f in play.ToMap()) yield return f;
                CurrentGameInfo.ThreatSchmoozeMexico = 10;
                // Waiting for AchievementChange to clear, as well as for the unlock, gives the
                // save time to be written before the run ends.
                foreach (object f in Play.Until(() => CurrentGameInfo.PhoneUnlocked && !CurrentGameInfo.AchievementChange, 10, "the save")) yield return f;
            }

            static IEnumerable LoadBack(Play play)
            {
                // Before the menu the phone is still locked. Two yields after the main menu the
                // save has been read, and the phone must be both unlocked and on.
                Assert.False(CurrentGameInfo.PhoneUnlocked);
                foreach (object f in MenuTests.ToMainMenu(play)) yield return f;
                foreach (object f in Play.Frames(2)) yield return f;
                Assert.True(CurrentGameInfo.PhoneUnlocked);
                Assert.True(CurrentGameInfo.PhoneEnabled);
            }
        }

        [Fact]
        public void TheTrialNeitherSavesNorLoads()
        {
            string root = Path.Combine(Path.GetTempPath(), "SaveAmericaTest" + System.Guid.NewGuid().ToString("N"));
            // Trial mode is left on here, so after the same unlock no save folder may be created.
            System.Environment.SetEnvironmentVariable("SAVEAMERICA_SAVE_ROOT", root);
            ForgetGear();
            try
            {
                Play.Run(Unlock);
                Assert.False(Directory.Exists(root));
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("SAVEAMERICA_SAVE_ROOT", null);
                ForgetGear();
            }

            static IEnumerable Unlock(Play play)
            {
                foreach (object f in MenuTests.ToMainMenu(play)) yield return f;
                foreach (object f in play.ToMap()) yield return f;
                CurrentGameInfo.ThreatSchmoozeMexico = 10;
                foreach (object f in Play.Frames(10)) yield return f;
                Assert.True(CurrentGameInfo.PhoneUnlocked);
            }
        }

        [Fact]
        public void NoStorageDeviceShowsTheNoStoragePopUp()
        {
            string file = Path.GetTempFileName();
            // GetTempFileName creates an empty file, and a root inside that file cannot become a
            // folder. Reaching the main menu must therefore leave StorageSelected false and show
            // the NoStorage pop-up.
            System.Environment.SetEnvironmentVariable("SAVEAMERICA_SAVE_ROOT", Path.Combine(file, "cannot"));
            Guide.IsTrialMode = false;
            try
            {
                Play.Run(Script);
            }
            finally
            {
                Guide.IsTrialMode = true;
                System.Environment.SetEnvironmentVariable("SAVEAMERICA_SAVE_ROOT", null);
                // The temp file is removed even if the run fails.
                File.Delete(file);
            }

            static IEnumerable Script(Play play)
            {
                foreach (object f in MenuTests.ToMainMenu(play)) yield return f;
                foreach (object f in Play.Frames(3)) yield return f;
                Assert.False(CurrentGameInfo.StorageSelected);
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(CurrentGameInfo.PopUpMenu.NoStorage, CurrentGameInfo.WhichPopUpMenu);
            }
        }
    }
}
