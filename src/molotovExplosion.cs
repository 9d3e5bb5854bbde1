/*
 * Plays a one-shot explosion animation centered on a point that drifts left, and sets destroy once
 * the last frame is reached. Callers are expected to Update and Draw it each frame and drop it
 * when destroy is true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class molotovExplosion
    {
        Animation animation;
        Animation animation2;
        AnimationPlayer player;

        Vector2 DrawLocation
        {
            get
            {
                // Subtracts half the 200-pixel draw size, so location is the explosion's center.
                return new Vector2(location.X - 100, location.Y - 100);
            }
        }
        float rotation = 0;
        public Vector2 location = new Vector2(0, 0);
        public bool destroy = false;

        public molotovExplosion(Vector2 loc, int explosionType)
        {
            location = loc;

            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/molotovExplosion"), .05f, false);
            animation2 = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/boomExplosion"), 0.05f, false);

            // Type 1 plays the molotov sheet and any other value plays the boom sheet; both sheets
            // are loaded either way.
            if(explosionType == 1)
                player.PlayAnimation(animation);
            else
                player.PlayAnimation(animation2);
        }

        /// <summary>
        /// The drift is 3 units left per call regardless of elapsed time, so its speed follows the
        /// frame rate.
        /// </summary>
        public void Update()
        {
            //test if the animation is complete
            if (player.FrameIndex >= player.Animation.FrameCount - 1)
                destroy = true;
            //move the explosion effect
            location.X += -3;
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 200, 200), SpriteEffects.None, .5f, rotation, Vector2.Zero);
        }

    }
}
