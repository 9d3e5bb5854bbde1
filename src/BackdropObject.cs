/*
 * Pairs a texture with a relative location; the constructor stores both as given, and the class
 * has no other behavior.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    class BackdropObject
    {
        public Texture2D texture;
        public Vector2 RelativeLocation;

        public BackdropObject(Texture2D tex, Vector2 rel)
        {
            texture = tex;
            RelativeLocation = rel;
        }
    }
}
