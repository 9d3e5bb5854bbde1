/*
 * Shows whichever pop-up menu CurrentGameInfo.WhichPopUpMenu selects, over a black backdrop that
 * fades in. Update and Draw switch over the same set of menus, and all menus are built together in
 * LoadContent, so LoadContent must run before either. Update also keeps shared CurrentGameInfo
 * counters for voice playback and pop-up timing. Draw wraps the chosen menu's drawing in its own
 * spriteBatch Begin/End. Fade state resets whenever PopUpState is false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SaveAmerica
{
    class PopUpHandler
    {
        AreYouSure areYouSure;
        Pause pause;
        CountryStats countryStats;
        AmericaStats americaStats;
        Buy buy;
        Sell sell;
        NotEnoughResources notEnoughResources;
        UpgradeAmerica upgradeAmerica;
        UpgradeMilitary upgradeMilitary;
        AchievementList achievementList;
        TerroristHunt terroristHunt;
        WorldWar3 worldWar3;
        NoStorageSelected noStorageSelected;
        UnlockedGear unlockedGear;
        Ending ending;
        NoPurchase noPurchase;
        Hints hints;
        
        Texture2D Background;
        Color FadedBlackColor;
        /// <summary>
        /// Grows from 0 toward about 0.55 in FadeInBackground and returns to 0 in Update when no
        /// pop-up is active.
        /// </summary>
        float opacity = 0f;//This is the multiplier for change in opacity & is between 0 and 1.

        public PopUpHandler()
        {
        }

        /// <summary>
        /// Creates every menu object and loads the one-pixel backdrop texture; Update and Draw
        /// depend on these fields being set.
        /// </summary>
        public void LoadContent()
        {
            areYouSure = new AreYouSure();
            pause = new Pause();
            countryStats = new CountryStats();
            americaStats = new AmericaStats();
            buy = new Buy();
            sell = new Sell();
            notEnoughResources = new NotEnoughResources();
            upgradeAmerica = new UpgradeAmerica();
            upgradeMilitary = new UpgradeMilitary();
            achievementList = new AchievementList();
            worldWar3 = new WorldWar3();
            // TerroristHunt is built only on the game map outside the tutorial; in any other state
            // this field stays null.
            if (CurrentGameInfo.ChangeGameState == CurrentGameInfo.GameState.GameMap && !CurrentGameInfo.Tutorial)
                terroristHunt = new TerroristHunt();
            noStorageSelected = new NoStorageSelected();
            unlockedGear = new UnlockedGear();
            ending = new Ending();
            noPurchase = new NoPurchase();
            hints = new Hints();

            Background = Game1.Loader.Content.Load<Texture2D>("Square");
            FadedBlackColor = Color.Black;
        }
        

        public void Update(GameTime gameTime)
        {
            // Counts updates spent inside the pop-up handler in a shared CurrentGameInfo counter.
            CurrentGameInfo.ChopperUpdatesToAdd++;
            // Voice timers advance before the active menu updates, so the menu sees this frame's
            // JohnAudioGo and LeaderAudioGo flags.
            HandleAudioPlaybackVariables();

            // Only the menu named by WhichPopUpMenu is updated; any value without a case updates
            // nothing.
            switch (CurrentGameInfo.WhichPopUpMenu)
            {
                case CurrentGameInfo.PopUpMenu.AreYouSure:
                    areYouSure.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Pause:
                    pause.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.CountryStats:
                    countryStats.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.AmericaStats:
                    americaStats.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Buy:
                    buy.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Sell:
                    sell.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.UpgradeAmerica:
                    upgradeAmerica.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.UpgradeMilitary:
                    upgradeMilitary.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.AchievementList:
                    achievementList.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.TerroristHunt:
                    terroristHunt.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.WorldWar3:
                    worldWar3.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.NoStorage:
                    noStorageSelected.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.UnlockedGear:
                    unlockedGear.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Ending:
                    ending.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.NoPurchase:
                    noPurchase.Update(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Hints:
                    hints.Update(gameTime);
                    break;
            }

            // Counts updates since the pop-up opened. When PopUpState turns false, both this
            // counter and the opacity reset, so the next pop-up fades in from fully clear.
            CurrentGameInfo.UpdatesSincePopUp++;
            if (!CurrentGameInfo.PopUpState) 
            {
                opacity = 0f;
                CurrentGameInfo.UpdatesSincePopUp = 0;
            }
        }


        /// <summary>
        /// Fades first, then draws the backdrop stretched over the camera viewport, then the active
        /// menu. The menu draw calls run between this Begin and End.
        /// </summary>
        public void Draw(GameTime gameTime)
        {
            FadeInBackground();
            Game1.drawTool.spriteBatch.Begin();
            // Stretches the Square texture over the transformed viewport, tinted black with the
            // alpha set by FadeInBackground.
            Game1.drawTool.spriteBatch.Draw(Background, Camera.Transform(Camera.ViewPort, null), FadedBlackColor);
            switch (CurrentGameInfo.WhichPopUpMenu)
            {
                case CurrentGameInfo.PopUpMenu.AreYouSure:
                    areYouSure.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Pause:
                    pause.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.CountryStats:
                    countryStats.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.AmericaStats:
                    americaStats.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Buy:
                    buy.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Sell:
                    sell.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.UpgradeAmerica:
                    upgradeAmerica.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.UpgradeMilitary:
                    upgradeMilitary.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.AchievementList:
                    achievementList.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.TerroristHunt:
                    terroristHunt.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.WorldWar3:
                    worldWar3.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.NoStorage:
                    noStorageSelected.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.UnlockedGear:
                    unlockedGear.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Ending:
                    ending.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.NoPurchase:
                    noPurchase.Draw(gameTime);
                    break;
                case CurrentGameInfo.PopUpMenu.Hints:
                    hints.Draw(gameTime);
                    break;
            }
            Game1.drawTool.spriteBatch.End();
        }


        /// <summary>
        /// Raises opacity by 0.05 per draw until it reaches about 0.55, which takes roughly 11
        /// draws. The alpha then settles near 255*0.55, about 140, so the scene behind stays partly
        /// visible.
        /// </summary>
        private void FadeInBackground()
        {
            if (opacity < 0.55f) opacity += 0.05f;
            FadedBlackColor.A = (byte)(255f * opacity);
        }

        //Operates anything John or Leader says
        public void HandleAudioPlaybackVariables()
        {
            // Both counters rise every update; code outside this handler is expected to reset them
            // when a line is spoken.
            CurrentGameInfo.UpdatesSinceJohnSpoke++;
            CurrentGameInfo.UpdatesSinceLeaderSpoke++;
            // A speaker may start only after more than UpdatesPerJohnSpeak or
            // UpdatesPerLeaderSpeak updates have passed since they last spoke.
            if (CurrentGameInfo.UpdatesSinceJohnSpoke > CurrentGameInfo.UpdatesPerJohnSpeak)
                CurrentGameInfo.JohnAudioGo = true;
            else
                CurrentGameInfo.JohnAudioGo = false;

            if (CurrentGameInfo.UpdatesSinceLeaderSpoke > CurrentGameInfo.UpdatesPerLeaderSpeak)
                CurrentGameInfo.LeaderAudioGo = true;
            else
                CurrentGameInfo.LeaderAudioGo = false;
            // Dividing by 60 turns updates into seconds at 60 updates a second. For example, 150
            // updates give 2, so with a JohnTalkTime of 3, JohnTalking stays true.
            if (CurrentGameInfo.UpdatesSinceJohnSpoke / 60 >= CurrentGameInfo.JohnTalkTime)
                CurrentGameInfo.JohnTalking = false;
            else
                CurrentGameInfo.JohnTalking = true;

            // During the tutorial both go flags are forced false after they are computed, so
            // neither voice can start.
            if (CurrentGameInfo.Tutorial)
            {
                CurrentGameInfo.JohnAudioGo = false;
                CurrentGameInfo.LeaderAudioGo = false;
            }
        }
    }
}
