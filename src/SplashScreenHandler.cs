using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
namespace SaveAmerica
{
    class SplashScreenHandler
    {
        Texture2D[] Screen;
        Texture2D BlackScreen;
        Color color;
        float Updates = 0;
        int UpdatesUntilNextScreen = 500;
        int whichScreen = 0;
        int NumberofScreens = 1;

        public SplashScreenHandler()
        {

        }

        public void LoadContent()
        {
            Screen = new Texture2D[NumberofScreens+1];
            switch (CurrentGameInfo.randomPrices.Next(0, 3))
            {
                case 0:
                    Screen[0]=Game1.Loader.Content.Load<Texture2D>("galvalia01");
                    break;
                case 1:
                    Screen[0]=Game1.Loader.Content.Load<Texture2D>("galvalia02");
                    break;
                case 2:
                    Screen[0]=Game1.Loader.Content.Load<Texture2D>("galvalia03");
                    break;
            }
            BlackScreen = Game1.Loader.Content.Load<Texture2D>("BlackSquare");
            Screen[NumberofScreens] = null;
            color = Color.White;
            color.A = 255;
        }

        public void Update()
        {
            if (whichScreen == NumberofScreens) CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.Menu;
            Updates++;
            if (Updates >= UpdatesUntilNextScreen)
            {
                whichScreen++;
                Updates = 0;
            }
            if (Updates <= 100)
            {
                color.A = (byte)(255 - ((Updates / 100) * 255));
            }
            if (Updates >= 400)
            {
                color.A = (byte)(((Updates - 400) / 100) * 255);
            }
        }

        public void Draw(GameTime gameTime)
        {
#if WINDOWS_PHONE
            Game1.drawTool.spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, null, null, null, null, Matrix.CreateScale(Game1.Device.Viewport.Width / 800.0f));
#else
            Game1.drawTool.spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend);
#endif
            if (Screen[whichScreen] != null) Game1.drawTool.spriteBatch.Draw(Screen[whichScreen], Camera.ViewPortSize, null, Color.White, 0.0f, Vector2.Zero, SpriteEffects.None, .002f);
            Game1.drawTool.spriteBatch.Draw(BlackScreen, Camera.ViewPortSize, null, color, 0.0f, Vector2.Zero, SpriteEffects.None, .001f);
            Game1.drawTool.spriteBatch.End();
        }
    }
}
