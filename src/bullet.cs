/*
 * A straight-line projectile. The constructor fixes position, direction, speed, damage and whether
 * the player fired it, and derives a sprite rotation from the direction. Update advances it by
 * direction times speed on each call and raises destroy once it leaves the 0–1280 by 0–720 area.
 * Draw renders it in a 40 by 40 box.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace SaveAmerica
{
    class bullet
    {
        Animation animation;
        AnimationPlayer player;
        Vector2 DrawLocation
        {
            // The 20-pixel shift is half of the 40 by 40 box drawn in Draw.
            get { return new Vector2(location.X - 20, location.Y - 20); }
        }
        float rotation = 0;
        float speed = 0;
        public float damage = 0;
        Vector2 direction = new Vector2(0, 0);
        public Vector2 location = new Vector2(0, 0);
        Vector2 center = new Vector2(75, 75);
        public bool destroy = false;
        /// <summary>
        /// Stored for the owner to read; nothing in this class uses it.
        /// </summary>
        public bool isPlayer = false;

        public bullet(Microsoft.Xna.Framework.Vector2 loc, Vector2 direct, float spd, float dmg, bool isplayer)
        {
            location = loc;
            direction = direct;
            speed = spd;
            damage = dmg;
            isPlayer = isplayer;

            rotation = (float)Math.Atan2(direct.Y, direct.X);

            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/bullet"),.05f, false);
            player.PlayAnimation(animation);
            
        }

        public void Update()
        {
            location += direction * speed;
            if (location.X > 1280 || location.X < 0 || location.Y > 720 || location.Y < 0)
                destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 40, 40), SpriteEffects.None, 0.5f, rotation, center);
        }
    }
}
