/*
 * Homing missile that climbs straight up until it is above y 300. After that, each update it aims
 * at the chopper's hit-circle center and turns toward it by at most 0.04 per direction component.
 * Speed ramps from 4 to 8. The missile flags itself for removal once it leaves the 1280 by 720
 * area.
 */
using System;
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
    class HomingMissile
    {
        

        Animation animation;
        AnimationPlayer player;

        float rotation = 0;
        /// <summary>
        /// Speed grows by 0.02 per update, so climbing from 4 to targetSpeed takes 200 updates.
        /// </summary>
        float speed = 4f;
        float targetSpeed = 8f;
        public float damage = 0;

        Vector2 direction = new Vector2(0,-1);
        Vector2 targetDirection = new Vector2(0, -1);
        public Vector2 location = new Vector2(0, 0);

        Vector2 DrawLocation
        {
            get
            {
                return new Vector2(location.X - 30, location.Y - 20);
            }
        }

        Vector2 center = new Vector2(105, 81);
        public bool destroy = false;
        /// <summary>
        /// True during the first climb; it is cleared once the missile is above y 300, and nothing
        /// here sets it back.
        /// </summary>
        bool directionSet = true;

        public HomingMissile(Vector2 loc, float dmg)
        {
            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossHomingMissile"), 0.05f, true);
            player.PlayAnimation(animation);

            direction.Normalize();

            location = loc;
            damage = dmg;

        }


        public void Update(Circle chopper)
        {

            if (location.Y < 300 && directionSet) directionSet = false;

            if (!directionSet)
            {

                Vector2 chopperLoc = new Vector2(chopper.Center.X, chopper.Center.Y);

                targetDirection = chopperLoc - location;

                // Skips normalizing when the missile sits exactly on the chopper center.
                if (targetDirection != Vector2.Zero)
                    targetDirection.Normalize();
            }

            // Each component steps 0.04 toward the target and snaps once within 0.04, so it
            // settles instead of oscillating; turning X from 0 to 0.6 takes 15 updates.
            if (direction.X < targetDirection.X)
                direction.X += 0.04f;
            if (direction.X > targetDirection.X)
                direction.X += -0.04f;

            if (Math.Abs(direction.X - targetDirection.X) < 0.04f)
                direction.X = targetDirection.X;

            if (direction.Y < targetDirection.Y)
                direction.Y += 0.04f;
            if (direction.Y > targetDirection.Y)
                direction.Y += -0.04f;

            if (Math.Abs(direction.Y - targetDirection.Y) < 0.04f)
                direction.Y = targetDirection.Y;

            

            // The sprite angle follows the travel direction; the starting upward direction (0, -1)
            // gives minus half pi.
            rotation = (float)Math.Atan2(direction.Y, direction.X);

            if (speed < targetSpeed) speed += 0.02f;
            if (Math.Abs(speed - targetSpeed) < 0.02f)
                speed = targetSpeed;

            location += direction * speed;

            // Leaving any edge of the 1280 by 720 area ends the missile.
            if (location.X > 1280 || location.X < 0 || location.Y > 720 || location.Y < 0)
                destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 100, 100), SpriteEffects.None, 0.5f, rotation, center);
        }


    }
}
