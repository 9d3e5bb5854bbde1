/*
 * Moves a thrown bottle along a gravity arc while spinning it, and flags destroy once it falls
 * below y 700.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace SaveAmerica
{
    class molotov
    {
        Animation animation;
        AnimationPlayer player;

        float rotation = 0;
        float Xspeed = 0;
        /// <summary>
        /// The bottle starts rising 7 px per update and gravity adds 0.2 each update, so it climbs
        /// for 35 updates, about 126 px, before falling.
        /// </summary>
        float Yspeed = -7;
        public float damage = 0;

        public Vector2 location = new Vector2(0, 0);
        Vector2 DrawLocation
        {
            get { return new Vector2(location.X - 20, location.Y - 20); }
        }
        Vector2 center = new Vector2(26, 73);

        public bool destroy = false;
        float Gravity = 0.2f;

        public molotov(Vector2 loc, float xspd, float dmg)
        {
            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/molotov"), 0.05f, false);
            player.PlayAnimation(animation);
            location = loc;
            Xspeed = xspd;
            damage = dmg;
        }

        public void Update()
        {
            location.X += Xspeed;
            location.Y += Yspeed;
            Yspeed += Gravity;
            rotation += 0.2f;
            // Rotation advances 0.2 rad per update and wraps into the range 0 to 2π.
            rotation = (float)(rotation % (Math.PI * 2));

            if (location.Y > 700) destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 40, 40), SpriteEffects.None, 0.5f, rotation, center);
        }
    }
}
