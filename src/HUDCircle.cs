/*
 * A circular HUD gauge made of a fixed 200×200 outer ring and an inner disc sized at current/max
 * of 200, both drawn red or green. Update stores the values and lays out the inner disc. Draw
 * chooses the colour from whether current has reached max, or from the ready flag once the ready
 * overload has been used.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    class HUDCircle
    {
        private float CurrentNumber;
        private float MaxNumber;
        private Vector2 location;

        /// <summary>
        /// In both arrays, index 0 holds the red texture and index 1 the green one.
        /// </summary>
        private Texture2D[] InnerCircle = new Texture2D[2];
        private Vector2 innerLocation;
        private float innerSize;

        private Texture2D[] OuterCircle = new Texture2D[2];

        /// <summary>
        /// Array indices for the "full or ready" colour and the "not full or not ready" colour. The
        /// opposite constructor swaps them, so a full gauge shows red.
        /// </summary>
        private int green = 1;
        private int red = 0;

        /// <summary>
        /// usingReady is set by the three-argument Update and never cleared here. After one such
        /// call, Draw keeps using Ready even if the two-argument overload is called later.
        /// </summary>
        private bool usingReady = false;
        private bool Ready = false;

        public HUDCircle(Vector2 loc)
        {
            location = loc;
            InnerCircle[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/redInnerCircle");
            InnerCircle[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/greenInnerCircle");
            OuterCircle[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/redOuterCircle");
            OuterCircle[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/greenOuterCircle");
        }

        public HUDCircle(Vector2 loc, bool opposite)
        {
            if (opposite)
            {
                green = 0;
                red = 1;
            }
            location = loc;
            InnerCircle[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/redInnerCircle");
            InnerCircle[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/greenInnerCircle");
            OuterCircle[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/redOuterCircle");
            OuterCircle[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/greenOuterCircle");
        }

        public void Update(float current, float max)
        {
            CurrentNumber = current;
            MaxNumber = max;
            // The inner size is current/max of 200, centred in the 200-pixel box. For example,
            // current 30 of max 60 gives 100, placed 50 pixels in from location on each axis. A
            // current value above max makes the disc larger than the ring.
            innerSize = (current / max) * 200;
            innerLocation.X = location.X + (100 - (innerSize / 2));
            innerLocation.Y = location.Y + (100 - (innerSize / 2));
        }

        public void Update(float current, float max, bool ready)
        {
            usingReady = true;
            Ready = ready;
            CurrentNumber = current;
            MaxNumber = max;
            innerSize = (current / max) * 200;
            innerLocation.X = location.X + (100 - (innerSize / 2));
            innerLocation.Y = location.Y + (100 - (innerSize / 2));
        }

        public void Draw(GameTime gameTime)
        {
            if (!usingReady)
            {
                // The outer ring and inner disc use the same colour test and the same draw depth.
                if (CurrentNumber >= MaxNumber)
                    Game1.drawTool.spriteBatch.Draw(OuterCircle[green], new Rectangle((int)location.X, (int)location.Y, 200, 200), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
                else
                    Game1.drawTool.spriteBatch.Draw(OuterCircle[red], new Rectangle((int)location.X, (int)location.Y, 200, 200), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);

                if (CurrentNumber >= MaxNumber)
                    Game1.drawTool.spriteBatch.Draw(InnerCircle[green], new Rectangle((int)innerLocation.X, (int)innerLocation.Y, (int)innerSize, (int)innerSize), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
                else
                    Game1.drawTool.spriteBatch.Draw(InnerCircle[red], new Rectangle((int)innerLocation.X, (int)innerLocation.Y, (int)innerSize, (int)innerSize), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
            }
            else
            {
                if (Ready)
                    Game1.drawTool.spriteBatch.Draw(OuterCircle[green], new Rectangle((int)location.X, (int)location.Y, 200, 200), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
                else
                    Game1.drawTool.spriteBatch.Draw(OuterCircle[red], new Rectangle((int)location.X, (int)location.Y, 200, 200), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);

                if (Ready)
                    Game1.drawTool.spriteBatch.Draw(InnerCircle[green], new Rectangle((int)innerLocation.X, (int)innerLocation.Y, (int)innerSize, (int)innerSize), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
                else
                    Game1.drawTool.spriteBatch.Draw(InnerCircle[red], new Rectangle((int)innerLocation.X, (int)innerLocation.Y, (int)innerSize, (int)innerSize), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
            }
        }
    }
}
