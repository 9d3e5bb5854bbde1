/*
 * A homing rocket. Each Update turns its heading toward the chopper position passed in, eases its
 * direction and speed toward their targets, moves it, and sets destroy once it leaves the 1280×720
 * area. Draw renders the looping rocket animation, rotated to match the heading. Owners test
 * HitArea for hits and remove the rocket when destroy is set.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{
    class AARocket
    {
        private Animation animation;
        private AnimationPlayer player;

        private float rotation = 0.0f;
        private float speed = 12.0f;
        private float targetSpeed = 20.0f;
        public float damage = 0;

        private Vector2 direction = new Vector2(0f, -1f);
        private Vector2 targetDirection = new Vector2(0f, -1f);
        public Vector2 location = new Vector2(0.0f, 0.0f);
        private Vector2 center = new Vector2(50, 50);
        /// <summary>
        /// Top-left corner of the 30×30 draw rectangle, offset by half its size so the sprite is
        /// centred on location.
        /// </summary>
        private Vector2 DrawLocation { get { return new Vector2(location.X - 15, location.Y - 15); } }

        public Circle HitArea { get { return new Circle(location.X, location.Y, 5); } }

        public bool destroy = false;
        private bool directionSet = false;

        public AARocket(Vector2 loc, float dmg)
        {
            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/rpg"), 0.05f, true);
            player.PlayAnimation(animation);
            direction.Normalize();
            location = loc;
            damage = dmg;
        }

        public void Update(Vector2 chopper)
        {
            // While directionSet is false, the target is recomputed on every update, so the rocket
            // keeps tracking the chopper. The zero check avoids normalizing a zero vector when the
            // rocket is exactly on the chopper.
            if (!directionSet)
            {
                Vector2 player = new Vector2(chopper.X, chopper.Y);
                targetDirection = player - location;
                if (targetDirection != Vector2.Zero)
                    targetDirection.Normalize();
            }

            // Each component moves 0.5 toward its target and snaps to it once within 0.5. For
            // example, (0,-1) turning toward (1,0) becomes (0.5,-0.5), then (1,0) on the next
            // update. Direction is not renormalized, so part-way through a turn the rocket moves
            // about 0.71×speed.
            if (direction.X < targetDirection.X)
                direction.X += 0.5f;
            if (direction.X > targetDirection.X)
                direction.X += -0.5f;
            if (Math.Abs(direction.X - targetDirection.X) < 0.5f)
                direction.X = targetDirection.X;
            if (direction.Y < targetDirection.Y)
                direction.Y += 0.5f;
            if (direction.Y > targetDirection.Y)
                direction.Y += -0.5f;
            if (Math.Abs(direction.Y - targetDirection.Y) < 0.5f)
                direction.Y = targetDirection.Y;
            rotation = (float)Math.Atan2(direction.Y, direction.X);

            // Speed rises 0.02 per update, taking about 400 updates to go from 12 to 20. The snap
            // catches float drift near the target.
            if (speed < targetSpeed)
                speed += 0.02f;
            if (Math.Abs(speed - targetSpeed) < 0.02f)
                speed = targetSpeed;
            location = location + (direction * speed);
            if (location.X > 1280 || location.X < 0 || location.Y > 720 || location.Y < 0)
                destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 30, 30), SpriteEffects.None, 0.5f, rotation, center);
        }
    }
}
