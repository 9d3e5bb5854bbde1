/*
 * Holds the game's shared state as static fields that screens read and write directly. The enums
 * name the top-level game states, the targets a pointer can rest on and the popup screens. Fields
 * such as ChangeGameState, PopUpState and WhichPopUpMenu are how screens hand control to one
 * another. ResetGame returns the per-game values to their starting numbers for a new game. It
 * leaves the gear unlock and enable flags, the game-state and popup fields, the speech timers and
 * the hint toggle as they were.
 */
using System;
using System.Collections.Generic;

namespace SaveAmerica {
    public static class CurrentGameInfo {

        public static bool LongLoad = false;

        /// <summary>
        /// Keeps track of the current game state
        /// </summary>
        public enum GameState {
            SplashScreens,
            Movie,
            Menu,
            GameMap,
            Loading,
            Ending
        }

        /// <summary>
        /// Used for the game's Pointer
        /// </summary>
        public enum PointerLocation {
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
            USA,
            Canada,
            Mexico,
            SouthAmerica,
            England,
            France,
            Europe,
            Russia,
            Japan,
            Africa,
            India,
            NorthKorea,
            Australia,
            China,
            OPEC,
            Threat,
            Schmooze,
            AchievementList,
            TerroristHunt,
            None
        }

        /// <summary>
        /// Determines what game state to use
        /// </summary>
        public static GameState CurrentGameState;
        /// <summary>
        /// The ending screen asks to return to the menu by writing here rather than to
        /// CurrentGameState.
        /// </summary>
        public static GameState ChangeGameState;
        public static GameState ConfirmGameState; //this one is currently unused due to how the game got developed. hence one of the ghetto ways of handling this.

        private static int playerIndex;
        /// <summary>
        /// Index into Game1.Input that the popups use to read the active player's buttons.
        /// </summary>
        public static int PlayerIndex { get { return playerIndex; } set { playerIndex = value; } }

        /// <summary>
        /// This single generator also drives bullet-impact rotation and smoke spin, so every draw
        /// from it advances one shared sequence.
        /// </summary>
        public static Random randomPrices = new Random(); /*seed based upon Time no longer works. something with windows phones.*/
        
        public static bool SetStorage = false;
        public static bool StorageSelected = true;
        public static bool Tutorial = false;

        public static bool Trial = false;
        public static bool CheckedTrial = false;

        /// <summary>
        /// Popups close themselves by setting this to false, as Hints and Ending do.
        /// </summary>
        public static bool PopUpState = false;
        public static bool NoDraw = false;

        public enum PopUpMenu {
            AreYouSure,
            Pause,
            AchievementList,
            CountryStats,
            AmericaStats,
            Buy,
            Sell,
            SendStuff,
            UpgradeAmerica,
            UpgradeMilitary,
            TerroristHunt,
            WorldWar3,
            NoStorage,
            UnlockedGear,
            Ending,
            NoPurchase,
            Hints
        }
        public static PopUpMenu WhichPopUpMenu;
        public static PointerLocation pointerLocation;

        /// <summary>
        /// None is the starting value of both selection fields, and ResetGame does not put them
        /// back to it.
        /// </summary>
        public static PointerLocation CurrentSelection = PointerLocation.None;
        public static PointerLocation ProcessSelection = PointerLocation.None;

        public static int UpdatesSincePopUp = 0;
        public static int ChopperUpdatesToAdd = 0;

        /// <summary>
        /// The starting values from here down are repeated in ResetGame. A change to any initial
        /// number must be made in both places, or a reset game will start differently from the
        /// first one.
        /// </summary>
        public static int Rank = -2;
        public static int Military = 1;
        public static double Money = 150;

        /// <summary>
        /// The delay between the use of threat and something happening.
        /// </summary>
        public static int ThreatCoolDown = 66; //Lower number = faster cooldown.

        /// <summary>
        /// The delay between the use of schmooze and something happening
        /// </summary>
        public static int SchmoozeCoolDown = 66;

        /// <summary>
        /// The delay between the use of BUY/SELL deals and something happening
        /// </summary>
        public static int DealCoolDownSpeed = 150; // Base cooldown time for all bulk deals, lower = faster cooldown

        public static int ThreatDivisor = 200; // threat will not reach 100%, can increase chance of country liking america with schmooze instead of threat.
        public static int SchmoozeDivisor = 200; // same as schmooze divisor

        public static int LikeAmericaMod = 3;

        public static int Oil = 0;
        public static int Product = 0;
        public static int Food = 0;

        public static int OilRate = 110;
        public static int ProductRate = 40;
        public static int FoodRate = 20;

        public static int SendHelpAmt = 2;

        public static int invasionGoodsMod = 0;

        public static float SupplyDemandMod = .00005f;

        public static int TimesBorrowedRecently = 0;
        public static int BuySellQuantity = 0;
        public static float InterestRate = 50f;

        // World War III
        public static bool worldwar = false;
        public static bool winning = false;

        public static int TotalWorldAnger = 0;
        public static float CurrentWorldAnger = 0;
        public static float AngerChangeRate = 0.12f;

        /// <summary>
        /// Stored in raw units: with QuantityMultiplier at one billion, the starting
        /// 15,000,000,000,000 displays as 15,000.
        /// </summary>
        public static double NationalDebt = 15000000000000;

        public static int Day = 1;
        public static int Year = 2013;
        public static int YearLimit = 2020;

        public static double QuantityMultiplier = 1000000000; //this is a value that should divide NationalDebt before displaying it, so it can be displayed correctly.
        public static double PreviousNationalDebt = 0;
        
        public static bool ApplyInitialDeficit = true;

        public static bool CheckEnabledAchieves = true;

        public static int PlaneSpeed = 2;

        public static bool CompletedEvent = false;
        public static bool TerroristEventGoing = false;
        public static int TerroristLocationReference = 0;

        public static int MissileFearMod = 7;

        //UNLOCKED STUFF

        public static string JustUnlockedGear = "";

        /// <summary>
        /// Each gear item has an Unlocked and an Enabled flag, followed by the progress value tied
        /// to it. ResetGame clears the progress values but not these flags, so unlocked gear
        /// carries over into a new game.
        /// </summary>
        public static bool PistolUnlocked = false;
        public static bool PistolEnabled = false;
        public static int TimesDrilledAlaska = 0;

        public static bool PhoneUnlocked = false;
        public static bool PhoneEnabled = false;
        public static int ThreatSchmoozeMexico = 0;

        public static bool AdamanUnlocked = false;
        public static bool AdamanEnabled = false;
        public static int HelpSouthAmerica = 0;

        public static bool NobelUnlocked = false;
        public static bool NobelEnabled = false;
        public static int CountriesLovingAmerica = 0;

        public static bool SwordUnlocked = false;
        public static bool SwordEnabled = false;
        public static bool FoodToEngland = false;
        public static bool AidToEngland = false;
        public static bool PoliceToEngland = false;

        public static bool AmmoUnlocked = false;
        public static bool AmmoEnabled = false;
        public static int TimesBombFrance = 0;

        public static bool GlassesUnlocked = false;
        public static bool GlassesEnabled = false;
        public static bool BossKilled = false;

        public static bool GirlUnlocked = false;
        public static bool GirlEnabled = false;
        public static int AfricaWorldPolice = 0;

        public static bool WeaponsUnlocked = false;
        public static bool WeaponsEnabled = false;
        public static bool InvadingACountry = false;
        public static bool BoughtFromRussiaWhileInvading = false;

        public static bool CigarUnlocked = false;
        public static bool CigarEnabled = false;
        public static bool InvadedChina = false;

        public static bool HeadsetUnlocked = false;
        public static bool HeadsetEnabled = false;
        public static int LastIndiaProductPrice = 200;
        public static bool MadeIndiaProfit = false;

        public static bool JetUnlocked = false;
        public static bool JetEnabled = false;
        public static int OilSoldToNorthKorea = 0;

        public static bool BootsUnlocked = false;
        public static bool BootsEnabled = false;
        public static int ProductBoughtFromAustralia = 0;

        public static bool NavUnlocked = false;
        public static bool NavEnabled = false;
        public static bool JapanFearToMax = false;

        /// <summary>
        /// Unlike JapanFearToMax, this flag is not cleared by ResetGame.
        /// </summary>
        public static bool JapanFearAndLove = false; //must go through important investigation in The World "Japan fear and love" which may or may not be real.


        //this is used on the Country Screen to know when to restore initial key press values.
        public static bool AchievementChange = false;

        /// <summary>
        /// These speech counters and intervals, and the leader ones below, are not touched by
        /// ResetGame.
        /// </summary>
        public static int UpdatesSinceJohnSpoke = 0;
        public static int UpdatesPerJohnSpeak = 180;
        public static bool JohnAudioGo = false;
        public static bool JohnTalking = false;
        public static float JohnTalkTime= 0;


        public static int UpdatesSinceLeaderSpoke = 0;
        public static int UpdatesPerLeaderSpeak = 180;
        //the country that the leader is speaking about during this moment
        public static Country country;
        public static bool LeaderAudioGo = false;


        /// <summary>
        /// The hints popup sets this: A turns it on and X turns it off. ResetGame leaves it as it
        /// is.
        /// </summary>
        public static bool HintsEnabled = true;
        /// <summary>
        /// Position in hints of the tip the hints popup shows. That popup wraps it back to 0 once
        /// it reaches hints.Count.
        /// </summary>
        public static int HintsCounter = 0;

        /// <summary>
        /// Each entry is one tip of at least four strings, because the hints popup draws elements 0
        /// to 3. The list must hold an entry whenever that popup draws.
        /// </summary>
        public static List<string[]> hints = new List<string[]>();

        #region Reset Game
        /// <summary>
        /// Restores the per-game values in place. None of the assignments reads another field, so
        /// their order does not matter. The ending screen calls it right after requesting the menu
        /// state.
        /// </summary>
        public static void ResetGame() {
            #region Achievements
            // After this, the hints popup has nothing to show until tips are added again.
            hints.Clear();
            HintsCounter = 0;

            InvadedChina = false;
            InvadingACountry = false;
            BoughtFromRussiaWhileInvading = false;
            LastIndiaProductPrice = 200;
            MadeIndiaProfit = false;
            TimesDrilledAlaska = 0;
            ThreatSchmoozeMexico = 0;
            HelpSouthAmerica = 0;
            OilSoldToNorthKorea = 0;
            ProductBoughtFromAustralia = 0;
            JapanFearToMax = false;
            AfricaWorldPolice = 0;
            BossKilled = false;
            TimesBombFrance = 0;
            FoodToEngland = false;
            AidToEngland = false;
            PoliceToEngland = false;

            UpdatesSincePopUp = 0;
            ChopperUpdatesToAdd = 0;

            Rank = -2;
            Military = 1;
            Money = 150;
            ThreatCoolDown = 66;
            SchmoozeCoolDown = 66;
            DealCoolDownSpeed = 150;
            ThreatDivisor = 200;
            SchmoozeDivisor = 200;
            LikeAmericaMod = 3;

            Oil = 0;
            Product = 0;
            Food = 0;

            OilRate = 110;
            ProductRate = 40;
            FoodRate = 20;

            SendHelpAmt = 2;
            invasionGoodsMod = 0;
            SupplyDemandMod = .00005f;
            TimesBorrowedRecently = 0;
            BuySellQuantity = 0;
            InterestRate = 50f;

            // World War III
            worldwar = false;
            winning = false;
            TotalWorldAnger = 0;
            CurrentWorldAnger = 0;
            AngerChangeRate = 0.12f;
            NationalDebt = 15000000000000;

            Day = 1;
            Year = 2013;
            YearLimit = 2020;
            QuantityMultiplier = 1000000000;
            PreviousNationalDebt = 0;
            ApplyInitialDeficit = true;
            CheckEnabledAchieves = true;

            PlaneSpeed = 2;
            CompletedEvent = false;
            TerroristEventGoing = false;
            TerroristLocationReference = 0;
            MissileFearMod = 7;

            JustUnlockedGear = "";

            Tutorial = false;
            #endregion
        }
        #endregion
    }
}
