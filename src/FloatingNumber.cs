/*
 * A short-lived number label that drifts from its start point, slows, grows and fades. The owner
 * calls Update each frame and removes the label once destroy is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{
    class FloatingNumber
    {
        private int updates;
        private SpriteFont pericles;
        public bool destroy = false;

        private Vector2 Location;

        private float YSpeed;
        private float XSpeed;

        private float YGravity = 0.18f;
        private float XResistance = -0.16f;
        private Color color;

        private float opacity = 255;
        private float scale = 1.0f;

        private int number;
        private string str;

        public FloatingNumber(Vector2 loc, Color clr, int nmbr, float xspd, float yspd)
        {
            Location = loc;
            XSpeed = xspd;
            YSpeed = yspd;
            color = clr;
            number = nmbr;
            // Red numbers get a ~ prefix; any other colour gets a +.
            if (clr == Color.Red)
                str = "~" + number.ToString();
            else
                str = "+" + number.ToString();
            pericles = Game1.Loader.Content.Load<SpriteFont>("Pericles14");
        }

        public void Update()
        {
            updates++;
            Location.X += XSpeed;
            Location.Y += YSpeed;
            // Each nonzero speed is pushed toward zero per update, by 0.16 horizontally and 0.18
            // vertically.
            if (XSpeed > 0)
                XSpeed += XResistance;
            if (XSpeed < 0)
                XSpeed += -XResistance;
            if (YSpeed < 0)
                YSpeed += YGravity;
            if (YSpeed > 0)
                YSpeed += -YGravity;
            // Opacity starts at 255 and falls 4 per update, going negative on update 64, when
            // scale has grown to about 2.92. The clamp keeps the byte cast in range.
            opacity += -4f;
            scale += 0.03f;
            if (opacity < 0)
            {
                opacity = 0;
                destroy = true;
            }
            color = new Color(color.R, color.G, color.B, (byte)opacity);
        }

        public void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.DrawString(pericles, str, new Vector2(Location.X - pericles.MeasureString(str).X / 2, Location.Y), color, 0, Vector2.Zero, scale, SpriteEffects.None, 0.006f);
        }
    }
}
