/*
 * Flies a rocket that fixes one aim point near a target circle on its first update and then steers
 * toward it. Each update nudges each axis of its heading by at most 0.02 toward the aim, raises
 * speed from 4 toward 8, and moves it. Leaving the 1280 by 720 area marks it for removal. Draw
 * rotates the sprite to match the current heading.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
namespace SaveAmerica
{
    class rpg
    {
        /// <summary>
        /// The 25 offset is half of the 50-pixel draw size.
        /// </summary>
        Vector2 DrawLocation
        {
            get
            {
                return new Vector2(location.X - 25, location.Y - 25);
            }
        }
        float rotation = 0;
        Animation animation;
        AnimationPlayer player;
        float speed = 4;
        float targetSpeed = 8;
        public float damage=0;
        Vector2 direction = new Vector2(-1, -0.1f);
        Vector2 targetDirection = new Vector2(0, 0);
        public Vector2 location = new Vector2(0, 0);
        Vector2 center = new Vector2(50, 50);
        public bool destroy = false;
        bool directionSet = false;

        public rpg(Vector2 loc,float dmg)
        {
            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/rpg"), 0.05f, false);
            player.PlayAnimation(animation);
            // The start heading (-1,-0.1) normalizes to about (-0.995,-0.0995), pointing left and
            // slightly up.
            direction.Normalize();
            location = loc;
            damage = dmg;
        }

        public void Update(Circle chopper)
        {
            if (!directionSet)
            {
                Random random = new Random();
                // The offsets are -75 to 75 and -50 to 50 because the upper bound is exclusive.
                // The aim is set only once, so later moves of the chopper are not followed.
                Vector2 preDirection = new Vector2(chopper.Center.X + random.Next(-75, 76), chopper.Center.Y + random.Next(-50, 51));
                targetDirection = preDirection-location;
                // Normalizing a zero vector would divide by a zero length, so when the aim sits on
                // the rocket it stays (0,0).
                if (targetDirection != Vector2.Zero) targetDirection.Normalize();
                directionSet = true;
            }
                // Each axis steers on its own and the result is not renormalized, so the heading's
                // length can drift from 1 while turning. The snap stops it from jittering around
                // the target. Going from X -0.995 to 0.6 takes about 80 updates.
                if (direction.X < targetDirection.X) direction.X += 0.02f;
                if (direction.X > targetDirection.X) direction.X += -0.02f;
                if (Math.Abs(direction.X - targetDirection.X) < 0.02f) direction.X = targetDirection.X;
                if (direction.Y < targetDirection.Y) direction.Y += 0.02f;
                if (direction.Y > targetDirection.Y) direction.Y += -0.02f;
                if (Math.Abs(direction.Y - targetDirection.Y) < 0.02f) direction.Y = targetDirection.Y;
                // The rotation follows the actual heading, not the target.
                rotation = (float)Math.Atan2(direction.Y, direction.X);
                // At 0.02 per update, going from 4 to 8 takes about 200 updates.
                if (speed < targetSpeed) speed += 0.02f;
                if (Math.Abs(speed - targetSpeed) < 0.02f) speed = targetSpeed;
                location += direction * speed;
            if (location.X > 1280 || location.X < 0 || location.Y > 720 || location.Y < 0) destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 50, 50), SpriteEffects.None, 0.5f, rotation, center);
        }

    }
}
