/*
 * Simulates a falling bomb that drifts sideways, speeds up as it falls, and then explodes. Update
 * runs once per frame before Draw. It moves the bomb and eases its rotation toward its heading.
 * Below a set height the bomb starts exploding, opens one collision update with sound and
 * vibration, and later sets destroy.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class bomb
    {
        private Animation animation;
        private AnimationPlayer player;

        private Animation explosion;
        private AnimationPlayer explosionPlayer;

        Vector2 direction = new Vector2(0, 1);
        public Vector2 location = new Vector2(0, 0);
        float rotation = 0;
        float targetRotation = 0;
        float speed = 0;
        Vector2 center = new Vector2(100, 100);

        bool exploding = false;

        int updatesSinceExplode = 0;

        public bool destroy = false;
        public float damage = 0;
        public bool checkCollision = false;
        /// <summary>
        /// Radius 63, centered on location rather than on the drawn box.
        /// </summary>
        public Circle HitArea
        {
            get
            {
                return new Circle(location.X, location.Y, 63);
            }
        }

        private Vector2 DrawLocation
        {
            get
            {
                // Offsets by half the 80-pixel sprite so the sprite is centered on location.
                return new Vector2(location.X - 40, location.Y - 40);
            }
        }

        private float Gravity = 0.2f;

        public bomb(Vector2 loc,float dmg,Vector2 dir)
        {
            location = loc;
            direction = dir;
            damage = dmg;

            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/bomb"), 0.05f, false);
            explosion = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/bombExplosion"), 0.06f, false);

            player.PlayAnimation(animation);
        }

        public void Update()
        {
            // Reset every update so checkCollision is true for just the one update of the blast.
            checkCollision = false;
            targetRotation = (float)Math.Atan2(direction.Y, direction.X);

            if (!exploding)
            {
                location.X += direction.X;
                const double X_DRAG = 0.1;
                // Drag moves direction.X 0.1 toward zero each update and snaps it to zero once it
                // is within 0.1; for example, 0.25 becomes 0.15, then 0.05, then 0.
                if (Math.Abs(0 - direction.X) < X_DRAG)
                    direction.X = 0;

                if (direction.X > 0)
                    direction.X += -(float)X_DRAG;
                if (direction.X < 0)
                    direction.X += (float)X_DRAG;

                // speed grows by Gravity every update, so the fall accelerates.
                location.Y += direction.Y * speed;
            }

            if (exploding)
            {
                location.X += -3;
            }

            speed += Gravity;

            if (rotation < targetRotation)
                rotation += .05f;
            if (rotation > targetRotation)
                rotation += -.05f;

            // Snaps to the target so the 0.05 steps stop swinging around it.
            if (Math.Abs(rotation - targetRotation) < .1f)
                rotation = targetRotation;



            if (location.Y > 620)
                exploding = true;

            // The counter reaches 1 in the same update that sets exploding, so the blast fires on
            // the next update.
            if (exploding)
            {
                if(updatesSinceExplode == 21)
                    destroy = true;

                // Sound, vibration and collision happen only if the bomb is left of x 1200 at that
                // moment.
                if (updatesSinceExplode == 1 && location.X < 1200)
                {
                    AudioManager.PlayCue("Missle Explosion");
                    Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(0.3f);
                    checkCollision = true;
                }
                explosionPlayer.PlayAnimation(explosion);
                
                updatesSinceExplode++;
            }
        }

        public void Draw(GameTime gameTime)
        {
            if(!exploding)
                player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 80, 80), SpriteEffects.None, 0.5f, rotation, center);
            // The explosion is centered horizontally on location and raised so most of it is above
            // the impact point.
            if (exploding)
                explosionPlayer.Draw(gameTime, new Rectangle((int)(location.X - 150), (int)(location.Y - 270), 300, 300), SpriteEffects.None, 0, 0, Vector2.Zero);
        }
    }
}
