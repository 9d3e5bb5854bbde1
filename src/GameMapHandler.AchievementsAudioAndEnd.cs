/*
 * Runs the game map's non-combat bookkeeping. It turns stat thresholds into one-time gear unlocks,
 * rebuilds gameplay modifiers from the enabled-gear flags, and paces voice lines, background
 * music, queued movies, tutorial narration and hint pop-ups. It also plays out the two timed
 * endings. The methods share state only through static CurrentGameInfo fields and counters on this
 * handler: an unlock raises PopUpState, WhichPopUpMenu and ConfirmGameState for the pop-up code to
 * act on, and WorldWar3 and WinningGame call HandleAudioPlaybackVariables so John's speaking
 * counters keep moving during those sequences.
 */
using System;
using System.Linq;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.Input;
using SaveAmerica;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    public partial class GameMapHandler
    {
        /// <summary>
        /// Each block below runs at most once per game, because it requires its Unlocked flag to be
        /// false and then sets it. When a block fires, it enables the gear, marks that country's
        /// achievement and applies the same boosted modifier that CheckEnabledAchievements applies
        /// for an enabled flag. It then queues an unlocked-gear pop-up that returns to the map. If
        /// several conditions become true in one call, every block still runs, but they overwrite
        /// the same JustUnlockedGear and pop-up fields, so the pop-up names only the last one.
        /// </summary>
        public void CheckForCompletedAchievements()
        {
            // The Alaska count must reach 3; at 2 nothing happens, and the test repeats on every
            // later call until it passes.
            if (!CurrentGameInfo.PistolUnlocked && CurrentGameInfo.TimesDrilledAlaska >= 3)
            {
                CurrentGameInfo.PistolUnlocked = true;
                CurrentGameInfo.PistolEnabled = true;
                Canada.achievementUnlocked = true;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Desert Eagle";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.PhoneUnlocked && CurrentGameInfo.ThreatSchmoozeMexico >= 10)
            {
                CurrentGameInfo.PhoneUnlocked = true;
                CurrentGameInfo.PhoneEnabled = true;
                Mexico.achievementUnlocked = true;
                // Sets the boosted value; CheckEnabledAchievements uses 150 when the phone is not
                // enabled, so this halves the value.
                CurrentGameInfo.DealCoolDownSpeed = 75;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Smart Phone";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.AdamanUnlocked && CurrentGameInfo.HelpSouthAmerica >= 30)
            {
                CurrentGameInfo.AdamanUnlocked = true;
                CurrentGameInfo.AdamanEnabled = true;
                SouthAmerica.achievementUnlocked = true;
                // CheckEnabledAchievements uses 2 when this gear is off, so the unlock lowers
                // SendHelpAmt from 2 to 1.
                CurrentGameInfo.SendHelpAmt = 1;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Adamantiumite";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.NobelUnlocked && CurrentGameInfo.CountriesLovingAmerica >= 5)
            {
                CurrentGameInfo.NobelUnlocked = true;
                CurrentGameInfo.NobelEnabled = true;
                Euro.achievementUnlocked = true;
                // Halves the rate from the 0.12 that CheckEnabledAchievements uses without this
                // gear.
                CurrentGameInfo.AngerChangeRate = 0.06f;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Nobel Peace Prize";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            // All three England deliveries must have happened; any two of them are not enough.
            if (!CurrentGameInfo.SwordUnlocked && CurrentGameInfo.FoodToEngland && CurrentGameInfo.AidToEngland && CurrentGameInfo.PoliceToEngland)
            {
                CurrentGameInfo.SwordUnlocked = true;
                CurrentGameInfo.SwordEnabled = true;
                England.achievementUnlocked = true;
                // Lowered from the default of 200 used by CheckEnabledAchievements.
                CurrentGameInfo.ThreatDivisor = 150;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Sword of Zombonia";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.AmmoUnlocked && CurrentGameInfo.TimesBombFrance >= 10)
            {
                CurrentGameInfo.AmmoUnlocked = true;
                CurrentGameInfo.AmmoEnabled = true;
                France.achievementUnlocked = true;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Ammo Belt";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.GlassesUnlocked && CurrentGameInfo.BossKilled)
            {
                CurrentGameInfo.GlassesUnlocked = true;
                CurrentGameInfo.GlassesEnabled = true;
                Opec.achievementUnlocked = true;
                // Lowered from the default of 200 used by CheckEnabledAchievements.
                CurrentGameInfo.SchmoozeDivisor = 150;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Aviators";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.GirlUnlocked && CurrentGameInfo.AfricaWorldPolice >= 4)
            {
                CurrentGameInfo.GirlUnlocked = true;
                CurrentGameInfo.GirlEnabled = true;
                Africa.achievementUnlocked = true;
                // Raised from the default of 3 used by CheckEnabledAchievements.
                CurrentGameInfo.LikeAmericaMod = 4;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Cute Little Girl";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.WeaponsUnlocked && CurrentGameInfo.BoughtFromRussiaWhileInvading)
            {
                CurrentGameInfo.WeaponsUnlocked = true;
                CurrentGameInfo.WeaponsEnabled = true;
                Russia.achievementUnlocked = true;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Super XL Chopper Weaponry Package";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            // The comparison is strict, so a total anger of exactly 131 blocks the unlock even
            // after China was invaded.
            if (!CurrentGameInfo.CigarUnlocked && CurrentGameInfo.InvadedChina && CurrentGameInfo.TotalWorldAnger < 131)
            {
                CurrentGameInfo.CigarUnlocked = true;
                CurrentGameInfo.CigarEnabled = true;
                China.achievementUnlocked = true;
                // Doubles the modifier from its default of 1.
                CurrentGameInfo.invasionGoodsMod = 2;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Victory Cigar";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.HeadsetUnlocked && CurrentGameInfo.MadeIndiaProfit)
            {
                CurrentGameInfo.HeadsetUnlocked = true;
                CurrentGameInfo.HeadsetEnabled = true;
                India.achievementUnlocked = true;
                // Four times the 0.00005 default used by CheckEnabledAchievements.
                CurrentGameInfo.SupplyDemandMod = 0.0002f;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Telemarketer Headset";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.JetUnlocked && CurrentGameInfo.OilSoldToNorthKorea >= 40)
            {
                CurrentGameInfo.JetUnlocked = true;
                CurrentGameInfo.JetEnabled = true;
                NorthKorea.achievementUnlocked = true;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Rocket Jet Booster";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.BootsUnlocked && CurrentGameInfo.ProductBoughtFromAustralia >= 100)
            {
                CurrentGameInfo.BootsUnlocked = true;
                CurrentGameInfo.BootsEnabled = true;
                Australia.achievementUnlocked = true;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Crocodile Skin Boots";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }
            if (!CurrentGameInfo.NavUnlocked && CurrentGameInfo.JapanFearAndLove)
            {
                CurrentGameInfo.NavUnlocked = true;
                CurrentGameInfo.NavEnabled = true;
                Japan.achievementUnlocked = true;
                // Doubles the default of 2. Plane.Update moves each plane by this many pixels per
                // update, so deliveries travel twice as fast.
                CurrentGameInfo.PlaneSpeed = 4;
                CurrentGameInfo.AchievementChange = true;
                CurrentGameInfo.JustUnlockedGear = "Hi~Tek Navigation System";
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.UnlockedGear;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
            }

        }

        /// <summary>
        /// Rebuilds every derived modifier from the Enabled flags alone. Each branch assigns both
        /// the boosted value and the default, so the result never depends on values left over from
        /// earlier. The method can set a country's achievementUnlocked flag but never clears it.
        /// For the pistol, ammo, weapons, jet and boots, the else branch is empty because that gear
        /// changes no numeric modifier here.
        /// </summary>
        public void CheckEnabledAchievements()
        {
            if (CurrentGameInfo.PistolEnabled)
            {
                Canada.achievementUnlocked = true;
            }
            else
            {
                
            }
            if (CurrentGameInfo.PhoneEnabled)
            {
                Mexico.achievementUnlocked = true;
                CurrentGameInfo.DealCoolDownSpeed = 75;
            }
            else
            {
                CurrentGameInfo.DealCoolDownSpeed = 150;
            }
            if (CurrentGameInfo.AdamanEnabled)
            {
                SouthAmerica.achievementUnlocked = true;
                CurrentGameInfo.SendHelpAmt = 1;
            }
            else
            {
                CurrentGameInfo.SendHelpAmt = 2;
            }
            if (CurrentGameInfo.NobelEnabled)
            {
                Euro.achievementUnlocked = true;
                CurrentGameInfo.AngerChangeRate = 0.06f;
            }
            else
            {
                CurrentGameInfo.AngerChangeRate = 0.12f;
            }
            if (CurrentGameInfo.SwordEnabled)
            {
                England.achievementUnlocked = true;
                CurrentGameInfo.ThreatDivisor = 150;
            }
            else
            {
                CurrentGameInfo.ThreatDivisor = 200;
            }
            if (CurrentGameInfo.AmmoEnabled)
            {
                France.achievementUnlocked = true;
            }
            else
            {
                
            }
            if (CurrentGameInfo.GlassesEnabled)
            {
                Opec.achievementUnlocked = true;
                CurrentGameInfo.SchmoozeDivisor = 150;
            }
            else
            {
                CurrentGameInfo.SchmoozeDivisor = 200;
            }
            if (CurrentGameInfo.GirlEnabled)
            {
                Africa.achievementUnlocked = true;
                CurrentGameInfo.LikeAmericaMod = 4;
            }
            else
            {
                CurrentGameInfo.LikeAmericaMod = 3;
            }
            if (CurrentGameInfo.WeaponsEnabled)
            {
                Russia.achievementUnlocked = true;
            }
            else
            {
                
            }
            if (CurrentGameInfo.CigarEnabled)
            {
                China.achievementUnlocked = true;
                CurrentGameInfo.invasionGoodsMod = 2;
            }
            else
            {
                CurrentGameInfo.invasionGoodsMod = 1;
            }
            if (CurrentGameInfo.HeadsetEnabled)
            {
                India.achievementUnlocked = true;
                CurrentGameInfo.SupplyDemandMod = 0.0002f;
            }
            else
            {
                CurrentGameInfo.SupplyDemandMod = 0.00005f;
            }
            if (CurrentGameInfo.JetEnabled)
            {
                NorthKorea.achievementUnlocked = true;
            }
            else
            {
                
            }
            if (CurrentGameInfo.BootsEnabled)
            {
                Australia.achievementUnlocked = true;
            }
            else
            {
                
            }
            if (CurrentGameInfo.NavEnabled)
            {
                Japan.achievementUnlocked = true;
                CurrentGameInfo.PlaneSpeed = 4;
            }
            else
            {
                CurrentGameInfo.PlaneSpeed = 2;
            }
            // Set unconditionally, even when no value actually changed.
            CurrentGameInfo.AchievementChange = true;
        }

        /// <summary>
        /// Both speaking counters grow by one per call. A speaker's gate opens only once its
        /// counter strictly exceeds its period, and resetting a counter to 0 closes that gate on
        /// later calls.
        /// </summary>
        public void HandleAudioPlaybackVariables()
        {
            CurrentGameInfo.UpdatesSinceJohnSpoke++;
            CurrentGameInfo.UpdatesSinceLeaderSpoke++;

            if (CurrentGameInfo.UpdatesSinceJohnSpoke > CurrentGameInfo.UpdatesPerJohnSpeak)
                CurrentGameInfo.JohnAudioGo = true;
            else
                CurrentGameInfo.JohnAudioGo = false;

            if (CurrentGameInfo.UpdatesSinceLeaderSpoke > CurrentGameInfo.UpdatesPerLeaderSpeak)
                CurrentGameInfo.LeaderAudioGo = true;
            else
                CurrentGameInfo.LeaderAudioGo = false;

            // Converts updates to seconds at 60 per second. For example, with JohnTalkTime 3.0 and
            // the counter just reset, John counts as talking for counter values 0 to 179 and stops
            // at 180.
            if (CurrentGameInfo.UpdatesSinceJohnSpoke / 60 >= CurrentGameInfo.JohnTalkTime)
                CurrentGameInfo.JohnTalking = false;
            else
                CurrentGameInfo.JohnTalking = true;

            // Applied after the gates are computed, so the tutorial overrides them and no voice
            // line is started through these flags.
            if(CurrentGameInfo.Tutorial)
            {
                CurrentGameInfo.JohnAudioGo = false;
                CurrentGameInfo.LeaderAudioGo = false;
            }

            // The trial prompts become due at 90, 180 and 240 seconds. Each plays once, guarded by
            // its own flag, and only while John's gate is open. Resetting John's counter pushes
            // his next gated line back by at least UpdatesPerJohnSpeak updates.
            if(CurrentGameInfo.Trial)
            {
                if(SecondsSinceGameStarted >= 90 && !PlayedTrialAudio1 && CurrentGameInfo.JohnAudioGo)
                {
                    PlayedTrialAudio1 = true;
                    AudioManager.PlayCue("Press Y 01");
                    CurrentGameInfo.JohnTalkTime = 1.4f;
                    CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                }
                if(SecondsSinceGameStarted >= 180 && !PlayedTrialAudio2 && CurrentGameInfo.JohnAudioGo)
                {
                    PlayedTrialAudio2 = true;
                    AudioManager.PlayCue("Press Y 02");
                    CurrentGameInfo.JohnTalkTime = 3.0f;
                    CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                }
                if (SecondsSinceGameStarted >= 240 && !PlayedTrialAudio3 && CurrentGameInfo.JohnAudioGo)
                {
                    PlayedTrialAudio3 = true;
                    AudioManager.PlayCue("Press Y 03");
                    CurrentGameInfo.JohnTalkTime = 3.0f;
                    CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                }

            }
        }

        /// <summary>
        /// Starts at most one movie per call, and only when none is playing. During the tutorial
        /// the queue is left untouched, so pending movies play after it ends.
        /// </summary>
        public void HandleMovieQueue()
        {
            if (moviesToPlay.Count > 0 && !Game1.moviePlayer.IsPlaying && !CurrentGameInfo.Tutorial)
            {
                Game1.moviePlayer.PlayMovie(moviesToPlay.Dequeue());
            }
        }

        /// <summary>
        /// Counts updates only while no song is playing. Once the gap reaches UpdatesBetweenSongs,
        /// it starts a random song and resets the count.
        /// </summary>
        public void HandleBackgroundMusic()
        {
            if (MediaPlayer.State != MediaState.Playing)
                UpdatesSinceSongEnded++;
            
            if(UpdatesSinceSongEnded >= UpdatesBetweenSongs)
            {
                // Starting from the previous index forces at least one draw. For example, with 4
                // songs and a previous index of 2, draws from Next(0, 4) repeat until the result
                // is 0, 1 or 3.
                int NewSongIndex = PreviousSongIndex;
                
                //find a song that is not the previous song
                while (NewSongIndex == PreviousSongIndex)
                    NewSongIndex = CurrentGameInfo.randomPrices.Next(0, Music.Count);
                PreviousSongIndex = NewSongIndex;
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>(Music[NewSongIndex]));
                UpdatesSinceSongEnded = 0;
            }

        }
        /// <summary>
        /// Steps through 14 narration clips. TutorialAudioIndex is one past the clip most recently
        /// started, and 0 means nothing has started yet. Clip 0 plays automatically at 4 seconds.
        /// Right shoulder plays the next clip and left shoulder replays the current one, both only
        /// once the player has stopped. Back quits at once, and starting the last clip arms an
        /// automatic exit 8 seconds later.
        /// </summary>
        public void HandleTutorial()
        {
            // Timed exit: it fires 8 seconds after ExitMarker, which is recorded when the index
            // reaches 14. It returns to the menu and resets the game.
            if (TutorialAudioIndex >= 14 && SecondsSinceGameStarted- ExitMarker >= 8)
            {
                TutorialAudioIndex = 0;
                CurrentGameInfo.Tutorial = false;
                CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.Menu;
                CurrentGameInfo.PopUpState = false;
                CurrentGameInfo.ResetGame();
            }
            // The Menu check matters because an exit in this same call sets the index back to 0.
            // Without it, clip 0 would start again immediately.
            if (TutorialAudioIndex == 0 && SecondsSinceGameStarted >= 4 && CurrentGameInfo.ChangeGameState != CurrentGameInfo.GameState.Menu)
            {
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>(TutorialAudio[TutorialAudioIndex]));
                TutorialAudioIndex++;
            }


            // Replays the clip most recently started (index minus one). Requiring a stopped player
            // means a clip is never cut off mid-line.
            if (TutorialAudioIndex != 0 && Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.LeftShoulder) &&
                MediaPlayer.State == MediaState.Stopped)
            {
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>(TutorialAudio[TutorialAudioIndex - 1]));
            }
            // The upper bound keeps the lookup within the 14 entries, indexes 0 to 13.
            if (TutorialAudioIndex != 0 && TutorialAudioIndex < 14 && Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.RightShoulder) &&
                MediaPlayer.State == MediaState.Stopped)
            {
                

                MediaPlayer.Play(Game1.Loader.Content.Load<Song>(TutorialAudio[TutorialAudioIndex]));
                TutorialAudioIndex++;
                // For example, starting clip 13 moves the index to 14, so the current time becomes
                // ExitMarker and the timed exit follows 8 seconds later.
                if(TutorialAudioIndex >= 14)
                    ExitMarker = SecondsSinceGameStarted;
                
            }
            // Early quit. Unlike the timed exit, it also stops the narration still playing.
            if (TutorialAudioIndex != 0 && Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.Back))
            {
                TutorialAudioIndex = 0;
                CurrentGameInfo.Tutorial = false;
                CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.Menu;
                CurrentGameInfo.PopUpState = false;
                MediaPlayer.Stop();
                CurrentGameInfo.ResetGame();
            }
        }
        /// <summary>
        /// Outside the tutorial, a hint pop-up appears once when updates equals 400, whether or not
        /// hints are enabled. After that, hints appear only when enabled and updates is a multiple
        /// of 8000.
        /// </summary>
        public void HandleHints()
        {
            if (!CurrentGameInfo.Tutorial)
            {
                if (updates == 400)
                {
                    CurrentGameInfo.PopUpState = true;
                    CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.Hints;
                }
                if (updates % 8000 == 0 && CurrentGameInfo.HintsEnabled)
                {
                    CurrentGameInfo.PopUpState = true;
                    CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.Hints;
                }
            }
            
        }
        /// <summary>
        /// Drives the losing ending, one step per call. It counts updates, keeps the pointer and
        /// HUD live and scatters explosions and smoke over the map. John speaks at 250 and 450
        /// updates, and from 500 onward the WorldWar3 pop-up is requested with drawing suppressed.
        /// </summary>
        public void WorldWar3()
        {
            AlarmOpacity = 0.0f;
            UpdatesSinceWW3++;
            pointer.Update();
            hud.Update(CurrentGameInfo.Money, CurrentGameInfo.Food, CurrentGameInfo.Product, CurrentGameInfo.Oil);

            HandleAudioPlaybackVariables();
            // Called every step, so no background song can play during the sequence.
            MediaPlayer.Stop();

            // An explosion fires when the counter is one past a multiple of the current timer, and
            // the timer is then re-drawn from 5 to 19. For example, with a timer of 10 one fires
            // at 11; if the new timer is 7, the next fires at 15, since 15 % 7 is 1.
            if (UpdatesSinceWW3 % WW3ExplosionTimer == 1)
            {
                // The explosion lands at x 122 to 365 and y 226 to 351.
                explosions.Add(new MissileExplosion(new Vector2(CurrentGameInfo.randomPrices.Next(122, 366), CurrentGameInfo.randomPrices.Next(226, 352))));
                AudioManager.PlayCue("Missle Explosion 4");
                WW3ExplosionTimer = CurrentGameInfo.randomPrices.Next(5, 20);
                // Draws a whole number from 1 to 3, which the division below turns into a smoke
                // scale of 0.1, 0.2 or 0.3.
                float smokeScale = CurrentGameInfo.randomPrices.Next(1, 4);
                smoke.Add(new Smoke(new Vector2(122 + CurrentGameInfo.randomPrices.Next(0, 244), 226 + CurrentGameInfo.randomPrices.Next(0, 126)), smokeScale/10.0f));
                
            }
            // Resetting John's counter and setting his talk time makes
            // HandleAudioPlaybackVariables mark him as talking for about as long as this cue.
            if (UpdatesSinceWW3 == 250)
            {
                AudioManager.PlayCue("Failed America");
                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                CurrentGameInfo.JohnTalkTime = 1.2f;
            }
            if (UpdatesSinceWW3 == 450)
            {
                AudioManager.PlayCue("Chopper Going Down");
                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                CurrentGameInfo.JohnTalkTime = 1f;
            }
            // Uses >= rather than ==, so the pop-up request is repeated on every step after 500
            // rather than only once.
            if (UpdatesSinceWW3 >= 500)
            {
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.Menu;
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.WorldWar3;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.NoDraw = true;
            }

        }
        /// <summary>
        /// Drives the winning ending, one step per call. John thanks the player at 300 updates and
        /// fireworks burst at random intervals. Every 60 updates the cheering cues play, and from
        /// 600 onward the Ending pop-up is requested with drawing suppressed.
        /// </summary>
        public void WinningGame()
        {
            UpdatesSinceWonGame++;
            pointer.Update();
            hud.Update(CurrentGameInfo.Money, CurrentGameInfo.Food, CurrentGameInfo.Product, CurrentGameInfo.Oil);

            HandleAudioPlaybackVariables();
            MediaPlayer.Stop();
            if (UpdatesSinceWonGame == 300)
            {
                AudioManager.PlayCue("You're Welcome America");
                CurrentGameInfo.JohnTalkTime = 2.0f;
                CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
            }
            
            // Uses the same modulo-plus-one timing as the explosions, with the interval re-drawn
            // from 15 to 39.
            if (UpdatesSinceWonGame % WinGameFireWorksTimer == 1)
            {
                WinGameFireWorksTimer = CurrentGameInfo.randomPrices.Next(15, 40);
                fireworks.Add(new FireWork(new Vector2(122 + 
                    CurrentGameInfo.randomPrices.Next(0, 244), 226 + CurrentGameInfo.randomPrices.Next(0, 126)), 0));
            }
            // Fires on counter values 1, 61, 121 and so on, so the sound is steady while the
            // bursts come at random.
            if (UpdatesSinceWonGame % 60 == 1)
            {
                AudioManager.PlayCue("FireWorks");
                AudioManager.PlayCue("Short Cheer");
            }
            if (UpdatesSinceWonGame >= 600)
            {
                CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.Menu;
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.Ending;
                CurrentGameInfo.PopUpState = true;
                CurrentGameInfo.NoDraw = true;
            }
        }
    }
}
