/*
 * Draws a firework as three overlapping bursts of the same animation, each with its own color and
 * rotation. The bursts start 0, 20 and 40 updates after a start delay. Update only advances the
 * update counter and sets destroy once the third burst reaches its last frame, so the timing
 * follows Update calls while Draw starts and draws each burst. The colors come either from the
 * caller or from one of ten random presets.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class FireWork
    {
        Color color1;
        Color color2;
        Color color3;

        Animation fireWork;
        AnimationPlayer player1;
        AnimationPlayer player2;
        AnimationPlayer player3;

        public Vector2 Location;
        public bool destroy = false;

        /// <summary>
        /// Updates counts Update calls. Delay is how many of them pass before the first burst
        /// appears.
        /// </summary>
        int Updates = 0;
        int Delay = 0;

        /// <summary>
        /// Picks a random palette. The animation must be loaded before the first Update, because
        /// Update reads its frame count.
        /// </summary>
        public FireWork(Vector2 loc, int delay)
        {
            Location = loc;
            RandomColorConfig();
            LoadContent();
            Delay = delay;
        }

        public FireWork(Vector2 loc, Color clr1, Color clr2, Color clr3, int delay)
        {
            color1 = clr1;
            color2 = clr2;
            color3 = clr3;
            Location = loc;
            LoadContent();
            Delay = delay;
        }

        public void LoadContent()
        {
            fireWork = new Animation(Game1.Loader.Content.Load<Texture2D>("firework"), 0.06f, false);
        }

        /// <summary>
        /// Only the third burst's frame decides when the firework is finished, because it starts
        /// last.
        /// </summary>
        public void Update()
        {
            Updates++;

            if (player3.FrameIndex == fireWork.FrameCount - 1)
                destroy = true;
        }

        public void Draw(GameTime gameTime)
        {
            // The bursts are centred on Location in an 80x80 box, drawn at rotations of 0, 0.3 and
            // 0.5 rad. For example, with Delay 10 they appear after 10, 30 and 50 updates.
            if (Updates >= Delay)
            {
                player1.PlayAnimation(fireWork);
                player1.Draw(gameTime, new Rectangle((int)Location.X - 40, (int)Location.Y - 40, 80, 80), SpriteEffects.None, .02f, 0, new Vector2(100, 100), color1);
            }

            if (Updates >= 20+Delay)
            {
                player2.PlayAnimation(fireWork);
                player2.Draw(gameTime, new Rectangle((int)Location.X - 40, (int)Location.Y - 40, 80, 80), SpriteEffects.None, .02f, .3f, new Vector2(100, 100), color2);
            }
            if (Updates >= 40+Delay)
            {
                player3.PlayAnimation(fireWork);
                player3.Draw(gameTime, new Rectangle((int)Location.X - 40, (int)Location.Y - 40, 80, 80), SpriteEffects.None, .02f, .5f, new Vector2(100, 100), color3);
            }
        }

        private void RandomColorConfig()
        {
            // Next(0, 10) returns 0 to 9, so one of the ten cases always runs and all three colors
            // are set.
            switch (CurrentGameInfo.randomPrices.Next(0, 10))
            {
                case 0:
                    {
                        color1 = Color.Orange;
                        color2 = Color.Yellow;
                        color3 = Color.Red;
                        break;
                    }
                case 1:
                    {
                        color1 = Color.Blue;
                        color2 = Color.Purple;
                        color3 = Color.Pink;
                        break;
                    }
                case 2:
                    {
                        color1 = Color.Green;
                        color2 = Color.Yellow;
                        color3 = Color.LightGreen;
                        break;
                    }
                case 3:
                    {
                        color1 = Color.Red;
                        color2 = Color.Purple;
                        color3 = Color.Blue;
                        break;
                    }
                case 4:
                    {
                        color1 = Color.Orange;
                        color2 = Color.Red;
                        color3 = Color.Green;
                        break;
                    }
                case 5:
                    {
                        color1 = Color.Red;
                        color2 = Color.White;
                        color3 = Color.Blue;
                        break;
                    }
                case 6:
                    {
                        color1 = Color.Orange;
                        color2 = Color.Yellow;
                        color3 = Color.PaleGoldenrod;
                        break;
                    }
                case 7:
                    {
                        color1 = Color.MediumSeaGreen;
                        color2 = Color.MediumBlue;
                        color3 = Color.Magenta;
                        break;
                    }
                case 8:
                    {
                        color1 = Color.LightPink;
                        color2 = Color.LightSalmon;
                        color3 = Color.LightSkyBlue;
                        break;
                    }
                case 9:
                    {
                        color1 = Color.Honeydew;
                        color2 = Color.HotPink;
                        color3 = Color.GreenYellow;
                        break;
                    }
            }
        }
    }
}
