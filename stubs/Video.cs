// Stand-in for XNA's Video and VideoPlayer, which MonoGame's DesktopGL build throws on. Not a
// renderer: a clip is only its length, its frame is one blank texture, and the player is Playing
// from Play until that length has passed (for ever when looped) or Stop is called. VideoReader
// reads the clip files that Content/MakePlaceholders.cs writes: the length in milliseconds.
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class Video
    {
        public TimeSpan Duration { get; internal set; }

        internal Texture2D Frame;
    }

    public sealed class VideoPlayer : IDisposable
    {
        private readonly Stopwatch clock = new Stopwatch();
        private Video video;

        public bool IsLooped { get; set; }

        public MediaState State
        {
            get
            {
                if (video == null || !clock.IsRunning || (!IsLooped && clock.Elapsed >= video.Duration))
                    return MediaState.Stopped;
                return MediaState.Playing;
            }
        }

        public void Play(Video video)
        {
            this.video = video;
            clock.Restart();
        }

        public void Stop()
        {
            clock.Reset();
        }

        public void Dispose()
        {
            Stop();
        }

        public Texture2D GetTexture()
        {
            return video.Frame;
        }
    }

    public class VideoReader : ContentTypeReader<Video>
    {
        protected override Video Read(ContentReader input, Video existingInstance)
        {
            Video video = new Video { Duration = TimeSpan.FromMilliseconds(input.ReadInt32()) };
            IGraphicsDeviceService graphics = (IGraphicsDeviceService)input.ContentManager.ServiceProvider.GetService(typeof(IGraphicsDeviceService));
            video.Frame = new Texture2D(graphics.GraphicsDevice, 1, 1);
            video.Frame.SetData(new[] { new Color(40, 40, 60) });
            return video;
        }
    }
}
