/*
 * Game-over pop-up that fades in a full-screen image while its song plays, then returns to the
 * menu when A is pressed. Update counts its calls in updates, drives the fade through opacity and
 * ignores A for the first 60 updates; Draw tints the image by that opacity.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class WorldWar3 : PopUpScreen
    {
        int updates = 0, opacity;
        Texture2D gameover;

        public WorldWar3()
        {
            
            menuEntries = new List<string>();
            menuEntries.Add("Game Over");
            menuEntries.Add("");
            menuEntries.Add("Press A to Exit");
            minSelectableEntry = 0;
            LoadContent();
        }

        public override void LoadContent()
        {
            gameover = Game1.Loader.Content.Load<Texture2D>("gameover");
            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // updates is 0 only on the first Update after construction or after the reset below,
            // so the song starts once per showing.
            if (updates == 0)
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/Game Over Bit 04"));

            updates++;

            // Capped at 500, giving the fade factor opacity / 500f: 0.5 after 250 updates, full
            // after 500.
            opacity = (int)MathHelper.Min(updates,500f);

            maxSelectableEntry = menuEntries.Count;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsDown())
                whichEntry++;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsUp())
                whichEntry--;
            if (whichEntry < minSelectableEntry)
                whichEntry = maxSelectableEntry - 1;
            if (whichEntry >= maxSelectableEntry)
                whichEntry = minSelectableEntry;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A) && updates >= 60)
            {
                CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.Menu;
                CurrentGameInfo.PopUpState = false;
                whichEntry = 0;
                Game1.moviePlayer.videoPlayer.Stop();
                // Resetting updates lets the next showing replay the song and the fade.
                updates = 0;
                CurrentGameInfo.ResetGame();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.Draw(gameover, new Rectangle(0, 0, 1280, 720), Color.Lerp(new Color(0,0,0,0), Color.White, opacity/500f));
            base.Draw(gameTime);
        }
    }
}
