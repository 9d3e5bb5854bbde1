/*
 * A single puff of smoke that grows, wobbles, spins and fades each update until it sets destroy.
 * Update runs its steps in a fixed order ending with CalculateWidthandHeight, so Draw uses the
 * size from the latest update. Before the first update, Width and Height are 0.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica {
    class Smoke {
        Texture2D texture;

        /// <summary>
        /// Rotation origin in texture pixels, passed to SpriteBatch.Draw: the texture's centre,
        /// which Draw places on Location.
        /// </summary>
        Vector2 Center;
        float scale;
        float SpinPower;

        Vector2 Location;
        Vector2 DrawLocation {
            get {
                // The origin already centres the puff, so Location is drawn as it is.
                return Location;
            }
        }

        float XStretch = 1;
        /// <summary>
        /// X and Y start moving in opposite directions, so one axis widens as the other narrows,
        /// each swinging between 0.8 and 1.2 in steps of 0.02.
        /// </summary>
        bool XStretchIsUp = true;
        float YStretch = 1;
        bool YStretchIsUp = false;
        float Rotation = 0;
        float Width;
        float Height;
        float Opacity = 1;
        public bool destroy = false;

        public Smoke(Vector2 loc, float Scale) {
            texture = Game1.Loader.Content.Load<Texture2D>("smoke");
            Center = new Vector2(texture.Width / 2f, texture.Height / 2f);
            Location = loc;
            scale = Scale;
            float randX = 0;
            // Retries until the value is nonzero, so every puff spins; 5 gives 5/60, about 0.083
            // radians per update, in either direction.
            while (randX == 0)
                randX = CurrentGameInfo.randomPrices.Next(-5, 6);
            SpinPower = randX / 60;
        }

        public void Update() {
            HandleStretch();
            HandleScale();
            HandleOpacity();
            HandleRotation();
            CalculateWidthandHeight();
            if (Opacity == 0)
                destroy = true;
        }

        public void Draw(GameTime gameTime) {
            // All four colour channels scale with Opacity, so the puff dims and turns transparent
            // together.
            Game1.drawTool.spriteBatch.Draw(texture, new Rectangle((int)DrawLocation.X, (int)DrawLocation.Y, (int)Width, (int)Height), null, new Color(Opacity, Opacity, Opacity, Opacity), Rotation, Center, SpriteEffects.None, 0.0149f);
        }

        public void HandleStretch() {
            if (XStretchIsUp) {
                XStretch += .02f;
                if (XStretch >= 1.2f)
                    XStretchIsUp = false;
            } else {
                XStretch += -.02f;
                if (XStretch <= .8f)
                    XStretchIsUp = true;
            }

            if (YStretchIsUp) {
                YStretch += .02f;
                if (YStretch >= 1.2f)
                    YStretchIsUp = false;
            } else {
                YStretch += -.02f;
                if (YStretch <= .8f)
                    YStretchIsUp = true;
            }
        }

        public void HandleScale() {
            // Grows 0.8% per update, compounding.
            scale += scale * .008f;
        }

        public void HandleOpacity() {
            // Loses 4% per update and snaps to 0 at 0.02 or below. Starting from 1, that takes 96
            // updates, after which Update sets destroy.
            Opacity += Opacity * -.04f;
            if (Math.Abs(0 - Opacity) <= .02)
                Opacity = 0;
        }

        public void HandleRotation() {
            Rotation += SpinPower;
            Rotation %= 6.2831855f;
        }

        public void CalculateWidthandHeight() {
            Width = texture.Width * scale * XStretch;
            Height = texture.Height * scale * YStretch;
        }
    }
}
