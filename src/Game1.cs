using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica
{
    /// <summary>
    /// Top-level game class: owns the per-state handlers and routes Update and Draw by
    /// CurrentGameInfo.CurrentGameState, with the trial purchase flow and saving of unlocked items
    /// layered on top.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        private Texture2D loadingScreen;

        // Game loader for content loading across states
        public static ContentLoader Loader;

        // Tool for drawing sprites
        public static DrawTool drawTool;

        public static InputHandler[] Input;

        public static MoviePlayer moviePlayer;

        private EndingHandler endingHandler;
        private MenuHandler menuHandler;
        private MovieHandler movieHandler;
        private PopUpHandler popUpHandler;
        private SplashScreenHandler splashScreenHandler;

        private GameMapHandler gameMapHandler;

        private SpriteFont pericles;
        private SpriteFont periclesSmall;

        public static bool IsExit = false;

        public static PresidentJohnAmericaSave Achievements = new PresidentJohnAmericaSave();

        public Game1()  {
            graphics = new GraphicsDeviceManager(this);

            graphics.PreferredBackBufferWidth = 1280;  // 80% of 1280 = 1024
            graphics.PreferredBackBufferHeight = 720;  // 80% of 720 =  576

            Loader = new ContentLoader(Services);
            Input = new InputHandler[1];
            Content.RootDirectory = "Content";

            Components.Add(new GamerServicesComponent(this));

            endingHandler = new EndingHandler();
            menuHandler = new MenuHandler();
            movieHandler = new MovieHandler();
            popUpHandler = new PopUpHandler();
            splashScreenHandler = new SplashScreenHandler();

            gameMapHandler = new GameMapHandler();

            CurrentGameInfo.CurrentGameState = CurrentGameInfo.GameState.SplashScreens;
            CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.SplashScreens;
        }

        protected override void Initialize() {
            Input[0] = new InputHandler(PlayerIndex.One);

            AudioManager.Initialize(this, @"Content\Audio\SaveAmericaAudio.xgs", @"Content\Audio\Wave Bank.xwb", @"Content\Audio\Sound Bank.xsb");

            base.Initialize();
        }

        protected override void LoadContent()  {
            // Each map entry loads again, so the last batch and player are released first.
            if (spriteBatch != null) spriteBatch.Dispose();
            spriteBatch = new SpriteBatch(GraphicsDevice);
            drawTool = new DrawTool(spriteBatch);

            // Load in the movie player
            if (moviePlayer != null) moviePlayer.videoPlayer.Dispose();
            moviePlayer = new MoviePlayer();
            moviePlayer.LoadContent();

#region Load Fonts
            // Load in various fonts used later on in the game
            pericles = Content.Load<SpriteFont>("Pericles36");
            periclesSmall = Content.Load<SpriteFont>("Pericles24");
#endregion 

            // Load loading screen
            loadingScreen = Content.Load<Texture2D>("LoadingScreen");
            splashScreenHandler.LoadContent();
        }

        protected override void UnloadContent()  {
            // The unload disposes the songs. The playing one is stopped first: disposed while
            // playing, its sound source can go on playing and break the next song loaded on it.
            MediaPlayer.Stop();
            Loader.Content.Unload();
        }

        protected override void Update(GameTime gameTime) {
            HandleInput(gameTime);

            if (!CurrentGameInfo.Trial)
            {
                // Saving only happens on the game map, after the player has picked storage, and
                // not in a frame where a reload is pending. That keeps a load and a save from
                // racing on the same frame.
                if (CurrentGameInfo.AchievementChange && !CurrentGameInfo.SetStorage && CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.GameMap)
                {
                    if (CurrentGameInfo.StorageSelected && storageDevice != null)
                    {
                        UpdateSaveInformation();
                        Save();
                        // AchievementChange is cleared only after a save is attempted. Until
                        // storage is selected and its device is back, the change stays pending and
                        // is retried each frame.
                        CurrentGameInfo.AchievementChange = false;
                    }
                }

                if (CurrentGameInfo.SetStorage)
                {
                    Load();
                    CurrentGameInfo.SetStorage = false;
                }
            }
            // SetStorage is cleared every frame even in trial mode, so a request raised while in
            // trial never carries over to a later frame.
            CurrentGameInfo.SetStorage = false;

            if(CurrentGameInfo.PopUpState) {
                popUpHandler.Update(gameTime);

                if(CurrentGameInfo.Tutorial) gameMapHandler.HandleTutorial();
            }
            else {
                switch(CurrentGameInfo.CurrentGameState) {
                    case CurrentGameInfo.GameState.Menu:
                        menuHandler.Update(gameTime);
                        break;
                    case CurrentGameInfo.GameState.Loading:
                        this.LoadingHandler();
                        break;
                    case CurrentGameInfo.GameState.GameMap:
                        gameMapHandler.Update(gameTime);
                        break;
                    case CurrentGameInfo.GameState.SplashScreens:
                        splashScreenHandler.Update();
                        break;
                    default:
                        break;
                }
            }
            
            // A state change is never applied directly. The loading screen is drawn, content is
            // unloaded and the state becomes Loading, so LoadingHandler loads the target state's
            // content on the next Update and only then switches to ChangeGameState.
            if(CurrentGameInfo.CurrentGameState != CurrentGameInfo.ChangeGameState) {
                LoadingDraw();
                UnloadContent();
                CurrentGameInfo.CurrentGameState = CurrentGameInfo.GameState.Loading;
            }

            if(IsExit)
                ExitGame();

            // SuppressDraw skips the next Draw call. NoDraw is one-shot and is cleared right after
            // use.
            if(CurrentGameInfo.NoDraw) {
                SuppressDraw();
                CurrentGameInfo.NoDraw = false;
            }

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)  {
            switch(CurrentGameInfo.CurrentGameState) {
                case CurrentGameInfo.GameState.Menu:
                    menuHandler.Draw(gameTime);
                    break;
                case CurrentGameInfo.GameState.GameMap:
                    gameMapHandler.Draw(gameTime);
                    break;
                case CurrentGameInfo.GameState.SplashScreens:
                    splashScreenHandler.Draw(gameTime);
                    break;
                default:
                    break;
            }

            if(CurrentGameInfo.PopUpState)
                popUpHandler.Draw(gameTime);

            // The purchase banner is hidden on the title screen and while loading.
            bool furtherDrawPreference = ((CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu)
                && (menuHandler.CurrentScreen == MenuHandler.Screen.Title))
                || (CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Loading);

            // In trial mode the banner shows unless the "cannot purchase" pop-up is open, so the
            // prompt is never drawn over its own refusal message.
            if (CurrentGameInfo.Trial && (!CurrentGameInfo.PopUpState ||
                CurrentGameInfo.WhichPopUpMenu != CurrentGameInfo.PopUpMenu.NoPurchase)
                && !furtherDrawPreference)
            {
                drawTool.spriteBatch.Begin();

                // The four offset black and dark-gold copies under the gold text give a drop
                // outline of 2 to 3 pixels around the text.
                drawTool.spriteBatch.DrawString(periclesSmall, "Press Y to Purchase!", new Vector2(800 - 3, 180 - 3), Color.Black);
                drawTool.spriteBatch.DrawString(periclesSmall, "Press Y to Purchase!", new Vector2(800 + 3, 180 + 3), Color.Black);
                drawTool.spriteBatch.DrawString(periclesSmall, "Press Y to Purchase!", new Vector2(800 - 2, 180 - 2), Color.DarkGoldenrod);
                drawTool.spriteBatch.DrawString(periclesSmall, "Press Y to Purchase!", new Vector2(800 + 2, 180 + 2), Color.DarkGoldenrod);
                drawTool.spriteBatch.DrawString(periclesSmall, "Press Y to Purchase!", new Vector2(800, 180), Color.Gold);

                drawTool.spriteBatch.End();
            }


            base.Draw(gameTime);
        }

        private void HandleInput(GameTime gameTime)
        {
            // Only the active player's pad is polled. Input has one slot, so
            // CurrentGameInfo.PlayerIndex must stay 0.
            Input[CurrentGameInfo.PlayerIndex].Update();

            // These are only important while you are in the trial mode
            if (!Guide.IsVisible)
                UpdatesSinceWentMarketPlace++;

            // If you are currently in the trial mode, hitting Y will bring up the
            // marketplace when the player may purchase, otherwise a pop-up tells
            // the player that purchasing is not possible
            if (Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.Y))
                if (CurrentGameInfo.Trial && !Guide.IsVisible)
                    if (CurrentGameInfo.CurrentGameState != CurrentGameInfo.GameState.Menu ||
                        menuHandler.CurrentScreen != MenuHandler.Screen.Title)
                    {
                        // A player without purchase privileges gets the NoPurchase pop-up instead
                        // of the marketplace.
                        if (CanPurchase())
                        {
                            Guide.ShowMarketplace(Input[CurrentGameInfo.PlayerIndex].Player);
                            WentMarketPlace = true;
                            UpdatesSinceWentMarketPlace = 0;
                        }
                        else
                        {
                            CurrentGameInfo.PopUpState = true;
                            CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.NoPurchase;
                        }
                    }


            // After 6 minutes of play any visible Guide is treated like a marketplace visit, so
            // the trial flag is rechecked once it closes. Minutes is the minutes component of
            // TotalGameTime, so this holds only from minute 6 to 59 of each hour.
            bool trialCheckBoxMet = CurrentGameInfo.Trial &&
                gameTime.TotalGameTime.Minutes >= 6 && Guide.IsVisible;
            if (trialCheckBoxMet)
            {
                WentMarketPlace = true;
                UpdatesSinceWentMarketPlace = 0;
            }

            if (WentMarketPlace)
            {
                // We need an amount of time to pass after the dialog is gone, otherwise
                // it could happen that IsTrialMode won't have reset to its correct value.
                // We found that waiting 2 seconds seems about right.
                if (!Guide.IsVisible && UpdatesSinceWentMarketPlace >= 120)
                {
                    WentMarketPlace = false;
                    bool oldTrial = CurrentGameInfo.Trial;
                    CurrentGameInfo.Trial = Guide.IsTrialMode;
                    // A trial-to-full change sets SetStorage, so the next Update loads the saved
                    // items, which the trial never loads.
                    if (oldTrial != CurrentGameInfo.Trial)
                    {
                        CurrentGameInfo.SetStorage = true;
                    }
                }
            }
        }
        
        private bool CanPurchase()
        {
            foreach (SignedInGamer gamer in Gamer.SignedInGamers)
                if (gamer.PlayerIndex == Input[CurrentGameInfo.PlayerIndex].Player &&
                    gamer.Privileges.AllowPurchaseContent)
                    return true;
            
            return false;
        }

        private bool WentMarketPlace = false;
        private int UpdatesSinceWentMarketPlace = 0;


        public void LoadingHandler() {
            switch(CurrentGameInfo.ChangeGameState) {
                case CurrentGameInfo.GameState.Menu:
                    menuHandler.LoadContent();

                    // The check repeats on every menu load while the game is in trial, and stops
                    // once a full licence has been seen.
                    if (!CurrentGameInfo.CheckedTrial)
                    {
                        if (Guide.IsTrialMode)
                        {
                            CurrentGameInfo.Trial = true;
                        }
                        else
                        {
                            CurrentGameInfo.Trial = false;
                            CurrentGameInfo.CheckedTrial = true;
                        }
                    }

                    break;
                case CurrentGameInfo.GameState.GameMap:
                    // A fresh GameMapHandler is built on each entry to the map, so map state never
                    // carries over. LoadContent is called again because the unload before loading
                    // also dropped Loader's shared content.
                    gameMapHandler = new GameMapHandler();
                    gameMapHandler.LoadContent();
                    LoadContent();
                    break;
                case CurrentGameInfo.GameState.SplashScreens:
                    splashScreenHandler.LoadContent();
                    break;
                default:
                    break;
            }

            // Elapsed time is reset so the long load does not register as a huge frame delta.
            ResetElapsedTime();
            CurrentGameInfo.CurrentGameState = CurrentGameInfo.ChangeGameState;
            popUpHandler.LoadContent();
        }

        // Draw a loading screen
        public void LoadingDraw() {
            GraphicsDevice.Clear(Color.Black);
            
            spriteBatch.Begin();
            spriteBatch.Draw(loadingScreen, Camera.ViewPort, Color.White);
            spriteBatch.End();
        }

        // Exit game
        public void ExitGame() {
            Exit();
        }

        public static void Save( )
        {
            // Saves to the storage device that was selected when loading
            SaveData(storageDevice);
            
        }

        /// <summary>
        /// Does nothing if there is no device or it has been disconnected. FileMode.Create
        /// overwrites any earlier save.
        /// </summary>
        public static void SaveData(StorageDevice storageDevice)
        {
            if (storageDevice == null || !storageDevice.IsConnected)
            {
                return;
            }

            using (StorageContainer container = OpenContainer(storageDevice)) {
                using (Stream s = container.OpenFile("SaveAmerica", FileMode.Create))
                {
                    using (XmlWriter xw = XmlWriter.Create(s))
                    {
                        // In this saved file at the Root there is a series of Achievment information
                        xw.WriteStartElement("Achievements");

                        XmlSerializer xmlSerH = new XmlSerializer(typeof(PresidentJohnAmericaSave));
                        xmlSerH.Serialize(xw, Achievements);
                        xw.WriteEndElement();
                    }
                }
            }
        }

        public static void Load( )
        {
            // StorageSelected is set before the selector returns. GetStorageDeviceResult clears it
            // again if no device is picked.
            CurrentGameInfo.StorageSelected = true;
            // The device selector is used to determine which storage
            // device the game is using
            Game1.GetStorageDevice(LoadData);
            
        }

        /// <summary>
        /// A missing save file leaves Achievements and CurrentGameInfo as they are.
        /// </summary>
        public static void LoadData(StorageDevice storageDevice)
        {
            if (storageDevice == null || !storageDevice.IsConnected)
            {
                return;
            }

            using (StorageContainer container = OpenContainer(storageDevice))
            {
                
                // Ensures that the save file is on the harddrive
                if (container.FileExists("SaveAmerica"))
                {
                    using (Stream s = container.OpenFile("SaveAmerica", FileMode.Open))
                    {
                        using (XmlReader xr = XmlReader.Create(s))
                        {
                            xr.ReadStartElement("Achievements");

                            XmlSerializer xmlSerH = new XmlSerializer(typeof(PresidentJohnAmericaSave));

                            Achievements = xmlSerH.Deserialize(xr) as PresidentJohnAmericaSave;

                            xr.ReadEndElement();
                            UpdateLoadedInformation();
                        }
                    }
                }
                else
                {
                    return;
                }
            }
        }

        private static StorageContainer OpenContainer(StorageDevice storageDevice)
        {
            // Blocks the calling thread until the container opens, so every save and load runs
            // synchronously inside Update.
            IAsyncResult result = storageDevice.BeginOpenContainer("SaveAmerica", null, null);

            result.AsyncWaitHandle.WaitOne();
            StorageContainer container = storageDevice.EndOpenContainer(result);
            result.AsyncWaitHandle.Close();

            return container;
        }
        
        /// <summary>
        /// Delegate type used by GetStorageDevice.  When GetStorageDevice is
        /// called, the user may be prompted to pick a storage device (storage
        /// devices are required on the Xbox 360, where saved games are stored
        /// on a memory unit).  After the user has picked the storage device,
        /// the delegate referenced in the call to GetStorageDevice will be
        /// called.  A storage device object may be provided to the delegate,
        /// though the object may also be null in the case that the user did
        /// not select a storage device.
        /// </summary>
        public delegate void StorageDeviceDelegate(StorageDevice storageDevice);

        private static StorageDevice storageDevice;

        /// <summary>
        /// Attempts to get a StorageDevice, and calls the specified retrieval
        /// delegate when the device has been determined.  If a device has already
        /// been selected, the existing device may be passed to the delegate.  If
        /// the device has not yet been set, it may be necessary to guide the user
        /// through the process of selecting a storage device.  If storage is not
        /// available, this process will not be completed, and the delegate will not
        /// be called.
        /// </summary>
        /// <param name="retrievalDelegate">Method to call when the requested
        /// storage device is available.</param>
        public static void GetStorageDevice(StorageDeviceDelegate retrievalDelegate)
        {
            // Make sure that the delegate value is valid
            if (retrievalDelegate == null)
            {
                throw new ArgumentNullException("retrievalDelegate");
            }

            // When the previously-selected storage device is available, don't prompt
            // the user, simply call the delegate with the selected device
            if (storageDevice != null && storageDevice.IsConnected)
            {
                retrievalDelegate(storageDevice);
            }
            else
            {

                // Prior to requesting a storage device, we need to guard against
                // multiple requests.  If a storage device has already been requested
                // there is no need to prompt the user again.  Otherwise, it may be
                // possible for the user to cause the storage prompt to appear twice.
                if (!Guide.IsVisible)
                {
                    // Set the storage device to null, which will cause the device
                    // prompt to occur
                    storageDevice = null;

                    // Ask the user to select a storage device.  When the user has
                    // made a selection (or the request is otherwise canceled),
                    // GetStorageDeviceResult will be called.
                    StorageDevice.BeginShowSelector(GetStorageDeviceResult, retrievalDelegate);
                }
            }
        }

        /// <summary>
        /// Called when the storage device request is completed.  Here we determine
        /// which storage device, if any, was selected.  Then we invoke the delegate
        /// provided to GetStorageDevice if a storage device is available.
        /// </summary>
        /// <param name="result">Result of the storage device selection request.</param>
        private static void GetStorageDeviceResult(IAsyncResult result)
        {
            // Check to see if the operation is complete.  It may be possible (though
            // very unlikely) for the user to guide the device prompt to appear and
            // then cause the calling screen to be closed.
            if (result == null || !result.IsCompleted)
            {
                // We may not have set the storage device, so there is no need to call EndShowSelector
                return;
            }

            // The cached device is replaced with the user's choice, which may be null if the
            // selector was cancelled.
            storageDevice=StorageDevice.EndShowSelector(result);

            if (storageDevice != null && storageDevice.IsConnected)
            {
                StorageDeviceDelegate retrievalDelegate = result.AsyncState as StorageDeviceDelegate;
                if (retrievalDelegate != null)
                {
                    retrievalDelegate(storageDevice);
                }
            }
            else
            {
                CurrentGameInfo.StorageSelected = false;
            }
        }

        /// <summary>
        /// Index layout: item n (from 0) stores Unlocked at 2n and Enabled at 2n+1. For example,
        /// Sword is item 4, at indexes 8 and 9. The array needs at least 28 entries, and
        /// UpdateLoadedInformation must use the same order.
        /// </summary>
        public void UpdateSaveInformation()
        {
            //First item, Pistol, Unlocked=False, Enabled=False
            Achievements.Achievements[0] = CurrentGameInfo.PistolUnlocked;
            Achievements.Achievements[1] = CurrentGameInfo.PistolEnabled;

            // 2nd item, Rotary Phone, Unlocked=False, Enabled=False
            Achievements.Achievements[2] = CurrentGameInfo.PhoneUnlocked;
            Achievements.Achievements[3] = CurrentGameInfo.PhoneEnabled;

            // 3rd item, Adaman, Unlocked=False, Enabled=False
            Achievements.Achievements[4] = CurrentGameInfo.AdamanUnlocked;
            Achievements.Achievements[5] = CurrentGameInfo.AdamanEnabled;

            // 4th item, Nobel Peace Prize, Unlocked=False, Enabled=False
            Achievements.Achievements[6] = CurrentGameInfo.NobelUnlocked;
            Achievements.Achievements[7] = CurrentGameInfo.NobelEnabled;

            // 5th item, Sword, Unlocked=False, Enabled=False
            Achievements.Achievements[8] = CurrentGameInfo.SwordUnlocked;
            Achievements.Achievements[9] = CurrentGameInfo.SwordEnabled;

            // 6th item, Ammo, Unlocked=False, Enabled=False
            Achievements.Achievements[10] = CurrentGameInfo.AmmoUnlocked;
            Achievements.Achievements[11] = CurrentGameInfo.AmmoEnabled;

            // 7th item, Glasses, Unlocked=False, Enabled=False
            Achievements.Achievements[12] = CurrentGameInfo.GlassesUnlocked;
            Achievements.Achievements[13] = CurrentGameInfo.GlassesEnabled;

            // 8th item, Girl, Unlocked=False, Enabled=False
            Achievements.Achievements[14] = CurrentGameInfo.GirlUnlocked;
            Achievements.Achievements[15] = CurrentGameInfo.GirlEnabled;

            // 9th item, Weapons, Unlocked=False, Enabled=False
            Achievements.Achievements[16] = CurrentGameInfo.WeaponsUnlocked;
            Achievements.Achievements[17] = CurrentGameInfo.WeaponsEnabled;

            // 10th item, Cigar, Unlocked=False, Enabled=False
            Achievements.Achievements[18] = CurrentGameInfo.CigarUnlocked;
            Achievements.Achievements[19] = CurrentGameInfo.CigarEnabled;

            // 11th item, Headset, Unlocked=False, Enabled=False
            Achievements.Achievements[20] = CurrentGameInfo.HeadsetUnlocked;
            Achievements.Achievements[21] = CurrentGameInfo.HeadsetEnabled;

            // 12th item, Jetpack, Unlocked=False, Enabled=False
            Achievements.Achievements[22] = CurrentGameInfo.JetUnlocked;
            Achievements.Achievements[23] = CurrentGameInfo.JetEnabled;

            // 13th item, Boots, Unlocked=False, Enabled=False
            Achievements.Achievements[24] = CurrentGameInfo.BootsUnlocked;
            Achievements.Achievements[25] = CurrentGameInfo.BootsEnabled;

            // 14th item, Futuristic Nav, Unlocked=False, Enabled=False
            Achievements.Achievements[26] = CurrentGameInfo.NavUnlocked;
            Achievements.Achievements[27] = CurrentGameInfo.NavEnabled;
        }
        public static void UpdateLoadedInformation()
        {
            //First item, Pistol, Unlocked=False, Enabled=False
            CurrentGameInfo.PistolUnlocked = Achievements.Achievements[0];
            CurrentGameInfo.PistolEnabled = Achievements.Achievements[1];

            // 2nd item, Rotary Phone, Unlocked=False, Enabled=False
            CurrentGameInfo.PhoneUnlocked = Achievements.Achievements[2];
            CurrentGameInfo.PhoneEnabled = Achievements.Achievements[3];

            // 3rd item, Adaman, Unlocked=False, Enabled=False
            CurrentGameInfo.AdamanUnlocked = Achievements.Achievements[4];
            CurrentGameInfo.AdamanEnabled = Achievements.Achievements[5];

            // 4th item, Nobel Peace Prize, Unlocked=False, Enabled=False
            CurrentGameInfo.NobelUnlocked = Achievements.Achievements[6];
            CurrentGameInfo.NobelEnabled = Achievements.Achievements[7];

            // 5th item, Sword, Unlocked=False, Enabled=False
            CurrentGameInfo.SwordUnlocked = Achievements.Achievements[8];
            CurrentGameInfo.SwordEnabled = Achievements.Achievements[9];

            // 6th item, Ammo, Unlocked=False, Enabled=False
            CurrentGameInfo.AmmoUnlocked = Achievements.Achievements[10];
            CurrentGameInfo.AmmoEnabled = Achievements.Achievements[11];

            // 7th item, Glasses, Unlocked=False, Enabled=False
            CurrentGameInfo.GlassesUnlocked = Achievements.Achievements[12];
            CurrentGameInfo.GlassesEnabled = Achievements.Achievements[13];

            // 8th item, Girl, Unlocked=False, Enabled=False
            CurrentGameInfo.GirlUnlocked = Achievements.Achievements[14];
            CurrentGameInfo.GirlEnabled = Achievements.Achievements[15];

            // 9th item, Weapons, Unlocked=False, Enabled=False
            CurrentGameInfo.WeaponsUnlocked = Achievements.Achievements[16];
            CurrentGameInfo.WeaponsEnabled = Achievements.Achievements[17];

            // 10th item, Cigar, Unlocked=False, Enabled=False
            CurrentGameInfo.CigarUnlocked = Achievements.Achievements[18];
            CurrentGameInfo.CigarEnabled = Achievements.Achievements[19];

            // 11th item, Headset, Unlocked=False, Enabled=False
            CurrentGameInfo.HeadsetUnlocked = Achievements.Achievements[20];
            CurrentGameInfo.HeadsetEnabled = Achievements.Achievements[21];

            // 12th item, Jetpack, Unlocked=False, Enabled=False
            CurrentGameInfo.JetUnlocked = Achievements.Achievements[22];
            CurrentGameInfo.JetEnabled = Achievements.Achievements[23];

            // 13th item, Boots, Unlocked=False, Enabled=False
            CurrentGameInfo.BootsUnlocked = Achievements.Achievements[24];
            CurrentGameInfo.BootsEnabled = Achievements.Achievements[25];

            // 14th item, Futuristic Nav, Unlocked=False, Enabled=False
            CurrentGameInfo.NavUnlocked = Achievements.Achievements[26];
            CurrentGameInfo.NavEnabled = Achievements.Achievements[27];
        }
	}
}
