/*
 * Falling supply drop. Each one spawns at a random x between 200 and 900, 100 pixels above the
 * screen, and falls 2 pixels per update. It raises destroy at y 800, 450 updates later. Location
 * is the center of both a radius-25 hit circle and a 100 by 100 sprite drawn around it.
 */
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
    class GoodsParachute
    {

        public Vector2 Location;

        /// <summary>
        /// Index into texture, so only 0 and 1 are valid; any other value makes Draw throw an
        /// IndexOutOfRangeException.
        /// </summary>
        public int type;

        public Circle HitArea
        {
            get { return new Circle(Location.X,Location.Y, 25); }
        }

        Vector2 DrawLocation
        {
            get
            {
                return new Vector2(Location.X - 50, Location.Y - 50);
            }
        }

        /// <summary>
        /// Set by Update; removing the drop is left to the caller.
        /// </summary>
        public bool destroy = false;

        Texture2D[] texture = new Texture2D[2];

        public GoodsParachute(int typ)
        {
            type = typ;

            Location = new Vector2(CurrentGameInfo.randomPrices.Next(200,900), -100);

            texture[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/hotdogparachute");
            texture[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/productparachute");
        }

        public void Update()
        {
            Location.Y += 2.0f;

            if (Location.Y >= 800)
                destroy = true;

        }

        public void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.Draw(texture[type], new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 100, 100), Color.White);
        }

    }//parachute

}//namespace
