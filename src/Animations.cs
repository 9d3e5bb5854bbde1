/*
 * Plays sprite-sheet animations and uses them for a short bullet-impact effect. Animation
 * describes a horizontal strip of square frames in one texture. AnimationPlayer tracks which frame
 * is showing, advances it from elapsed game time on each Draw call and then draws that frame
 * through the shared sprite batch. bulletImpact owns one non-looping Animation and a player,
 * drifts left each update and flags itself for removal once the last frame is reached.
 * PlayAnimation must run before Draw, or Draw throws.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica {
    public class Animation {
        public float FrameTime;
        public int FrameCount;
        public bool IsLooping;

        public int FrameWidth;
        public int FrameHeight;
        
        public Microsoft.Xna.Framework.Graphics.Texture2D Texture;
        /// <summary>
        /// Frames are taken as square with a side equal to the texture height, and the count is the
        /// width divided by that side, rounded: a 400×80 strip gives 5 frames.
        /// </summary>
        public Animation(Microsoft.Xna.Framework.Graphics.Texture2D texture, float frameTime, bool isLooping) {
            Texture = texture;
            FrameTime = frameTime;
            IsLooping = isLooping;

            FrameWidth = texture.Height;
            FrameHeight = texture.Height;
            FrameCount = (int)Math.Round((double)this.Texture.Width / FrameWidth);
        }
    }

    /// <summary>
    /// Being a struct, the player must be held in a field and called through that field, as
    /// bulletImpact does, or the frame advance lands on a copy.
    /// </summary>
    public struct AnimationPlayer {
        Animation animation;
        Texture2D currentFrame;

        int frameIndex;

        float time;

        public Animation Animation { get { return animation; } }

        public Texture2D CurrentFrame { get { return currentFrame; } }

        public int FrameIndex { get { return frameIndex; } set { frameIndex = value; } }

        /// <summary>
        /// Bottom-centre of a frame, for example (40, 80) for 80-pixel frames.
        /// </summary>
        public Vector2 Origin {
            get {
                return new Vector2(Animation.FrameWidth / 2f,Animation.FrameHeight);
            }
        }

        public void PlayAnimation(Animation animation) {
            if (animation == null)
                return;

            currentFrame = animation.Texture;
            // Asking again for the animation already playing keeps its frame and timer, so calling
            // this every update does not restart it.
            if (Animation == animation)
                return;

            this.animation = animation;
            frameIndex = 0;
            time = 0;
        }

        public void Draw(GameTime gameTime, Rectangle position, SpriteEffects spriteEffects, float layer, float rotation, Vector2 center) {
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Consumes whole frame intervals from the accumulated time: with FrameTime 0.05 and
            // 0.12 s accumulated, the index advances twice and 0.02 s carries over.
            while (time > Animation.FrameTime) {
                //throws frame over for the animation.
                time -= Animation.FrameTime;

                if (Animation.IsLooping) {
                    //move to next frame.
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                } else {
                    // Non-looping animations stop on their last frame instead of wrapping.
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
                }
            }

            // Picks frame FrameIndex from the strip, using the texture height for both offset and
            // size to match the square frames in Animation.
            Rectangle source = new Rectangle(FrameIndex * Animation.Texture.Height, 0, this.Animation.Texture.Height, this.Animation.Texture.Height);
            Game1.drawTool.spriteBatch.Draw(Animation.Texture, position, source, Color.White, rotation, center, spriteEffects, layer);
        }

        public void Draw(GameTime gameTime, Rectangle position, SpriteEffects spriteEffects, float layer, float rotation, Vector2 center, Color clr) {
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            while (time > Animation.FrameTime) {
                //throws frame over for the animation.
                time -= Animation.FrameTime;

                if (Animation.IsLooping) {
                    //move to next frame.
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                } else {
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
                }
            }

            Rectangle source = new Rectangle(FrameIndex * Animation.Texture.Height, 0, this.Animation.Texture.Height, this.Animation.Texture.Height);
            Game1.drawTool.spriteBatch.Draw(Animation.Texture, position, source, clr, rotation, center, spriteEffects, layer);
        }
    }

    class bulletImpact {
        //this is to show a bullet colliding with something.

        Animation animation;
        AnimationPlayer player;

        float rotation = 0;

        public Vector2 location = new Vector2(0, 0);
        Vector2 DrawLocation {
            get {
                // Moves the anchor back 40 pixels on both axes, half of the 80-pixel box drawn in
                // Draw.
                return new Vector2(location.X - 40, location.Y - 40);
            }
        }
        public bool destroy = false;

        public bulletImpact(Vector2 loc) {
            // Integer division gives a whole number from 0 to 9 before the modulo, so 7 becomes
            // about 0.72 radians.
            rotation = (float)((CurrentGameInfo.randomPrices.Next(0,10000)/1000)%(Math.PI*2));
            location = loc;
            animation = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/bulletImpact"), 0.05f, false);
            player.PlayAnimation(animation);
        }

        public void Update() {
            // The frame index only moves inside Draw, so the last frame is drawn at least once
            // before destroy is set.
            if (player.FrameIndex >= animation.FrameCount - 1)
                destroy = true;
            
            location.X += -3;
        }

        public void Draw(GameTime gameTime) {
            player.Draw(gameTime, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, 80, 80), SpriteEffects.None, .5f, rotation, new Vector2(25,25));
        }
    }
}
