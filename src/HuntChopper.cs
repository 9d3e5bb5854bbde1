using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class HuntChopper : Pointer
    {
        #region Properties

        public int UpdatesSinceGameStarted = 0;
        private int updatesSinceLittleFriend = 0;
        #region Sword Properties

        public List<Circle> WorldModifiedSwordSlashArea;

        private List<Circle> SwordSlashArea;

        public bool WinningGame = false;
        public bool GameWon = false;
        private bool PlayedIWinAudio = false;
        public int UpdatesSinceWinning = 0;
        public bool LosingGame = false;
        public bool GameLost = false;
        private bool PlayedILoseAudio = false;
        public int UpdatesSinceLosing = 0;

        public float MaxHealth = 200;
        public float Health = 200;
        public float MaxAdamanHealth = 200;
        public float AdamanHealth = 200;
        public float BombMaxCharge = 200;
        public float BombCharge = 200;
        public float MiniGunMaxHeat = 200;
        public float MiniGunHeat = 0;
        public float SwordMaxEnergy = 200;
        public float SwordEnergy = 0;
        private bool miniGunOverHeating = false;
        private int updatesSinceMiniGunOverheated = 0;

        private int updatesSincePistolShot = 0;
        private int PistolCoolDown = 30;
        private float minigunCoolDownRate = -0.05f;

        public bool checkSlashCollision = false;
        public int swordDamage = 5;

        public bullet Bullet;
        public bool AddBullet = false;
        public Smoke smoke;
        public bool AddSmoke = false;
        public Queue<bomb> Bombs;

        #endregion

        #region System Properties

        private int updatesSinceSwing = 20;

        private int minigunUpdates = 0;
        private float minigunAim = 0.3f;
        private float minigunAimChange = 0.03f;

        #region Texture2Ds

        Texture2D slashUp;
        Texture2D slashDown;
        #endregion

        #region Animations

        Animation waveDown;
        AnimationPlayer wavePlayer;

        Animation gunFlash;
        AnimationPlayer gunflashPlayer, minigunflashPlayer;
        
        private int pistolFlashUpdates = 6;
        private Vector2 pistolFlashLoc = Vector2.Zero;

        #endregion

        #endregion

        #region Collision Properties

        public Circle HitArea
        {
            get { return new Circle(location.X + 210, location.Y + 200, 70); }
        }

        public bool SwordReady
        {
            get { if (SwordEnergy >= 100) return true; else return false; }
        }

        #endregion

        #endregion

        #region Public Methods

        public void ResetChopper()
        {
            WinningGame = false;
            GameWon = false;
            UpdatesSinceWinning = 0;
            PlayedIWinAudio = false;

            MaxHealth = 200;
            Health = 200;
            MaxAdamanHealth = 200;
            AdamanHealth = 200;
            BombCharge = 200;
            MiniGunHeat = 0;
            SwordEnergy = 200;
            miniGunOverHeating = false;
            updatesSinceMiniGunOverheated = 0;
            updatesSincePistolShot = 0;

            checkSlashCollision = false;
            AddBullet = false;

            Bombs.Clear();
            updatesSinceSwing = 20;
            swingingSword = false;

            minigunUpdates = 0;

            pistolFlashUpdates = 6;

            location = new Vector2(200, 200);

            if (CurrentGameInfo.AmmoEnabled)
            {
                PistolCoolDown = 15;
                minigunCoolDownRate = -0.08f;
            }
            else
            {
                PistolCoolDown = 30;
                minigunCoolDownRate = -0.05f;
            }

            LosingGame = false;
            GameLost = false;
            PlayedILoseAudio = false;
            UpdatesSinceLosing = 0;
        }

        public void DamageChopper(float dmg)
        {
            if (AdamanHealth > 0 && CurrentGameInfo.AdamanEnabled) AdamanHealth += -dmg; else Health += -dmg;
            if (Health <= 0) Health = 0;
        }

        #endregion
        #region Initialization

        public HuntChopper()
        {
            waveDown = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/SlashwaveDown"), 0.04f, false);

            gunFlash = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/gunFlash"), 0.04f, true);

            slashUp = Game1.Loader.Content.Load<Texture2D>("President/JohnSwordSwing2");
            slashDown = Game1.Loader.Content.Load<Texture2D>("President/JohnSwordSwing1");

            gunflashPlayer.PlayAnimation(gunFlash);
            minigunflashPlayer.PlayAnimation(gunFlash);

            Bombs = new Queue<bomb>();

            WorldModifiedSwordSlashArea = new List<Circle>();
            SwordSlashArea = new List<Circle>();
            SwordSlashArea.Add(new Circle(213, 118, 85)); SwordSlashArea.Add(new Circle(168, 79, 50)); SwordSlashArea.Add(new Circle(124, 58, 39));
            SwordSlashArea.Add(new Circle(162, 151, 75)); SwordSlashArea.Add(new Circle(106, 169, 66)); SwordSlashArea.Add(new Circle(46, 179, 72));

        }

        #endregion

        #region Updating

        public override void Update()
        {
            UpdatesSinceGameStarted++;
            pistolFlashUpdates++;

            if (Health <= 0)
                LosingGame = true;

            if (WinningGame)
            {
                #region I WIN CODEEEEE :D 

                HandleChopperSound();

                if (!PlayedIWinAudio && CurrentGameInfo.JohnAudioGo)
                {
                    PlayedIWinAudio = true;
                    AudioManager.PlayCue("Foolish To Challenge Me");
                    CurrentGameInfo.JohnTalkTime = 2;
                    CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                }

                UpdatesSinceWinning++;

                if (CurrentGameInfo.JohnAudioGo)
                {
                    location.X += -2;
                    location.Y += -2;
                }

                if (location.Y <= - 400 || location.X <= -400)
                {
                    GameWon = true;
                }
                #endregion
            }

            if (LosingGame)
            {
                #region I LOSE CODEEEEE D: :P XD >.<

                HandleChopperSound();

                if (!PlayedILoseAudio && CurrentGameInfo.JohnAudioGo)
                {
                    PlayedILoseAudio = true;
                    AudioManager.PlayCue("Getting Too Hot");
                    CurrentGameInfo.JohnTalkTime = 2.1f;
                    CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                }

                UpdatesSinceLosing++;

                if (UpdatesSinceLosing % 4 == 1)
                {
                    smoke = new Smoke(new Vector2(location.X + CurrentGameInfo.randomPrices.Next(50, 300), location.Y + CurrentGameInfo.randomPrices.Next(100, 300)), 0.2f);
                    AddSmoke = true;
                }

                if (CurrentGameInfo.JohnAudioGo || UpdatesSinceLosing >= 200)
                {
                    location.X += CurrentGameInfo.randomPrices.Next(-6, 0);
                    location.Y += CurrentGameInfo.randomPrices.Next(-6, 0);
                }

                if (location.Y <= -400 || location.X <= -400)
                {
                    GameLost = true;
                }

                #endregion
            }

            if (!WinningGame && !LosingGame)
            {


                HandleChopperSound();

                if (UpdatesSinceGameStarted > 30)
                {
                    base.Update();

                    HandleWeaponCooldowns();
                    if (miniGunOverHeating)
                        HandleMiniGunOverheating();



                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.B) && (CurrentGameInfo.PistolEnabled || CurrentGameInfo.Trial))
                        ShootPistol();

                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.X) && CurrentGameInfo.WeaponsEnabled)
                    {
                        DropBomb();
                    }
                    if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.Y) && updatesSinceSwing >= 12 && CurrentGameInfo.SwordEnabled)
                    {
                        if (SwordEnergy >= 100)
                        {
                            swingingSword = true; updatesSinceSwing = 0;
                        }
                    }

                    if (Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.IsButtonDown(Buttons.A) && CurrentGameInfo.WeaponsEnabled)
                        FireMinigun();

                    if (swingingSword)
                        SwingSword();
                }
            }
        }

        public void HandleWeaponCooldowns()
        {
            updatesSincePistolShot++;

            if (!miniGunOverHeating)
                MiniGunHeat += minigunCoolDownRate;

            if (MiniGunHeat < 0) MiniGunHeat = 0;
            if (MiniGunHeat > MiniGunMaxHeat) MiniGunHeat = MiniGunMaxHeat;

            updatesSinceSwing++;
            SwordEnergy += 0.22f;

            if (SwordEnergy > SwordMaxEnergy) SwordEnergy = SwordMaxEnergy;
            if (SwordEnergy < 0) SwordEnergy = 0;

            BombCharge += 0.3f;

            if (BombCharge > BombMaxCharge) BombCharge = BombMaxCharge;

            if (MiniGunHeat >= MiniGunMaxHeat && !miniGunOverHeating)
            {
                MiniGunHeat = MiniGunMaxHeat;
                miniGunOverHeating = true;
                updatesSinceMiniGunOverheated = 0;
                AudioManager.PlayCue("MiniGunOverheat");
            }
        }

        public void HandleMiniGunOverheating()
        {
            updatesSinceMiniGunOverheated++;
            if (updatesSinceMiniGunOverheated >= 1300)
            {
                miniGunOverHeating = false;
                MiniGunHeat = 0;
            }
        }

        #endregion

        #region Drawing

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            if (pistolFlashUpdates < 6)
                gunflashPlayer.Draw(gameTime, new Rectangle((int)(pistolFlashLoc.X - 37), (int)(pistolFlashLoc.Y - 37), 75, 75), SpriteEffects.None, 0.1f,
                PistolArmRotation, new Vector2(50, 50));

            if (Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.IsButtonDown(Buttons.A) && !miniGunOverHeating && CurrentGameInfo.WeaponsEnabled)
                minigunflashPlayer.Draw(gameTime, new Rectangle((int)(location.X + 245), (int)(location.Y + 275), 100, 100), SpriteEffects.None, 0.1f,
                                        0.33f, new Vector2(20, 50));

            if (swingingSword)
            {
                if (updatesSinceSwing >= 1 && updatesSinceSwing <= 6)
                    Game1.drawTool.spriteBatch.Draw(slashUp, new Rectangle((int)location.X, (int)location.Y, 400, 400), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
                else if (updatesSinceSwing >= 7 && updatesSinceSwing <= 12)
                    Game1.drawTool.spriteBatch.Draw(slashDown, new Rectangle((int)location.X, (int)location.Y, 400, 400), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);
                else
                    Game1.drawTool.spriteBatch.Draw(swordArmEnabled, new Rectangle((int)location.X + 149, (int)location.Y + 121, 90, 90), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.20221f);


            }
            if (updatesSinceSwing > 6 && updatesSinceSwing < 12)
            {
                wavePlayer.Draw(gameTime, new Rectangle((int)(location.X + 200), (int)(location.Y + 100), 250, 250), SpriteEffects.None, 0.5f, 0, Vector2.Zero);
            }
        }

        #endregion

        #region Movement&Abilities

        public override void Move()
        {
            #region Pistol Arm Rotating
            PistolArmRotation += -Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.ThumbSticks.Right.Y * 0.1f;

            if (PistolArmRotation < -1f) PistolArmRotation = -1;
            if (PistolArmRotation > 1f) PistolArmRotation = 1;
            #endregion

            Vector2 pistolAim = new Vector2(1, (float)(Math.Tan(PistolArmRotation - 0.08f - 0.08f * PistolArmRotation)));
            if (pistolAim.Y != 0)
                pistolAim.Normalize();

            pistolFlashLoc = new Vector2(location.X + 256 + pistolAim.X * 130, location.Y + 238 + pistolAim.Y * 130);

            pistolFlashLoc += moveDirection * currentMoveSpeed;
            base.Move();

            if (location.X < -100)
                location.X = -100;
            if (location.X > 880)
                location.X = 880;
            if (location.Y > 240)
                location.Y = 240;
            if (location.Y < -50)
                location.Y = -50;
        }

        public void ShootPistol()
        {
            if (updatesSincePistolShot >= PistolCoolDown)
            {
                Vector2 pistolAim = new Vector2(1, (float)Math.Tan(PistolArmRotation));
                if (pistolAim.Y != 0)
                    pistolAim.Normalize();

                Vector2 loc = new Vector2(location.X + 254 + pistolAim.X * 110, location.Y + 204 + pistolAim.Y * 110); 
                Bullet = new bullet(loc, pistolAim, 12, 5, true);

                AddBullet = true;
                pistolFlashUpdates = 0;
                updatesSincePistolShot = 0;
                AudioManager.PlayCue("Gunshot");
            }
        }

        public void DropBomb()
        {
            if (BombCharge >= BombMaxCharge)
            {
                Vector2 loc = new Vector2(location.X + 250, location.Y + 335);
                Bombs.Enqueue(new bomb(loc, 20, new Vector2(0, 1f)));

                if (CurrentGameInfo.AmmoEnabled)
                {
                    Bombs.Enqueue(new bomb(loc, 20, new Vector2(-6, 0.7f)));
                    Bombs.Enqueue(new bomb(loc, 20, new Vector2(6, 1.4f)));
                }

                BombCharge = 0;

                if (CurrentGameInfo.JohnAudioGo)
                {
                    if (CurrentGameInfo.randomPrices.Next(0, 10) == 0)
                    {
                        AudioManager.PlayCue("Die Terrorist Scum");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 1.85f;
                    }
                }
            }
        }

        public void SwingSword()
        {
            if (updatesSinceSwing == 7)
            {
                wavePlayer.PlayAnimation(waveDown);
                AudioManager.PlayCue("Menu Whoosh");
                UpdateSlashArea();
                checkSlashCollision = true;

                if (CurrentGameInfo.AmmoEnabled) SwordEnergy += -50; else SwordEnergy += -100;
            }
            if (updatesSinceSwing == 12)
            {
                swingingSword = false;
                wavePlayer.PlayAnimation(gunFlash);
            }
        }

        public void FireMinigun()
        {
            updatesSinceLittleFriend++;
            if (!miniGunOverHeating)
            {
                minigunUpdates++;
                minigunAim += minigunAimChange;

                if ((minigunAim >= 0.7)) minigunAimChange = -0.03f;
                if ((minigunAim <= 0.3)) minigunAimChange = 0.03f;

                if ((minigunUpdates % 7) == 1)
                {
                    Vector2 loc = new Vector2(location.X + 276, location.Y + 297);

                    float tanVal = (float)Math.Tan(minigunAim);
                    Vector2 aim = new Vector2(1, tanVal);
                    aim.Normalize();
                    Bullet = new bullet(loc, aim, 14, 5, true);
                    AddBullet = true;
                    AudioManager.PlayCue("Isolated Shot");

                    MiniGunHeat += 5;
                }
                if (CurrentGameInfo.JohnAudioGo)
                {
                    if (CurrentGameInfo.randomPrices.Next(0, 60) == 0 && updatesSinceLittleFriend >= 1000)
                    {
                        AudioManager.PlayCue("Not So Little Friend");
                        CurrentGameInfo.UpdatesSinceJohnSpoke = 0;
                        CurrentGameInfo.JohnTalkTime = 2.3f;
                        updatesSinceLittleFriend = 0;
                    }
                }
            }
        }


        #endregion

        #region Misc
        public override void HandleChopperSound()
        {
            base.HandleChopperSound();
        }

        public void UpdateSlashArea()
        {
            WorldModifiedSwordSlashArea.Clear();

            for (int i = 0; i < SwordSlashArea.Count; i++)
            {
                WorldModifiedSwordSlashArea.Add(new Circle(SwordSlashArea[i].Center.X + location.X + 200, SwordSlashArea[i].Center.Y + location.Y + 100, SwordSlashArea[i].Radius));
            }
        }
        #endregion
    }
}
