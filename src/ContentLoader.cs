/*
 * Wraps one ContentManager rooted at the Content folder and built from the game's service
 * provider; other classes load their textures through Game1.Loader.Content.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;


namespace SaveAmerica
{
    public class ContentLoader
    {
        ContentManager content;

        public ContentManager Content
        {
            get { return content; }
        }


        public ContentLoader(IServiceProvider serviceProvider)
        {
            content = new ContentManager(serviceProvider, "Content");
        }

        
    }
}
