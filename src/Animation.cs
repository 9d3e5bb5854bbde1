using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{

    /// <summary>
    /// Describes a horizontal sprite strip and its timing. Playback state lives elsewhere.
    /// </summary>
    public class Animation
    {
        #region Fields

        // All frames in the animation arranged horizontally.
        Texture2D texture;

        // Duration of time to show each frame.
        float frameTime;

        // When the end of the animation is reached, should it
        // continue playing from the beginning?
        bool isLooping;

        #endregion Fields

        #region Properties

        public Texture2D Texture
        {
            get { return texture; }
            set { texture = value; }
        }

        public float FrameTime
        {
            get { return frameTime; }
        }

        public bool IsLooping
        {
            get { return isLooping; }
            set { isLooping = value; }
        }

        public int FrameCount
        {
            // Frame count is the strip width divided by the frame width. For example, a 400x50
            // strip gives 8 frames.
            get { return Texture.Width / FrameWidth; }
        }

        public int FrameWidth
        {
            // Frames are taken as square: a frame's width equals the texture height.
            get { return Texture.Height; }
        }

        public int FrameHeight
        {
            get { return Texture.Height; }
        }

        #endregion Properties

        #region Initialization

        public Animation(Texture2D texture, float frameTime, bool isLooping)
        {
            this.texture = texture;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
        }

        #endregion Initialization
    }
}
