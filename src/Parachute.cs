/*
 * Plays a non-looping parachute animation in a 50x50 box near a given point and raises isDestroyed
 * when it reaches its last frame. It also carries the country and delivery type it was created
 * with.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{
    public class Parachute
    {
        private Animation parachute;
        private AnimationPlayer play = new AnimationPlayer();
        private Rectangle drawLoc;
        public bool isDestroyed = false;
        public string TargetCountry;
        public int DeliveryType;

        public Parachute(Vector2 location, int type, string country)
        {
            TargetCountry = country;
            DeliveryType = type;
            // Subtracting 25 centres the 50 px box horizontally on location.X, and the box starts
            // 10 px above location.Y.
            drawLoc = new Rectangle((int)(location.X - 25), (int)(location.Y - 10), 50, 50);
            parachute = new Animation(Game1.Loader.Content.Load<Texture2D>("parachute"),0.08f, false);
            play.PlayAnimation(parachute);
        }

        public void Update()
        {
            // The animation does not loop, so reaching the final frame index marks the parachute
            // finished.
            if (parachute.FrameCount-1 == play.FrameIndex)
                isDestroyed = true;
        }

        public void Draw(GameTime gameTime)
        {
            play.Draw(gameTime, drawLoc, SpriteEffects.None, 0.0149f, 0.0f, Vector2.Zero);//Its depth has to be very high so its always ontop of worlds
        }
    }
}
