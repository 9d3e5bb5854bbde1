/*
 * Runs a boss tank through its drive-by passes, its approach, combat against the chopper and its
 * destruction, and draws it as layered sprites. The caller passes the chopper position and bomb
 * count to Update once per frame. Update moves the tank by phase and calls the Handle methods,
 * which count updates to time each weapon. Shots are handed out, not fired here: a method builds a
 * projectile in a public field (Bullet, Shell, homingMissile, aaRocket, explosion, smoke) and sets
 * the matching Add flag for the caller to read. The hit-area properties turn fixed tank-local
 * offsets into screen circles at the current Location.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SaveAmerica
{
    class BossTank
    {
        /// <summary>
        /// One player per drawn layer. Only the passenger and cannon players switch animations as
        /// the state changes; the other three keep the animation started in the constructor.
        /// </summary>
        AnimationPlayer tankPlayer;
        AnimationPlayer passengerPlayer;
        AnimationPlayer aaGunPlayer;
        AnimationPlayer cannonPlayer;
        AnimationPlayer muzzleFlashPlayer;

        Animation CannonIdle;
        Animation CannonFire;
        Animation Tank;
        Animation AAGun;
        Animation PassengerShooting;
        Animation PassengerClosing;
        Animation PassengerOpening;
        Animation muzzleFlash;

        Texture2D AABoxGreen;
        Texture2D AABoxRed;
        Texture2D MissilePack;

        public Vector2 Location;

        /// <summary>
        /// Scratch list that TranslateTankArmorHitArea rebuilds from tankArmorHitArea, which holds
        /// the constructor's tank-local circles, shifted by Location.
        /// </summary>
        List<Circle> TranslatedtankArmorHitArea = new List<Circle>();
        List<Circle> tankArmorHitArea = new List<Circle>();

        /// <summary>
        /// Lower values make the fight harder: the cannon fires for longer, the hatch stays shut
        /// for less time and extra homing missiles unlock. At zero or below during combat the tank
        /// is destroyed.
        /// </summary>
        public int HitPoints = 100;

        public bool Engaging = false;
        public bool Engaged = false;

        int TargetXLoc = 800;

        /// <summary>
        /// Cannon cycle counter and its random length. Starting at 500 of 1000 means the counter
        /// first wraps to 0 after 500 engaged updates.
        /// </summary>
        int UpdatesSinceFiredCannon = 500;
        int UpdatesUntilNextFireCannon = 1000;

        /// <summary>
        /// DriveByRight picks the direction of the next pass and flips each time a pass ends.
        /// </summary>
        public bool DriveBy = false;
        bool DriveByRight = true;

        public bullet Bullet;

        public bool passengerClosed = false;
        public bool passengerOpening = false;
        public int updatesSinceClosed = 0;
        public int updatesUntilOpen = 600;
        /// <summary>
        /// HandlePassengerClosing closes the hatch and clears this count once it reaches 3.
        /// </summary>
        public int passengerHit = 0;

        /// <summary>
        /// Current and wanted cannon angles in radians. rotateCannon eases the first toward the
        /// second, and the cannon fires only once they are equal.
        /// </summary>
        float cannonRotation = -3.14f;
        float targetCannonRotation = -3.14f;

        /// <summary>
        /// Set by FireAK whenever Bullet holds a new shot. Inside this class it is cleared only in
        /// Reset, and while it stays true Update restarts the muzzle flash on every update.
        /// </summary>
        public bool AddBullet = false;

        bool playMuzzleFlash = false;
        int UpdatesSinceMuzzleFlash = 0;

        public CannonShell Shell;
        public bool AddShell = false;

        bool CannonFiring = false;
        bool CannonDoneFiring = false;

        public HomingMissile homingMissile;
        public bool AddHomingMissile = false;
        int UpdatesSinceHomingMissile = 500;
        int UpdatesUntilNextHomingMissile = 1000;

        public AARocket aaRocket;
        public bool AddAARocket = false;

        public molotovExplosion explosion;
        public bool AddExplosion = false;

        public Smoke smoke;
        public bool AddSmoke = false;

        public int AABoxHit = 0;
        /// <summary>
        /// Starting above UpdatesUntilAABoxUp keeps the box up from the first update.
        /// </summary>
        int UpdatesSinceAABoxDown = 401;
        int UpdatesUntilAABoxUp = 400;
        public bool AABoxDown = false;

        public bool destroyed = false;

        public bool AddBossGuy = false;

        /// <summary>
        /// Stops the hull's last animation frame from spawning more than one puff while it stays on
        /// screen across several updates.
        /// </summary>
        bool AddedSmokePuffThisLoop = false;

        public BossTank(Vector2 location)
        {
            Location = location;

            // Armor circles in tank-local pixels, relative to the top-left corner of the 400x400
            // hull sprite.
            tankArmorHitArea.Add(new Circle(123,243,29));
            tankArmorHitArea.Add(new Circle(165, 221, 34));
            tankArmorHitArea.Add(new Circle(216, 217, 40));
            tankArmorHitArea.Add(new Circle(281, 255, 60));

            CannonIdle = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossCannonIdle"), 0.1f, false);
            CannonFire = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossCannonShooting"), 0.08f, false);
            Tank = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossTank"), 0.06f, true);
            AAGun = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossTankAAGun"), 0.06f, true);
            PassengerShooting = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossTankPassengerShooting"), 0.06f, true);
            PassengerClosing = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossTankPassengerClosing"), 0.06f, false);
            PassengerOpening = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossTankPassengerOpening"), 0.06f, false);
            muzzleFlash = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/gunFlash"), 0.04f, true);
            AABoxGreen = Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossAABoxGreen");
            AABoxRed = Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossAABoxRed");
            MissilePack = Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossHomingMissilePack");

            tankPlayer.PlayAnimation(Tank);
            passengerPlayer.PlayAnimation(PassengerShooting);
            aaGunPlayer.PlayAnimation(AAGun);
            cannonPlayer.PlayAnimation(CannonIdle);
            muzzleFlashPlayer.PlayAnimation(muzzleFlash);
        }

        /// <summary>
        /// Resets the tank back to the start
        /// </summary>
        public void Reset()
        {
            Engaging = false;
            Engaged = false;

            TargetXLoc = 800;

            UpdatesSinceFiredCannon = 500;
            UpdatesUntilNextFireCannon = 1000;

            UpdatesSinceHomingMissile = 500;
            UpdatesUntilNextHomingMissile = 1000;

            DriveBy = false;
            DriveByRight = true;

            passengerClosed = false;
            passengerOpening = false;
            updatesSinceClosed = 0;
            updatesUntilOpen = 600;

            AddShell = false;
            CannonFiring = false;
            CannonDoneFiring = false;
            AddBullet = false;

            // Puts the tank off screen to the right at (1300, 350). The other fields return to the
            // values they are declared with.
            Location.X = 1300;
            Location.Y = 350;

            passengerHit = 0;
            AABoxHit = 0;

            UpdatesSinceAABoxDown = 401;
            AABoxDown = false;

            HitPoints = 100;
            destroyed = false;
            AddSmoke = false;
            AddExplosion = false;

            // Reloaded because the destroyed branch of Update swaps in a closing animation with a
            // 0.001 frame time.
            PassengerClosing = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossTankPassengerClosing"), 0.06f, false);
            // The destroyed branch also stops the hull looping.
            Tank.IsLooping = true;

            passengerPlayer.PlayAnimation(PassengerShooting);
        }

        /// <summary>
        /// The hit circle of the passenger
        /// </summary>
        public Circle PassengerHitArea
        {
            get
            {
                // Centre at Location + (204, 169), which is the middle area of the 150x150
                // passenger sprite drawn at (+143, +52).
                return new Circle(Location.X + 143 + 61, Location.Y + 52 + 117, 32);
            }
        }

        /// <summary>
        /// A list of circles to represent the armor on the tank
        /// </summary>
        public List<Circle> TankArmorHitArea
        {
            get
            {
                // The list is rebuilt on each access and the same instance is returned, so a list
                // a caller kept changes on the next access.
                TranslateTankArmorHitArea();
                return TranslatedtankArmorHitArea;
            }
        }

        /// <summary>
        /// The hit circle of the anti-air gun
        /// </summary>
        public Circle AABoxHitArea
        {
            get
            {
                return new Circle(Location.X + 100, Location.Y + 285, 25);
            }
        }

        public Circle HitArea
        {
            get
            {
                return new Circle(Location.X + 222, Location.Y + 273, 30);
            }
        }

        public void Update(Vector2 chopperLoc, int bombcount)
        {
            // The flash stays visible for 12 updates after the last bullet.
            if (playMuzzleFlash)
            {
                UpdatesSinceMuzzleFlash++;
                if (UpdatesSinceMuzzleFlash >= 12)
                    playMuzzleFlash = false;
            }

            if (DriveBy)
            {
                if (DriveByRight)
                    DriveByFromRight();
                else
                    DriveByFromLeft(chopperLoc);
            }

            //Handles positioning if tank is about to engage
            if (Engaging)
            {
                // While approaching, the tank snaps to Y = 330 and moves 4 px right or 5 px left
                // per update. The distance test comes before the move, so it lands within 6 px of
                // TargetXLoc instead of stepping back and forth across it.
                Location.Y = 330;
                if (Math.Abs(TargetXLoc - Location.X) < 6)
                {
                    Engaging = false;
                    Engaged = true;

                    // Next(750, 850) returns 750 to 849. This becomes the first combat target.
                    TargetXLoc = CurrentGameInfo.randomPrices.Next(750, 850);
                }
                if (Location.X < TargetXLoc)
                    Location.X += 4;
                if (Location.X > TargetXLoc)
                    Location.X += -5;
            }

            //Handles updates if tank is fighting
            if (Engaged && !destroyed)
            {
                // The weapons run only while engaged and alive. AK fire is skipped while the hatch
                // is shut or opening.
                HandleMovementWhileEngaged();
                HandleCannonFire(chopperLoc);
                HandleHomingMissileFire();
                HandleAAGunFire(bombcount);
                HandleAABoxHit();
                if (!passengerClosed && !passengerOpening)
                    HandleAKFire(chopperLoc);

                if (HitPoints <= 0)
                {
                    destroyed = true;
                    AddBossGuy = true;
                }
            }

            if (destroyed)
            {
                // The wreck drifts left 3 px per update until it passes X = -600.
                if (Location.X > -600)
                {
                    Location.X += -3;
                }
                passengerClosed = true;
                // The hatch is forced shut, and the reload slows reopening: the reopen threshold
                // becomes 4000 - 2*(100 - HitPoints), for example 3800 at 0 HP.
                PassengerClosing = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/Boss/BossTankPassengerClosing"), 0.001f, false);
                updatesUntilOpen = 4000;
                Tank.IsLooping = false;

                // With whole-number X, each 3 px step flips parity, so an explosion and a smoke
                // cloud spawn on about every other update at a random spot within 400 x 150 px of
                // the lower hull.
                if (Location.X > -600)
                    if(Location.X % 2 != 0)
                    {
                        explosion = new molotovExplosion(new Vector2(Location.X + CurrentGameInfo.randomPrices.Next(0, 400), Location.Y + CurrentGameInfo.randomPrices.Next(200, 351)), CurrentGameInfo.randomPrices.Next(1,3));
                        AddExplosion = true;

                        smoke = new Smoke(new Vector2(Location.X + CurrentGameInfo.randomPrices.Next(0, 400), Location.Y + CurrentGameInfo.randomPrices.Next(200, 351)), 0.3f);
                        AddSmoke = true;
                    }
            }
            // This runs outside the engaged check, so shells also fire during the leftward
            // drive-by.
            if (CannonFiring)
                FireCannon();

            if(!destroyed)
                HandleSmokePuffs();
            HandlePassengerClosing();
            rotateCannon();

            // Checked last, so a bullet fired by a drive-by or the AK handler this update starts
            // the flash at once.
            if (AddBullet)
            {
                playMuzzleFlash = true;
                UpdatesSinceMuzzleFlash = 0;
            }
        }

        public void Draw(GameTime gameTime)
        {
            // The cannon is rotated about origin (10, 110) at (+140, +220). The muzzle flash uses
            // a rotation of -1.56 rad about its centre at (+223, +23).
            Game1.drawTool.spriteBatch.Draw(MissilePack, new Rectangle((int)Location.X + 310, (int)Location.Y + 200, 40, 60), Color.White);

            passengerPlayer.Draw(gameTime, new Rectangle((int)Location.X + 143, (int)Location.Y + 52, 150, 150), SpriteEffects.None, 0, 0, Vector2.Zero);
            cannonPlayer.Draw(gameTime, new Rectangle((int)Location.X + 140, (int)Location.Y + 220, 150, 150), SpriteEffects.None, 0, cannonRotation, new Vector2(10,110));
            tankPlayer.Draw(gameTime, new Rectangle((int)Location.X, (int)Location.Y, 400, 400), SpriteEffects.None, 0, 0, Vector2.Zero);
            aaGunPlayer.Draw(gameTime, new Rectangle((int)Location.X + 230, (int)Location.Y + 160, 50, 50), SpriteEffects.None, 0, 0, Vector2.Zero);


            if (!AABoxDown)
                Game1.drawTool.spriteBatch.Draw(AABoxGreen, new Rectangle((int)Location.X + 60, (int)Location.Y + 225, 40, 40), Color.White);
            else
                Game1.drawTool.spriteBatch.Draw(AABoxRed, new Rectangle((int)Location.X + 60, (int)Location.Y + 225, 40, 40), Color.White);

            if (playMuzzleFlash)
                muzzleFlashPlayer.Draw(gameTime, new Rectangle((int)(Location.X + 223), (int)(Location.Y + 23), 100, 100), SpriteEffects.None, 0.5f, -1.56f, new Vector2(50, 50));
        }

        /// <summary>
        /// Rotates the cannon towards its target
        /// </summary>
        public void rotateCannon()
        {
            // Turns 0.02 rad per update. Snapping within 0.05 rad makes the angles exactly equal,
            // which the equality tests in the firing code rely on. For example, going from -3.14
            // to -2.9 takes about 11 steps before it snaps.
            if (cannonRotation < targetCannonRotation)
                cannonRotation += .02f;
            if (cannonRotation > targetCannonRotation)
                cannonRotation += -.02f;

            if (Math.Abs(targetCannonRotation - cannonRotation) < .05f)
                cannonRotation = targetCannonRotation;
        }

        /// <summary>
        /// Handles movement from off screen to ready for battle
        /// </summary>
        public void DriveByFromRight()
        {
            // Starting at X = 1300, a 5 px step changes X mod 3 through 1, 2, 0, so FireAK runs on
            // every third update while the hatch is open.
            Location.X += -5;

            if (Math.Abs(Location.X % 3) == 1 && !passengerClosed)
                FireAK();

            if (Location.X <= -500)
            {
                DriveBy = false;
                DriveByRight = false;
            }
        }

        /// <summary>
        /// Handles movement while in battle
        /// </summary>
        public void DriveByFromLeft(Vector2 chopperLoc)
        {
            Location.X += 4;

            // The cannon fires whenever it is on target, then aims again after each shot, the same
            // way HandleCannonFire does.
            if (cannonRotation == targetCannonRotation)
            {
                CannonFiring = true;
            }

            if(CannonDoneFiring)
            {
                CannonDoneFiring = false;
                // atan2 of the chopper position, shifted randomly by up to ±150 px on each axis,
                // measured from the cannon pivot at Location + (150, 240). The clamp limits the
                // angle to between pointing left (-3.14) and up-left (-2.1).
                targetCannonRotation = MathHelper.Clamp((float)Math.Atan2(chopperLoc.Y + CurrentGameInfo.randomPrices.Next(-150, 151) - (Location.Y + 240), chopperLoc.X + CurrentGameInfo.randomPrices.Next(-150, 151) - (Location.X + 150)), -3.14f, -2.1f);
            }

            if (Location.X >= 1300)
            {
                DriveBy = false;
                DriveByRight = true;

                // Parks the barrel at -2.9 for the next pass.
                targetCannonRotation = -2.9f;
            }
        }

        public void HandlePassengerClosing()
        {
            if (passengerHit >= 3)
            {
                passengerClosed = true;
                passengerHit = 0;
                updatesSinceClosed = 0;
            }

            if (passengerClosed)
                updatesSinceClosed++;

            if (passengerClosed)
                passengerPlayer.PlayAnimation(PassengerClosing);

            // The hatch reopens sooner as HitPoints drop. At 100 HP it stays shut 600 updates; at
            // 50 HP it stays shut 600 - 100 = 500.
            if (passengerClosed && updatesSinceClosed >= (updatesUntilOpen - (2 * (100 - HitPoints))))
            {
                passengerClosed = false;
                passengerPlayer.PlayAnimation(PassengerOpening);
                passengerOpening = true;
                updatesSinceClosed = 0;
            }

            if (passengerOpening)
            {
                // Once the opening animation reaches its last frame, shooting resumes and
                // HandleAKFire is allowed again.
                if (passengerPlayer.FrameIndex == PassengerOpening.FrameCount - 1)
                {
                    passengerOpening = false;
                    passengerPlayer.PlayAnimation(PassengerShooting);
                }
            }
        }

        public void HandleMovementWhileEngaged()
        {
            //Determines an XLoc to drive towards then drives towards it
            if (Math.Abs(TargetXLoc - Location.X) < 2)
            {
                TargetXLoc = CurrentGameInfo.randomPrices.Next(550, 850);
            }
            if (Location.X < TargetXLoc)
                Location.X += 1;
            if (Location.X > TargetXLoc)
                Location.X += -1;
        }

        /// <summary>
        /// Handles the constant firing of the cannon
        /// </summary>
        public void HandleCannonFire(Vector2 chopperLoc)
        {
            UpdatesSinceFiredCannon++;
            // The counter wraps every 1000 to 1499 updates (the upper bound of Next is exclusive).
            if (UpdatesSinceFiredCannon >= UpdatesUntilNextFireCannon)
            {
                UpdatesSinceFiredCannon = 0;
                UpdatesUntilNextFireCannon = CurrentGameInfo.randomPrices.Next(1000, 1500);
            }

            // The cannon is active for the first 300 + 5*(100 - HitPoints) updates of each cycle,
            // for example 300 at 100 HP and 500 at 60 HP. For the rest of the cycle the barrel
            // returns to -2.9.
            if (UpdatesSinceFiredCannon < 300 + (5 * (100 - HitPoints)))
            {
                if (cannonRotation == targetCannonRotation)
                {
                    CannonFiring = true;
                }

                if (CannonDoneFiring)
                {
                    CannonDoneFiring = false;
                    targetCannonRotation = MathHelper.Clamp((float)Math.Atan2(chopperLoc.Y + CurrentGameInfo.randomPrices.Next(-150,151) - (Location.Y + 240), chopperLoc.X + CurrentGameInfo.randomPrices.Next(-150,151) - (Location.X + 150)), -3.14f, -2.1f);
                }
            }
            else
                 targetCannonRotation = -2.9f;
        }

        public void HandleHomingMissileFire()
        {
            UpdatesSinceHomingMissile++;
            // The counter wraps every 800 to 1099 updates. The first missile launches on update 1
            // of each cycle, a second on update 60 at 80 HP or less, and a third on update 120 at
            // 40 HP or less.
            if (UpdatesSinceHomingMissile >= UpdatesUntilNextHomingMissile)
            {
                UpdatesSinceHomingMissile = 0;
                UpdatesUntilNextHomingMissile = CurrentGameInfo.randomPrices.Next(800, 1100);
            }

            if (UpdatesSinceHomingMissile == 1)
            {
                homingMissile = new HomingMissile(new Vector2(Location.X+380, Location.Y + 220), 50);
                AddHomingMissile = true;
            }

            if (HitPoints <= 80 && UpdatesSinceHomingMissile == 60)
            {
                homingMissile = new HomingMissile(new Vector2(Location.X + 380, Location.Y + 220), 50);
                AddHomingMissile = true;
            }

            if (HitPoints <= 40 && UpdatesSinceHomingMissile == 120)
            {
                homingMissile = new HomingMissile(new Vector2(Location.X + 380, Location.Y + 220), 50);
                AddHomingMissile = true;
            }
        }

        public void HandleAAGunFire(int bombcount)
        {
            if (!AABoxDown)
            {
                // While the box is up, a new rocket is built on every engaged update whenever the
                // bomb count is 1 or more.
                if (bombcount >= 1)
                {
                    aaRocket = new AARocket(new Vector2(Location.X + 250, Location.Y + 170), 0);
                    AddAARocket = true;
                }
            }
        }

        public void HandleAKFire(Vector2 chopperLoc)
        {
            // Fires when the chopper is within 200 px horizontally of the gunner at X + 240, and
            // only at X positions divisible by 3, which spaces out the shots as the tank moves 1
            // px per update.
            if (Math.Abs(((Location.X + 240) - chopperLoc.X)) < 200 && (Location.X % 3 == 0))
                FireAK();

        }

        public void HandleAABoxHit()
        {
            // Five hits knock the box down, and the counter below brings it back up 400 updates
            // later.
            if (AABoxHit >= 5)
            {
                UpdatesSinceAABoxDown = 0;
                AABoxHit = 0;
                AABoxDown = true;
            }

            UpdatesSinceAABoxDown++;

            if (UpdatesSinceAABoxDown >= UpdatesUntilAABoxUp)
            {
                AABoxDown = false;
            }
        }

        public void FireAK()
        {
            // Next(-5, 5) gives -5 to 4, so the horizontal spread is -0.5 to 0.4 while the bullet
            // rises at 1 px per unit.
            float xvelocity = CurrentGameInfo.randomPrices.Next(-5, 5);
            xvelocity = xvelocity / 10.0f;
            Bullet = new bullet(new Vector2(Location.X + 240, Location.Y + 90), new Vector2(xvelocity,-1),12, 5, false);
            AddBullet = true;
        }

        public void FireCannon()
        {
            cannonPlayer.PlayAnimation(CannonFire);
            // The shell is released only when the firing animation reaches its last frame. Until
            // then FireCannon is called again on each update while CannonFiring is set.
            if (cannonPlayer.FrameIndex == CannonFire.FrameCount-1)
            {
                // The direction is (-1, tan(-angle)). At -3.14 this is almost (-1, 0). At -2.1,
                // tan(2.1) ≈ -1.71, which normalizes to about (-0.50, -0.86), up and to the left.
                // The shell spawns 130 px along that line from the pivot.
                Vector2 vel = new Vector2(-1, (float)Math.Tan(-cannonRotation));
                if(vel.Y != 0)
                    vel.Normalize();
                Shell = new CannonShell(new Vector2(Location.X + 150 + (vel.X * 130), Location.Y + 240 + (vel.Y * 130)), vel, 11, 40);
                AddShell = true;
                AudioManager.PlayCue("Missle Explosion");

                cannonPlayer.PlayAnimation(CannonIdle);
                CannonFiring = false;
                CannonDoneFiring = true;
            }
        }

        public void HandleSmokePuffs()
        {
            // Adds one puff per hull animation loop, at its last frame. The flag is cleared when
            // the loop returns to frame 0.
            if(!AddedSmokePuffThisLoop && tankPlayer.FrameIndex == tankPlayer.Animation.FrameCount-1)
            {
                AddedSmokePuffThisLoop = true;
                smoke = new Smoke(new Vector2(Location.X + 334, Location.Y+190), 0.2f);
                AddSmoke = true;
            }

            if (tankPlayer.FrameIndex == 0)
                AddedSmokePuffThisLoop = false;    
        }

        public void TranslateTankArmorHitArea()
        {
            // Clears and refills the same list, so its size always matches tankArmorHitArea.
            TranslatedtankArmorHitArea.Clear();
            for (int i = 0; i < tankArmorHitArea.Count; i++)
            {
                TranslatedtankArmorHitArea.Add(new Circle(tankArmorHitArea[i].Center.X + Location.X, tankArmorHitArea[i].Center.Y + Location.Y, tankArmorHitArea[i].Radius));
            }
        }
    }
}
