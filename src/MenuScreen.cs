/*
 * Shared base for menu screens: it slides a vertical list of text entries up into view, draws them
 * with a highlighted selection, and slides them off to the left on request. Subclasses fill
 * menuEntries and set thisScreen in their constructors, then call back into LoadContent, Update,
 * Draw and UpdatePlayerInput. Update moves the list while IsComingIn or IsGoingOut is set, and
 * each move clears its own flag when it arrives. UpdatePlayerInput moves the selection index,
 * which Draw reads to pick the highlight colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Content;

namespace SaveAmerica
{
    class MenuScreen
    {
        #region Declaration Section

        // Members
        bool isComingIn = true;
        bool isGoingOut = false;
        /// <summary>
        /// Index of the highlighted entry; UpdatePlayerInput wraps it so it stays within 0 to
        /// menuEntries.Count - 1 for a non-empty list.
        /// </summary>
        protected int whichEntry = 0;

        SpriteFont pericles;

        private Vector2 position;
        private Vector2 entryPosition;

        private MenuHandler.Screen newScreen;
        protected MenuHandler.Screen thisScreen;
        /// <summary>
        /// Subclasses must fill this before the first Draw, MoveOnScreen or UpdatePlayerInput call,
        /// since all three read Count.
        /// </summary>
        protected List<string> menuEntries;

        const float ComingInStartY = 720;
        const float ComingInStartX = 700;

        const float GoingOutEndX = -640;
        #endregion
        #region Public Accessors
        protected Vector2 Position
        {
            get
            {
                return position;
            }
            set
            {
                position = value;
            }
        }

        public MenuHandler.Screen NewScreen
        {
            get
            {
                return newScreen;
            }
            set
            {
                newScreen = value;
            }
        }

        public bool IsComingIn
        {
            get
            {
                return isComingIn;
            }
            set
            {
                isComingIn = value;
            }
        }

        public bool IsGoingOut
        {
            get
            {
                return isGoingOut;
            }
            set
            {
                isGoingOut = value;
            }
        }
        #endregion

        /// <summary>
        /// Starts the list at (700, 720), the bottom of the 1280 by 720 area, ready for
        /// MoveOnScreen to raise it.
        /// </summary>
        public MenuScreen()
        {
            position = Vector2.Zero;
            position.Y = ComingInStartY;
            position.X = ComingInStartX;

            entryPosition = new Vector2();
        }

        public virtual void LoadContent()
        {
            pericles = Game1.Loader.Content.Load<SpriteFont>("Pericles36");
        }

        /// <summary>
        /// If both flags are set, both moves run in the same update.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            if (IsComingIn)
                MoveOnScreen();

            if (IsGoingOut)
                MoveOffScreen();
        }

        public virtual void Draw(GameTime gameTime)
        {
            // Each entry is drawn four times: a black copy offset up-left by 2, a gold (selected)
            // or dark blue copy offset down-right by 3, then silver on top. Rows are 45 pixels
            // apart.
            for (int i = 0; i < menuEntries.Count; i++)
            {
                entryPosition.X = position.X;
                entryPosition.Y = position.Y + (i * 45);

                Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], new Vector2(entryPosition.X - 2, entryPosition.Y - 2), Color.Black);
                if (i == whichEntry)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], new Vector2(entryPosition.X + 3, entryPosition.Y + 3), Color.DarkGoldenrod);
                }
                else
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], new Vector2(entryPosition.X + 3, entryPosition.Y + 3), Color.DarkBlue);
                }
                Game1.drawTool.spriteBatch.DrawString(pericles, menuEntries[i], entryPosition, Color.Silver);
            }
        }

        /// <summary>
        /// Raises the list 10 pixels per update until Y reaches 600 - Count * 30. With one entry
        /// the stop is 570, so from 720 it takes 15 updates.
        /// </summary>
        protected void MoveOnScreen()
        {
            position.Y += -10;
            if (position.Y <= (600 - (menuEntries.Count * 30)))
                IsComingIn = false;
        }

        /// <summary>
        /// Moves left 10 pixels per update; past -300 it stops and resets to the start point, so
        /// the next IsComingIn replays the entrance.
        /// </summary>
        protected void MoveOffScreen()
        {
            position.X += -10;
            if (position.X <= -300)
            {
                IsGoingOut = false;
                position.Y = ComingInStartY;
                position.X = ComingInStartX;
            }
        }

        public virtual void UpdatePlayerInput()
        {
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsDown())
            {
                AudioManager.PlayCue("Down");
                whichEntry++;
            }

            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsUp())
            {
                AudioManager.PlayCue("Down");
                whichEntry--;
            }

            // Wraps both ways: with three entries, -1 becomes 2 and 3 becomes 0. Up and Down in
            // the same call cancel out.
            if (whichEntry < 0)
                whichEntry = menuEntries.Count - 1;

            if (whichEntry >= menuEntries.Count)
                whichEntry = 0;
        }
    }
}
