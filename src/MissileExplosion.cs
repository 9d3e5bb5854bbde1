/*
 * Plays a one-shot explosion animation in a 150-by-150 square centred on a point, and sets
 * isDestroyed once the animation reaches its last frame so the owner can drop it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    public class MissileExplosion
    {
        Animation explosion;
        AnimationPlayer play;
        Rectangle drawLoc;

        public bool isDestroyed = false;

        //Constructor for Missile Explosion
        //Location passed in is the center of the explosion.....
        public MissileExplosion(Vector2 location)
        {
            // Subtracting 75, half of 150, centres the square: a location of (400, 300) gives a
            // box starting at (325, 225).
            drawLoc = new Rectangle((int)(location.X - 75), (int)(location.Y - 75), 150, 150);
            explosion = new Animation(Game1.Loader.Content.Load<Texture2D>("MissileExplosion"),
                        .08f, false);
            play.PlayAnimation(explosion);
        }

        public void Update()
        {
            if (explosion.FrameCount - 1 == play.FrameIndex) isDestroyed = true;
        }

        public void Draw(GameTime gameTime)
        {
            play.Draw(gameTime, drawLoc, SpriteEffects.None, .019f, 0.0f, Vector2.Zero);
        }

    }
}
