/*
 * Moves a looping animated projectile from its start along a fixed direction, scaling each axis by
 * its own speed, and marks it for removal once it passes below Y 700.
 */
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
    class GoatBomb
    {
        public Vector2 Location;
        Vector2 Direction;
        Vector2 Speed = new Vector2(10, 10);
        public int Damage = 40;
        Animation animation;
        AnimationPlayer player;
        public bool destroy = false;

        public GoatBomb(Vector2 loc, Vector2 dir)
        {
            Location = loc;
            Direction = dir;
            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/goatbomb"), 0.06f, true);
            player.PlayAnimation(animation);
        }

        public void Update()
        {
            Location += Direction * Speed;
            // Only the Y speed changes, dropping 0.09 per update: from 10 it reaches zero after
            // about 111 updates and then reverses the vertical step, while X stays at 10.
            Speed.Y += -0.09f; 
            if (Location.Y > 700) destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            // Centers a 100-pixel square on Location.
            player.Draw(gameTime, new Rectangle((int)Location.X - 50, (int)Location.Y - 50, 100, 100), SpriteEffects.None, 0.5f, 0, Vector2.Zero);
        }
    }
}
