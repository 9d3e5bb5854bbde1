/*
 * Drives the game from launch through its front-end screens: splash, title, main menu, tutorial
 * and briefing. Each xUnit fact hands Play.Run an iterator script that yields between its checks.
 * Private game state is read by name through Play.Field, and the two timer facts also write it by
 * reflection, so the field names here must match the game's. ToMainMenu is the shared start: it
 * waits for the Menu state, holds Start until SetStorage turns true, then waits for the main menu.
 * ToTutorial and ToBriefing build on ToMainMenu, and WorldTests calls it too.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace SaveAmerica.Tests
{
    /// <summary>The splash, title, main menu and briefing, played from the start.</summary>
    public class MenuTests
    {
        /// <summary>
        /// Reads the game's private menuHandler field by name; Screen and Entry chain from it, so
        /// renaming that field breaks every helper here.
        /// </summary>
        private static MenuHandler Menu(Play play) => Play.Field<MenuHandler>(play.Game1, "menuHandler");

        /// <summary>
        /// The indexer throws KeyNotFoundException if the handler's Screens dictionary has no entry
        /// for the asked screen.
        /// </summary>
        private static MenuScreen Screen(Play play, MenuHandler.Screen screen) =>
            Play.Field<Dictionary<MenuHandler.Screen, MenuScreen>>(Menu(play), "Screens")[screen];

        /// <summary>
        /// The main menu's selected index. The tests imply 0 is the tutorial, 1 the briefing, 2
        /// Unlockables and 3 Exit.
        /// </summary>
        private static int Entry(Play play) => Play.Field<int>(Screen(play, MenuHandler.Screen.MainMenu), "whichEntry");

        /// <summary>Waits for the title, then presses Start on it.</summary>
        public static IEnumerable ToMainMenu(Play play)
        {
            foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 1200, "the title")) yield return f;
            // Holding Start, rather than tapping it, keeps the button down across however many
            // updates the title takes to set SetStorage, within a bound of 30.
            play.Pad.Held.Add(Buttons.Start);
            foreach (object f in Play.Until(() => CurrentGameInfo.SetStorage, 30, "SetStorage")) yield return f;
            play.Pad.Held.Remove(Buttons.Start);
            foreach (object f in Play.Until(() => Menu(play).CurrentScreen == MenuHandler.Screen.MainMenu, 30, "the main menu")) yield return f;
        }

        /// <summary>How bright the middle of the splash screen draws: red, green and blue summed.</summary>
        private static int Shade(Play play)
        {
            GraphicsDevice device = play.Game1.GraphicsDevice;
            using RenderTarget2D target = new RenderTarget2D(device, 1280, 720);
            device.SetRenderTarget(target);
            Play.Field<SplashScreenHandler>(play.Game1, "splashScreenHandler").Draw(new GameTime());
            // Unbinding the target before GetData sends drawing back to the back buffer, since XNA
            // will not read back a render target that is still set.
            device.SetRenderTarget(null);
            Color[] pixel = new Color[1];
            target.GetData(0, new Rectangle(640, 360, 1, 1), pixel, 0, 1);
            // The sum runs from 0 for black to 765 for white, so below 20 is near black and above
            // 100 is visibly lit.
            return pixel[0].R + pixel[0].G + pixel[0].B;
        }

        [Fact]
        public void J1_SplashFadesToTheTitleScreen()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                Assert.Equal(CurrentGameInfo.GameState.SplashScreens, CurrentGameInfo.CurrentGameState);
                // The splash comes in from black.
                Assert.True(Shade(play) < 20);
                // The fade must lift the centre above 100 within 200 yields.
                foreach (object f in Play.Frames(200)) yield return f;
                Assert.True(Shade(play) > 100);
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 1200, "the title")) yield return f;
                Assert.Equal(MenuHandler.Screen.Title, Menu(play).CurrentScreen);
                foreach (object f in Play.Frames(5)) yield return f;
                // Five yields after the Menu state begins, the title music must be playing.
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }

        [Fact]
        public void J2_StartOnTheTitleOpensTheMainMenuAndAsksForStorage()
        {
            // ToMainMenu's own bounded waits are the whole check: the title, SetStorage and the
            // main menu must each arrive in turn.
            Play.Run(play => ToMainMenu(play));
        }

        [Fact]
        public void J3_MainMenuSelectionWrapsAndBReturnsToTheTitle()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in ToMainMenu(play)) yield return f;
                // Up from entry 0 wraps to 3. Two downs then go 3 to 0 to 1, so the wrap is
                // checked in both directions.
                foreach (object f in play.Press(Buttons.DPadUp)) yield return f;
                Assert.Equal(3, Entry(play));
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                Assert.Equal(1, Entry(play));
                // Unlockables opens the gear list over the menu.
                foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                Assert.True(CurrentGameInfo.PopUpState);
                Assert.Equal(CurrentGameInfo.PopUpMenu.AchievementList, CurrentGameInfo.WhichPopUpMenu);
                // The first B only closes the pop-up and leaves the main menu in place; the second
                // B backs out of the main menu to the title.
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.False(CurrentGameInfo.PopUpState);
                Assert.Equal(MenuHandler.Screen.MainMenu, Menu(play).CurrentScreen);
                foreach (object f in play.Press(Buttons.B)) yield return f;
                Assert.Equal(MenuHandler.Screen.Title, Menu(play).CurrentScreen);
            }
        }

        [Fact]
        public void MainMenuGoesBackToTheTitleAfter100IdleSeconds()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in ToMainMenu(play)) yield return f;
                MenuScreen mainMenu = Screen(play, MenuHandler.Screen.MainMenu);
                // Setting the idle timer to 99.9 puts it a tenth short of the 100 seconds in the
                // fact's name, so the fall back to the title comes inside the 30-step wait.
                mainMenu.GetType().GetField("TotalTime", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(mainMenu, 99.9);
                foreach (object f in Play.Until(() => Menu(play).CurrentScreen == MenuHandler.Screen.Title, 30, "the title")) yield return f;
            }
        }

        [Fact]
        public void J4_ExitEndsTheProgram()
        {
            // exited starts true and only the script's last statement clears it. Script is not
            // static so that it can write this local.
            bool exited = true;
            Play.Run(Script);
            Assert.True(exited);

            IEnumerable Script(Play play)
            {
                foreach (object f in ToMainMenu(play)) yield return f;
                foreach (object f in play.Press(Buttons.DPadUp)) yield return f;
                foreach (object f in play.Press(Buttons.A)) yield return f;
                // The game exits within the press; reaching this line means it did not.
                exited = false;
            }
        }

        /// <summary>
        /// The map's tutorial clip number; the tutorial fact expects 1 for the first clip and 14
        /// for the last.
        /// </summary>
        private static int Clip(Play play) => Play.Field<int>(play.Map, "TutorialAudioIndex");

        /// <summary>Chooses the tutorial on the main menu and waits for its first clip.</summary>
        private static IEnumerable ToTutorial(Play play)
        {
            foreach (object f in ToMainMenu(play)) yield return f;
            // A on the first entry, with no movement first, chooses the tutorial.
            foreach (object f in play.Press(Buttons.A)) yield return f;
            Assert.True(CurrentGameInfo.Tutorial);
            foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.GameMap && Clip(play) == 1, 600, "the first clip")) yield return f;
        }

        /// <summary>Chooses Play Game on the main menu, which opens the briefing.</summary>
        private static IEnumerable ToBriefing(Play play)
        {
            foreach (object f in ToMainMenu(play)) yield return f;
            // One step down selects the entry that opens the briefing, which runs on the screen
            // named Options.
            foreach (object f in play.Press(Buttons.DPadDown)) yield return f;
            foreach (object f in play.Press(Buttons.A)) yield return f;
            Assert.Equal(MenuHandler.Screen.Options, Menu(play).CurrentScreen);
        }

        /// <summary>Presses RB once the playing clip has ended.</summary>
        private static IEnumerable NextClip(Play play)
        {
            // Waiting for Stopped first makes RB land between clips rather than during one.
            foreach (object f in Play.Until(() => MediaPlayer.State == MediaState.Stopped, 600, "the clip's end")) yield return f;
            foreach (object f in play.Press(Buttons.RightShoulder)) yield return f;
        }

        [Fact]
        public void J5_TutorialPlaysItsClipsInTurnAndReturnsToTheMenu()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in ToTutorial(play)) yield return f;
                foreach (object f in Play.Until(() => MediaPlayer.State == MediaState.Stopped, 600, "the clip's end")) yield return f;
                // LB on the first clip keeps the index at 1 and starts playback again, because
                // there is no earlier clip.
                foreach (object f in play.Press(Buttons.LeftShoulder)) yield return f;
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                Assert.Equal(1, Clip(play));
                // Each pass waits out the current clip and presses RB, so the loop walks clips 1
                // through 14 in order.
                while (Clip(play) < 14)
                    foreach (object f in NextClip(play)) yield return f;
                // RB after the last clip has started stays on it.
                foreach (object f in NextClip(play)) yield return f;
                Assert.Equal(14, Clip(play));
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 900, "the menu")) yield return f;
                // Leaving after the last clip must clear the Tutorial flag.
                Assert.False(CurrentGameInfo.Tutorial);
            }
        }

        [Fact]
        public void BackQuitsTheTutorial()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in ToTutorial(play)) yield return f;
                // Back quits straight away; the menu must come within 120.
                foreach (object f in play.Press(Buttons.Back)) yield return f;
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.Menu, 120, "the menu")) yield return f;
                Assert.False(CurrentGameInfo.Tutorial);
            }
        }

        [Fact]
        public void J6_BriefingPlaysAndStartSkipsItOnlyAfterThreeSeconds()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in ToBriefing(play)) yield return f;
                foreach (object f in Play.Frames(2)) yield return f;
                Assert.True(Game1.moviePlayer.IsPlaying);
                // Start in the movie's first moments must leave ChangeGameState at Menu, meaning
                // no move to the map is queued.
                foreach (object f in play.Press(Buttons.Start)) yield return f;
                Assert.Equal(CurrentGameInfo.GameState.Menu, CurrentGameInfo.ChangeGameState);
                // 180 yields is the three seconds of the name at 60 a second. Start then skips to
                // the map and must stop the movie.
                foreach (object f in Play.Frames(180)) yield return f;
                foreach (object f in play.Press(Buttons.Start)) yield return f;
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.GameMap, 600, "the map")) yield return f;
                Assert.False(Game1.moviePlayer.IsPlaying);
            }
        }

        [Fact]
        public void BriefingMovesOnToTheMapAfter151Seconds()
        {
            Play.Run(Script);

            static IEnumerable Script(Play play)
            {
                foreach (object f in ToBriefing(play)) yield return f;
                MenuScreen briefing = Screen(play, MenuHandler.Screen.Options);
                // 150.9 leaves a tenth of a second before the 151 in the fact's name. This lookup
                // searches only non-public fields.
                briefing.GetType().GetField("TimeSinceStarted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(briefing, 150.9);
                foreach (object f in Play.Until(() => CurrentGameInfo.CurrentGameState == CurrentGameInfo.GameState.GameMap, 600, "the map")) yield return f;
            }
        }
    }
}
