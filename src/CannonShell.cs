/*
 * A projectile that travels in a straight line. The constructor fixes its position, direction,
 * speed and damage, and derives a sprite rotation from the direction. Update advances it by
 * direction times speed on each call and raises destroy once it leaves the 0–1280 by 0–720 area.
 * Draw renders its animation in a 50 by 50 box, and the owner reads destroy, location and damage.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace SaveAmerica
{
    class CannonShell
    {
        Animation animation;
        AnimationPlayer player;
        Vector2 DrawLocation
        {
            // The 25-pixel shift is half of the 50 by 50 box drawn in Draw, so location sits at
            // the box's center.
            get { return new Vector2(location.X - 25, location.Y - 25); }
        }
        float rotation = 0;
        float speed = 0;
        public float damage = 0;
        Vector2 direction = new Vector2(0, 0);
        public Vector2 location = new Vector2(0,0);
        Vector2 center = new Vector2(25,25);
        public bool destroy = false;

        public CannonShell(Microsoft.Xna.Framework.Vector2 loc, Vector2 direct, float spd, float dmg)
        {
            location = loc;
            direction = direct;
            speed = spd;
            damage = dmg;

            // Atan2 gives the direction's angle in radians; for example, a direction of (0, 1)
            // gives about 1.57.
            rotation = (float)Math.Atan2(direct.Y, direct.X);

            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossCannonShell"),.05f, false);
            player.PlayAnimation(animation);
        }

        public void Update()
        {
            location += direction * speed;
            // The direction is not normalized here, so the step per call is speed times the
            // direction's length.
            if (location.X > 1280 || location.X < 0 || location.Y > 720 || location.Y < 0)
                destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X,(int)DrawLocation.Y, 50, 50), SpriteEffects.None, 0.5f, rotation, center);       }
    }
}
