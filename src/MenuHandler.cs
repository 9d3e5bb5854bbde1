/*
 * Holds one instance of each menu screen, keyed by Screen, and routes Update and Draw to the
 * current one. A screen requests a switch by setting its NewScreen. Update adopts that request and
 * then resets every screen's NewScreen to itself, so each request is used only once. Draw wraps
 * the current screen in a single sprite batch Begin/End pair.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class MenuHandler
    {
        // Enumerations.
        public enum Screen { Title, MainMenu, Options };

        // Variables for the class.
        public Screen CurrentScreen;
        Dictionary<Screen, MenuScreen> Screens = new Dictionary<Screen, MenuScreen>();

        public MenuHandler()
        {
            // Add screens to the handler.
            Screens[Screen.Title]    = new Title();
            Screens[Screen.MainMenu] = new MainMenu();
            Screens[Screen.Options]  = new Options();

            CurrentScreen = Screen.Title;
            // Only the starting screen is flagged as coming in here.
            Screens[CurrentScreen].IsComingIn = true;
        }
        
        public void LoadContent()
        {
            Screens[Screen.Title].LoadContent();
            Screens[Screen.MainMenu].LoadContent();
            Screens[Screen.Options].LoadContent();
            // Loading also resets the shared camera to the origin.
            Camera.Position = Vector2.Zero;
        }

        public void Update(GameTime gameTime)
        {
            // The request must be read before the resets below; otherwise it would be lost and the
            // screen would never change.
            CurrentScreen = Screens[CurrentScreen].NewScreen;

            Screens[Screen.Title].NewScreen = Screen.Title;
            Screens[Screen.Options].NewScreen = Screen.Options;
            Screens[Screen.MainMenu].NewScreen = Screen.MainMenu;

            // The newly current screen updates and then reads input, both in the same call that
            // switched to it.
            Screens[CurrentScreen].Update(gameTime);
            Screens[CurrentScreen].UpdatePlayerInput();
        }

        public void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.Begin();
            Screens[CurrentScreen].Draw(gameTime);
            Game1.drawTool.spriteBatch.End();
        }
    }
}
