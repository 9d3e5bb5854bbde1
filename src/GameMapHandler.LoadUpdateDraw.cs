/*
 * Loads every texture, animation, song and tutorial clip the world map uses, then runs the map's
 * per-frame logic and drawing. LoadContent fills the texture arrays and starts the animation
 * players that Update and Draw later read, so it must run before either. Update picks one of three
 * modes each frame from the shared CurrentGameInfo flags: world war, winning, or normal play. In
 * normal play, input, counters, events and flying units advance, and the end-of-game flags are set
 * for the next frame. Draw renders the map in one sprite batch sorted front to back, choosing city
 * textures from the player's rank and laying units, the pointer, the radial menu and an alarm tint
 * over it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    public partial class GameMapHandler
    {
        /// <summary>
        /// Must run before Update and Draw, since both read the textures, arrays and players filled
        /// here; Events, Texas, California, Chicago, NewYork, CanadaAnimals and TutorialAudio are
        /// written by index, so they must already be allocated with room for every index used
        /// below.
        /// </summary>
        public void LoadContent()
        {
            RadMenu = new RadialMenu();
            WorldMap = Game1.Loader.Content.Load<Texture2D>("WorldMap/WorldMap");
            EiffelTower = Game1.Loader.Content.Load<Texture2D>("WorldMap/eiffel");
            City = Game1.Loader.Content.Load<Texture2D>("WorldMap/city");
            Jesus = Game1.Loader.Content.Load<Texture2D>("WorldMap/jesus");
            Pyramids = Game1.Loader.Content.Load<Texture2D>("WorldMap/pyramids");
            Aztec = Game1.Loader.Content.Load<Texture2D>("WorldMap/aztec");
            Oasis = Game1.Loader.Content.Load<Texture2D>("WorldMap/oasis");
            // palmPlayer is started on this animation here, so Draw only has to place it.
            PalmTrees = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/palmtrees"), 0.06f, true);
            palmPlayer.PlayAnimation(PalmTrees);
            // Each of these loads reassigns box, so afterwards box holds the Square texture, which
            // Draw stretches over the viewport as the alarm tint; the earlier textures still pass
            // through the content manager, which caches assets by name for later Load calls.
            box = Game1.Loader.Content.Load<Texture2D>("hotdogplane");
            box = Game1.Loader.Content.Load<Texture2D>("planeaid");
            box = Game1.Loader.Content.Load<Texture2D>("planepolice");
            box = Game1.Loader.Content.Load<Texture2D>("RocketBigtoSmall");
            box = Game1.Loader.Content.Load<Texture2D>("RocketSmalltoBig");
            box = Game1.Loader.Content.Load<Texture2D>("RocketSprite");
            box = Game1.Loader.Content.Load<Texture2D>("Square");
            // Draw indexes this array with event type minus one, so type 1 shows the food icon,
            // type 2 the send-aid icon and type 3 the world-police icon.
            Events[0] = Game1.Loader.Content.Load<Texture2D>("Icons/food");
            Events[1] = Game1.Loader.Content.Load<Texture2D>("HUD/sendaid");
            Events[2] = Game1.Loader.Content.Load<Texture2D>("HUD/worldpolice");
            // Five textures per city, indices 0 to 4; Draw replaces each city animation's texture
            // with index Rank + 2 every frame, so the first texture used below only lasts until
            // the first Draw.
            Texas[0] = Game1.Loader.Content.Load<Texture2D>("WorldMap/TexasT1");
            Texas[1] = Game1.Loader.Content.Load<Texture2D>("WorldMap/TexasT2");
            Texas[2] = Game1.Loader.Content.Load<Texture2D>("WorldMap/TexasT3");
            Texas[3] = Game1.Loader.Content.Load<Texture2D>("WorldMap/TexasT4");
            Texas[4] = Game1.Loader.Content.Load<Texture2D>("WorldMap/TexasT5");
            California[0] = Game1.Loader.Content.Load<Texture2D>("WorldMap/CaliforniaT1");
            California[1] = Game1.Loader.Content.Load<Texture2D>("WorldMap/CaliforniaT2");
            California[2] = Game1.Loader.Content.Load<Texture2D>("WorldMap/CaliforniaT3");
            California[3] = Game1.Loader.Content.Load<Texture2D>("WorldMap/CaliforniaT4");
            California[4] = Game1.Loader.Content.Load<Texture2D>("WorldMap/CaliforniaT5");
            Chicago[0] = Game1.Loader.Content.Load<Texture2D>("WorldMap/ChicagoT1");
            Chicago[1] = Game1.Loader.Content.Load<Texture2D>("WorldMap/ChicagoT2");
            Chicago[2] = Game1.Loader.Content.Load<Texture2D>("WorldMap/ChicagoT3");
            Chicago[3] = Game1.Loader.Content.Load<Texture2D>("WorldMap/ChicagoT4");
            Chicago[4] = Game1.Loader.Content.Load<Texture2D>("WorldMap/ChicagoT5");
            NewYork[0] = Game1.Loader.Content.Load<Texture2D>("WorldMap/NewYorkT1");
            NewYork[1] = Game1.Loader.Content.Load<Texture2D>("WorldMap/NewYorkT2");
            NewYork[2] = Game1.Loader.Content.Load<Texture2D>("WorldMap/NewYorkT3");
            NewYork[3] = Game1.Loader.Content.Load<Texture2D>("WorldMap/NewYorkT4");
            NewYork[4] = Game1.Loader.Content.Load<Texture2D>("WorldMap/NewYorkT5");
            texas = new Animation(Texas[0], 0.1f, true);
            california = new Animation(California[0], 0.1f, true);
            chicago = new Animation(Chicago[0], 0.1f, true);
            newyork = new Animation(NewYork[0], 0.1f, true);
            tex.PlayAnimation(texas);
            cali.PlayAnimation(california);
            chi.PlayAnimation(chicago);
            ny.PlayAnimation(newyork);
            pointer = new Pointer();
            hotSpots = new HotSpots();
            hud = new HUD();
            ChopperFly = new Animation(Game1.Loader.Content.Load<Texture2D>("ChinookFlying"), 0.04f, true);
            RopesGoDown = new Animation(Game1.Loader.Content.Load<Texture2D>("ChinookRopesDown"), 0.07f, false);
            RopesGoUp = new Animation(Game1.Loader.Content.Load<Texture2D>("ChinookRopesUp"), 0.07f, false);
            RopesHover = new Animation(Game1.Loader.Content.Load<Texture2D>("ChinookRopesHover"), 0.07f, true);
            oilIcon = Game1.Loader.Content.Load<Texture2D>("Icons/oil");
            productIcon = Game1.Loader.Content.Load<Texture2D>("Icons/product");
            foodIcon = Game1.Loader.Content.Load<Texture2D>("Icons/food");
            terrorIcon = new Animation(Game1.Loader.Content.Load<Texture2D>("Icons/terrorIcon"), 1f, true);
            terrorPlayer.PlayAnimation(terrorIcon);

            // Four animal animations are loaded, and animalPlayer is started on the first of them
            // below.
            CanadaAnimals[0] = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/Animals1"), 0.12f, true);
            CanadaAnimals[1] = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/Animals2"), 0.12f, true);
            CanadaAnimals[2] = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/Animals3"), 0.12f, true);
            CanadaAnimals[3] = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/Animals4"), 0.06f, true);

            // OilRig is the non-looping rig animation started on oilRigPlayer; OilRigPumping is
            // loaded but not started here.
            OilRig = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/OilRig2"), 0.06f, false);
            OilRigPumping = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/OilRig"), 0.12f, true);
            OilSplash = new Animation(Game1.Loader.Content.Load<Texture2D>("WorldMap/OilSplash"), 0.06f, true);
            oilRigPlayer.PlayAnimation(OilRig);
            oilSplashPlayer.PlayAnimation(OilSplash);
            animalPlayer.PlayAnimation(CanadaAnimals[0]);

            // Outside the tutorial, each song named in Music is loaded and started in turn, last
            // name first, then playback is stopped, so the map opens silent with repeat off while
            // the songs stay in the content cache.
            if (!CurrentGameInfo.Tutorial)
            {
                for (int i = Music.Count - 1; i >= 0; i--)
                {
                    MediaPlayer.Play(Game1.Loader.Content.Load<Song>(Music[i]));
                }
                MediaPlayer.Stop();
                MediaPlayer.IsRepeating = false;
            }

            fireworks.Add(new FireWork(new Vector2(2000, 2000), 0));
            // Fourteen clip names, indices 0 to 13, for Tutorial 01 through Tutorial 14.
            TutorialAudio[0] = "Audio/Tutorial 01";
            TutorialAudio[1] = "Audio/Tutorial 02";
            TutorialAudio[2] = "Audio/Tutorial 03";
            TutorialAudio[3] = "Audio/Tutorial 04";
            TutorialAudio[4] = "Audio/Tutorial 05";
            TutorialAudio[5] = "Audio/Tutorial 06";
            TutorialAudio[6] = "Audio/Tutorial 07";
            TutorialAudio[7] = "Audio/Tutorial 08";
            TutorialAudio[8] = "Audio/Tutorial 09";
            TutorialAudio[9] = "Audio/Tutorial 10";
            TutorialAudio[10] = "Audio/Tutorial 11";
            TutorialAudio[11] = "Audio/Tutorial 12";
            TutorialAudio[12] = "Audio/Tutorial 13";
            TutorialAudio[13] = "Audio/Tutorial 14";
            // In the tutorial each clip is loaded from last to first; every load overwrites
            // LoadTutorials, so it ends holding Audio/Tutorial 01 from the final pass, i = 0.
            if (CurrentGameInfo.Tutorial)
            {
                for (int i = 13; i >= 0; i--)
                {
                    LoadTutorials = Game1.Loader.Content.Load<Song>(TutorialAudio[i]);
                }
            }
        }
        /// <summary>
        /// Called once per frame. Outside the tutorial, world war and winning each take over the
        /// whole frame; in the tutorial both flags are ignored here, so play stays in the normal
        /// branch even when one is set.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Captured before anything this frame can change the debt, so comparing NationalDebt
            // with it later gives this frame's change.
            CurrentGameInfo.PreviousNationalDebt = CurrentGameInfo.NationalDebt;
            // These counters and the elapsed seconds advance every frame in every mode, including
            // world war and winning.
            UpdatesSinceMissileVideo++;
            UpdatesSinceInvasionVideo++;
            SecondsSinceGameStarted += gameTime.ElapsedGameTime.TotalSeconds;
            updates++;
            if (CurrentGameInfo.worldwar && !CurrentGameInfo.Tutorial)
            {
                UpdateMissileExplosions();
                WorldWar3();
            }
            else if (CurrentGameInfo.winning && !CurrentGameInfo.Tutorial)
            {
                UpdateFireWorks();
                WinningGame();
            }
            else
            {
                //ONE TIME METHOD CALLS HERE
                if (CurrentGameInfo.CheckEnabledAchieves)
                {
                    CheckEnabledAchievements();
                    CurrentGameInfo.CheckEnabledAchieves = false;
                }
                //PROCESS DECISION
                if (CurrentGameInfo.ProcessSelection != CurrentGameInfo.PointerLocation.None)
                    ProcessTransaction();
                //COUNTERS
                DaysCounter();
                UpdateCountries();
                AmericaUpdate();
                DealsCoolDown();
                HandleEvents();
                if (!CurrentGameInfo.Tutorial)
                    HandleWorldAngerAlert();
                if (!CurrentGameInfo.Tutorial)
                    HandleBackgroundMusic();
                if (!CurrentGameInfo.Tutorial)
                    HandleGoodsEvent();
                // Pressing Start, or losing the gamepad connection, raises the pause popup and
                // sets NoDraw; nothing returns early, so the rest of this frame still runs.
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.Start) || !Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.IsConnected)
                {
                    CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.Menu;
                    CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.Pause;
                    CurrentGameInfo.PopUpState = true;
                    CurrentGameInfo.NoDraw = true;
                }

                // While the radial menu is out it updates every frame; otherwise holding the right
                // trigger, read as a held button rather than a new press, updates it and plays the
                // whoosh cue.
                if (RadMenu.IsOut)
                    RadMenu.Update();
                else if (Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.IsButtonDown(Buttons.RightTrigger))
                {
                    RadMenu.Update();
                    AudioManager.PlayCue("Menu Whoosh");
                }

                // Pointer movement, the A button and the D-pad shortcuts work only while the
                // radial menu is closed; B is read below in either case.
                if (!RadMenu.IsOut)
                {
                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
                        AButtonPressed();

                    // Left, up and right each set the current selection directly and play a click.
                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.DPadLeft))
                    {
                        CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.SendFood;
                        AudioManager.PlayCue("Button Click");
                    }
                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.DPadUp))
                    {
                        CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.SendAid;
                        AudioManager.PlayCue("Button Click");
                    }
                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.DPadRight))
                    {
                        CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.SendTroops;
                        AudioManager.PlayCue("Button Click");
                    }
                    // Down opens the terrorist hunt popup only when a terrorist event is active,
                    // navigation is enabled and this is not the tutorial; it resets
                    // TerroristDurationCounter to the full TerroristDuration, plays the spoken cue
                    // only if JohnAudioGo is set, and stops the background music.
                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.DPadDown) && CurrentGameInfo.TerroristEventGoing && CurrentGameInfo.NavEnabled && !CurrentGameInfo.Tutorial)
                    {
                        CurrentGameInfo.ConfirmGameState = CurrentGameInfo.GameState.GameMap;
                        CurrentGameInfo.WhichPopUpMenu = CurrentGameInfo.PopUpMenu.TerroristHunt;
                        CurrentGameInfo.PopUpState = true;
                        CurrentGameInfo.NoDraw = true;
                        TerroristDurationCounter = TerroristDuration;
                        if (CurrentGameInfo.JohnAudioGo)
                        {
                            AudioManager.PlayCue("For America");
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                            CurrentGameInfo.JohnTalkTime = 1f;
                        }
                        MediaPlayer.Stop();
                    }
                    pointer.Update();
                }
                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.B))
                    BButtonPressed();

                // Every unit list and effect advances here each frame, whether or not the radial
                // menu is out.
                UpdateMissiles();
                UpdatePlanes();
                UpdateMissileExplosions();
                UpdateParachutes();
                UpdateFireWorks();
                UpdateInvasionChoppers();
                HandleTerrorists();
                if (DrillingAlaska)
                    HandleDrillingAlaska();
                // Hot spots are checked after pointer.Update, so when the menu is closed they see
                // this frame's pointer movement.
                hotSpots.Check(pointer.Location);
                hud.Update(CurrentGameInfo.Money, CurrentGameInfo.Food, CurrentGameInfo.Product, CurrentGameInfo.Oil);
                CheckForCompletedAchievements();
                HandleAudioPlaybackVariables();
                HandleAnimalSinging();
                HandleMovieQueue();
                HandleHints();
                // These pointer flags are cleared at the end of each update; Draw calls
                // GetPointerLocationType before hud.Draw reads pointerIsCountry.
                pointerIsCountry = false;
                pointerIsCountryDependantSelection = false;
                pointerIsInstantSelection = false;
                // Total world anger is clamped so it never stays below zero after this frame.
                if (CurrentGameInfo.TotalWorldAnger < 0)
                    CurrentGameInfo.TotalWorldAnger = 0;

                // These end conditions only set flags; the mode switch happens at the top of the
                // next Update. Anger of 131 or more starts world war outside the tutorial, and
                // reaching YearLimit sets it even in the tutorial, where it is then ignored above.
                // Debt at or below zero sets winning outside the tutorial; if both flags are set,
                // world war is tested first and takes the frame.
                if (CurrentGameInfo.CurrentWorldAnger >= 131f && !CurrentGameInfo.Tutorial)
                    CurrentGameInfo.worldwar = true;
                if (CurrentGameInfo.Year == CurrentGameInfo.YearLimit)
                    CurrentGameInfo.worldwar = true;
                if (CurrentGameInfo.NationalDebt <= 0 && !CurrentGameInfo.Tutorial)
                    CurrentGameInfo.winning = true;

                if (CurrentGameInfo.Tutorial)
                    HandleTutorial();
            }
        }

        /// <summary>
        /// All sprites share one batch sorted FrontToBack, so a larger layer depth draws on top:
        /// the movie frame at 0.00001 lies under everything, the map at 0.002 under the icons and
        /// cities at about 0.0021, event icons at 0.014, and the alarm tint at 0.9 over all of it.
        /// </summary>
        public void Draw(GameTime gameTime)
        {
            Game1.drawTool.spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend);

            Game1.drawTool.spriteBatch.Draw(WorldMap, Camera.ViewPortSize, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .002f);
            Game1.drawTool.spriteBatch.Draw(oilIcon, new Rectangle(80, 460, 50, 50), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            Game1.drawTool.spriteBatch.Draw(productIcon, new Rectangle(80, 536, 50, 50), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            Game1.drawTool.spriteBatch.Draw(foodIcon, new Rectangle(80, 608, 50, 50), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);

            // Rank picks the city texture at index Rank + 2, so with five textures per city Rank
            // must lie between -2 and 2; for example, Rank 0 uses index 2, the T3 texture, and
            // Rank 2 uses index 4, T5. This runs every frame, so a rank change shows at once.
            texas.Texture = Texas[CurrentGameInfo.Rank + 2];
            california.Texture = California[CurrentGameInfo.Rank + 2];
            chicago.Texture = Chicago[CurrentGameInfo.Rank + 2];
            newyork.Texture = NewYork[CurrentGameInfo.Rank + 2];
            tex.Draw(gameTime, new Rectangle(182, 256, 80, 80), SpriteEffects.None, .0021f, 0f, Vector2.Zero);
            // California is the only city passed a nonzero rotation, -0.3; New York gets a
            // slightly higher depth so it draws over the others where they overlap.
            cali.Draw(gameTime, new Rectangle(100, 221, 80, 80), SpriteEffects.None, .0021f, -.3f, new Vector2(0, 0));
            chi.Draw(gameTime, new Rectangle(235, 206, 80, 80), SpriteEffects.None, .0021f, 0f, Vector2.Zero);
            ny.Draw(gameTime, new Rectangle(280, 230, 80, 80), SpriteEffects.None, .0022f, 0f, Vector2.Zero);

            Game1.drawTool.spriteBatch.Draw(Aztec, new Rectangle(229, 374, Aztec.Width, Aztec.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            Game1.drawTool.spriteBatch.Draw(Jesus, new Rectangle(359, 506, Jesus.Width, Jesus.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            Game1.drawTool.spriteBatch.Draw(Pyramids, new Rectangle(598, 360, Pyramids.Width, Pyramids.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            Game1.drawTool.spriteBatch.Draw(EiffelTower, new Rectangle(507, 227, EiffelTower.Width, EiffelTower.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            Game1.drawTool.spriteBatch.Draw(Oasis, new Rectangle(575, 423, Oasis.Width, Oasis.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            palmPlayer.Draw(gameTime, new Rectangle(582, 407, 80, 80), SpriteEffects.None, .00211f, 0f, Vector2.Zero);

            // The same city texture is drawn in four places, two of them flipped horizontally.
            Game1.drawTool.spriteBatch.Draw(City, new Rectangle(667, 211, City.Width, City.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.FlipHorizontally, .0021f);
            Game1.drawTool.spriteBatch.Draw(City, new Rectangle(345, 187, City.Width, City.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);
            Game1.drawTool.spriteBatch.Draw(City, new Rectangle(894, 323, City.Width, City.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.FlipHorizontally, .0021f);
            Game1.drawTool.spriteBatch.Draw(City, new Rectangle(1001, 550, City.Width, City.Height), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .0021f);

            oilRigPlayer.Draw(gameTime, new Rectangle(146, 100, 50, 50), SpriteEffects.None, 0.0021f, 0f, Vector2.Zero);

            // The oil splash shows only while DrillingAlaska is set, the same flag that makes
            // Update call HandleDrillingAlaska.
            if (DrillingAlaska)
                oilSplashPlayer.Draw(gameTime, new Rectangle(135, 65, 70, 70), SpriteEffects.None, 0.0021f, 0f, Vector2.Zero);

            // The animals stay at their fixed spot while Alaska has been drilled fewer than three
            // times, move to animalsLocation at exactly three, and are not drawn after that.
            if (CurrentGameInfo.TimesDrilledAlaska < 3)
                animalPlayer.Draw(gameTime, new Rectangle(195, 90, 70, 70), SpriteEffects.None, 0.0021f, 0f, Vector2.Zero);
            else if (CurrentGameInfo.TimesDrilledAlaska == 3)
                animalPlayer.Draw(gameTime, new Rectangle((int)animalsLocation.X, (int)animalsLocation.Y, 70, 70), SpriteEffects.None, 0.0021f, 0f, Vector2.Zero);

            GetPointerLocationType();
            hud.Draw(gameTime, threatening, schmoozing, pointerIsCountry);
            // The movie player's current texture fills a fixed 217 by 151 panel at the lowest
            // depth, so anything overlapping that area draws over it.
            Game1.drawTool.spriteBatch.Draw(Game1.moviePlayer.texture, new Rectangle(670, 503, 217, 151), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .00001f);

            // EventType counts from 1, so it is shifted down by one to index Events; the 40 by 40
            // icon is offset by 20 on each axis to center it on EventLocation.
            if (EventGoing)
                Game1.drawTool.spriteBatch.Draw(Events[EventType - 1], new Rectangle((int)EventLocation.X - 20, (int)EventLocation.Y - 20, 40, 40), null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, .014f);

            // TerroristLocationReference picks the rectangle from TerroristDrawRect where the icon
            // is drawn.
            if (CurrentGameInfo.TerroristEventGoing)
                terrorPlayer.Draw(gameTime, TerroristDrawRect[CurrentGameInfo.TerroristLocationReference], SpriteEffects.None, .00299f, 0f, Vector2.Zero);

            // Each list is walked from its end to its start; layer depth, not this order, decides
            // what appears on top.
            for (int i = missiles.Count - 1; i >= 0; i--)
                missiles[i].Draw(gameTime);
            for (int i = planes.Count - 1; i >= 0; i--)
                planes[i].Draw(gameTime);
            for (int i = explosions.Count - 1; i >= 0; i--)
                explosions[i].Draw(gameTime);
            for (int i = parachutes.Count - 1; i >= 0; i--)
                parachutes[i].Draw(gameTime);
            for (int i = choppers.Count - 1; i >= 0; i--)
                choppers[i].Draw(gameTime);
            for (int i = smoke.Count - 1; i >= 0; i--)
                smoke[i].Draw(gameTime);
            for (int i = fireworks.Count - 1; i >= 0; i--)
                fireworks[i].Draw(gameTime);
            pointer.Draw(gameTime);

            if (RadMenu.IsOut)
                RadMenu.Draw(gameTime);
            // The box texture is drawn with red and alpha both set to AlarmOpacity, so the red
            // tint over the whole viewport fades with that value and adds nothing at 0.
            if (AlarmSounding)
                Game1.drawTool.spriteBatch.Draw(box, Camera.ViewPort, null, new Color(this.AlarmOpacity, 0f, 0f, this.AlarmOpacity), 0f, Vector2.Zero, SpriteEffects.None, 0.9f);
            // End must follow every Draw call above, since a sorted batch is only sent to the
            // device when it ends.
            Game1.drawTool.spriteBatch.End();
        }
    }
}
