/*
 * Builds one randomly dressed backdrop panel and scrolls it left 3 px per update. When the panel
 * has moved far enough off screen, it raises flags that ask its owner to add a new one. Scenery
 * positions are stored relative to the panel and offset by Location when drawn, so moving Location
 * moves everything at once. Draw and DrawForeground only issue sprite draws, so the caller must
 * already have begun the shared spriteBatch.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{
    class ScrollingBackdrop
    {
        private Texture2D backdrop;
        private Texture2D[] trees = new Texture2D[3];
        private Texture2D[] rocks = new Texture2D[3];
        private Texture2D[] clouds = new Texture2D[3];
        private Texture2D bush;
        /// <summary>
        /// Background and foreground scenery are kept apart so DrawForeground can be called
        /// separately from Draw.
        /// </summary>
        private List<BackdropObject> backgroundScenery;
        private List<BackdropObject> foregroundScenery;

        public Vector2 Location;
        public bool OffCamera = false;
        public bool addNewBackground = false;
        public bool NewBackgroundAdded = false;

        public ScrollingBackdrop(Vector2 loc)
        {
            backdrop = Game1.Loader.Content.Load<Texture2D>("TerroristGame/blankBackDrop");
            trees[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/tree1");
            trees[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/tree2");
            trees[2] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/tree3");
            rocks[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/rock1");
            rocks[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/rock2");
            rocks[2] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/rock3");
            clouds[0] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/cloud1");
            clouds[1] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/cloud2");
            clouds[2] = Game1.Loader.Content.Load<Texture2D>("TerroristGame/cloud3");
            bush = Game1.Loader.Content.Load<Texture2D>("TerroristGame/bush");

            backgroundScenery = new List<BackdropObject>();
            foregroundScenery = new List<BackdropObject>();

            // Next(0, 3) returns 0, 1 or 2, so a panel gets at most two background clouds, placed
            // with X 0..899 and Y 0..156.
            int howManyClouds = CurrentGameInfo.randomPrices.Next(0, 3);
            for (; howManyClouds > 0; howManyClouds--)
            {
                backgroundScenery.Add(new BackdropObject(clouds[CurrentGameInfo.randomPrices.Next(0, 3)],
                new Vector2(CurrentGameInfo.randomPrices.Next(0, 900), CurrentGameInfo.randomPrices.Next(0, 157))));
            }

            // Next(0, 4) gives 0 to 3 trees; every tree sits at relative Y 290 with X anywhere in
            // 0..999.
            int howManyTrees = CurrentGameInfo.randomPrices.Next(0, 4);
            for (; howManyTrees > 0; howManyTrees--)
            {
                backgroundScenery.Add(new BackdropObject(trees[CurrentGameInfo.randomPrices.Next(0, 3)],
                        new Vector2(CurrentGameInfo.randomPrices.Next(0, 1000), 290)));
            }

            // Bushes land at Y 451 to 454, so their ground line varies by a few pixels.
            int howManyBushes = CurrentGameInfo.randomPrices.Next(0, 4);
            for (; howManyBushes > 0; howManyBushes--)
            {
                backgroundScenery.Add(new BackdropObject(bush,
                    new Vector2(CurrentGameInfo.randomPrices.Next(0, 1000), CurrentGameInfo.randomPrices.Next(451, 455))));
            }

            // A second, independent cloud count (0 to 2) goes into the foreground list.
            int howManyCloudsF = CurrentGameInfo.randomPrices.Next(0, 3);
            for (; howManyCloudsF > 0; howManyCloudsF--)
            {
                foregroundScenery.Add(new BackdropObject(clouds[CurrentGameInfo.randomPrices.Next(0, 3)],
                new Vector2(CurrentGameInfo.randomPrices.Next(0, 900), CurrentGameInfo.randomPrices.Next(0, 157))));
            }

            // Between 0 and 3 rocks sit at Y 550 in the foreground.
            int howManyRocks = CurrentGameInfo.randomPrices.Next(0, 4);
            for (; howManyRocks > 0; howManyRocks--)
            {
                foregroundScenery.Add(new BackdropObject(rocks[CurrentGameInfo.randomPrices.Next(0, 3)],
                        new Vector2(CurrentGameInfo.randomPrices.Next(0, 1000), 550)));
            }


            // Location is set last; scenery positions above are relative, so they do not depend on
            // it.
            Location = loc; 
        }

        public void Update()
        {
            // Moving 3 px per update, a panel starting at X 0 passes -1200 after 401 updates.
            Location.X += -3f;
            // The flags are only raised here and never cleared in this class. NewBackgroundAdded
            // must be set by the owner to stop them from being raised again.
            if (Location.X < -(1200) && !NewBackgroundAdded)
            {
                OffCamera = true;
                addNewBackground = true;
            }
        }

        public void Draw(GameTime gameTime)
        {
            // The plain backdrop is always drawn at 1100x600, regardless of its texture size; the
            // scenery keeps its own texture size.
            Game1.drawTool.spriteBatch.Draw(backdrop, new Rectangle((int)Location.X, (int)Location.Y, 1100, 600), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.001f);
            for (int i = 0; i <= backgroundScenery.Count - 1; i++)
            {
                Game1.drawTool.spriteBatch.Draw(backgroundScenery[i].texture, new Rectangle((int)(backgroundScenery[i].RelativeLocation.X + Location.X), (int)(backgroundScenery[i].RelativeLocation.Y + Location.Y), backgroundScenery[i].texture.Width, backgroundScenery[i].texture.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.001f);

            }
        }
        public void DrawForeground(GameTime gameTime)
        {
            // Foreground objects use the same depth as the backdrop, so whether they layer above
            // other sprites depends on when this is called and on the caller's sort mode.
            for (int i = 0; i <= foregroundScenery.Count - 1; i++)
            {
                Game1.drawTool.spriteBatch.Draw(foregroundScenery[i].texture, new Rectangle((int)(foregroundScenery[i].RelativeLocation.X + Location.X), (int)(foregroundScenery[i].RelativeLocation.Y + Location.Y), foregroundScenery[i].texture.Width, foregroundScenery[i].texture.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 0.001f);
            }
        }
    }
}
