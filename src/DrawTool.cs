using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{
    /// <summary>
    /// Holds the one SpriteBatch the game draws with, shared through Game1.drawTool.
    /// </summary>
    public class DrawTool
    {
        public SpriteBatch spriteBatch;

        public DrawTool(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }
    }
}
