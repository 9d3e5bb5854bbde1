/*
 * Runs the animated main menu. Update sets the per-update seconds, advances the total time, steps
 * each sprite animation on its own timer and drifts a shared Offset. Draw then layers the
 * backdrop, flag, figure and title using those indices and that offset. Each animation keeps a
 * current index and a seconds accumulator, and the mirrored sequences are built in LoadContent by
 * reusing textures in reverse order. UpdatePlayerInput turns A presses on the entry list into
 * game-state or screen changes. Leaving the screen stops the music and resets TotalTime and
 * HeadisBegin, so the next visit restarts the song and the head intro.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica
{
    class MainMenu : MenuScreen
    {
        Texture2D John, Pole, Sky, Buildings, Ledge;
        Song loadSong;

        //Flag
        Texture2D[] AmericanFlag = new Texture2D[10];
        /// <summary>
        /// FlagIndex is the frame fading in and PreviousFlagIndex is the fully opaque frame beneath
        /// it; Draw layers both to crossfade between them.
        /// </summary>
        int FlagIndex = 0, PreviousFlagIndex = 0;
        /// <summary>
        /// Seconds per flag frame, and the seconds accumulated toward the next step.
        /// </summary>
        double FlagFrameTime = 0.1, FlagCurrentFrameTime = 0;
        /// <summary>
        /// FlagColor starts transparent and is lerped toward white on every update; FlagColor2
        /// stays white for the frame underneath.
        /// </summary>
        Color FlagColor = new Color(0, 0, 0, 0), FlagColor2 = Color.White;

        //Head
        bool HeadisBegin = true;
        /// <summary>
        /// The head plays HeadBeginning once, then cycles HeadLooping until HeadisBegin is set back
        /// to true when the screen is left.
        /// </summary>
        Texture2D[] HeadBeginning = new Texture2D[5];
        int HeadBeginIndex = 0, PreviousHeadBeginIndex = 0;
        double HeadFrameTime = 0.15, HeadCurrentFrameTime = 0;
        Texture2D[] HeadLooping = new Texture2D[7];
        int PreviousHeadLoopIndex = 0, HeadLoopIndex = 0;

        //Shirt
        Texture2D[] Shirt = new Texture2D[22];
        int ShirtIndex = 0, PreviousShirtIndex = 0;
        double ShirtFrameTime = 0.07, ShirtCurrentFrameTime = 0;

        //Title
        Texture2D[] PresidentTitle = new Texture2D[9];
        int TitleIndex = 0, PreviousTitleIndex = 0;
        /// <summary>
        /// Title frame 0 is held for TitleWaitTime seconds, which starts at 5 and is re-rolled
        /// after each hold; every other title frame lasts TitleFrameTime.
        /// </summary>
        double TitleFrameTime = 0.03, TitleCurrentFrameTime = 0, TitleWaitTime = 5;
        Color TitleColor = new Color(0, 0, 0, 0);

        //Tie
        Texture2D[] Tie = new Texture2D[12];
        int TieIndex = 0, PreviousTieIndex = 0;
        double TieFrameTime = 0.09, TieCurrentFrameTime = 0;

        /// <summary>
        /// Ensures the no-storage popup is raised at most once per MainMenu instance.
        /// </summary>
        bool ShowedStoragePopup = false;

        // gameTime temp variables
        double ElapsedGameTime = 0, TotalTime = 0;

        // Movement Vars
        enum MoveDirection { Up, Down, Right, Left };
        /// <summary>
        /// Current leg of the rectangular drift path traced by HandleMovement.
        /// </summary>
        MoveDirection moveDirection = MoveDirection.Up;
        /// <summary>
        /// Pixel offset added to the foreground layers in Draw; the skyline uses a third of it and
        /// the sky none, which gives a parallax effect.
        /// </summary>
        Vector2 Offset = Vector2.Zero;

        public MainMenu()
        {
            // This order must match the whichEntry cases in UpdatePlayerInput: 0 Tutorial, 1 Play
            // Game, 2 Unlockables, 3 Exit.
            menuEntries = new List<string>();
            menuEntries.Add("Tutorial");
            menuEntries.Add("Play Game");
            menuEntries.Add("Unlockables");
            menuEntries.Add("Exit");
            thisScreen = MenuHandler.Screen.MainMenu;
        }

        public override void LoadContent()
        {
            loadSong = Game1.Loader.Content.Load<Song>("Audio/Mel SSB Begin 01");
            John = Game1.Loader.Content.Load<Texture2D>("MainMenu/John");
            Pole = Game1.Loader.Content.Load<Texture2D>("MainMenu/Pole");
            Sky = Game1.Loader.Content.Load<Texture2D>("MainMenu/Sunsetwatercolor");
            Buildings = Game1.Loader.Content.Load<Texture2D>("MainMenu/Skyline");
            Ledge = Game1.Loader.Content.Load<Texture2D>("MainMenu/titleedge");

            // Load Title
            PresidentTitle[0] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title");
            PresidentTitle[1] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title1");
            PresidentTitle[2] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title2");
            PresidentTitle[3] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title3");
            PresidentTitle[4] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title4");
            PresidentTitle[5] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title5");
            PresidentTitle[6] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title6");
            PresidentTitle[7] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title7");
            PresidentTitle[8] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Title8");

            // Load Flag
            AmericanFlag[0] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Flag01");
            AmericanFlag[1] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Flag02");
            AmericanFlag[2] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Flag03");
            AmericanFlag[3] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Flag04");
            AmericanFlag[4] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Flag05");
            AmericanFlag[5] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Flag06");
            // Slots 6 to 9 reuse frames 4 down to 1, so the flag plays 0,1,2,3,4,5,4,3,2,1 and
            // loops back to 0 without showing either end frame twice.
            AmericanFlag[6] = AmericanFlag[4];
            AmericanFlag[7] = AmericanFlag[3];
            AmericanFlag[8] = AmericanFlag[2];
            AmericanFlag[9] = AmericanFlag[1];

            // Load Head
            HeadBeginning[0] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head01");
            HeadBeginning[1] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head02");
            HeadBeginning[2] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head03");
            HeadBeginning[3] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head04");
            HeadBeginning[4] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head05");
            HeadLooping[0] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head06");
            HeadLooping[1] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head07");
            HeadLooping[2] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head08");
            HeadLooping[3] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head09");
            HeadLooping[4] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head10");
            HeadLooping[5] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head11");
            HeadLooping[6] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Head12");

            // Load Shirt
            Shirt[0] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt01");
            Shirt[1] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt02");
            Shirt[2] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt03");
            Shirt[3] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt04");
            Shirt[4] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt05");
            Shirt[5] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt06");
            Shirt[6] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt07");
            Shirt[7] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt08");
            Shirt[8] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt09");
            Shirt[9] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt10");
            Shirt[10] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt11");
            Shirt[11] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Shirt12");
            // Same mirroring: 22 slots play frames 0 to 11, then 10 back to 1, from only 12 loaded
            // textures.
            Shirt[12] = Shirt[10];
            Shirt[13] = Shirt[9];
            Shirt[14] = Shirt[8];
            Shirt[15] = Shirt[7];
            Shirt[16] = Shirt[6];
            Shirt[17] = Shirt[5];
            Shirt[18] = Shirt[4];
            Shirt[19] = Shirt[3];
            Shirt[20] = Shirt[2];
            Shirt[21] = Shirt[1];

            // Load Tie
            Tie[0] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Tie01");
            Tie[1] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Tie02");
            Tie[2] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Tie03");
            Tie[3] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Tie04");
            Tie[4] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Tie05");
            Tie[5] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Tie06");
            Tie[6] = Game1.Loader.Content.Load<Texture2D>("MainMenu/Tie07");
            // Twelve slots from seven textures: 0 to 6, then 5 back to 1.
            Tie[7] = Tie[5];
            Tie[8] = Tie[4];
            Tie[9] = Tie[3];
            Tie[10] = Tie[2];
            Tie[11] = Tie[1];

            base.LoadContent();
        }

        public override void Update(GameTime gameTime)
        {
            // Every animation handler and the 100-second timeout read this value or the total
            // built from it, so it is set before they run.
            ElapsedGameTime = gameTime.ElapsedGameTime.TotalSeconds;
            // TotalTime is reset to zero on every exit, so this starts the song on the first
            // update of each visit.
            if (TotalTime == 0)
            {
                MediaPlayer.IsRepeating = false;
                // This loads the same asset name as loadSong, and ContentManager returns its
                // cached instance.
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/Mel SSB Begin 01"));
            }
            TotalTime += ElapsedGameTime;

            // Each handler advances its own timer from ElapsedGameTime; HandleHeadAnimation also
            // reads TotalTime, which is already updated above.
            HandleFlagAnimation();
            HandleTitleAnimation();
            HandleTieAnimation();
            HandleShirtAnimation();
            HandleHeadAnimation();

            // Movement is stepped once per update rather than scaled by time, so the drift speed
            // follows the update rate.
            HandleMovement();
            base.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // The sky is stretched 150 pixels larger in each dimension and shifted up and left so
            // it covers the screen edges; it ignores Offset.
            Game1.drawTool.spriteBatch.Draw(Sky, new Rectangle(-50, -100, Sky.Width + 150, Sky.Height + 150), Color.White);
            // The skyline is drawn at 80% scale and shifted by a third of Offset, so it moves less
            // than the foreground; for example, Offset (30, -30) moves it by (10, -10).
            Game1.drawTool.spriteBatch.Draw(Buildings, new Rectangle(180 + (int)(Offset.X / 3), 60 + (int)(Offset.Y / 3), (int)(Buildings.Width * .8f), (int)(Buildings.Height * .8f)), Color.White);
            Game1.drawTool.spriteBatch.Draw(Ledge, new Rectangle(-130 + (int)Offset.X, 300 + (int)Offset.Y, Ledge.Width, Ledge.Height), Color.White);

            // Draw Flag
            Game1.drawTool.spriteBatch.Draw(AmericanFlag[PreviousFlagIndex], new Rectangle(20 + (int)Offset.X, 115 + (int)Offset.Y, AmericanFlag[PreviousFlagIndex].Width, AmericanFlag[PreviousFlagIndex].Height), FlagColor2);
            // The new frame is drawn over the old one with FlagColor, whose alpha rises over the
            // frame time, so the flag crossfades instead of jumping between frames.
            Game1.drawTool.spriteBatch.Draw(AmericanFlag[FlagIndex], new Rectangle(20 + (int)Offset.X, 115 + (int)Offset.Y, AmericanFlag[FlagIndex].Width, AmericanFlag[FlagIndex].Height), FlagColor);

            Game1.drawTool.spriteBatch.Draw(John, new Rectangle(70 + (int)Offset.X, 220 + (int)Offset.Y, John.Width, John.Height), Color.White);

            // Draw Shirt
            Game1.drawTool.spriteBatch.Draw(Shirt[ShirtIndex], new Rectangle(175 + (int)Offset.X, 230 + (int)Offset.Y, Shirt[ShirtIndex].Width, Shirt[ShirtIndex].Height), Color.White);

            // Draw Tie
            Game1.drawTool.spriteBatch.Draw(Tie[TieIndex], new Rectangle(90 + (int)Offset.X, 222 + (int)Offset.Y, Tie[TieIndex].Width, Tie[TieIndex].Height), Color.White);

            // Draw Head
            if (HeadisBegin)
            {
                // During the intro, HeadBeginIndex stays 0 until TotalTime passes 5 seconds, so
                // the first head frame is shown still.
                Game1.drawTool.spriteBatch.Draw(HeadBeginning[HeadBeginIndex], new Rectangle(243 + (int)Offset.X, 170 + (int)Offset.Y, HeadBeginning[HeadBeginIndex].Width, HeadBeginning[HeadBeginIndex].Height), Color.White);
            }
            else
            {
                Game1.drawTool.spriteBatch.Draw(HeadLooping[HeadLoopIndex], new Rectangle(243 + (int)Offset.X, 170 + (int)Offset.Y, HeadLooping[HeadLoopIndex].Width, HeadLooping[HeadLoopIndex].Height), Color.White);
            }

            // Draw Flagpole
            Game1.drawTool.spriteBatch.Draw(Pole, new Rectangle(-3 + (int)Offset.X, 140 + (int)Offset.Y, Pole.Width, Pole.Height), Color.White);

            // Draw Title, centered horizontally on the screen
            Game1.drawTool.spriteBatch.Draw(PresidentTitle[PreviousTitleIndex], new Rectangle(640 - (PresidentTitle[PreviousTitleIndex].Width / 2), -75, PresidentTitle[PreviousTitleIndex].Width, PresidentTitle[PreviousTitleIndex].Height), Color.White);
            // Same crossfade as the flag: the previous frame is drawn opaque underneath and the
            // current one over it with TitleColor.
            Game1.drawTool.spriteBatch.Draw(PresidentTitle[TitleIndex], new Rectangle(640 - (PresidentTitle[TitleIndex].Width / 2), -75, PresidentTitle[TitleIndex].Width, PresidentTitle[TitleIndex].Height), TitleColor);

            base.Draw(gameTime);
        }

        public override void UpdatePlayerInput()
        {
            base.UpdatePlayerInput();

            // Raised on the first input update when no storage device is selected;
            // ShowedStoragePopup keeps it from reopening after it is dismissed.
            if (CurrentGameInfo.StorageSelected == false && ShowedStoragePopup == false)
            {
                CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.NoStorage;
                CurrentGameInfo.PopUpState = true;
                ShowedStoragePopup = true;
            }

            // IsBack accepts B or Back. Resetting TotalTime and HeadisBegin makes the next visit
            // restart the music and the head intro.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsBack())
            {
                NewScreen = MenuHandler.Screen.Title;
                MediaPlayer.Stop();
                TotalTime = 0;
                HeadisBegin = true;
            }

            // After 100 seconds on the menu, the screen returns to the title screen by itself,
            // with the same resets as Back.
            if (TotalTime >= 100)
            {
                NewScreen = MenuHandler.Screen.Title;
                HeadisBegin = true;
                TotalTime = 0;
                MediaPlayer.Stop();
            }

            // Only A confirms an entry here, not Start.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
            {
                AudioManager.PlayCue("Menu Confirm");
                switch (whichEntry)
                {
                    // Tutorial switches the whole game state to the map with the tutorial flag
                    // set.
                    case 0:
                        CurrentGameInfo.ChangeGameState = CurrentGameInfo.GameState.GameMap;
                        CurrentGameInfo.Tutorial = true;
                        HeadisBegin = true;
                        TotalTime = 0;
                        MediaPlayer.Stop();
                        break;
                    // Play Game opens the Options screen instead of starting play directly.
                    case 1:
                        NewScreen = MenuHandler.Screen.Options;
                        HeadisBegin = true;
                        TotalTime = 0;
                        MediaPlayer.Stop();
                        break;
                    // Unlockables opens the achievement list as a popup without changing screen,
                    // so the music is not stopped and TotalTime is not reset.
                    case 2:
                        CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.AchievementList;
                        CurrentGameInfo.PopUpState = true;
                        CurrentGameInfo.NoDraw = true;
                        break;
                    case 3:
                        Game1.IsExit = true;
                        break;
                }
            }
        }

        public void HandleFlagAnimation()
        {
            FlagCurrentFrameTime += ElapsedGameTime;
            // Alpha grows linearly with time in the frame. For example, at 0.05 s of a 0.1 s frame
            // the amount is 0.5, so the new frame is half opaque.
            FlagColor = Color.Lerp(new Color(0, 0, 0, 0), Color.White, (float)(FlagCurrentFrameTime / FlagFrameTime));

            FlagColor2 = Color.White;

            // When the frame time is reached, the current frame becomes the opaque base and the
            // next frame starts fading in from zero.
            if (FlagCurrentFrameTime >= FlagFrameTime)
            {
                PreviousFlagIndex = FlagIndex;
                FlagIndex++;

                // After slot 9, whose texture is frame 1, the flag wraps back to frame 0.
                if (FlagIndex >= 10)
                    FlagIndex = 0;

                FlagCurrentFrameTime = 0;
            }
        }

        public void HandleTitleAnimation()
        {
            TitleCurrentFrameTime += ElapsedGameTime;
            TitleColor = Color.Lerp(new Color(0, 0, 0, 0), Color.White, (float)(TitleCurrentFrameTime / TitleFrameTime));
            // Frame 0 is the resting pose held for TitleWaitTime. Frames 1 to 8 then play at 0.03
            // s each, about 0.24 s in all, before wrapping back to 0.
            if (TitleIndex == 0 && TitleCurrentFrameTime >= TitleWaitTime)
            {
                PreviousTitleIndex = TitleIndex;
                TitleIndex++;

                if (TitleIndex >= 9)
                    TitleIndex = 0;

                TitleCurrentFrameTime = 0;
                // Next(4, 11) returns an integer from 4 to 10, so the next rest lasts 4 to 10
                // seconds.
                TitleWaitTime = CurrentGameInfo.randomPrices.Next(4, 11);
            }
            else if (TitleIndex != 0 && TitleCurrentFrameTime >= TitleFrameTime)
            {
                PreviousTitleIndex = TitleIndex;
                TitleIndex++;

                // After frame 8 the title returns to its resting frame, which then waits for the
                // newly rolled time.
                if (TitleIndex >= 9)
                    TitleIndex = 0;

                TitleCurrentFrameTime = 0;
            }
        }

        public void HandleTieAnimation()
        {
            TieCurrentFrameTime += ElapsedGameTime;
            // The tie and the shirt step at a fixed rate with no fade, so Draw uses only the
            // current index.
            if (TieCurrentFrameTime >= TieFrameTime)
            {
                PreviousTieIndex = TieIndex;
                TieIndex++;

                if (TieIndex >= 12)
                    TieIndex = 0;

                TieCurrentFrameTime = 0;
            }
        }

        public void HandleShirtAnimation()
        {
            ShirtCurrentFrameTime += ElapsedGameTime;
            if (ShirtCurrentFrameTime >= ShirtFrameTime)
            {
                PreviousShirtIndex = ShirtIndex;
                ShirtIndex++;

                // 22 is the slot count built in LoadContent, including the mirrored frames.
                if (ShirtIndex >= 22)
                    ShirtIndex = 0;

                ShirtCurrentFrameTime = 0;
            }
        }

        public void HandleHeadAnimation()
        {
            // The timer keeps accumulating while the intro waits for TotalTime, so once TotalTime
            // passes 5 s the first step fires on that same update.
            HeadCurrentFrameTime += ElapsedGameTime;
            if (HeadisBegin)
            {
                if (HeadCurrentFrameTime >= HeadFrameTime && TotalTime > 5)
                {
                    PreviousHeadBeginIndex = HeadBeginIndex;
                    HeadBeginIndex++;
                    HeadCurrentFrameTime = 0;

                    // After the fifth intro frame the head switches to the looping set.
                    // HeadBeginIndex is reset so the intro can play again on a later visit.
                    if (HeadBeginIndex >= 5)
                    {
                        HeadBeginIndex = 0;
                        HeadisBegin = false;
                    }
                }
            }
            else
            {
                if (HeadCurrentFrameTime >= HeadFrameTime)
                {
                    PreviousHeadLoopIndex = HeadLoopIndex;
                    HeadLoopIndex++;
                    HeadCurrentFrameTime = 0;

                    // The looping frames 0 to 6 repeat in order, with no mirroring.
                    if (HeadLoopIndex >= 7)
                        HeadLoopIndex = 0;
                }
            }
        }
        /// <summary>
        /// Traces a rough square: up to Y -30, right to X 30, down to Y 0, left to X 0, then
        /// repeats. Each update moves 0.2 pixels on the main axis, about 150 updates per side. On
        /// about a third of updates the other axis is also nudged 0.2 toward the next leg.
        /// </summary>
        public void HandleMovement()
        {
            switch (moveDirection)
            {
                case MoveDirection.Up:
                    Offset.Y += -0.2f;

                    // Next(0, 3) returns 0, 1 or 2, so this nudge happens on about a third of
                    // updates.
                    if (CurrentGameInfo.randomPrices.Next(0, 3) == 0)
                       Offset.X += 0.2f;  

                    // The limits use <= and >= because repeated 0.2f steps need not land exactly
                    // on -30, 30 or 0.
                    if (Offset.Y <= -30)
                        moveDirection = MoveDirection.Right;
                    break;

                case MoveDirection.Right:
                    Offset.X += 0.2f;

                    if (CurrentGameInfo.randomPrices.Next(0, 3) == 0)
                        Offset.Y += 0.2f;

                    if (Offset.X >= 30)
                        moveDirection = MoveDirection.Down;
                    break;

                case MoveDirection.Down:
                    Offset.Y += 0.2f;

                    if (CurrentGameInfo.randomPrices.Next(0, 3) == 0)
                        Offset.X += -0.2f;

                    if (Offset.Y >= 0)
                        moveDirection = MoveDirection.Left;
                    break;

                case MoveDirection.Left:
                    Offset.X += -0.2f;

                    if (CurrentGameInfo.randomPrices.Next(0, 3) == 0)
                        Offset.Y += -0.2f;

                    if (Offset.X <= 0)
                        moveDirection = MoveDirection.Up;
                    break;
            }
        }
    }
}
