/*
 * Runs a side-scrolling helicopter shooting screen with three stages, switched by the public flags
 * newgame, GameInProgress and gameover: Update advances the current stage and Draw renders the
 * scene with an instructions or results panel on top. During play each update calls a fixed
 * sequence of per-kind Update methods. Actors such as the chopper, trucks, plane, boss tank and
 * boss guy raise an Add flag next to a ready object, and the matching method moves that object
 * into one of the screen's shared lists and clears the flag. Collisions are resolved in the
 * projectile methods, which lower targets' hitpoints or call DamageChopper, and targets report
 * deaths back through AddDeathStats flags that feed the kill counters. Those counters decide when
 * the boss tank drives by or engages, and GameOver turns them into money, food and product on
 * CurrentGameInfo.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using System.Collections.Generic;
namespace SaveAmerica
{
    /// <summary>
    /// Keeps every actor, projectile and effect list for one hunt; NewGame resets that state in
    /// place, so the same instance can run another game after GameOver sets newgame again.
    /// </summary>
    public class TerroristHunt : PopUpScreen
    {
        /// <summary>
        /// The chopper is never replaced after construction; NewGame calls ResetChopper on it
        /// instead.
        /// </summary>
        HuntChopper chopper;
        /// <summary>
        /// Both bosses live for the whole screen and are Reset in NewGame; the tank also raises
        /// AddBossGuy, which UpdateBossGuy turns into the boss guy's JumpFromTank.
        /// </summary>
        BossTank bossTank;
        BossGuy bossGuy;
        /// <summary>
        /// Loaded once here and drawn as the very last call in Draw, stretched over
        /// Camera.ViewPort.
        /// </summary>
        Texture2D SafeBorder;
        
        /// <summary>
        /// Backdrop tiles in left-to-right order; UpdateBackdrops appends new tiles and positions
        /// them from the last element's X, so the last entry has to stay the rightmost tile.
        /// </summary>
        List<ScrollingBackdrop> background = new List<ScrollingBackdrop>();
        List<TerroristGuy> terrorists = new List<TerroristGuy>();
        /// <summary>
        /// Each list has a queue of indices to remove. The Update methods walk their list from the
        /// end, so indices go into the queue in descending order and come out in that order;
        /// removing index 7 before index 3 leaves index 3 still pointing at the item that was
        /// queued.
        /// </summary>
        Queue<int> removeTerrorists = new Queue<int>();

        List<TerroristTruck> trucks = new List<TerroristTruck>();
        Queue<int> removeTrucks = new Queue<int>();

        /// <summary>
        /// A second truck list, spawned at x -800 with the constructor flag true; every truck loop
        /// in this class handles it the same way as trucks.
        /// </summary>
        List<TerroristTruck> LeftTrucks = new List<TerroristTruck>();
        Queue<int> removeLeftTrucks = new Queue<int>();

        List<bullet> bullets = new List<bullet>();
        Queue<int> removeBullets = new Queue<int>();

        List<CannonShell> cannonShell = new List<CannonShell>();
        Queue<int> removeShells = new Queue<int>();

        List<HomingMissile> homingMissiles = new List<HomingMissile>();
        Queue<int> removeHomingMissiles = new Queue<int>();

        /// <summary>
        /// Bombs the chopper has released; UpdateAARockets pairs each AA rocket with the bomb at
        /// the same index.
        /// </summary>
        List<bomb> bombs = new List<bomb>();
        Queue<int> removeBombs = new Queue<int>();
        /// <summary>
        /// Counts bombs moved out of chopper.Bombs since the last UpdateTank, which passes the
        /// count to the boss tank and then sets it back to zero.
        /// </summary>
        int newBombsCount = 0;

        List<AARocket> AARockets = new List<AARocket>();
        Queue<int> removeAARockets = new Queue<int>();

        List<rpg> rpgs = new List<rpg>();
        Queue<int> removeRpgs = new Queue<int>();

        List<molotov> molotovs = new List<molotov>();
        Queue<int> removeMolotovs = new Queue<int>();

        List<bulletImpact> impacts = new List<bulletImpact>();
        Queue<int> removeImpacts = new Queue<int>();

        List<molotovExplosion> molotovExplosions = new List<molotovExplosion>();
        Queue<int> removeMolotovExplosions = new Queue<int>();

        List<Smoke> smokePuffs = new List<Smoke>();
        Queue<int> removeSmoke = new Queue<int>();

        /// <summary>
        /// Goat bombs come only from the boss guy and are updated alongside the molotovs in
        /// UpdateMolotovs.
        /// </summary>
        List<GoatBomb> goatBombs = new List<GoatBomb>();
        Queue<int> removeGoats = new Queue<int>();
        /// <summary>
        /// A single plane; NewGame replaces it with a new one instead of resetting it.
        /// </summary>
        TerroristPlane plane;
        
        /// <summary>
        /// HUD rings for health, minigun heat, bomb charge and sword energy, refreshed every play
        /// update by UpdateHUD.
        /// </summary>
        HUDCircle minigunStatus;
        HUDCircle swordStatus;
        HUDCircle bombStatus;
        HUDCircle hpStatus;
        Texture2D hpIcon;
        Texture2D minigunIcon;
        Texture2D swordIcon;
        Texture2D bombIcon;


        Texture2D bossHealthPlate;

        /// <summary>
        /// Floating numbers appear at kills and pickups; the value passed in (1 for soldiers and
        /// parachutes, 2 for trucks, 3 for planes, 100 for the boss) matches the weight each one
        /// carries in the payout.
        /// </summary>
        List<FloatingNumber> floatingNumber = new List<FloatingNumber>();
        Queue<int> destroyNumber = new Queue<int>();
        List<GoodsParachute> goodsParachute = new List<GoodsParachute>();
        Queue<int> destroyGoodsParachute = new Queue<int>();

        /// <summary>
        /// Stage flags read by Update and Draw: newgame shows the instructions and waits for A,
        /// GameInProgress runs the simulation, and gameover shows results. addedNewGameObjects
        /// keeps NewGame from rebuilding the scene on every frame of the instructions stage.
        /// </summary>
        public bool GameInProgress = false;
        public bool newgame = true;
        public bool gameover = false;
        public bool addedNewGameObjects = false;

        /// <summary>
        /// Tallies for the current game. The weighted score GuysKilled + 2*TrucksKilled +
        /// 3*PlanesKilled drives the boss triggers in UpdateTank, and with 100 per boss it is also
        /// the money paid out in GameOver.
        /// </summary>
        int GuysKilled = 0;
        int TrucksKilled = 0;
        int PlanesKilled = 0;
        int FoodPickedUp = 0;
        int ProductPickedUp = 0;
        int BossKilled = 0;

        /// <summary>
        /// Updates spent on the results stage; GameOver ignores A until this reaches 60.
        /// </summary>
        int updatesSinceGameover = 0;

        /// <summary>
        /// Boss health as shown on screen. UpdateHUD moves it step by step toward the real hit
        /// points, and Draw multiplies it by 3 to get the green bar's width.
        /// </summary>
        int BossHitPointMeter = 0;

        /// <summary>
        /// Updates since the tank explosion sound last played; it limits that cue to once every 15
        /// updates.
        /// </summary>
        int updatesSinceExplosion = 0;

        /// <summary>
        /// Makes the boss song start only on the first update the engage threshold is met; NewGame
        /// clears it.
        /// </summary>
        bool StartedBossMusic = false;
        /// <summary>
        /// Builds the chopper, both bosses, the plane and the HUD rings, and loads textures through
        /// Game1.Loader. Each projectile and effect list starts with one entry at a distant
        /// position. NewGame clears the bullet, molotov, bomb, rpg, missile, shell, goat bomb and
        /// parachute lists before play, but not the impact, smoke and explosion lists.
        /// </summary>
        public TerroristHunt()
        {
            chopper = new HuntChopper();
            SafeBorder = Game1.Loader.Content.Load<Texture2D>("TerroristGame/SafeBorder");
            bullets.Add(new bullet(new Vector2(2000, 2000), Vector2.Zero, 0, 0, false));
            cannonShell.Add(new CannonShell(new Vector2(2000, 2000), Vector2.Zero, 0, 0));
            homingMissiles.Add(new HomingMissile(new Vector2(2000, 2000), 0));
            goatBombs.Add(new GoatBomb(new Vector2(-4000, -4000),Vector2.Zero));
            bombs.Add(new bomb(new Vector2(2000, 2000), 0, Vector2.Zero));
            rpgs.Add(new rpg(new Vector2(2000, 2000), 0));
            molotovs.Add(new molotov(new Vector2(2000, 2000), 0, 0));
            impacts.Add(new bulletImpact(new Vector2(1300, 0)));
            smokePuffs.Add(new Smoke(new Vector2(2000, 2000), 1));
            molotovExplosions.Add(new molotovExplosion(new Vector2(1300, 0), 1));
            plane = new TerroristPlane(new Vector2(1300, 50));
            bossTank = new BossTank(new Vector2(1300, 350));
            bossGuy = new BossGuy(new Vector2(1500, 0));
            // The four rings sit 200 pixels apart on one row at y 55; only the minigun ring passes
            // the extra true argument.
            hpStatus = new HUDCircle(new Vector2(120, 55));
            minigunStatus = new HUDCircle(new Vector2(320, 55), true);
            bombStatus = new HUDCircle(new Vector2(520, 55));
            swordStatus = new HUDCircle(new Vector2(720, 55));
            hpIcon = Game1.Loader.Content.Load<Texture2D>("TerroristGame/hotdogparachute");
            hpIcon = Game1.Loader.Content.Load<Texture2D>("TerroristGame/productparachute");
            hpIcon = Game1.Loader.Content.Load<Texture2D>("Icons/heart");
            bombIcon = Game1.Loader.Content.Load<Texture2D>("Icons/bombIcon");
            minigunIcon = Game1.Loader.Content.Load<Texture2D>("Icons/minigunIcon");
            swordIcon = Game1.Loader.Content.Load<Texture2D>("Icons/swordIcon");
            bossHealthPlate = Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossHealthPlate");
        }
        /// <summary>
        /// The call order matters. NewGame runs first, so on the update where A is pressed
        /// GameInProgress is already true and the simulation runs in that same update. During play
        /// UpdateTank runs before UpdateChopper, so a bomb the chopper releases is reported to the
        /// tank one update later. GameOver runs last, so the update in which UpdateChopper sets
        /// gameover already counts toward the 60-update delay.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (newgame)
            {
                NewGame();
            }
            if (GameInProgress)
            {
                UpdateHUD();
                UpdateBackdrops();
                UpdateTerrorists();
                UpdateTrucks();
                UpdatePlane();
                UpdateTank();
                UpdateBossGuy();
                UpdateChopper();
                UpdateAARockets();
                UpdateBullets();
                UpdateShells();
                UpdateRpgs();
                UpdateHomingMissiles();
                UpdateBombs();
                UpdateMolotovs();
                UpdateImpacts();
                UpdateSmoke();
                UpdateFloatingNumbers();
                UpdateParachuteGoods(); 
            }
            // gameover stays set until GameOver sees A; it then sets newgame, and on the next
            // update NewGame rebuilds the scene.
            if (gameover)
            {
                GameOver();
            }
        }
       /// <summary>
       /// Issues draw calls in a fixed order: background tiles, HUD rings and icons, bullets and
       /// rockets, chopper and plane, trucks and soldiers, shells, both bosses, impacts and
       /// explosions, bombs, goat bombs, parachutes, smoke, floating numbers, the backdrops'
       /// foreground pass, the boss bar, the stage panel, and finally SafeBorder. The scene is
       /// drawn in every stage, so it stays behind the instructions and results panels.
       /// </summary>
       public override void Draw(GameTime gameTime)
        {
            // Only tiles with OffCamera false are drawn, here and in the foreground pass further
            // down.
            for (int i = 0; i <= background.Count - 1; i++)
            {
                if(background[i].OffCamera==false)
                background[i].Draw(gameTime);
            }
            // The health ring is always drawn; the other rings and their icons appear only when
            // CurrentGameInfo enables the matching weapon.
            hpStatus.Draw(gameTime);
            if(CurrentGameInfo.WeaponsEnabled)
            minigunStatus.Draw(gameTime);
            if (CurrentGameInfo.WeaponsEnabled)
            bombStatus.Draw(gameTime);
            if (CurrentGameInfo.SwordEnabled)
            swordStatus.Draw(gameTime);

            // Icons use their own texture size at fixed points beside their rings, with layer
            // depth 1.
            Game1.drawTool.spriteBatch.Draw(hpIcon, new Rectangle(185, 130, hpIcon.Width, hpIcon.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);
            if(CurrentGameInfo.WeaponsEnabled)
            Game1.drawTool.spriteBatch.Draw(minigunIcon, new Rectangle(360, 110, minigunIcon.Width, minigunIcon.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);
            if(CurrentGameInfo.WeaponsEnabled)
            Game1.drawTool.spriteBatch.Draw(bombIcon, new Rectangle(550, 135, bombIcon.Width, bombIcon.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);
            if(CurrentGameInfo.SwordEnabled)
            Game1.drawTool.spriteBatch.Draw(swordIcon, new Rectangle(755, 100, swordIcon.Width, swordIcon.Height), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 1);

            for (int i = 0; i < bullets.Count; i++)
            {
                bullets[i].Draw(gameTime);
            }
            for (int i = 0; i < rpgs.Count; i++)
            {
                rpgs[i].Draw(gameTime);
            }
            for (int i = 0; i < homingMissiles.Count; i++)
            {
                homingMissiles[i].Draw(gameTime);
            }
            for (int i = 0; i < AARockets.Count; i++)
            {
                AARockets[i].Draw(gameTime);
            }
            for (int i = 0; i < molotovs.Count; i++)
            {
                molotovs[i].Draw(gameTime);
            }
            chopper.Draw(gameTime);
            plane.Draw(gameTime);
            for (int i = 0; i < LeftTrucks.Count; i++)
            {
                LeftTrucks[i].Draw(gameTime);
            }
            for (int i = 0; i < trucks.Count; i++)
            {
                trucks[i].Draw(gameTime);
            }
            for (int i = 0; i < terrorists.Count; i++)
            {
                terrorists[i].Draw(gameTime);
            }
            for (int i = 0; i < cannonShell.Count; i++)
            {
                cannonShell[i].Draw(gameTime);
            }
            bossTank.Draw(gameTime);
            bossGuy.Draw(gameTime);

            for (int i = 0; i < impacts.Count; i++)
            {
                impacts[i].Draw(gameTime);
            }
            for (int i = 0; i < molotovExplosions.Count; i++)
            {
                molotovExplosions[i].Draw(gameTime);
            }
            for (int i = 0; i < bombs.Count; i++)
            {
                bombs[i].Draw(gameTime);
            }

            for (int i = 0; i < goatBombs.Count; i++)
            {
                goatBombs[i].Draw(gameTime);
            }
            // Parachutes, smoke and floating numbers are drawn from the last element back, so
            // older entries are drawn after newer ones.
            for (int i = goodsParachute.Count - 1; i >= 0; i--)
            {
                goodsParachute[i].Draw(gameTime);
            }
            for (int i = smokePuffs.Count - 1; i >= 0; i--)
            {
                smokePuffs[i].Draw(gameTime);
            }
            for (int i = floatingNumber.Count - 1; i >= 0; i--)
            {
                floatingNumber[i].Draw(gameTime);
            }
            // A second pass over the same visible tiles draws their foreground layer over the
            // actors drawn above.
            for (int i = 0; i <= background.Count - 1; i++)
            {
                if(background[i].OffCamera==false)
                    background[i].DrawForeground(gameTime);
            }
            // The boss bar is shown while the tank is engaging or engaged, or while the boss guy
            // is engaged, which matches when UpdateHUD moves the meter.
            if (bossTank.Engaging || bossTank.Engaged||bossGuy.Engaged)
            {
                // The red strip is the full 300-pixel track. The green strip is BossHitPointMeter
                // times 3 wide, so a meter of 100 fills the track and a meter of 40 covers 120
                // pixels.
                Game1.drawTool.spriteBatch.Draw(box, new Rectangle(490, 630, 300, 15), Color.Red);
                Game1.drawTool.spriteBatch.Draw(box, new Rectangle(490, 630, BossHitPointMeter*3, 15), Color.LightGreen);
                // The plate is drawn twice: first a translucent black copy 2 pixels up and left of
                // the second draw as a shadow, then the plate itself in white.
                Game1.drawTool.spriteBatch.Draw(bossHealthPlate, new Rectangle(488 - 10, 627, bossHealthPlate.Width, bossHealthPlate.Height),new Color(0,0,0,150));
                Game1.drawTool.spriteBatch.Draw(bossHealthPlate, new Rectangle(480, 629, bossHealthPlate.Width, bossHealthPlate.Height),Color.White);
            }
            
            // Instructions panel. Each label is centred by subtracting half its MeasureString
            // width from a column centre of 400, 640 or 880. Body text is drawn in black one pixel
            // left and up, then in white; titles get three offset copies.
            if (newgame)//instructions
            {
                Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(190, 90, 900, 560), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Controls", new Vector2(640 - (periclesLarge.MeasureString("Controls").X / 2)-2, 140-2), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Controls", new Vector2(640 - (periclesLarge.MeasureString("Controls").X / 2)+2, 140+2), Color.Gold);
                Game1.drawTool.spriteBatch.DrawString(periclesLarge, "Controls", new Vector2(640 - (periclesLarge.MeasureString("Controls").X / 2), 140), Color.DarkGoldenrod);

                Game1.drawTool.spriteBatch.Draw(leftThumbstick, new Rectangle(375,200,50,50), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Move John's Chopper", new Vector2(400 - (pericles.MeasureString("Move John's Chopper").X / 2)-1, 254), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Move John's Chopper", new Vector2(400 - (pericles.MeasureString("Move John's Chopper").X / 2), 255), Color.White);

                Game1.drawTool.spriteBatch.Draw(rightThumbstick, new Rectangle(855, 200, 50, 50), Color.White);
                // The right stick and right trigger labels depend on PistolEnabled or Trial. Each
                // other button shows "Gear Locked" when its own CurrentGameInfo flag is off.
                if (CurrentGameInfo.PistolEnabled || CurrentGameInfo.Trial)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Aim John's Pistol", new Vector2(880 - (pericles.MeasureString("Aim John's Pistol").X / 2) - 1, 254), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Aim John's Pistol", new Vector2(880 - (pericles.MeasureString("Aim John's Pistol").X / 2), 255), Color.White);
                }
                else
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Point John's Finger", new Vector2(880 - (pericles.MeasureString("Point John's Finger").X / 2) - 1, 254), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Point John's Finger", new Vector2(880 - (pericles.MeasureString("Point John's Finger").X / 2), 255), Color.White);
                }
                Game1.drawTool.spriteBatch.Draw(leftShoulder, new Rectangle(375, 340,50,25), Color.White);
                if (CurrentGameInfo.WeaponsEnabled)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Fire Mini~Gun", new Vector2(400 - (pericles.MeasureString("Fire Mini~Gun").X / 2) - 1, 369), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Fire Mini~Gun", new Vector2(400 - (pericles.MeasureString("Fire Mini~Gun").X / 2), 370), Color.White);
                }
                else
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(400 - (pericles.MeasureString("Gear Locked").X / 2) - 1, 369), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(400 - (pericles.MeasureString("Gear Locked").X / 2), 370), Color.White);
                }
                Game1.drawTool.spriteBatch.Draw(rightShoulder, new Rectangle(855, 340, 50, 25), Color.White);
                if (CurrentGameInfo.WeaponsEnabled)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Drop Bombs", new Vector2(880 - (pericles.MeasureString("Drop Bombs").X / 2) - 1, 369), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Drop Bombs", new Vector2(880 - (pericles.MeasureString("Drop Bombs").X / 2), 370), Color.White);
                }
                else
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(880 - (pericles.MeasureString("Gear Locked").X / 2) - 1, 369), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(880 - (pericles.MeasureString("Gear Locked").X / 2), 370), Color.White);
                }

                Game1.drawTool.spriteBatch.Draw(leftTrigger, new Rectangle(385, 440, 30, 50), Color.White);
                if (CurrentGameInfo.JetEnabled)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Use Rocket Jet", new Vector2(400 - (pericles.MeasureString("Use Rocket Jet").X / 2) - 1, 494), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Use Rocket Jet", new Vector2(400 - (pericles.MeasureString("Use Rocket Jet").X / 2), 495), Color.White);
                }
                else
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(400 - (pericles.MeasureString("Gear Locked").X / 2) - 1, 494), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(400 - (pericles.MeasureString("Gear Locked").X / 2), 495), Color.White);
                }

                Game1.drawTool.spriteBatch.Draw(rightTrigger, new Rectangle(865, 440, 30, 50), Color.White);
                if (CurrentGameInfo.PistolEnabled || CurrentGameInfo.Trial)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Fire Desert Eagle", new Vector2(880 - (pericles.MeasureString("Fire Desert Eagle").X / 2) - 1, 494), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Fire Desert Eagle", new Vector2(880 - (pericles.MeasureString("Fire Desert Eagle").X / 2), 495), Color.White);
                }
                else
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(880 - (pericles.MeasureString("Gear Locked").X / 2) - 1, 494), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(880 - (pericles.MeasureString("Gear Locked").X / 2), 495), Color.White);
                }

                Game1.drawTool.spriteBatch.Draw(aButton, new Rectangle(620, 400, 40, 40), Color.White);
                if (CurrentGameInfo.SwordEnabled)
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Swing John's Sword", new Vector2(640 - (pericles.MeasureString("Swing John's Sword").X / 2) - 1, 444), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Swing John's Sword", new Vector2(640 - (pericles.MeasureString("Swing John's Sword").X / 2), 445), Color.White);
                }
                else
                {
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(640 - (pericles.MeasureString("Gear Locked").X / 2) - 1, 444), Color.Black);
                    Game1.drawTool.spriteBatch.DrawString(pericles, "Gear Locked", new Vector2(640 - (pericles.MeasureString("Gear Locked").X / 2), 445), Color.White);
                }
                // The prompt is drawn white 2 pixels up-left, black 2 pixels down-right, then dark
                // goldenrod in the centre.
                Game1.drawTool.spriteBatch.DrawString(pericles24, "Press A to begin!", new Vector2(640 - (pericles24.MeasureString("Press A to begin!").X / 2)-2, 570-2), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "Press A to begin!", new Vector2(640 - (pericles24.MeasureString("Press A to begin!").X / 2)+2, 570+2), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "Press A to begin!", new Vector2(640 - (pericles24.MeasureString("Press A to begin!").X / 2), 570), Color.DarkGoldenrod);
            }
            // Results panel. Captions are right-aligned to x 780 by subtracting their full
            // measured width, and each value is centred on x 840 in the same row.
            if (gameover)//results
            {
                Game1.drawTool.spriteBatch.Draw(metalSlab, new Rectangle(190, 90, 900, 560), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Food Picked Up:", new Vector2(780 - (periclesMedium.MeasureString("Food Picked Up:").X) - 2, 198), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Food Picked Up:", new Vector2(780 - (periclesMedium.MeasureString("Food Picked Up:").X) - 0, 200), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, FoodPickedUp.ToString(), new Vector2(840 - (periclesMedium.MeasureString(FoodPickedUp.ToString()).X / 2) - 2, 198), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, FoodPickedUp.ToString(), new Vector2(840 - (periclesMedium.MeasureString(FoodPickedUp.ToString()).X / 2) - 0, 200), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Product Picked Up:", new Vector2(780 - (periclesMedium.MeasureString("Product Picked Up:").X) - 2, 248), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Product Picked Up:", new Vector2(780 - (periclesMedium.MeasureString("Product Picked Up:").X) - 0, 250), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, ProductPickedUp.ToString(), new Vector2(840 - (periclesMedium.MeasureString(ProductPickedUp.ToString()).X / 2) - 2, 248), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, ProductPickedUp.ToString(), new Vector2(840 - (periclesMedium.MeasureString(ProductPickedUp.ToString()).X / 2) - 0, 250), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Soldiers Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Soldiers Killed:").X) - 2, 298), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Soldiers Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Soldiers Killed:").X) - 0, 300), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, GuysKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(GuysKilled.ToString()).X / 2) - 2, 298), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, GuysKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(GuysKilled.ToString()).X / 2) - 0, 300), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Trucks Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Trucks Killed:").X) - 2, 348), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Trucks Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Trucks Killed:").X) - 0, 350), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, TrucksKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(TrucksKilled.ToString()).X / 2) - 2, 348), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, TrucksKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(TrucksKilled.ToString()).X / 2) - 0, 350), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Planes Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Planes Killed:").X) - 2, 398), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Planes Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Planes Killed:").X) - 0, 400), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, PlanesKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(PlanesKilled.ToString()).X / 2) - 2, 398), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, PlanesKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(PlanesKilled.ToString()).X / 2) - 0, 400), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Boss Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Boss Killed:").X) - 2, 448), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, "Terrorist Boss Killed:", new Vector2(780 - (periclesMedium.MeasureString("Terrorist Boss Killed:").X) - 0, 450), Color.White);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, BossKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(BossKilled.ToString()).X / 2) - 2, 448), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(periclesMedium, BossKilled.ToString(), new Vector2(840 - (periclesMedium.MeasureString(BossKilled.ToString()).X / 2) - 0, 450), Color.White);
                Game1.drawTool.spriteBatch.Draw(moneyIcon, new Rectangle(390, 492, 65, 65), Color.White);
                // Same weighting GameOver pays out. For example, 10 soldiers, 3 trucks, 1 plane
                // and 1 boss give 10 + 6 + 3 + 100 = 119, shown as "$119" with "Billion" beneath
                // it.
                int cashMoney = (GuysKilled + (TrucksKilled * 2) + (PlanesKilled * 3) + (BossKilled * 100));
                Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + cashMoney.ToString(), new Vector2(500 - (pericles24.MeasureString("$" + cashMoney.ToString()).X / 2) - 2, 500 - 2), Color.DarkGreen);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "$" + cashMoney.ToString(), new Vector2(500 - (pericles24.MeasureString("$" + cashMoney.ToString()).X / 2) - 0, 500 - 0), Color.Green);
                Game1.drawTool.spriteBatch.DrawString(pericles, "Billion", new Vector2(480 , 533), Color.DarkGreen);
                // The food and product gains shown here are the same counts GameOver adds to
                // CurrentGameInfo.Food and Product.
                Game1.drawTool.spriteBatch.Draw(foodIcon, new Rectangle(600, 500, 50, 50), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "+" + FoodPickedUp.ToString(), new Vector2(700 - (pericles24.MeasureString("+" + FoodPickedUp.ToString()).X / 2) - 2, 500 - 2), Color.DarkGreen);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "+" + FoodPickedUp.ToString(), new Vector2(700 - (pericles24.MeasureString("+" + FoodPickedUp.ToString()).X / 2)-0, 500-0), Color.Green);
                Game1.drawTool.spriteBatch.Draw(productIcon, new Rectangle(800, 500, 50, 50), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "+" + ProductPickedUp.ToString(), new Vector2(900 - (pericles24.MeasureString("+" + ProductPickedUp.ToString()).X / 2) - 2, 500 - 2), Color.DarkGreen);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "+" + ProductPickedUp.ToString(), new Vector2(900 - (pericles24.MeasureString("+" + ProductPickedUp.ToString()).X / 2)-0, 500-0), Color.Green);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "Press A to Exit", new Vector2(640 - (pericles24.MeasureString("Press A to Exit").X / 2) - 2, 573), Color.White);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "Press A to Exit", new Vector2(640 - (pericles24.MeasureString("Press A to Exit").X / 2) + 2, 577), Color.Black);
                Game1.drawTool.spriteBatch.DrawString(pericles24, "Press A to Exit", new Vector2(640 - (pericles24.MeasureString("Press A to Exit").X / 2), 575), Color.DarkGoldenrod);
                
            }
            // Issued last, over the whole Camera.ViewPort, with layer depth 1.
            Game1.drawTool.spriteBatch.Draw(SafeBorder, Camera.ViewPort, null, Color.White,0,Vector2.Zero,SpriteEffects.None,1);
        }
       
       /// <summary>
       /// Copies the chopper's current values into the HUD rings and eases the boss meter one step
       /// toward the engaged boss's hit points.
       /// </summary>
       public void UpdateHUD()
       {
           
           // The health ring shows AdamanHealth, with the flag true, while that value is above
           // zero and the feature is enabled; otherwise it shows Health with the flag false. Both
           // are measured against MaxHealth.
           if (chopper.AdamanHealth <= 0 || CurrentGameInfo.AdamanEnabled == false) hpStatus.Update(chopper.Health, chopper.MaxHealth,false);
           else hpStatus.Update(chopper.AdamanHealth, chopper.MaxHealth,true);
           
           minigunStatus.Update(chopper.MiniGunHeat, chopper.MiniGunMaxHeat);
           bombStatus.Update(chopper.BombCharge, chopper.BombMaxCharge);
           swordStatus.Update(chopper.SwordEnergy, chopper.SwordMaxEnergy, chopper.SwordReady);
           // The boss guy takes priority over the tank when both qualify. The meter moves one
           // point per update and snaps when it is within 5. For example, a meter of 65 against 60
           // hit points drops to 64, the gap is then 4, and it snaps to 60 in the same call.
           if (bossGuy.Engaged)
           {
               if (BossHitPointMeter < bossGuy.HitPoints) 
                   BossHitPointMeter++;
               if (BossHitPointMeter > bossGuy.HitPoints) 
                   BossHitPointMeter += -1;
               if(Math.Abs(bossGuy.HitPoints-BossHitPointMeter)<5) 
                   BossHitPointMeter = bossGuy.HitPoints;
           }
           else if (bossTank.Engaging || bossTank.Engaged)
           {
               if (BossHitPointMeter < bossTank.HitPoints) 
                   BossHitPointMeter++;
               if (BossHitPointMeter > bossTank.HitPoints) 
                   BossHitPointMeter += -1;
               if (Math.Abs(bossTank.HitPoints - BossHitPointMeter) < 5) 
                   BossHitPointMeter = bossTank.HitPoints;
           }
       }
        /// <summary>
        /// Advances the chopper, collects what it spawned, resolves a pending sword swing, and ends
        /// play when the chopper reports GameLost or GameWon. Once the boss guy is dead it keeps
        /// setting WinningGame on the chopper.
        /// </summary>
        public void UpdateChopper()
        {
            chopper.Update();
            if(bossGuy.IsDead)
                chopper.WinningGame=true;
            // Bullets and smoke are handed over through single-object slots, so at most one of
            // each is collected per update.
            if(chopper.AddBullet)
            {
                bullets.Add(chopper.Bullet);
                chopper.AddBullet = false;
            }
            if (chopper.AddSmoke)
            {
                smokePuffs.Add(chopper.smoke);
                chopper.AddSmoke = false;
            }
            // Only one queued bomb moves per update; any others wait in chopper.Bombs. Each moved
            // bomb is counted for the tank in newBombsCount.
            if (chopper.Bombs.Count > 0)
            {
                bombs.Add(chopper.Bombs.Dequeue());
                newBombsCount++;
            }
            // checkSlashCollision marks a swing to resolve and is cleared below, so a swing is
            // applied in exactly one update. A soldier takes swordDamage at most once per swing
            // because the inner loop stops at the first slash area that overlaps it.
            if (chopper.checkSlashCollision)
            {
                for (int i = 0; i < terrorists.Count; i++)
                {
                    for (int j = 0; j < chopper.WorldModifiedSwordSlashArea.Count; j++)
                    {
                        if (terrorists[i].HitArea.Intersects(chopper.WorldModifiedSwordSlashArea[j]))
                        {
                            terrorists[i].hitpoints -= chopper.swordDamage;
                            break;
                        }
                    }
                }
                // This loop does not break, so a missile covered by two slash areas is flagged
                // twice and gets an explosion and a cue for each area. The missile is removed
                // later, in UpdateHomingMissiles.
                for (int i = 0; i < homingMissiles.Count; i++)
                {
                    for (int j = 0; j < chopper.WorldModifiedSwordSlashArea.Count; j++)
                    {
                        if (chopper.WorldModifiedSwordSlashArea[j].Intersects(homingMissiles[i].location))
                        {
                            homingMissiles[i].destroy = true;
                            molotovExplosions.Add(new molotovExplosion(homingMissiles[i].location, 2));
                            AudioManager.PlayCue("Missle Explosion");
                        }
                    }
                }
                // Trucks on both sides lose swordDamage once per swing and play a clang; the boss
                // tank's hull is not tested against the sword here.
                for (int i = 0; i < trucks.Count; i++)
                {
                    for (int j = 0; j < chopper.WorldModifiedSwordSlashArea.Count; j++)
                    {
                        if (trucks[i].HitArea.Intersects(chopper.WorldModifiedSwordSlashArea[j]))
                        {
                            trucks[i].hitpoints -= chopper.swordDamage;
                            AudioManager.PlayCue("Sword Clang");
                            break;
                        }
                    }
                }
                for (int i = 0; i < LeftTrucks.Count; i++)
                {
                    for (int j = 0; j < chopper.WorldModifiedSwordSlashArea.Count; j++)
                    {
                        if (LeftTrucks[i].HitArea.Intersects(chopper.WorldModifiedSwordSlashArea[j]))
                        {
                            LeftTrucks[i].hitpoints -= chopper.swordDamage;
                            AudioManager.PlayCue("Sword Clang");
                            break;
                        }
                    }
                }
                // The plane is hit once a swing; the passenger and boss guy are still checked
                // against every slash area.
                bool planeHit = false;
                for (int j = 0; j < chopper.WorldModifiedSwordSlashArea.Count; j++)
                {
                    if (!planeHit && plane.HitArea.Intersects(chopper.WorldModifiedSwordSlashArea[j]))
                    {
                        plane.hitpoints -= chopper.swordDamage;
                        AudioManager.PlayCue("Sword Clang");
                        planeHit = true;
                    }
                    if ((bossTank.DriveBy || bossTank.Engaged) && bossTank.passengerClosed == false)
                    {
                        if (bossTank.PassengerHitArea.Intersects(chopper.WorldModifiedSwordSlashArea[j]))
                        {
                            bossTank.passengerHit += 1;
                            AudioManager.PlayCue("Boss Grunt 01");
                        }
                    }
                    if (bossGuy.HitArea.Intersects(chopper.WorldModifiedSwordSlashArea[j]))
                    {
                        bossGuy.HitPoints -= chopper.swordDamage;
                        AudioManager.PlayCue("Menu Whoosh");
                    }
                }
                chopper.checkSlashCollision = false;
            }
            // A loss and a win end play the same way: play stops and GameOver takes over on the
            // same update.
            if (chopper.GameLost||chopper.GameWon)
            {
                gameover = true;
                GameInProgress = false;
            }
        }
        /// <summary>
        /// Passes the chopper's centre and the bombs released since the last call, checks the score
        /// triggers, and collects everything the tank spawned this update.
        /// </summary>
        public void UpdateTank()
        {
            bossTank.Update(chopper.HitArea.Center, newBombsCount);
            newBombsCount = 0;
            updatesSinceExplosion++;
            // With score = GuysKilled + 2*TrucksKilled + 3*PlanesKilled, DriveBy is switched on
            // whenever score mod 84 is 80 to 83, for example scores 80–83 or 164–167. This method
            // never switches it off.
            if (((GuysKilled + (TrucksKilled * 2) + (PlanesKilled * 3)) % 84) >= 80)
                bossTank.DriveBy = true;
            // From a score of 300 the tank is set to Engaging on every update until it reports
            // Engaged.
            if ((GuysKilled + (TrucksKilled * 2) + (PlanesKilled * 3)) >= 300 && bossTank.Engaged == false)
            {
                bossTank.Engaging = true;
                // StartedBossMusic restricts the switch to the boss song to the first update that
                // meets the threshold.
                if (StartedBossMusic == false)
                {
                    MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/BossMusic"));
                    StartedBossMusic = true;
                }
            }
            // Tank bullets join the shared bullets list; the bullet's isPlayer value decides, in
            // UpdateBullets, what it can hit.
            if (bossTank.AddBullet)
            {
                bullets.Add(bossTank.Bullet);
                bossTank.AddBullet = false;
                AudioManager.PlayCue("The Pistol");
            }
            if (bossTank.AddSmoke)
            {
                smokePuffs.Add(bossTank.smoke);
                bossTank.AddSmoke = false;
            }
            if (bossTank.AddShell)
            {
                cannonShell.Add(bossTank.Shell);
                bossTank.AddShell = false;
            }
            if (bossTank.AddHomingMissile)
            {
                homingMissiles.Add(bossTank.homingMissile);
                bossTank.AddHomingMissile = false;
                AudioManager.PlayCue("Terror Bazooka");
            }
            if (bossTank.AddAARocket)
            {
                AARockets.Add(bossTank.aaRocket);
                bossTank.AddAARocket = false;
                AudioManager.PlayCue("Selection Ping");
            }
            // The explosion is added every time and only the sound is throttled: after one cue,
            // further explosions within the next 15 updates play no sound.
            if (bossTank.AddExplosion)
            {
                bossTank.AddExplosion = false;
                molotovExplosions.Add(bossTank.explosion);
                if (updatesSinceExplosion >= 15)
                {
                    AudioManager.PlayCue("Missle Explosion 4");
                    updatesSinceExplosion = 0;
                }
            }
        } 
        /// <summary>
        /// Passes the tank's location and the chopper's centre to the boss guy, then forwards its
        /// spawned bullets and goat bombs and records its death.
        /// </summary>
        public void UpdateBossGuy()
        {
            bossGuy.Update(bossTank.Location,chopper.HitArea.Center);
            // The tank's AddBossGuy request becomes JumpFromTank on the boss guy, and the request
            // is consumed.
            if (bossTank.AddBossGuy)
            {
                bossGuy.JumpFromTank = true;
                bossTank.AddBossGuy = false;
            }
            // AddBossStats is cleared as soon as it is read, so each report adds one BossKilled
            // and one floating 100.
            if (bossGuy.AddBossStats)
            {
                bossGuy.AddBossStats = false;
                BossKilled++;
                floatingNumber.Add(new FloatingNumber(bossGuy.Location, Color.Green, 100, 3, -3));
            }
            if (bossGuy.AddBullet)
            {
                bullets.Add(bossGuy.Bullet);
                bossGuy.AddBullet = false;
                AudioManager.PlayCue("The Pistol");
            }
            if (bossGuy.AddGoatBomb)
            {
                goatBombs.Add(bossGuy.goatBomb);
                bossGuy.AddGoatBomb = false;
            }
            
        }
        public void UpdatePlane()
        {
            plane.Update();
            // The plane's BossEngaged copies the tank's Engaged state on every update.
            if (bossTank.Engaged) 
                plane.BossEngaged = true; 
            else 
                plane.BossEngaged = false;
            if (plane.AddMolotov)
            {
                molotovs.Add(plane.Molotov);
                plane.AddMolotov = false;
            }
            if (plane.AddSmoke)
            {
                smokePuffs.Add(plane.smoke);
                plane.AddSmoke = false;
            }
            if (plane.AddExplosion)
            {
                molotovExplosions.Add(plane.explosion);
                plane.AddExplosion = false;
            }
            // A plane destroyed while the tank is engaging or engaged adds neither a kill nor a
            // floating number, so it does not raise the score during the boss phase.
            if (plane.AddDeathStats)
            {
                plane.AddDeathStats = false;
                if (bossTank.Engaged == false && bossTank.Engaging == false)
                    PlanesKilled++;
                if (bossTank.Engaged == false && bossTank.Engaging == false)
                    floatingNumber.Add(new FloatingNumber(plane.Location, Color.Green, 3, CurrentGameInfo.randomPrices.Next(-3,4), -2));
            }
        }
        /// <summary>
        /// Spawns a wave of soldiers and trucks. It is called by NewGame and each time a new
        /// backdrop is appended outside the boss fight, and it creates a fresh Random on every
        /// call.
        /// </summary>
        public void AddTerrorists()
        {
            Random rand = new Random();
            // The loop's upper bound is drawn again from 2 to 5 on each pass, because Next's upper
            // limit is exclusive. Passes 0 to 2 always run and each later pass needs a high enough
            // draw, giving 3 to 6 soldiers. Soldier i gets a random x in [1200 + 200i, 1400 +
            // 200i) at y 535.
            for (int i = 0; i <= rand.Next(2, 6); i++)
            {
                terrorists.Add(new TerroristGuy(new Vector2(rand.Next(1200 + (i * 200), 1200 + ((i + 1) * 200)), 535)));
            }
            // rand.Next(0, 1) always returns 0, so this loop runs once and adds exactly one truck
            // at x 1300 and one LeftTrucks entry at x -800.
            for (int i = 0; i <= rand.Next(0, 1); i++)
            {
                trucks.Add(new TerroristTruck(new Vector2(1300, 360),false));
                LeftTrucks.Add(new TerroristTruck(new Vector2(-800, 353),true));
            }
        }
        /// <summary>
        /// The draw is 1 to 14. Draws 1–7 (half the range) add nothing, 8–11 add one type 0
        /// parachute, 12–13 add one type 1, and 14 adds two parachutes, each randomly type 0 or 1.
        /// </summary>
        public void AddParachuteGoods()
        {
            int parachuteType=CurrentGameInfo.randomPrices.Next(1,15);
            if (parachuteType > 7)
            {
                if (parachuteType >= 8 && parachuteType <= 11)
                {
                    goodsParachute.Add(new GoodsParachute(0));
                }
                if ( parachuteType >= 12 && parachuteType <= 13)
                {
                    goodsParachute.Add(new GoodsParachute(1));
                }
                if (parachuteType >= 14)
                {
                    goodsParachute.Add(new GoodsParachute(CurrentGameInfo.randomPrices.Next(0, 2)));
                    goodsParachute.Add(new GoodsParachute(CurrentGameInfo.randomPrices.Next(0, 2)));
                }  
            }
            else return;
                   
         
        }
        /// <summary>
        /// When the chopper touches a parachute it collects it: type 0 counts as food, any other
        /// type as product, and a floating 1 appears. The collected parachute goes through the
        /// removal queue together with any parachute that marked itself destroyed.
        /// </summary>
        public void UpdateParachuteGoods()
        {
            for (int i = goodsParachute.Count - 1; i >= 0; i--)
            {
                goodsParachute[i].Update();
                if(chopper.HitArea.Intersects(goodsParachute[i].HitArea))
                {
                    goodsParachute[i].destroy = true;
                    if (goodsParachute[i].type == 0)
                        FoodPickedUp++;
                    else
                        ProductPickedUp++;
                    floatingNumber.Add(new FloatingNumber(goodsParachute[i].Location, Color.Green, 1, CurrentGameInfo.randomPrices.Next(-3,4), -2));
                }
                if (goodsParachute[i].destroy)
                    destroyGoodsParachute.Enqueue(i);
            }
            while(destroyGoodsParachute.Count>0)
            {
                goodsParachute.RemoveAt(destroyGoodsParachute.Dequeue());
            }
        }
        /// <summary>
        /// Updates soldiers from the end of the list, forwards their RPGs and records deaths.
        /// Removal waits for destroyUnit, which is a separate flag from AddDeathStats, so a soldier
        /// is counted once but can stay in the list after that.
        /// </summary>
        public void UpdateTerrorists()
        {
            for (int i = terrorists.Count - 1; i >= 0; i--)
            {
                terrorists[i].Update();
                if (terrorists[i].AddRpg)
                {
                    rpgs.Add(terrorists[i].Rpg);
                    terrorists[i].AddRpg = false;
                }
                if (terrorists[i].AddDeathStats)
                {
                    floatingNumber.Add(new FloatingNumber(terrorists[i].Location,Color.Green,1,CurrentGameInfo.randomPrices.Next(-3,4),-2));
                    GuysKilled++;
                    AudioManager.PlayCue("Terror Guy Death");
                    // With JohnAudioGo on, a kill plays the voice cue only when Next(0, 40)
                    // returns 0, a 1 in 40 chance, and then resets CurrentGameInfo's speaking
                    // counters.
                    if (CurrentGameInfo.JohnAudioGo)
                    {
                        if (CurrentGameInfo.randomPrices.Next(0,40) == 0)
                        {
                            AudioManager.PlayCue("Ring Up Another Bad Guy");
                            CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                            CurrentGameInfo.JohnTalkTime = 1.5f;
                        }
                    }
                    terrorists[i].AddDeathStats = false;
                }
                if (terrorists[i].destroyUnit)
                {
                    removeTerrorists.Enqueue(i);
                }
            }
            while (removeTerrorists.Count > 0)
            {
                terrorists.RemoveAt(removeTerrorists.Dequeue());
            }
        }
        /// <summary>
        /// Player bullets are tested against enemies and all other bullets against the chopper
        /// only. A hit sets destroy instead of removing the bullet, so in one update a player
        /// bullet can register on several overlapping targets before the removal loop at the end.
        /// </summary>
        public void UpdateBullets()
        {
            for (int i = bullets.Count - 1; i >= 0; i--)
            {
                bullets[i].Update();
                
                if (bullets[i].isPlayer)
                {
                    if (plane.HitArea.Intersects(bullets[i].location))
                    {
                        plane.hitpoints -= (int)bullets[i].damage;
                        AudioManager.PlayCue("Ricochet");
                        impacts.Add(new bulletImpact(bullets[i].location));
                        bullets[i].destroy = true;
                    }
                    // The passenger can only be hit during a drive-by or the engaged phase while
                    // passengerClosed is false; each hit adds one to passengerHit and deals no
                    // bullet damage.
                    if ((bossTank.DriveBy || bossTank.Engaged)&&bossTank.passengerClosed==false)
                    {
                        if(bossTank.PassengerHitArea.Intersects(bullets[i].location))
                        {
                            bossTank.passengerHit += 1;
                            AudioManager.PlayCue("Boss Grunt 01");
                            bullets[i].destroy = true;
                        }
                    }
                    // Armor areas only stop bullets, with a ricochet and sparks; they deal no
                    // damage.
                    for (int j = bossTank.TankArmorHitArea.Count - 1; j >= 0; j--)
                    {
                        if (bossTank.TankArmorHitArea[j].Intersects(bullets[i].location))
                        {
                            AudioManager.PlayCue("Ricochet 2");
                            impacts.Add(new bulletImpact(bullets[i].location));
                            bullets[i].destroy = true;
                        }
                    }
                    // While AABoxDown is false, each bullet that reaches the AA box is stopped and
                    // adds one to AABoxHit.
                    if(bossTank.AABoxDown==false)
                        if (bossTank.AABoxHitArea.Intersects(bullets[i].location))
                        {
                            bullets[i].destroy = true;
                            bossTank.AABoxHit++;
                            impacts.Add(new bulletImpact(bullets[i].location));
                            AudioManager.PlayCue("Bullethole");
                        }
                    // Damage against enemies is cast to int and so truncated, while the chopper
                    // receives the raw value through DamageChopper.
                    if (bossGuy.HitArea.Intersects(bullets[i].location))
                    {
                        bossGuy.HitPoints -= (int)bullets[i].damage;
                        bullets[i].destroy = true;
                        AudioManager.PlayCue("Boss Grunt 01");
                    }
                    for (int j = trucks.Count -1; j >= 0; j--)
                    {
                        if (trucks[j].HitArea.Intersects(bullets[i].location))
                        {
                            trucks[j].hitpoints -= (int)bullets[i].damage;
                            AudioManager.PlayCue("Ricochet");
                            impacts.Add(new bulletImpact(bullets[i].location));
                            
                            bullets[i].destroy = true;
                        }
                    }
                    for (int j = LeftTrucks.Count -1; j >= 0; j--)
                    {
                        if (LeftTrucks[j].HitArea.Intersects(bullets[i].location))
                        {
                            LeftTrucks[j].hitpoints -= (int)bullets[i].damage;
                            AudioManager.PlayCue("Ricochet");
                            impacts.Add(new bulletImpact(bullets[i].location));
                            bullets[i].destroy = true;
                        }
                    }
                    // Soldiers take damage but the bullet is not marked destroyed, so it stays in
                    // play and can go on to hit other targets.
                    for (int j = terrorists.Count - 1; j >= 0; j--)
                    {
                        if (terrorists[j].HitArea.Intersects(bullets[i].location))
                        {
                            terrorists[j].hitpoints -= (int)bullets[i].damage;
                        }
                    }
                }
                if (!bullets[i].isPlayer)
                {
                    if (chopper.HitArea.Intersects(bullets[i].location))
                    {
                        chopper.DamageChopper(bullets[i].damage);//damage the chopper
                        AudioManager.PlayCue("Bullethole");
                        impacts.Add(new bulletImpact(bullets[i].location));//make sparks
                        // Vibration strength follows the projectile: 0.5 for bullets, 0.9 for
                        // rockets and missiles, 1 for shells, molotovs and goat bombs.
                        Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(0.5f);
                        bullets[i].destroy = true;
                    }
                }
                if (bullets[i].destroy)
                    removeBullets.Enqueue(i);
            }
            while (removeBullets.Count > 0)
            {
                bullets.RemoveAt(removeBullets.Dequeue());
            }
        }
        /// <summary>
        /// Cannon shells hit only the chopper; a hit deals the shell's damage, adds an explosion of
        /// size 2 at the impact and is then removed.
        /// </summary>
        public void UpdateShells()
        {
            for (int i = cannonShell.Count - 1; i >= 0; i--)
            {
                cannonShell[i].Update();
                if (chopper.HitArea.Intersects(cannonShell[i].location))
                {
                    chopper.DamageChopper(cannonShell[i].damage);
                    AudioManager.PlayCue("Missle Explosion");
                    molotovExplosions.Add(new molotovExplosion(cannonShell[i].location, 2));
                    cannonShell[i].destroy = true;
                    Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(1f);
                }
                if (cannonShell[i].destroy)
                    removeShells.Enqueue(i);
            }
            while (removeShells.Count > 0)
            {
                cannonShell.RemoveAt(removeShells.Dequeue());
            }
        }
        public void UpdateRpgs()
        {
            for (int i = rpgs.Count - 1; i >= 0; i--)
            {
                // Each RPG gets the chopper's hit area as its target. The explosion is placed 50
                // pixels above the impact point.
                rpgs[i].Update(chopper.HitArea);
                if (chopper.HitArea.Intersects(rpgs[i].location))
                {
                    chopper.DamageChopper(rpgs[i].damage);
                    AudioManager.PlayCue("Missle Explosion");
                    molotovExplosions.Add(new molotovExplosion(new Vector2(rpgs[i].location.X, rpgs[i].location.Y - 50), 1));
                    Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(0.9f);
                    rpgs[i].destroy = true;
                }
                if (rpgs[i].destroy)
                    removeRpgs.Enqueue(i);
            }
            while (removeRpgs.Count > 0)
            {
                rpgs.RemoveAt(removeRpgs.Dequeue());
            }
        }
        public void UpdateHomingMissiles()
        {
            for (int i = homingMissiles.Count - 1; i >= 0; i--)
            {
                // Missiles follow the same pattern as RPGs: each is updated toward the chopper's
                // hit area, and a hit leaves an explosion 50 pixels above it.
                homingMissiles[i].Update(chopper.HitArea);
                if (chopper.HitArea.Intersects(homingMissiles[i].location))
                {
                    chopper.DamageChopper(homingMissiles[i].damage);
                    AudioManager.PlayCue("Missle Explosion");
                    molotovExplosions.Add(new molotovExplosion(new Vector2(homingMissiles[i].location.X, homingMissiles[i].location.Y - 50), 1));
                    Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(0.9f);
                    homingMissiles[i].destroy = true;
                }
                if (homingMissiles[i].destroy)
                    removeHomingMissiles.Enqueue(i);
            }
            while (removeHomingMissiles.Count > 0)
            {
                homingMissiles.RemoveAt(removeHomingMissiles.Dequeue());
            }
        }
        /// <summary>
        /// The AA rocket at index i is steered toward the bomb at index i, or toward Vector2.Zero
        /// when there are fewer bombs than that. A rocket touching any bomb destroys both and
        /// leaves smoke. The bomb is removed later in this update, because UpdateBombs runs after
        /// this method.
        /// </summary>
        public void UpdateAARockets()
        {
            for (int i = AARockets.Count - 1; i >= 0; i--)
            {
                if (bombs.Count > i)
                {
                    AARockets[i].Update(bombs[i].location);
                }
                else
                    AARockets[i].Update(Vector2.Zero);

                for (int j = bombs.Count - 1; j >= 0; j--)
                {
                    if (AARockets[i].HitArea.Intersects(bombs[j].location))
                    {
                        bombs[j].destroy = true;
                        AARockets[i].destroy = true;
                        smokePuffs.Add(new Smoke(bombs[j].location, 0.4f));
                        AudioManager.PlayCue("Missle Explosion");
                    }
                }
                if (AARockets[i].destroy)
                    removeAARockets.Enqueue(i);
            }
            while (removeAARockets.Count > 0)
            {
                AARockets.RemoveAt(removeAARockets.Dequeue());
            }
        }
        /// <summary>
        /// While checkCollision is set, a bomb damages every truck, soldier and boss guy its
        /// HitArea overlaps. The boss tank's hull is damaged only once the tank is Engaged.
        /// </summary>
        public void UpdateBombs()
        {
            for (int i = bombs.Count - 1; i >= 0; i--)
            {
                bombs[i].Update();
                if (bombs[i].checkCollision)
                {
                    for (int j = trucks.Count - 1; j >= 0; j--)
                    {
                        if (trucks[j].HitArea.Intersects(bombs[i].HitArea))
                        {
                            trucks[j].hitpoints -= (int)bombs[i].damage;
                        }
                    }
                    for (int j = LeftTrucks.Count - 1; j >= 0; j--)
                    {
                        if (LeftTrucks[j].HitArea.Intersects(bombs[i].HitArea))
                        {
                            LeftTrucks[j].hitpoints -= (int)bombs[i].damage;
                        }
                    }
                    for (int j = terrorists.Count - 1; j >= 0; j--)
                    {
                        if (terrorists[j].HitArea.Intersects(bombs[i].HitArea))
                        {
                            terrorists[j].hitpoints -= (int)bombs[i].damage;
                        }
                    }

                }
                if (bossTank.Engaged)
                    if (bombs[i].checkCollision)
                    {
                        if (bossTank.HitArea.Intersects(bombs[i].HitArea))
                        {
                            bossTank.HitPoints -= (int)bombs[i].damage;
                        }
                    }
                if (bombs[i].checkCollision)
                {
                    if (bossGuy.HitArea.Intersects(bombs[i].HitArea))
                    {
                        bossGuy.HitPoints -= (int)bombs[i].damage;
                    }
                }
                if (bombs[i].destroy)
                    removeBombs.Enqueue(i);
            }
            while (removeBombs.Count > 0)
            {
                bombs.RemoveAt(removeBombs.Dequeue());
            }
        }
        /// <summary>
        /// Handles molotovs from the plane and goat bombs from the boss guy. Both damage only the
        /// chopper; a goat bomb hit adds explosions of size 1 and size 2 at the same spot.
        /// </summary>
        public void UpdateMolotovs()
        {
            for (int i = molotovs.Count - 1; i >= 0; i--)
            {
                molotovs[i].Update();

                if (chopper.HitArea.Intersects(molotovs[i].location))
                {
                    chopper.DamageChopper(molotovs[i].damage);
                    AudioManager.PlayCue("Terror Molotov");
                    molotovExplosions.Add(new molotovExplosion(molotovs[i].location, 1));
                    molotovs[i].destroy = true;
                    Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(1f);

                }
                if (molotovs[i].destroy)
                    removeMolotovs.Enqueue(i);
            }
            while (removeMolotovs.Count > 0)
            {
                molotovs.RemoveAt(removeMolotovs.Dequeue());
            }

            for (int i = goatBombs.Count - 1; i >= 0; i--)
            {
                goatBombs[i].Update();

                if (chopper.HitArea.Intersects(goatBombs[i].Location))
                {
                    chopper.DamageChopper(goatBombs[i].Damage);
                    AudioManager.PlayCue("Missle Explosion");
                    molotovExplosions.Add(new molotovExplosion(goatBombs[i].Location, 1));
                    molotovExplosions.Add(new molotovExplosion(goatBombs[i].Location, 2));
                    goatBombs[i].destroy = true;
                    Game1.Input[CurrentGameInfo.PlayerIndex].Vibrate(1f);

                }
                if (goatBombs[i].destroy)
                    removeGoats.Enqueue(i);
            }
            while (removeGoats.Count > 0)
            {
                goatBombs.RemoveAt(removeGoats.Dequeue());
            }

        }
        /// <summary>
        /// Right-side trucks and LeftTrucks go through identical passes. The pistol cue plays only
        /// while a right truck is left of x 1100 or a left truck is right of x -100, so trucks
        /// beyond those points fire without sound.
        /// </summary>
        public void UpdateTrucks()
        {
            for (int i = trucks.Count - 1; i >= 0; i--)
            {
                trucks[i].Update();
                if (trucks[i].AddBullet)
                {
                    bullets.Add(trucks[i].Bullet);
                    trucks[i].AddBullet = false;
                    if(trucks[i].Location.X<1100)
                    AudioManager.PlayCue("The Pistol");
                }
                if (trucks[i].AddDeathStats)
                {
                    trucks[i].AddDeathStats = false;
                    // A truck death counts one TrucksKilled (weight 2 in the score) and shows a
                    // floating 2 at the centre of its hit area.
                    floatingNumber.Add(new FloatingNumber(trucks[i].HitArea.Center, Color.Green, 2, CurrentGameInfo.randomPrices.Next(-3,4), -2));
                    TrucksKilled++;
                }
                if (trucks[i].destroyUnit)
                {
                    removeTrucks.Enqueue(i);
                }
            }
            while (removeTrucks.Count > 0)
            {
                trucks.RemoveAt(removeTrucks.Dequeue());
            }

            for (int i = LeftTrucks.Count - 1; i >= 0; i--)
            {
                LeftTrucks[i].Update();
                if (LeftTrucks[i].AddBullet)
                {
                    bullets.Add(LeftTrucks[i].Bullet);
                    LeftTrucks[i].AddBullet = false;
                    if (LeftTrucks[i].Location.X > -100)
                        AudioManager.PlayCue("The Pistol");
                }
                if (LeftTrucks[i].AddDeathStats)
                {
                    LeftTrucks[i].AddDeathStats = false;
                    floatingNumber.Add(new FloatingNumber(LeftTrucks[i].HitArea.Center, Color.Green, 2, CurrentGameInfo.randomPrices.Next(-3,4), -2));
                    TrucksKilled++;
                }
                if (LeftTrucks[i].destroyUnit)
                {
                    removeLeftTrucks.Enqueue(i);
                }
            }
            while (removeLeftTrucks.Count > 0)
            {
                LeftTrucks.RemoveAt(removeLeftTrucks.Dequeue());
            }
        }
        /// <summary>
        /// Loops forward and rereads Count on each pass, so a tile appended here is updated in the
        /// same call. Waves and parachutes spawn with a new tile only while the boss tank is not
        /// Engaged.
        /// </summary>
        public void UpdateBackdrops()
        {
            for (int i = 0; i < background.Count; i++)
            {
                background[i].Update();
                if (background[i].addNewBackground)
                {
                    // The new tile is placed 1099 units to the right of the current last tile, the
                    // same spacing as the 90, 1189 and 2288 starting tiles in NewGame.
                    background.Add(new ScrollingBackdrop(new Vector2(background[background.Count - 1].Location.X + 1099, 60)));
                    if (bossTank.Engaged == false)
                    {
                        AddTerrorists();
                        AddParachuteGoods();
                    }
                    // Clearing addNewBackground consumes the request, so each request appends
                    // exactly one tile.
                    background[i].NewBackgroundAdded = true;
                    background[i].addNewBackground = false;
                }
            }
        }
        /// <summary>
        /// Ages bullet impacts and explosions and removes the finished ones through their index
        /// queues.
        /// </summary>
        public void UpdateImpacts()
        {
            for (int i = impacts.Count - 1; i >= 0; i--)
            {
                impacts[i].Update();
                if (impacts[i].destroy)
                    removeImpacts.Enqueue(i);
            }
            while (removeImpacts.Count > 0)
            {
                impacts.RemoveAt(removeImpacts.Dequeue());
            }
            for (int i = molotovExplosions.Count - 1; i >= 0; i--)
            {
                molotovExplosions[i].Update();
                if (molotovExplosions[i].destroy)
                    removeMolotovExplosions.Enqueue(i);
            }
            while (removeMolotovExplosions.Count > 0)
            {
                molotovExplosions.RemoveAt(removeMolotovExplosions.Dequeue());
            }
        }
        public void UpdateSmoke()
        {
            for (int i = smokePuffs.Count - 1; i >= 0; i--)
            {
                smokePuffs[i].Update();
                if (smokePuffs[i].destroy)
                    removeSmoke.Enqueue(i);
            }
            while (removeSmoke.Count > 0)
            {
                smokePuffs.RemoveAt(removeSmoke.Dequeue());
            }
        }
        /// <summary>
        /// Floating numbers are removed once they set destroy, using the same descending index
        /// queue as the other lists.
        /// </summary>
        public void UpdateFloatingNumbers()
        {
            for (int i = floatingNumber.Count - 1; i >= 0; i--)
            {
                floatingNumber[i].Update();
                if (floatingNumber[i].destroy)
                    destroyNumber.Enqueue(i);

            }
            while (destroyNumber.Count > 0)
            {
                floatingNumber.RemoveAt(destroyNumber.Dequeue());
            }
        }
        /// <summary>
        /// Called on every update while newgame is true. The reset block runs once per game because
        /// addedNewGameObjects is then set; after that the method only waits for a fresh A press.
        /// </summary>
        public void NewGame()
        {
            
            if (addedNewGameObjects == false)
            {
                background.Clear();
                terrorists.Clear();
                trucks.Clear();
                LeftTrucks.Clear();
                // The plane is recreated at (1500, 150), while the chopper and both bosses are
                // reset in place.
                plane = new TerroristPlane(new Vector2(1500, 150));
                chopper.ResetChopper();
                bullets.Clear();
                molotovs.Clear();
                bombs.Clear();
                rpgs.Clear();
                AARockets.Clear();
                homingMissiles.Clear();
                cannonShell.Clear();
                goodsParachute.Clear();
                floatingNumber.Clear();
                bossTank.Reset();
                bossGuy.Reset();
                goatBombs.Clear();
                FoodPickedUp = 0;
                ProductPickedUp = 0;
                GuysKilled = 0;
                TrucksKilled = 0;
                PlanesKilled = 0;
                BossKilled = 0;
                updatesSinceGameover = 0;
                // Scores, the results delay and the boss music flag all go back to zero before the
                // new scene is built.
                StartedBossMusic = false;

                // Three starting tiles 1099 apart; UpdateBackdrops continues the same spacing from
                // the last one.
                background.Add(new ScrollingBackdrop(new Vector2(90,60)));
                background.Add(new ScrollingBackdrop(new Vector2(1189, 60)));
                background.Add(new ScrollingBackdrop(new Vector2(2288, 60)));

                AddTerrorists();

                addedNewGameObjects = true;
            }
            // On a fresh A press the hunt theme is left playing on repeat, since the later Play
            // call replaces the earlier song. Play then starts and the chopper's
            // UpdatesSinceGameStarted counter is zeroed.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress( Buttons.A))
            {
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/BossMusic"));
                MediaPlayer.Play(Game1.Loader.Content.Load<Song>("Audio/HuntThemeSong"));
                MediaPlayer.IsRepeating = true;
                GameInProgress = true;
                newgame = false;
                chopper.UpdatesSinceGameStarted = 0;
            }
        }
        /// <summary>
        /// Results stage. A is accepted only after 60 updates; it then closes the pop-up through
        /// PopUpState, stops the music, rearms NewGame and pays out the game's totals.
        /// </summary>
        public void GameOver()
        {
            updatesSinceGameover++;
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress( Buttons.A) && updatesSinceGameover >= 60)
            {
                CurrentGameInfo.PopUpState = false;
                MediaPlayer.Stop();
                MediaPlayer.IsRepeating = false;
                addedNewGameObjects = false;
                newgame = true;
                gameover = false;
                // Same formula as the cash figure in Draw. For example, 10 soldiers, 3 trucks, 1
                // plane and 1 boss add 119 to Money.
                CurrentGameInfo.Money += ((GuysKilled) + (TrucksKilled * 2) + (PlanesKilled * 3))+(BossKilled*100);
                CurrentGameInfo.Food += FoodPickedUp;
                CurrentGameInfo.Product += ProductPickedUp;
                // Set once any boss kill is recorded; this method never clears it.
                if(BossKilled>0)
                    CurrentGameInfo.BossKilled = true;
            }
        }
    }
}
