/*
 * Title screen that plays an attract loop of seven newspaper images over a dimmed sky, with a
 * single "Press Start" entry from the base menu. Update counts updates and elapsed seconds, and
 * HandleNewspaperTiming uses the count to slide each paper in from the right edge, hold it
 * centred, then spin it off to the left. UpdatePlayerInput starts the intro song on the first call
 * of each cycle, and restarts the whole cycle after 105 seconds. Start on any of the four pads
 * leaves for the main menu. That same call binds the pressing pad to input slot 0 and resets the
 * loop.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class Title : MenuScreen
    {
        #region Declaration Section
        Texture2D sky, box;
        /// <summary>
        /// Set while the intro song still needs to be started; UpdatePlayerInput clears it after
        /// playing and sets it again whenever the loop resets.
        /// </summary>
        bool IsNewTitle = true;
        double TotalTime = 0;
        /// <summary>
        /// Update count since the loop began; 0 means the papers still need placing, and every
        /// paper's schedule is measured against it.
        /// </summary>
        int updates = 0;

        // New Paper Pic Info
        Texture2D[] Newspaper = new Texture2D[7];
        Vector2[] location = new Vector2[7];
        float[] scale = new float[7];
        float[] rotation = new float[7];
        /// <summary>
        /// Per-paper update counts for entering and leaving; each paper's out value equals the next
        /// paper's in value, so one starts moving as the previous leaves.
        /// </summary>
        int[] paperInUpdates = new int[7];
        int[] paperOutUpdates = new int[7];
        #endregion

        public Title()
        {
            menuEntries = new List<string>();
            menuEntries.Add("Press Start");
            thisScreen = MenuHandler.Screen.Title;
        }

        // Load the Title Content
        public override void LoadContent()
        {
            box = Game1.Loader.Content.Load<Texture2D>("BlackSquare");
            Newspaper[0] = Game1.Loader.Content.Load<Texture2D>("MainMenu/newspaper01");
            Newspaper[1] = Game1.Loader.Content.Load<Texture2D>("MainMenu/newspaper03");
            Newspaper[2] = Game1.Loader.Content.Load<Texture2D>("MainMenu/newspaper02");
            Newspaper[3] = Game1.Loader.Content.Load<Texture2D>("MainMenu/newspaper04");
            Newspaper[4] = Game1.Loader.Content.Load<Texture2D>("MainMenu/newspaper05");
            Newspaper[5] = Game1.Loader.Content.Load<Texture2D>("MainMenu/newspaper06");
            Newspaper[6] = Game1.Loader.Content.Load<Texture2D>("MainMenu/newspaper07");
            paperInUpdates[0] = 1;     // Frame 00
            paperOutUpdates[0] = 540;   // Frame 09
            paperInUpdates[1] = 540;    // Frame 09 
            paperOutUpdates[1] = 1140;  // Frame 20
            paperInUpdates[2] = 1140;   // Frame 20
            paperOutUpdates[2] = 2300;  // Frame 39
            paperInUpdates[3] = 2300;   // Frame 39
            paperOutUpdates[3] = 3360;  // Frame 56
            paperInUpdates[4] = 3360;   // Frame 56
            paperOutUpdates[4] = 4020;  // Frame 67
            paperInUpdates[5] = 4020;   // Frame 67
            paperOutUpdates[5] = 5160;  // Frame 86
            paperInUpdates[6] = 5160;   // Frame 86
            paperOutUpdates[6] = 15000; // Forever

            sky = Game1.Loader.Content.Load<Texture2D>("MainMenu/Sunsetwatercolor");

            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            // Only do this if just loaded the title menu
            if (updates == 0)
            {
                // Places every paper just off the right edge at x 1280, vertically centred on y
                // 360, with no rotation, before any timing runs.
                for (int i = 6; i >= 0; i--)
                {
                    location[i] = new Vector2(1280, 360 - (Newspaper[i].Height / 2));
                    rotation[i] = 0;
                    scale[i] = 0;
                }
            }

            TotalTime += gameTime.ElapsedGameTime.TotalSeconds;
            updates += 1;
            HandleNewspaperTiming();

            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.Draw(box, new Rectangle(0, 0, 1280, 720), Color.White);
            Game1.drawTool.spriteBatch.Draw(sky, new Rectangle(0 - 50, 0 - 50, sky.Width + 100, sky.Height + 100), new Color(100,100,100,100));
            // After a reset sets updates to 0, locations still hold the previous cycle's positions
            // until the next Update. Requiring more than one update hides the papers until
            // placement and a timing step have both run.
            if (updates > 1)
            {
                // Drawn from index 6 down to 0, so lower-numbered papers land on top of later
                // ones.
                for (int i = 6; i >= 0; i--)
                {
                    // location is the top-left corner; adding half the size and using the centre
                    // as origin makes rotation spin each paper about its middle.
                    Game1.drawTool.spriteBatch.Draw(Newspaper[i], new Rectangle((int)location[i].X + (Newspaper[i].Width/2), (int)location[i].Y + (Newspaper[i].Height/2), Newspaper[i].Width, Newspaper[i].Height), null, Color.White, rotation[i], new Vector2(Newspaper[i].Width / 2, Newspaper[i].Height / 2), SpriteEffects.None, .1f);
                }
            }

            base.Draw(gameTime);
        }

        public void HandleNewspaperTiming()
        {
            // A paper whose count equals its in or out value exactly matches no branch and holds
            // still for that update.
            for (int i = 0; i <= 6; i++)
            {
                if (updates < paperInUpdates[i])
                {
                    // Do Nothing
                }
                else if (updates > paperInUpdates[i] && updates < paperOutUpdates[i])
                {
                    // Slides left 10 pixels and turns 0.3 radians per update until it reaches 640
                    // - Width/2, then snaps there unrotated. A 400-wide paper stops at x 440 after
                    // 84 updates from 1280.
                    if(location[i].X > (1280/2) - (Newspaper[i].Width / 2))
                    {
                        location[i].X -= 10;
                        location[i].Y = (360 - (Newspaper[i].Height / 2));
                        rotation[i] += .3f;
                    }
                    else
                    {
                        location[i].X = (1280 / 2) - (Newspaper[i].Width / 2);
                        rotation[i] = 0;
                    }
                }
                else if (updates > paperOutUpdates[i])
                {
                    // Keeps sliding and spinning left until x is at most minus twice the paper's
                    // width, then stays put.
                    if (location[i].X > 0 - (Newspaper[i].Width*2))
                    {
                        location[i].X -= 10;
                        rotation[i] += .3f;
                    }
                }
            }
        }
        
        public override void UpdatePlayerInput()
        {
            base.UpdatePlayerInput();

            // The song is set not to repeat, and plays once per cycle.
            if (IsNewTitle)
            {
                IsNewTitle = false;
                MediaPlayer.IsRepeating = false;
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/Chinese Intro"));
            }

            // After 105 seconds the counters and flag reset, so the next Update re-places the
            // papers and the next call here replays the song.
            if (TotalTime >= 105)
            {
                IsNewTitle = true;
                TotalTime = 0;
                updates = 0;
            }
            // Pads are read directly rather than through Game1.Input because this press decides
            // which pad slot 0 follows. If several pads hold Start in one call, the last one
            // checked wins.
            if (GamePad.GetState(PlayerIndex.One).IsButtonDown(Buttons.Start))
            {
                NewScreen = MenuHandler.Screen.MainMenu;
                Game1.Input[0].Player = PlayerIndex.One;
                CurrentGameInfo.SetStorage = true;
                IsNewTitle = true;
                TotalTime = 0;
                updates = 0;
                MediaPlayer.Stop();
            }

            if (GamePad.GetState(PlayerIndex.Two).IsButtonDown(Buttons.Start))
            {
                NewScreen = MenuHandler.Screen.MainMenu;
                Game1.Input[0].Player = PlayerIndex.Two;
                CurrentGameInfo.SetStorage = true;
                IsNewTitle = true;
                TotalTime = 0;
                updates = 0;
                MediaPlayer.Stop();
            }

            if (GamePad.GetState(PlayerIndex.Three).IsButtonDown(Buttons.Start))
            {
                NewScreen = MenuHandler.Screen.MainMenu;
                Game1.Input[0].Player = PlayerIndex.Three;
                CurrentGameInfo.SetStorage = true;
                IsNewTitle = true;
                TotalTime = 0;
                updates = 0;
                MediaPlayer.Stop();
            }

            if (GamePad.GetState(PlayerIndex.Four).IsButtonDown(Buttons.Start))
            {
                NewScreen = MenuHandler.Screen.MainMenu;
                Game1.Input[0].Player = PlayerIndex.Four;
                CurrentGameInfo.SetStorage = true;
                IsNewTitle = true;
                TotalTime = 0;
                updates = 0;
                MediaPlayer.Stop();
            }
        }
    }
}
