/*
 * Loads ten videos through the shared content loader and keys each by its asset name. Both go
 * through one non-looping VideoPlayer. PlayMovie starts a video by that name, and texture yields
 * the current frame while it plays. When it is not playing, texture yields a black square, so
 * callers can draw it every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using System.Collections.Generic;

namespace SaveAmerica
{
    public class MoviePlayer
    {
        private Video missileattack;
        private Video invasion;
        private Video foodDown;
        private Video foodUp;
        private Video productUp;
        private Video productDown;
        private Video oilUp;
        private Video oilDown;
        private Video situationRoom;
        private Video bsnIntro;

        public VideoPlayer videoPlayer = new VideoPlayer();
        public bool IsPlaying { get { return videoPlayer.State == MediaState.Playing; } }

        /// <summary>
        /// The BlackSquare asset is requested on each read while no video plays.
        /// </summary>
        public Texture2D texture
        {
            get
            {
                if (IsPlaying)
                    return videoPlayer.GetTexture();
                else return Game1.Loader.Content.Load<Texture2D>("BlackSquare");
            }
        }

        /// <summary>
        /// Run once per instance: Dictionary.Add throws on a key already present, so a second call
        /// would fail at the first entry.
        /// </summary>
        public void LoadContent()
        {
            missileattack = Game1.Loader.Content.Load<Video>("missileattack");
            invasion = Game1.Loader.Content.Load<Video>("invasion");
            foodDown = Game1.Loader.Content.Load<Video>("BSNFoodDown");
            foodUp = Game1.Loader.Content.Load<Video>("BSNFoodUp");
            oilDown = Game1.Loader.Content.Load<Video>("BSNOilDown");
            oilUp = Game1.Loader.Content.Load<Video>("BSNOilUp");
            productDown = Game1.Loader.Content.Load<Video>("BSNProductDown");
            productUp = Game1.Loader.Content.Load<Video>("BSNProductUp");
            situationRoom = Game1.Loader.Content.Load<Video>("SituationRoom");
            bsnIntro = Game1.Loader.Content.Load<Video>("BSNIntro");

            videos.Add("missileattack", missileattack);
            videos.Add("invasion", invasion);
            videos.Add("BSNFoodDown", foodDown);
            videos.Add("BSNFoodUp", foodUp);
            videos.Add("BSNOilDown", oilDown);
            videos.Add("BSNOilUp", oilUp);
            videos.Add("BSNProductDown", productDown);
            videos.Add("BSNProductUp", productUp);
            videos.Add("SituationRoom", situationRoom);
            videos.Add("BSNIntro", bsnIntro);
        }
        private Dictionary<string, Video> videos = new Dictionary<string, Video>();

        public MoviePlayer()
        {
            videoPlayer.IsLooped = false;
        }

        /// <summary>
        /// The name must be one of the ten asset names added in LoadContent; any other name makes
        /// the dictionary lookup throw KeyNotFoundException.
        /// </summary>
        public void PlayMovie(string name)
        {
            videoPlayer.Play(videos[name]);
        }
    }
}
